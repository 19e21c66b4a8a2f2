/*
 * Handles switching between the analysis tabs of the folder view, where one shared chart control,
 * lightningChartUltimate1, is moved into whichever tab's panel is active and then redrawn for that
 * tab. superTabControl1_SelectedTabChanged resets the Y-zoom state and dispatches to a per-tab
 * method; most of these seed the tab's combo box with index 0 on first visit, so its
 * SelectedIndexChanged event does the drawing, and otherwise call the tab's Choose method
 * directly. The event tab fills a grid from listEventTrend with DrawList and draws the trend
 * selected by nIndexEvent. The frequency path builds a channel mask from three checkboxes and
 * reads Common.pqa2 from strFolderPath.
 */
using DevComponents.DotNetBar;
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting;
using PQA;
using DevComponents.DotNetBar.SuperGrid;
namespace PQA
{
    public partial class Form_pqa2Folder : Form
    {
        #region tab item change

        /// <summary>
        /// Entry point for the frequency tab; it is public, unlike the other per-tab methods, so
        /// code outside this class can trigger the frequency redraw as well.
        /// </summary>
        public void Freq_TabItemChanged()
        {
            // Reparenting moves the single chart instance into this tab's panel; every tab method
            // does this first so the following redraw lands in the visible panel.
            lightningChartUltimate1.Parent = panelEx1;
            // An index of -1 means nothing has been chosen yet, so FreqChoose would fail on
            // SelectedItem; the else branch is needed because on later visits the index is
            // unchanged and no change event fires.
            if (comboBoxEx_Freq.SelectedIndex == -1)
                comboBoxEx_Freq.SelectedIndex = 0; //will triger comboxBox event
            else
                FreqChoose();
        }

        /// <summary>
        /// Same first-visit versus later-visit split as the frequency tab, applied to the harmonic
        /// power combo box and its panel.
        /// </summary>
        private void PHarmonic_TabItemChanged()
        {
            lightningChartUltimate1.Parent = panelEx17;
            if (comboBoxEx_HarmPower.SelectedIndex == -1)
                comboBoxEx_HarmPower.SelectedIndex = 0; // will triger comboxBox event to drawHarmonic()
            else
                PHarmChoose();                         //if same index ,only call drawHarmonic()
        }

        /// <summary>
        /// Voltage harmonic tab, handled like the other harmonic tabs but on panelEx2 with
        /// comboBoxEx_VHarm.
        /// </summary>
        private void VHarmonic_TabItemChanged()
        {
            lightningChartUltimate1.Parent = panelEx2;
            if (comboBoxEx_VHarm.SelectedIndex == -1)
                comboBoxEx_VHarm.SelectedIndex = 0; // will triger comboxBox event to drawHarmonic()
            else
                VHarmChoose();                       	//if same index ,only call drawHarmonic() 
        }

        /// <summary>
        /// Current harmonic tab, same split on panelEx3 with comboBoxEx_IHarm.
        /// </summary>
        private void IHarmonic_TabItemChanged()
        {
            lightningChartUltimate1.Parent = panelEx3;
            if (comboBoxEx_IHarm.SelectedIndex == -1)
                comboBoxEx_IHarm.SelectedIndex = 0; // will triger comboxBox event to drawHarmonic()
            else
                IHarmChoose();                        //if same index ,only call drawHarmonic() 
        }

        /// <summary>
        /// Voltage interharmonic tab, same split on panelEx4 with comboBoxEx_VInHarm.
        /// </summary>
        private void VInHarmonic_TabItemChanged()
        {
            lightningChartUltimate1.Parent = panelEx4;
            if (comboBoxEx_VInHarm.SelectedIndex == -1)
                comboBoxEx_VInHarm.SelectedIndex = 0; //will triger comboxBox event to drawInterHarmonic()
            else
                VInHarmChoose();                       //if same index ,only call drawInterHarmonic()
        }

