/*
 * Shows a readout annotation for the chart sample nearest the mouse, and fills the form's
 * measurement selectors and channel check boxes. On each mouse move, the cursor's Y is turned into
 * an axis value, and the nearest sample of each eligible series is found. The sample whose value
 * lies closest to the cursor value is chosen. If it is within a fifth of the major tick spacing,
 * the annotation shows that sample's time and value; otherwise the annotations are hidden. The
 * combo-box routine reads the form's flags to choose list contents, check-box labels and which
 * boxes are enabled.
 */
using System;
using Arction.WinForms.Charting; 
using Arction.WinForms.Charting.Annotations;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.SeriesXY;
using Arction.WinForms.Charting.Views.ViewXY; 

namespace PQA
{
    public partial class Form_pqa2Folder : System.Windows.Forms.Form
    {
        #region lightningChartUltimate1_MouseMove
        /// <summary>
        /// Runs on every mouse move, so each call rebuilds the readout from the current pointer
        /// position. It uses SampleDataSeries, YAxes[0], XAxes[0] and Annotations[0], plus
        /// Annotations[1] in the lower half of the two-panel layout.
        /// </summary>
        private void lightningChartUltimate1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //PQAView_MouseMove.txt
            #region
            if (lightningChartUltimate1.ViewXY.SampleDataSeries[0].PointCount == 0)
            {
                // Only series 0 is tested; an empty first series suppresses the readout even if
                // other series hold data.
                return;
            }

            double[] yValue = new double[8];
            double xValue = 0, yvalue = 0;
            int index;
            double min = double.MaxValue;
            int minIndex = 0;
            // By default the cursor value and tick spacing come from the first Y axis; the lower
            // half of the two-panel layout replaces both below.
            double[] majorTicks = lightningChartUltimate1.ViewXY.YAxes[0].GetMajorTicks();
            double height = this.lightningChartUltimate1.Height;
            lightningChartUltimate1.ViewXY.YAxes[0].CoordToValue(e.Y, out yvalue);
            //判断是否是PQAView_MouseMove.txt中第二种运行情况
            int check = 0;
            // The chart counts as a stacked two-axis layout only while it is hosted in one of
            // these two panels.
            bool twoPanel = this.lightningChartUltimate1.Parent == panelEx12
                || this.lightningChartUltimate1.Parent == panelEx14;
            if (twoPanel)
            {
                // The split is at half the control's pixel height, so a pointer below the midpoint
                // reads against the second Y axis.
                if (e.Y > height / 2)
                {
                    lightningChartUltimate1.ViewXY.YAxes[1].CoordToValue(e.Y, out yvalue);
                    majorTicks = lightningChartUltimate1.ViewXY.YAxes[1].GetMajorTicks();
                    //判断是否是PQAView_MouseMove.txt中第二种运行情况
                    check = 1;
                }
            }
            for (int i = 0; i < lightningChartUltimate1.ViewXY.SampleDataSeries.Count; i++)
            {
                if ((check == 1 && i % 2 == 0) || (check == 0 && i % 2 == 1 && twoPanel))
                {
                }
                else
                {
                    // Series alternate between axes: even indices are searched for the upper half,
                    // odd indices for the lower half. Outside the two-panel layout every series
                    // is searched.
                    lightningChartUltimate1.ViewXY.SampleDataSeries[i].SolveNearestSampleByCoord(e.X, e.Y, out xValue, out yValue[i], out index);
                    // min starts at double.MaxValue, so the first searched series always wins;
                    // with <=, a later series wins a tie.
                    if (Math.Abs(yValue[i] - yvalue) <= Math.Abs(min - yvalue))
                    {
                        min = yValue[i];
                        minIndex = i;
                    }
                }
            }
            Arction.WinForms.Charting.Annotations.AnnotationXY ann;
            double dou = 0;
            if (majorTicks.Length > 2)
            {
                // Spacing comes from the first two major ticks, and needs more than two ticks.
                // Example: ticks 0, 10, 20 give spacing 10 and a threshold of 2, so a cursor value
                // of 13 shows a sample at 12 but hides one at 16. With two or fewer ticks the
                // spacing stays 0, and only an exact match shows.
                dou = majorTicks[1] - majorTicks[0];
            }
            //判断是否移动到数据附近,此处选择的阈值为1/5坐标轨之间的间距
            if (Math.Abs(min - yvalue) > dou / 5)
            {
                lightningChartUltimate1.ViewXY.Annotations[0].Visible = false;
                // The second annotation is optional here, so it is only touched when it exists.
                if (lightningChartUltimate1.ViewXY.Annotations.Count > 1)
                {
                    lightningChartUltimate1.ViewXY.Annotations[1].Visible = false;
                }
                return;
            }
            else
            {
                // The upper or single panel uses the first annotation and hides the second, so
                // only one readout is visible at a time.
                if (check == 0)
                {
                    lightningChartUltimate1.ViewXY.Annotations[0].Visible = true;
                    if (lightningChartUltimate1.ViewXY.Annotations.Count > 1)
                    {
                        lightningChartUltimate1.ViewXY.Annotations[1].Visible = false;
                    }
                    ann = lightningChartUltimate1.ViewXY.Annotations[0];
                }
                else
                {
                    // The lower-half case indexes Annotations[1] directly, so the two-panel layout
                    // needs at least two annotations.
                    lightningChartUltimate1.ViewXY.Annotations[0].Visible = false;
                    lightningChartUltimate1.ViewXY.Annotations[1].Visible = true;
                    ann = lightningChartUltimate1.ViewXY.Annotations[1];
                }
            }

