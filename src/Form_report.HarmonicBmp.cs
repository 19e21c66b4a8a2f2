/*
 * Draws one harmonic or interharmonic trend on the form's LightningChart from CSV files in
 * folderPath. CreateHarmonicBmp turns the item text into a file-name token, scans the folder for
 * the file of order nH, keeps rows whose first-column timestamp lies between startTime and
 * endTime, and rebuilds the chart with one Y axis and either one series (b2300) or three (AVG,
 * MAX, MIN). When b2300 is set, the order-1 file is read into a list as well, so higher orders can
 * be shown as a percentage of it, row by row. DisposeAllAndClear is the helper that releases the
 * chart's series and axes before new ones are added.
 */
namespace PQA
{
    using Arction.WinForms.Charting;
    using Arction.WinForms.Charting.Axes;
    using Arction.WinForms.Charting.SeriesXY;
    using Arction.WinForms.Charting.Titles;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    public partial class Form_report : Form
    {
        /// <summary>
        /// Only the first file that matches both the token and the order is drawn, because the
        /// method returns after drawing it. If folderPath does not exist or no file matches, the
        /// chart is left as it was. Files are opened as folderPath + name, so folderPath must end
        /// with a path separator.
        /// </summary>
        private void CreateHarmonicBmp(string strItemT, int nH)
        {
            DirectoryInfo info = new DirectoryInfo(this.folderPath);
            if (info.Exists)
            {
                string str = strItemT;
                if (strItemT.Contains("U harm"))
                {
                    str = strItemT.Replace("U harm", "VHarmonic");
                    // With chlLen 3, the last character of the mapped voltage text is dropped, so
                    // "VHarmonic XY" becomes "VHarmonic X". Current items keep their full text.
                    if (this.chlLen == 3)
                    {
                        str = str.Substring(0, str.Length - 1);
                    }
                }
                else if (strItemT.Contains("I harm"))
                {
                    str = strItemT.Replace("I harm", "IHarmonic");
                }
                else if (strItemT.Contains("U interharm"))
                {
                    str = strItemT.Replace("U interharm", "VInterHarmonic");
                    if (this.chlLen == 3)
                    {
                        str = str.Substring(0, str.Length - 1);
                    }
                }
                else if (strItemT.Contains("I interharm"))
                {
                    str = strItemT.Replace("I interharm", "IInterHarmonic");
                }
                // The folder's enumeration order decides which matching file is met first.
                FileSystemInfo[] infos = info.GetFileSystemInfos();
                List<float> list = new List<float>();
                for (int i = 0; i < infos.Length; i++)
                {
                    FileInfo f = infos[i] as FileInfo;
                    if (f == null)
                    {
                        continue;
                    }
                    string path = f.Name;
                    // The mapped text needs at least two space-separated words, and both of the
                    // first two must appear in the file name.
                    string[] strArray1 = str.Split(new char[] { ' ' });
                    // In-span rows of the order-1 file are kept in file order. The entry at
                    // position k is the fundamental value for the k-th in-span row of the order-nH
                    // file, so this file has to be read before the order-nH file is reached in the
                    // loop.
                    if (this.b2300 && path.Contains(strArray1[0]) && path.Contains(strArray1[1]) && path.Contains(" 1'th"))
                    {
                        StreamReader baseReader = new StreamReader(this.folderPath + path);
                        try
                        {
                            string line;
                            while ((line = baseReader.ReadLine()) != null)
                            {
                                string[] values = line.Split(new char[] { ',' });
                                // Both bounds are inclusive. Timestamps are parsed with the
                                // current culture.
                                if ((DateTime.Parse(values[0]) >= this.startTime) && (DateTime.Parse(values[0]) <= this.endTime))
                                {
                                    list.Add(Convert.ToSingle(values[1]));
                                }
                            }
                        }
                        finally
                        {
                            if (baseReader != null)
                            {
                                baseReader.Dispose();
                            }
                        }
                    }
                    // The leading space stops order 1 from matching " 21'th". For nH 1, the same
                    // file also passes the check above, so with b2300 it is read twice: once into
                    // list and once here for plotting.
                    if (path.Contains(strArray1[0]) && path.Contains(strArray1[1]) && path.Contains(" " + nH + "'th"))
                    {
                        // BeginUpdate is paired with EndUpdate on both return paths below.
                        this.lightningChartUltimate1.BeginUpdate();
                        this.lightningChartUltimate1.ViewXY.YAxes.Clear();
                        this.lightningChartUltimate1.ViewXY.SampleDataSeries.Clear();
                        this.lightningChartUltimate1.ViewXY.PointLineSeries.Clear();
                        this.lightningChartUltimate1.Title.Text = "";
                        double minimum = 0.0;
                        double num2 = 0.0;
                        // yAxis holds X axis 0, the time axis. Its labels show the date and the
                        // time on two lines.
                        AxisX yAxis = this.lightningChartUltimate1.ViewXY.XAxes[0];
                        yAxis.ValueType = AxisValueType.DateTime;
                        yAxis.AutoFormatLabels = false;
                        yAxis.LabelsTimeFormat = "yyyy/MM/dd\nHH:mm:ss";
                        yAxis.Title.Visible = false;
                        yAxis.LabelsColor = Color.Black;
                        yAxis.MajorGrid.Color = Color.DarkGray;
                        yAxis.MajorGrid.Pattern = LinePattern.DenseDash;
                        yAxis.LabelsFont = new Font(new FontFamily("Arial"), 9.5f, FontStyle.Regular);
                        this.lightningChartUltimate1.ViewXY.AxisLayout.YAxesLayout = YAxesLayout.Stacked;
                        DisposeAllAndClear<SampleDataSeries>(this.lightningChartUltimate1.ViewXY.SampleDataSeries);
                        DisposeAllAndClear<AxisY>(this.lightningChartUltimate1.ViewXY.YAxes);
                        AxisY ay = new AxisY(this.lightningChartUltimate1.ViewXY);
                        ay.Title.Font = new Font(new FontFamily("Times"), 10f, FontStyle.Bold);
                        ay.Title.Shadow.Style = TextShadowStyle.Off;
                        ay.Title.Color = Color.Black;
                        ay.LabelsColor = Color.Black;
                        ay.MajorGrid.Color = Color.DarkGray;
                        ay.MajorGrid.Pattern = LinePattern.DenseDash;
                        ay.LabelsFont = new Font(new FontFamily("Arial"), 9.5f, FontStyle.Regular);
                        // This 0 to 1 range is replaced by SetRange once the data has been read.
                        ay.Minimum = 0.0;
                        ay.Maximum = 1.0;
                        this.lightningChartUltimate1.ViewXY.YAxes.Add(ay);
                        // strArray2 comes from the original item text, so titles use the display
                        // words rather than the file tokens.
                        string[] strArray2 = strItemT.Split(new char[] { ' ' });
                        // The interharmonic title shows one less than nH. For example, "U
                        // interharm X" with nH 5 gives "U  interharm 4 (%)".
                        if (strItemT.Contains("U interharm") || strItemT.Contains("I interharm"))
                        {
                            AxisYTitle title = ay.Title;
                            string[] textArray1 = new string[6] { strArray2[0], "  ", strArray2[1], " ", null, null };
                            int order = nH - 1;
                            textArray1[4] = order.ToString();
                            textArray1[5] = " (%)";
                            title.Text = string.Concat(textArray1);
                        }
                        else if (nH == 1)
                        {
                            // The file name minus its last seven characters is mapped back to the
                            // display prefix and split on spaces. It needs at least four words and
                            // a '(' in the second word. The title is word 0, the part of word 1
                            // before '(', word 3, then " (" and the rest of word 1.
                            string str4 = path.Substring(0, path.Length - 7);
                            if (str4.Contains("VHarmonic"))
                            {
                                str4 = str4.Replace("VHarmonic", "U harm");
                            }
                            else if (str4.Contains("IHarmonic"))
                            {
                                str4 = str4.Replace("IHarmonic", "I harm");
                            }
                            string[] strArray3 = str4.Split(new char[] { ' ' });
                            string[] strArray6 = strArray3[1].Split(new char[] { '(' });
                            ay.Title.Text = strArray3[0] + "  " + strArray6[0] + " " + strArray3[3] + " (" + strArray6[1];
                        }
                        else
                        {
                            ay.Title.Text = strArray2[0] + "  " + strArray2[1] + " " + nH + " (%)";
                        }
                        List<DateTime> dateTimeList = new List<DateTime>();
                        // The three lists hold columns 1, 2 and 3 of each in-span row. The series
                        // setup below labels them AVG, MAX and MIN.
                        List<float>[] singleList = new List<float>[3];
                        singleList[0] = new List<float>();
                        singleList[1] = new List<float>();
                        singleList[2] = new List<float>();
                        StreamReader reader = new StreamReader(this.folderPath + path);
                        try
                        {
                            // num3 counts only in-span rows, which pairs each row with the entry
                            // at the same position in list.
                            int num3 = 0;
                            string str2;
                            while ((str2 = reader.ReadLine()) != null)
                            {
                                string[] strArray4 = str2.Split(new char[] { ',' });
                                if ((DateTime.Parse(strArray4[0]) >= this.startTime) && (DateTime.Parse(strArray4[0]) <= this.endTime))
                                {
                                    dateTimeList.Add(DateTime.Parse(strArray4[0]));
                                    if (this.b2300)
                                    {
                                        if (nH != 1)
                                        {
                                            // The value becomes a percentage of the fundamental,
                                            // for example 2.5 against 230 gives 2.5 / 230 × 100 ≈
                                            // 1.09. A zero fundamental yields 0 instead of an
                                            // infinite or NaN ratio.
                                            if (list[num3] == 0f)
                                            {
                                                singleList[0].Add(0f);
                                            }
                                            else
                                            {
                                                singleList[0].Add((Convert.ToSingle(strArray4[1]) / list[num3]) * 100f);
                                            }
                                        }
                                        else
                                        {
                                            singleList[0].Add(Convert.ToSingle(strArray4[1]));
                                        }
                                    }
                                    else
                                    {
                                        singleList[0].Add(Convert.ToSingle(strArray4[1]));
                                    }
                                    // For b2300 only column 1 is read. Other files need at least
                                    // four columns per row.
                                    if (!this.b2300)
                                    {
                                        singleList[1].Add(Convert.ToSingle(strArray4[2]));
                                        singleList[2].Add(Convert.ToSingle(strArray4[3]));
                                    }
                                    num3++;
                                }
                            }
                        }
                        finally
                        {
                            if (reader != null)
                            {
                                reader.Dispose();
                            }
                        }
                        // Stops drawing when no row falls inside the span. DateOriginYear is set before
                        // any DateTimeToAxisValue call, because the axis values depend on it.
                        if (dateTimeList.Count == 0)
                        {
                            this.lightningChartUltimate1.EndUpdate();
                            return;
                        }
                        // The time axis starts at the first kept row and ends at the last one, so
                        // it spans exactly the plotted data as long as rows are in time order.
                        yAxis.DateOriginYear = dateTimeList[0].Year;
                        num2 = yAxis.DateTimeToAxisValue(dateTimeList[dateTimeList.Count - 1]);
                        minimum = yAxis.DateTimeToAxisValue(dateTimeList[0]);
                        yAxis.Minimum = minimum;
                        yAxis.Maximum = num2;
                        // With scrolling off, the axis stays fixed to that span.
                        yAxis.ScrollMode = XAxisScrollMode.None;
                        float single22 = 0f;
                        float single23 = 0f;
                        // Without b2300 the Y range covers all three columns; with it, only the
                        // single plotted column.
                        if (!this.b2300)
                        {
                            float num5 = singleList[0].Max();
                            float num6 = singleList[1].Max();
                            float num7 = singleList[2].Max();
                            float num8 = singleList[0].Min();
                            float num9 = singleList[1].Min();
                            float num10 = singleList[2].Min();
                            single22 = Math.Max(Math.Max(num5, num6), num7);
                            single23 = Math.Min(Math.Min(num8, num9), num10);
                        }
                        else
                        {
                            single22 = singleList[0].Max();
                            single23 = singleList[0].Min();
                        }
                        // All-zero data gets a fixed band of ±0.1 so the axis still has a nonzero
                        // height.
                        if ((single23 == 0f) && (single22 == 0f))
                        {
                            ay.SetRange(-0.1, 0.1);
                        }
                        else if (Math.Abs(single22 - single23) < (Math.Abs((single22 + single23) / 2f) * 0.05))
                        {
                            ay.SetRange((double)(single23 - (Math.Max(Math.Abs(single22), Math.Abs(single23)) * 0.1)), (double)(single22 + (Math.Max(Math.Abs(single22), Math.Abs(single23)) * 0.1)));
                        }
                        else
                        {
                            // Otherwise each side is padded by half the spread. For max 10 and min
                            // 2 the pad is 4, giving -2 to 14.
                            float num11 = (single22 - single23) / 2f;
                            ay.SetRange((double)(single23 - num11), (double)(single22 + num11));
                        }
                        // Colours and titles are indexed in parallel: 0 is AVG in green, 1 is MAX
                        // in red, 2 is MIN in blue.
                        Color[] colorArray1 = new Color[] { Color.Green, Color.Red, Color.Blue };
                        string[] strArray5 = new string[] { "AVG", "MAX", "MIN" };
                        if (this.b2300)
                        {
                            SampleDataSeries series = new SampleDataSeries(this.lightningChartUltimate1.ViewXY, yAxis, ay);
                            series.PointsVisible = false;
                            series.LineStyle.Color = colorArray1[0];
                            series.LineStyle.Width = 2f;
                            series.Title.Visible = false;
                            series.Title.Text = strArray5[0];
                            series.Title.Color = series.LineStyle.Color;
                            series.ShowInLegendBox = true;
                            series.MouseInteraction = false;
                            series.MouseHighlight = MouseOverHighlight.Strong;
                            series.LimitYToStackSegment = true;
                            series.SampleFormat = SampleFormat.SingleFloat;
                            series.SamplesSingle = singleList[0].ToArray();
                            series.FirstSampleTimeStamp = yAxis.DateTimeToAxisValue(dateTimeList[0]);
                            // The sampling frequency comes from the gap between the first two
                            // rows; rows 600 s apart give 1/600 Hz. The series steps every sample
                            // by this interval from FirstSampleTimeStamp, so all later rows are
                            // treated as evenly spaced. With a single row the frequency keeps the
                            // series default.
                            if (singleList[0].Count > 1)
                            {
                                series.SamplingFrequency = 1.0 / (dateTimeList[1] - dateTimeList[0]).TotalSeconds;
                            }
                            this.lightningChartUltimate1.ViewXY.SampleDataSeries.Add(series);
                        }
                        else
                        {
                            // Without b2300, three series share the same axis pair: MAX from
                            // column 2, MIN from column 3, and AVG from column 1, which is added
                            // last.
                            SampleDataSeries series2 = new SampleDataSeries(this.lightningChartUltimate1.ViewXY, yAxis, ay);
                            series2.PointsVisible = false;
                            series2.LineStyle.Color = colorArray1[1];
                            series2.LineStyle.Width = 2f;
                            series2.Title.Visible = false;
                            series2.Title.Text = strArray5[1];
                            series2.Title.Color = series2.LineStyle.Color;
                            series2.ShowInLegendBox = true;
                            series2.MouseInteraction = false;
                            series2.MouseHighlight = MouseOverHighlight.Strong;
                            series2.LimitYToStackSegment = true;
                            series2.SampleFormat = SampleFormat.SingleFloat;
                            series2.SamplesSingle = singleList[1].ToArray();
                            series2.FirstSampleTimeStamp = yAxis.DateTimeToAxisValue(dateTimeList[0]);
                            if (singleList[1].Count > 1)
                            {
                                series2.SamplingFrequency = 1.0 / (dateTimeList[1] - dateTimeList[0]).TotalSeconds;
                            }
                            this.lightningChartUltimate1.ViewXY.SampleDataSeries.Add(series2);
                            SampleDataSeries series3 = new SampleDataSeries(this.lightningChartUltimate1.ViewXY, yAxis, ay);
                            series3.PointsVisible = false;
                            series3.LineStyle.Color = colorArray1[2];
                            series3.LineStyle.Width = 2f;
                            series3.Title.Visible = false;
                            series3.Title.Text = strArray5[2];
                            series3.Title.Color = series3.LineStyle.Color;
                            series3.ShowInLegendBox = true;
                            series3.MouseInteraction = false;
                            series3.MouseHighlight = MouseOverHighlight.Strong;
                            series3.LimitYToStackSegment = true;
                            series3.SampleFormat = SampleFormat.SingleFloat;
                            series3.SamplesSingle = singleList[2].ToArray();
                            series3.FirstSampleTimeStamp = yAxis.DateTimeToAxisValue(dateTimeList[0]);
                            if (singleList[2].Count > 1)
                            {
                                series3.SamplingFrequency = 1.0 / (dateTimeList[1] - dateTimeList[0]).TotalSeconds;
                            }
                            this.lightningChartUltimate1.ViewXY.SampleDataSeries.Add(series3);
                            SampleDataSeries series4 = new SampleDataSeries(this.lightningChartUltimate1.ViewXY, yAxis, ay);
                            series4.PointsVisible = false;
                            series4.LineStyle.Color = colorArray1[0];
                            series4.LineStyle.Width = 2f;
                            series4.Title.Visible = false;
                            series4.Title.Text = strArray5[0];
                            series4.Title.Color = series4.LineStyle.Color;
                            series4.ShowInLegendBox = true;
                            series4.MouseInteraction = false;
                            series4.MouseHighlight = MouseOverHighlight.Strong;
                            series4.LimitYToStackSegment = true;
                            series4.SampleFormat = SampleFormat.SingleFloat;
                            series4.SamplesSingle = singleList[0].ToArray();
                            series4.FirstSampleTimeStamp = yAxis.DateTimeToAxisValue(dateTimeList[0]);
                            if (singleList[0].Count > 1)
                            {
                                series4.SamplingFrequency = 1.0 / (dateTimeList[1] - dateTimeList[0]).TotalSeconds;
                            }
                            this.lightningChartUltimate1.ViewXY.SampleDataSeries.Add(series4);
                        }
                        // EndUpdate releases the batched changes, and the return ends the file
                        // loop after the first drawn file.
                        this.lightningChartUltimate1.EndUpdate();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Disposes each non-null element and then empties the list; a null list is ignored. Here
        /// it clears the chart's sample series and Y axes before they are rebuilt.
        /// </summary>
        public static void DisposeAllAndClear<T>(List<T> list) where T : IDisposable
        {
            if (list == null)
            {
                return;
            }
            foreach (T item in list)
            {
                IDisposable disposable = item;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            list.Clear();
        }
    }
}