        /// <summary>
        /// Current interharmonic tab, same split on panelEx5 with comboBoxEx_IInHarm.
        /// </summary>
        private void IInHarmonic_TabItemChanged()
        {
            lightningChartUltimate1.Parent = panelEx5;
            if (comboBoxEx_IInHarm.SelectedIndex == -1)
                comboBoxEx_IInHarm.SelectedIndex = 0;  //will triger comboxBox event to drawInterHarmonic()
            else
                IInHarmChoose();                       //if same index ,only call drawInterHarmonic()
        }

        /// <summary>
        /// Voltage tab: first visit selects index 0 so the combo box event draws; later visits call
        /// VoltageChoose directly.
        /// </summary>
        private void Voltage_TabItemChanged()
        {
            lightningChartUltimate1.Parent = panelEx6;
            if (comboBoxEx_V.SelectedIndex == -1)
                comboBoxEx_V.SelectedIndex = 0; //will triger comboxBox event
            else
                VoltageChoose();
        }

        /// <summary>
        /// Current tab, same split on panelEx7 with comboBoxEx_I.
        /// </summary>
        private void Current_TabItemChanged()
        {
            lightningChartUltimate1.Parent = panelEx7;
            if (comboBoxEx_I.SelectedIndex == -1)
                comboBoxEx_I.SelectedIndex = 0; //will triger comboxBox event
            else
                CurrentChoose();
        }

        /// <summary>
        /// Power tab; besides the combo box it picks a default checkbox from bChlExitOfPower[0],
        /// choosing checkBoxX22 when that flag is true and checkBoxX24 otherwise.
        /// </summary>
        private void Power_TabItemChanged()
        {
            lightningChartUltimate1.Parent = panelEx8;
            if (comboBoxEx_Power.SelectedIndex == -1)
            {
                // Here the index change, and whatever its event handler draws, happens before the
                // checkbox below is set, while in the else branch the checkbox is set first and
                // PowerChoose runs after it.
                comboBoxEx_Power.SelectedIndex = 0; //will triger comboxBox event
                if (bChlExitOfPower[0] == true)
                {
                    checkBoxX22.Checked = true;
                }
                else
                {
                    checkBoxX24.Checked = true;
                }
            }
            else
            {
                // On later visits the checkbox default is reapplied each time, so a different box
                // the user picked earlier is not the only one checked when PowerChoose draws.
                if (bChlExitOfPower[0] == true)
                {
                    checkBoxX22.Checked = true;
                }
                else
                {
                    checkBoxX24.Checked = true;
                }
                PowerChoose();
            }
        }

        /// <summary>
        /// Unbalance tab, same first-visit split on panelEx9 with comboBoxEx_Unbalance.
        /// </summary>
        private void Unbalance_TabItemChanged()
        {
            lightningChartUltimate1.Parent = panelEx9;
            if (comboBoxEx_Unbalance.SelectedIndex == -1)
                comboBoxEx_Unbalance.SelectedIndex = 0; //will triger comboxBox event
            else
                UnbalanceChoose();
        }

        /// <summary>
        /// Energy tab; it follows the power tab's pattern with checkBoxX60 and checkBoxX62 chosen
        /// by bChlExitOfPower[0].
        /// </summary>
        private void Energy_TabItemChanged()
        {
            lightningChartUltimate1.Parent = panelEx10;
            if (comboBoxEx_Energy.SelectedIndex == -1)
            {
                comboBoxEx_Energy.SelectedIndex = 0; //will triger comboxBox event
                if (bChlExitOfPower[0])
                {
                    checkBoxX60.Checked = true;
                }
                else
                {
                    checkBoxX62.Checked = true;
                }
            }
            else
            {
                if (bChlExitOfPower[0])
                {
                    checkBoxX60.Checked = true;
                }
                else
                {
                    checkBoxX62.Checked = true;
                }
                EnergyChoose();
            }
        }

