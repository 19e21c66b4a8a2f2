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
        const int N = 3;

        /// <summary>Value i of channel ch at time n, for statistic s (0 Avg, 1 Max, 2 Min).</summary>
        static float V(int s, int n, int ch, int i) => s * 1000 + ch * 200 + i + n * 0.25f;

        static long T(int n) => TestData.T0 + n * 600000L;

        /// <summary>Time n, then count values for each of channels chs.</summary>
        static byte[] Rec(int s, int n, int chs, int count)
        {
            var values = new List<object> { T(n) };
            for (int ch = 0; ch < chs; ch++)
                for (int i = 0; i < count; i++) values.Add(V(s, n, ch, i));
            return TestData.Bytes(values.ToArray());
        }

        /// <summary>A 4-channel recording: Common.pqa2 with every trend, and the 1-50 harmonic files.</summary>
        static string Folder()
        {
            string dir = TestData.NewFolder();
            var c = new List<(uint, byte[])>
            {
                (0xA1000010, Encoding.ASCII.GetBytes("Fnom: 50Hz\nUnom: 230V\nJoin: 1_3P4W\n")),
                (0xA1000018, TestData.Bytes((int)(T(0) / 1000))),
                (0xA1000019, TestData.Bytes((int)(T(N - 1) / 1000))),
                (0xA1000011, TestData.Bytes(Enumerable.Repeat((object)0.5f, 12).ToArray())),
            };
            for (int n = 0; n < N; n++)
            {
                uint[][] types = { new uint[] { 0x20, 0x60, 0xA0 }, new uint[] { 0x21, 0x61, 0xA1 }, new uint[] { 0x23, 0x62, 0xA2 }, new uint[] { 0x28, 0x63, 0xA3 } };
                int[][] sizes = { new[] { 4, 13 }, new[] { 4, 6 }, new[] { 1, 10 }, new[] { 1, 1 } };
                for (int k = 0; k < types.Length; k++)
                    for (int s = 0; s < 3; s++) c.Add((0xA1000000 | types[k][s], Rec(s, n, sizes[k][0], sizes[k][1])));
                c.Add((0xA1000026, Rec(0, n, 3, 1)));
                c.Add((0xA1000027, Rec(1, n, 3, 1)));
                c.Add((0xA1000038, Rec(0, n, 4, 6)));
            }
            File.WriteAllBytes(Path.Combine(dir, "Common.pqa2"), TestData.Chain(c));
            return dir;
        }

        static Form_pqa2Folder Open(string dir)
        {
            var form = (Form_pqa2Folder)TestData.NewMain().OpenView("pqa2", dir);
            TestData.WaitFor(() => form.Visible && form.Opacity == 1 && TestData.Field<object>(form, "lightningChartUltimate1") != null);
            return form;
        }

        static LightningChartUltimate Chart(Form_pqa2Folder form) => TestData.Field<LightningChartUltimate>(form, "lightningChartUltimate1");

        static float[] Series(Form_pqa2Folder form, int i) => Chart(form).ViewXY.SampleDataSeries[i].SamplesSingle;

        [Fact]
        public void TrendTabs_ShowTheFileCurves()
        {
            var form = Open(Folder());
            Assert.Equal(new[] { V(1, 0, 0, 0), V(1, 1, 0, 0), V(1, 2, 0, 0) }, Series(form, 0));   // frequency max
            Assert.Equal(new[] { V(2, 0, 0, 0), V(2, 1, 0, 0), V(2, 2, 0, 0) }, Series(form, 1));   // min
            Assert.Equal(new[] { V(0, 0, 0, 0), V(0, 1, 0, 0), V(0, 2, 0, 0) }, Series(form, 2));   // avg
        }
    }
}
