/*
 * Handles mouse tracking and the right-click menu on the logger chart, fills the quantity combo
 * boxes and tabs from the header lines in aryLineTop, reads units out of those headers, and tracks
 * Y zoom limits. aryLineTop must be loaded before fill_combobox or the unit lookups run, since all
 * of them scan it. Mouse moves pick the series sample nearest the cursor and label it in an
 * annotation. Tab changes dispatch to per-tab refresh methods. Y range changes update zoomFactorY
 * and the zoom menu state in Form_main.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;


using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Security.Cryptography;
using System.Linq;
using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Annotations;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.Views.ViewXY;


namespace PQA
{
    public partial class Form_logger : Form
    {
        #region event handlers

        /// <summary>
        /// Looks up each sample series' nearest sample to the cursor, keeps the one whose value is
        /// closest to the cursor's Y value, and labels it with its time and value, or hides the
        /// annotations when it is too far away.
        /// </summary>
        private void lightningChartUltimate1_MouseMove(object sender, MouseEventArgs e)
        {
            // Nothing is done unless at least one series exists and the first series has points;
            // other series are not checked for points.
            if (lightningChartUltimate1.ViewXY.SampleDataSeries.Count == 0)
                return;
            if (lightningChartUltimate1.ViewXY.SampleDataSeries[0].PointCount == 0)
                return;

            // yVs holds one nearest Y value per series, indexed by series number, with room for
            // eight series.
            double[] yVs = new double[8];
            double xV = 0;
            double yV = 0;
            int nearestSampleIndex;
            // The closest-value search starts from yVs[0], which is still 0, so the first series
            // counts as closest only if it is at least as near to the cursor as zero.
            double tempyV = yVs[0];
            int lineIndex = 0;

            // The major ticks of Y axis 0 are read once here; only their first two values are
            // used, to set the distance limit below.
            double[] majorTicks = lightningChartUltimate1.ViewXY.YAxes[0].GetMajorTicks();
            int height = this.lightningChartUltimate1.Height;

            // yV is the cursor's Y pixel converted to a value on Y axis 0, and every series'
            // nearest value is compared against it on that scale.
            lightningChartUltimate1.ViewXY.YAxes[0].CoordToValue(e.Y, out yV, true);

            int nChannel = 0;

            for (int iSeries = 0; iSeries < lightningChartUltimate1.ViewXY.SampleDataSeries.Count; iSeries++)
            {
                // Each series reports its nearest sample's X, Y and index for the cursor point;
                // only the Y values are kept per series, while xV and the index are overwritten
                // each time.
                lightningChartUltimate1.ViewXY.SampleDataSeries[iSeries].SolveNearestSampleByCoord(e.X, e.Y, out xV, out yVs[iSeries], out nearestSampleIndex);
                // Every series is compared and annotation 0 is used. Using <= means a later series
                // wins a tie.
                if (Math.Abs(yVs[iSeries] - yV) <= Math.Abs(tempyV - yV))
                {
                    tempyV = yVs[iSeries];
                    lineIndex = iSeries;
                }
            }

            double dif = 0;
            if (majorTicks.Length > 2)
                dif = majorTicks[1] - majorTicks[0];

            // The tooltip shows only when the nearest sample lies within a fifth of a major tick
            // step. For example, ticks 0, 50, 100 give dif 50 and a limit of 10, so a cursor at 73
            // shows the sample at 80 but hides the one at 85. With fewer than three ticks dif
            // stays 0, and only an exact hit shows it.
            if (Math.Abs(tempyV - yV) > dif / 5)
            {
                lightningChartUltimate1.ViewXY.Annotations[0].Visible = false;
                // Annotation 1 may not exist, so its count is checked before it is touched.
                if (lightningChartUltimate1.ViewXY.Annotations.Count > 1)
                    lightningChartUltimate1.ViewXY.Annotations[1].Visible = false;
                return;
            }

            AnnotationXY curAnnotation;
            if (nChannel == 0)
            {
                // Annotation 0 is shown and annotation 1, when present, is hidden, so only one
                // label is visible at a time.
                lightningChartUltimate1.ViewXY.Annotations[0].Visible = true;
                if (lightningChartUltimate1.ViewXY.Annotations.Count > 1)
                    lightningChartUltimate1.ViewXY.Annotations[1].Visible = false;
                curAnnotation = lightningChartUltimate1.ViewXY.Annotations[0];
            }
            else
            {
                lightningChartUltimate1.ViewXY.Annotations[0].Visible = false;
                lightningChartUltimate1.ViewXY.Annotations[1].Visible = true;
                curAnnotation = lightningChartUltimate1.ViewXY.Annotations[1];
            }
            // Batching the annotation edits gives a single redraw instead of one per property.
            lightningChartUltimate1.BeginUpdate();
            // The annotation follows the chosen series' Y axis, so TargetAxisValues.Y is read on
            // the same scale as tempyV.
            curAnnotation.AssignYAxisIndex = lightningChartUltimate1.ViewXY.SampleDataSeries[lineIndex].AssignYAxisIndex;
            // The label box is placed at a fixed offset of 0, 40 from the point it marks.
            curAnnotation.LocationRelativeOffset = new PointFloatXY(0, 40);
            // The marked point is xV from the search loop together with tempyV, the closest Y
            // value found.
            curAnnotation.TargetAxisValues.X = xV;
            curAnnotation.TargetAxisValues.Y = tempyV;
            // The label is the X value read as a date and time, then the Y value with three
            // decimals, so 12.3456 shows as 12.346; the / and : in the pattern become the current
            // culture's separators.
            curAnnotation.Text = lightningChartUltimate1.ViewXY.XAxes[0].AxisValueToDateTime(xV).ToString("yyyy/MM/dd HH:mm:ss") + " " + tempyV.ToString("0.000");
            curAnnotation.Visible = true;
            lightningChartUltimate1.EndUpdate();

        }

        /// <summary>
        /// Only a right-button release opens the bPopup menu at the cursor; other buttons are
        /// ignored.
        /// </summary>
        private void lightningChartUltimate1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                Point point = new Point(e.X, e.Y);
                // PopupMenu takes screen coordinates, so the chart-relative mouse point is
                // converted first.
                point = lightningChartUltimate1.PointToScreen(point);


                bPopup.PopupMenu(point);
            }
        }

        //***************************************/
        private void fill_combobox()
        {
            // Scans the header lines, adds each logged quantity once to the combo box of its tab,
            // and then shows every tab that received an entry. The be_ flags record which tabs got
            // something; be_h and be_pq are never set here, so superTabItem11 and superTabItem12
            // are not shown by this method.
            bool be_sha = false, be = false, be_supv = false, be_h = false, be_dpf = false, be_n = false, be_ip = false, be_iq = false, be_si = false, be_en = false, be_pq = false, be_pfs = false;

            // A header counts only if it also contains L1, so each harmonic order is counted once
            // on that phase. For example, 40 L1 headers holding log_items[18] give nHarmCount2 =
            // 40.
            int nHarmCount2 = 0;
            int nHarmCount = 0;
            foreach (string line in aryLineTop)
            {
                if (line.Contains(log_items[18]) && line.Contains("L1"))
                    nHarmCount2++;
                if (line.Contains(log_items[19]) && line.Contains("L1"))
                    nHarmCount++;
            }
            int nUHarmMax = nHarmCount2;
            if (nHarmCount2 == 0)
                nUHarmMax = nHarmCount;

            // fillflag collects one flag_bit per quantity already listed, and a branch runs only
            // while its bit is clear. Some branches share a bit, and then the first matching
            // header of the pair is the one listed.
            int fillflag = 0;
            // Items are appended and tabs are only ever made visible here, so the combo boxes are
            // expected to be empty on entry. Each header line feeds at most one branch, the first
            // match in this order, and the fillflag bit keeps a quantity listed once even though
            // it has a header per phase.
            foreach (string line in aryLineTop)
            {
                // 填充UI内容
                if (line.Contains(log_items[33]))//2017-10-01,添加电压谐波次谐波
                {
                    // These two header kinds only set bVHarmPhase or bIHarmPhase; continue keeps
                    // such a line from also feeding any branch below.
                    bVHarmPhase = true;
                    continue;
                }
                else if (line.Contains(log_items[34]))
                {
                    bIHarmPhase = true;
                    continue;
                }

                if (line.Contains(log_items[0]) && (fillflag & flag_bit[0]) == 0)
                {
                    comboBoxEx1.Items.Add(promptInfo1);
                    fillflag |= flag_bit[0];//置位
                    be_sha = true;
                }
                else if (line.Contains(log_items[35]) && (fillflag & flag_bit[28]) == 0) // 2017-10-01 添加 U峰值	Upk
                {
                    comboBoxEx1.Items.Add("Upk");
                    fillflag |= flag_bit[28];//置位
                    be_sha = true;
                }
                else if (line.Contains(log_items[1]) && (fillflag & flag_bit[1]) == 0)
                {
                    comboBoxEx1.Items.Add(promptInfo2);
                    fillflag |= flag_bit[1];
                    be_sha = true;
                }
                else if (line.Contains(log_items[2]) && (fillflag & flag_bit[18]) == 0)
                {
                    // This branch lists promptInfo3 followed by U harm 1 to nUHarmMax and sets bit
                    // 18, so a later log_items[18] header adds no second set. With nUHarmMax 3 the
                    // list is promptInfo3, U harm 1, U harm 2, U harm 3.
                    comboBoxEx6.Items.Add(promptInfo3);
                    fillflag |= flag_bit[18];
                    for (int j = 1; j < nUHarmMax + 1; j++)
                        comboBoxEx6.Items.Add("U harm " + j.ToString());
                    be_n = true;
                }
                else if (line.Contains(log_items[3]) && (fillflag & flag_bit[3]) == 0)
                {
                    comboBoxEx5.Items.Add(promptInfo4);
                    fillflag |= flag_bit[3];
                    be_supv = true;
                }
                else if (line.Contains(log_items[4]) && (fillflag & flag_bit[4]) == 0)
                {
                    comboBoxEx5.Items.Add(promptInfo5);
                    fillflag |= flag_bit[4];
                    be_supv = true;
                }
                else if (line.Contains(log_items[5]) && (fillflag & flag_bit[5]) == 0)
                {
                    comboBoxEx1.Items.Add(promptInfo6);
                    fillflag |= flag_bit[5];
                    be_sha = true;
                }
                else if (line.Contains(log_items[6]) && (fillflag & flag_bit[6]) == 0)
                {
                    comboBoxEx2.Items.Add(promptInfo7);
                    fillflag |= flag_bit[6];
                    be = true;
                }
                else if (line.Contains(log_items[36]) && (fillflag & flag_bit[29]) == 0) // 2017-10-01 添加 I峰值	Ipk
                {
                    comboBoxEx2.Items.Add("Ipk");
                    fillflag |= flag_bit[29];//置位
                    be = true;
                }
                else if (line.Contains(log_items[7]) && (fillflag & flag_bit[7]) == 0)
                {
                    comboBoxEx2.Items.Add(promptInfo8);
                    fillflag |= flag_bit[7];
                    be = true;
                }
                else if (line.Contains(log_items[8]) && (fillflag & flag_bit[19]) == 0) //一个数据窗口（UI charts）显示一种类型的谐波
                {
                    comboBoxEx7.Items.Add(promptInfo9);
                    for (int j = 1; j < nUHarmMax + 1; j++)
                        comboBoxEx7.Items.Add("I harm " + j.ToString());
                    fillflag |= flag_bit[19];
                    be_ip = true;
                }
                else if (line.Contains(log_items[9]) && (fillflag & flag_bit[9]) == 0)
                {
                    comboBoxEx5.Items.Add(promptInfo10);
                    fillflag |= flag_bit[9];
                    be_supv = true;
                }
                else if (line.Contains(log_items[10]) && (fillflag & flag_bit[10]) == 0)
                {
                    comboBoxEx5.Items.Add(promptInfo11);
                    fillflag |= flag_bit[10];
                    be_supv = true;
                }
                else if (line.Contains(log_items[11]) && (fillflag & flag_bit[11]) == 0)
                {
                    comboBoxEx2.Items.Add(promptInfo12);
                    fillflag |= flag_bit[11];
                    be = true;
                }
                else if (line.Contains(log_items[15]) && (fillflag & flag_bit[15]) == 0)
                {
                    comboBoxEx4.Items.Add("TPF");
                    fillflag |= flag_bit[15];
                    be_pfs = true;
                }
                else if (line.Contains(log_items[16]) && (fillflag & flag_bit[16]) == 0)
                {
                    comboBoxEx4.Items.Add("DPF");
                    fillflag |= flag_bit[16];
                    be_pfs = true;
                }
                else if (line.Contains(log_items[29]) && (fillflag & flag_bit[15]) == 0)
                {
                    // PF shares bit 15 with TPF, so it is listed only when no TPF header came
                    // earlier, and the reverse also holds.
                    comboBoxEx4.Items.Add("PF");
                    fillflag |= flag_bit[15];
                    be_pfs = true;
                }
                else if (line.Contains(log_items[30]) && (fillflag & flag_bit[16]) == 0)
                {
                    // cosΦ shares bit 16 with DPF, so only the first of the two is listed.
                    comboBoxEx4.Items.Add("cosΦ");
                    fillflag |= flag_bit[16];
                    be_pfs = true;
                }
                else if (line.Contains(log_items[17]) && (fillflag & flag_bit[17]) == 0)
                {
                    comboBoxEx3.Items.Add(promptInfo13);
                    fillflag |= flag_bit[17];
                    be_dpf = true;
                }
                else if (line.Contains(log_items[18]) && (fillflag & flag_bit[18]) == 0)
                {
                    // This branch runs only when no log_items[2] header came first; the list then
                    // holds the harmonic orders without a promptInfo3 entry at the top.
                    fillflag |= flag_bit[18];
                    for (int j = 1; j < nUHarmMax + 1; j++)
                        comboBoxEx6.Items.Add("U harm " + j.ToString());
                    be_n = true;
                }
                else if (line.Contains(log_items[19]) && (fillflag & flag_bit[19]) == 0)
                {
                    // As for voltage, this branch runs only when no log_items[8] header came
                    // first, and it adds no promptInfo9 entry.
                    for (int j = 1; j < nUHarmMax + 1; j++)
                        comboBoxEx7.Items.Add("I harm " + j.ToString());
                    fillflag |= flag_bit[19];
                    be_ip = true;
                }
                else if (line.Contains(log_items[20]) && (fillflag & flag_bit[20]) == 0)
                {
                    // Interharmonic entries are numbered from 0 to nUHarmMax - 1, unlike the
                    // harmonic lists, which start at 1. nUHarmMax 3 gives U interharm 0, 1, 2.
                    for (int j = 0; j < nUHarmMax; j++)
                        comboBoxEx8.Items.Add("U interharm " + j.ToString());
                    fillflag |= flag_bit[20];
                    be_iq = true;
                }
                else if (line.Contains(log_items[21]) && (fillflag & flag_bit[21]) == 0)
                {
                    for (int j = 0; j < nUHarmMax; j++)
                        comboBoxEx9.Items.Add("I interharm " + j.ToString());
                    fillflag |= flag_bit[21];
                    be_si = true;
                }
                else if (line.Contains(log_items[26]) && (fillflag & flag_bit[22]) == 0)
                {
                    // log_items[26] to [28] share bits 22 to 24 with log_items[22] to [24], and
                    // each pair adds the same promptInfo entry. bNewEnergy becomes true only when
                    // one of these headers comes before the older header that shares its bit.
                    bNewEnergy = true;
                    comboBoxEx10.Items.Add(promptInfo18);
                    fillflag |= flag_bit[22];
                    be_en = true;
                }
                else if (line.Contains(log_items[27]) && (fillflag & flag_bit[23]) == 0)
                {
                    bNewEnergy = true;
                    comboBoxEx10.Items.Add(promptInfo19);
                    fillflag |= flag_bit[23];
                    be_en = true;
                }
                else if (line.Contains(log_items[28]) && (fillflag & flag_bit[24]) == 0)
                {
                    bNewEnergy = true;
                    comboBoxEx10.Items.Add(promptInfo20);
                    fillflag |= flag_bit[24];
                    be_en = true;
                }
                else if (line.Contains(log_items[22]) && (fillflag & flag_bit[22]) == 0)
                {
                    comboBoxEx10.Items.Add(promptInfo18);
                    fillflag |= flag_bit[22];
                    be_en = true;
                }
                else if (line.Contains(log_items[23]) && (fillflag & flag_bit[23]) == 0)
                {
                    comboBoxEx10.Items.Add(promptInfo19);
                    fillflag |= flag_bit[23];
                    be_en = true;
                }
                else if (line.Contains(log_items[24]) && (fillflag & flag_bit[24]) == 0)
                {
                    comboBoxEx10.Items.Add(promptInfo20);
                    fillflag |= flag_bit[24];
                    be_en = true;
                }
                else if (line.Contains(log_items[25]) && (fillflag & flag_bit[25]) == 0)
                {
                    comboBoxEx4.Items.Add("tanΦ");
                    fillflag |= flag_bit[25];
                    be_pfs = true;
                }
                else if (line.Contains(log_items[12]) && (fillflag & flag_bit[12]) == 0)
                {
                    // The text before '(' must equal log_items[12] exactly. A line that only
                    // contains it matches this branch but adds nothing and leaves bit 12 clear, so
                    // the line feeds no later branch, and a later exact header can still add the
                    // entry.
                    string[] ss = line.Split('(');
                    if (ss[0] == log_items[12])//频率偏差
                    {
                        comboBoxEx4.Items.Add(promptInfo21);
                        fillflag |= flag_bit[12];
                        be_pfs = true;
                    }
                }
                else if (line.Contains(log_items[13]) && (fillflag & flag_bit[13]) == 0)
                {
                    string[] ss = line.Split('(');
                    if (ss[0] == log_items[13])
                    {
                        comboBoxEx4.Items.Add(promptInfo22);
                        fillflag |= flag_bit[13];
                        be_pfs = true;
                    }
                }
                else if (line.Contains(log_items[14]) && (fillflag & flag_bit[14]) == 0)
                {
                    string[] ss = line.Split('(');
                    if (ss[0] == log_items[14])
                    {
                        comboBoxEx4.Items.Add(promptInfo23);
                        fillflag |= flag_bit[14];
                        be_pfs = true;
                    }
                }
            }

            // Each tab is shown when the loop above put at least one entry into its combo box.
            if (be_sha) superTabItem1.Visible = true;
            if (be) superTabItem2.Visible = true;
            if (be_dpf) superTabItem3.Visible = true;
            if (be_pfs) superTabItem4.Visible = true;
            if (be_supv) superTabItem5.Visible = true;
            if (be_n) superTabItem6.Visible = true;
            if (be_ip) superTabItem7.Visible = true;
            if (be_iq) superTabItem8.Visible = true;
            if (be_si) superTabItem9.Visible = true;
            if (be_en) superTabItem10.Visible = true;
            if (be_pq) superTabItem11.Visible = true;
            if (be_h) superTabItem12.Visible = true;
        }
        /// <summary>
        /// Returns the unit, with its brackets, of the first header whose text before '(' equals
        /// str_item exactly. A header "X(V)" with str_item "X" gives "(V)". Returns "" when no
        /// header matches.
        /// </summary>
        private string GetParamUnit(string str_item)
        {
            string UnitOfV = "";
            int pos = 0;
            foreach (string keyVal in aryLineTop)
            {
                pos = keyVal.IndexOf('(');
                // The comparison is exact and case-sensitive on the text before the first '(', so
                // with str_item U a header Ua(V) does not match.
                if (pos != -1 && (keyVal.Substring(0, pos) == str_item)) //must equal
                {
                    // Because pos is not -1, the header has a '(' and the split has at least two
                    // parts.
                    string[] ss = keyVal.Split('(', ')');
                    // Only the text up to the first ')' or next '(' is kept, so a header X(k(V))
                    // gives (k).
                    if (ss[1] != null)
                    {
                        UnitOfV = "(" + ss[1] + ")";
                        return UnitOfV;
                    }
                }
            }
            return UnitOfV;
        }

        /// <summary>
        /// Same as GetParamUnit, but the header must also contain str_chl somewhere, so the first
        /// channel match wins.
        /// </summary>
        private string GetParamUnitChl(string str_item, string str_chl)
        {
            string UnitOfV = "";
            int pos = 0;
            foreach (string keyVal in aryLineTop)
            {
                pos = keyVal.IndexOf('(');
                // str_chl may appear anywhere in the header, the unit part included, so a short
                // channel name matches any header that contains its text.
                if (pos != -1 && (keyVal.Substring(0, pos) == str_item) && (keyVal.Contains(str_chl))) //must equal
                {
                    string[] ss = keyVal.Split('(', ')');
                    if (ss[1] != null)
                    {
                        UnitOfV = "(" + ss[1] + ")";
                        return UnitOfV;
                    }
                }
            }
            return UnitOfV;
        }
        /// <summary>
        /// A null list is ignored and null items are skipped. The list is always left empty
        /// afterwards.
        /// </summary>
        public static void DisposeAllAndClear<T>(List<T> list) where T : IDisposable
        {
            if (list == null)
                return;

            foreach (var item in list)
            {
                // The constraint already makes every T disposable, so this cast only filters out
                // null items.
                var disposable = item as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
            list.Clear();
        }
        /// <summary>
        /// Stores the selected tab in selectItem and calls the refresh method for that tab. Tabs 11
        /// and 12, or any other tab, match no branch and trigger no call.
        /// </summary>
        private void superTabControl1_SelectedTabChanged(object sender, SuperTabStripSelectedTabChangedEventArgs e)
        {
            selectItem = superTabControl1.SelectedTab;
            if (selectItem.Equals(superTabItem1))
            {
                superTabItem1_changed();
            }
            else if (superTabControl1.SelectedTab.Equals(superTabItem2))
            {
                superTabItem2_changed();
            }
            else if (superTabControl1.SelectedTab.Equals(superTabItem3))
            {
                superTabItem3_changed();
            }
            else if (superTabControl1.SelectedTab.Equals(superTabItem4))//PF+freq.dev
            {
                // tabControlSelect changes only for tabs 4 and 10. Other tabs leave the previous
                // value in place.
                tabControlSelect = 4;
                superTabItem4_changed();
            }

            else if (superTabControl1.SelectedTab.Equals(superTabItem5))//unblances+flicker
            {
                superTabItem5_changed();
            }
            else if (superTabControl1.SelectedTab.Equals(superTabItem6))//U_harmonics
            {
                superTabItem6_changed();
            }
            else if (superTabControl1.SelectedTab.Equals(superTabItem7))//I_harmonics
            {
                superTabItem7_changed();
            }
            else if (superTabControl1.SelectedTab.Equals(superTabItem8))//U_interharmonics
            {
                superTabItem8_changed();
            }
            else if (superTabControl1.SelectedTab.Equals(superTabItem9))//I_interharmonics
            {
                superTabItem9_changed();
            }
            else if (superTabControl1.SelectedTab.Equals(superTabItem10))//Energy
            {
                tabControlSelect = 10;
                superTabItem10_changed();
            }
        }

        #endregion

        /// <summary>
        /// Recomputes zoomFactorY from the new Y range, then turns the Y zoom-in and zoom-out items
        /// in Form_main and the bYZoomIn and bYZoomOut flags on or off.
        /// </summary>
        private void yAxis1_RangeChanged(object sender, RangeChangedEventArgs e)
        {

            // With equal initial limits the factor becomes infinite, or NaN when the new span is
            // also zero. Infinity disables zoom-out, while NaN fails both tests and leaves both
            // items enabled.
            var a = lightningChartUltimate1;
            if (a != null)
            {
                // The zoom factor is the new Y span over the initial span. Initial 0..100 and new
                // 20..30 give 0.1, and 0..1100 gives 11.
                zoomFactorY = (e.NewMax - e.NewMin) / (yMaxInitial - yMinInitial);
                // Zoom-in is disabled once the visible span is below a tenth of the initial span.
                // The Form_main menu and the local flag are kept in step.
                if (zoomFactorY < .1)
                {
                    Form_main.main.SetMenuYZoomIn(false);
                    bYZoomIn = false;
                }
                else
                {
                    Form_main.main.SetMenuYZoomIn(true);
                    bYZoomIn = true;
                }
                // Zoom-out is disabled once the span exceeds ten times the initial span. Both
                // limits are checked on every range change, so each can turn back on.
                if (zoomFactorY > 10)
                {
                    Form_main.main.SetMenuYZoomOut(false);
                    bYZoomOut = false;
                }
                else
                {
                    Form_main.main.SetMenuYZoomOut(true);
                    bYZoomOut = true;
                }

            }

        }

    }
}