        /// <summary>
        /// Flicker tab; the same split without an inline comment, with FlickerChoose called only
        /// when an index already exists.
        /// </summary>
        private void Flicker_TabItemChanged()
        {
            lightningChartUltimate1.Parent = panelEx11;
            if (comboBoxEx_Flicker.SelectedIndex == -1)
            {
                comboBoxEx_Flicker.SelectedIndex = 0;
            }
            else
            {
                FlickerChoose();
            }
        }

        /// <summary>
        /// Builds the six-column event table and adds one row per entry of listEventTrend, in list
        /// order; cell indexes 0 to 5 below match the column order added here, so adding or
        /// reordering a column means changing every gridRow index.
        /// </summary>
        private void DrawList()
        {

            GridColumn column_type = new GridColumn();
            column_type.Name = "Type";
            column_type.HeaderText = "Type";
            column_type.ColumnSortMode =
                DevComponents.DotNetBar.SuperGrid.ColumnSortMode.None;
            superGridControl1.PrimaryGrid.Columns.Add(column_type);

            GridColumn column_phase = new GridColumn();
            column_phase.Name = "Phase";
            column_phase.HeaderText = "Phase";
            column_phase.ColumnSortMode =
                DevComponents.DotNetBar.SuperGrid.ColumnSortMode.None;
            superGridControl1.PrimaryGrid.Columns.Add(column_phase);

            GridColumn column_time = new GridColumn();
            column_time.Name = "Start_time";
            column_time.HeaderText = "Start time";
            column_time.ColumnSortMode =
                DevComponents.DotNetBar.SuperGrid.ColumnSortMode.None;
            superGridControl1.PrimaryGrid.Columns.Add(column_time);

            GridColumn column_time2 = new GridColumn();
            column_time2.Name = "End_time";
            column_time2.HeaderText = "End time";
            column_time2.ColumnSortMode =
                DevComponents.DotNetBar.SuperGrid.ColumnSortMode.None;
            superGridControl1.PrimaryGrid.Columns.Add(column_time2);

            GridColumn column_time3 = new GridColumn();
            column_time3.Name = "Duration_time";
            column_time3.HeaderText = "Duration";
            column_time3.ColumnSortMode =
                DevComponents.DotNetBar.SuperGrid.ColumnSortMode.None;
            superGridControl1.PrimaryGrid.Columns.Add(column_time3);

            GridColumn column_value = new GridColumn();
            column_value.Name = "value";
            column_value.HeaderText = "Value";
            column_value.ColumnSortMode =
                DevComponents.DotNetBar.SuperGrid.ColumnSortMode.None;
            superGridControl1.PrimaryGrid.Columns.Add(column_value);
            // Fill mode stretches the six columns to the grid width instead of sizing them to
            // content.
            superGridControl1.PrimaryGrid.ColumnAutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.Fill;

            // These two strings hold the event name and its unit for the current row; the unit is
            // appended to the formatted level in the Value column.
            string str_type = "";
            string str_value = "";

            for (int i = 0; i < listEventTrend.Count; i++)
            {
                // Type codes map as follows: 0 is THD, codes 1 to 24 are harmonic orders code plus
                // one (code 4 gives Harm-5), and 25 to 33 are named events with their own units;
                // harmonic entries are in percent.
                switch (Convert.ToInt32(listEventTrend[i].type))
                {
                    case 0:
                        str_type = "THD";
                        str_value = "%";
                        break;
                    case 1:
                        str_type = "Harm-2";
                        str_value = "%";
                        break;
                    case 2:
                        str_type = "Harm-3";
                        str_value = "%";
                        break;
                    case 3:
                        str_type = "Harm-4";
                        str_value = "%";
                        break;
                    case 4:
                        str_type = "Harm-5";
                        str_value = "%";
                        break;
                    case 5:
                        str_type = "Harm-6";
                        str_value = "%";
                        break;
                    case 6:
                        str_type = "Harm-7";
                        str_value = "%";
                        break;
                    case 7:
                        str_type = "Harm-8";
                        str_value = "%";
                        break;
                    case 8:
                        str_type = "Harm-9";
                        str_value = "%";
                        break;
                    case 9:
                        str_type = "Harm-10";
                        str_value = "%";
                        break;
                    case 10:
                        str_type = "Harm-11";
                        str_value = "%";
                        break;
                    case 11:
                        str_type = "Harm-12";
                        str_value = "%";
                        break;
                    case 12:
                        str_type = "Harm-13";
                        str_value = "%";
                        break;
                    case 13:
                        str_type = "Harm-14";
                        str_value = "%";
                        break;
                    case 14:
                        str_type = "Harm-15";
                        str_value = "%";
                        break;
                    case 15:
                        str_type = "Harm-16";
                        str_value = "%";
                        break;
                    case 16:
                        str_type = "Harm-17";
                        str_value = "%";
                        break;
                    case 17:
                        str_type = "Harm-18";
                        str_value = "%";
                        break;
                    case 18:
                        str_type = "Harm-19";
                        str_value = "%";
                        break;
                    case 19:
                        str_type = "Harm-20";
                        str_value = "%";
                        break;
                    case 20:
                        str_type = "Harm-21";
                        str_value = "%";
                        break;
                    case 21:
                        str_type = "Harm-22";
                        str_value = "%";
                        break;
                    case 22:
                        str_type = "Harm-23";
                        str_value = "%";
                        break;
                    case 23:
                        str_type = "Harm-24";
                        str_value = "%";
                        break;
                    case 24:
                        str_type = "Harm-25";
                        str_value = "%";
                        break;
                    case 25:
                        str_type = "RMS";
                        str_value = "V";
                        break;
                    case 26:
                        str_type = "Flicker";
                        str_value = "";
                        break;
                    case 27:
                        str_type = "Dips";
                        str_value = "V";
                        break;
                    case 28:
                        str_type = "Swells";
                        str_value = "V";
                        break;
                    case 29:
                        str_type = "Interrupt";
                        str_value = "V";
                        break;
                    case 30:
                        str_type = "RVC";
                        str_value = "V";
                        break;
                    case 31:
                        str_type = "Unbalance";
                        str_value = "%";
                        break;
                    case 32:
                        str_type = "Frequency";
                        str_value = "Hz";
                        break;
                    case 33:
                        str_type = "Inrush";
                        str_value = "A";
                        break;
                    // An unknown code leaves the Type cell blank.
                    default:
                        str_type = "";
                        break;
                }
                GridRow gridRow = superGridControl1.PrimaryGrid.NewRow();
                gridRow[0].Value = str_type;

                string str_phase;
                // Phase codes 0 to 3 become L1, L2, L3 and N; any other value gives an empty Phase
                // cell.
                switch (listEventTrend[i].phase)
                {
                    case 0:
                        str_phase = "L1";
                        break;
                    case 1:
                        str_phase = "L2";
                        break;
                    case 2:
                        str_phase = "L3";
                        break;
                    case 3:
                        str_phase = "N";
                        break;
                    default:
                        str_phase = "";
                        break;
                }
                gridRow[1].Value = str_phase;

                // The start time is shown as stored; end time and duration are filled only for
                // events marked as ended, so open events leave those two cells empty.
                gridRow[2].Value = listEventTrend[i].startTime;
                if (listEventTrend[i].isEnd == true)
                {
                    gridRow[3].Value = listEventTrend[i].endTime;

                    // Both stored time strings are parsed with this format info, and their
                    // difference gives the duration.
                    DateTimeFormatInfo dateTimeInfo = new System.Globalization.DateTimeFormatInfo();
                    dateTimeInfo.ShortDatePattern = "yyyy/MM/dd hh:mm:ss";
                    DateTime dtStart = Convert.ToDateTime(listEventTrend[i].startTime, dateTimeInfo);
                    DateTime dtEnd = Convert.ToDateTime(listEventTrend[i].endTime, dateTimeInfo);

                    TimeSpan tss = dtEnd - dtStart;
                    // Duration shows only the largest nonzero unit and those below it; for
                    // example, a start of 10:00:00 and an end of 11:02:03.5 give 1 hour, so the
                    // text is 1h 2m 3.500s, and milliseconds are padded to three digits, so 5 ms
                    // shows as .005.
                    if (tss.Days > 0)
                        gridRow[4].Value = tss.Days + "d " + tss.Hours + "h " + tss.Minutes + "m " + tss.Seconds + "." + tss.Milliseconds.ToString("000") + "s";
                    else if (tss.Hours > 0)
                        gridRow[4].Value = tss.Hours + "h " + tss.Minutes + "m " + tss.Seconds + "." + tss.Milliseconds.ToString("000") + "s";
                    else if (tss.Minutes > 0)
                        gridRow[4].Value = tss.Minutes + "m " + tss.Seconds + "." + tss.Milliseconds.ToString("000") + "s";
                    else
                        gridRow[4].Value = tss.Seconds + "." + tss.Milliseconds.ToString("000") + "s";

                }
                // The level always gets three decimals, so 230.5 for a voltage event shows as
                // 230.500 V; flicker has an empty unit and keeps only a trailing space.
                gridRow[5].Value = listEventTrend[i].level.ToString("F3") + " " + str_value;
                superGridControl1.PrimaryGrid.Rows.Add(gridRow);
            }
        }

