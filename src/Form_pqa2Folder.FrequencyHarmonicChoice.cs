/*
 * Reads frequency records from an open stream and plots them, and routes harmonic and
 * interharmonic panel changes to the matching reader. DealFreq seeks to each offset in listDS_Freq
 * and decodes a millisecond timestamp and a float. It sorts each record by its type code into
 * average, maximum or minimum lists and draws the series selected by the 256, 16 and 1 bits of its
 * flag on lightningChartUltimate1. The handlers below call a *Choose method, which turns the
 * checked boxes into a ratio mode, a phase and the same three-bit flag. It then calls
 * DealPHarmonic or DealHarmonic with a file chosen by the combo box index. Form fields xMin, xMax,
 * yMaxInitial, yMinInitial, zoomFactorY and pCenter are shared with the zoom code; the X range is
 * initialised only while xMin is -1.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ZedGraph;

using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.SeriesXY;

namespace PQA
{
    public partial class Form_pqa2Folder : Form
    {
        /// <summary>
        /// strItem picks which set of type codes is accepted, and records with any other code are
        /// skipped without reading. flagMinMax uses bit 256 for the "Max" series, 16 for "Min" and
        /// 1 for "Avg". The average list decides whether a chart appears at all. The stream is
        /// positioned by absolute seeks, so its current position on entry does not matter.
        /// </summary>
        private void DealFreq(FileStream aFile, string strItem, uint flagMinMax)
        {
            // Holds the byType of the current listDS_Freq entry; only exact matches against the
            // listed codes lead to a read.
            uint freqType;
            List<DateTime> timeMax = new List<DateTime>();
            List<DateTime> timeMin = new List<DateTime>();
            List<DateTime> timeAvg = new List<DateTime>();
            List<float> floatFreqMax = new List<float>();
            List<float> floatFreqMin = new List<float>();
            List<float> floatFreqAvg = new List<float>();
            // Receives the 4-byte integer that sits between timestamp and value, but only in
            // average records of the longer layout.
            List<int> imbalFlag = new List<int>();
            for (int k = 0; k < listDS_Freq.Count; k++)
            {

                // Reset on every record, because each timestamp is added to the 1970-01-01 base
                // rather than to the previous record's time.
                DateTime originTime = new DateTime(1970, 1, 1);
                freqType = listDS_Freq[k].byType;
                // byCurrent is an absolute file offset; the 12 bytes skipped next lie between that
                // offset and the timestamp in every accepted record.
                aFile.Seek(listDS_Freq[k].byCurrent, SeekOrigin.Begin);
                aFile.Seek(12, SeekOrigin.Current);
                byte[] by_4 = new byte[4];
                byte[] by_8 = new byte[8];

                if (strItem == "Frequency(10s)")
                {
                    // Short layout: an 8-byte little-endian millisecond count, then a 4-byte
                    // float. For example, a count of 90000 gives 1970-01-01 00:01:30 before zone
                    // handling.
                    if (freqType == 2701131816)
                    {
                        aFile.Read(by_8, 0, 8);
                        Int64 temp64 = BitConverter.ToInt64(by_8, 0);
                        originTime = originTime.AddMilliseconds(temp64);
                        if (!Form_main.bSetTimezone)
                        {
                            // The base DateTime has Unspecified kind, so ToLocalTime treats it as
                            // UTC and converts it with the machine's zone rules, including
                            // daylight saving.
                            originTime = originTime.ToLocalTime();
                        }
                        else
                        {
                            // With a user-set zone, a fixed hour offset is added instead; for
                            // example, dTimeZone 8 turns 00:01:30 into 08:01:30 with no
                            // daylight-saving adjustment.
                            originTime = originTime.AddHours(Form_main.dTimeZone);
                        }
                        timeAvg.Add(originTime);

                        aFile.Read(by_4, 0, 4);
                        // The value goes through its string form before being stored, so the list
                        // gets whatever float that text parses back to.
                        floatFreqAvg.Add(float.Parse(BitConverter.ToSingle(by_4, 0).ToString()));
                    }
                    else if (freqType == 2701131875)
                    {
                        aFile.Read(by_8, 0, 8);
                        Int64 temp64 = BitConverter.ToInt64(by_8, 0);
                        originTime = originTime.AddMilliseconds(temp64);
                        if (!Form_main.bSetTimezone)
                        {
                            originTime = originTime.ToLocalTime();
                        }
                        else
                        {
                            originTime = originTime.AddHours(Form_main.dTimeZone);
                        }
                        timeMax.Add(originTime);

                        aFile.Read(by_4, 0, 4);
                        floatFreqMax.Add(float.Parse(BitConverter.ToSingle(by_4, 0).ToString()));
                    }
                    else if (freqType == 2701131939)
                    {
                        aFile.Read(by_8, 0, 8);
                        Int64 temp64 = BitConverter.ToInt64(by_8, 0);
                        originTime = originTime.AddMilliseconds(temp64);
                        if (!Form_main.bSetTimezone)
                        {
                            originTime = originTime.ToLocalTime();
                        }
                        else
                        {
                            originTime = originTime.AddHours(Form_main.dTimeZone);
                        }
                        timeMin.Add(originTime);

                        aFile.Read(by_4, 0, 4);
                        floatFreqMin.Add(float.Parse(BitConverter.ToSingle(by_4, 0).ToString()));
                    }
                    else if (freqType == 2717909032)
                    {
                        // The timestamp read and zone handling are the same in every branch; only
                        // the target list and the number of 4-byte reads change.
                        aFile.Read(by_8, 0, 8);
                        Int64 temp64 = BitConverter.ToInt64(by_8, 0);
                        originTime = originTime.AddMilliseconds(temp64);
                        if (!Form_main.bSetTimezone)
                        {
                            originTime = originTime.ToLocalTime();
                        }
                        else
                        {
                            originTime = originTime.AddHours(Form_main.dTimeZone);
                        }
                        timeAvg.Add(originTime);

                        aFile.Read(by_4, 0, 4);
                        imbalFlag.Add(BitConverter.ToInt32(by_4, 0));
                        aFile.Read(by_4, 0, 4);
                        floatFreqAvg.Add(float.Parse(BitConverter.ToSingle(by_4, 0).ToString()));
                    }
                    else if (freqType == 2717909091)
                    {
                        aFile.Read(by_8, 0, 8);
                        Int64 temp64 = BitConverter.ToInt64(by_8, 0);
                        originTime = originTime.AddMilliseconds(temp64);
                        if (!Form_main.bSetTimezone)
                        {
                            originTime = originTime.ToLocalTime();
                        }
                        else
                        {
                            originTime = originTime.AddHours(Form_main.dTimeZone);
                        }
                        timeMax.Add(originTime);

                        // The first 4-byte read consumes the integer field and is overwritten by
                        // the second read, so only the float is kept.
                        aFile.Read(by_4, 0, 4);
                        aFile.Read(by_4, 0, 4);
                        floatFreqMax.Add(float.Parse(BitConverter.ToSingle(by_4, 0).ToString()));
                    }
                    else if (freqType == 2717909155)
                    {
                        aFile.Read(by_8, 0, 8);
                        Int64 temp64 = BitConverter.ToInt64(by_8, 0);
                        originTime = originTime.AddMilliseconds(temp64);
                        if (!Form_main.bSetTimezone)
                        {
                            originTime = originTime.ToLocalTime();
                        }
                        else
                        {
                            originTime = originTime.AddHours(Form_main.dTimeZone);
                        }
                        timeMin.Add(originTime);

                        aFile.Read(by_4, 0, 4);
                        aFile.Read(by_4, 0, 4);
                        floatFreqMin.Add(float.Parse(BitConverter.ToSingle(by_4, 0).ToString()));
                    }
                }
                else if (strItem == "Frequency")
                {
                    if (freqType == 2701131817)
                    {
                        aFile.Read(by_8, 0, 8);
                        Int64 temp64 = BitConverter.ToInt64(by_8, 0);
                        originTime = originTime.AddMilliseconds(temp64);
                        if (!Form_main.bSetTimezone)
                        {
                            originTime = originTime.ToLocalTime();
                        }
                        else
                        {
                            originTime = originTime.AddHours(Form_main.dTimeZone);
                        }
                        timeAvg.Add(originTime);

                        // Any strItem other than the two compared strings leaves all lists empty,
                        // and the chart is then hidden below.
                        aFile.Read(by_4, 0, 4);
                        floatFreqAvg.Add(float.Parse(BitConverter.ToSingle(by_4, 0).ToString()));
                    }
                    else if (freqType == 2701131876)
                    {
                        aFile.Read(by_8, 0, 8);
                        Int64 temp64 = BitConverter.ToInt64(by_8, 0);
                        originTime = originTime.AddMilliseconds(temp64);
                        if (!Form_main.bSetTimezone)
                        {
                            originTime = originTime.ToLocalTime();
                        }
                        else
                        {
                            originTime = originTime.AddHours(Form_main.dTimeZone);
                        }
                        timeMax.Add(originTime);

                        aFile.Read(by_4, 0, 4);
                        floatFreqMax.Add(float.Parse(BitConverter.ToSingle(by_4, 0).ToString()));
                    }
                    else if (freqType == 2701131940)
                    {
                        aFile.Read(by_8, 0, 8);
                        Int64 temp64 = BitConverter.ToInt64(by_8, 0);
                        originTime = originTime.AddMilliseconds(temp64);
                        if (!Form_main.bSetTimezone)
                        {
                            originTime = originTime.ToLocalTime();
                        }
                        else
                        {
                            originTime = originTime.AddHours(Form_main.dTimeZone);
                        }
                        timeMin.Add(originTime);

                        aFile.Read(by_4, 0, 4);
                        floatFreqMin.Add(float.Parse(BitConverter.ToSingle(by_4, 0).ToString()));
                    }
                    else if (freqType == 2717909033)
                    {
                        aFile.Read(by_8, 0, 8);
                        Int64 temp64 = BitConverter.ToInt64(by_8, 0);
                        originTime = originTime.AddMilliseconds(temp64);
                        if (!Form_main.bSetTimezone)
                        {
                            originTime = originTime.ToLocalTime();
                        }
                        else
                        {
                            originTime = originTime.AddHours(Form_main.dTimeZone);
                        }
                        timeAvg.Add(originTime);

                        aFile.Read(by_4, 0, 4);
                        imbalFlag.Add(BitConverter.ToInt32(by_4, 0));
                        aFile.Read(by_4, 0, 4);
                        floatFreqAvg.Add(float.Parse(BitConverter.ToSingle(by_4, 0).ToString()));
                    }
                    else if (freqType == 2717909092)
                    {
                        aFile.Read(by_8, 0, 8);
                        Int64 temp64 = BitConverter.ToInt64(by_8, 0);
                        originTime = originTime.AddMilliseconds(temp64);
                        if (!Form_main.bSetTimezone)
                        {
                            originTime = originTime.ToLocalTime();
                        }
                        else
                        {
                            originTime = originTime.AddHours(Form_main.dTimeZone);
                        }
                        timeMax.Add(originTime);

                        aFile.Read(by_4, 0, 4);
                        aFile.Read(by_4, 0, 4);
                        floatFreqMax.Add(float.Parse(BitConverter.ToSingle(by_4, 0).ToString()));
                    }
                    else if (freqType == 2717909156)
                    {
                        aFile.Read(by_8, 0, 8);
                        Int64 temp64 = BitConverter.ToInt64(by_8, 0);
                        originTime = originTime.AddMilliseconds(temp64);
                        if (!Form_main.bSetTimezone)
                        {
                            originTime = originTime.ToLocalTime();
                        }
                        else
                        {
                            originTime = originTime.AddHours(Form_main.dTimeZone);
                        }
                        timeMin.Add(originTime);

                        aFile.Read(by_4, 0, 4);
                        aFile.Read(by_4, 0, 4);
                        floatFreqMin.Add(float.Parse(BitConverter.ToSingle(by_4, 0).ToString()));
                    }
                }
            }

            //clear before repainting
            if (floatFreqAvg.Count == 0)
            {
                // With no average values the chart is hidden, even when maximum or minimum values
                // were read; nothing is cleared or redrawn in that case.
                lightningChartUltimate1.Visible = false;
            }
            else
            {
                lightningChartUltimate1.Visible = true;
                // All axis and series changes up to EndUpdate are batched. The Y axes and both
                // series collections are emptied so that repeated calls do not stack old axes or
                // curves.
                lightningChartUltimate1.BeginUpdate();
                lightningChartUltimate1.ViewXY.YAxes.Clear();
                lightningChartUltimate1.ViewXY.SampleDataSeries.Clear();
                lightningChartUltimate1.ViewXY.PointLineSeries.Clear();
                //Axis X
                AxisX axisX1;
                if (timeMax.Count == 0)
                {
                    // When no maximum records were found, timeMax becomes the same list object as
                    // timeAvg, so the X range and every series' start time come from the average
                    // timestamps.
                    timeMax = timeAvg;
                }
                // timeMax[0] and timeMax[count - 1] are taken as the earliest and latest times,
                // which relies on records appearing in time order in listDS_Freq.
                int count = timeMax.Count();
                axisX1 = lightningChartUltimate1.ViewXY.XAxes[0];
                axisX1.ValueType = AxisValueType.DateTime;
                axisX1.AutoFormatLabels = false;
                axisX1.LabelsTimeFormat = "yyyy/MM/dd\nHH:mm:ss";
                // DateTimeToAxisValue measures from this origin year, so it is set before any time
                // is converted to an axis value.
                axisX1.DateOriginYear = timeMax[0].Year;
                axisX1.Title.Visible = false;
                axisX1.LabelsColor = Color.Black;
                axisX1.MajorGrid.Color = Color.DarkGray;
                axisX1.MajorGrid.Pattern = LinePattern.Dot;
                axisX1.LabelsFont = new Font(new FontFamily("Arial"), 9.5f, FontStyle.Regular);
                axisX1.Maximum = axisX1.DateTimeToAxisValue(timeMax[count - 1]);
                axisX1.Minimum = axisX1.DateTimeToAxisValue(timeMax[0]);
                // The padded range is computed only while xMin holds -1, so later redraws keep the
                // user's current X zoom. For example, data from 12:00:00 to 12:10:00 gives an
                // initial view of 11:59:50 to 12:10:10.
                if (xMin == -1)//初始化
                {
                    xMin = axisX1.DateTimeToAxisValue(timeMax[0].AddSeconds(-10));
                    xMax = axisX1.DateTimeToAxisValue(timeMax[count - 1].AddSeconds(10));
                    xMinInitial = xMin;
                    xMaxInitial = xMax;
                }

                axisX1.ScrollMode = XAxisScrollMode.None;

                // Axis Y(main Y axis) 频率
                Arction.WinForms.Charting.Axes.AxisY axisY1 = new AxisY(lightningChartUltimate1.ViewXY);
                axisY1.Title.Font = new Font(new FontFamily("Times"), 10, FontStyle.Bold);
                axisY1.Title.Shadow.Style = TextShadowStyle.Off;
                axisY1.Title.Text = "Freq(Hz)";
                axisY1.Title.Color = Color.Black;
                axisY1.LabelsColor = Color.Black;
                axisY1.MajorGrid.Color = Color.DarkGray;
                axisY1.MajorGrid.Pattern = LinePattern.Dot;
                axisY1.LabelsFont = new Font(new FontFamily("Arial"), 9.5f, FontStyle.Regular);
                //最大值与最小值不能相同，还要考虑正负，否则报错。
                float maxFreq_3 = floatFreqAvg.Max();
                // DefaultIfEmpty substitutes the average extreme when the maximum or minimum list
                // is empty, so Max and Min do not throw on an empty list. The substitute cannot
                // widen the range past the average data.
                float maxFreq_1 = floatFreqMax.DefaultIfEmpty(maxFreq_3).Max();
                float maxFreq_2 = floatFreqMin.DefaultIfEmpty(maxFreq_3).Max();
                float minFreq_3 = floatFreqAvg.Min();
                float minFreq_1 = floatFreqMax.DefaultIfEmpty(minFreq_3).Min();
                float minFreq_2 = floatFreqMin.DefaultIfEmpty(minFreq_3).Min();
                float maxFreq = 0;
                float minFreq = 0;
                // Each combination of the three bits takes extremes only from the selected lists:
                // 256 is the maximum list, 16 the minimum list and 1 the average list. With no
                // bits set, both bounds stay 0 and the next step gives -0.1 to 0.1.
                if ((flagMinMax & (256 + 16 + 1)) == (256 + 16 + 1))//三个都选中
                {
                    maxFreq = Math.Max(Math.Max(maxFreq_1, maxFreq_2), maxFreq_3);
                    minFreq = Math.Min(Math.Min(minFreq_1, minFreq_2), minFreq_3);
                }
                else if ((flagMinMax & (256 + 16)) == (256 + 16))
                {
                    maxFreq = Math.Max(maxFreq_1, maxFreq_2);
                    minFreq = Math.Min(minFreq_1, minFreq_2);
                }
                else if ((flagMinMax & (256 + 1)) == (256 + 1))
                {
                    maxFreq = Math.Max(maxFreq_1, maxFreq_3);
                    minFreq = Math.Min(minFreq_1, minFreq_3);
                }
                else if ((flagMinMax & (16 + 1)) == (16 + 1))
                {
                    maxFreq = Math.Max(maxFreq_2, maxFreq_3);
                    minFreq = Math.Min(minFreq_2, minFreq_3);
                }
                else if ((flagMinMax & 256) == 256)
                {
                    maxFreq = maxFreq_1;
                    minFreq = minFreq_1;
                }
                else if ((flagMinMax & 16) == 16)
                {
                    maxFreq = maxFreq_2;
                    minFreq = minFreq_2;
                }
                else if ((flagMinMax & 1) == 1)
                {
                    maxFreq = maxFreq_3;
                    minFreq = minFreq_3;
                }
                //处理最大值与最小值相同的情况
                if (minFreq == 0 && maxFreq == 0)
                {
                    // A zero-width range at zero gets a fixed symmetric span so the axis has
                    // distinct bounds.
                    axisY1.SetRange(-0.1, 0.1);
                }
                else if (Math.Abs(maxFreq - minFreq) < Math.Abs((maxFreq + minFreq) / 2) * 0.05)
                {
                    // When the spread is under 5% of the midpoint's magnitude, each side is padded
                    // by 10% of the larger magnitude. For example, 49.9 and 50.1 have a spread of
                    // 0.2, which is below 2.5, so the pad is 5.01 and the range becomes 44.89 to
                    // 55.11.
                    axisY1.SetRange(minFreq - Math.Max(Math.Abs(maxFreq), Math.Abs(minFreq)) * 0.1, maxFreq + Math.Max(Math.Abs(maxFreq), Math.Abs(minFreq)) * 0.1);
                }
                else
                {
                    // Otherwise half the spread is added on each side; for example, 10 and 20 give
                    // 5 to 25, which tripples the visible span.
                    axisY1.SetRange(minFreq - (maxFreq - minFreq) / 2, maxFreq + (maxFreq - minFreq) / 2);
                }
                lightningChartUltimate1.ViewXY.YAxes.Add(axisY1);
                //Y轴缩放处理
                yMaxInitial = axisY1.Maximum;
                yMinInitial = axisY1.Minimum;
                // The handler is attached before the zoomed SetRange below, so that range change
                // is already observed.
                axisY1.RangeChanged += new Arction.WinForms.Charting.Axes.AxisBase.RangeChangedEventHandler(yAxis1_RangeChanged);
                // The result is a range of width zoomFactorY times the initial span, centred on
                // the initial midpoint; the variable named center holds the upper bound. For
                // example, 45 to 55 with a factor of 0.5 gives center = (5 + 100) / 2 = 52.5 and
                // y2 = 47.5.
                double center = (zoomFactorY * (yMaxInitial - yMinInitial) + yMaxInitial + yMinInitial) / 2;
                double y2 = center - (zoomFactorY * (yMaxInitial - yMinInitial));
                axisY1.SetRange(y2, center);

                //draw;
                if ((flagMinMax & 256) == 256)
                {
                    // A SampleDataSeries places points at a fixed interval from its first
                    // timestamp, not at each record's own time.
                    SampleDataSeries series1 = new SampleDataSeries(lightningChartUltimate1.ViewXY, axisX1, axisY1);
                    series1.PointsVisible = false;
                    series1.LineStyle.Color = Color.Red;
                    series1.LineStyle.Width = 2;
                    series1.Title.Visible = false;
                    series1.Title.Text = "Max";
                    series1.Title.Color = series1.LineStyle.Color;
                    series1.ShowInLegendBox = true;
                    series1.MouseInteraction = false;
                    series1.MouseHighlight = MouseOverHighlight.Series;
                    series1.LimitYToStackSegment = true;

                    series1.SampleFormat = SampleFormat.SingleFloat;
                    // Sample values come from the maximum list, while the start time and spacing
                    // come from timeMax.
                    series1.SamplesSingle = floatFreqMax.ToArray();
                    series1.FirstSampleTimeStamp = axisX1.DateTimeToAxisValue(timeMax[0]);
                    if (timeMax.Count > 1)
                    {
                        // The spacing of the first two timestamps sets the rate for the whole
                        // series; records 10 s apart give 0.1 samples per second. A single record
                        // leaves the library's default rate.
                        series1.SamplingFrequency = 1 / (timeMax[1] - timeMax[0]).TotalSeconds;
                    }
                    lightningChartUltimate1.ViewXY.SampleDataSeries.Add(series1);
                }

                if ((flagMinMax & 16) == 16)
                {
                    SampleDataSeries series2 = new SampleDataSeries(lightningChartUltimate1.ViewXY, axisX1, axisY1);
                    series2.PointsVisible = false;
                    series2.LineStyle.Color = Color.Blue;
                    series2.LineStyle.Width = 2;
                    series2.Title.Visible = false;
                    series2.Title.Text = "Min";
                    series2.Title.Color = series2.LineStyle.Color;
                    series2.ShowInLegendBox = true;
                    series2.MouseInteraction = false;
                    series2.MouseHighlight = MouseOverHighlight.Series;
                    series2.LimitYToStackSegment = true;

                    series2.SampleFormat = SampleFormat.SingleFloat;
                    series2.SamplesSingle = floatFreqMin.ToArray();
                    // The minimum curve takes its start time and interval from timeMax, not from
                    // timeMin.
                    series2.FirstSampleTimeStamp = axisX1.DateTimeToAxisValue(timeMax[0]);
                    if (timeMax.Count > 1)
                    {
                        series2.SamplingFrequency = 1 / (timeMax[1] - timeMax[0]).TotalSeconds;
                    }
                    lightningChartUltimate1.ViewXY.SampleDataSeries.Add(series2);
                }

                if ((flagMinMax & 1) == 1)
                {
                    SampleDataSeries series3 = new SampleDataSeries(lightningChartUltimate1.ViewXY, axisX1, axisY1);
                    series3.PointsVisible = false;
                    series3.LineStyle.Color = Color.Green;
                    series3.LineStyle.Width = 2;
                    series3.Title.Visible = false;
                    series3.Title.Text = "Avg";
                    series3.Title.Color = series3.LineStyle.Color;
                    series3.ShowInLegendBox = true;
                    series3.MouseInteraction = false;
                    series3.MouseHighlight = MouseOverHighlight.Series;
                    series3.LimitYToStackSegment = true;

                    series3.SampleFormat = SampleFormat.SingleFloat;
                    series3.SamplesSingle = floatFreqAvg.ToArray();
                    // When timeMax refers to the average timestamps, this start time is exactly
                    // the first average record's time.
                    series3.FirstSampleTimeStamp = axisX1.DateTimeToAxisValue(timeMax[0]);
                    if (timeMax.Count > 1)
                    {
                        series3.SamplingFrequency = 1 / (timeMax[1] - timeMax[0]).TotalSeconds;
                    }
                    lightningChartUltimate1.ViewXY.SampleDataSeries.Add(series3);
                }

                //最后画完再设置坐标轴范围，否则可能报数组越界错误:Additional information: Condition: termLeft < _count && "Sum of series length is enough."
                axisX1.SetRange(xMin, xMax);

                // Closes the batch opened by BeginUpdate, so the chart redraws once with the new
                // axes and series.
                lightningChartUltimate1.EndUpdate();

                //update the coordinate parameters
                pCenter.X = (int)lightningChartUltimate1.ViewXY.XAxes[0].ValueToCoord((axisX1.Maximum - axisX1.Minimum) / 2 + axisX1.Minimum, true);
                pCenter.Y = (int)lightningChartUltimate1.ViewXY.YAxes[0].ValueToCoord((axisY1.Maximum - axisY1.Minimum) / 2 + axisY1.Minimum, true);
            }
        }

        /********************************************************************
        * 事件:comboBoxEx_VHarm_SelectedIndexChanged
        * 功能:为了UI改进，1次谐波不能选择均方根
        ********************************************************************/
        private void comboBoxEx_VHarm_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 disables checkBoxX5 and checks checkBoxX6, so VHarmChoose picks ratio mode 1
            // for that entry. Any other index enables the box again, and the panel is redrawn
            // either way.
            if (comboBoxEx_VHarm.SelectedIndex == 0)
            {
                checkBoxX5.Enabled = false;//繁琐操作
                checkBoxX6.Checked = true;
            }
            else
            {
                checkBoxX5.Enabled = true;
            }
            VHarmChoose();
        }

        private void checkBoxVHarmRF_CheckedChanged(object sender, EventArgs e)
        {
            // Only the box that becomes checked triggers a redraw, so a box being unchecked does
            // not draw on its own.
            if (((DevComponents.DotNetBar.Controls.CheckBoxX)sender).Checked)
            {
                VHarmChoose();
            }
        }

        private void checkBoxVHarm_CheckedChanged(object sender, EventArgs e)
        {
            if (((DevComponents.DotNetBar.Controls.CheckBoxX)sender).Checked)
            {
                VHarmChoose();
            }
        }

        private void checkBoxMinMaxVHarm_CheckedChanged(object sender, EventArgs e)
        {
            // These boxes set independent flag bits, so both checking and unchecking redraw.
            VHarmChoose();
        }

        //功率谐波选择
        private void PHarmChoose()
        {
            // The combo index is passed on unchanged. j is the phase taken from the first checked
            // box in order A, B, C, and it stays 0 when none is checked.
            int i = comboBoxEx_HarmPower.SelectedIndex;
            int j = 0;
            if (checkBoxX86.Checked)
            {
                j = 0;//A
            }
            else if (checkBoxX85.Checked)
            {
                j = 1;//B
            }
            else if (checkBoxX87.Checked)
            {
                j = 2;//C
            }
            uint flag = 0;
            // The flag is the sum of the checked bits; for example, the first and third boxes
            // checked give 256 + 1 = 257.
            if (checkBoxX82.Checked)//LastValue 256
            {
                flag += 256;
            }
            if (checkBoxX83.Checked)//Max 16
            {
                flag += 16;
            }
            if (checkBoxX84.Checked)//Avg 1
            {
                flag += 1;
            }
            string strPathNameFreq;
            // Indexes 0 to 49 read the 1-50 file and 50 upward read the 51-100 file. The index is
            // passed through unchanged to DealPHarmonic.
            if (i < 50)
            {
                strPathNameFreq = strFolderPath + "\\P Harmonic(1-50).pqa2";
                DealPHarmonic(strPathNameFreq, i, j, flag);
            }
            else
            {
                strPathNameFreq = strFolderPath + "\\P Harmonic(51-100).pqa2";
                DealPHarmonic(strPathNameFreq, i, j, flag);
            }
        }
        //电压谐波选择
        private void VHarmChoose()//vIndex==0 有效；==1 均方根
        {
            // i is the combo index, j the ratio mode from the first checked of three boxes, and
            // rIndex the phase or average. vIndex is fixed at 1 for voltage harmonics, and each
            // choice falls back to 0 when none of its boxes is checked.
            int i = comboBoxEx_VHarm.SelectedIndex;
            int j = 0;
            if (checkBoxX5.Checked)
            {
                j = 0;//Ratio
            }
            else if (checkBoxX6.Checked)
            {
                j = 1;//Percent
            }
            else if (checkBoxX67.Checked)
            {
                j = 2;//Order
            }
            int vIndex = 1;
            int rIndex = 0;
            if (checkBoxX32.Checked)
            {
                rIndex = 0;//A
            }
            else if (checkBoxX31.Checked)
            {
                rIndex = 1;//B
            }
            else if (checkBoxX33.Checked)
            {
                rIndex = 2;//C
            }
            else if (checkBoxX34.Checked)
            {
                rIndex = 3;//AVG
            }
            uint flag = 0;
            if (checkBoxX9.Checked)//LastValue 256
            {
                flag += 256;
            }
            if (checkBoxX10.Checked)//Max 16
            {
                flag += 16;
            }
            if (checkBoxX15.Checked)//Avg 1
            {
                flag += 1;
            }

            string strPathNameFreq;
            // Indexes 0 through 50 read the 1-50 file and 51 upward read the 51-100 file; the
            // index itself is passed on unchanged.
            if (i <= 50)
            {
                strPathNameFreq = strFolderPath + "\\U Harmonic(1-50).pqa2";
                DealHarmonic(strPathNameFreq, i, rIndex, flag, j, vIndex);
            }
            else
            {
                strPathNameFreq = strFolderPath + "\\U Harmonic(51-100).pqa2";
                DealHarmonic(strPathNameFreq, i, rIndex, flag, j, vIndex);
            }
        }

        //电流谐波选择
        private void comboBoxEx_IHarm_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 locks the ratio choice to checkBoxX8 by disabling checkBoxX68, in the same
            // way as the voltage panel.
            if (comboBoxEx_IHarm.SelectedIndex == 0)
            {
                checkBoxX68.Enabled = false;//繁琐操作
                checkBoxX8.Checked = true;
            }
            else
            {
                checkBoxX68.Enabled = true;
            }
            IHarmChoose();
        }

        private void checkBoxIHarmRF_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only when the sending box becomes checked.
            if (((DevComponents.DotNetBar.Controls.CheckBoxX)sender).Checked)
            {
                IHarmChoose();
            }
        }

        private void checkBoxIHarm_CheckedChanged(object sender, EventArgs e)
        {
            if (((DevComponents.DotNetBar.Controls.CheckBoxX)sender).Checked)
            {
                IHarmChoose();
            }
        }

        private void checkBoxMinMaxIHarm_CheckedChanged(object sender, EventArgs e)
        {
            // Redraws on both states, since each box adds or removes one bit of the flag.
            IHarmChoose();
        }

        //电流谐波选择
        private void IHarmChoose()
        {
            // Same selection scheme as VHarmChoose, but with the current panel's boxes and vIndex
            // 2.
            int i = comboBoxEx_IHarm.SelectedIndex;
            int j = 0;
            if (checkBoxX68.Checked)
            {
                j = 0;//Ratio
            }
            else if (checkBoxX8.Checked)
            {
                j = 1;//Percent
            }
            else if (checkBoxX7.Checked)
            {
                j = 2;//Order
            }
            int vIndex = 2;
            int rIndex = 0;
            if (checkBoxX39.Checked)
            {
                rIndex = 0;//A
            }
            else if (checkBoxX38.Checked)
            {
                rIndex = 1;//B
            }
            else if (checkBoxX40.Checked)
            {
                rIndex = 2;//C
            }
            else if (checkBoxX41.Checked)
            {
                rIndex = 3;//AVG
            }
            uint flag = 0;
            if (checkBoxX16.Checked)//LastValue 256
            {
                flag += 256;
            }
            if (checkBoxX17.Checked)//Max 16
            {
                flag += 16;
            }
            if (checkBoxX18.Checked)//Avg 1
            {
                flag += 1;
            }
            string strPathNameFreq;
            // The split point matches VHarmChoose: indexes 0 through 50 read the 1-50 file.
            if (i <= 50)
            {
                strPathNameFreq = strFolderPath + "\\I Harmonic(1-50).pqa2";
                DealHarmonic(strPathNameFreq, i, rIndex, flag, j, vIndex);
            }
            else
            {
                strPathNameFreq = strFolderPath + "\\I Harmonic(51-100).pqa2";
                DealHarmonic(strPathNameFreq, i, rIndex, flag, j, vIndex);
            }
        }

        //电压间谐波
        private void comboBoxEx_VInHarm_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Interharmonic panels have no index-dependent locking; any change redraws directly.
            VInHarmChoose();
        }

        private void checkBoxVInHarmRF_CheckedChanged(object sender, EventArgs e)
        {
            if (((DevComponents.DotNetBar.Controls.CheckBoxX)sender).Checked)
            {
                VInHarmChoose();
            }
        }

        private void checkBoxVInHarm_CheckedChanged(object sender, EventArgs e)
        {
            if (((DevComponents.DotNetBar.Controls.CheckBoxX)sender).Checked)
            {
                VInHarmChoose();
            }
        }

        private void checkBoxMaxMinVInHarm_CheckedChanged(object sender, EventArgs e)
        {
            VInHarmChoose();
        }

        private void VInHarmChoose()
        {
            // Same selection scheme as VHarmChoose, with this panel's boxes and vIndex 1.
            int i = comboBoxEx_VInHarm.SelectedIndex;
            int j = 0;
            if (checkBoxX71.Checked)
            {
                j = 0;//Ratio
            }
            else if (checkBoxX70.Checked)
            {
                j = 1;//Percent
            }
            else if (checkBoxX69.Checked)
            {
                j = 2;//Order
            }
            int vIndex = 1;//均方根
            int rIndex = 0;
            if (checkBoxX46.Checked)
            {
                rIndex = 0;//A
            }
            else if (checkBoxX45.Checked)
            {
                rIndex = 1;//B
            }
            else if (checkBoxX47.Checked)
            {
                rIndex = 2;//C
            }
            else if (checkBoxX48.Checked)
            {
                rIndex = 3;//AVG
            }
            uint flag = 0;
            if (checkBoxX19.Checked)//LastValue 256
            {
                flag += 256;
            }
            if (checkBoxX20.Checked)//Max 16
            {
                flag += 16;
            }
            if (checkBoxX25.Checked)//Avg 1
            {
                flag += 1;
            }

            string strPathNameFreq;
            // Indexes 0 through 49 read the 0-49 file and 50 upward read the 50-99 file, and all
            // of them are sent to DealHarmonic.
            if (i < 50)
            {
                strPathNameFreq = strFolderPath + "\\U inHarmonic(0-49).pqa2";
                DealHarmonic(strPathNameFreq, i, rIndex, flag, j, vIndex);
            }
            else
            {
                strPathNameFreq = strFolderPath + "\\U inHarmonic(50-99).pqa2";
                DealHarmonic(strPathNameFreq, i, rIndex, flag, j, vIndex);
            }
        }

        //电流间谐波
        private void comboBoxEx_IInHarm_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The current interharmonic panel is redrawn through IInHarmChoose on every index
            // change.
            IInHarmChoose();
        }

        private void checkBoxIInHarmRF_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only when the sending box becomes checked.
            if (((DevComponents.DotNetBar.Controls.CheckBoxX)sender).Checked)
            {
                IInHarmChoose();
            }
        }

        private void checkBoxIInHarm_CheckedChanged(object sender, EventArgs e)
        {
            if (((DevComponents.DotNetBar.Controls.CheckBoxX)sender).Checked)
            {
                IInHarmChoose();
            }
        }

        private void checkBoxMaxMinIInHarm_CheckedChanged(object sender, EventArgs e)
        {
            // Redraws on both states, because each of these boxes controls its own flag bit.
            IInHarmChoose();
        }

    }
}
