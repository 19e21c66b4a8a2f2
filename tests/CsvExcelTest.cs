using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Control = System.Windows.Forms.Control;
using Xunit;

namespace PQA.Tests
{
    public class CsvExcelTest
    {

        /// <summary>
        /// Opens the folder, clicks Export → entry, and runs inside on the modal dialog it shows;
        /// true when the dialog closed itself.
        /// </summary>
        static bool Export<T>(string dir, string entry, Action<T> inside) where T : Form
        {
            var folder = (Form_pqa2Folder)TestData.NewMain().OpenView("pqa2", dir);
            TestData.WaitFor(() => folder.Visible && folder.Opacity == 1);
            Exception error = null;
            bool closed = false, closedItself = false;
            Form_main.main.BeginInvoke((Action)(() =>
            {
                T dialog = Application.OpenForms.OfType<T>().Last(f => f.Modal);
                dialog.FormClosed += (s, e) => closed = true;
                try { inside(dialog); } catch (Exception e) { error = e; }
                closedItself = closed;
                if (!closed) dialog.Close();
            }));
            var export = (ToolStripMenuItem)Form_main.main.MainMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "Export");
            export.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == entry).PerformClick();
            if (error != null) throw new Exception("In the dialog", error);
            return closedItself;
        }

        [Fact]
        public void ExportCsv_TicksTheRecordedQuantitiesAndWritesTheirRows()
        {
            string output = TestData.NewFolder();
            Export<Form_ChooseToCSV>(Pqa2FolderTest.Folder(), "Export CSV...", dialog =>
            {
                foreach (string box in new[] { "checkBoxFreq10", "checkBoxUrms", "checkBoxP", "checkBoxEnergyP", "checkBoxUpos", "checkBoxPst", "checkBoxPlt", "checkBoxVTHD", "checkBoxVInHarm49" })
                    Assert.True(TestData.Field<CheckBoxX>(dialog, box).Enabled && TestData.Field<CheckBoxX>(dialog, box).Checked, box);
                Assert.False(TestData.Field<CheckBoxX>(dialog, "checkBoxVHarm100").Enabled);
                dialog.ConvertToFolder(output);
                TestData.WaitFor(() => TestData.Field<Form_progress>(dialog, "progressForm").DialogResult != DialogResult.None);
            });
            // Avg, Max, Min (s = 0, 1, 2) of value i of channel ch at time n are s * 1000 + ch * 200 + i + (n + 1) / 4, 10 minutes apart.
            Assert.Equal(new[] { "Time,Freq(10s) AVG,Freq(10s) MAX,Freq(10s) MIN,", "2023-11-14 22:13:20.000,0.250,1000.250,2000.250,",
                "2023-11-14 22:23:20.000,0.500,1000.500,2000.500,", "2023-11-14 22:33:20.000,0.750,1000.750,2000.750," }, File.ReadAllLines(Path.Combine(output, "Freq(10s).csv")));
            string[] common = File.ReadAllLines(Path.Combine(output, "Common.csv"));
            Assert.Equal(4, common.Length);
            Assert.StartsWith("Time,Urms L1 AVG,Urms L1 MAX,Urms L1 MIN,Urms L2 AVG,", common[0]);
            Assert.StartsWith("2023-11-14 22:33:20.000,0.750,1000.750,2000.750,200.750,1200.750,2200.750,", common[3]);
            Assert.Equal("2023-11-14 22:23:20.000,0.500,200.500,400.500,", File.ReadAllLines(Path.Combine(output, "Pst.csv"))[2]);
            // THD L1 is the sum (value 0) in % of the fundamental's average (value 1); then the fundamental of L1, after the 12 THD columns.
            string[] harmonics = File.ReadAllLines(Path.Combine(output, "VHarm(1-50).csv"))[1].Split(',');
            Assert.Equal(new[] { "20.000", "1.250", "1001.250", "2001.250" }, new[] { 1, 13, 14, 15 }.Select(i => harmonics[i]));
            // Interharmonic 0 of L1 in % of the fundamental: Avg, Max, Min.
            Assert.Equal(new[] { "20.000", "80020.000", "160020.000" }, File.ReadAllLines(Path.Combine(output, "VInHarm(0-49).csv"))[1].Split(',').Skip(1).Take(3));
        }

        /// <summary>A recording of four Freq(10s) triples, with its PT/CT ratio in the setup.</summary>
        static string ExcelFolder()
        {
            var records = new List<(uint, byte[])>
            {
                (0xA1000010, Encoding.ASCII.GetBytes("Fnom: 50Hz\nUnom: 230V\nJoin: 1_3P4W\nRatio: 100;5\n")),
                (0xA1000018, TestData.Bytes((int)(TestData.T0 / 1000))),
                (0xA1000019, TestData.Bytes((int)(TestData.T0 / 1000) + 30)),
            };
            float[] avg = { 50.1f, 49.9f, 50.05f, 50.0f };
            for (int n = 0; n < avg.Length; n++)
            {
                records.Add((0xA1000028, TestData.Bytes(TestData.T0 + n * 10000L, avg[n])));
                records.Add((0xA1000063, TestData.Bytes(TestData.T0 + n * 10000L, avg[n] + 0.1f)));
                records.Add((0xA10000A3, TestData.Bytes(TestData.T0 + n * 10000L, avg[n] - 0.1f)));
            }
            // Twenty Avg, Max and Min trend records of 13 values a channel, the first the voltage: 400 V, but 440 V on L3 at first.
            for (int n = 0; n < 20; n++)
                foreach (uint type in new uint[] { 0xA1000020, 0xA1000060, 0xA10000A0 })
                    records.Add((type, TestData.Bytes(new object[] { TestData.T0 + n * 1000L }.Concat(Enumerable.Range(0, 52).Select(i => (object)(i % 13 > 0 ? 0f : n == 0 && i == 26 ? 440f : 400f))).ToArray())));
            string dir = TestData.NewFolder();
            File.WriteAllBytes(Path.Combine(dir, "Common.pqa2"), TestData.Chain(records));
            // Harmonic records out of time order, so the fundamentals are not ascending.
            Pqa2FolderTest.Harmonics(dir, "U Harmonic(1-50).pqa2", 4, 101, new[] { 1, 0, 2 }, new uint[] { 0xA1000030, 0xA1000065, 0xA10000A5 });
            Pqa2FolderTest.Harmonics(dir, "U inHarmonic(0-49).pqa2", 4, 50, new[] { 1, 0, 2 }, new uint[] { 0xA1000034, 0xA1000069, 0xA10000A9 });
            return dir;
        }

        [Fact]
        public void ExportExcel_ShowsTheRecordingAndWritesItsStatistics()
        {
            // The form copies the template that the build puts beside the program; here the program is the test host.
            string template = Path.Combine(Application.StartupPath, "ExcelTemplate.xlsx");
            if (!File.Exists(template)) File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ExcelTemplate.xlsx"), template);
            string file = Path.Combine(TestData.NewFolder(), "report.xlsx");
            var shown = new List<string>();
            Export<Form_ExcelSetting>(ExcelFolder(), "Export Excel...", dialog =>
            {
                foreach (string box in new[] { "textBoxX6", "textBoxX7", "textBoxX9", "textBoxX10" })
                    shown.Add(TestData.Field<Control>(dialog, box).Text);
                foreach (string box in new[] { "textBoxX8", "textBoxX12", "textBoxX13" })
                    TestData.Field<Control>(dialog, box).Text = "10";
                var asked = new List<string>();
                foreach (string voltage in new[] { "4OO", "400" })
                {
                    TestData.Field<Control>(dialog, "textBoxX7").Text = voltage;
                    TestData.CancelModal(() => TestData.Field<ButtonX>(dialog, "btnCreateReport").PerformClick(), asked);
                }
                Assert.Equal(new[] { "MessageBoxForm", "DialogForm" }, asked);   // a voltage of letters asks again; a number, where to save
                bool closed = false;
                dialog.FormClosed += (s, e) => closed = true;
                dialog.CreateReport(file);
                TestData.WaitFor(() => closed);
            });
            Assert.Equal(new[] { "2023/11/14 22:13:20 - 2023/11/14 22:13:50", "230", "100", "5" }, shown);
            var cells = new Dictionary<string, string>();
            TestData.WaitFor(() =>
            {
                try
                {
                    using (var document = SpreadsheetDocument.Open(file, false))
                    {
                        var strings = document.WorkbookPart.SharedStringTablePart.SharedStringTable.Elements<SharedStringItem>().Select(s => s.InnerText).ToList();
                        foreach (Sheet sheet in document.WorkbookPart.Workbook.Descendants<Sheet>())
                            foreach (Cell cell in ((WorksheetPart)document.WorkbookPart.GetPartById(sheet.Id)).Worksheet.Descendants<Cell>())
                                cells[sheet.Name + "!" + cell.CellReference] = cell.DataType?.Value == CellValues.SharedString ? strings[int.Parse(cell.CellValue.Text)] : cell.CellValue.Text;
                        return true;
                    }
                }
                catch (IOException) { return false; }
            });
            // Max, min and average of the four, the 95th percentile of the sorted averages (50.05 + 0.8 * 0.05), and the verdict |P95 - 50| <= 0.2.
            Assert.Equal(new[] { "50.200", "49.800", "50.013", "50.090", "通过", "100", "5" }, new[] { "C12", "E12", "G12", "I12", "M12", "I6", "M6" }.Select(c => cells["3.2.2.1 电压频率!" + c]));
            // Voltage deviation of L3 at 400 V: 19 of 20 within ±7 %, which fails where all must be within.
            Assert.Equal(new[] { "95.000", "不通过" }, new[] { "K18", "N14" }.Select(c => cells["收集表2-电压偏差!" + c]));
            // Interharmonic 1 of L1 in % of its own record's fundamental: of the Max records at most (1001.25 / 1.25), of the Avg ones on average.
            Assert.Equal(new[] { "80100.000", "100.000" }, new[] { "C13", "E13" }.Select(c => cells["3.2.2.6 不平衡度!" + c]));
        }

        [Theory]
        [InlineData("Export CSV...", "buttonCancel")]
        [InlineData("Export Excel...", "btnCancel")]
        public void Cancel_ClosesWithoutWriting(string entry, string button)
        {
            string dir = ExcelFolder();
            Assert.True(Export<Form>(dir, entry, dialog => TestData.Field<Button>(dialog, button).PerformClick()));
            Assert.All(Directory.GetFiles(dir), f => Assert.EndsWith(".pqa2", f));
        }
    }
}