        /// <summary>
        /// Event trend sub-tab: moves the chart to panelEx12 and draws with EventChoose, with no
        /// combo box step.
        /// </summary>
        private void Event_TabItemChanged()
        {
            lightningChartUltimate1.Parent = panelEx12;
            EventChoose();
        }

        /// <summary>
        /// Transient tab redraws the wave at the index kept in nIndexWave, so returning to the tab
        /// shows the same wave as before.
        /// </summary>
        private void Transient_TabItemChanged()
        {
            lightningChartUltimate1.Parent = panelEx13;
            TransientChoose(nIndexWave);
        }

        /// <summary>
        /// Event waveform sub-tab likewise redraws the entry kept in nIndexEventWave.
        /// </summary>
        private void EventWave_TabItemChanged()
        {
            lightningChartUltimate1.Parent = panelEx14;
            EventWaveChoose(nIndexEventWave);
        }

        /// <summary>
        /// Shows the trend for the event at nIndexEvent and sets the two navigation buttons;
        /// nIndexEvent must be a valid index into listEventTrend when the list is not empty.
        /// </summary>
        private void EventChoose()
        {
            // With no events the chart is hidden and the method returns before
            // listEventTrend[nIndexEvent] is read, which would otherwise throw on an empty list.
            if (listEventTrend.Count == 0)
            {
                lightningChartUltimate1.Visible = false;
                return;
            }

            lightningChartUltimate1.Visible = true;

            // Both buttons are disabled when rms_len2 is zero; otherwise only buttonX2 is enabled,
            // and buttonX1 stays disabled in both branches.
            if (listEventTrend[nIndexEvent].rms_len2 == 0)
            {
                buttonX1.Enabled = false;
                buttonX2.Enabled = false;
            }
            else
            {
                buttonX1.Enabled = false;
                buttonX2.Enabled = true;
            }
           
            DrawEventTrend(1);
        }

