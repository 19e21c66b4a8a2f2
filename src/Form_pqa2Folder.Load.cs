/*
 * Prepares a form that shows data from a folder of .pqa2 files. On load it gives each
 * averaging-list slot an empty list, hides the form and starts ThreadFun on a background thread.
 * UpdateState then fills each tab's combo box from boolean flags and from which harmonic files
 * exist in strFolderPath, and hides any tab left with nothing to show. It also builds and
 * configures a LightningChart with a legend box and one annotation, and only then shows the form,
 * so the form stays hidden from Load until UpdateState finishes. The flags, event lists and
 * strFolderPath are class fields that this file only reads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using System.IO;
using DevComponents.DotNetBar;
using Microsoft.Win32;
using System.Drawing;
using System.Drawing.Drawing2D;
using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.Annotations;
using System.Threading;
using Arction.WinForms.Charting.Views;
using Arction.WinForms.Charting.Views.ViewXY;
using Arction.WinForms.Charting.SeriesXY;

namespace PQA
{
    public partial class Form_pqa2Folder : Form
    {
        /// <summary>
        /// Parameterless void delegate whose signature matches UpdateState.
        /// </summary>
        public delegate void UpdateMain();

        /// <summary>
        /// Every combo box here is appended to, never cleared, so the lists are only correct if
        /// each combo starts empty. A tab whose source data is absent is hidden rather than left
        /// empty.
        /// </summary>
        private void UpdateState()
        {
            // The shared stop flag is raised first, before any control is touched.
            bStopThread = true;
            // Positions 0 and 2 set with 1 and 3 clear gives the six positive/negative items. All
            // four set adds zero-sequence items for ten in total. Any other combination adds
            // nothing to the unbalance combo.
            if (bUnbalance[0] && bUnbalance[2] && !bUnbalance[1] && !bUnbalance[3])
            {
                comboBoxEx_Unbalance.Items.Add("Upos(V)");
                comboBoxEx_Unbalance.Items.Add("Uneg(V)");
                comboBoxEx_Unbalance.Items.Add("Un%");
                comboBoxEx_Unbalance.Items.Add("Ipos(A)");
                comboBoxEx_Unbalance.Items.Add("Ineg(A)");
                comboBoxEx_Unbalance.Items.Add("In%");
            }
            else if (bUnbalance[0] && bUnbalance[1] && bUnbalance[2] && bUnbalance[3])
            {
                comboBoxEx_Unbalance.Items.Add("Upos(V)");
                comboBoxEx_Unbalance.Items.Add("Uneg(V)");
                comboBoxEx_Unbalance.Items.Add("Un%");
                comboBoxEx_Unbalance.Items.Add("Uzero(V)");
                comboBoxEx_Unbalance.Items.Add("Uz%");
                comboBoxEx_Unbalance.Items.Add("Ipos(A)");
                comboBoxEx_Unbalance.Items.Add("Ineg(A)");
                comboBoxEx_Unbalance.Items.Add("In%");
                comboBoxEx_Unbalance.Items.Add("Izero(A)");
                comboBoxEx_Unbalance.Items.Add("Iz%");
            }
            // The 10-second frequency item is added unconditionally; the plain Frequency item
            // depends on bFreq.
            comboBoxEx_Freq.Items.Add("Frequency(10s)");
            if (bFreq)
            {
                comboBoxEx_Freq.Items.Add("Frequency");
            }
            if (bPst)
            {
                comboBoxEx_Flicker.Items.Add("Pst");
            }
            if (bPlt)
            {
                comboBoxEx_Flicker.Items.Add("Plt");
            }
            // One flag controls both the voltage and current tabs.
            if (!bCommon)
            {
                superTabItem_V.Visible = false;
                superTabItem_I.Visible = false;
            }
            if (!bPower1 && !bPowerT)
            {
                superTabItem_Power.Visible = false;
            }
            if (!bUnbalanceTabItem)
            {
                superTabItem_Unbalance.Visible = false;
            }
            if (!bEnergy)
            {
                superTabItem_Energy.Visible = false;
            }
            // The flicker tab is kept if either Pst or Plt is present, matching the items added to
            // its combo above.
            if (!bPst && !bPlt)
            {
                superTabItem_Flicker.Visible = false;
            }
            if (!bEvent)
            {
                superTabItem_Event.Visible = false;
            }
            else
            {
                // The event list is drawn before the paging buttons are set. Paging starts at the
                // first entry, so Previous is off and Next is on only when there are at least two
                // entries; for example, a Count of 1 leaves both disabled.
                DrawList();
                buttonPrevious.Enabled = false;
                if (listEventTrend.Count > 1)
                {
                    buttonNext.Enabled = true;
                }
                else
                {
                    buttonNext.Enabled = false;
                }

                // The wave tab is checked only inside the event branch, so it can only appear when
                // bEvent is true. buttonX4 and buttonX3 follow the same start-at-first rule as
                // Previous/Next, using listEventWave.Count.
                if (!bEventWave)
                {
                    superTabItem_EventWave.Visible = false;
                }
                else
                {
                    buttonX4.Enabled = false;
                    if (listEventWave.Count > 1)
                    {
                        buttonX3.Enabled = true;
                    }
                    else
                    {
                        buttonX3.Enabled = false;
                    }
                }
            }
            if (!bTransient)
            {
                superTabItem_Trans.Visible = false;
            }
            else
            {
                // buttonX6 and buttonX5 apply the same start-at-first paging rule to
                // listWaveTransient.
                buttonX6.Enabled = false;
                if (listWaveTransient.Count > 1)
                {
                    buttonX5.Enabled = true;
                }
                else
                {
                    buttonX5.Enabled = false;
                }
            }
            
            if (!bSignaling)
            {
                superTabItem_Signaling.Visible = false;
            }

            // Each file adds one block of labels. The 1-50 file also puts UTHD first. With both
            // files present the combo holds 101 items: index 0 is UTHD, index 1 is "U harm 1" and
            // index 100 is "U harm 100". With only the 51-100 file, index 0 is "U harm 51".
            if (File.Exists(strFolderPath + "\\U Harmonic(1-50).pqa2"))
            {
                comboBoxEx_VHarm.Items.Add("UTHD");
                for (int i = 0; i < 50; i++)
                {
                    comboBoxEx_VHarm.Items.Add("U harm " + (i + 1).ToString());
                }
            }
            if (File.Exists(strFolderPath + "\\U Harmonic(51-100).pqa2"))
            {
                for (int i = 50; i < 100; i++)
                {
                    comboBoxEx_VHarm.Items.Add("U harm " + (i + 1).ToString());
                }
            }
            // An empty combo means neither harmonic file was found, so the tab is hidden.
            if (comboBoxEx_VHarm.Items.Count == 0)
            {
                superTabItem_HarmV.Visible = false;
            }

            // Current harmonics use the same layout as voltage: ITHD, then orders 1-50 and 51-100,
            // depending on which file exists.
            if (File.Exists(strFolderPath + "\\I Harmonic(1-50).pqa2"))
            {
                comboBoxEx_IHarm.Items.Add("ITHD");
                for (int i = 0; i < 50; i++)
                {
                    comboBoxEx_IHarm.Items.Add("I harm " + (i + 1).ToString());
                }
            }
            if (File.Exists(strFolderPath + "\\I Harmonic(51-100).pqa2"))
            {
                for (int i = 50; i < 100; i++)
                {
                    comboBoxEx_IHarm.Items.Add("I harm " + (i + 1).ToString());
                }
            }
            if (comboBoxEx_IHarm.Items.Count == 0)
            {
                superTabItem_HarmI.Visible = false;
            }
            // Interharmonic labels are zero-based, so the two files give "U interharm 0" to "U
            // interharm 99" with no THD entry.
            if (File.Exists(strFolderPath + "\\U inHarmonic(0-49).pqa2"))
            {
                for (int i = 0; i < 50; i++)
                {
                    comboBoxEx_VInHarm.Items.Add("U interharm " + i.ToString());
                }
            }
            if (File.Exists(strFolderPath + "\\U inHarmonic(50-99).pqa2"))
            {
                for (int i = 50; i < 100; i++)
                {
                    comboBoxEx_VInHarm.Items.Add("U interharm " + i.ToString());
                }
            }
            if (comboBoxEx_VInHarm.Items.Count == 0)
            {
                superTabItem_VInHarm.Visible = false;
            }
            if (File.Exists(strFolderPath + "\\I inHarmonic(0-49).pqa2"))
            {
                for (int i = 0; i < 50; i++)
                {
                    comboBoxEx_IInHarm.Items.Add("I interharm " + i.ToString());
                }
            }
            if (File.Exists(strFolderPath + "\\I inHarmonic(50-99).pqa2"))
            {
                for (int i = 50; i < 100; i++)
                {
                    comboBoxEx_IInHarm.Items.Add("I interharm " + i.ToString());
                }
            }
            if (comboBoxEx_IInHarm.Items.Count == 0)
            {
                superTabItem_IInHarm.Visible = false;
            }

            // Harmonic power has no THD entry, so its index 0 is "P harm 1" when the first file
            // exists.
            if (File.Exists(strFolderPath + "\\P Harmonic(1-50).pqa2"))
            {
                for (int i = 0; i < 50; i++)
                {
                    comboBoxEx_HarmPower.Items.Add("P harm " + (i + 1).ToString());
                }
            }
            if (File.Exists(strFolderPath + "\\P Harmonic(51-100).pqa2"))
            {
                for (int i = 50; i < 100; i++)
                {
                    comboBoxEx_HarmPower.Items.Add("P harm " + (i + 1).ToString());
                }
            }
            if (comboBoxEx_HarmPower.Items.Count == 0)
            {
                superTabItem_HarmPower.Visible = false;
            }

            // A fresh chart instance is assigned here each time this method runs.
            lightningChartUltimate1 = new LightningChartUltimate();
            lightningChartUltimate1.Dock = DockStyle.Fill;		// let the control fill its entire parent form	
            lightningChartUltimate1.Title.Text = "";

            // Sets background color for the whole chart
            lightningChartUltimate1.Background = new Fill { Color = Color.FromArgb(234, 234, 234), GradientColor = Color.FromArgb(243, 234, 163), GradientFill = GradientFill.Linear };
            // Sets background color for the graph
            lightningChartUltimate1.ViewXY.GraphBackground = new Fill { Color = Color.FromArgb(234, 234, 234), GradientFill = GradientFill.Solid };

            // set hight quality font rendering                
            lightningChartUltimate1.RenderOptions.FontsQuality = FontsRenderingQuality.High;

            // set custom margins                
            lightningChartUltimate1.ViewXY.Margins = new Padding(80, 35, 30, 45);
            // With automatic adjustment off, the fixed margins above stay in force: 80 left, 35
            // top, 30 right, 45 bottom.
            lightningChartUltimate1.ViewXY.AxisLayout.AutoAdjustMargins = false;
            lightningChartUltimate1.ViewXY.AxisLayout.YAxisAutoPlacement = YAxisAutoPlacement.AllLeft;
            lightningChartUltimate1.ViewXY.AxisLayout.XAxisAutoPlacement = XAxisAutoPlacement.AllBottom;

            // Show LegendBox
            lightningChartUltimate1.ViewXY.LegendBoxes[0].Visible = true;
            // The Offset of (0, -5) shifts the legend box from its right-top anchor.
            lightningChartUltimate1.ViewXY.LegendBoxes[0].Position = LegendBoxPositionXY.RightTop;		// position
            lightningChartUltimate1.ViewXY.LegendBoxes[0].Offset.SetValues(0, -5);
            lightningChartUltimate1.ViewXY.LegendBoxes[0].Fill = new Fill { Color = Color.White, Style = RectFillStyle.ColorOnly, GradientFill = GradientFill.Solid };
            lightningChartUltimate1.ViewXY.LegendBoxes[0].SeriesTitleColor = Color.Black;
            lightningChartUltimate1.ViewXY.LegendBoxes[0].CheckBoxColor = Color.Black;
            lightningChartUltimate1.ViewXY.LegendBoxes[0].CheckMarkColor = Color.DarkBlue;

            // Disable Mouse Highlight Effect In Legend Box
            lightningChartUltimate1.ViewXY.LegendBoxes[0].MouseHighlight = MouseOverHighlight.None;

            // Disable series highlight effect on series title mouse over
            lightningChartUltimate1.ViewXY.LegendBoxes[0].HighlightSeriesOnTitle = false;

            // Turn off mouse clicking to chart surface        
            this.lightningChartUltimate1.ViewXY.ZoomPanOptions.LeftMouseButtonAction = MouseButtonAction.None;
            // No action on mouse middle click
            this.lightningChartUltimate1.ViewXY.ZoomPanOptions.MiddleMouseButtonAction = MouseButtonAction.None;
            // No action on mouse right click
            this.lightningChartUltimate1.ViewXY.ZoomPanOptions.RightMouseButtonAction = MouseButtonAction.None;
            // Set no zoom with mouse wheel
            this.lightningChartUltimate1.ViewXY.ZoomPanOptions.MouseWheelZooming = MouseWheelZooming.Off;
            // Enable Y-axis zooming
            lightningChartUltimate1.ViewXY.YAxes[0].ZoomingEnabled = true;
            // Enable X-axis zooming
            lightningChartUltimate1.ViewXY.XAxes[0].ZoomingEnabled = true;
            // Mouse zoom, pan and wheel actions are all turned off, while both axes keep zooming
            // enabled. This single annotation is then placed relative to the graph with a (0, 40)
            // offset, has no visible border and ignores the mouse.
            AnnotationXY ann;
            ann = new AnnotationXY(this.lightningChartUltimate1.ViewXY, lightningChartUltimate1.ViewXY.XAxes[0], lightningChartUltimate1.ViewXY.YAxes[0]);
            ann.LocationCoordinateSystem = CoordinateSystem.RelativeCoordinatesToTarget;
            ann.Style = AnnotationStyle.Rectangle;
            ann.BorderLineStyle.Color = Color.DarkGray;
            ann.BorderLineStyle.Width = 1f;
            ann.BorderVisible = false;
            ann.MouseInteraction = false;
            ann.Visible = true;
            ann.LocationRelativeOffset = new PointFloatXY(0f, 40f);
            ann.Fill.Color = Color.White;
            ann.Fill.GradientColor = this.lightningChartUltimate1.ViewXY.GraphBackground.Color;
            // ClipInsideGraph false lets the box draw beyond the graph area; KeepVisible and
            // RenderBehindAxes control how it layers and stays on screen.
            ann.ClipInsideGraph = false;
            ann.RenderBehindAxes = true;
            ann.KeepVisible = true;
            this.lightningChartUltimate1.ViewXY.Annotations.Add(ann);
            // The handler is attached only after the annotation is already in the chart's
            // Annotations collection.
            this.lightningChartUltimate1.MouseMove += new MouseEventHandler(lightningChartUltimate1_MouseMove);

            // The combos are filled and the frequency tab is refreshed before Show, so the form
            // first appears fully populated.
            fillCombobox();
            Freq_TabItemChanged();
            this.Show();
            // at is invoked only when it is non-null.
            at?.Invoke();
        }

        /// <summary>
        /// Runs when the form loads. It localizes the form, hides it and starts the worker thread;
        /// showing the form is left to UpdateState.
        /// </summary>
        private void Form_pqa2Folder_Load(object sender, EventArgs e)
        {
            // Language.RefreshLanguage is only called when bExistEnXml is true.
            if (Language.bExistEnXml)
            {
                Language.RefreshLanguage(this);
            }
            // BeginInvoke queues the hide to run after Load returns, once the form has been shown.
            // Opacity is set to 1 only after hiding, so the form is fully opaque when UpdateState
            // later calls Show.
            this.BeginInvoke(new Action(() =>
            {
                this.Hide();
                this.Opacity = 1;
            }));

            // Each array slot gets an empty list before the thread starts, so code reading a slot
            // afterwards finds a list rather than null.
            for (int i = 0; i < dataAvgCommonListU.Length; i++)
            {
                dataAvgCommonListU[i] = new List<float>();
            }
            for (int i = 0; i < dataAvgCommonListI.Length; i++)
            {
                dataAvgCommonListI[i] = new List<float>();
            }
            for (int i = 0; i < dataAvg1HarmListU.Length; i++)
            {
                dataAvg1HarmListU[i] = new List<float>();
            }
            for (int i = 0; i < dataAvg1HarmListI.Length; i++)
            {
                dataAvg1HarmListI[i] = new List<float>();
            }

            // IsBackground means this thread does not keep the process alive once the foreground
            // threads end.
            thread = new Thread(new ThreadStart(ThreadFun));
            thread.IsBackground = true;
            thread.Start();
        }
    }
}
