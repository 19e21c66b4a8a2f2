/*
 * Shows a report window with the picture 1.bmp from Form_main.strDir at the top and, below it, a
 * read-only text list of public result fields formatted by Describe. The standard type chooses
 * which result objects are listed, and types 1 to 4 also add the two THD no-pass values. The
 * bitmap file must exist before the window is built.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace PQA
{
    /// <summary>
    /// The report of a standard check: the chart picture that Form_GOST saved in Form_main.strDir,
    /// above the results that the check holds in its public fields.
    /// </summary>
    public class Form_GOSTReport : Form
    {
        private readonly PictureBox pictureBox1 = new PictureBox { Dock = DockStyle.Top, Height = 500, SizeMode = PictureBoxSizeMode.Zoom };
        private readonly TextBox textBoxResult = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false };

        public Form_GOSTReport(Form_GOST form, int standardType)
        {
            // Types 1 to 4 count as GOST; any other value, 0 included, gives the EN 50160 layout.
            bool bGost = standardType >= 1 && standardType <= 4;
            Name = "Form_GOSTReport";
            Text = bGost ? "GOST report, type " + standardType : "EN 50160 report";
            ClientSize = new Size(760, 800);
            StartPosition = FormStartPosition.CenterParent;
            // The file is read fully into memory before decoding, so the bitmap file is not held
            // open while the image is shown.
            pictureBox1.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(Form_main.strDir + "\\1.bmp")));

            List<string> lines = new List<string> { Text, "" };
            object[] results = bGost ? new object[] { form.passValue, form.noPassValue } : new object[] { form.passValue.instrumentInfo, form.passValue.sysSetup, form.en50160Value };
            foreach (object result in results)
            {
                // Each public field of a result object becomes one line of the form name = value,
                // in the order reflection returns the fields.
                lines.AddRange(result.GetType().GetFields().Select(f => f.Name + " = " + Describe(f.GetValue(result))));
            }
            if (bGost)
            {
                lines.Add("fVTHD95NoPass = " + Describe(form.fVTHD95NoPass));
                lines.Add("fVTHD100NoPass = " + Describe(form.fVTHD100NoPass));
            }
            lines.Add("nExcluded = " + form.nExcluded);
            lines.Add("events = " + form.listEvent.Count);
            textBoxResult.Text = string.Join(Environment.NewLine, lines);
            Controls.Add(textBoxResult);
            Controls.Add(pictureBox1);
        }

        /// <summary>A value as text: numbers with two decimals, arrays in brackets, structs by field.</summary>
        private static string Describe(object value)
        {
            switch (value)
            {
                case null: return "";
                case float f: return f.ToString("F2", CultureInfo.InvariantCulture);
                case double d: return d.ToString("F2", CultureInfo.InvariantCulture);
                case Array array: return "[" + string.Join(", ", array.Cast<object>().Select(Describe)) + "]";
            }
            Type type = value.GetType();
            // Reference types, primitives such as int or bool, and structs from other namespaces
            // print through ToString; only structs in the PQA namespace are expanded field by
            // field.
            if (!type.IsValueType || type.IsPrimitive || type.Namespace != "PQA")
            {
                return value.ToString();
            }
            FieldInfo[] fields = type.GetFields();
            // A struct with exactly one field prints as that field's value alone, without braces;
            // otherwise its fields are listed as {a = 1.00, b = 2.00}, and nested values recurse.
            return fields.Length == 1 ? Describe(fields[0].GetValue(value)) : "{" + string.Join(", ", fields.Select(f => f.Name + " = " + Describe(f.GetValue(value)))) + "}";
        }
    }
}
