/*
 * Loads one energy-channel curve and draws it on lightningChartUltimate1, and routes the form's
 * many checkbox and combo-box change events to per-tab refresh methods. EnergyChoose reads the
 * energy kind chosen in comboBoxEx10 and scans the header labels in aryLineTop, in one of two
 * label formats selected by bNewEnergy. It enables the checkBoxX60, X59, X61 and X62 boxes for the
 * channels it finds and takes the first checked box as the channel. From that it builds a CSV file
 * name under folderPath, keeps the rows between startTime and endTime, and rebuilds the chart's
 * single Y axis and sample series from them. It shares state with the rest of the form through
 * tabControlSelect, xMin/xMax with their initial copies, and pCenter, and it reuses an X range
 * stored by an earlier load.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Rendering;
using Microsoft.Win32;
using System.IO;
using System.Xml.Serialization;
using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Annotations;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.SeriesXY;
using Arction.WinForms.Charting.Titles;
using Arction.WinForms.Charting.Views;

namespace PQA
{
    public partial class Form_logger : Form
    {
        /// <summary>
        /// Runs in three stages: it enables the channel boxes from the header labels, picks a
        /// channel and file name from whichever box is checked, then reads that CSV and replaces
        /// the chart's axis and series. When no matching file exists, or no row falls in the time
        /// window, it clears the series and returns early. Only the full path updates xMin, xMax
        /// and pCenter.
        /// </summary>
        private void EnergyChoose()
        {
            string strlog = "";
            // Slot 0 holds the label prefix for the active-energy choice, slot 1 for apparent and
            // slot 2 for reactive, following the combo item comments. Only the slot for the
            // current choice is filled. The others stay null.
            string[] aryEnergy = new string[3];
            // All four channel boxes are disabled first, so only channels found in the current
            // header end up enabled. A disabled box keeps its old Text, and its Checked state is
            // not cleared.
            this.checkBoxX60.Enabled = false;
            this.checkBoxX59.Enabled = false;
            this.checkBoxX61.Enabled = false;
            this.checkBoxX62.Enabled = false;
            int i;
            // An item must be selected, because ToString is called on SelectedItem directly. The
            // comparison is against the localized prompt strings, not the index.
            if (this.comboBoxEx10.SelectedItem.ToString() == promptInfo18)//有功电能
            {
                // bNewEnergy selects the header label format. The new format tags entries EnergyP,
                // EnergyS and EnergyQ. The old format is matched by "Energy" plus the unit text,
                // Wh, VAh or varh, and that match is case-sensitive.
                if (bNewEnergy)
                {
                    for (i = 0; i < aryLineTop.Length; i++)
                    {
                        if (aryLineTop[i].Contains("EnergyP"))
                        {
                            // Each matching entry is split on single spaces. Token 0 becomes the
                            // file-name prefix and axis title, and token 1 is the channel label.
                            // For an entry such as "EnergyP L1", slot 0 gets "EnergyP" and
                            // checkBoxX60 gets the text "L1". An entry without a space has no
                            // token 1, so reading it would throw. When several entries match, the
                            // last one sets the prefix.
                            string[] aryEnergyTem = aryLineTop[i].Split(' ');
                            aryEnergy[0] = aryEnergyTem[0];
                            // The channel tests run in the order L1, L2, L3, ALL, and the first
                            // substring hit wins. checkBoxX60 is L1, checkBoxX59 is L2,
                            // checkBoxX61 is L3 and checkBoxX62 is ALL. A label containing none of
                            // these is ignored, although its prefix has already been stored.
                            if (aryEnergyTem[1].Contains("L1"))
                            {
                                this.checkBoxX60.Enabled = true;
                                this.checkBoxX60.Text = aryEnergyTem[1];
                            }
                            else if(aryEnergyTem[1].Contains("L2"))
                            {
                                this.checkBoxX59.Enabled = true;
                                this.checkBoxX59.Text = aryEnergyTem[1];
                            }
                            else if(aryEnergyTem[1].Contains("L3"))
                            {
                                this.checkBoxX61.Enabled = true;
                                this.checkBoxX61.Text = aryEnergyTem[1];
                            }
                            else if(aryEnergyTem[1].Contains("ALL"))
                            {
                                this.checkBoxX62.Enabled = true;
                                this.checkBoxX62.Text = aryEnergyTem[1];
                            }
                        }
                    }
                }
                else
                {
                    for (i = 0; i < aryLineTop.Length; i++)
                    {
                        // The old-format branch for active energy requires both "Energy" and "Wh"
                        // in the label. "VAh" and "varh" do not contain "Wh", so apparent and
                        // reactive entries are not picked up here.
                        if (aryLineTop[i].Contains("Energy") && aryLineTop[i].Contains("Wh"))
                        {
                            string[] aryEnergyTem = aryLineTop[i].Split(' ');
                            aryEnergy[0] = aryEnergyTem[0];
                            if (aryEnergyTem[1].Contains("L1"))
                            {
                                this.checkBoxX60.Enabled = true;
                                this.checkBoxX60.Text = aryEnergyTem[1];
                            }
                            else if (aryEnergyTem[1].Contains("L2"))
                            {
                                this.checkBoxX59.Enabled = true;
                                this.checkBoxX59.Text = aryEnergyTem[1];
                            }
                            else if (aryEnergyTem[1].Contains("L3"))
                            {
                                this.checkBoxX61.Enabled = true;
                                this.checkBoxX61.Text = aryEnergyTem[1];
                            }
                            else if (aryEnergyTem[1].Contains("ALL"))
                            {
                                this.checkBoxX62.Enabled = true;
                                this.checkBoxX62.Text = aryEnergyTem[1];
                            }
                        }
                    }
                }
            }
            else if (this.comboBoxEx10.SelectedItem.ToString() == promptInfo19)//视在电能
            {
                // Same scan for apparent energy, with the prefix going to slot 1.
                if (bNewEnergy)
                {
                    for (i = 0; i < aryLineTop.Length; i++)
                    {
                        if (aryLineTop[i].Contains("EnergyS"))
                        {
                            string[] aryEnergyTem = aryLineTop[i].Split(' ');
                            aryEnergy[1] = aryEnergyTem[0];
                            if (aryEnergyTem[1].Contains("L1"))
                            {
                                this.checkBoxX60.Enabled = true;
                                this.checkBoxX60.Text = aryEnergyTem[1];
                            }
                            else if (aryEnergyTem[1].Contains("L2"))
                            {
                                this.checkBoxX59.Enabled = true;
                                this.checkBoxX59.Text = aryEnergyTem[1];
                            }
                            else if (aryEnergyTem[1].Contains("L3"))
                            {
                                this.checkBoxX61.Enabled = true;
                                this.checkBoxX61.Text = aryEnergyTem[1];
                            }
                            else if (aryEnergyTem[1].Contains("ALL"))
                            {
                                this.checkBoxX62.Enabled = true;
                                this.checkBoxX62.Text = aryEnergyTem[1];
                            }
                        }
                    }
                }
                else
                {
                    for (i = 0; i < aryLineTop.Length; i++)
                    {
                        // The old apparent-energy labels are recognised by "VAh" together with
                        // "Energy".
                        if (aryLineTop[i].Contains("Energy") && aryLineTop[i].Contains("VAh"))
                        {
                            string[] aryEnergyTem = aryLineTop[i].Split(' ');
                            aryEnergy[1] = aryEnergyTem[0];
                            if (aryEnergyTem[1].Contains("L1"))
                            {
                                this.checkBoxX60.Enabled = true;
                                this.checkBoxX60.Text = aryEnergyTem[1];
                            }
                            else if (aryEnergyTem[1].Contains("L2"))
                            {
                                this.checkBoxX59.Enabled = true;
                                this.checkBoxX59.Text = aryEnergyTem[1];
                            }
                            else if (aryEnergyTem[1].Contains("L3"))
                            {
                                this.checkBoxX61.Enabled = true;
                                this.checkBoxX61.Text = aryEnergyTem[1];
                            }
                            else if (aryEnergyTem[1].Contains("ALL"))
                            {
                                this.checkBoxX62.Enabled = true;
                                this.checkBoxX62.Text = aryEnergyTem[1];
                            }
                        }
                    }
                }
            }
            else if (this.comboBoxEx10.SelectedItem.ToString() == promptInfo20)//无功电能
            {
                // Same scan for reactive energy, with the prefix going to slot 2.
                if (bNewEnergy)
                {
                    for (i = 0; i < aryLineTop.Length; i++)
                    {
                        if (aryLineTop[i].Contains("EnergyQ"))
                        {
                            string[] aryEnergyTem = aryLineTop[i].Split(' ');
                            aryEnergy[2] = aryEnergyTem[0];
                            if (aryEnergyTem[1].Contains("L1"))
                            {
                                this.checkBoxX60.Enabled = true;
                                this.checkBoxX60.Text = aryEnergyTem[1];
                            }
                            else if (aryEnergyTem[1].Contains("L2"))
                            {
                                this.checkBoxX59.Enabled = true;
                                this.checkBoxX59.Text = aryEnergyTem[1];
                            }
                            else if (aryEnergyTem[1].Contains("L3"))
                            {
                                this.checkBoxX61.Enabled = true;
                                this.checkBoxX61.Text = aryEnergyTem[1];
                            }
                            else if (aryEnergyTem[1].Contains("ALL"))
                            {
                                this.checkBoxX62.Enabled = true;
                                this.checkBoxX62.Text = aryEnergyTem[1];
                            }
                        }
                    }
                }
                else
                {
                    for (i = 0; i < aryLineTop.Length; i++)
                    {
                        // The old reactive-energy labels are recognised by the lowercase "varh"
                        // together with "Energy".
                        if (aryLineTop[i].Contains("Energy") && aryLineTop[i].Contains("varh"))
                        {
                            string[] aryEnergyTem = aryLineTop[i].Split(' ');
                            aryEnergy[2] = aryEnergyTem[0];
                            if (aryEnergyTem[1].Contains("L1"))
                            {
                                this.checkBoxX60.Enabled = true;
                                this.checkBoxX60.Text = aryEnergyTem[1];
                            }
                            else if (aryEnergyTem[1].Contains("L2"))
                            {
                                this.checkBoxX59.Enabled = true;
                                this.checkBoxX59.Text = aryEnergyTem[1];
                            }
                            else if (aryEnergyTem[1].Contains("L3"))
                            {
                                this.checkBoxX61.Enabled = true;
                                this.checkBoxX61.Text = aryEnergyTem[1];
                            }
                            else if (aryEnergyTem[1].Contains("ALL"))
                            {
                                this.checkBoxX62.Enabled = true;
                                this.checkBoxX62.Text = aryEnergyTem[1];
                            }
                        }
                    }
                }
            }
            
            // A value of 10 in tabControlSelect asks for a default channel. The first enabled box
            // in L1, L2, L3, ALL order is checked. If none is enabled, nothing is checked.
            if (tabControlSelect == 10)
            {
               
                if (this.checkBoxX60.Enabled)
                {
                    this.checkBoxX60.Checked = true;
                }
                else if (this.checkBoxX59.Enabled)
                {
                    this.checkBoxX59.Checked = true;
                }
                else if (this.checkBoxX61.Enabled)
                {
                    this.checkBoxX61.Checked = true;
                }
                else if (this.checkBoxX62.Enabled)
                {
                    this.checkBoxX62.Checked = true;
                }
                // The flag is reset, so later calls keep whatever channel the user has checked
                // instead of forcing the default again.
                tabControlSelect = 0;
            }

            //载入指定通道曲线
            if ( checkBoxX60.Checked)
            {
                // The first checked box in L1, L2, L3, ALL order sets the title and the file-name
                // channel token. Only Checked is tested, so a box left checked while disabled
                // still counts. If no box is checked, strlog stays empty and the title is
                // unchanged.
                this.lightningChartUltimate1.Title.Text = checkBoxX60.Text;
                strlog = checkBoxX60.Text;
            }
            else if (checkBoxX59.Checked)
            {
                this.lightningChartUltimate1.Title.Text = checkBoxX59.Text;
                strlog = checkBoxX59.Text;
            }
            else if (checkBoxX61.Checked)
            {
                this.lightningChartUltimate1.Title.Text = checkBoxX61.Text;
                strlog = (checkBoxX61.Text);
            }
            else if (checkBoxX62.Checked)
            {
                // The ALL channel does not use its checkbox text. It takes the title from
                // promptInfo25 and the file-name token from log_channel[4].
                this.lightningChartUltimate1.Title.Text = this.promptInfo25;
                strlog = log_channel[4];
            }
            // "Energy" survives as the axis title only when the combo matches none of the three
            // prompts. In that case the file name stays empty.
            string axisTitle = "Energy";
            string strFileName = "";
            if (this.comboBoxEx10.SelectedItem.ToString() == promptInfo18)
            {
                // Example: prefix "EnergyP" and channel "L1" give "EnergyP L1.csv". That name is
                // appended directly to folderPath, so folderPath must already end with a
                // separator. A null prefix concatenates as empty, giving " L1.csv".
                strFileName = aryEnergy[0] + " " + strlog + ".csv";
                axisTitle = aryEnergy[0];
            }
            else if (this.comboBoxEx10.SelectedItem.ToString() == promptInfo19)
            {
                strFileName = aryEnergy[1] + " " + strlog + ".csv";
                axisTitle = aryEnergy[1];
            }
            else if (this.comboBoxEx10.SelectedItem.ToString() == promptInfo20)
            {
                strFileName = aryEnergy[2] + " " + strlog + ".csv";
                axisTitle = aryEnergy[2];
            }
            // With no file for this channel, the title, the Y-axis title and all series are
            // cleared inside one update batch. The X axis and the stored xMin/xMax are left as
            // they were.
            if (!File.Exists(folderPath + strFileName))
            {
                lightningChartUltimate1.BeginUpdate();
                lightningChartUltimate1.Title.Text  = "";
                lightningChartUltimate1.ViewXY.YAxes[0].Title.Text = "";
                lightningChartUltimate1.ViewXY.SampleDataSeries.Clear();
                lightningChartUltimate1.EndUpdate();
                return;
            }
            List<DateTime> dateList = new List<DateTime>();
            List<float> valueList = new List<float>();
            // Each line is read as "timestamp,value" with no header skip. A line whose first field
            // is not a date makes DateTime.Parse throw, and so does a line with no comma, through
            // the sArray[1] access.
            using (StreamReader sr = new StreamReader(folderPath + strFileName))
            {
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    string[] sArray = line.Split(',');
                    // Both bounds are inclusive. The rows are expected in time order, because the
                    // first and last kept rows later set the X range and the sampling rate.
                    if (DateTime.Parse(sArray[0]) >= startTime && DateTime.Parse(sArray[0]) <= endTime)
                    {
                        dateList.Add(DateTime.Parse(sArray[0]));
                        // Convert.ToSingle and DateTime.Parse use the current culture, so decimal
                        // and date formats in the file must match it.
                        valueList.Add(Convert.ToSingle(sArray[1]));
                    }
                }
            }
            // When the file exists but no row lies in the window, only the series is removed. The
            // title set above and the existing axes remain.
            if (dateList.Count == 0)
            {
                lightningChartUltimate1.BeginUpdate();
                lightningChartUltimate1.ViewXY.SampleDataSeries.Clear();
                lightningChartUltimate1.EndUpdate();
                return;
            }

            // All axis and series changes from here up to EndUpdate are applied as one chart
            // refresh.
            lightningChartUltimate1.BeginUpdate();
            //================================
            // 电能曲线图横轴初始化
            AxisX axisX;
            axisX = lightningChartUltimate1.ViewXY.XAxes[0];
            axisX.ValueType = AxisValueType.DateTime;
            axisX.AutoFormatLabels = false;
            // Each X label shows the date on one line and the time on a second line.
            axisX.LabelsTimeFormat = @"yyyy/MM/dd" + "\n" + @"HH:mm:ss";
            axisX.Title.Visible = false;

            axisX.LabelsColor = Color.Black;
            axisX.MajorGrid.Color = Color.DarkGray;
            axisX.MajorGrid.Pattern = LinePattern.Dot;
            axisX.LabelsFont = new Font(new FontFamily("Arial"), 9.5f, FontStyle.Regular);

            //================================
            lightningChartUltimate1.ViewXY.AxisLayout.YAxesLayout = YAxesLayout.Stacked;
            // Series are disposed before Y axes, and both are removed before the new axis is
            // added. As a result, YAxes[0] below always refers to axisY.
            DisposeAllAndClear(lightningChartUltimate1.ViewXY.SampleDataSeries);//先释放内存然后清除data series
            DisposeAllAndClear(lightningChartUltimate1.ViewXY.YAxes);//现释放内存然后清除Y轴

            //================================
            // Create Empty Y Axes and stack them
            // =========

            // Create empty Y axis with Gray color
            // -------

            AxisY axisY = new AxisY(lightningChartUltimate1.ViewXY);
            axisY.Title.Text = axisTitle;
            axisY.Title.Color = Color.Black;
            axisY.LabelsColor = Color.Black;
            axisY.MajorGrid.Color = Color.DarkGray;
            axisY.MajorGrid.Pattern = LinePattern.Dot;
            axisY.LabelsFont = new Font(new FontFamily("Arial"), 9.5f, FontStyle.Regular);
            // The 0 to 1 range is only a starting value, set before ZoomToFit runs at the end of
            // the method.
            axisY.Minimum = 0;
            axisY.Maximum = 1;
            lightningChartUltimate1.ViewXY.YAxes.Add(axisY);

            //================================
            axisX.DateOriginYear = dateList[0].Year;

            double endAxis = 0;
            double startAxis = 0;
            // These conversions come after DateOriginYear is set to the first row's year, so axis
            // values are measured from that origin. Converting before that assignment would give
            // numbers on a different scale.
            endAxis = axisX.DateTimeToAxisValue(dateList[dateList.Count - 1]);
            startAxis = axisX.DateTimeToAxisValue(dateList[0]);

            axisX.Minimum = startAxis;
            axisX.Maximum = endAxis;

            // With scrolling off, the X axis stays where the code places it instead of following
            // newly added data.
            axisX.ScrollMode = XAxisScrollMode.None;
            SampleDataSeries series;

            // =========
            // Add empty series and bind to given X and Y axes.
            // -------

            series = new SampleDataSeries(lightningChartUltimate1.ViewXY, axisX, axisY);
            series.PointsVisible = false;
            series.LineStyle.Color = Color.Red;

            series.LineStyle.Width = 2.0f;
            series.Title.Visible = false;
            series.Title.Text = "Energy";
            series.Title.Color = series.LineStyle.Color;
            series.ShowInLegendBox = true;
            series.MouseInteraction = false;
            series.MouseHighlight = MouseOverHighlight.None;
            // The series is clipped to its own stacked segment, which matches the Stacked Y layout
            // set above.
            series.LimitYToStackSegment = true;

            // =========
            // Add Sample data
            // -------
            series.SampleFormat = SampleFormat.SingleFloat;
            // A sample series stores values only. Sample k is drawn at FirstSampleTimeStamp + k /
            // SamplingFrequency, so the actual timestamps after the first are not used for
            // positioning.
            series.SamplesSingle = valueList.ToArray();
            series.FirstSampleTimeStamp = axisX.DateTimeToAxisValue(dateList[0]);
            if (valueList.Count>1)
            {
                // The rate comes from the gap between the first two rows. Example: a 60-second gap
                // gives 1/60 ≈ 0.0167 samples per second, so every later sample is placed 60 s
                // after the one before it. With a single row, the series keeps its default rate.
                series.SamplingFrequency = 1 / (dateList[1] - dateList[0]).TotalSeconds; 
            }      

            // -------
            // ADD SERIES TO COLLECTION
            // -------

            lightningChartUltimate1.ViewXY.SampleDataSeries.Add(series);
            // A value of -1 marks that no range has been stored yet. The first successful load
            // records its start and end as both the current and the initial range. Later loads
            // reuse the stored xMin/xMax, so switching channels keeps the same X window.
            if (xMin == -1)
            {
                xMin = axisX.DateTimeToAxisValue(dateList[0]);
                xMax = axisX.DateTimeToAxisValue(dateList[dateList.Count() - 1]);
                xMinInitial = xMin;
                xMaxInitial = xMax;
            }
            // The stored range is applied even when it came from an earlier file. It was computed
            // against that earlier load's DateOriginYear.
            axisX.SetRange(xMin, xMax);

            // This fit runs after the stored X range is applied and before the batch is committed.
            lightningChartUltimate1.ViewXY.ZoomToFit();

            lightningChartUltimate1.EndUpdate();
            // pCenter is set after EndUpdate, so the new axis layout is in place. It records the
            // pixel position of the middle of the current X and Y ranges. Example: an X range of
            // 100 to 300 gives the value 200 converted to a screen coordinate.
            pCenter.X = (int)lightningChartUltimate1.ViewXY.XAxes[0].ValueToCoord((axisX.Maximum - axisX.Minimum) / 2 + axisX.Minimum, true);
            pCenter.Y = (int)lightningChartUltimate1.ViewXY.YAxes[0].ValueToCoord((axisY.Maximum - axisY.Minimum) / 2 + axisY.Minimum, true);
        }


        #region SuperTabItem Click

        /// <summary>
        /// Has an empty body. comboBoxEx11 and checkBoxX56–58 and X63–66 route here, so changing
        /// them has no further effect.
        /// </summary>
        private void superTabItem11_changed()//电能统计
        {

        }
        
        /// <summary>
        /// Has an empty body. comboBoxEx12 and Super12Item route here, so they also cause no
        /// further effect.
        /// </summary>
        private void superTabItem12_changed()//电能显示
        {
        
        }
        #endregion
        private void expandablePanel5_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// checkBoxX25, X26 and X27, together with comboBoxEx5, all send their changes to
        /// superTabItem5_changed.
        /// </summary>
        private void checkBoxX26_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem5_changed();
        }

        private void checkBoxX27_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem5_changed();
        }

        private void checkBoxX25_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem5_changed();
        }

        private void groupPanel8_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// checkBoxX1 through X7 all route to superTabItem1_changed, so any one box changing
        /// triggers the tab 1 refresh.
        /// </summary>
        private void checkBoxX1_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem1_changed();
        }

        private void checkBoxX2_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem1_changed();
        }

        private void checkBoxX3_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem1_changed();
        }

        private void checkBoxX4_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem1_changed();
        }

        private void checkBoxX5_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem1_changed();
        }

        private void checkBoxX6_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem1_changed();
        }

        private void checkBoxX7_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem1_changed();
        }

        /// <summary>
        /// checkBoxX8 through X14 route to superTabItem2_changed.
        /// </summary>
        private void checkBoxX12_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem2_changed();
        }

        private void checkBoxX11_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem2_changed();
        }

        private void checkBoxX13_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem2_changed();
        }

        private void checkBoxX14_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem2_changed();
        }

        private void checkBoxX8_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem2_changed();
        }

        private void checkBoxX9_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem2_changed();
        }

        private void checkBoxX10_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem2_changed();
        }

        /// <summary>
        /// checkBoxX15, X16 and X17 route to superTabItem3_changed.
        /// </summary>
        private void checkBoxX15_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem3_changed();
        }

        private void checkBoxX16_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem3_changed();
        }

        private void checkBoxX17_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem3_changed();
        }

        /// <summary>
        /// checkBoxX18 through X24 route to superTabItem4_changed.
        /// </summary>
        private void checkBoxX22_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem4_changed();
        }

        private void checkBoxX21_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem4_changed();
        }

        private void checkBoxX23_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem4_changed();
        }

        private void checkBoxX24_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem4_changed();
        }

        private void checkBoxX18_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem4_changed();
        }

        private void checkBoxX19_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem4_changed();
        }

        private void checkBoxX20_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem4_changed();
        }

        /// <summary>
        /// comboBoxEx1 through comboBoxEx5 each route to the refresh method for the tab with the
        /// same number.
        /// </summary>
        private void comboBoxEx1_SelectedIndexChanged(object sender, EventArgs e)
        {
            superTabItem1_changed();
        }

        private void comboBoxEx2_SelectedIndexChanged(object sender, EventArgs e)
        {
            superTabItem2_changed();
        }

        private void comboBoxEx3_SelectedIndexChanged(object sender, EventArgs e)
        {
            superTabItem3_changed();
        }

        private void comboBoxEx4_SelectedIndexChanged(object sender, EventArgs e)
        {
            superTabItem4_changed();
        }

        private void comboBoxEx5_SelectedIndexChanged(object sender, EventArgs e)
        {
            superTabItem5_changed();
        }

        /// <summary>
        /// checkBoxX28 through X34 route to superTabItem6_changed, as do comboBoxEx6 and the
        /// checkBoxHV and checkBoxHVf boxes further down.
        /// </summary>
        private void checkBoxX32_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem6_changed();
        }

        private void checkBoxX31_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem6_changed();
        }

        private void checkBoxX33_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem6_changed();
        }

        private void checkBoxX34_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem6_changed();
        }

        private void checkBoxX28_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem6_changed();
        }

        private void checkBoxX29_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem6_changed();
        }

        private void checkBoxX30_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem6_changed();
        }

       

        private void comboBoxEx6_SelectedIndexChanged(object sender, EventArgs e)
        {
            superTabItem6_changed();
        }

        /// <summary>
        /// comboBoxEx7 and checkBoxX35 through X41 route to superTabItem7_changed, and so do
        /// checkBoxHI and checkBoxHIf.
        /// </summary>
        private void comboBoxEx7_SelectedIndexChanged(object sender, EventArgs e)
        {
            superTabItem7_changed();
        }

        private void checkBoxX39_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem7_changed();
        }

        private void checkBoxX38_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem7_changed();
        }

        private void checkBoxX40_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem7_changed();
        }

        private void checkBoxX41_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem7_changed();
        }

        private void checkBoxX35_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem7_changed();
        }

        private void checkBoxX36_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem7_changed();
        }

        private void checkBoxX37_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem7_changed();
        }

        /// <summary>
        /// comboBoxEx8 and checkBoxX42 through X48 route to superTabItem8_changed.
        /// </summary>
        private void comboBoxEx8_SelectedIndexChanged(object sender, EventArgs e)
        {
            superTabItem8_changed();
        }

        private void checkBoxX46_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem8_changed();
        }

        private void checkBoxX45_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem8_changed();
        }

        private void checkBoxX47_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem8_changed();
        }

        private void checkBoxX48_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem8_changed();
        }

        private void checkBoxX42_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem8_changed();
        }

        private void checkBoxX43_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem8_changed();
        }

        private void checkBoxX44_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem8_changed();
        }

        /// <summary>
        /// comboBoxEx9 and checkBoxX49 through X55 route to superTabItem9_changed.
        /// </summary>
        private void comboBoxEx9_SelectedIndexChanged(object sender, EventArgs e)
        {
            superTabItem9_changed();
        }

        private void checkBoxX53_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem9_changed();
        }

        private void checkBoxX52_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem9_changed();
        }

        private void checkBoxX54_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem9_changed();
        }

        private void checkBoxX55_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem9_changed();
        }

        private void checkBoxX49_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem9_changed();
        }

        private void checkBoxX50_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem9_changed();
        }

        private void checkBoxX51_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem9_changed();
        }

        /// <summary>
        /// comboBoxEx10 and checkBoxX59 through X62 are the controls whose state EnergyChoose
        /// reads. Their changes all go to superTabItem10_changed.
        /// </summary>
        private void comboBoxEx10_SelectedIndexChanged(object sender, EventArgs e)
        {
            superTabItem10_changed();
        }

        private void checkBoxX60_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem10_changed();
        }

        private void checkBoxX59_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem10_changed();
        }

        private void checkBoxX61_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem10_changed();
        }

        private void checkBoxX62_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem10_changed();
        }

        /// <summary>
        /// Opens the chart library's print preview for lightningChartUltimate1 only, showing
        /// whatever curve that chart currently holds.
        /// </summary>
        public void Print()
        {
            lightningChartUltimate1.PrintPreview();
        }

        private void comboBoxEx11_SelectedIndexChanged(object sender, EventArgs e)
        {
            superTabItem11_changed();
        }

        private void checkBoxX64_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem11_changed();
        }

        private void checkBoxX63_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem11_changed();
        }

        private void checkBoxX65_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem11_changed();
        }

        private void checkBoxX66_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem11_changed();
        }

        private void checkBoxX56_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem11_changed();
        }

        private void checkBoxX57_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem11_changed();
        }

        private void checkBoxX58_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem11_changed();
        }

        private void comboBoxEx12_SelectedIndexChanged(object sender, EventArgs e)
        {
            superTabItem12_changed();
        }

        private void Super12Item_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem12_changed();
        }

        /// <summary>
        /// The checkBoxHV and checkBoxHVf boxes share the tab 6 refresh with checkBoxX28 through
        /// X34.
        /// </summary>
        private void checkBoxHV_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem6_changed();
        }

        private void checkBoxHVf_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem6_changed();
        }

        /// <summary>
        /// The checkBoxHI and checkBoxHIf boxes share the tab 7 refresh with checkBoxX35 through
        /// X41.
        /// </summary>
        private void checkBoxHI_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem7_changed();
        }

        private void checkBoxHIf_CheckedChanged(object sender, EventArgs e)
        {
            superTabItem7_changed();
        }

        /// <summary>
        /// When disposing is true and the components container exists, the non-visual components it
        /// holds are released first. The base Form then disposes the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