            // Batching the property changes between BeginUpdate and EndUpdate lets the chart
            // redraw once instead of after each assignment.
            lightningChartUltimate1.BeginUpdate();
            // The annotation takes the chosen series' Y axis, so its target Y value is read on the
            // same axis as the sample it points to.
            ann.AssignYAxisIndex = lightningChartUltimate1.ViewXY.SampleDataSeries[minIndex].AssignYAxisIndex;
            //设定注释相对目标点偏移，横坐标偏移0像素，纵坐标偏移40像素
            ann.LocationRelativeOffset = new Arction.WinForms.Charting.PointFloatXY(0, 40);
            ann.TargetAxisValues.X = xValue;
            ann.TargetAxisValues.Y = min;
            if (twoPanel)
            {
                // The two-panel layout adds milliseconds to the time. The value printed is the
                // nearest sample's, to three decimals.
                ann.Text = lightningChartUltimate1.ViewXY.XAxes[0].AxisValueToDateTime(xValue).ToString("yyyy/MM/dd HH:mm:ss:fff") + " " + min.ToString("0.000");
            }
            else
            {
                // The single-panel readout prints time to whole seconds and the value to three
                // decimals.
                ann.Text = lightningChartUltimate1.ViewXY.XAxes[0].AxisValueToDateTime(xValue).ToString("yyyy/MM/dd HH:mm:ss") + " " + min.ToString("0.000");
            }
            //显示注释
            ann.Visible = true;
            lightningChartUltimate1.EndUpdate();
            #endregion
        }
        #endregion

