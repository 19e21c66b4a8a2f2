/*
 * Test helpers that build binary recordings, open the main window and drive its dialogs from the
 * test thread. Bytes packs values into payloads and Chain links the payloads into a recording.
 * Tests run one at a time because NewMain sets static fields on Form_main and CancelModal scans
 * the process-wide Application.OpenForms.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PQA;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PQA.Tests
{
    /// <summary>Writes recordings in the analyser's record-chain layout, and reads the views' fields.</summary>
    static class TestData
    {
        public const long T0 = 1700000000000;

        /// <summary>A 24-byte header, then records of [next offset][type][length][payload].</summary>
        public static byte[] Chain(IList<(uint type, byte[] payload)> records)
        {
            var stream = new MemoryStream();
            stream.Write(new byte[24], 0, 24);
            for (int i = 0; i < records.Count; i++)
            {
                // Position is still this record's start, so next is the absolute offset of the
                // following record. For example, a first record with a 4-byte payload starts at 24
                // and gets 24 + 12 + 4 = 40. The last record gets 0xFFFFFFFF.
                long next = i < records.Count - 1 ? stream.Position + 12 + records[i].payload.Length : 0xFFFFFFFF;
                stream.Write(BitConverter.GetBytes((uint)next), 0, 4);
                stream.Write(BitConverter.GetBytes(records[i].type), 0, 4);
                stream.Write(BitConverter.GetBytes((uint)records[i].payload.Length), 0, 4);
                stream.Write(records[i].payload, 0, records[i].payload.Length);
            }
            return stream.ToArray();
        }

        /// <summary>
        /// BinaryWriter writes numbers little-endian at their own width and copies a byte[] raw
        /// with no length prefix. Literals need casts to choose a width, since 5 is written as a
        /// 4-byte int. Any other type throws ArgumentException.
        /// </summary>
        public static byte[] Bytes(params object[] values)
        {
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            foreach (object value in values)
            {
                switch (value)
                {
                    case int v: writer.Write(v); break;
                    case uint v: writer.Write(v); break;
                    case long v: writer.Write(v); break;
                    case float v: writer.Write(v); break;
                    case double v: writer.Write(v); break;
                    case short v: writer.Write(v); break;
                    case byte[] v: writer.Write(v); break;
                    default: throw new ArgumentException(value.GetType().Name);
                }
            }
            return stream.ToArray();
        }

        public static string NewFolder()
        {
            // The GUID keeps each folder unique, so tests never share files.
            string dir = Path.Combine(Path.GetTempPath(), "pqa-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>The main window as the program starts it, with times shown in UTC.</summary>
        public static Form_main NewMain()
        {
            var main = new Form_main();
            main.Show();
            // These are static, so they stay set for later tests in the run.
            Form_main.bSetTimezone = true;
            Form_main.dTimeZone = 0;
            return main;
        }

        public static T Field<T>(object owner, string name)
        {
            // The value is cast to T, so a wrong T throws InvalidCastException.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>Runs action, cancelling each modal dialog it opens and adding its type name to shownTypes; true when one was shown.</summary>
        public static bool CancelModal(Action action, List<string> shownTypes = null)
        {
            bool shown = false;
            // Forms already open are skipped, so only dialogs that action opens get cancelled.
            var before = Application.OpenForms.Cast<Form>().ToList();
            // This WinForms timer ticks on this thread, and a modal dialog's own message loop
            // keeps it ticking while action is blocked in ShowDialog.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // The list is copied because closing a dialog changes OpenForms. Setting
                // DialogResult closes the modal form and makes ShowDialog return Cancel.
                foreach (Form dialog in new List<Form>(Application.OpenForms.Cast<Form>()).FindAll(d => d.Modal && d.Visible && !before.Contains(d)))
                {
                    shown = true;
                    shownTypes?.Add(dialog.GetType().Name);
                    dialog.DialogResult = DialogResult.Cancel;
                }
            };
            timer.Start();
            action();
            timer.Stop();
            return shown;
        }

        /// <summary>Pumps the message loop until done() or the time runs out.</summary>
        public static void WaitFor(Func<bool> done, int seconds = 20)
        {
            // On timeout this returns without an error, so the caller must check the outcome
            // itself.
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }
    }
}
