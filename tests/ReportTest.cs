/*
 * Drives the Word report and the evaluation report over a pqa2 recording folder and over a logger
 * session. Each report is saved to a .docx and read back with the Open XML SDK. OpenFolder and
 * OpenLogger prepare and open the view a report works on. WordReport and EvaluationReport step
 * through the pages and return the tables or the bookmark texts. The static constructor places the
 * templates where the reports load them, and EvaluationReport overwrites MyConfig.INI before each
 * evaluation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Xunit;

namespace PQA.Tests
{
    public class ReportTest
    {
        /// <summary>Pqa2FolderTest's recording without the record types given, with an instrument record at the end of Common.pqa2.</summary>
        static Form OpenFolder(params uint[] without)
        {
            string dir = Pqa2FolderTest.Folder(without);
            string common = Path.Combine(dir, "Common.pqa2");
            byte[] bytes = File.ReadAllBytes(common);
            // Common.pqa2 is a chain of records, each starting with the offset of the next or
            // 0xFFFFFFFF at the end. The first link is at byte 24, and the walk follows the
            // offsets until it meets the end mark.
            int last = 24;
            while (BitConverter.ToUInt32(bytes, last) != 0xFFFFFFFF) last = (int)BitConverter.ToUInt32(bytes, last);
            // Points the last record's link at the current file length, where the new record is
            // appended.
            BitConverter.GetBytes(bytes.Length).CopyTo(bytes, last);
            byte[] inst = System.Text.Encoding.ASCII.GetBytes("Type: PQA-2200\nSN: 1783-01321\n");
            // The appended record has the end mark as its link, type 0xA1000001 and the text's
            // length, so it becomes the chain's new last record.
            File.WriteAllBytes(common, bytes.Concat(TestData.Bytes(0xFFFFFFFFu, 0xA1000001u, (uint)inst.Length, inst)).ToArray());
            Form form = TestData.NewMain().OpenView("pqa2", dir);
            // Waits until the folder view is shown at full opacity before a report is opened on
            // it.
            TestData.WaitFor(() => form.Visible && form.Opacity == 1);
            return form;
        }

        /// <summary>LoggerTest's session, with the files the evaluation reads and harmonic orders up to the bar charts' 25.</summary>
        static Form OpenLogger()
        {
            return LoggerTest.Open(dir =>
            {
                Directory.CreateDirectory(Path.Combine(dir, "old"));   // a subfolder is passed over
                LoggerTest.Recording(dir);
                // Four one-value files the evaluation reads by name.
                foreach (var (name, value) in new[] { ("P(W) ALL", 1000f), ("TPF ALL", 0.5f), ("INEG", 1f), ("ITHD L1", 4f) })
                    LoggerTest.Csv(dir, name, value, false);
                // Harmonic and interharmonic files for orders 3 to 25 on L1, valued 10 / order and
                // 5 / order; e.g. 2 and 1 at order 5.
                for (int order = 3; order <= 25; order++)
                {
                    LoggerTest.Csv(dir, "VHarmonic L1 " + order + "'th", 10f / order, false);
                    LoggerTest.Csv(dir, "VInterHarmonic L1 " + order + "'th", 5f / order, false);
                }
            });
        }

        /// <summary>The reports read their templates beside the program, which is the test host here.</summary>
        static ReportTest()
        {
            // Copies each template from the test output folder only when it is missing at
            // Application.StartupPath. The static constructor runs once, before the class is first
            // used, so every test finds both templates.
            foreach (string template in new[] { "logger_template.docx", "report2Template.docx" })
                if (!File.Exists(Path.Combine(Application.StartupPath, template))) File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, template), Path.Combine(Application.StartupPath, template));
        }

        static void Click(Form form, string button) => TestData.Field<ButtonX>(form, button).PerformClick();

        /// <summary>Through the report's pages, ticking the first ten orders, then Save as to a new .docx.</summary>
        static WordprocessingDocument WordReport(Form view)
        {
            Form report = Form_main.main.OpenReport();
            // Two Next clicks reach the page with the orders and the item combo.
            Click(report, "buttonNext");
            Click(report, "buttonNext");
            var combo = TestData.Field<ComboBoxEx>(report, "comboBoxEx1");
            combo.SelectedIndex = combo.Items.IndexOf("U harm L1");
            // The chosen item and the ten ticked orders produce the U harm L1 tables the tests
            // count.
            Click(report, "buttonX1");
            string path = Path.Combine(TestData.NewFolder(), "report.docx");
            ((Form_report)report).SaveReport(path);
            // The report form is disposed once saving ends. The test waits for that, with a limit
            // of 120, then opens the file read-only.
            TestData.WaitFor(() => report.IsDisposed, 120);
            return WordprocessingDocument.Open(path, false);
        }

        /// <summary>Each table after the template's: the item its header names, and the charts it holds.</summary>
        static (string item, int charts)[] Tables(Body body)
        {
            // The first table is the template's header and is skipped. Each later table is named
            // by its first row's second cell, and its Drawing descendants count its charts.
            return body.Elements<Table>().Skip(1).Select(t => (t.Elements<TableRow>().First().Elements<TableCell>().ElementAt(1).InnerText, t.Descendants<Drawing>().Count())).ToArray();
        }

        [Fact]
        public void WordReport_OfARecordingFolder_HoldsHeaderTablesAndCharts()
        {
            using (WordprocessingDocument doc = WordReport(OpenFolder()))
            {
                string text = doc.MainDocumentPart.Document.Body.InnerText;
                // The serial number comes from the instrument record added in OpenFolder; voltage
                // and wiring come from the settings text in Common.pqa2.
                Assert.Contains("Serial Number:1783-01321", text);
                Assert.Contains("Nominal Voltage(V):230", text);
                Assert.Contains("Wiring Configuration:3P4W", text);
                var tables = Tables(doc.MainDocumentPart.Document.Body);
                Assert.Contains(("Urms", 4), tables);                                          // L1, L2, L3 and N
                // Ten orders of U harm L1 split over three tables: 4 + 4 + 2 charts.
                Assert.Equal(new[] { 4, 4, 2 }, tables.Where(t => t.item == "U harm L1").Select(t => t.charts));   // orders 1-10
                Assert.Contains(("U harm", 4), tables);                                        // the bar charts of L1, L2, L3 and N
            }
        }

        [Fact]
        public void Report_OfARecordingWithoutItsEndRecord_SpansToTheLastTrendRecord()
        {
            // Without the last-time record, the span runs from T(0) to T(2), the last trend
            // record, twenty minutes later.
            OpenFolder(0xA1000019);
            Form report = Form_main.main.OpenReport();
            Assert.Equal("2023/11/14 22:13:20 - 2023/11/14 22:33:20", TestData.Field<TextBoxX>(report, "textBoxX6").Text);
        }

        [Fact]
        public void WordReport_OfALoggerSession_HoldsTablesAndCharts()
        {
            using (WordprocessingDocument doc = WordReport(OpenLogger()))
            {
                var body = doc.MainDocumentPart.Document.Body;
                // The header table must carry the year of LoggerTest's session.
                Assert.Contains("2024", body.Elements<Table>().First().InnerText);
                var tables = Tables(body);
                // The summary tables come in this fixed order, with two charts for Urms and P and
                // one for each of the rest.
                Assert.Equal(new[] { ("Urms", 2), ("UTHD", 1), ("Uneg", 1), ("Irms", 1), ("ITHD", 1), ("Ineg", 1), ("P", 2), ("TPF", 1), ("Freq", 1) }, tables.Take(9));
                Assert.Equal(new[] { 4, 4, 2 }, tables.Where(t => t.item == "U harm L1").Select(t => t.charts));
                // The last two tables are the harmonic and interharmonic bar charts, one chart
                // each.
                Assert.Equal(new[] { ("U harm", 1), ("U interharm", 1) }, tables.Skip(tables.Length - 2));
            }
        }

        [Fact]
        public void Pages_BackCancelAndTheBlockOfTenButtons()
        {
            OpenLogger();
            Form report = Form_main.main.OpenReport();
            Click(report, "buttonNext");
            Click(report, "buttonNext");
            // The 50 order boxes, checkBoxX1 to checkBoxX50; index 0 is order 1.
            var orders = Enumerable.Range(1, 50).Select(i => TestData.Field<CheckBoxX>(report, "checkBoxX" + i)).ToArray();
            Click(report, "buttonX2");
            // buttonX2 ticks the next block of ten, indices 10 to 19 (orders 11 to 20); a second
            // press clears them all.
            Assert.Equal(Enumerable.Range(10, 10), Enumerable.Range(0, 50).Where(i => orders[i].Checked));
            Click(report, "buttonX2");
            Assert.DoesNotContain(orders, o => o.Checked);
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru-RU");   // dates as 15.12.2026 0:10:43
            Assert.True(TestData.CancelModal(() => Click(report, "buttonNext")));                                  // the save dialog, with its file name
            // Restores the culture so later tests format dates as before.
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            Click(report, "buttonBack");
            // Back from the last page returns to groupPanel2, and a second Back reaches
            // groupPanel1, where Back is disabled.
            Assert.True(TestData.Field<GroupPanel>(report, "groupPanel2").Visible);
            Assert.False(TestData.Field<GroupPanel>(report, "groupPanel4").Visible);
            Click(report, "buttonBack");
            Assert.True(TestData.Field<GroupPanel>(report, "groupPanel1").Visible);
            Assert.False(TestData.Field<ButtonX>(report, "buttonBack").Enabled);
            Click(report, "buttonCancel");
            Assert.True(report.IsDisposed);
        }

        /// <summary>
        /// The evaluation report on the active view: criteria from MyConfig.INI, the verdicts page,
        /// then the .docx; returns the text at each bookmark.
        /// </summary>
        static Dictionary<string, string> EvaluationReport(Form view, string criteria)
        {
            // Overwrites MyConfig.INI in Form_main.strDir so the report starts from known limits,
            // with the remark set to criteria.
            string ini = Path.Combine(Form_main.strDir, "MyConfig.INI");
            File.WriteAllText(ini, "[Report2]\nCurrentUnbalance=5\nPowerFactor=90\nRemark=" + criteria + "\n");
            Form report = Form_main.main.OpenReport2();
            // The remark shown on the first page proves that the report read the INI.
            Assert.Equal(criteria, TestData.Field<TextBoxX>(report, "textBoxX3").Text);
            Click(report, "buttonNext");
            // Sets the unbalance limit to 6 on the verdicts page. After saving, the INI must hold
            // 6, so the report writes its criteria back.
            TestData.Field<TextBoxX>(report, "textBoxX1").Text = "6";
            string path = Path.Combine(TestData.NewFolder(), "report2.docx");
            ((Form_report2)report).SaveReport(path);
            TestData.WaitFor(() => report.IsDisposed, 60);
            Assert.Equal("6", new IniFiles(ini).ReadString("Report2", "CurrentUnbalance", ""));
            using (WordprocessingDocument doc = WordprocessingDocument.Open(path, false))
            {
                // Maps each bookmark to the text of the run right after it, or null. ToDictionary
                // throws if two bookmarks share a name.
                return doc.MainDocumentPart.Document.Body.Descendants<BookmarkStart>().ToDictionary(b => b.Name.Value, b => b.NextSibling<Run>()?.InnerText);
            }
        }

        [Fact]
        public void EvaluationReport_OfARecordingFolder_WritesValuesAndVerdicts()
        {
            var marks = EvaluationReport(OpenFolder(), "1");
            Assert.Equal("PQA-2200", marks["Model"]);
            // 600000 ms between trend times gives 600secs.
            Assert.Equal("600secs", marks["Interval"]);              // records ten minutes apart
            // The three voltages differ by 200, the channel step in V.
            Assert.Equal(new[] { "0.50", "200.50", "400.50" }, new[] { marks["V1"], marks["V2"], marks["V3"] });
            Assert.Equal("4.500", marks["I1"]);
            Assert.Equal("1.601", marks["MaxPower"]);
            Assert.Equal("7.50", marks["INEG"]);
            // 6 is the limit entered on the verdicts page.
            Assert.Equal("6%", marks["INEGValue1"]);
            // The verdicts are matched against the Korean words the report writes.
            Assert.Contains("요주의", marks["Summary1"]);
            Assert.Contains("적합", marks["Summary2"]);
            Assert.Contains("초과", marks["Summary3"]);
        }

        [Fact]
        public void EvaluationReport_WithACriterionNotANumber_StaysOnItsPage()
        {
            OpenFolder();
            Form report = Form_main.main.OpenReport2();
            // 9O, with the letter O, is not a number, so Next must reject it.
            TestData.Field<TextBoxX>(report, "textBoxX2").Text = "9O";
            Click(report, "buttonNext");
            Assert.True(TestData.Field<GroupPanel>(report, "groupPanel1").Visible);
            // flag stays 0, the value for the first page.
            Assert.Equal(0, TestData.Field<int>(report, "flag"));
        }

        [Fact]
        public void EvaluationReport_WithoutItsTemplate_SaysSoAndStaysOnItsPage()
        {
            OpenFolder();
            string template = Path.Combine(Application.StartupPath, "report2Template.docx");
            // Moves the template away for this test only; finally moves it back so later tests
            // find it.
            File.Move(template, template + ".away");
            try
            {
                Form report = Form_main.main.OpenReport2();
                Click(report, "buttonNext");
                typeof(Form_report2).GetField("flag", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(report, 2);   // as Next does before its save dialog
                string path = Path.Combine(TestData.NewFolder(), "report2.docx");
                // CancelModal dismisses the message shown by the save, and the wait ends once flag
                // returns to 1.
                Assert.True(TestData.CancelModal(() =>
                {
                    ((Form_report2)report).SaveReport(path);
                    TestData.WaitFor(() => TestData.Field<int>(report, "flag") == 1);   // back on the verdicts page
                }));
                Assert.Equal(1, TestData.Field<int>(report, "flag"));
                // The failed save leaves the report open, with its progress form hidden and no
                // file at path.
                Assert.False(TestData.Field<Form>(report, "progressForm").Visible);
                Assert.False(report.IsDisposed);
                Assert.False(File.Exists(path));
            }
            finally
            {
                File.Move(template + ".away", template);
            }
        }

        [Fact]
        public void EvaluationReport_OfALoggerSession_WritesValuesAndVerdicts()
        {
            var marks = EvaluationReport(OpenLogger(), "100");
            Assert.Equal("PQA-2100", marks["Model"]);
            Assert.Equal("60secs", marks["Interval"]);               // rows a minute apart
            Assert.Equal("1.005", marks["MaxPower"]);
            Assert.Equal("250.00", marks["PF"]);
            Assert.Equal(new[] { "232.00", "242.00" }, new[] { marks["V1"], marks["V2"] });
            Assert.Equal("7.000", marks["I1"]);
            Assert.Equal("4.00", marks["VTHD1"]);
            Assert.Equal("3.00", marks["INEG"]);
            Assert.Contains("적합", marks["Summary1"]);
            Assert.Contains("이내", marks["Summary3"]);
        }
    }
}