        #region fillCombobox
        /// <summary>
        /// Items are appended, not replaced, so calling this more than once duplicates every list
        /// entry.
        /// </summary>
        private void fillCombobox()
        {
            comboBoxEx_V.Items.Add("U rms");
            comboBoxEx_V.Items.Add("U pk");
            comboBoxEx_V.Items.Add("U dc");
            comboBoxEx_V.Items.Add("U cf");
            comboBoxEx_V.Items.Add("U fund");
            comboBoxEx_V.Items.Add("U angle");
            comboBoxEx_I.Items.Add("I rms");
            comboBoxEx_I.Items.Add("I pk");
            comboBoxEx_I.Items.Add("I dc");
            comboBoxEx_I.Items.Add("I cf");
            comboBoxEx_I.Items.Add("I fund");
            comboBoxEx_I.Items.Add("I angle");
            // Both power branches append to the same list. If both flags are set, both sets are
            // added, with the seven-entry set first.
            if (bPowerT)
            {
                comboBoxEx_Power.Items.Add("P");
                comboBoxEx_Power.Items.Add("S");
                comboBoxEx_Power.Items.Add("Q1");
                comboBoxEx_Power.Items.Add("Q");
                comboBoxEx_Power.Items.Add("PF");
                comboBoxEx_Power.Items.Add("cosΦ");
                comboBoxEx_Power.Items.Add("tanΦ");
            }
            // This set is the one above without Q.
            if (bPower1)
            {
                comboBoxEx_Power.Items.Add("P");
                comboBoxEx_Power.Items.Add("S");
                comboBoxEx_Power.Items.Add("Q1");
                comboBoxEx_Power.Items.Add("PF");
                comboBoxEx_Power.Items.Add("cosΦ");
                comboBoxEx_Power.Items.Add("tanΦ");
            }
            comboBoxEx_Energy.Items.Add("Energy(Wh)");
            comboBoxEx_Energy.Items.Add("Energy(VAh)");
            comboBoxEx_Energy.Items.Add("Energy(varh)");
            comboBoxEx_Signal.Items.Add("Mains Signaling 1%");
            comboBoxEx_Signal.Items.Add("Mains Signaling 1V3s");
            comboBoxEx_Signal.Items.Add("Mains Signaling 2%");
            comboBoxEx_Signal.Items.Add("Mains Signaling 2V3s");
            comboBoxEx_Signal.Items.Add("Half Cyde Voltage");
            comboBoxEx_Signal.Items.Add("Half Cyde Current");
            // Relabels four groups of three check boxes with line-to-line names, while leaving
            // their enabled state to the checks below.
            if (bShow12)
            {
                checkBoxX1.Text = "L12";
                checkBoxX43.Text = "L12";
                checkBoxX32.Text = "L12";
                checkBoxX46.Text = "L12";
                checkBoxX2.Text = "L23";
                checkBoxX42.Text = "L23";
                checkBoxX31.Text = "L23";
                checkBoxX45.Text = "L23";
                checkBoxX3.Text = "L31";
                checkBoxX44.Text = "L31";
                checkBoxX33.Text = "L31";
                checkBoxX47.Text = "L31";
            }
            // Entries 1 to 3 of bChlExit each disable that channel's boxes across the groups;
            // entry 0 is not consulted here.
            if (!bChlExit[1])
            {
                checkBoxX2.Enabled = false;
                checkBoxX11.Enabled = false;
                checkBoxX42.Enabled = false;
                checkBoxX31.Enabled = false;
                checkBoxX38.Enabled = false;
                checkBoxX45.Enabled = false;
                checkBoxX29.Enabled = false;
                checkBoxX78.Enabled = false;
            }
            if (!bChlExit[2])
            {
                checkBoxX3.Enabled = false;
                checkBoxX13.Enabled = false;
                checkBoxX44.Enabled = false;
                checkBoxX33.Enabled = false;
                checkBoxX40.Enabled = false;
                checkBoxX47.Enabled = false;
                checkBoxX35.Enabled = false;
                checkBoxX80.Enabled = false;
            }
            if (!bChlExit[3])
            {
                checkBoxX4.Enabled = false;
                checkBoxX14.Enabled = false;
                checkBoxX34.Enabled = false;
                checkBoxX41.Enabled = false;
                checkBoxX48.Enabled = false;
                checkBoxX36.Enabled = false;
                checkBoxX81.Enabled = false;
            }
            // Only power channel 0 also clears the Checked state, so its boxes cannot stay
            // selected while disabled. The other channels only lose Enabled.
            if (!bChlExitOfPower[0])
            {
                checkBoxX22.Enabled = false;
                checkBoxX60.Enabled = false;
                checkBoxX22.Checked = false;
                checkBoxX60.Checked = false;
            }
            if (!bChlExitOfPower[1])
            {
                checkBoxX21.Enabled = false;
                checkBoxX59.Enabled = false;
            }
            if (!bChlExitOfPower[2])
            {
                checkBoxX23.Enabled = false;
                checkBoxX61.Enabled = false;
            }
            if (!bChlExitOfPower[3])
            {
                checkBoxX24.Enabled = false;
                checkBoxX62.Enabled = false;
            }
        }
        #endregion
    }
}
