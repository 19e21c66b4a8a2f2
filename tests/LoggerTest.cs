/*
 * Writes logger CSV recordings into a fresh folder, opens them in the logger view and checks
 * several things: which tabs and combo entries appear, the max, min and average curves for each
 * tab and choice, the mouse readout and the View menu. Csv and Col share one pattern: five rows a
 * minute apart whose value is base + row. A curve is therefore checked against Col with its file's
 * base, plus an offset of +1 for max or -1 for min. Open returns only once the chart holds a
 * series, so each test starts from a drawn chart.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Arction.WinForms.Charting;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Xunit;

namespace PQA.Tests
{
    public class LoggerTest
    {
        /// <summary>Five rows a minute apart: "time,avg,max,min" as v, v+1, v-1 with v = b + row, or "time,v".</summary>
        internal static void Csv(string dir, string name, float b, bool twoColumns = false)
        {
            File.WriteAllLines(Path.Combine(dir, name + ".csv"), Enumerable.Range(0, 5).Select(i => new DateTime(2024, 1, 1, 0, i, 0).ToString("yyyy/MM/dd HH:mm:ss")
                + (twoColumns ? "," + (b + i) : "," + (b + i) + "," + (b + i + 1) + "," + (b + i - 1))));
        }

        static float[] Col(float b, float d = 0) => Enumerable.Range(0, 5).Select(i => b + i + d).ToArray();

        /// <summary>
        /// Two phases of VRMS, a harmonic order 1 of 230 that the HV check scales by, and energy as
        /// the only two-column file.
        /// </summary>
        internal static void Recording(string dir)
        {
            Csv(dir, "VRMS(V) L1", 230);
            Csv(dir, "VRMS(V) L2", 240);
            Csv(dir, "IRMS(A) L1", 5);
            Csv(dir, "FREQ", 50);
            Csv(dir, "P(kW) L1", 3);
            Csv(dir, "VNEG", 1);
            Csv(dir, "VTHD L1", 2);
            Csv(dir, "VHarmonic(V) L1 1'th", 230);
            Csv(dir, "VHarmonic L1 2'th", 10);
            Csv(dir, "VInterHarmonic L1 1'th", 7);
            Csv(dir, "VInterHarmonic L1 2'th", 8);
            Csv(dir, "EnergyP(kWh) L1", 100, true);
        }

        /// <summary>File, Open logger folder on the files that write puts in a new folder.</summary>
        internal static Form_logger Open(Action<string> write = null)
        {
            string dir = TestData.NewFolder();
            (write ?? Recording)(dir);
            var form = (Form_logger)TestData.NewMain().OpenView("logger", dir);
            TestData.WaitFor(() => Series(form).Count > 0);
            return form;
        }

        static List<Arction.WinForms.Charting.SeriesXY.SampleDataSeries> Series(Form_logger form)
            => TestData.Field<LightningChartUltimate>(form, "lightningChartUltimate1").ViewXY.SampleDataSeries;

        static float[] Samples(Form_logger form, int series) => Series(form)[series].SamplesSingle;

        static void Tab(Form_logger form, int n)
        {
            TestData.Field<SuperTabControl>(form, "superTabControl1").SelectedTab = TestData.Field<SuperTabItem>(form, "superTabItem" + n);
        }

        [Fact]
        public void OpenFolder_ShowsTheRecordingsTabsAndCombos()
        {
            Form_logger form = Open();
            var tabs = Enumerable.Range(1, 12).Where(n => TestData.Field<SuperTabItem>(form, "superTabItem" + n).Visible);
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 8, 10 }, tabs);
            // VRMS L1 and L2 make a single Urms entry, and the interharmonic files 1'th and 2'th
            // are listed as orders 0 and 1.
            Assert.Equal(new object[] { "Urms" }, TestData.Field<ComboBoxEx>(form, "comboBoxEx1").Items.Cast<object>());
            Assert.Equal(new object[] { "UTHD", "U harm 1", "U harm 2" }, TestData.Field<ComboBoxEx>(form, "comboBoxEx6").Items.Cast<object>());
            Assert.Equal(new object[] { "U interharm 0", "U interharm 1" }, TestData.Field<ComboBoxEx>(form, "comboBoxEx8").Items.Cast<object>());
            Assert.Equal(new object[] { "E(P)" }, TestData.Field<ComboBoxEx>(form, "comboBoxEx10").Items.Cast<object>());
            // Loading must have hidden the shared progress form again.
            Assert.False(Form_main.progressForm.Visible);
        }

        [Fact]
        public void TwoColumnRows_OpenInB23ModeWithTheAvgCurve()
        {
            Form_logger form = Open(dir => Csv(dir, "VRMS(V) L1", 230, true));
            // A file of time and value only puts the form in its b2300 mode, with a single curve
            // of the file's values.
            Assert.True(form.b2300);
            Assert.Equal(Col(230), Assert.Single(Series(form)).SamplesSingle);
        }

        [Fact]
        public void Trends_ShowMaxMinAvgOfTheChosenQuantityAndPhase()
        {
            Form_logger form = Open();
            // The curves start as max, min and average of L1 Urms: 231..235, 229..233 and
            // 230..234.
            Assert.Equal(new[] { Col(230, 1), Col(230, -1), Col(230) }, Series(form).Select(s => s.SamplesSingle));
            // Checking checkBoxX2 puts L2's max, 240 + i + 1, first; unchecking checkBoxX5 then
            // leaves two curves, L2's min and average.
            TestData.Field<CheckBoxX>(form, "checkBoxX2").Checked = true;
            Assert.Equal(Col(241), Samples(form, 0));
            TestData.Field<CheckBoxX>(form, "checkBoxX5").Checked = false;
            Assert.Equal(new[] { Col(239), Col(240) }, Series(form).Select(s => s.SamplesSingle));
            // On tabs 2 to 5 (the IRMS, FREQ, P and VNEG files) the first curve is the file's max
            // and the third its average.
            foreach (var (tab, b) in new[] { (2, 5f), (3, 50f), (4, 3f), (5, 1f) })
            {
                Tab(form, tab);
                Assert.Equal(Col(b, 1), Samples(form, 0));
                Assert.Equal(Col(b), Samples(form, 2));
            }
        }

        [Fact]
        public void Trends_AfterAnEmptyFile_DrawAgain()
        {
            // The empty IRMS file makes choosing tab 2 throw an ArgumentException. The test then
            // checks that tab 3 still draws: the chart raises Invalidated and holds the frequency
            // average.
            Form_logger form = Open(dir => { Recording(dir); File.WriteAllText(Path.Combine(dir, "IRMS(A) L1.csv"), ""); });
            Assert.ThrowsAny<ArgumentException>(() => Tab(form, 2));
            bool drawn = false;
            TestData.Field<LightningChartUltimate>(form, "lightningChartUltimate1").Invalidated += (s, e) => drawn = true;
            Tab(form, 3);
            Assert.Equal(Col(50), Samples(form, 2));
            Assert.True(drawn);
        }

        [Fact]
        public void Harmonics_ShowTheChosenOrder()
        {
            Form_logger form = Open(dir => { Directory.CreateDirectory(Path.Combine(dir, "old")); Recording(dir); });   // a subfolder is passed over
            // Tab 6 starts on UTHD; series 2 is the average curve.
            Tab(form, 6);
            Assert.Equal(Col(2), Samples(form, 2));                                    // UTHD
            TestData.Field<ComboBoxEx>(form, "comboBoxEx6").SelectedIndex = 2;
            Assert.Equal(Col(10), Samples(form, 2));                                   // order 2 in % of order 1
            TestData.Field<CheckBoxX>(form, "checkBoxHV").Checked = true;
            // With checkBoxHV the order-2 percentage becomes volts: row i gives (10 + i) / 100 ×
            // (230 + i), for example 23.0 at row 0.
            Assert.Equal(Enumerable.Range(0, 5).Select(i => (10f + i) / 100 * (230f + i)), Samples(form, 2));
            Tab(form, 8);
            TestData.Field<ComboBoxEx>(form, "comboBoxEx8").SelectedIndex = 1;
            Assert.Equal(Col(8, 1), Samples(form, 0));                                 // "U interharm 1" is the 2'th file
        }

        [Fact]
        public void Energy_ShowsTheFileValues()
        {
            Form_logger form = Open();
            Tab(form, 10);
            // The two-column energy file gives a single curve of its values.
            Assert.Equal(Col(100), Assert.Single(Series(form)).SamplesSingle);
        }

        [Fact]
        public void MouseMove_ReadsOutTheNearestCurveValue()
        {
            Form_logger form = Open();
            var chart = TestData.Field<LightningChartUltimate>(form, "lightningChartUltimate1");
            var view = chart.ViewXY;
            var annotation = view.Annotations[0];
            foreach (var (series, value) in new[] { (0, 234f), (1, 232f) })
            {
                // x is 180 s after the axis start, the row at 00:03:00. y is 0.01 above L1's max
                // there (234), then above its min (232), and the readout gives that nearer curve's
                // value.
                int x = (int)view.XAxes[0].ValueToCoord(view.XAxes[0].Minimum + 180, true);
                int y = (int)view.YAxes[0].ValueToCoord(value + 0.01, true);
                // OnMouseMove is protected, so reflection calls it with the pixel position.
                typeof(Control).GetMethod("OnMouseMove", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(chart, new object[] { new MouseEventArgs(MouseButtons.None, 0, x, y, 0) });
                Assert.True(annotation.Visible);
                Assert.Equal("2024/01/01 00:03:00 " + value.ToString("0.000"), annotation.Text);
            }
        }

        [Fact]
        public void ViewMenu_ZoomsPansResetsAndPrints()
        {
            Form_logger form = Open();
            var view = TestData.Field<LightningChartUltimate>(form, "lightningChartUltimate1").ViewXY;
            // The X axis spans the 240 s from the first row to the last.
            Assert.Equal(240, view.XAxes[0].Maximum - view.XAxes[0].Minimum, 3);
            Form_main.main.CallActiveView("XZoomIn");
            Assert.Equal(120, view.XAxes[0].Maximum - view.XAxes[0].Minimum, 3);
            double ySpan = view.YAxes[0].Maximum - view.YAxes[0].Minimum;
            Form_main.main.CallActiveView("YZoomIn");
            Assert.Equal(ySpan / 2, view.YAxes[0].Maximum - view.YAxes[0].Minimum, 3);
            Form_main.main.CallActiveView("MoveLine");
            Assert.Equal(MouseButtonAction.Pan, view.ZoomPanOptions.LeftMouseButtonAction);
            Form_main.main.CallActiveView("Arrow");
            Assert.Equal(MouseButtonAction.None, view.ZoomPanOptions.LeftMouseButtonAction);
            Form_main.main.CallActiveView("Adaptive");
            // The view is read again from the chart after Adaptive, before its spans are compared
            // with the first ones.
            view = TestData.Field<LightningChartUltimate>(form, "lightningChartUltimate1").ViewXY;
            Assert.Equal(240, view.XAxes[0].Maximum - view.XAxes[0].Minimum, 3);
            Assert.Equal(ySpan, view.YAxes[0].Maximum - view.YAxes[0].Minimum, 3);
            // Print must open a modal dialog, which CancelModal dismisses; its result must be
            // true.
            Assert.True(TestData.CancelModal(() => Form_main.main.CallActiveView("Print")));
        }
    }
}
