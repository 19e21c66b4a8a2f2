using System;
using System.IO;
using System.Linq;
using Arction.WinForms.Charting;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Xunit;

namespace PQA.Tests
{
    public class LoggerTest
    {
        /// <summary>Writes rows "time,avg,max,min" (or "time,v") a minute apart, value k*row+base.</summary>
        static void Csv(string dir, string name, float baseValue, int columns = 4)
        {
            var rows = Enumerable.Range(0, 5).Select(i => new DateTime(2024, 1, 1, 0, i, 0).ToString("yyyy/MM/dd HH:mm:ss")
                + string.Concat(Enumerable.Range(0, columns - 1).Select(c => "," + (baseValue + i + 10 * c))));
            File.WriteAllLines(Path.Combine(dir, name + ".csv"), rows);
        }

        static Form_logger Open()
        {
            string dir = TestData.NewFolder();
            Csv(dir, "VRMS(V) L1", 230);
            Csv(dir, "IRMS(A) L1", 5);
            Csv(dir, "FREQ", 50);
            Csv(dir, "EnergyP(kWh) L1", 100, 2);
            var form = (Form_logger)TestData.NewMain().OpenView("logger", dir);
            TestData.WaitFor(() => Chart(form).ViewXY.SampleDataSeries.Count > 0);
            return form;
        }

        static LightningChartUltimate Chart(Form_logger form) => TestData.Field<LightningChartUltimate>(form, "lightningChartUltimate1");

        static float[] Samples(Form_logger form, int series) => Chart(form).ViewXY.SampleDataSeries[series].SamplesSingle;

        [Fact]
        public void OpenFolder_ShowsTheRecordingsTabs()
        {
            Form_logger form = Open();
            Assert.Equal(new float[] { 240, 241, 242, 243, 244 }, Samples(form, 0));
        }
    }
}