        #endregion

        #region chooseForm change

        ///////////////////////////////////////////////////////////
        ///                 super tabItem changed               ///
        ///////////////////////////////////////////////////////////

        private void superTabControl1_SelectedTabChanged(object sender, SuperTabStripSelectedTabChangedEventArgs e)
        {
            // Every tab switch re-enables both Y-zoom menu items and the matching flags, so zoom
            // state from the previous tab is not carried over.
            Form_main.main.SetMenuYZoomIn(true);
            Form_main.main.SetMenuYZoomOut(true);

            bYZoomIn = true;
            bYZoomOut = true;
            // The chosen tab is kept in the selectItem field as well as used for the dispatch
            // below.
            selectItem = superTabControl1.SelectedTab;
            if (selectItem == superTabItem_Freq)
            {
                Freq_TabItemChanged();
            }
            else if (selectItem == superTabItem_HarmPower)
                PHarmonic_TabItemChanged();
            else if (selectItem == superTabItem_HarmV)
            {
                VHarmonic_TabItemChanged();
            }
            else if (selectItem == superTabItem_HarmI)
            {
                IHarmonic_TabItemChanged();
            }
            else if (selectItem == superTabItem_VInHarm)
                VInHarmonic_TabItemChanged();
            else if (selectItem == superTabItem_IInHarm)
                IInHarmonic_TabItemChanged();
            else if (selectItem == superTabItem_V)
            {
                Voltage_TabItemChanged();
            }
            else if (selectItem == superTabItem_I)
            {
                Current_TabItemChanged();
            }
            else if (selectItem == superTabItem_Power)
            {
                Power_TabItemChanged();
            }
            else if (selectItem == superTabItem_Unbalance)
            {
                Unbalance_TabItemChanged();
            }
            else if (selectItem == superTabItem_Energy)
            {
                Energy_TabItemChanged();
            }
            else if (selectItem == superTabItem_Flicker)
            {
                Flicker_TabItemChanged();
            }
            else if (selectItem == superTabItem_Trans)
            {
                Transient_TabItemChanged();
            }
            else if (selectItem == superTabItem_Signaling)
            {
                Signaling_TabItemChanged();
            }
            else if (selectItem == superTabItem_Event)
            {
                // The event tab holds its own inner tab control, so the inner selection decides
                // between the trend view and the waveform view; if neither is selected, nothing is
                // redrawn.
                if (superTabControl2.SelectedTab == superTabItem_Trend)
                {
                    Event_TabItemChanged();
                }
                else if (superTabControl2.SelectedTab == superTabItem_EventWave)
                {
                    EventWave_TabItemChanged();
                }
            }
        }

