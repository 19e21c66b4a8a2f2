/*
 * Builds small Inrush.pqa2 and Transient.pqa2 recordings from hand-made records and opens them in
 * the inrush and transient views. It checks the event list, the trend, wave and transient charts,
 * the mouse readout and the View menu. Each test calls Open for a fresh folder and main form,
 * picks a tab with Show, steps with Click and reads the chart's sample series. The expected
 * numbers follow the generators' formulas. Wave and transient samples come out multiplied by the
 * factor record's per-channel factors, while the trend values come out as written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Arction.WinForms.Charting;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using Xunit;

namespace PQA.Tests
{
    public class InrushTransientTest
    {
        /// <summary>
        /// T0 is in milliseconds: the event that ends at T0 + 5005 is listed as lasting 5.005s, and
        /// point 3 of an RMS block, at T0 + 30, reads out as :030.
        /// </summary>
        const long T0 = TestData.T0;
        static readonly (uint, byte[]) System_ = (0xA2000010, Encoding.ASCII.GetBytes("Fnom: 50Hz\nJoin: 2_3P3W\n"));
        /// <summary>
        /// Twelve scale factors. The tests bear out the first three as the L1-L3 wave voltage
        /// factors (2, 3, 4) and the fifth as L1's current factor (0.5), and transient channels 1
        /// and 2 are scaled by 2 and 3.
        /// </summary>
        static readonly (uint, byte[]) Factors = (0xA2000011, TestData.Bytes(2f, 3f, 4f, 5f, 0.5f, 0.5f, 0.5f, 0.5f, 1f, 1f, 1f, 1f));

        /// <summary>An RMS block of 5 points a phase L1-L3, 10 ms apart: U = u + 10 × phase + k, I = i + phase + k.</summary>
        static byte[] Rms(float u, float i)
        {
            var values = new List<object>();
            // For each phase the block holds five (time, U) pairs and then five (time, I) pairs;
            // for example, Rms(230, 30) gives U_L3 = 250..254 and I_L3 = 32..36.
            for (int p = 0; p < 3; p++)
            {
                for (int k = 0; k < 5; k++) { values.Add(T0 + k * 10L); values.Add(u + 10 * p + k); }
                for (int k = 0; k < 5; k++) { values.Add(T0 + k * 10L); values.Add(i + p + k); }
            }
            return TestData.Bytes(values.ToArray());
        }

        /// <summary>
        /// An event record carries its phase (0 lists as L1, 1 as L2), its type and level, a start
        /// at T0 and an end 5005 ms later, then each RMS block after its byte length. A non-empty
        /// second block is the part that buttonX2 shows.
        /// </summary>
        static (uint, byte[]) Event(int phase, int type, float level, byte[] rms, byte[] rms2)
        {
            return (0xA2010083, TestData.Bytes(phase, type, 1, level, T0, T0 + 5005L, rms.Length, rms, rms2.Length, rms2));
        }

        /// <summary>A capture of 2048 samples a channel L1-L3: U = k + b, I = 2 × b.</summary>
        static (uint, byte[]) Wave(short b)
        {
            // The capture starts with its time as a double, then holds each channel's 2048 voltage
            // shorts and 2048 current shorts; with b = 500 the largest value, 2547, still fits a
            // short.
            var values = new List<object> { (double)T0 };
            for (int ch = 0; ch < 3; ch++)
            {
                values.AddRange(Enumerable.Range(0, 2048).Select(k => (object)(short)(k + b)));
                values.AddRange(Enumerable.Range(0, 2048).Select(k => (object)(short)(2 * b)));
            }
            return (0xA200002A, TestData.Bytes(values.ToArray()));
        }

        /// <summary>
        /// 600 samples of k - 300 for channel chl, which sits in the top byte of the third field;
        /// the view shows them at 20480 Hz, scaled by that channel's factor.
        /// </summary>
        static (uint, byte[]) Transient(int chl)
        {
            return (0xA2000025, TestData.Bytes((double)T0, 50f, (chl << 24) | 0x10, TestData.Bytes(Enumerable.Range(0, 600).Select(k => (object)(short)(k - 300)).ToArray())));
        }

        static Form Open(string view)
        {
            string dir = TestData.NewFolder();
            // The inrush recording holds two events, the second with two RMS parts, and two
            // captures; the transient one holds a single dip, one capture and transients on
            // channels 1 and 2.
            var records = view == "inrush"
                ? new List<(uint, byte[])> { System_, Factors, Event(0, 33, 123.4f, Rms(230, 30), new byte[0]), Event(1, 33, 99f, Rms(300, 40), Rms(400, 50)), Wave(100), Wave(500) }
                : new List<(uint, byte[])> { System_, Factors, Event(255, 27, 200.5f, Rms(230, 30), new byte[0]), Wave(100), Transient(1), Transient(2) };
            File.WriteAllBytes(Path.Combine(dir, view == "inrush" ? "Inrush.pqa2" : "Transient.pqa2"), TestData.Chain(records));
            return TestData.NewMain().OpenView(view, dir);
        }

        static void Show(Form form, string tab)
        {
            TestData.Field<SuperTabControl>(form, "superTabControl2").SelectedTab = TestData.Field<SuperTabItem>(form, tab);
        }

        static void Click(Form form, string button)
        {
            ButtonX b = TestData.Field<ButtonX>(form, button);
            // The button must be enabled, so a step the view does not offer fails here, named by
            // the button.
            Assert.True(b.Enabled, button);
            b.PerformClick();
        }

        static LightningChartUltimate Chart(Form form) => TestData.Field<LightningChartUltimate>(form, "lightningChartUltimate1");
        static float[] Samples(Form form, int series) => Chart(form).ViewXY.SampleDataSeries[series].SamplesSingle;
        static float[] Seq(float first, int n, float step = 1) => Enumerable.Range(0, n).Select(k => first + step * k).ToArray();
        /// <summary>Moves the mouse over sample k of a series, at value y of the first Y axis.</summary>
        static void Hover(Form form, int series, int k, double y)
        {
            var view = Chart(form).ViewXY;
            var s = view.SampleDataSeries[series];
            // x is the time of sample k, FirstSampleTimeStamp + k / SamplingFrequency, turned into
            // pixels. OnMouseMove is protected, so reflection calls it to feed the chart a pointer
            // position.
            int x = (int)Math.Round(view.XAxes[0].ValueToCoord(s.FirstSampleTimeStamp + k / s.SamplingFrequency));
            typeof(Control).GetMethod("OnMouseMove", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Chart(form), new object[] { new MouseEventArgs(MouseButtons.None, 0, x, (int)Math.Round(view.YAxes[0].ValueToCoord(y)), 0) });
        }

        /// <summary>
        /// The first six cells of an event row: type, phase, start, end, duration and level.
        /// </summary>
        static object[] Cells(GridElement row) => Enumerable.Range(0, 6).Select(i => ((GridRow)row)[i].Value).ToArray();

        [Fact]
        public void Inrush_ListTrendPartsWavesAndReadout()
        {
            Form form = Open("inrush");
            var rows = TestData.Field<SuperGridControl>(form, "superGridControl1").PrimaryGrid.Rows;
            Assert.Equal(2, rows.Count);
            Assert.Equal(new object[] { "Inrush", "L1", "2023/11/14 22:13:20.000", "2023/11/14 22:13:25.005", "5.005s", "123.400 A" }, Cells(rows[0]));
            Assert.Equal("L2", ((GridRow)rows[1])[1].Value);
            // At first, of the three panels only superTabControlPanel16 is visible.
            Assert.Equal(new[] { true, false, false }, new[] { 16, 17, 18 }.Select(i => TestData.Field<Control>(form, "superTabControlPanel" + i).Visible));

            Show(form, "superTabItem_Trend");
            Assert.Equal(Seq(230, 5), Samples(form, 0));    // U_L1
            Assert.Equal(Seq(32, 5), Samples(form, 5));     // I_L3
            // buttonNext moves to the second event (U_L1 from 300), buttonX2 to its second RMS
            // part (U_L3 = 400 + 20 + k), and buttonPrevious back to the first event.
            Click(form, "buttonNext");
            Assert.Equal(Seq(300, 5), Samples(form, 0));
            Click(form, "buttonX2");
            Assert.Equal(Seq(420, 5), Samples(form, 4));    // part 2, U_L3
            Click(form, "buttonPrevious");
            Assert.Equal(Seq(230, 5), Samples(form, 0));

            // Hovering just above U_L3's fourth point shows its time and value.
            var view = Chart(form).ViewXY;
            // U_L3's point 3 is 230 + 20 + 3 = 253. The pointer is 0.6 above it, yet both the text
            // and the annotation's target carry the sample's 253 at 30 ms.
            Hover(form, 4, 3, 253.6);
            Assert.True(view.Annotations[0].Visible);
            Assert.Equal("2023/11/14 22:13:20:030 253.000", view.Annotations[0].Text);
            Assert.Equal(253, view.Annotations[0].TargetAxisValues.Y);

            Show(form, "superTabItem_EventWave");
            Assert.Equal(Seq(200, 2048, 2), Samples(form, 0));               // (k + 100) × 2
            Assert.Equal(Enumerable.Repeat(100f, 2048), Samples(form, 1));   // 200 × 0.5
            Click(form, "buttonX3");
            Assert.Equal(Seq(2000, 2048, 4), Samples(form, 4));              // L3: (k + 500) × 4
            Click(form, "buttonX4");
            Assert.Equal(Seq(200, 2048, 2), Samples(form, 0));
        }

        [Fact]
        public void Transient_ListTrendWaveAndTransients()
        {
            Form form = Open("transient");
            var rows = TestData.Field<SuperGridControl>(form, "superGridControl1").PrimaryGrid.Rows;
            // Type 27 is listed as Dips with its level in volts, and phase 255 leaves the phase
            // cell empty.
            Assert.Equal(new object[] { "Dips", "", "2023/11/14 22:13:20.000", "2023/11/14 22:13:25.005", "5.005s", "200.500 V" }, Cells(Assert.Single(rows)));
            Show(form, "superTabItem_Trend");
            // Series 2 is U_L2: on the trend 230 + 10 + k, and on the wave tab (k + 100) × 3, L2's
            // factor.
            Assert.Equal(Seq(240, 5), Samples(form, 2));
            Hover(form, 2, 3, 243.6);
            Assert.Equal("2023/11/14 22:13:20:030 243.000", Chart(form).ViewXY.Annotations[0].Text);
            Show(form, "superTabItem_EventWave");
            Assert.Equal(Seq(300, 2048, 3), Samples(form, 2));

            Show(form, "superTabItem_transisent");
            var series = Chart(form).ViewXY.SampleDataSeries;
            Assert.Equal(Seq(-600, 600, 2), Samples(form, 0));   // channel 1 is L1, factor 2
            Assert.Equal("L1", series[0].Title.Text);
            Assert.Equal(20480, series[0].SamplingFrequency);
            // buttonX5 steps to the channel 2 transient, (k - 300) × 3 and titled L2; buttonX6
            // steps back to L1.
            Click(form, "buttonX5");
            Assert.Equal(Seq(-900, 600, 3), Samples(form, 0));
            Assert.Equal("L2", series[0].Title.Text);
            Click(form, "buttonX6");
            Assert.Equal("L1", Chart(form).ViewXY.SampleDataSeries[0].Title.Text);
        }

        [Theory]
        [InlineData("inrush")]
        [InlineData("transient")]
        public void ViewMenu_ZoomsPansAndResetsTheWave(string name)
        {
            Form form = Open(name);
            Show(form, "superTabItem_EventWave");
            var view = Chart(form).ViewXY;
            double spanX = view.XAxes[0].Maximum - view.XAxes[0].Minimum, spanY = view.YAxes[0].Maximum - view.YAxes[0].Minimum;
            double middle = (view.XAxes[0].Maximum + view.XAxes[0].Minimum) / 2;
            // Each zoom halves its own axis's span, and Adaptive brings both spans back without
            // changing the samples shown.
            Form_main.main.CallActiveView("XZoomIn");
            Form_main.main.CallActiveView("YZoomIn");
            Assert.Equal(spanX / 2, view.XAxes[0].Maximum - view.XAxes[0].Minimum, 6);
            Assert.InRange((view.XAxes[0].Maximum + view.XAxes[0].Minimum) / 2 - middle, -spanX / 100, spanX / 100);   // about the wave's middle
            Assert.Equal(spanY / 2, view.YAxes[0].Maximum - view.YAxes[0].Minimum, 6);
            Form_main.main.CallActiveView("MoveLine");
            Assert.Equal(MouseButtonAction.Pan, view.ZoomPanOptions.LeftMouseButtonAction);
            Form_main.main.CallActiveView("Arrow");
            Assert.Equal(MouseButtonAction.None, view.ZoomPanOptions.LeftMouseButtonAction);
            Form_main.main.CallActiveView("Adaptive");
            Assert.Equal(spanX, view.XAxes[0].Maximum - view.XAxes[0].Minimum, 6);
            Assert.Equal(spanY, view.YAxes[0].Maximum - view.YAxes[0].Minimum, 6);
            Assert.Equal(Seq(200, 2048, 2), Samples(form, 0));   // still the capture
        }
    }
}
