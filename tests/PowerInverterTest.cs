/*
 * Builds a one-file power inverter recording of five one-minute steps, opens it as the "inverter"
 * view and checks the curves on its numbered charts. Each step writes an optional max record, a
 * min record and an avg record. The k passed to Record shifts the values so each statistic is told
 * apart: avg uses k = n, min -2-n and max 2+n. The last test checks that the first chart's X axis
 * spans the four minutes and that the view menu zooms and fits it.
 */
using System.Collections.Generic;
using System.IO;
using Arction.WinForms.Charting;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Xunit;

namespace PQA.Tests
{
    public class PowerInverterTest
    {
        /// <summary>One record: ms since 1970, a reserved word, then the 12 values.</summary>
        static byte[] Record(int minute, float k)
        {
            // Each record is the time in ms, then a zero word, then twelve floats. All of them
            // carry the offset k except the fourth, which stays 50. With k 2 the first values are
            // 402, 12 and 4002.
            return TestData.Bytes(TestData.T0 + minute * 60000L, 0u, 400 + k, 10 + k, 4000 + k, 50f, 230 + k, 231 + k, 232 + k, 5 + k, 6 + k, 7 + k, 3800 + k, 95 + k);
        }

        static Form_PowerInverter Open(bool max = true)
        {
            var records = new List<(uint, byte[])>();
            for (int n = 0; n < 5; n++)
            {
                // Max records are left out when max is false, so the view has to fall back on what
                // remains.
                if (max) records.Add((0xA200003A, Record(n, 2 + n)));
                records.Add((0xA200003B, Record(n, -2 - n)));
                records.Add((0xA2000039, Record(n, n)));
            }
            string dir = TestData.NewFolder();
            // TestData.Chain joins the typed records into the single file the view reads.
            File.WriteAllBytes(Path.Combine(dir, "PowerInverter.pqa2"), TestData.Chain(records));
            return (Form_PowerInverter)TestData.NewMain().OpenView("inverter", dir);
        }

        static float[] Samples(Form_PowerInverter form, int chart, int series)
        {
            return TestData.Field<LightningChartUltimate>(form, "lightningChartUltimate" + chart).ViewXY.SampleDataSeries[series].SamplesSingle;
        }

        [Fact]
        public void OpenFolder_ChartsHoldTheFileCurves()
        {
            Form_PowerInverter form = Open();
            // Chart 1 series 0 takes the max records' first value: 400+2+n gives 402..406.
            Assert.Equal(new float[] { 402, 403, 404, 405, 406 }, Samples(form, 1, 0));   // input U max
            // Series 1 of chart 2 takes the min records' second value, 10-2-n, so it falls from 8
            // to 4.
            Assert.Equal(new float[] { 8, 7, 6, 5, 4 }, Samples(form, 2, 1));              // input I min
            Assert.Equal(new float[] { 95, 96, 97, 98, 99 }, Samples(form, 8, 2));         // efficiency avg
            Assert.Equal(new float[] { 3800, 3801, 3802, 3803, 3804 }, Samples(form, 7, 2));
        }

        [Fact]
        public void OpenFolder_WithoutMaxRecords_ChartsHoldTheAvgCurves()
        {
            // Without max records the third series still holds the avg curve, 95+n.
            Form_PowerInverter form = Open(max: false);
            Assert.Equal(new float[] { 95, 96, 97, 98, 99 }, Samples(form, 8, 2));
        }

        [Fact]
        public void PhaseBoxes_SwitchTheOutputCurves()
        {
            Form_PowerInverter form = Open();
            var tabs = TestData.Field<SuperTabControl>(form, "superTabControl1");
            tabs.SelectedTab = TestData.Field<SuperTabItem>(form, "superTabItem6");
            // Chart 6's avg curve starts on the phase whose value is 5+n.
            Assert.Equal(new float[] { 5, 6, 7, 8, 9 }, Samples(form, 6, 2));
            TestData.Field<CheckBoxX>(form, "checkBoxX6").Checked = true;
            // Checking checkBoxX6 switches that chart to the value written as 7+n, and it still
            // holds three series.
            Assert.Equal(new float[] { 7, 8, 9, 10, 11 }, Samples(form, 6, 2));
            Assert.Equal(3, TestData.Field<LightningChartUltimate>(form, "lightningChartUltimate6").ViewXY.SampleDataSeries.Count);
            tabs.SelectedTab = TestData.Field<SuperTabItem>(form, "superTabItem5");
            TestData.Field<CheckBoxX>(form, "checkBoxX2").Checked = true;
            // On tab 5, checkBoxX2 selects the value written as 231+n.
            Assert.Equal(new float[] { 231, 232, 233, 234, 235 }, Samples(form, 5, 2));
        }

        [Fact]
        public void ViewMenu_ZoomsAndFitsTheActiveChart()
        {
            Form_PowerInverter form = Open();
            var axis = TestData.Field<LightningChartUltimate>(form, "lightningChartUltimate1").ViewXY.XAxes[0];
            double span = axis.Maximum - axis.Minimum;
            // Five records one minute apart give an X span of 240.
            Assert.Equal(240, span, 3);
            Form_main.main.CallActiveView("XZoomIn");
            Assert.Equal(span / 2, axis.Maximum - axis.Minimum, 3);
            Form_main.main.CallActiveView("Adaptive");
            Assert.Equal(span, axis.Maximum - axis.Minimum, 3);
        }
    }
}