        /////////////////////////////////////////////////////
        ///               frequency                       ///
        /////////////////////////////////////////////////////

        private void comboBoxEx_Freq_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Called when the frequency combo box index changes, including the change to 0 made on
            // the first visit by Freq_TabItemChanged.
            FreqChoose();
        }

        private void checkBoxMaxMinFreq_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling this checkbox redraws the frequency view with the current combo box choice
            // and channels.
            FreqChoose();
        }

        /// <summary>
        /// Reads the selected item as the request text, builds the channel mask and passes both,
        /// with an open stream on Common.pqa2, to DealFreq; SelectedItem must not be null, which
        /// the first-visit step in Freq_TabItemChanged ensures.
        /// </summary>
        private void FreqChoose()
        {
            string strRequire = comboBoxEx_Freq.SelectedItem.ToString();
            // 12 bit for choose
            UInt32 channel = 0;
            // Each checkbox sets its own hex digit, so the channels combine without overlapping:
            // checkBoxX54 adds 0x100, checkBoxX55 adds 0x10 and checkBoxX56 adds 0x1, so all three
            // checked give 0x111 and none checked gives 0.
            if (checkBoxX54.Checked == true)
                channel += 0x100;
            if (checkBoxX55.Checked == true)
                channel += 0x10;
            if (checkBoxX56.Checked == true)
                channel += 0x1;

            // The data file is always Common.pqa2 inside strFolderPath, joined with a backslash
            // separator.
            string fileName = strFolderPath + @"\Common.pqa2";
            // FileMode.Open requires the file to exist and throws otherwise; the using block
            // disposes the stream as soon as DealFreq returns, so DealFreq must finish reading
            // from fp before returning.
            using (FileStream fp = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                DealFreq(fp, strRequire, channel);
            }
        }
        #endregion
    }
}
