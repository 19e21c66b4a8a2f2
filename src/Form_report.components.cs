/*
 * Plots one energy or flicker quantity for one channel as a time series on the form's chart, using
 * records in an open data file. Each method walks a record index held by frm_pqa2Folder and seeks
 * to each listed record's offset. It decodes the record's millisecond timestamp and the
 * per-channel values that follow, and keeps only the value for the requested item and channel. The
 * collected times and values then rebuild the chart: the chart's Y axes and sample series are
 * cleared, a new Y axis is sized to the data, and one series is added on the existing first X
 * axis. If no value was collected, the chart is hidden instead.
 */
using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.SeriesXY;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
namespace PQA
{
    public partial class Form_report
    {
        /// <summary>
        /// Charts strItem ("Energy(Wh)", "Energy(VAh)" or "Energy(varh)") for channel nType, read
        /// from the records listed in listDS_Energy; nType 0 to 2 name single channels and 3 is
        /// titled ALL. The method moves aFile's position, which is left at the end of the last
        /// record read.
        /// </summary>
        private void DealEnergyData(System.IO.FileStream aFile, string strItem, int nType, uint flagMinMax)
        {
            uint num;
            // list gets one timestamp per record with a recognised type code; list2 gets a value
            // only when that record's channel nType is present and strItem names one of the three
            // energy items, so list2 can stay empty.
            List<DateTime> list = new List<DateTime>();
            List<double> list2 = new List<double>();
            for (int result = 0; result < frm_pqa2Folder.listDS_Energy.Count; result++)
            {
                // Timestamps are stored as milliseconds counted from this 1970-01-01 start.
                DateTime dateTime = new DateTime(1970, 1, 1);
                num = frm_pqa2Folder.listDS_Energy[result].byType;
                // Jumps to the record's offset from the index, then skips the 12 bytes that come
                // before the timestamp.
                aFile.Seek((long)frm_pqa2Folder.listDS_Energy[result].byCurrent, SeekOrigin.Begin);
                aFile.Seek(12L, SeekOrigin.Current);
                byte[] array = new byte[4];
                byte[] array2 = new byte[8];
                // First pair of type codes: the 8-byte timestamp is followed directly by the
                // channel blocks.
                if (num == 2701131810 || num == 2701131834)
                {
                    aFile.Read(array2, 0, 8);
                    long num2 = BitConverter.ToInt64(array2, 0);
                    dateTime = dateTime.AddMilliseconds(num2);
                    // Without a user time zone, ToLocalTime treats this unspecified-kind value as
                    // UTC and converts it with the machine's zone; otherwise a fixed offset of
                    // dTimeZone hours is added, e.g. 8 turns 00:00 into 08:00.
                    if (!Form_main.bSetTimezone)
                    {
                        dateTime = dateTime.ToLocalTime();
                    }
                    else
                    {
                        dateTime = dateTime.AddHours(Form_main.dTimeZone);
                    }
                    list.Add(dateTime);
                    byte[] array3 = new byte[8];
                    // Each of the 4 channels flagged in bChlExitOfPower holds three doubles in the
                    // order Wh, VAh, varh (24 bytes), and absent channels take no bytes. All three
                    // are read whether kept or not, so the stream stays lined up with the next
                    // channel's block.
                    for (int i = 0; i < 4; i++)
                    {
                        if (frm_pqa2Folder.bChlExitOfPower[i])
                        {
                            aFile.Read(array3, 0, 8);
                            if (i == nType && strItem == "Energy(Wh)")
                            {
                                list2.Add(double.Parse(BitConverter.ToDouble(array3, 0).ToString()));
                            }
                            aFile.Read(array3, 0, 8);
                            if (i == nType && strItem == "Energy(VAh)")
                            {
                                list2.Add(double.Parse(BitConverter.ToDouble(array3, 0).ToString()));
                            }
                            aFile.Read(array3, 0, 8);
                            if (i == nType && strItem == "Energy(varh)")
                            {
                                list2.Add(double.Parse(BitConverter.ToDouble(array3, 0).ToString()));
                            }
                        }
                    }
                    // Skips the second type check, since this record has already been decoded.
                    continue;
                }
                // Second pair of type codes: same layout except for a 4-byte field after the
                // timestamp, which is read into array and not used.
                if (num == 2717909026 || num == 2717909038)
                {
                    aFile.Read(array2, 0, 8);
                    long num3 = BitConverter.ToInt64(array2, 0);
                    dateTime = dateTime.AddMilliseconds(num3);
                    if (!Form_main.bSetTimezone)
                    {
                        dateTime = dateTime.ToLocalTime();
                    }
                    else
                    {
                        dateTime = dateTime.AddHours(Form_main.dTimeZone);
                    }
                    list.Add(dateTime);
                    aFile.Read(array, 0, 4);
                    byte[] array4 = new byte[8];
                    for (int j = 0; j < 4; j++)
                    {
                        if (frm_pqa2Folder.bChlExitOfPower[j])
                        {
                            aFile.Read(array4, 0, 8);
                            if (j == nType && strItem == "Energy(Wh)")
                            {
                                list2.Add(double.Parse(BitConverter.ToDouble(array4, 0).ToString()));
                            }
                            aFile.Read(array4, 0, 8);
                            if (j == nType && strItem == "Energy(VAh)")
                            {
                                list2.Add(double.Parse(BitConverter.ToDouble(array4, 0).ToString()));
                            }
                            aFile.Read(array4, 0, 8);
                            if (j == nType && strItem == "Energy(varh)")
                            {
                                list2.Add(double.Parse(BitConverter.ToDouble(array4, 0).ToString()));
                            }
                        }
                    }
                }
            }
            // With no matching value the chart is hidden and its earlier axes and series are left
            // as they were.
            if (list2.Count == 0)
            {
                lightningChartUltimate1.Visible = false;
                return;
            }
            lightningChartUltimate1.Visible = true;
            // Changes between BeginUpdate and EndUpdate are applied together. Clearing the Y axes
            // and sample series first makes each call replace the previous plot rather than add to
            // it.
            lightningChartUltimate1.BeginUpdate();
            lightningChartUltimate1.ViewXY.YAxes.Clear();
            lightningChartUltimate1.ViewXY.SampleDataSeries.Clear();
            lightningChartUltimate1.Title.Color = Color.Black;
            // bShow12 switches the title between line-to-line labels (L12, L23, L31) and single
            // labels (L1, L2, L3); nType 3 is ALL either way, and any other nType keeps the
            // earlier title.
            if (frm_pqa2Folder.bShow12)
            {
                if (nType == 0)
                {
                    lightningChartUltimate1.Title.Text = "L12";
                }
                else if (nType == 1)
                {
                    lightningChartUltimate1.Title.Text = "L23";
                }
                else if (nType == 2)
                {
                    lightningChartUltimate1.Title.Text = "L31";
                }
                if (nType == 3)
                {
                    lightningChartUltimate1.Title.Text = "ALL";
                }
            }
            else
            {
                if (nType == 0)
                {
                    lightningChartUltimate1.Title.Text = "L1";
                }
                else if (nType == 1)
                {
                    lightningChartUltimate1.Title.Text = "L2";
                }
                else if (nType == 2)
                {
                    lightningChartUltimate1.Title.Text = "L3";
                }
                if (nType == 3)
                {
                    lightningChartUltimate1.Title.Text = "ALL";
                }
            }
            // The chart's existing first X axis is reused. list has at least one entry here,
            // because a value is only added after its record's timestamp.
            AxisX axisX = lightningChartUltimate1.ViewXY.XAxes[0];
            int count = list.Count();
            axisX.ValueType = AxisValueType.DateTime;
            axisX.AutoFormatLabels = false;
            axisX.LabelsTimeFormat = "yyyy/MM/dd\nHH:mm:ss";
            // DateOriginYear is set before the DateTimeToAxisValue calls below, which convert
            // timestamps using this axis's settings.
            axisX.DateOriginYear = list[0].Year;
            axisX.Title.Visible = false;
            axisX.LabelsColor = Color.Black;
            axisX.MajorGrid.Color = Color.DarkGray;
            axisX.MajorGrid.Pattern = (LinePattern)252645135;
            axisX.LabelsFont = new Font(new FontFamily("Arial"), 9.5f, FontStyle.Regular);
            // The axis spans from the first to the last timestamp in index order, with scrolling
            // off so the view stays fixed.
            axisX.Maximum = axisX.DateTimeToAxisValue(list[count - 1]);
            axisX.Minimum = axisX.DateTimeToAxisValue(list[0]);
            axisX.ScrollMode = XAxisScrollMode.None;
            lightningChartUltimate1.ViewXY.AxisLayout.YAxesLayout = YAxesLayout.Layered;
            AxisY axisY = new AxisY(lightningChartUltimate1.ViewXY);
            axisY.Title.Text = strItem;
            axisY.Title.Font = new Font(new FontFamily("Times"), 10f, FontStyle.Bold);
            axisY.Title.Shadow.Style = TextShadowStyle.Off;
            axisY.Title.Color = Color.Black;
            axisY.LabelsColor = Color.Black;
            axisY.MajorGrid.Color = Color.DarkGray;
            axisY.MajorGrid.Pattern = (LinePattern)252645135;
            axisY.LabelsFont = new Font(new FontFamily("Arial"), 9.5f, FontStyle.Regular);
            // The Y range depends on the spread. If all values are 0 it is fixed at -0.1 to 0.1. A
            // spread under 5% of the mean gets a 10% margin of the larger magnitude: min 99 and
            // max 101 give 88.9 to 111.1. Otherwise half the spread is added on each side: min 0
            // and max 10 give -5 to 15.
            double num4 = list2.Max();
            double num5 = list2.Min();
            if (num5 == 0.0 && num4 == 0.0)
            {
                axisY.SetRange(-0.1, 0.1);
            }
            else if (Math.Abs(num4 - num5) < Math.Abs((num4 + num5) / 2.0) * 0.05)
            {
                axisY.SetRange(num5 - Math.Max(Math.Abs(num4), Math.Abs(num5)) * 0.1, num4 + Math.Max(Math.Abs(num4), Math.Abs(num5)) * 0.1);
            }
            else
            {
                axisY.SetRange(num5 - (num4 - num5) / 2.0, num4 + (num4 - num5) / 2.0);
            }
            lightningChartUltimate1.ViewXY.YAxes.Add(axisY);
            // The series is tied to the reused X axis and the new Y axis.
            SampleDataSeries sampleDataSeries = new SampleDataSeries(lightningChartUltimate1.ViewXY, axisX, axisY);
            sampleDataSeries.PointsVisible = false;
            sampleDataSeries.LineStyle.Color = Color.Green;
            sampleDataSeries.LineStyle.Width = 2f;
            sampleDataSeries.Title.Visible = false;
            sampleDataSeries.Title.Text = strItem;
            sampleDataSeries.Title.Color = sampleDataSeries.LineStyle.Color;
            sampleDataSeries.ShowInLegendBox = true;
            sampleDataSeries.MouseInteraction = false;
            sampleDataSeries.MouseHighlight = MouseOverHighlight.Blink;
            sampleDataSeries.LimitYToStackSegment = true;
            sampleDataSeries.SampleFormat = SampleFormat.DoubleFloat;
            // A sample series places values from a start stamp and a fixed rate rather than from
            // per-point times, so the values are drawn as evenly spaced.
            sampleDataSeries.SamplesDouble = list2.ToArray();
            sampleDataSeries.FirstSampleTimeStamp = axisX.DateTimeToAxisValue(list[0]);
            if (list.Count() > 1)
            {
                // The rate comes from the gap between the first two timestamps: records 600 s
                // apart give 1/600 samples per second. With a single sample the series keeps its
                // default rate.
                sampleDataSeries.SamplingFrequency = 1.0 / (list[1] - list[0]).TotalSeconds;
            }
            lightningChartUltimate1.ViewXY.SampleDataSeries.Add(sampleDataSeries);
            lightningChartUltimate1.EndUpdate();
        }
        /// <summary>
        /// Charts "Pst" or "Plt" for channel nType (0 to 2) from the records listed in
        /// listDS_Flicker, reading one single-precision value per present channel. As with energy,
        /// aFile's position is left at the end of the last record read.
        /// </summary>
        private void DealFlickerData(System.IO.FileStream aFile, string strItem, int nType, uint flagMinMax)
        {
            uint num;
            List<DateTime> list = new List<DateTime>();
            List<float> list2 = new List<float>();
            for (int result = 0; result < frm_pqa2Folder.listDS_Flicker.Count; result++)
            {
                DateTime dateTime = new DateTime(1970, 1, 1);
                num = frm_pqa2Folder.listDS_Flicker[result].byType;
                aFile.Seek((long)frm_pqa2Folder.listDS_Flicker[result].byCurrent, SeekOrigin.Begin);
                aFile.Seek(12L, SeekOrigin.Current);
                byte[] array = new byte[4];
                byte[] array2 = new byte[8];
                // The item and the type code are checked together: Pst and Plt each have their own
                // code in each code pair. Any other strItem matches no record, which leaves the
                // chart hidden.
                if (strItem == "Pst" && num == 2701131814 || strItem == "Plt" && num == 2701131815)
                {
                    aFile.Read(array2, 0, 8);
                    long num2 = BitConverter.ToInt64(array2, 0);
                    dateTime = dateTime.AddMilliseconds(num2);
                    if (!Form_main.bSetTimezone)
                    {
                        dateTime = dateTime.ToLocalTime();
                    }
                    else
                    {
                        dateTime = dateTime.AddHours(Form_main.dTimeZone);
                    }
                    list.Add(dateTime);
                    // Each of the 3 channels flagged in bChlExit holds one 4-byte float. Absent
                    // channels take no bytes, and every present channel is read so the position
                    // stays lined up.
                    for (int i = 0; i < 3; i++)
                    {
                        if (frm_pqa2Folder.bChlExit[i])
                        {
                            aFile.Read(array, 0, 4);
                            if (i == nType)
                            {
                                list2.Add(float.Parse(BitConverter.ToSingle(array, 0).ToString()));
                            }
                        }
                    }
                    continue;
                }
                // Second code pair: same layout, with a 4-byte field after the timestamp that is
                // read and not used.
                if (strItem == "Pst" && num == 2717909030 || strItem == "Plt" && num == 2717909031)
                {
                    aFile.Read(array2, 0, 8);
                    long num3 = BitConverter.ToInt64(array2, 0);
                    dateTime = dateTime.AddMilliseconds(num3);
                    if (!Form_main.bSetTimezone)
                    {
                        dateTime = dateTime.ToLocalTime();
                    }
                    else
                    {
                        dateTime = dateTime.AddHours(Form_main.dTimeZone);
                    }
                    list.Add(dateTime);
                    // array is reused here for the unused field, then overwritten by each channel
                    // value.
                    aFile.Read(array, 0, 4);
                    for (int j = 0; j < 3; j++)
                    {
                        if (frm_pqa2Folder.bChlExit[j])
                        {
                            aFile.Read(array, 0, 4);
                            if (j == nType)
                            {
                                list2.Add(float.Parse(BitConverter.ToSingle(array, 0).ToString()));
                            }
                        }
                    }
                }
            }
            // As with energy, an empty result hides the chart and returns before any chart state
            // is touched.
            if (list2.Count == 0)
            {
                lightningChartUltimate1.Visible = false;
                return;
            }
            lightningChartUltimate1.Visible = true;
            lightningChartUltimate1.BeginUpdate();
            lightningChartUltimate1.ViewXY.YAxes.Clear();
            lightningChartUltimate1.ViewXY.SampleDataSeries.Clear();
            lightningChartUltimate1.Title.Color = Color.Black;
            // Flicker has no ALL title. An nType outside 0 to 2 leaves the title from the previous
            // plot.
            if (frm_pqa2Folder.bShow12)
            {
                if (nType == 0)
                {
                    lightningChartUltimate1.Title.Text = "L12";
                }
                else if (nType == 1)
                {
                    lightningChartUltimate1.Title.Text = "L23";
                }
                else if (nType == 2)
                {
                    lightningChartUltimate1.Title.Text = "L31";
                }
            }
            else if (nType == 0)
            {
                lightningChartUltimate1.Title.Text = "L1";
            }
            else if (nType == 1)
            {
                lightningChartUltimate1.Title.Text = "L2";
            }
            else if (nType == 2)
            {
                lightningChartUltimate1.Title.Text = "L3";
            }
            AxisX axisX = lightningChartUltimate1.ViewXY.XAxes[0];
            int count = list.Count();
            axisX.ValueType = AxisValueType.DateTime;
            axisX.AutoFormatLabels = false;
            axisX.LabelsTimeFormat = "yyyy/MM/dd\nHH:mm:ss";
            axisX.DateOriginYear = list[0].Year;
            axisX.Title.Visible = false;
            axisX.LabelsColor = Color.Black;
            axisX.MajorGrid.Color = Color.DarkGray;
            axisX.MajorGrid.Pattern = (LinePattern)252645135;
            axisX.LabelsFont = new Font(new FontFamily("Arial"), 9.5f, FontStyle.Regular);
            axisX.Maximum = axisX.DateTimeToAxisValue(list[count - 1]);
            axisX.Minimum = axisX.DateTimeToAxisValue(list[0]);
            axisX.ScrollMode = XAxisScrollMode.None;
            lightningChartUltimate1.ViewXY.AxisLayout.YAxesLayout = YAxesLayout.Layered;
            AxisY axisY = new AxisY(lightningChartUltimate1.ViewXY);
            // The axis title is set only for the two flicker items; since only these can yield
            // data, it is always set when this line is reached.
            if (strItem == "Pst")
            {
                axisY.Title.Text = "Pst";
            }
            else if (strItem == "Plt")
            {
                axisY.Title.Text = "Plt";
            }
            axisY.Title.Font = new Font(new FontFamily("Times"), 10f, FontStyle.Bold);
            axisY.Title.Shadow.Style = TextShadowStyle.Off;
            axisY.Title.Color = Color.Black;
            axisY.LabelsColor = Color.Black;
            axisY.MajorGrid.Color = Color.DarkGray;
            axisY.MajorGrid.Pattern = (LinePattern)252645135;
            axisY.LabelsFont = new Font(new FontFamily("Arial"), 9.5f, FontStyle.Regular);
            // Same three range rules as for energy, computed in float. For example, min 0.5 and
            // max 0.52 give a spread of 0.02, under 5% of the mean 0.51, so the range is 0.448 to
            // 0.572.
            float num4 = list2.Max();
            float num5 = list2.Min();
            if ((double)num5 == 0.0 && (double)num4 == 0.0)
            {
                axisY.SetRange(-0.1, 0.1);
            }
            else if ((double)Math.Abs(num4 - num5) < (double)Math.Abs((num4 + num5) / 2f) * 0.05)
            {
                axisY.SetRange(num5 - Math.Max(Math.Abs(num4), Math.Abs(num5)) * 0.1, num4 + Math.Max(Math.Abs(num4), Math.Abs(num5)) * 0.1);
            }
            else
            {
                axisY.SetRange(num5 - (num4 - num5) / 2f, num4 + (num4 - num5) / 2f);
            }
            lightningChartUltimate1.ViewXY.YAxes.Add(axisY);
            SampleDataSeries sampleDataSeries = new SampleDataSeries(lightningChartUltimate1.ViewXY, axisX, axisY);
            // Unlike the energy plot, points are drawn, marking each flicker value on the line.
            sampleDataSeries.PointsVisible = true;
            sampleDataSeries.LineStyle.Color = Color.Green;
            sampleDataSeries.LineStyle.Width = 2f;
            sampleDataSeries.Title.Visible = false;
            if (strItem == "Pst")
            {
                sampleDataSeries.Title.Text = "Pst";
            }
            else if (strItem == "Plt")
            {
                sampleDataSeries.Title.Text = "Plt";
            }
            sampleDataSeries.Title.Color = sampleDataSeries.LineStyle.Color;
            sampleDataSeries.ShowInLegendBox = true;
            sampleDataSeries.MouseInteraction = false;
            sampleDataSeries.MouseHighlight = MouseOverHighlight.Blink;
            sampleDataSeries.LimitYToStackSegment = true;
            // SingleFloat matches the float list handed to SamplesSingle; the energy plot uses
            // DoubleFloat with SamplesDouble.
            sampleDataSeries.SampleFormat = SampleFormat.SingleFloat;
            sampleDataSeries.SamplesSingle = list2.ToArray();
            sampleDataSeries.FirstSampleTimeStamp = axisX.DateTimeToAxisValue(list[0]);
            if (list.Count() > 1)
            {
                // The rate again comes from the gap between the first two timestamps, and a single
                // sample keeps the default rate.
                sampleDataSeries.SamplingFrequency = 1.0 / (list[1] - list[0]).TotalSeconds;
            }
            lightningChartUltimate1.ViewXY.SampleDataSeries.Add(sampleDataSeries);
            lightningChartUltimate1.EndUpdate();
        }
    }
}
