/*
 * Shares one chart control among several tab panels and, for the unbalance, voltage and current
 * harmonic and voltage and current interharmonic tabs, turns the tab's combo selection and channel
 * checkboxes into a CSV file name under folderPath. Each tab handler first moves the chart into
 * its own panel, then runs that tab's chooser only when the combo already has a selection. Each
 * chooser works the same way: it enables the channel checkboxes whose channels appear in the
 * aryLineTop entries, takes the first checked channel in a fixed order, packs three option
 * checkboxes into a flag value, and builds a y-axis title and file name. If the file exists, the
 * chooser hands everything to DealData; otherwise it blanks the chart. The choosers share the
 * chart, aryLineTop, chlLen, b2300, folderPath, strHarm1Name and strHarmPhase.
 */
namespace PQA
{
    using Arction.WinForms.Charting;
    using Arction.WinForms.Charting.Axes;
    using Arction.WinForms.Charting.SeriesXY;
    using Arction.WinForms.Charting.Views.ViewXY;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using System;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class Form_logger : Form
    {
        /// <summary>
        /// Tab handler for the unbalance tab. With no selection it only sets index 0 and does not
        /// call UnbalanceChoose itself; with a selection it redraws straight away.
        /// </summary>
        private void superTabItem5_changed()
        {
            // A control has only one parent, so assigning Parent moves the single shared chart out
            // of whichever panel held it before. Every tab handler does this first so the chart
            // shows on the active tab.
            this.lightningChartUltimate1.Parent = this.panelEx5;
            if (this.comboBoxEx5.SelectedIndex == -1)
            {
                this.comboBoxEx5.SelectedIndex = 0;
            }
            else
            {
                this.UnbalanceChoose();
            }
        }

        /// <summary>
        /// Tab handler for the voltage harmonic tab: moves the chart into panelEx6, then runs
        /// VHarmChoose only when comboBoxEx6 already has a selection.
        /// </summary>
        private void superTabItem6_changed()
        {
            this.lightningChartUltimate1.Parent = this.panelEx6;
            if (this.comboBoxEx6.SelectedIndex == -1)
            {
                this.comboBoxEx6.SelectedIndex = 0;
            }
            else
            {
                this.VHarmChoose();
            }
        }

        /// <summary>
        /// Tab handler for the current harmonic tab: moves the chart into panelEx7, then runs
        /// IHarmChoose only when comboBoxEx7 already has a selection.
        /// </summary>
        private void superTabItem7_changed()
        {
            this.lightningChartUltimate1.Parent = this.panelEx7;
            if (this.comboBoxEx7.SelectedIndex == -1)
            {
                this.comboBoxEx7.SelectedIndex = 0;
            }
            else
            {
                this.IHarmChoose();
            }
        }

        /// <summary>
        /// Tab handler for the voltage interharmonic tab: moves the chart into panelEx8, then runs
        /// VInHarmChoose only when comboBoxEx8 already has a selection.
        /// </summary>
        private void superTabItem8_changed()
        {
            this.lightningChartUltimate1.Parent = this.panelEx8;
            if (this.comboBoxEx8.SelectedIndex == -1)
            {
                this.comboBoxEx8.SelectedIndex = 0;
            }
            else
            {
                this.VInHarmChoose();
            }
        }

        /// <summary>
        /// Tab handler for the current interharmonic tab: moves the chart into panelEx9, then runs
        /// IInHarmChoose only when comboBoxEx9 already has a selection.
        /// </summary>
        private void superTabItem9_changed()
        {
            this.lightningChartUltimate1.Parent = this.panelEx9;
            if (this.comboBoxEx9.SelectedIndex == -1)
            {
                this.comboBoxEx9.SelectedIndex = 0;
            }
            else
            {
                this.IInHarmChoose();
            }
        }

        /// <summary>
        /// Tab handler for the tenth tab: same pattern, with panelEx10 and comboBoxEx10,
        /// dispatching to EnergyChoose.
        /// </summary>
        private void superTabItem10_changed()
        {
            this.lightningChartUltimate1.Parent = this.panelEx10;
            if (this.comboBoxEx10.SelectedIndex == -1)
            {
                this.comboBoxEx10.SelectedIndex = 0;
            }
            else
            {
                this.EnergyChoose();
            }
        }

        /// <summary>
        /// Maps the unbalance combo entry to one of four fixed files and y titles. It passes the
        /// literal "Unbalance" to DealData where the other choosers pass a channel name.
        /// </summary>
        private void UnbalanceChoose()
        {
            // Flag value given to DealData: 0x100, 0x10 and 1 for three option checkboxes. For
            // example, with X25 and X27 checked and X25 enabled, num is 0x101 (257).
            uint num = 0;
            if (this.checkBoxX25.Enabled && this.checkBoxX25.Checked)
            {
                num += 0x100;
            }
            if (this.checkBoxX26.Enabled && this.checkBoxX26.Checked)
            {
                num += 0x10;
            }
            // Unlike the two tests above, this one checks only Checked, so X27 counts even while
            // disabled.
            if (this.checkBoxX27.Checked)
            {
                num++;
            }
            string param = "";
            string yUnit = "";
            // Compares the item's ToString result with the prompt strings, so SelectedItem must be
            // non-null. If no prompt matches, param stays empty.
            if (this.comboBoxEx5.SelectedItem.ToString() == this.promptInfo4)
            {
                yUnit = "Uneg(%)";
                param = "VNEG.csv";
            }
            else if (this.comboBoxEx5.SelectedItem.ToString() == this.promptInfo5)
            {
                yUnit = "Uzero(%)";
                param = "VZERO.csv";
            }
            else if (this.comboBoxEx5.SelectedItem.ToString() == this.promptInfo10)
            {
                yUnit = "Ineg(%)";
                param = "INEG.csv";
            }
            else if (this.comboBoxEx5.SelectedItem.ToString() == this.promptInfo11)
            {
                yUnit = "Izero(%)";
                param = "IZERO.csv";
            }
            // folderPath is joined to the name with no separator, so it must already end with one.
            // With an empty param the path is the folder itself, and File.Exists returns false for
            // a directory, so the chart is blanked.
            if (!File.Exists(this.folderPath + param))
            {
                // BeginUpdate and EndUpdate batch the changes. Clearing both titles and all sample
                // series leaves an empty chart instead of stale data from another tab.
                this.lightningChartUltimate1.BeginUpdate();
                this.lightningChartUltimate1.Title.Text = "";
                this.lightningChartUltimate1.ViewXY.YAxes[0].Title.Text = "";
                this.lightningChartUltimate1.ViewXY.SampleDataSeries.Clear();
                this.lightningChartUltimate1.EndUpdate();
            }
            else
            {
                this.DealData("Unbalance", yUnit, param, num);
            }
        }

        /// <summary>
        /// Chooses the voltage THD file or a voltage harmonic file for one channel. Channel
        /// checkbox labels are fixed strings, and they become line-to-line names when chlLen is 3.
        /// </summary>
        private void VHarmChoose()
        {
            // Start with all four channel boxes disabled, so only channels found in aryLineTop
            // below become selectable.
            string param = "";
            this.checkBoxX32.Enabled = false;
            this.checkBoxX31.Enabled = false;
            this.checkBoxX33.Enabled = false;
            this.checkBoxX34.Enabled = false;
            if (this.comboBoxEx6.SelectedItem.ToString() == this.promptInfo3)
            {
                // Reads token [1] of each matching entry, so every entry containing "VTHD" must
                // have at least two space-separated tokens. For an entry like "VTHD L2", token [1]
                // is "L2" and checkBoxX31 is enabled.
                for (int i = 0; i < this.aryLineTop.Length; i++)
                {
                    if (this.aryLineTop[i].Contains("VTHD"))
                    {
                        string[] strArray = this.aryLineTop[i].Split(new char[] { ' ' });
                        // The L1, L2, L3 and N tests are tried in this order. A token such as
                        // "L12" contains "L1", so it enables checkBoxX32.
                        if (strArray[1].Contains("L1"))
                        {
                            this.checkBoxX32.Enabled = true;
                            // With three channels the boxes are labelled as line-to-line pairs,
                            // L12, L23 and L31, instead of L1, L2 and L3.
                            if (this.chlLen == 3)
                            {
                                this.checkBoxX32.Text = "L12";
                            }
                            else
                            {
                                this.checkBoxX32.Text = "L1";
                            }
                        }
                        else if (strArray[1].Contains("L2"))
                        {
                            this.checkBoxX31.Enabled = true;
                            if (this.chlLen == 3)
                            {
                                this.checkBoxX31.Text = "L23";
                            }
                            else
                            {
                                this.checkBoxX31.Text = "L2";
                            }
                        }
                        else if (strArray[1].Contains("L3"))
                        {
                            this.checkBoxX33.Enabled = true;
                            if (this.chlLen == 3)
                            {
                                this.checkBoxX33.Text = "L31";
                            }
                            else
                            {
                                this.checkBoxX33.Text = "L3";
                            }
                        }
                        else if (strArray[1].Contains("N"))
                        {
                            this.checkBoxX34.Enabled = true;
                            this.checkBoxX34.Text = strArray[1];
                        }
                    }
                }
            }
            else
            {
                // Harmonic mode scans entries containing "VHarmonic". Unlike the THD scan, this
                // loop stops at the first N entry.
                for (int i = 0; i < this.aryLineTop.Length; i++)
                {
                    if (this.aryLineTop[i].Contains("VHarmonic"))
                    {
                        string[] strArray = this.aryLineTop[i].Split(new char[] { ' ' });
                        if (strArray[1].Contains("L1"))
                        {
                            this.checkBoxX32.Enabled = true;
                            if (this.chlLen == 3)
                            {
                                this.checkBoxX32.Text = "L12";
                            }
                            else
                            {
                                this.checkBoxX32.Text = "L1";
                            }
                        }
                        else if (strArray[1].Contains("L2"))
                        {
                            this.checkBoxX31.Enabled = true;
                            if (this.chlLen == 3)
                            {
                                this.checkBoxX31.Text = "L23";
                            }
                            else
                            {
                                this.checkBoxX31.Text = "L2";
                            }
                        }
                        else if (strArray[1].Contains("L3"))
                        {
                            this.checkBoxX33.Enabled = true;
                            if (this.chlLen == 3)
                            {
                                this.checkBoxX33.Text = "L31";
                            }
                            else
                            {
                                this.checkBoxX33.Text = "L3";
                            }
                        }
                        else if (strArray[1].Contains("N"))
                        {
                            this.checkBoxX34.Enabled = true;
                            this.checkBoxX34.Text = strArray[1];
                            break;
                        }
                    }
                }
            }
            // Only the first checked box in the order X32, X31, X33, X34 decides the channel. In
            // THD mode or when b2300 is set, param is the box label; otherwise it is the plain
            // phase name. For example, with chlLen 3 and THD, X32 gives "L12" and the file "VTHD
            // L12.csv"; harmonic mode without b2300 gives "L1".
            if (this.checkBoxX32.Checked)
            {
                if ((this.comboBoxEx6.SelectedItem.ToString() == this.promptInfo3) || this.b2300)
                {
                    param = this.checkBoxX32.Text;
                }
                else
                {
                    param = "L1";
                }
            }
            else if (this.checkBoxX31.Checked)
            {
                if ((this.comboBoxEx6.SelectedItem.ToString() == this.promptInfo3) || this.b2300)
                {
                    param = this.checkBoxX31.Text;
                }
                else
                {
                    param = "L2";
                }
            }
            else if (this.checkBoxX33.Checked)
            {
                if ((this.comboBoxEx6.SelectedItem.ToString() == this.promptInfo3) || this.b2300)
                {
                    param = this.checkBoxX33.Text;
                }
                else
                {
                    param = "L3";
                }
            }
            else if (this.checkBoxX34.Checked)
            {
                // The N box always gives "N", whatever its label holds.
                param = "N";
            }
            // Same three-flag packing as in UnbalanceChoose, using checkBoxX28 to X30.
            uint num = 0;
            if (this.checkBoxX28.Enabled && this.checkBoxX28.Checked)
            {
                num += 0x100;
            }
            if (this.checkBoxX29.Enabled && this.checkBoxX29.Checked)
            {
                num += 0x10;
            }
            if (this.checkBoxX30.Checked)
            {
                num++;
            }
            string csvName = "";
            string yUnit = "";
            // THD mode: a single file per channel, percent units, and checkBoxHV disabled while
            // checkBoxHVf is forced on.
            if (this.comboBoxEx6.SelectedItem.ToString() == this.promptInfo3)
            {
                yUnit = "UTHD(%)";
                csvName = "VTHD " + param + ".csv";
                this.checkBoxHV.Enabled = false;
                this.checkBoxHVf.Checked = true;
            }
            else
            {
                this.checkBoxHV.Enabled = true;
                // Tries entries "U harm 1" through "U harm 51", since 0x34 is 52 and the bound is
                // exclusive. If no entry matches, csvName stays empty and the chart is blanked
                // below.
                for (int i = 1; i < 0x34; i++)
                {
                    if (this.comboBoxEx6.SelectedItem.ToString() == ("U harm " + i.ToString()))
                    {
                        // For the fundamental, and for every order when b2300 is set, the
                        // GetParamUnitChl result is placed directly after "VHarmonic" with no
                        // space. Other orders use the plain form; for example, order 3 on L2 gives
                        // "VHarmonic L2 3'th.csv".
                        if (i == 1)
                        {
                            csvName = "VHarmonic" + this.GetParamUnitChl(this.log_items[0x12], param) + " " + param + " " + i.ToString() + "'th.csv";
                            // When phase data is flagged, every file whose name contains both
                            // "VHarmPhase" and param is a match, and the last one enumerated is
                            // kept in strHarmPhase. Because this is a substring test, param "L1"
                            // also matches names containing "L12".
                            if (this.bVHarmPhase)
                            {
                                DirectoryInfo info = new DirectoryInfo(this.folderPath);
                                foreach (FileSystemInfo info2 in info.GetFileSystemInfos())
                                {
                                    FileInfo info3 = info2 as FileInfo;
                                    if (info3 == null)
                                    {
                                        continue;
                                    }
                                    string name = info3.Name;
                                    if (name.Contains("VHarmPhase") && name.Contains(param))
                                    {
                                        this.strHarmPhase = name;
                                    }
                                }
                            }
                        }
                        else if (this.b2300)
                        {
                            csvName = "VHarmonic" + this.GetParamUnitChl(this.log_items[0x12], param) + " " + param + " " + i.ToString() + "'th.csv";
                        }
                        else
                        {
                            csvName = "VHarmonic " + param + " " + i.ToString() + "'th.csv";
                        }
                        break;
                    }
                }
                // With checkBoxHV checked, the title uses the unit from GetParamUnit, and "(V)" is
                // appended when that text has no opening parenthesis. Otherwise the axis is in
                // percent.
                if (this.checkBoxHV.Checked)
                {
                    yUnit = this.promptInfo30 + this.GetParamUnit(this.log_items[0x12]);
                    // Contains<char> is the LINQ extension over the string's characters, which is
                    // why System.Linq is imported.
                    if (!yUnit.Contains<char>('('))
                    {
                        yUnit = yUnit + "(V)";
                    }
                }
                else
                {
                    yUnit = this.promptInfo30 + "(%)";
                }
                // If the folder is gone the method returns at once, before the file check, so the
                // chart keeps whatever it showed before.
                DirectoryInfo info4 = new DirectoryInfo(this.folderPath);
                if (!info4.Exists)
                {
                    return;
                }
                // Keeps the name of the last fundamental file, containing " 1'th", found for this
                // channel. This runs only in harmonic mode, so in THD mode strHarm1Name keeps its
                // earlier value.
                foreach (FileSystemInfo info5 in info4.GetFileSystemInfos())
                {
                    FileInfo info6 = info5 as FileInfo;
                    if (info6 == null)
                    {
                        continue;
                    }
                    string str3 = info6.Name;
                    if ((str3.Contains("VHarmonic") && str3.Contains(param)) && str3.Contains(" 1'th"))
                    {
                        this.strHarm1Name = str3;
                    }
                }
            }
            // A missing file, including the empty-name case, blanks the chart in the same way as
            // UnbalanceChoose.
            if (!File.Exists(this.folderPath + csvName))
            {
                this.lightningChartUltimate1.BeginUpdate();
                this.lightningChartUltimate1.Title.Text = "";
                this.lightningChartUltimate1.ViewXY.YAxes[0].Title.Text = "";
                this.lightningChartUltimate1.ViewXY.SampleDataSeries.Clear();
                this.lightningChartUltimate1.EndUpdate();
            }
            else
            {
                // Passes the channel name as DealData's first argument, together with the title,
                // file name and flags.
                this.DealData(param, yUnit, csvName, num);
            }
        }

        /// <summary>
        /// Current counterpart of VHarmChoose, using comboBoxEx7, the ITHD and IHarmonic entries,
        /// log_items[0x13], checkBoxHI and checkBoxHIf, and amperes. Channel labels are copied from
        /// the entries rather than fixed, and param takes the label in both modes.
        /// </summary>
        private void IHarmChoose()
        {
            string param = "";
            this.checkBoxX39.Enabled = false;
            this.checkBoxX38.Enabled = false;
            this.checkBoxX40.Enabled = false;
            this.checkBoxX41.Enabled = false;
            if (this.comboBoxEx7.SelectedItem.ToString() == this.promptInfo9)
            {
                for (int i = 0; i < this.aryLineTop.Length; i++)
                {
                    if (this.aryLineTop[i].Contains("ITHD"))
                    {
                        string[] strArray = this.aryLineTop[i].Split(new char[] { ' ' });
                        // Here the checkbox label is token [1] itself, so the file name uses the
                        // channel name exactly as it appears in aryLineTop.
                        if (strArray[1].Contains("L1"))
                        {
                            this.checkBoxX39.Enabled = true;
                            this.checkBoxX39.Text = strArray[1];
                        }
                        else if (strArray[1].Contains("L2"))
                        {
                            this.checkBoxX38.Enabled = true;
                            this.checkBoxX38.Text = strArray[1];
                        }
                        else if (strArray[1].Contains("L3"))
                        {
                            this.checkBoxX40.Enabled = true;
                            this.checkBoxX40.Text = strArray[1];
                        }
                        else if (strArray[1].Contains("N"))
                        {
                            this.checkBoxX41.Enabled = true;
                            this.checkBoxX41.Text = strArray[1];
                        }
                    }
                }
            }
            else
            {
                // Harmonic mode scans entries containing "IHarmonic" and, like the voltage
                // version, stops at the first N entry.
                for (int i = 0; i < this.aryLineTop.Length; i++)
                {
                    if (this.aryLineTop[i].Contains("IHarmonic"))
                    {
                        string[] strArray = this.aryLineTop[i].Split(new char[] { ' ' });
                        if (strArray[1].Contains("L1"))
                        {
                            this.checkBoxX39.Enabled = true;
                            this.checkBoxX39.Text = strArray[1];
                        }
                        else if (strArray[1].Contains("L2"))
                        {
                            this.checkBoxX38.Enabled = true;
                            this.checkBoxX38.Text = strArray[1];
                        }
                        else if (strArray[1].Contains("L3"))
                        {
                            this.checkBoxX40.Enabled = true;
                            this.checkBoxX40.Text = strArray[1];
                        }
                        else if (strArray[1].Contains("N"))
                        {
                            this.checkBoxX41.Enabled = true;
                            this.checkBoxX41.Text = strArray[1];
                            break;
                        }
                    }
                }
            }
            // Priority order is X39, X38, X40, X41. The label is used for the three phases, while
            // N is always the literal "N".
            if (this.checkBoxX39.Checked)
            {
                param = this.checkBoxX39.Text;
            }
            else if (this.checkBoxX38.Checked)
            {
                param = this.checkBoxX38.Text;
            }
            else if (this.checkBoxX40.Checked)
            {
                param = this.checkBoxX40.Text;
            }
            else if (this.checkBoxX41.Checked)
            {
                param = "N";
            }
            // Three-flag packing from checkBoxX35 to X37; as before, the last box is counted even
            // when disabled.
            uint num = 0;
            if (this.checkBoxX35.Enabled && this.checkBoxX35.Checked)
            {
                num += 0x100;
            }
            if (this.checkBoxX36.Enabled && this.checkBoxX36.Checked)
            {
                num += 0x10;
            }
            if (this.checkBoxX37.Checked)
            {
                num++;
            }
            string csvName = "";
            string yUnit = "";
            // THD mode gives "ITHD <channel>.csv" in percent and locks checkBoxHI off while
            // checkBoxHIf is forced on.
            if (this.comboBoxEx7.SelectedItem.ToString() == this.promptInfo9)
            {
                yUnit = "ITHD(%)";
                csvName = "ITHD " + param + ".csv";
                this.checkBoxHI.Enabled = false;
                this.checkBoxHIf.Checked = true;
            }
            else
            {
                this.checkBoxHI.Enabled = true;
                for (int i = 1; i < 0x34; i++)
                {
                    if (this.comboBoxEx7.SelectedItem.ToString() == ("I harm " + i.ToString()))
                    {
                        // Fundamental and b2300 names insert the GetParamUnitChl text right after
                        // "IHarmonic"; other orders use "IHarmonic <channel> <n>'th.csv".
                        if (i == 1)
                        {
                            csvName = "IHarmonic" + this.GetParamUnitChl(this.log_items[0x13], param) + " " + param + " " + i.ToString() + "'th.csv";
                            // The last file enumerated with "IHarmPhase" and the channel in its
                            // name ends up in strHarmPhase, the same field the voltage tab writes.
                            if (this.bIHarmPhase)
                            {
                                DirectoryInfo info = new DirectoryInfo(this.folderPath);
                                foreach (FileSystemInfo info2 in info.GetFileSystemInfos())
                                {
                                    FileInfo info3 = info2 as FileInfo;
                                    if (info3 == null)
                                    {
                                        continue;
                                    }
                                    string name = info3.Name;
                                    if (name.Contains("IHarmPhase") && name.Contains(param))
                                    {
                                        this.strHarmPhase = name;
                                    }
                                }
                            }
                        }
                        else if (this.b2300)
                        {
                            csvName = "IHarmonic" + this.GetParamUnitChl(this.log_items[0x13], param) + " " + param + " " + i.ToString() + "'th.csv";
                        }
                        else
                        {
                            csvName = "IHarmonic " + param + " " + i.ToString() + "'th.csv";
                        }
                        break;
                    }
                }
                // Unit from GetParamUnit on log_items[0x13], with "(A)" appended when there is no
                // parenthesis; otherwise the axis is in percent.
                if (this.checkBoxHI.Checked)
                {
                    yUnit = this.promptInfo31 + this.GetParamUnit(this.log_items[0x13]);
                    if (!yUnit.Contains<char>('('))
                    {
                        yUnit = yUnit + "(A)";
                    }
                }
                else
                {
                    yUnit = this.promptInfo31 + "(%)";
                }
                // Returns without touching the chart when the folder is missing.
                DirectoryInfo info4 = new DirectoryInfo(this.folderPath);
                if (!info4.Exists)
                {
                    return;
                }
                foreach (FileSystemInfo info5 in info4.GetFileSystemInfos())
                {
                    FileInfo info6 = info5 as FileInfo;
                    if (info6 == null)
                    {
                        continue;
                    }
                    string str3 = info6.Name;
                    // Records the channel's fundamental file in strHarm1Name; last match wins, and
                    // a substring match can also catch longer channel names.
                    if ((str3.Contains("IHarmonic") && str3.Contains(param)) && str3.Contains(" 1'th"))
                    {
                        this.strHarm1Name = str3;
                    }
                }
            }
            // Missing file blanks the chart; otherwise the data is handed to DealData.
            if (!File.Exists(this.folderPath + csvName))
            {
                this.lightningChartUltimate1.BeginUpdate();
                this.lightningChartUltimate1.Title.Text = "";
                this.lightningChartUltimate1.ViewXY.YAxes[0].Title.Text = "";
                this.lightningChartUltimate1.ViewXY.SampleDataSeries.Clear();
                this.lightningChartUltimate1.EndUpdate();
            }
            else
            {
                this.DealData(param, yUnit, csvName, num);
            }
        }

        /// <summary>
        /// Voltage interharmonic chooser. Labels become line-to-line when chlLen is 3, but the file
        /// name always uses the plain phase name, whatever the label says.
        /// </summary>
        private void VInHarmChoose()
        {
            string param = "";
            this.checkBoxX46.Enabled = false;
            this.checkBoxX45.Enabled = false;
            this.checkBoxX47.Enabled = false;
            this.checkBoxX48.Enabled = false;
            // Only "VInterHarmonic" entries enable boxes, and the scan stops at the first N entry.
            for (int i = 0; i < this.aryLineTop.Length; i++)
            {
                if (this.aryLineTop[i].Contains("VInterHarmonic"))
                {
                    string[] strArray = this.aryLineTop[i].Split(new char[] { ' ' });
                    if (strArray[1].Contains("L1"))
                    {
                        this.checkBoxX46.Enabled = true;
                        if (this.chlLen == 3)
                        {
                            this.checkBoxX46.Text = "L12";
                        }
                        else
                        {
                            this.checkBoxX46.Text = "L1";
                        }
                    }
                    else if (strArray[1].Contains("L2"))
                    {
                        this.checkBoxX45.Enabled = true;
                        if (this.chlLen == 3)
                        {
                            this.checkBoxX45.Text = "L23";
                        }
                        else
                        {
                            this.checkBoxX45.Text = "L2";
                        }
                    }
                    else if (strArray[1].Contains("L3"))
                    {
                        this.checkBoxX47.Enabled = true;
                        if (this.chlLen == 3)
                        {
                            this.checkBoxX47.Text = "L31";
                        }
                        else
                        {
                            this.checkBoxX47.Text = "L3";
                        }
                    }
                    else if (strArray[1].Contains("N"))
                    {
                        this.checkBoxX48.Enabled = true;
                        this.checkBoxX48.Text = strArray[1];
                        break;
                    }
                }
            }
            // Fixed names are used here even when the box reads L12, L23 or L31, so files must be
            // named with L1, L2, L3 or N.
            if (this.checkBoxX46.Checked)
            {
                param = "L1";
            }
            else if (this.checkBoxX45.Checked)
            {
                param = "L2";
            }
            else if (this.checkBoxX47.Checked)
            {
                param = "L3";
            }
            else if (this.checkBoxX48.Checked)
            {
                param = "N";
            }
            // Three-flag packing from checkBoxX42 to X44 for DealData.
            uint num = 0;
            if (this.checkBoxX42.Enabled && this.checkBoxX42.Checked)
            {
                num += 0x100;
            }
            if (this.checkBoxX43.Enabled && this.checkBoxX43.Checked)
            {
                num += 0x10;
            }
            if (this.checkBoxX44.Checked)
            {
                num++;
            }
            string csvName = "";
            string yUnit = "";
            // Combo entries are numbered from 0, but file orders start at 1. For example, "U
            // interharm 0" on L1 maps to "VInterHarmonic L1 1'th.csv" and "U interharm 49" to
            // order 50. The loop has no break, but each entry text can match only one i.
            for (int i = 0; i < 50; i++)
            {
                if (this.comboBoxEx8.SelectedItem.ToString() == ("U interharm " + i.ToString()))
                {
                    // Interharmonics are always plotted in percent; there is no absolute-unit
                    // choice on this tab.
                    yUnit = this.promptInfo32 + "(%)";
                    csvName = "VInterHarmonic " + param + " " + (i + 1).ToString() + "'th.csv";
                }
            }
            // No matching entry or no file leaves csvName unusable, and the chart is blanked.
            if (!File.Exists(this.folderPath + csvName))
            {
                this.lightningChartUltimate1.BeginUpdate();
                this.lightningChartUltimate1.Title.Text = "";
                this.lightningChartUltimate1.ViewXY.YAxes[0].Title.Text = "";
                this.lightningChartUltimate1.ViewXY.SampleDataSeries.Clear();
                this.lightningChartUltimate1.EndUpdate();
            }
            else
            {
                this.DealData(param, yUnit, csvName, num);
            }
        }

        /// <summary>
        /// Current interharmonic chooser. Labels are taken from the entries, and param is the label
        /// for the phases. For neutral, param is log_channel[3] instead of "N".
        /// </summary>
        private void IInHarmChoose()
        {
            string param = "";
            this.checkBoxX53.Enabled = false;
            this.checkBoxX52.Enabled = false;
            this.checkBoxX54.Enabled = false;
            this.checkBoxX55.Enabled = false;
            // Only "IInterHarmonic" entries enable boxes, and the loop stops at the first N entry.
            for (int i = 0; i < this.aryLineTop.Length; i++)
            {
                if (this.aryLineTop[i].Contains("IInterHarmonic"))
                {
                    string[] strArray = this.aryLineTop[i].Split(new char[] { ' ' });
                    if (strArray[1].Contains("L1"))
                    {
                        this.checkBoxX53.Enabled = true;
                        this.checkBoxX53.Text = strArray[1];
                    }
                    else if (strArray[1].Contains("L2"))
                    {
                        this.checkBoxX52.Enabled = true;
                        this.checkBoxX52.Text = strArray[1];
                    }
                    else if (strArray[1].Contains("L3"))
                    {
                        this.checkBoxX54.Enabled = true;
                        this.checkBoxX54.Text = strArray[1];
                    }
                    else if (strArray[1].Contains("N"))
                    {
                        this.checkBoxX55.Enabled = true;
                        this.checkBoxX55.Text = strArray[1];
                        break;
                    }
                }
            }
            // First checked box in the order X53, X52, X54, X55 wins.
            if (this.checkBoxX53.Checked)
            {
                param = this.checkBoxX53.Text;
            }
            else if (this.checkBoxX52.Checked)
            {
                param = this.checkBoxX52.Text;
            }
            else if (this.checkBoxX54.Checked)
            {
                param = this.checkBoxX54.Text;
            }
            else if (this.checkBoxX55.Checked)
            {
                // The neutral channel's file name part comes from log_channel[3], not from the box
                // label or a fixed string.
                param = this.log_channel[3];
            }
            // Flag packing from checkBoxX49 to X51, following the same 0x100, 0x10 and 1 layout.
            uint num = 0;
            if (this.checkBoxX49.Enabled && this.checkBoxX49.Checked)
            {
                num += 0x100;
            }
            if (this.checkBoxX50.Enabled && this.checkBoxX50.Checked)
            {
                num += 0x10;
            }
            if (this.checkBoxX51.Checked)
            {
                num++;
            }
            string csvName = "";
            string yUnit = "";
            for (int i = 0; i < 50; i++)
            {
                if (this.comboBoxEx9.SelectedItem.ToString() == ("I interharm " + i.ToString()))
                {
                    yUnit = this.promptInfo33 + "(%)";
                    csvName = "IInterHarmonic " + param + " " + (i + 1).ToString() + "'th.csv";
                }
            }
            // An empty or missing file name clears the chart, so an unmatched combo entry shows
            // nothing.
            if (!File.Exists(this.folderPath + csvName))
            {
                this.lightningChartUltimate1.BeginUpdate();
                this.lightningChartUltimate1.Title.Text = "";
                this.lightningChartUltimate1.ViewXY.YAxes[0].Title.Text = "";
                this.lightningChartUltimate1.ViewXY.SampleDataSeries.Clear();
                this.lightningChartUltimate1.EndUpdate();
            }
            else
            {
                // Plots the chosen file, passing the channel name, percent title and flags to
                // DealData.
                this.DealData(param, yUnit, csvName, num);
            }
        }
    }
}
