/*
 * Builds synthetic recording folders of .pqa2 files and opens them in the pqa2 folder view, then
 * checks the view against values recomputed from the same formula. Every value in the files
 * encodes its statistic, channel, field and time. Folder writes Common.pqa2 and the harmonic files
 * through Rec and Event, and Open waits until the form and its chart exist. Select, Check, Pick
 * and Click drive the form's private controls, found by field name through TestData.Field, and
 * Series reads back what the chart drew. Curve and Round use the same V and N as the writers, so
 * the expected values follow the data without separate constants.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Arction.WinForms.Charting;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Xunit;

namespace PQA.Tests
{
    public class Pqa2FolderTest
    {
        /// <summary>
        /// Each recording has N trend times. With V, a value is s * 1000 + ch * 200 + i + (n + 1) *
        /// 0.25, so statistic, channel, field and time stay distinct; e.g. V(1, 2, 1, 3) = 1000 +
        /// 200 + 3 + 0.75 = 1203.75.
        /// </summary>
        const int N = 3;

        /// <summary>Value i of channel ch at time n, for statistic s (0 Avg, 1 Max, 2 Min).</summary>
        static float V(int s, int n, int ch, int i) => s * 1000 + ch * 200 + i + (n + 1) * 0.25f;

        /// <summary>
        /// Times are in milliseconds, 600000 apart. Folder divides by 1000 for the whole-second
        /// time records, so trend records are 600 s apart, as the zoom and Interval checks expect.
        /// </summary>
        static long T(int n) => TestData.T0 + n * 600000L;

        /// <summary>Time n, then count values for each of channels chs.</summary>
        static byte[] Rec(int s, int n, int chs, int count)
        {
            // The record starts with its time as a long. Harmonics relies on the time taking the
            // first eight bytes when it inserts its spare word.
            var values = new List<object> { T(n) };
            // Values run channel by channel, all count fields of channel 0 first, so field i of
            // channel ch is value ch * count + i; e.g. with count 13, field 1 of channel 1 is
            // value 14.
            for (int ch = 0; ch < chs; ch++)
                for (int i = 0; i < count; i++) values.Add(V(s, n, ch, i));
            return TestData.Bytes(values.ToArray());
        }

        /// <summary>A 4-channel recording: Common.pqa2 with every trend but the record types left out, and the 1-50 harmonic files.</summary>
        internal static string Folder(params uint[] without)
        {
            string dir = TestData.NewFolder();
            // Header records come first: the settings text, the first and last trend times in
            // whole seconds (an int of T / 1000), and a block of twelve 0.5 floats.
            var c = new List<(uint, byte[])>
            {
                (0xA1000010, Encoding.ASCII.GetBytes("Fnom: 50Hz\nUnom: 230V\nJoin: 1_3P4W\n")),
                (0xA1000018, TestData.Bytes((int)(T(0) / 1000))),
                (0xA1000019, TestData.Bytes((int)(T(N - 1) / 1000))),
                (0xA1000011, TestData.Bytes(Enumerable.Repeat((object)0.5f, 12).ToArray())),
            };
            // Every trend type gets one record at each of the N times, so Curve(s, ch, i) lists
            // exactly the values one curve should hold.
            for (int n = 0; n < N; n++)
            {
                // Each row gives one trend's Avg, Max and Min record types in that order, matching
                // s = 0, 1, 2 in V. The type written is 0xA1000000 ORed with the entry, so 0x60
                // becomes 0xA1000060.
                uint[][] types = { new uint[] { 0x20, 0x60, 0xA0 }, new uint[] { 0x21, 0x61, 0xA1 }, new uint[] { 0x23, 0x62, 0xA2 }, new uint[] { 0x28, 0x63, 0xA3 } };
                // The matching row of sizes gives channels, then values per channel: the first
                // trend has 4 channels of 13 values, and the last has one value of one channel.
                int[][] sizes = { new[] { 4, 13 }, new[] { 4, 6 }, new[] { 1, 10 }, new[] { 1, 1 } };
                for (int k = 0; k < types.Length; k++)
                    for (int s = 0; s < 3; s++) c.Add((0xA1000000 | types[k][s], Rec(s, n, sizes[k][0], sizes[k][1])));
                // These two types carry only an Avg and a Max record, each with three channels of
                // one value.
                c.Add((0xA1000026, Rec(0, n, 3, 1)));
                c.Add((0xA1000027, Rec(1, n, 3, 1)));
                // Avg, Max and Min of a 4-channel, 6-value trend; the signalling test reads field
                // 5 of channels 2 and 3 from these.
                c.Add((0xA1000038, Rec(0, n, 4, 6)));
                c.Add((0xA100006D, Rec(1, n, 4, 6)));
                c.Add((0xA10000AD, Rec(2, n, 4, 6)));
                // The energy record holds doubles, not floats: twelve values, channel i / 3 and
                // field i % 3, so value 5 is V(0, n, 1, 2). The Energy tab is therefore compared
                // through SamplesDouble.
                var energy = new List<object> { T(n) };
                for (int i = 0; i < 12; i++) energy.Add((double)V(0, n, i / 3, i % 3));
                c.Add((0xA1000022, TestData.Bytes(energy.ToArray())));
            }
            // Two events, both starting at T(0). The first lasts 1007 ms with one part of RMS
            // rows; the second lasts 62000 ms with two parts. The grid shows their durations as
            // 1.007s and 1m 2.000s.
            c.Add((0xA1010083, Event(28, 250.5f, 1007, 1, 1)));
            c.Add((0xA1010083, Event(27, 180.5f, 62000, 2, 2)));
            // Two wave records and two transient records, stamped T(0) and T(1) as doubles. k adds
            // 1000 to every sample, so the second of each kind differs from the first.
            for (int k = 0; k < 2; k++)
            {
                var wave = new List<object> { (double)T(k) };
                // Each channel gets 4096 samples, two ramps of 0 to 2047, offset by 100 per
                // channel. For k = 1, channel 1, sample 0 is 1100, which the wave test expects as
                // 550 after the 0.5 factor.
                for (int ch = 0; ch < 4; ch++)
                    for (int i = 0; i < 2 * 2048; i++) wave.Add((short)(i % 2048 + 100 * ch + 1000 * k));
                c.Add((0xA100002A, TestData.Bytes(wave.ToArray())));
                var samples = Enumerable.Range(0, 600).Select(i => (object)(short)(i + 1000 * k));
                // The transient record holds its time, 50, and (k + 1) shifted into an int's top
                // byte (16777216 for k = 0), then 600 samples of i + 1000 * k.
                c.Add((0xA1000025, TestData.Bytes(new object[] { (double)T(k), 50f, (k + 1) << 24 }.Concat(samples).ToArray())));
            }
            // Drops every record of each listed type, at all N times, before the chain is written.
            // This lets the tests open the view without some record types.
            c.RemoveAll(r => without.Contains(r.Item1));
            File.WriteAllBytes(Path.Combine(dir, "Common.pqa2"), TestData.Chain(c));
            Harmonics(dir, "U Harmonic(1-50).pqa2", 4, 101, 0xA1000030, 0xA1000065, 0xA10000A5);
            Harmonics(dir, "I Harmonic(1-50).pqa2", 4, 101, 0xA2000031, 0xA2000066, 0xA20000A6);
            Harmonics(dir, "U inHarmonic(0-49).pqa2", 4, 50, 0xA1000034, 0xA1000069, 0xA10000A9);
            Harmonics(dir, "I inHarmonic(0-49).pqa2", 4, 50, 0xA1000035, 0xA100006A, 0xA10000AA);
            Harmonics(dir, "P Harmonic(1-50).pqa2", 3, 50, 0xA200003C, 0xA200003D, 0xA200003E);
            Harmonics(dir, "P Harmonic(51-100).pqa2", 3, 50, 0xA200003F, 0xA2000040, 0xA2000041);
            return dir;
        }

        /// <summary>An event of type at level, lasting ms, with RMS rows (U, I of channels 0-2) of 2 points; parts 2 adds a second set.</summary>
        static byte[] Event(int type, float level, int ms, int phase, int parts)
        {
            var values = new List<object> { phase, type, 1, level, T(0), T(0) + ms };
            for (int part = 1; part <= 2; part++)
            {
                // Each of the two parts starts with its length: 144 = 6 rows x 2 points x 12 bytes
                // (an 8-byte time and a 4-byte float). A part beyond parts gets length 0 and no
                // rows.
                values.Add(part <= parts ? 6 * 2 * 12 : 0);
                // Point i of row r is at T(0) + 10 * i ms with value V(part - 1, i, r, type). The
                // row sits in the channel slot and the type in the field slot, so rows and events
                // differ; part 1, row 2 of type 28 gives 428.25, then 428.5.
                for (int row = 0; part <= parts && row < 6; row++)
                    for (int i = 0; i < 2; i++) { values.Add(T(0) + i * 10L); values.Add(V(part - 1, i, row, type)); }
            }
            return TestData.Bytes(values.ToArray());
        }

        /// <summary>
        /// Writes harmonic records at the trend times 0 to N - 1; the other overload lets a test
        /// begin them earlier.
        /// </summary>
        internal static void Harmonics(string dir, string name, int chs, int count, params uint[] types) => Harmonics(dir, name, chs, count, Enumerable.Range(0, N), types);

        /// <summary>A harmonic file: Avg, Max and Min records at the trend times, in the given order (A2 records: a spare word after the time).</summary>
        internal static void Harmonics(string dir, string name, int chs, int count, IEnumerable<int> times, uint[] types)
        {
            var c = new List<(uint, byte[])>();
            // Records go time by time, and at each time Avg, Max and Min in turn, each typed
            // types[s].
            foreach (int n in times)
                for (int s = 0; s < 3; s++)
                {
                    byte[] rec = Rec(s, n, chs, count);
                    // Inserts four zero bytes after the eight-byte time when the type's top byte
                    // is 0xA2; other records are written as Rec built them.
                    c.Add((types[s], types[s] >> 24 == 0xA2 ? rec.Take(8).Concat(new byte[4]).Concat(rec.Skip(8)).ToArray() : rec));
                }
            File.WriteAllBytes(Path.Combine(dir, name), TestData.Chain(c));
        }

        static Form_pqa2Folder Open(params uint[] without) => Open(Folder(without));

        static Form_pqa2Folder Open(string dir)
        {
            // OpenView on a new main form starts loading the folder.
            var form = (Form_pqa2Folder)TestData.NewMain().OpenView("pqa2", dir);
            // The wait covers the form fading in to full opacity and the chart field being set,
            // since Chart and Series read that field.
            TestData.WaitFor(() => form.Visible && form.Opacity == 1 && TestData.Field<object>(form, "lightningChartUltimate1") != null);
            return form;
        }

        static LightningChartUltimate Chart(Form_pqa2Folder form) => TestData.Field<LightningChartUltimate>(form, "lightningChartUltimate1");

        /// <summary>
        /// For the trend tabs the tests expect Max at index 0, Min at 1 and Avg at 2, with fewer
        /// series when a statistic's box is cleared.
        /// </summary>
        static float[] Series(Form_pqa2Folder form, int i) => Chart(form).ViewXY.SampleDataSeries[i].SamplesSingle;

        /// <summary>The file's values of field i of channel ch, for statistic s, over the times: what a curve must hold.</summary>
        static float[] Curve(int s, int ch, int i) => Enumerable.Range(0, N).Select(n => V(s, n, ch, i)).ToArray();

        /// <summary>
        /// Rounds each of the N values to three decimals so that float ratios computed here and in
        /// the view compare equal.
        /// </summary>
        static double[] Round(System.Func<int, float> value) => Enumerable.Range(0, N).Select(n => System.Math.Round(value(n), 3)).ToArray();

        static void Select(Form_pqa2Folder form, string tab) => TestData.Field<SuperTabControl>(form, "superTabControl1").SelectedTab = TestData.Field<SuperTabItem>(form, tab);

        /// <summary>
        /// Boxes are named checkBoxX plus a number; the comment at each call says what the box
        /// selects.
        /// </summary>
        static void Check(Form_pqa2Folder form, int box, bool on = true) => TestData.Field<CheckBoxX>(form, "checkBoxX" + box).Checked = on;

        /// <summary>
        /// Setting SelectedIndex raises the combo's selection change, which the view reacts to as
        /// to a user pick.
        /// </summary>
        static void Pick(Form_pqa2Folder form, string combo, int index) => TestData.Field<ComboBoxEx>(form, "comboBoxEx_" + combo).SelectedIndex = index;

        static void Click(Form_pqa2Folder form, string button) => TestData.Field<ButtonX>(form, button).PerformClick();

        [Fact]
        public void TrendTabs_ShowTheFileCurves()
        {
            var form = Open();
            // With the default selection the Freq tab shows field 0 of channel 0; the Max curve is
            // 1000.25, 1000.5, 1000.75.
            Assert.Equal(Curve(1, 0, 0), Series(form, 0));   // frequency Max, Min, Avg
            Assert.Equal(Curve(2, 0, 0), Series(form, 1));
            Assert.Equal(Curve(0, 0, 0), Series(form, 2));
            Select(form, "superTabItem_V");
            Check(form, 2);                                   // L2
            Pick(form, "V", 1);                               // U pk
            // L2 is channel 1 and U pk is field 1, so the Avg series is 201.25, 201.5, 201.75.
            Assert.Equal(Curve(0, 1, 1), Series(form, 2));
            Check(form, 37, false);                           // no Max curve
            // With the Max box cleared only two series remain, Min first, then Avg.
            Assert.Equal(new[] { Curve(2, 1, 1), Curve(0, 1, 1) }, Chart(form).ViewXY.SampleDataSeries.Select(x => x.SamplesSingle));
            Select(form, "superTabItem_Power");
            Check(form, 23);                                  // L3
            Pick(form, "Power", 5);                           // tanΦ
            Assert.Equal(Curve(1, 2, 5), Series(form, 0));
            Select(form, "superTabItem_Unbalance");
            Pick(form, "Unbalance", 9);                       // Iz%
            Assert.Equal(Curve(2, 0, 9), Series(form, 1));
            Select(form, "superTabItem_Energy");
            Pick(form, "Energy", 2);                          // varh
            // Field 2 of channel 0 gives 2.25, 2.5, 2.75, stored as doubles.
            Assert.Equal(Curve(0, 0, 2).Select(v => (double)v), Chart(form).ViewXY.SampleDataSeries[0].SamplesDouble);
            Select(form, "superTabItem_Flicker");
            Check(form, 44);                                  // L3
            Pick(form, "Flicker", 1);                         // Plt
            Assert.Equal(Curve(1, 2, 0), Series(form, 0));
            // A folder without Common.pqa2 must still close the shared progress form; the test
            // waits for its disposal before asserting.
            Form_main.main.OpenView("pqa2", TestData.NewFolder());   // no Common.pqa2: the progress dialog closes
            TestData.WaitFor(() => Form_main.progressForm.IsDisposed);
            Assert.True(Form_main.progressForm.IsDisposed);
        }

        [Fact]
        public void TrendTabs_DrawTheAvgCurveWithoutMaxRecords()
        {
            // Even without Max records, each tab's Avg curve stays at series index 2.
            var form = Open(0xA1000063, 0xA1000060, 0xA1000061, 0xA100006D);   // no Max records of frequency, U/I, power, signalling
            Assert.Equal(Curve(0, 0, 0), Series(form, 2));
            Select(form, "superTabItem_V");
            Assert.Equal(Curve(0, 0, 0), Series(form, 2));
            Select(form, "superTabItem_Power");
            Assert.Equal(Curve(0, 0, 0), Series(form, 2));
            Select(form, "superTabItem_Signaling");
            Assert.Equal(Curve(0, 0, 0), Series(form, 2));
        }

        [Fact]
        public void HarmonicTabs_ShowValuesAndPercentages()
        {
            var form = Open();
            Select(form, "superTabItem_HarmV");
            Pick(form, "VHarm", 2);                           // U harm 2: magnitude is field 3
            Check(form, 5);                                   // value
            Assert.Equal(Curve(1, 0, 3), Series(form, 0));
            Check(form, 6);                                   // % of Urms (field 0 of the trend records)
            // Percent of Urms divides the Min harmonic by the Avg trend's field 0; at n = 0 that
            // is 2003.25 / 0.25 x 100 = 801300.
            Assert.Equal(Round(n => V(2, n, 0, 3) / V(0, n, 0, 0) * 100), Round(n => Series(form, 1)[n]));
            Select(form, "superTabItem_HarmI");               // an A2 file, with a spare word after each time
            Check(form, 39 + 1);                              // L3
            Pick(form, "IHarm", 2);
            Check(form, 7);                                   // % of fundamental (harmonic 1 of the Avg records)
            // Percent of fundamental is L3's Avg harmonic over its Avg field 1; at n = 0 that is
            // 403.25 / 401.25 x 100 = 100.498.
            Assert.Equal(Round(n => V(0, n, 2, 3) / V(0, n, 2, 1) * 100), Round(n => Series(form, 2)[n]));
            Select(form, "superTabItem_IInHarm");
            Pick(form, "IInHarm", 7);
            Assert.Equal(Curve(1, 0, 7), Series(form, 0));
            Select(form, "superTabItem_HarmPower");
            Pick(form, "HarmPower", 50);                      // P harm 51, the first of the 51-100 file
            Check(form, 85);                                  // L2
            Assert.Equal(Curve(1, 1, 0), Series(form, 0));
        }

        [Fact]
        public void Open_HarmonicsBeginningBeforeTheTrend_ShowTheTrend()
        {
            string dir = Folder();
            // The U harmonic file is rewritten with an extra record at n = -1, ten minutes before
            // the first trend time, where (n + 1) * 0.25 is 0. The view must still plot the trend.
            Harmonics(dir, "U Harmonic(1-50).pqa2", 4, 101, Enumerable.Range(-1, N + 1), new uint[] { 0xA1000030, 0xA1000065, 0xA10000A5 });
            Assert.Equal(Curve(0, 0, 0), Series(Open(dir), 2));
        }

        [Fact]
        public void SignallingTab_ShowsMaxMinAndAvg()
        {
            var form = Open();
            Select(form, "superTabItem_Signaling");
            Check(form, 80);                                  // L3
            Pick(form, "Signal", 5);                          // half-cycle current
            // The signalling tab shows all three statistics, in the order Max, Min, Avg.
            Assert.Equal(new[] { Curve(1, 2, 5), Curve(2, 2, 5), Curve(0, 2, 5) }, Chart(form).ViewXY.SampleDataSeries.Select(x => x.SamplesSingle));
            Check(form, 81);                                  // N
            // Adding N (channel 3) puts its Avg at series 2: 605.25, 605.5, 605.75.
            Assert.Equal(Curve(0, 3, 5), Series(form, 2));
        }

        [Fact]
        public void EventTabs_ListTrendWaveAndTransient()
        {
            var form = Open();
            var rows = TestData.Field<DevComponents.DotNetBar.SuperGrid.SuperGridControl>(form, "superGridControl1").PrimaryGrid.Rows.Cast<DevComponents.DotNetBar.SuperGrid.GridRow>().ToList();
            // Phase 1 of the first event shows as L2, its 1007 ms as 1.007s and its level 250.5 as
            // 250.500 V.
            Assert.Equal(new object[] { "Swells", "L2", "2023/11/14 22:13:20.000", "2023/11/14 22:13:21.007", "1.007s", "250.500 V" }, Enumerable.Range(0, 6).Select(i => rows[0][i].Value));
            // The second event's 62000 ms shows as minutes and seconds.
            Assert.Equal("1m 2.000s", rows[1][4].Value);
            Select(form, "superTabItem_Event");
            var inner = TestData.Field<SuperTabControl>(form, "superTabControl2");
            inner.SelectedTab = TestData.Field<SuperTabItem>(form, "superTabItem_Trend");
            Assert.Equal("Swell", TestData.Field<TextBoxX>(form, "textBoxX1").Text);
            // The Swell's trend is row 2 of part 1: 428.25 and 428.5.
            Assert.Equal(new[] { V(0, 0, 2, 28), V(0, 1, 2, 28) }, Series(form, 2));        // U of L2
            Click(form, "buttonNext");
            Assert.Equal("Dip", TestData.Field<TextBoxX>(form, "textBoxX1").Text);
            Click(form, "buttonX2");                                                         // its second part
            // The Dip's second part, row 5, is V(1, i, 5, 27) = 2027.25 and 2027.5.
            Assert.Equal(new[] { V(1, 0, 5, 27), V(1, 1, 5, 27) }, Series(form, 5));        // I of L3
            // buttonX3 moves to the wave stamped T(1). Its channel-1 ramp starts at 1100, 1101,
            // 1102.
            inner.SelectedTab = TestData.Field<SuperTabItem>(form, "superTabItem_EventWave");
            Click(form, "buttonX3");                                                         // the second wave
            Assert.Equal(new[] { 550f, 550.5f, 551f }, Series(form, 2).Take(3));             // U of L2, times the factor 0.5
            Select(form, "superTabItem_Trans");
            Click(form, "buttonX5");
            // The second transient's samples 1000 and 1001 read back as 500 and 500.5, and its
            // series is titled L2.
            Assert.Equal(new[] { 500f, 500.5f }, Series(form, 0).Take(2));
            Assert.Equal("L2", Chart(form).ViewXY.SampleDataSeries[0].Title.Text);
        }

        /// <summary>Moves the mouse over the chart at the value of sample n of series i, or at value y of its axis.</summary>
        static Arction.WinForms.Charting.Annotations.AnnotationXY Hover(Form_pqa2Folder form, int i, int n, double? y = null)
        {
            var chart = Chart(form);
            var series = chart.ViewXY.SampleDataSeries[i];
            // The x and y values are turned into pixel positions through the axes, so the
            // simulated mouse lands where sample n is drawn.
            double x = series.FirstSampleTimeStamp + n / series.SamplingFrequency;
            int py = (int)chart.ViewXY.YAxes[0].ValueToCoord(y ?? series.SamplesSingle[n]);
            var args = new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.None, 0, (int)chart.ViewXY.XAxes[0].ValueToCoord(x), py, 0);
            // OnMouseMove is protected on Control, so it is invoked by reflection to feed the
            // chart a move without a real mouse. The readout is then read from the first
            // annotation.
            typeof(System.Windows.Forms.Control).GetMethod("OnMouseMove", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(chart, new object[] { args });
            return chart.ViewXY.Annotations[0];
        }

        [Fact]
        public void MouseReadout_ShowsTheNearestCurve()
        {
            var form = Open();
            // The cursor is 20 above the Avg value 0.5 at the second time. The readout snaps to
            // the curve, so its Y is 0.5, not 20.5.
            var label = Hover(form, 2, 1, V(0, 1, 0, 0) + 20);   // above the frequency Avg curve, second time
            Assert.True(label.Visible);
            Assert.Equal(V(0, 1, 0, 0), label.TargetAxisValues.Y, 3);
            Assert.Equal("2023/11/14 22:23:20 " + V(0, 1, 0, 0).ToString("0.000"), label.Text);
            // Hovering the Min curve at the same time reads V(2, 1, 0, 0) = 2000.5.
            Assert.Equal(V(2, 1, 0, 0), Hover(form, 1, 1).TargetAxisValues.Y, 3);   // the Min curve
            Select(form, "superTabItem_V");
            Check(form, 4);                                   // N: every curve is far from 0
            // With N checked, every N curve value is at least 600.25, far from y = 0, so the label
            // is hidden.
            Assert.False(Hover(form, 0, 1, 0).Visible);
        }

        [Fact]
        public void ViewMenu_ZoomsPansResetsAndPrints()
        {
            var form = Open();
            var x = Chart(form).ViewXY.XAxes[0];
            var y = Chart(form).ViewXY.YAxes[0];
            double min = x.Minimum, max = x.Maximum, span = y.Maximum - y.Minimum;
            // The x span is the 1200 s from T(0) to T(N - 1), plus 20: 1220 for N = 3.
            Assert.Equal(N * 600 - 600 + 20, max - min, 3);
            Form_main.main.CallActiveView("XZoomIn");
            Form_main.main.CallActiveView("YZoomIn");
            Assert.Equal((max - min) / 2, x.Maximum - x.Minimum, 3);
            Assert.Equal(span / 2, Chart(form).ViewXY.YAxes[0].Maximum - Chart(form).ViewXY.YAxes[0].Minimum, 3);
            Select(form, "superTabItem_Event");
            TestData.Field<SuperTabControl>(form, "superTabControl2").SelectedTab = TestData.Field<SuperTabItem>(form, "superTabItem_Trend");
            Form_main.main.CallActiveView("XZoomOut");        // the event's zoom stays with the event
            Select(form, "superTabItem_Freq");
            // Back on Freq the halved range remains, so zooming out on the event's trend did not
            // change it.
            Assert.Equal((max - min) / 2, x.Maximum - x.Minimum, 3);
            Form_main.main.CallActiveView("Adaptive");
            // Adaptive restores exactly the range read before any zoom.
            Assert.Equal(new[] { min, max }, new[] { x.Minimum, x.Maximum });
            Select(form, "superTabItem_Trans");               // a transient's zoom stays with it, and Adaptive resets it
            double wave = x.Maximum - x.Minimum;
            Form_main.main.CallActiveView("XZoomIn");
            Form_main.main.CallActiveView("Adaptive");
            // On the transient tab, Adaptive undoes the zoom-in and returns to the whole wave's
            // span.
            Assert.Equal(wave, x.Maximum - x.Minimum, 6);
            Form_main.main.CallActiveView("XZoomIn");
            Select(form, "superTabItem_Freq");
            // The transient's second zoom-in does not carry over; Freq keeps its reset range.
            Assert.Equal(new[] { min, max }, new[] { x.Minimum, x.Maximum });
            Form_main.main.CallActiveView("MoveLine");
            Assert.Equal(MouseButtonAction.Zoom, Chart(form).ViewXY.ZoomPanOptions.LeftMouseButtonAction);
            // Print opens a modal dialog; CancelModal dismisses it, and the test expects it to
            // report that a dialog appeared.
            Assert.True(TestData.CancelModal(() => Form_main.main.CallActiveView("Print")));
        }
    }
}
