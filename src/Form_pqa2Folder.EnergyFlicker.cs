/*
 * Draws energy and flicker trends from the records of Common.pqa2 in strFolderPath, and handles
 * the chart's zoom, drag and auto-fit actions. EnergyChoose and FlickerChoose turn the selected
 * item and channel checkboxes into an item string and a channel index, then open the file. They
 * pass the file to DealEnergyData or DealFlickerData. Those methods visit the offset/type entries
 * in listDS_Energy or listDS_Flicker and decode each matching record's timestamp and chosen
 * channel value. They then rebuild lightningChartUltimate1 with a single sample series. The form
 * fields xMin/xMax, zoomFactorY, yMaxInitial/yMinInitial and pCenter link each redraw to the zoom
 * methods, which zoom about pCenter and store the new X range. Adaptive resets those fields and
 * redraws the selected tab.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Linq;

using System.Collections.Generic;
using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.Views;
using Arction.WinForms.Charting.SeriesXY;
using Arction.WinForms.Charting.Views.ViewXY;


using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;

namespace PQA
{
    public partial class Form_pqa2Folder : Form
    {
        #region 窗体右键菜单
        /// <summary>
        /// Only a change to checked triggers a redraw; unchecking leaves the chart as last drawn.
        /// </summary>
        private void checkBoxEnergy_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBoxX)sender).Checked == true)
            {
                EnergyChoose();
            }
        }

        //显示电能数据
        private void EnergyChoose()
        {
            // The item text is compared exactly with "Energy(Wh)", "Energy(VAh)" and
            // "Energy(varh)" in DealEnergyData, so an item must be selected before this runs. Any
            // other text collects no values and hides the chart.
            string strAUI = ((ComboBox)comboBoxEx_Energy).SelectedItem.ToString();

            // If none of the four channel boxes is checked, channel 0 is used. Otherwise the first
            // checked box in the order checkBoxX60, X59, X61, X62 picks channels 0 to 3.
            int nType = 0;
            uint flagMinMax = 1;

            if (checkBoxX60.Checked == true)
            {
                nType = 0;//电能第一通道
                flagMinMax = 1;
            }
            else if (checkBoxX59.Checked == true)
            {
                nType = 1;
                flagMinMax = 1;
            }
            else if (checkBoxX61.Checked == true)
            {
                nType = 2;
                flagMinMax = 1;
            }
            else if (checkBoxX62.Checked == true)
            {
                nType = 3;
                flagMinMax = 1;
            }

            // Every tab reads the same Common.pqa2 file, opened read-only here; the using block
            // closes it after drawing, even if reading throws.
            string fileName = strFolderPath + "\\Common.pqa2";
            using (FileStream aFile = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                DealEnergyData(aFile, strAUI, nType, flagMinMax);
            }
        }
        
        //读取电能数据并绘制曲线
        private void DealEnergyData(FileStream aFile, string strItem, int nType, uint flagMinMax)
        {
            uint type;

            List<DateTime> listTime = new List<DateTime>();
            List<double> listValue = new List<double>();

            // Each entry gives a record's byte offset (byCurrent) and its type code (byType).
            // Records are read in list order, so the plotted order and the X range follow that
            // order.
            int count = listDS_Energy.Count;
            for (int i = 0; i < count; i++)
            {
                
                // Timestamps are milliseconds after 1970-01-01. This DateTime has Unspecified
                // kind, so ToLocalTime treats it as UTC and converts it to the machine's zone.
                // When Form_main.bSetTimezone is set, dTimeZone hours are added instead; for
                // example 3600000 ms with dTimeZone 8 gives 1970-01-01 09:00.
                DateTime dtt = new DateTime(1970, 1, 1);

                
                type = listDS_Energy[i].byType;

                // Every record is read from its absolute offset, and the 12 bytes that precede the
                // timestamp are skipped.
                aFile.Seek(listDS_Energy[i].byCurrent, SeekOrigin.Begin);
                aFile.Seek(12, SeekOrigin.Current);

                byte[] byIndex = new byte[4];
                byte[] byTime = new byte[8];

                
                // With these two type codes, the channel blocks follow the 8-byte time directly.
                // With the two A2 codes below, an extra 4-byte field sits between them and is read
                // only to move past it.
                if (type == 0xA1000022u || type == 0xA100003Au)
                {
                    aFile.Read(byTime, 0, 8);
                    long currentIndex = BitConverter.ToInt64(byTime, 0);

                    dtt = dtt.AddMilliseconds(currentIndex);
                    if (Form_main.bSetTimezone == false)
                    {
                        dtt = dtt.ToLocalTime();
                    }
                    else
                    {
                        dtt = dtt.AddHours(Form_main.dTimeZone);
                    }
                    
                    // The time is added for each record of a matching type, even when the chosen
                    // channel is not present in bChlExitOfPower and so adds no value.
                    listTime.Add(dtt);


                    byte[] byData = new byte[8];

                    // Each present channel in bChlExitOfPower holds three 8-byte doubles in the
                    // order Wh, VAh, varh. Absent channels take no bytes, so where channel nType's
                    // block starts depends on which lower channels exist. Example: channels 0 and
                    // 2 present, nType 2, A1 record: channel 0 takes bytes 20 to 43, so the Wh
                    // value of channel 2 is at record offset 44.
                    for (int nChannel = 0; nChannel < 4; nChannel++)
                    {
                        if (bChlExitOfPower[nChannel] == true)
                        {
                            aFile.Read(byData, 0, 8);
                            // All three doubles are read for every present channel to keep the
                            // stream position right. Only the one matching both channel and item
                            // is kept, so each record adds at most one value.
                            if (nChannel == nType && strItem == "Energy(Wh)")
                                listValue.Add(double.Parse(BitConverter.ToDouble(byData, 0).ToString()));
                            
                            aFile.Read(byData, 0, 8);
                            if (nChannel == nType && strItem == "Energy(VAh)")
                                listValue.Add(double.Parse(BitConverter.ToDouble(byData, 0).ToString()));

                            aFile.Read(byData, 0, 8);
                            if (nChannel == nType && strItem == "Energy(varh)")
                                listValue.Add(double.Parse(BitConverter.ToDouble(byData, 0).ToString()));
                        }
                    }
                }
                else if (type == 0xA2000022u || type == 0xA200002Eu)
                {
                    aFile.Read(byTime, 0, 8);
                    long currentIndex = BitConverter.ToInt64(byTime, 0);

                    dtt = dtt.AddMilliseconds(currentIndex);
                    if (Form_main.bSetTimezone == false)
                    {
                        dtt = dtt.ToLocalTime();
                    }
                    else
                    {
                        dtt = dtt.AddHours(Form_main.dTimeZone);
                    }
                    
                    listTime.Add(dtt);


                    // This 4-byte field is read to advance the stream and is not otherwise used.
                    aFile.Read(byIndex, 0, 4);

                    byte[] byData = new byte[8];

                    for (int nChannel = 0; nChannel < 4; nChannel++)
                    {
                        if (bChlExitOfPower[nChannel] == true)
                        {
                            aFile.Read(byData, 0, 8);
                            if (nChannel == nType && strItem == "Energy(Wh)")
                                listValue.Add(double.Parse(BitConverter.ToDouble(byData, 0).ToString()));

                            aFile.Read(byData, 0, 8);
                            if (nChannel == nType && strItem == "Energy(VAh)")
                                listValue.Add(double.Parse(BitConverter.ToDouble(byData, 0).ToString()));

                            aFile.Read(byData, 0, 8);
                            if (nChannel == nType && strItem == "Energy(varh)")
                                listValue.Add(double.Parse(BitConverter.ToDouble(byData, 0).ToString()));
                        }
                    }
                }

            }

            // The return comes before the Clear calls below, so a hidden chart still holds the
            // series from the last successful draw.
            if (listValue.Count == 0)
            {
                lightningChartUltimate1.Visible = false;
                return;
            }
            lightningChartUltimate1.Visible = true;

            // BeginUpdate/EndUpdate group the rebuild into one redraw. Clearing the Y axes and
            // both series collections drops whatever another tab drew, while X axis 0 is reused.
            lightningChartUltimate1.BeginUpdate();
            lightningChartUltimate1.ViewXY.YAxes.Clear();
            lightningChartUltimate1.ViewXY.SampleDataSeries.Clear();
            lightningChartUltimate1.ViewXY.PointLineSeries.Clear();

            int timeCount = listTime.Count();
            AxisX xAxis = lightningChartUltimate1.ViewXY.XAxes[0];
            xAxis.ValueType = AxisValueType.DateTime;
            xAxis.AutoFormatLabels = false;
            xAxis.LabelsTimeFormat = "yyyy/MM/dd\nHH:mm:ss";
            // DateTimeToAxisValue counts from DateOriginYear, so that year must be set before any
            // timestamp is converted on the following lines.
            xAxis.DateOriginYear = listTime[0].Year;
            xAxis.Title.Visible = false;
            xAxis.LabelsColor = Color.Black;
            xAxis.MajorGrid.Color = Color.DarkGray;
            xAxis.MajorGrid.Pattern = LinePattern.Dot;
            xAxis.LabelsFont = new System.Drawing.Font(new FontFamily("Arial"), 9.5f, FontStyle.Regular);
            xAxis.Minimum = xAxis.DateTimeToAxisValue(listTime[0]);
            xAxis.Maximum = xAxis.DateTimeToAxisValue(listTime[timeCount - 1]);
            xAxis.ScrollMode = XAxisScrollMode.None;
            lightningChartUltimate1.ViewXY.AxisLayout.YAxesLayout = YAxesLayout.Layered;

            //添加Y左坐标轴标题
            AxisY yAxis = new AxisY(lightningChartUltimate1.ViewXY);
            if (strItem == "Energy(Wh)")
            {
                yAxis.Title.Text = "Energy(Wh)";
            }
            else if (strItem == "Energy(VAh)")
            {
                yAxis.Title.Text = "Energy(VAh)";
            }
            else if (strItem == "Energy(varh)")
            {
                yAxis.Title.Text = "Energy(varh)";
            }
            yAxis.Title.Font = new System.Drawing.Font(new FontFamily("Times"), 10f, FontStyle.Bold);
            yAxis.Title.Shadow.Style = TextShadowStyle.Off;
            yAxis.Title.Color = Color.Black;
            yAxis.LabelsColor = Color.Black;
            yAxis.MajorGrid.Color = Color.DarkGray;
            yAxis.MajorGrid.Pattern = LinePattern.Dot;
            yAxis.LabelsFont = new System.Drawing.Font(new FontFamily("Arial"), 9.5f, FontStyle.Regular);

            // There are three range cases. All zeros give -0.1..0.1. A narrow spread gets a 10%
            // margin of the larger magnitude: min 100, max 102 gives 2 < 101*0.05 = 5.05, so the
            // margin is 10.2 and the range 89.8..112.2. Otherwise half the spread is added on each
            // side: 0..10 becomes -5..15.
            double maxValue = listValue.Max();
            double minValue = listValue.Min();
            if (minValue == 0 && maxValue == 0)
            {
                yAxis.SetRange(-0.1, 0.1);
            }
            else if (Math.Abs(maxValue - minValue) < Math.Abs((maxValue + minValue) / 2) * 0.05)
            {
                double margin = Math.Max(Math.Abs(maxValue), Math.Abs(minValue)) * 0.1;
                yAxis.SetRange(minValue - margin, maxValue + margin);
            }
            else
            {
                yAxis.SetRange(minValue - (maxValue - minValue) / 2, maxValue + (maxValue - minValue) / 2);
            }
            lightningChartUltimate1.ViewXY.YAxes.Add(yAxis);

            // The unzoomed range is kept in yMaxInitial/yMinInitial. It is then scaled by
            // zoomFactorY about its center: with -5..15 and zoomFactorY 0.5, yMax = (10+10)/2 = 10
            // and yMin = 10-10 = 0. The handler is attached after the first SetRange, so only the
            // zoomed SetRange and later changes reach yAxis1_RangeChanged.
            yMaxInitial = yAxis.Maximum;
            yMinInitial = yAxis.Minimum;
            yAxis.RangeChanged += new AxisBase.RangeChangedEventHandler(yAxis1_RangeChanged);
            double yMax = (zoomFactorY * (yMaxInitial - yMinInitial) + yMaxInitial + yMinInitial) / 2;
            double yMin = yMax - zoomFactorY * (yMaxInitial - yMinInitial);
            yAxis.SetRange(yMin, yMax);

            // A SampleDataSeries places samples by index from FirstSampleTimeStamp at
            // SamplingFrequency. The spacing between the first two records is applied to every
            // point, whatever the later timestamps are; a 600 s gap gives 1/600 Hz.
            SampleDataSeries series = new SampleDataSeries(lightningChartUltimate1.ViewXY, xAxis, yAxis);
            series.PointsVisible = false;
            series.LineStyle.Color = Color.Green;
            series.LineStyle.Width = 2f;
            series.Title.Visible = false;
            if (strItem == "Energy(Wh)")
            {
                series.Title.Text = "Energy(Wh)";
            }
            else if (strItem == "Energy(VAh)")
            {
                series.Title.Text = "Energy(VAh)";
            }
            else if (strItem == "Energy(varh)")
            {
                series.Title.Text = "Energy(varh)";
            }
            series.Title.Color = series.LineStyle.Color;
            series.ShowInLegendBox = true;
            series.MouseInteraction = false;
            series.MouseHighlight = MouseOverHighlight.Blink;
            series.LimitYToStackSegment = true;
            series.SampleFormat = SampleFormat.DoubleFloat;
            series.SamplesDouble = listValue.ToArray();
            series.FirstSampleTimeStamp = xAxis.DateTimeToAxisValue(listTime[0]);
            // With a single record the division is skipped, and the series keeps its default
            // sampling frequency.
            if (listTime.Count > 1)
            {
                series.SamplingFrequency = 1.0 / (listTime[1] - listTime[0]).TotalSeconds;
            }
            lightningChartUltimate1.ViewXY.SampleDataSeries.Add(series);

            // Applying the stored xMin/xMax here keeps an X zoom across redraws and tab changes.
            // Adaptive restores them to xMinInitial/xMaxInitial before redrawing.
            xAxis.SetRange(xMin, xMax);
            lightningChartUltimate1.EndUpdate();

            // pCenter is the pixel center of the visible plot and is the origin for the zoom
            // methods. It is computed after EndUpdate so that it reflects the final axis ranges.
            pCenter.X = (int)lightningChartUltimate1.ViewXY.XAxes[0].ValueToCoord((xAxis.Maximum - xAxis.Minimum) / 2 + xAxis.Minimum, true);
            pCenter.Y = (int)lightningChartUltimate1.ViewXY.YAxes[0].ValueToCoord((yAxis.Maximum - yAxis.Minimum) / 2 + yAxis.Minimum, true);
        }

        /// <summary>
        /// Every change of the flicker item redraws, whatever the state of checkBoxFlicker.
        /// </summary>
        private void comboBoxEx_Flicker_SelectedIndexChanged(object sender, EventArgs e)
        {
            FlickerChoose();
        }

        private void checkBoxFlicker_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBoxX)sender).Checked == true)
            {
                FlickerChoose();
            }
        }

        //显示闪变数据
        private void FlickerChoose()
        {
            // The item text is expected to be "Pst" or "Plt"; any other text matches no record,
            // and the chart is hidden.
            string strAUI = ((ComboBox)comboBoxEx_Flicker).SelectedItem.ToString();

            
            // Flicker has three channels. Channel 0 is used if none of checkBoxX43, X42, X44 is
            // checked; otherwise the first checked box in that order is used.
            int nType = 0;
            uint flagMinMax = 1;

            if (checkBoxX43.Checked == true)
            {
                nType = 0;
            }
            else if (checkBoxX42.Checked == true)
            {
                nType = 1;
            }
            else if (checkBoxX44.Checked == true)
            {
                nType = 2;
            }


            string fileName = strFolderPath + "\\Common.pqa2";
            using (FileStream aFile = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                DealFlickerData(aFile, strAUI, nType, flagMinMax);
            }
        }

        /// <summary>
        /// The record layout is the same as for energy, except that each present channel in
        /// bChlExit holds one 4-byte float. Only records whose type code fits the item are used:
        /// Pst with the two 26 codes and Plt with the two 27 codes. Records of other types add
        /// neither a time nor a value.
        /// </summary>
        private void DealFlickerData(FileStream aFile, string strItem, int nType, uint flagMinMax)
        {
            uint type;

            List<DateTime> listTime = new List<DateTime>();
            List<float> listValue = new List<float>();

            int count = listDS_Flicker.Count;
            for (int i = 0; i < count; i++)
            {
                DateTime dtt = new DateTime(1970, 1, 1);

                type = listDS_Flicker[i].byType;

                aFile.Seek(listDS_Flicker[i].byCurrent, SeekOrigin.Begin);
                aFile.Seek(12, SeekOrigin.Current);

                byte[] byTime = new byte[8];
                byte[] byValue = new byte[4];

                if (strItem == "Pst" && type == 0xA1000026u)
                {
                    aFile.Read(byTime, 0, 8);
                    long currentIndex = BitConverter.ToInt64(byTime, 0);

                    dtt = dtt.AddMilliseconds(currentIndex);
                    if (Form_main.bSetTimezone == false)
                    {
                        dtt = dtt.ToLocalTime();
                    }
                    else
                    {
                        dtt = dtt.AddHours(Form_main.dTimeZone);
                    }

                    listTime.Add(dtt);


                    // Each present channel's float is read in turn to keep the position right.
                    // Example: channels 0 and 1 present, nType 1, A1 record: channel 0 is at
                    // offset 20 and channel 1 at offset 24.
                    for (int nChannel = 0; nChannel < 3; nChannel++)
                    {
                        if (bChlExit[nChannel] == true)
                        {
                            aFile.Read(byValue, 0, 4);
                            if (nChannel == nType)
                            {
                                listValue.Add(float.Parse(BitConverter.ToSingle(byValue, 0).ToString()));
                            }
                        }
                    }
                }
                else if (strItem == "Plt" && type == 0xA1000027u)
                {
                    aFile.Read(byTime, 0, 8);
                    long currentIndex = BitConverter.ToInt64(byTime, 0);

                    dtt = dtt.AddMilliseconds(currentIndex);
                    if (Form_main.bSetTimezone == false)
                    {
                        dtt = dtt.ToLocalTime();
                    }
                    else
                    {
                        dtt = dtt.AddHours(Form_main.dTimeZone);
                    }

                    listTime.Add(dtt);

                    for (int nChannel = 0; nChannel < 3; nChannel++)
                    {
                        if (bChlExit[nChannel] == true)
                        {
                            aFile.Read(byValue, 0, 4);
                            if (nChannel == nType)
                            {
                                listValue.Add(float.Parse(BitConverter.ToSingle(byValue, 0).ToString()));
                            }
                        }
                    }
                }
                else if (strItem == "Pst" && type == 0xA2000026u)
                {
                    aFile.Read(byTime, 0, 8);
                    long currentIndex = BitConverter.ToInt64(byTime, 0);


                    dtt = dtt.AddMilliseconds(currentIndex);
                    if (Form_main.bSetTimezone == false)
                    {
                        dtt = dtt.ToLocalTime();
                    }
                    else
                    {
                        dtt = dtt.AddHours(Form_main.dTimeZone);
                    }
                    
                    listTime.Add(dtt);

                    // A2 records carry an extra 4 bytes after the time, which are read only to
                    // reach the channel floats.
                    byte[] byIndex = new byte[4];
                    aFile.Read(byIndex, 0, 4);

                    for (int nChannel = 0; nChannel < 3; nChannel++)
                    {
                        if (bChlExit[nChannel] == true)
                        {
                            aFile.Read(byValue, 0, 4);
                            if (nChannel == nType)
                            {
                                listValue.Add(float.Parse(BitConverter.ToSingle(byValue, 0).ToString()));
                            }
                        }
                    }

				}
                else if (strItem == "Plt" && type == 0xA2000027u)
                {
                    aFile.Read(byTime, 0, 8);
                    long currentIndex = BitConverter.ToInt64(byTime, 0);

                    dtt = dtt.AddMilliseconds(currentIndex);
                    if (Form_main.bSetTimezone == false)
                    {
                        dtt = dtt.ToLocalTime();
                    }
                    else
                    {
                        dtt = dtt.AddHours(Form_main.dTimeZone);
                    }

                    listTime.Add(dtt);

                    byte[] byIndex = new byte[4];
                    aFile.Read(byIndex, 0, 4);

                    for (int nChannel = 0; nChannel < 3; nChannel++)
                    {
                        if (bChlExit[nChannel] == true)
                        {
                            aFile.Read(byValue, 0, 4);
                            if (nChannel == nType)
                            {
                                listValue.Add(float.Parse(BitConverter.ToSingle(byValue, 0).ToString()));
                            }
                        }
                    }

				}
            }

            // As for energy, finding no values hides the chart before anything is cleared.
            if (listValue.Count == 0)
            {
                lightningChartUltimate1.Visible = false;
                return;
            }
            lightningChartUltimate1.Visible = true;

            lightningChartUltimate1.BeginUpdate();
            lightningChartUltimate1.ViewXY.YAxes.Clear();
            lightningChartUltimate1.ViewXY.SampleDataSeries.Clear();
            lightningChartUltimate1.ViewXY.PointLineSeries.Clear();

            int timeCount = listTime.Count();
            AxisX xAxis = lightningChartUltimate1.ViewXY.XAxes[0];
            xAxis.ValueType = AxisValueType.DateTime;
            xAxis.AutoFormatLabels = false;
            xAxis.LabelsTimeFormat = "yyyy/MM/dd\nHH:mm:ss";
            // The origin year must again be set before the timestamps below are converted.
            xAxis.DateOriginYear = listTime[0].Year;
            xAxis.Title.Visible = false;
            xAxis.LabelsColor = Color.Black;
            xAxis.MajorGrid.Color = Color.DarkGray;
            xAxis.MajorGrid.Pattern = LinePattern.Dot;
            xAxis.LabelsFont = new System.Drawing.Font(new FontFamily("Arial"), 9.5f, FontStyle.Regular);
            xAxis.Minimum = xAxis.DateTimeToAxisValue(listTime[0]);
            xAxis.Maximum = xAxis.DateTimeToAxisValue(listTime[timeCount - 1]);
            xAxis.ScrollMode = XAxisScrollMode.None;
            lightningChartUltimate1.ViewXY.AxisLayout.YAxesLayout = YAxesLayout.Layered;

            //添加Y左坐标轴标题
            AxisY yAxis = new AxisY(lightningChartUltimate1.ViewXY);
            if (strItem == "Pst")
            {
                yAxis.Title.Text = "Pst";
            }
            else if (strItem == "Plt")
            {
                yAxis.Title.Text = "Plt";
            }
            yAxis.Title.Font = new System.Drawing.Font(new FontFamily("Times"), 10f, FontStyle.Bold);
            yAxis.Title.Shadow.Style = TextShadowStyle.Off;
            yAxis.Title.Color = Color.Black;
            yAxis.LabelsColor = Color.Black;
            yAxis.MajorGrid.Color = Color.DarkGray;
            yAxis.MajorGrid.Pattern = LinePattern.Dot;
            yAxis.LabelsFont = new System.Drawing.Font(new FontFamily("Arial"), 9.5f, FontStyle.Regular);

            // Min and max here are floats, so the mean and the spread in the range cases are
            // computed in float before being widened to double.
            float maxValue = listValue.Max();
            float minValue = listValue.Min();
            if (minValue == 0f && maxValue == 0f)
            {
                yAxis.SetRange(-0.1, 0.1);
            }
            else if (Math.Abs(maxValue - minValue) < Math.Abs((maxValue + minValue) / 2f) * 0.05)
            {
                double margin = Math.Max(Math.Abs(maxValue), Math.Abs(minValue)) * 0.1;
                yAxis.SetRange(minValue - margin, maxValue + margin);
            }
            else
            {
                yAxis.SetRange(minValue - (maxValue - minValue) / 2f, maxValue + (maxValue - minValue) / 2f);
            }
            lightningChartUltimate1.ViewXY.YAxes.Add(yAxis);

            yMaxInitial = yAxis.Maximum;
            yMinInitial = yAxis.Minimum;
            // The Y axis is rescaled about its center by zoomFactorY, in the same way as in
            // DealEnergyData.
            yAxis.RangeChanged += new AxisBase.RangeChangedEventHandler(yAxis1_RangeChanged);
            double yMax = (zoomFactorY * (yMaxInitial - yMinInitial) + yMaxInitial + yMinInitial) / 2;
            double yMin = yMax - zoomFactorY * (yMaxInitial - yMinInitial);
            yAxis.SetRange(yMin, yMax);

            SampleDataSeries series = new SampleDataSeries(lightningChartUltimate1.ViewXY, xAxis, yAxis);
            // Flicker points are drawn with markers; energy draws a line only.
            series.PointsVisible = true;
            series.LineStyle.Color = Color.Green;
            series.LineStyle.Width = 2f;
            series.Title.Visible = false;
            if (strItem == "Pst")
            {
                series.Title.Text = "Pst";
            }
            else if (strItem == "Plt")
            {
                series.Title.Text = "Plt";
            }
            series.Title.Color = series.LineStyle.Color;
            series.ShowInLegendBox = true;
            series.MouseInteraction = false;
            series.MouseHighlight = MouseOverHighlight.Blink;
            series.LimitYToStackSegment = true;
            // SingleFloat matches the List<float> of values; the series reads SamplesSingle, not
            // SamplesDouble.
            series.SampleFormat = SampleFormat.SingleFloat;
            series.SamplesSingle = listValue.ToArray();
            // Samples are again spaced evenly using the gap between the first two matching
            // records.
            series.FirstSampleTimeStamp = xAxis.DateTimeToAxisValue(listTime[0]);
            if (listTime.Count > 1)
            {
                series.SamplingFrequency = 1.0 / (listTime[1] - listTime[0]).TotalSeconds;
            }
            lightningChartUltimate1.ViewXY.SampleDataSeries.Add(series);

            // The stored X range overrides the span of the data, as in DealEnergyData.
            xAxis.SetRange(xMin, xMax);
            lightningChartUltimate1.EndUpdate();

            pCenter.X = (int)lightningChartUltimate1.ViewXY.XAxes[0].ValueToCoord((xAxis.Maximum - xAxis.Minimum) / 2 + xAxis.Minimum, true);
            pCenter.Y = (int)lightningChartUltimate1.ViewXY.YAxes[0].ValueToCoord((yAxis.Maximum - yAxis.Minimum) / 2 + yAxis.Minimum, true);
        }
        
        /// <summary>
        /// The zoom is about pCenter, which a previous draw must have set; this uses factor 2 on X
        /// only, XZoomOut uses 0.5.
        /// </summary>
        public void XZoomIn()
        {

            lightningChartUltimate1.ViewXY.ZoomByFactor(pCenter, 2, true, false, true);
            // The new X range is stored so that the next redraw of this tab keeps it. On the Events
            // and Transients tabs it is not stored.
            if (superTabControl1.SelectedTab != superTabItem_Event && superTabControl1.SelectedTab != superTabItem_Trans)
            {
                xMin = lightningChartUltimate1.ViewXY.XAxes[0].Minimum;
                xMax = lightningChartUltimate1.ViewXY.XAxes[0].Maximum;
            }
        }

        /// <summary>
        /// Uses the same pCenter origin as XZoomIn, with factor 0.5 on X only.
        /// </summary>
        public void XZoomOut()
        {
            lightningChartUltimate1.ViewXY.ZoomByFactor(pCenter, 0.5, true, false, true);
            // The new X range is stored so that the next redraw of this tab keeps it. On the Events
            // and Transients tabs it is not stored.
            if (superTabControl1.SelectedTab != superTabItem_Event && superTabControl1.SelectedTab != superTabItem_Trans)
            {
                xMin = lightningChartUltimate1.ViewXY.XAxes[0].Minimum;
                xMax = lightningChartUltimate1.ViewXY.XAxes[0].Maximum;
            }
        }

        /// <summary>
        /// Only the Y axis is zoomed; neither xMin/xMax nor zoomFactorY is written here.
        /// </summary>
        public void YZoomIn()
        {
            lightningChartUltimate1.ViewXY.ZoomByFactor(pCenter, 2, false, true, true);
        }

        public void YZoomOut()
        {
            lightningChartUltimate1.ViewXY.ZoomByFactor(pCenter, 0.5, false, true, true);
        }

        //拖动
        public void MoveLine()
        {
            // enable zooming with mouse drag with left mouse button
            lightningChartUltimate1.ViewXY.ZoomPanOptions.LeftMouseButtonAction = MouseButtonAction.Zoom;

            // disable the chart's internal mouse cursor changes
            lightningChartUltimate1.Options.AllowInternalMouseCursorChange = false;

            // make mouse cursor to be changed to hand cursor
            this.lightningChartUltimate1.Cursor = MouseCursors.Hand;
        }
        //箭头
        public void Arrow()
        {
            // disable zooming with mouse drag with left mouse button
            lightningChartUltimate1.ViewXY.ZoomPanOptions.LeftMouseButtonAction = MouseButtonAction.None;

            // make mouse cursor to be changed to default cursor
            this.lightningChartUltimate1.Cursor = MouseCursors.Default;
        }

        //自适应
        public void Adaptive()
        {
            // Re-enables both Y zoom menu entries and flags before redrawing at the unzoomed
            // scale.
            Form_main.main.SetMenuYZoomIn(true);
            Form_main.main.SetMenuYZoomOut(true);
            bYZoomIn = true;
            bYZoomOut = true;
            // With zoomFactorY 1, the redraw formula returns the unzoomed range: for -5..15, yMax
            // = (20+10)/2 = 15 and yMin = 15-20 = -5.
            this.zoomFactorY = 1;

            // This must happen before the redraw, because each Deal method applies xMin/xMax at
            // its end.
            xMin = xMinInitial;
            xMax = xMaxInitial;

            // Calls the Choose method of the selected tab, so the reset applies to whichever view
            // is shown. On the Events tab, the redraw depends on superTabControl2; any other
            // Events sub-tab redraws nothing.
            if (superTabControl1.SelectedTab == superTabItem_Freq)
            {
                FreqChoose();
            }
            else if (superTabControl1.SelectedTab == superTabItem_HarmV)
            {
                VHarmChoose();
            }
            else if (superTabControl1.SelectedTab == superTabItem_HarmI)
            {
                IHarmChoose();
            }
            else if (superTabControl1.SelectedTab == superTabItem_VInHarm)
            {
                VInHarmChoose();
            }
            else if (superTabControl1.SelectedTab == superTabItem_IInHarm)
            {
                IInHarmChoose();
            }
            else if (superTabControl1.SelectedTab == superTabItem_V)
            {
                VoltageChoose();
            }
            else if (superTabControl1.SelectedTab == superTabItem_I)
            {
                CurrentChoose();
            }
            else if (superTabControl1.SelectedTab == superTabItem_Power)
            {
                PowerChoose();
            }
            else if (superTabControl1.SelectedTab == superTabItem_Unbalance)
            {
                UnbalanceChoose();
            }
            else if (superTabControl1.SelectedTab == superTabItem_Energy)
            {
                EnergyChoose();
            }
            else if (superTabControl1.SelectedTab == superTabItem_Flicker)
            {
                FlickerChoose();
            }
            
            else if (superTabControl1.SelectedTab == superTabItem_Event && superTabControl2.SelectedTab == superTabItem_Trend)
            {
                EventChoose();
            }
          
            else if (superTabControl1.SelectedTab == superTabItem_HarmPower)
            {
                PHarmChoose();
            }
            else if (superTabControl1.SelectedTab == superTabItem_Event && superTabControl2.SelectedTab == superTabItem_EventWave)
            {
                // Redraws the event or transient wave at the index that was last shown, stored in
                // nIndexEventWave or nIndexWave.
                EventWaveChoose(nIndexEventWave);
            }
            else if (superTabControl1.SelectedTab == superTabItem_Trans)
            {
                TransientChoose(nIndexWave);
            }
            else if (superTabControl1.SelectedTab == superTabItem_Signaling)
            {
                SignalChoose();
            }
        }

        #endregion 窗体右键菜单
    }
}
