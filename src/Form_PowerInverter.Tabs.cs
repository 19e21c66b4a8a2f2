/*
 * Keeps a shared zoom origin, pCenter, in step with whichever of eight chart tabs is selected. It
 * also rebuilds the voltage and current trend charts from stored sample lists. When the tab
 * changes, most tabs only recompute pCenter as the pixel position of the middle of their first X
 * and Y axis ranges. The voltage and current tabs instead redraw their charts with Max, Min and
 * Avg series and then set pCenter from the fitted axes, and checkbox changes on those two tabs
 * trigger the same rebuild. XZoomIn reads pCenter and zooms the selected tab's chart around it by
 * a factor of 2, so it depends on whichever handler last set pCenter.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace PQA
{
    public partial class Form_PowerInverter : Form
    {
        #region SelectedTabChanged
        /// <summary>
        /// Runs on each tab switch, and at most one branch matches the new tab; a tab outside the
        /// eight listed leaves pCenter unchanged. Midpoint example: an axis with Minimum 20 and
        /// Maximum 120 gives (120 - 20) / 2 + 20 = 70. ValueToCoord turns 70 into a pixel position,
        /// and the int cast truncates it.
        /// </summary>
        private void superTabControl1_SelectedTabChanged(object sender, DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs e)
        {
            if (superTabControl1.SelectedTab == superTabItem1)
            {
                // The center is taken from the current axis Minimum and Maximum, so it reflects
                // any zoom or pan the chart already has, not its full data extent.
                pCenter.X = (int)this.lightningChartUltimate1.ViewXY.XAxes[0].ValueToCoord((this.lightningChartUltimate1.ViewXY.XAxes[0].Maximum - this.lightningChartUltimate1.ViewXY.XAxes[0].Minimum) / 2 + this.lightningChartUltimate1.ViewXY.XAxes[0].Minimum);
                pCenter.Y = (int)this.lightningChartUltimate1.ViewXY.YAxes[0].ValueToCoord((this.lightningChartUltimate1.ViewXY.YAxes[0].Maximum - this.lightningChartUltimate1.ViewXY.YAxes[0].Minimum) / 2 + this.lightningChartUltimate1.ViewXY.YAxes[0].Minimum);
            }
            else if (superTabControl1.SelectedTab == superTabItem2)
            {
                pCenter.X = (int)this.lightningChartUltimate2.ViewXY.XAxes[0].ValueToCoord((this.lightningChartUltimate2.ViewXY.XAxes[0].Maximum - this.lightningChartUltimate2.ViewXY.XAxes[0].Minimum) / 2 + this.lightningChartUltimate2.ViewXY.XAxes[0].Minimum);
                pCenter.Y = (int)this.lightningChartUltimate2.ViewXY.YAxes[0].ValueToCoord((this.lightningChartUltimate2.ViewXY.YAxes[0].Maximum - this.lightningChartUltimate2.ViewXY.YAxes[0].Minimum) / 2 + this.lightningChartUltimate2.ViewXY.YAxes[0].Minimum);
            }
            else if (superTabControl1.SelectedTab == superTabItem3)
            {
                pCenter.X = (int)this.lightningChartUltimate3.ViewXY.XAxes[0].ValueToCoord((this.lightningChartUltimate3.ViewXY.XAxes[0].Maximum - this.lightningChartUltimate3.ViewXY.XAxes[0].Minimum) / 2 + this.lightningChartUltimate3.ViewXY.XAxes[0].Minimum);
                pCenter.Y = (int)this.lightningChartUltimate3.ViewXY.YAxes[0].ValueToCoord((this.lightningChartUltimate3.ViewXY.YAxes[0].Maximum - this.lightningChartUltimate3.ViewXY.YAxes[0].Minimum) / 2 + this.lightningChartUltimate3.ViewXY.YAxes[0].Minimum);
            }
            else if (superTabControl1.SelectedTab == superTabItem4)
            {
                pCenter.X = (int)this.lightningChartUltimate4.ViewXY.XAxes[0].ValueToCoord((this.lightningChartUltimate4.ViewXY.XAxes[0].Maximum - this.lightningChartUltimate4.ViewXY.XAxes[0].Minimum) / 2 + this.lightningChartUltimate4.ViewXY.XAxes[0].Minimum);
                pCenter.Y = (int)this.lightningChartUltimate4.ViewXY.YAxes[0].ValueToCoord((this.lightningChartUltimate4.ViewXY.YAxes[0].Maximum - this.lightningChartUltimate4.ViewXY.YAxes[0].Minimum) / 2 + this.lightningChartUltimate4.ViewXY.YAxes[0].Minimum);
            }
            else if (superTabControl1.SelectedTab == superTabItem5)
            {//电压
                // Unlike the other tabs, the voltage and current tabs rebuild their series on
                // every visit, and pCenter is set at the end of those methods instead of here.
                Voltage_TabItemChanged();
            }
            else if (superTabControl1.SelectedTab == superTabItem6)
            {//电流
                Current_TabItemChanged();
            }
            else if (superTabControl1.SelectedTab == superTabItem7)
            {
                pCenter.X = (int)this.lightningChartUltimate7.ViewXY.XAxes[0].ValueToCoord((this.lightningChartUltimate7.ViewXY.XAxes[0].Maximum - this.lightningChartUltimate7.ViewXY.XAxes[0].Minimum) / 2 + this.lightningChartUltimate7.ViewXY.XAxes[0].Minimum);
                pCenter.Y = (int)this.lightningChartUltimate7.ViewXY.YAxes[0].ValueToCoord((this.lightningChartUltimate7.ViewXY.YAxes[0].Maximum - this.lightningChartUltimate7.ViewXY.YAxes[0].Minimum) / 2 + this.lightningChartUltimate7.ViewXY.YAxes[0].Minimum);
            }
            else if (superTabControl1.SelectedTab == superTabItem8)
            {
                pCenter.X = (int)this.lightningChartUltimate8.ViewXY.XAxes[0].ValueToCoord((this.lightningChartUltimate8.ViewXY.XAxes[0].Maximum - this.lightningChartUltimate8.ViewXY.XAxes[0].Minimum) / 2 + this.lightningChartUltimate8.ViewXY.XAxes[0].Minimum);
                pCenter.Y = (int)this.lightningChartUltimate8.ViewXY.YAxes[0].ValueToCoord((this.lightningChartUltimate8.ViewXY.YAxes[0].Maximum - this.lightningChartUltimate8.ViewXY.YAxes[0].Minimum) / 2 + this.lightningChartUltimate8.ViewXY.YAxes[0].Minimum);
            }
        }
        
        /// <summary>
        /// Rebuilds the voltage chart from scratch. It picks a data set by checkbox, configures the
        /// date-time X axis and the Y axis, adds three sample series sharing one timeline, and then
        /// refits the view. dtMaxList must hold at least one timestamp, since dtMaxList[0] is read
        /// with no check, and the three voltage lists must have an entry at the chosen index.
        /// </summary>
        private void Voltage_TabItemChanged()
        {
            int index = 0;
            // The first checked box wins in the order X1, X2, X3. If X1 and X3 are both checked
            // the index is 0, and with none checked it stays at the default 0.
            if (checkBoxX1.Checked)
            {
                index = 0;
            }
            else if (checkBoxX2.Checked)
            {
                index = 1;
            }
            else if (checkBoxX3.Checked)
            {
                index = 2;
            }
            // Attaches the chart to panelEx5 on every rebuild; assigning the same parent again
            // leaves it where it is.
            lightningChartUltimate5.Parent = panelEx5;
            // BeginUpdate defers redrawing until EndUpdate below, so the axis settings and the
            // three series appear in one repaint rather than one per property change.
            this.lightningChartUltimate5.BeginUpdate();
            // Clearing first stops repeat calls, such as one per checkbox change, from stacking
            // extra copies of the three series.
            this.lightningChartUltimate5.ViewXY.SampleDataSeries.Clear();
            Arction.WinForms.Charting.Axes.AxisX xAxis;
            // SampleCount is used only to reach the last timestamp for the axis maximum.
            int SampleCount = dtMaxList.Count<DateTime>();
            {
                xAxis = this.lightningChartUltimate5.ViewXY.XAxes[0];
                xAxis.ValueType = Arction.WinForms.Charting.AxisValueType.DateTime;
                xAxis.AutoFormatLabels = false;
                xAxis.LabelsTimeFormat = "yyyy/MM/dd\nHH:mm:ss";
                // DateTimeToAxisValue converts relative to this origin year, so the year must be
                // set before any of the conversions below.
                xAxis.DateOriginYear = dtMaxList[0].Year;
                xAxis.Title.Visible = false;
                xAxis.LabelsColor = System.Drawing.Color.Black;
                xAxis.MajorGrid.Color = System.Drawing.Color.DarkGray;
                xAxis.MajorGrid.Pattern = Arction.WinForms.Charting.LinePattern.DashLargeGap;
                xAxis.LabelsFont = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 9.5f, System.Drawing.FontStyle.Regular);
                // The X range spans the first to the last timestamp in dtMaxList. With a single
                // timestamp, Minimum and Maximum are equal until ZoomToFit runs.
                xAxis.Maximum = xAxis.DateTimeToAxisValue(dtMaxList[SampleCount - 1]);
                xAxis.Minimum = xAxis.DateTimeToAxisValue(dtMaxList[0]);
            }
            // The Y range is not set here; ZoomToFit after EndUpdate sizes it to the data.
            Arction.WinForms.Charting.Axes.AxisY yAxis = this.lightningChartUltimate5.ViewXY.YAxes[0];
            {
                Arction.WinForms.Charting.Titles.AxisTitle yTitle = yAxis.Title;
                yTitle.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Times"), 10, System.Drawing.FontStyle.Bold);
                yTitle.Shadow.Style = Arction.WinForms.Charting.TextShadowStyle.Off;
                yTitle.Text = "U(V)";
                yTitle.Color = System.Drawing.Color.Black;
                yAxis.LabelsColor = System.Drawing.Color.Black;
                yAxis.MajorGrid.Color = System.Drawing.Color.DarkGray;
                yAxis.MajorGrid.Pattern = Arction.WinForms.Charting.LinePattern.DashLargeGap;
                yAxis.LabelsFont = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 9.5f, System.Drawing.FontStyle.Regular);
            }
            {
                // Max series, drawn in red. The three series are built the same way and differ
                // only in colour, title and source list.
                Arction.WinForms.Charting.SeriesXY.SampleDataSeries sampleDataSeries = new Arction.WinForms.Charting.SeriesXY.SampleDataSeries(this.lightningChartUltimate5.ViewXY, xAxis, yAxis);
                sampleDataSeries.PointsVisible = false;
                sampleDataSeries.LineStyle.Color = System.Drawing.Color.Red;
                sampleDataSeries.LineStyle.Width = 2;
                // The title is hidden on the plot, but its text and colour still feed the legend
                // box enabled below.
                sampleDataSeries.Title.Visible = false;
                sampleDataSeries.Title.Text = "Max";
                sampleDataSeries.Title.Color = sampleDataSeries.LineStyle.Color;
                sampleDataSeries.ShowInLegendBox = true;
                sampleDataSeries.MouseInteraction = false;
                sampleDataSeries.MouseHighlight = Arction.WinForms.Charting.MouseOverHighlight.Toggle;
                sampleDataSeries.LimitYToStackSegment = true;
                // The SingleFloat format matches the float arrays supplied through SamplesSingle.
                // ToArray takes a snapshot of the list at this moment, so later changes to the
                // list do not show until the next rebuild.
                sampleDataSeries.SampleFormat = Arction.WinForms.Charting.SampleFormat.SingleFloat;
                sampleDataSeries.SamplesSingle = dataMaxOutputUList[index].ToArray();
                // All three series, Min and Avg included, start at the first dtMaxList timestamp
                // and share its spacing.
                sampleDataSeries.FirstSampleTimeStamp = xAxis.DateTimeToAxisValue(dtMaxList[0]);
                // Spacing comes from the first two timestamps only, so the samples are laid out as
                // if evenly spaced. Example: 10:00:00 and 10:00:05 differ by 5 seconds, giving 1 /
                // 5 = 0.2 samples per second. With one timestamp the frequency keeps the series
                // default, and with two equal timestamps the double division yields Infinity
                // rather than throwing.
                if (dtMaxList.Count > 1)
                {
                    sampleDataSeries.SamplingFrequency = 1 / (dtMaxList[1] - dtMaxList[0]).TotalSeconds;
                }
                this.lightningChartUltimate5.ViewXY.SampleDataSeries.Add(sampleDataSeries);
                
                // Reuses the variable for the Min series in blue; the Max series already added
                // stays in the chart's collection.
                sampleDataSeries = new Arction.WinForms.Charting.SeriesXY.SampleDataSeries(this.lightningChartUltimate5.ViewXY, xAxis, yAxis);
                sampleDataSeries.PointsVisible = false;
                sampleDataSeries.LineStyle.Color = System.Drawing.Color.Blue;
                sampleDataSeries.LineStyle.Width = 2;
                sampleDataSeries.Title.Visible = false;
                sampleDataSeries.Title.Text = "Min";
                sampleDataSeries.Title.Color = sampleDataSeries.LineStyle.Color;
                sampleDataSeries.ShowInLegendBox = true;
                sampleDataSeries.MouseInteraction = false;
                sampleDataSeries.MouseHighlight = Arction.WinForms.Charting.MouseOverHighlight.Toggle;
                sampleDataSeries.LimitYToStackSegment = true;
                sampleDataSeries.SampleFormat = Arction.WinForms.Charting.SampleFormat.SingleFloat;
                sampleDataSeries.SamplesSingle = dataMinOutputUList[index].ToArray();
                sampleDataSeries.FirstSampleTimeStamp = xAxis.DateTimeToAxisValue(dtMaxList[0]);
                if (dtMaxList.Count > 1)
                {
                    sampleDataSeries.SamplingFrequency = 1 / (dtMaxList[1] - dtMaxList[0]).TotalSeconds;
                }
                this.lightningChartUltimate5.ViewXY.SampleDataSeries.Add(sampleDataSeries);

                // Avg series in green, built like the two above.
                sampleDataSeries = new Arction.WinForms.Charting.SeriesXY.SampleDataSeries(this.lightningChartUltimate5.ViewXY, xAxis, yAxis);
                sampleDataSeries.PointsVisible = false;
                sampleDataSeries.LineStyle.Color = System.Drawing.Color.Green;
                sampleDataSeries.LineStyle.Width = 2;
                sampleDataSeries.Title.Visible = false;
                sampleDataSeries.Title.Text = "Avg";
                sampleDataSeries.Title.Color = sampleDataSeries.LineStyle.Color;
                sampleDataSeries.ShowInLegendBox = true;
                sampleDataSeries.MouseInteraction = false;
                sampleDataSeries.MouseHighlight = Arction.WinForms.Charting.MouseOverHighlight.Toggle;
                sampleDataSeries.LimitYToStackSegment = true;
                sampleDataSeries.SampleFormat = Arction.WinForms.Charting.SampleFormat.SingleFloat;
                sampleDataSeries.SamplesSingle = dataAvgOutputUList[index].ToArray();
                sampleDataSeries.FirstSampleTimeStamp = xAxis.DateTimeToAxisValue(dtMaxList[0]);
                if (dtMaxList.Count > 1)
                {
                    sampleDataSeries.SamplingFrequency = 1 / (dtMaxList[1] - dtMaxList[0]).TotalSeconds;
                }
                this.lightningChartUltimate5.ViewXY.SampleDataSeries.Add(sampleDataSeries);
            }
            // EndUpdate applies the batched changes before ZoomToFit, so the fit sees all three
            // series.
            this.lightningChartUltimate5.EndUpdate();
            this.lightningChartUltimate5.ViewXY.ZoomToFit();
            // pCenter is computed after the fit, from the fitted ranges, so XZoomIn zooms around
            // the middle of the data as now shown.
            pCenter.X = (int)this.lightningChartUltimate5.ViewXY.XAxes[0].ValueToCoord((xAxis.Maximum - xAxis.Minimum) / 2 + xAxis.Minimum);
            pCenter.Y = (int)this.lightningChartUltimate5.ViewXY.YAxes[0].ValueToCoord((yAxis.Maximum - yAxis.Minimum) / 2 + yAxis.Minimum);
        }
        /// <summary>
        /// Performs the same rebuild as Voltage_TabItemChanged, but for the current chart.
        /// Checkboxes X4 to X6 pick the index, the chart goes into panelEx6, and the series come
        /// from the current Max, Min and Avg lists. It uses the same timeline and spacing rule, and
        /// dtMaxList must again be non-empty.
        /// </summary>
        private void Current_TabItemChanged()
        {
            int index = 0;
            // The first checked box wins in the order X4, X5, X6; with none checked the index
            // stays 0.
            if (checkBoxX4.Checked)
            {
                index = 0;
            }
            else if (checkBoxX5.Checked)
            {
                index = 1;
            }
            else if (checkBoxX6.Checked)
            {
                index = 2;
            }
            lightningChartUltimate6.Parent = panelEx6;
            this.lightningChartUltimate6.BeginUpdate();
            this.lightningChartUltimate6.ViewXY.SampleDataSeries.Clear();
            Arction.WinForms.Charting.Axes.AxisX xAxis;
            // Timestamps come from dtMaxList, the same list the voltage chart uses, so both charts
            // share one time axis and one sampling rate.
            int SampleCount = dtMaxList.Count<DateTime>();
            {
                xAxis = this.lightningChartUltimate6.ViewXY.XAxes[0];
                xAxis.ValueType = Arction.WinForms.Charting.AxisValueType.DateTime;
                xAxis.AutoFormatLabels = false;
                xAxis.LabelsTimeFormat = "yyyy/MM/dd\nHH:mm:ss";
                xAxis.DateOriginYear = dtMaxList[0].Year;
                xAxis.Title.Visible = false;
                xAxis.LabelsColor = System.Drawing.Color.Black;
                xAxis.MajorGrid.Color = System.Drawing.Color.DarkGray;
                xAxis.MajorGrid.Pattern = Arction.WinForms.Charting.LinePattern.DashLargeGap;
                xAxis.LabelsFont = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 9.5f, System.Drawing.FontStyle.Regular);
                xAxis.Maximum = xAxis.DateTimeToAxisValue(dtMaxList[SampleCount - 1]);
                xAxis.Minimum = xAxis.DateTimeToAxisValue(dtMaxList[0]);
            }
            Arction.WinForms.Charting.Axes.AxisY yAxis = this.lightningChartUltimate6.ViewXY.YAxes[0];
            {
                Arction.WinForms.Charting.Titles.AxisTitle yTitle = yAxis.Title;
                yTitle.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Times"), 10, System.Drawing.FontStyle.Bold);
                yTitle.Shadow.Style = Arction.WinForms.Charting.TextShadowStyle.Off;
                yTitle.Text = "I(A)"; // 设置纵坐标轴的标题
                yTitle.Color = System.Drawing.Color.Black;
                yAxis.LabelsColor = System.Drawing.Color.Black;
                yAxis.MajorGrid.Color = System.Drawing.Color.DarkGray;
                yAxis.MajorGrid.Pattern = Arction.WinForms.Charting.LinePattern.DashLargeGap;
                yAxis.LabelsFont = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 9.5f, System.Drawing.FontStyle.Regular);
            }
            {
                Arction.WinForms.Charting.SeriesXY.SampleDataSeries sampleDataSeries = new Arction.WinForms.Charting.SeriesXY.SampleDataSeries(this.lightningChartUltimate6.ViewXY, xAxis, yAxis);
                sampleDataSeries.PointsVisible = false;
                sampleDataSeries.LineStyle.Color = System.Drawing.Color.Red;
                sampleDataSeries.LineStyle.Width = 2;
                sampleDataSeries.Title.Visible = false;
                sampleDataSeries.Title.Text = "Max";
                sampleDataSeries.Title.Color = sampleDataSeries.LineStyle.Color;
                sampleDataSeries.ShowInLegendBox = true;
                sampleDataSeries.MouseInteraction = false;
                sampleDataSeries.MouseHighlight = Arction.WinForms.Charting.MouseOverHighlight.Toggle;
                sampleDataSeries.LimitYToStackSegment = true;
                sampleDataSeries.SampleFormat = Arction.WinForms.Charting.SampleFormat.SingleFloat;
                sampleDataSeries.SamplesSingle = dataMaxOutputIList[index].ToArray();
                sampleDataSeries.FirstSampleTimeStamp = xAxis.DateTimeToAxisValue(dtMaxList[0]);
                if (dtMaxList.Count > 1)
                {
                    // Same two-timestamp spacing rule as the voltage chart: 1 divided by the gap
                    // in seconds between the first two entries.
                    sampleDataSeries.SamplingFrequency = 1 / (dtMaxList[1] - dtMaxList[0]).TotalSeconds;
                }
                this.lightningChartUltimate6.ViewXY.SampleDataSeries.Add(sampleDataSeries);

                sampleDataSeries = new Arction.WinForms.Charting.SeriesXY.SampleDataSeries(this.lightningChartUltimate6.ViewXY, xAxis, yAxis);
                sampleDataSeries.PointsVisible = false;
                sampleDataSeries.LineStyle.Color = System.Drawing.Color.Blue;
                sampleDataSeries.LineStyle.Width = 2;
                sampleDataSeries.Title.Visible = false;
                sampleDataSeries.Title.Text = "Min";
                sampleDataSeries.Title.Color = sampleDataSeries.LineStyle.Color;
                sampleDataSeries.ShowInLegendBox = true;
                sampleDataSeries.MouseInteraction = false;
                sampleDataSeries.MouseHighlight = Arction.WinForms.Charting.MouseOverHighlight.Toggle;
                sampleDataSeries.LimitYToStackSegment = true;
                sampleDataSeries.SampleFormat = Arction.WinForms.Charting.SampleFormat.SingleFloat;
                sampleDataSeries.SamplesSingle = dataMinOutputIList[index].ToArray();
                sampleDataSeries.FirstSampleTimeStamp = xAxis.DateTimeToAxisValue(dtMaxList[0]);
                if (dtMaxList.Count > 1)
                {
                    sampleDataSeries.SamplingFrequency = 1 / (dtMaxList[1] - dtMaxList[0]).TotalSeconds;
                }
                this.lightningChartUltimate6.ViewXY.SampleDataSeries.Add(sampleDataSeries);

                sampleDataSeries = new Arction.WinForms.Charting.SeriesXY.SampleDataSeries(this.lightningChartUltimate6.ViewXY, xAxis, yAxis);
                sampleDataSeries.PointsVisible = false;
                sampleDataSeries.LineStyle.Color = System.Drawing.Color.Green;
                sampleDataSeries.LineStyle.Width = 2;
                sampleDataSeries.Title.Visible = false;
                sampleDataSeries.Title.Text = "Avg";
                sampleDataSeries.Title.Color = sampleDataSeries.LineStyle.Color;
                sampleDataSeries.ShowInLegendBox = true;
                sampleDataSeries.MouseInteraction = false;
                sampleDataSeries.MouseHighlight = Arction.WinForms.Charting.MouseOverHighlight.Toggle;
                sampleDataSeries.LimitYToStackSegment = true;
                sampleDataSeries.SampleFormat = Arction.WinForms.Charting.SampleFormat.SingleFloat;
                sampleDataSeries.SamplesSingle = dataAvgOutputIList[index].ToArray();
                sampleDataSeries.FirstSampleTimeStamp = xAxis.DateTimeToAxisValue(dtMaxList[0]);
                if (dtMaxList.Count > 1)
                {
                    sampleDataSeries.SamplingFrequency = 1 / (dtMaxList[1] - dtMaxList[0]).TotalSeconds;
                }
                this.lightningChartUltimate6.ViewXY.SampleDataSeries.Add(sampleDataSeries);
            }
            this.lightningChartUltimate6.EndUpdate();
            this.lightningChartUltimate6.ViewXY.ZoomToFit();
            // The center comes from the fitted axes, ready for XZoomIn.
            pCenter.X = (int)this.lightningChartUltimate6.ViewXY.XAxes[0].ValueToCoord((xAxis.Maximum - xAxis.Minimum) / 2 + xAxis.Minimum);
            pCenter.Y = (int)this.lightningChartUltimate6.ViewXY.YAxes[0].ValueToCoord((yAxis.Maximum - yAxis.Minimum) / 2 + yAxis.Minimum);
        }

        /// <summary>
        /// Any voltage checkbox change rebuilds the whole voltage chart, whether or not its tab is
        /// selected. It also overwrites pCenter with that chart's center.
        /// </summary>
        private void checkBoxU_CheckedChanged(object sender, EventArgs e)
        {
            Voltage_TabItemChanged();
        }
        /// <summary>
        /// Counterpart for the current checkboxes; it likewise rebuilds the current chart and
        /// resets pCenter from it.
        /// </summary>
        private void checkBoxI_CheckedChanged(object sender, EventArgs e)
        {
            Current_TabItemChanged();
        }

        #endregion
        /// <summary>
        /// Zooms the chart on the selected tab by a factor of 2 around pCenter. pCenter is a pixel
        /// position computed by whichever handler last ran, normally the latest tab switch or
        /// checkbox change. If the selected tab is none of the eight, nothing is zoomed.
        /// </summary>
        public void XZoomIn()
        {
            if (superTabControl1.SelectedTab == superTabItem1)
            {
                // Every branch makes the same call with the same arguments; only the chart
                // differs.
                this.lightningChartUltimate1.ViewXY.ZoomByFactor(pCenter, 2, true, false, true);
            }
            else if (superTabControl1.SelectedTab == superTabItem2)
            {
                this.lightningChartUltimate2.ViewXY.ZoomByFactor(pCenter, 2, true, false, true);
            }
            else if (superTabControl1.SelectedTab == superTabItem3)
            {
                this.lightningChartUltimate3.ViewXY.ZoomByFactor(pCenter, 2, true, false, true);
            }
            else if (superTabControl1.SelectedTab == superTabItem4)
            {
                this.lightningChartUltimate4.ViewXY.ZoomByFactor(pCenter, 2, true, false, true);
            }
            else if (superTabControl1.SelectedTab == superTabItem5)
            {
                this.lightningChartUltimate5.ViewXY.ZoomByFactor(pCenter, 2, true, false, true);
            }
            else if (superTabControl1.SelectedTab == superTabItem6)
            {
                this.lightningChartUltimate6.ViewXY.ZoomByFactor(pCenter, 2, true, false, true);
            }
            else if (superTabControl1.SelectedTab == superTabItem7)
            {
                this.lightningChartUltimate7.ViewXY.ZoomByFactor(pCenter, 2, true, false, true);
            }
            else if (superTabControl1.SelectedTab == superTabItem8)
            {
                this.lightningChartUltimate8.ViewXY.ZoomByFactor(pCenter, 2, true, false, true);
            }
        }
    }
}
