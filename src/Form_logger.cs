/*
 * Shows a window that charts logged measurement data from a folder in a LightningChart view. The
 * constructor copies the time range, the shared file-name array, the b2300 switch and the folder
 * path, and applies language text if no English file exists yet. Load builds the chart, hooks its
 * mouse handler, fills the combo boxes, disables some checkboxes when b2300 is set, and scans the
 * folder to set chlLen. The public zoom, pan and cursor methods act on that chart, so they need
 * Load to have run first. Adaptive undoes zooming and redraws the selected tab.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Steema.TeeChart;
using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Annotations;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.SeriesXY;
using Arction.WinForms.Charting.Views;
using System.Drawing.Imaging;

namespace PQA
{
    public partial class Form_logger : Form
    {
       
        /// <summary>
        /// Created in Form_logger_Load rather than by InitializeComponent, so it stays null until
        /// Load runs, and any zoom, pan or Arrow call made before that throws
        /// NullReferenceException.
        /// </summary>
        private Arction.WinForms.Charting.LightningChartUltimate lightningChartUltimate1;
        
        /// <summary>
        /// Copied from the main form in the constructor; DateTime is a value type, so later changes
        /// on the main form do not reach this form.
        /// </summary>
        public DateTime startTime;//统计开始时间
        public DateTime endTime;//统计结束时间
        /// <summary>
        /// Set from the constructor's b23 argument; when true, Load disables 22 of the checkboxes
        /// before the folder scan.
        /// </summary>
        public bool b2300;       //是否计算2300
        /// <summary>
        /// Load scans this folder; if it does not exist, Load returns after building the chart and
        /// the combo boxes, and chlLen keeps its default of 2.
        /// </summary>
        public string folderPath;//文件夹路径

        private delegate void funHandle(int nValue);
        private funHandle myHandle = null;          //创建委托，修改语言提示
        private DevComponents.DotNetBar.SuperTabItem selectItem = null;
        private bool bNewEnergy;
        private bool bVHarmPhase;
        private bool bIHarmPhase;
        /// <summary>
        /// Centre point passed to ZoomByFactor by all four zoom methods, so every zoom step is
        /// taken about this point.
        /// </summary>
        private Arction.WinForms.Charting.PointInt pCenter;
        private ulong scrollPosition;

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.SuperTabControl superTabControl1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel1;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX7;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX6;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX5;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
        private DevComponents.DotNetBar.SuperTabItem superTabItem2;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel10;
        private DevComponents.DotNetBar.SuperTabItem superTabItem10;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel9;
        private DevComponents.DotNetBar.SuperTabItem superTabItem9;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel8;
        private DevComponents.DotNetBar.SuperTabItem superTabItem8;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel7;
        private DevComponents.DotNetBar.SuperTabItem superTabItem7;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel6;
        private DevComponents.DotNetBar.SuperTabItem superTabItem6;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel5;
        private DevComponents.DotNetBar.SuperTabItem superTabItem5;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel4;
        private DevComponents.DotNetBar.SuperTabItem superTabItem4;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel2;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel3;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel3;
        private DevComponents.DotNetBar.SuperTabItem superTabItem3;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel4;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel6;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX18;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX19;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX20;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel7;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX21;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX22;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX23;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX24;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel5;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX15;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX16;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX17;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX8;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX9;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX10;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel4;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX11;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX12;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX13;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX14;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel6;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel9;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX28;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX29;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX30;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel10;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX31;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX32;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX33;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX34;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel5;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel8;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX25;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX26;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX27;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel8;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel13;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX42;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX43;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX44;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel14;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX45;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX46;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX47;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX48;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel7;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel11;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX35;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX36;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX37;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel12;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX38;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX39;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX40;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX41;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel10;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel9;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel15;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX49;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX50;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX51;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel16;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX52;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX53;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX54;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX55;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel18;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX59;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX60;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX61;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX62;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx5;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx4;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx10;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx9;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx8;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx7;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx6;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX2;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX1;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX3;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX4;
        private DevComponents.DotNetBar.SuperTabItem superTabItem1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel11;
        private DevComponents.DotNetBar.SuperTabItem superTabItem11;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel12;
        private DevComponents.DotNetBar.SuperTabItem superTabItem12;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel11;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx11;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel17;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX56;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX57;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX58;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel19;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX63;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX64;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX65;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX66;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel12;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx12;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel20;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX67;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX68;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX69;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel21;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX70;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX71;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX72;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX73;
        private DevComponents.DotNetBar.PanelEx panelEx7;
        private DevComponents.DotNetBar.PanelEx panelEx6;
        private DevComponents.DotNetBar.PanelEx panelEx5;
        private DevComponents.DotNetBar.PanelEx panelEx4;
        private DevComponents.DotNetBar.PanelEx panelEx3;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.PanelEx panelEx10;
        private DevComponents.DotNetBar.PanelEx panelEx9;
        private DevComponents.DotNetBar.PanelEx panelEx8;
        private Steema.TeeChart.TChart tChart11;
        private Steema.TeeChart.TChart tChart12;
        private DevComponents.DotNetBar.ButtonItem bPopup;
        private DevComponents.DotNetBar.ButtonItem buttonItem2;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private DevComponents.DotNetBar.ButtonItem buttonItem3;
        private DevComponents.DotNetBar.ButtonItem buttonItem4;
        private DevComponents.DotNetBar.ButtonItem buttonItem5;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxHV;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxHIf;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxHI;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxHVf;

        /// <summary>
        /// Item names by position; the entry at index i is the text used to pick that item.
        /// </summary>
        private string[] log_items= new string[]{"VRMS", "VCF", "VTHD", "VNEG", "VZERO", "VDC", "IRMS", "ICF", "ITHD", "INEG", "IZERO", "IDC", "P", "S", "Q", "TPF", "DPF", "FREQ", "VHarmonic", "IHarmonic", "VInterHarmonic", "IInterHarmonic", "Energy(kWh)", "Energy(kVAh)", "Energy(kvarh)", "tan", "EnergyP", "EnergyS", "EnergyQ", "PF", "cos", "VHarmΦ", "IHarmΦ", "VHarmPhase", "IHarmPhase", "VPK", "IPK" }; //通道项目。用于后台查找文件时使用
        /// <summary>
        /// Five names; "ALL" is the one the folder scan in Load skips when it reads channel names
        /// from file names.
        /// </summary>
        private string[] log_channel = new string[]{ "L1", "L2", "L3", "N", "ALL" };//L1，L2，L3用于UI显示
        private string[] log_type = new string[] { "AVG", "MAX", "MIN" };           //时间段类别，用于查找LOccurTimeLogger_V_AVG_FREQ_L1.xml文件里时间
        /// <summary>
        /// Each entry equals 1 &lt;&lt; its index, for example index 4 gives 0x10; the array holds
        /// 30 entries, covering bits 0 through 29.
        /// </summary>
        private int[] flag_bit = { 0x00000001, 0x00000002, 0x00000004, 0x00000008, 0x00000010, 0x00000020, 0x00000040, 0x00000080, 0x00000100, 0x00000200, 0x00000400, 0x00000800, 0x00001000, 0x00002000, 0x00004000, 0x00008000, 0x00010000, 0x00020000, 0x00040000, 0x00080000, 0x00100000, 0x00200000, 0x00400000, 0x00800000, 0x01000000, 0x02000000, 0x04000000, 0x08000000, 0x10000000, 0x20000000 };//与log_items对应的Flag

        /// <summary>
        /// Fixed colours named after the MAX, MIN and AVG entries of log_type.
        /// </summary>
        private Color cMax = Color.Red;
        private Color cMin = Color.Blue;
        private Color cAvg = Color.Green;
        /// <summary>
        /// Starting axis ranges; Adaptive copies only the X pair back into xMin and xMax, and the Y
        /// pair is not read in this code.
        /// </summary>
        private double yMinInitial, yMaxInitial, y2MinInitial, y2MaxInitial;
        private double xMinInitial, xMaxInitial;
        /// <summary>
        /// Adaptive resets this to 1; the Y zoom methods here call the chart directly and do not
        /// change it.
        /// </summary>
        private double zoomFactorY = 1;
        /// <summary>
        /// Public flags that Adaptive sets back to true together with the main form's Y zoom menu
        /// entries.
        /// </summary>
        public bool bYZoomIn = true;
        public bool bYZoomOut = true;
        

        /// <summary>
        /// Default label texts held in instance fields rather than constants, so each form instance
        /// carries its own copy of the text.
        /// </summary>
        private string promptInfo1 = "Urms";
        private string promptInfo2 = "UCF";
        private string promptInfo3 = "UTHD";
        private string promptInfo4 = "Uneg";
        private string promptInfo5 = "Uzero";
        private string promptInfo6 = "UDC";
        private string promptInfo7 = "Irms";
        private string promptInfo8 = "ICF";
        private string promptInfo9 = "ITHD";
        private string promptInfo10 = "Ineg";
        private string promptInfo11 = "Izero";
        private string promptInfo12 = "IDC";
        private string promptInfo13 = "Freq";
        private string promptInfo14 = "Voltage";
        private string promptInfo15 = "Current";
        private string promptInfo16 = "Harmonic";

        private string promptInfo18 = "E(P)";
        private string promptInfo19 = "E(S)";
        private string promptInfo20 = "E(Q)";
        private string promptInfo21 = "P";
        private string promptInfo22 = "S";
        private string promptInfo23 = "Q";
        private string promptInfo24 = "E";
        private string promptInfo25 = "ALL";
        private string promptInfo26 = "Unbalance";

        private string promptInfo28 = "MAX";
        private string promptInfo29 = "MIN";

        private string promptInfo30 = "U harm";
        private string promptInfo31 = "I harm";
        private string promptInfo32 = "U interharm";
        private string promptInfo33 = "I interharm";

        private string promptInfo34 = "PF";
        private string promptInfo35 = "DPF";
        private string strHarm1Name = "";
        private string strHarmPhase = "";

        /// <summary>
        /// Assigned from form.aryFileName in the constructor; arrays are reference types, so both
        /// forms share one array and element changes made by either are visible to the other.
        /// </summary>
        public string[] aryLineTop;

        /// <summary>
        /// Start at -1; XZoomIn and XZoomOut overwrite both with the axis range after each step,
        /// and Adaptive sets them back to xMinInitial and xMaxInitial.
        /// </summary>
        private double xMin = -1;
        private double xMax = -1;
        private int tabControlSelect;
        /// <summary>
        /// Character count of the channel token in file names, 2 by default; Load's scan may change
        /// it and stops updating it once it reaches 3.
        /// </summary>
        private int chlLen = 2;

        /// <summary>
        /// The form argument must be non-null, since its fields are read directly.
        /// InitializeComponent runs first so the controls exist before Language.CreateFormInfo
        /// reads this form.
        /// </summary>
        public Form_logger(Form_main form, bool b23, string strPath)
        {
            InitializeComponent();

            // Pairs with Load: the constructor records the form's text through CreateFormInfo only
            // when Language.bExistEnXml is false, and Load calls RefreshLanguage only when it is
            // true, so each form takes exactly one of the two paths.
            if (!Language.bExistEnXml)
            {
                Language.CreateFormInfo(this);
            }
            // Shares the main form's array rather than copying its elements.
            aryLineTop = form.aryFileName;
            this.startTime = form.startTime;
            this.endTime = form.endTime;
            this.b2300 = b23;
            this.folderPath = strPath;
        }

        
        /// <summary>
        /// Factor 2 with the flag pair (true, false) zooms only the X axis; the resulting axis
        /// range is then read back so xMin and xMax always match what is on screen after the step.
        /// </summary>
        public void XZoomIn()
        {
            lightningChartUltimate1.ViewXY.ZoomByFactor(pCenter, 2, true, false, true);
            xMin = lightningChartUltimate1.ViewXY.XAxes[0].Minimum;
            xMax = lightningChartUltimate1.ViewXY.XAxes[0].Maximum;
        }

        /// <summary>
        /// Same as XZoomIn with factor 0.5, the reverse of one XZoomIn step: zooming in then out
        /// returns to the same X range when pCenter has not moved.
        /// </summary>
        public void XZoomOut()
        {
            lightningChartUltimate1.ViewXY.ZoomByFactor(pCenter, 0.5, true, false, true);
            xMin = lightningChartUltimate1.ViewXY.XAxes[0].Minimum;
            xMax = lightningChartUltimate1.ViewXY.XAxes[0].Maximum;
        }

        /// <summary>
        /// The flag pair (false, true) limits the step to the Y axis; unlike the X methods, no
        /// range is stored afterwards, and zoomFactorY and bYZoomIn are left unchanged.
        /// </summary>
        public void YZoomIn()
        {
            lightningChartUltimate1.ViewXY.ZoomByFactor(pCenter, 2, false, true, true);
        }

        /// <summary>
        /// Y-only zoom with factor 0.5, the reverse of one YZoomIn step about the same pCenter.
        /// </summary>
        public void YZoomOut()
        {
            lightningChartUltimate1.ViewXY.ZoomByFactor(pCenter, 0.5, false, true, true);
        }

        /// <summary>
        /// Turns the left mouse button into panning, which Load left switched off.
        /// </summary>
        public void MoveLine()
        {
            lightningChartUltimate1.ViewXY.ZoomPanOptions.LeftMouseButtonAction = MouseButtonAction.Pan;
            // Stops the chart from swapping the cursor on its own, so the Hand cursor set on the
            // next line stays while panning.
            lightningChartUltimate1.Options.AllowInternalMouseCursorChange = false;
            lightningChartUltimate1.Cursor = MouseCursors.Hand;
        }

        /// <summary>
        /// Switches the left button back to no action and the cursor back to Default;
        /// AllowInternalMouseCursorChange keeps the value MoveLine gave it.
        /// </summary>
        public void Arrow()
        {
            lightningChartUltimate1.ViewXY.ZoomPanOptions.LeftMouseButtonAction = MouseButtonAction.None;
            lightningChartUltimate1.Cursor = MouseCursors.Default; 
        }

        /// <summary>
        /// Requires Form_main.main to be set, since it is used without a check. Resets the Y flags,
        /// the Y factor and the X range, then reruns the handler for the selected tab.
        /// </summary>
        public void Adaptive()
        {
            // Re-enables the main window's Y zoom menu items so they agree with bYZoomIn and
            // bYZoomOut being reset to true just below.
            Form_main.main.SetMenuYZoomIn(true);
            Form_main.main.SetMenuYZoomOut(true);

            bYZoomIn = true;
            bYZoomOut = true;
            zoomFactorY = 1;
            // The X range must be restored before the tab handler runs, so that handler sees the
            // initial range and not the last zoomed one.
            xMin = xMinInitial;
            xMax = xMaxInitial;
            // Only superTabItem1 to superTabItem10 have a branch; when superTabItem11 or
            // superTabItem12 is selected, Adaptive resets the fields but calls no tab handler.
            if (superTabControl1.SelectedTab == superTabItem1)
            {
                superTabItem1_changed();
            }
            else if (superTabControl1.SelectedTab == superTabItem2)
            {
                superTabItem2_changed();
            }
            else if (superTabControl1.SelectedTab == superTabItem3)
            {
                superTabItem3_changed();
            }
            else if (superTabControl1.SelectedTab == superTabItem4)
            {
                superTabItem4_changed();
            }
            else if (superTabControl1.SelectedTab == superTabItem5)
            {
                superTabItem5_changed();
            }
            else if (superTabControl1.SelectedTab == superTabItem6)
            {
                superTabItem6_changed();
            }
            else if (superTabControl1.SelectedTab == superTabItem7)
            {
                superTabItem7_changed();
            }
            else if (superTabControl1.SelectedTab == superTabItem8)
            {
                superTabItem8_changed();
            }
            else if (superTabControl1.SelectedTab == superTabItem9)
            {
                superTabItem9_changed();
            }
            else if (superTabControl1.SelectedTab == superTabItem10)
            {
                superTabItem10_changed();
            }
        }

        /*************************************************
        Function:       Form_logger_Load
        Description:    创建LightningChart的控件，每个控件的属性
        Calls:          fill_combobox()
        Called By:      窗体加载事件
        Input:          无
        Output:	        无
        *************************************************/
        private void Form_logger_Load(object sender, EventArgs e)
        {
            // Applies the English text only when that file exists; the constructor covers the
            // other case.
            if (Language.bExistEnXml == true)
            {
                Language.RefreshLanguage(this);
            }
            // The chart is built entirely in code here; every setting below must come before the
            // zoom and cursor methods are used.
            lightningChartUltimate1 = new Arction.WinForms.Charting.LightningChartUltimate();
            this.lightningChartUltimate1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lightningChartUltimate1.Title.Text = "";
            this.lightningChartUltimate1.Background = new Arction.WinForms.Charting.Fill() { Color = Color.FromArgb(234, 234, 234) };
            this.lightningChartUltimate1.Background.GradientColor = Color.FromArgb(243,234,163);
            this.lightningChartUltimate1.Background.GradientFill = Arction.WinForms.Charting.GradientFill.Linear;
            this.lightningChartUltimate1.ViewXY.GraphBackground = new Arction.WinForms.Charting.Fill() { Color = Color.FromArgb(234, 234, 234) };
            this.lightningChartUltimate1.ViewXY.GraphBackground.GradientFill = Arction.WinForms.Charting.GradientFill.Solid;
            // Margins in pixels for left, top, right and bottom; the left 80 leaves room for the Y
            // axis labels.
            this.lightningChartUltimate1.ViewXY.Margins = new System.Windows.Forms.Padding(80, 35, 30, 45);   //80为yAxes宽度
            // With automatic adjustment off, the margins set above stay fixed however wide the
            // axis labels become.
            this.lightningChartUltimate1.ViewXY.AxisLayout.AutoAdjustMargins = false;
            this.lightningChartUltimate1.ViewXY.AxisLayout.YAxisAutoPlacement = Arction.WinForms.Charting.YAxisAutoPlacement.AllLeft;//刻度标签显示在左边
            this.lightningChartUltimate1.ViewXY.AxisLayout.XAxisAutoPlacement = Arction.WinForms.Charting.XAxisAutoPlacement.AllBottom;//刻度标签显示在下边
            lightningChartUltimate1.ViewXY.LegendBoxes[0].Visible = true;
            lightningChartUltimate1.ViewXY.LegendBoxes[0].Position = Arction.WinForms.Charting.LegendBoxPositionXY.TopRight;//标注显示在右上角
            // Moves the legend a few pixels from its top-right anchor.
            lightningChartUltimate1.ViewXY.LegendBoxes[0].Offset.SetValues(0, -5);
            lightningChartUltimate1.ViewXY.LegendBoxes[0].Fill = new Arction.WinForms.Charting.Fill() { Color = Color.White, Style = Arction.WinForms.Charting.RectFillStyle.ColorOnly, GradientFill = Arction.WinForms.Charting.GradientFill.Solid };
            lightningChartUltimate1.ViewXY.LegendBoxes[0].SeriesTitleColor = Color.Black;
            lightningChartUltimate1.ViewXY.LegendBoxes[0].CheckMarkColor = Color.DarkBlue;
            lightningChartUltimate1.ViewXY.LegendBoxes[0].CheckBoxColor = Color.Black;
            lightningChartUltimate1.ViewXY.LegendBoxes[0].MouseHighlight = Arction.WinForms.Charting.MouseOverHighlight.None;
            lightningChartUltimate1.ViewXY.LegendBoxes[0].HighlightSeriesOnTitle = false;
            // All three mouse buttons and the wheel are switched off, so the chart zooms or pans
            // only through the public methods; MoveLine is the only method here that turns a
            // button back on.
            lightningChartUltimate1.ViewXY.ZoomPanOptions.LeftMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
            lightningChartUltimate1.ViewXY.ZoomPanOptions.MiddleMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
            lightningChartUltimate1.ViewXY.ZoomPanOptions.RightMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
            lightningChartUltimate1.ViewXY.ZoomPanOptions.MouseWheelZooming = Arction.WinForms.Charting.MouseWheelZooming.Off;
            ((Arction.WinForms.Charting.Axes.AxisXYBase)lightningChartUltimate1.ViewXY.YAxes[0]).ZoomingEnabled = true;
            ((Arction.WinForms.Charting.Axes.AxisXYBase)lightningChartUltimate1.ViewXY.XAxes[0]).ZoomingEnabled = true;
            // Renders the chart text at twice its size and then scales it down, giving smoother
            // fonts.
            lightningChartUltimate1.RenderOptions.FontsQuality = Arction.WinForms.Charting.FontsRenderingQuality.TwoTimesSupersampled;
            lightningChartUltimate1.Visible = true;
            
            // Tied to the first X and Y axes but placed in screen coordinates, so its position
            // does not follow axis zooming or panning.
            Arction.WinForms.Charting.Annotations.AnnotationXY annotationXY1 = new Arction.WinForms.Charting.Annotations.AnnotationXY(lightningChartUltimate1.ViewXY, lightningChartUltimate1.ViewXY.XAxes[0], lightningChartUltimate1.ViewXY.YAxes[0]);
            annotationXY1.LocationCoordinateSystem = Arction.WinForms.Charting.CoordinateSystem.ScreenCoordinates;
            // No style and no border, with mouse interaction off, so the user can neither see a
            // frame nor drag the annotation.
            annotationXY1.Style = Arction.WinForms.Charting.AnnotationStyle.None;
            annotationXY1.BorderLineStyle.Color = System.Drawing.Color.DarkGray;
            annotationXY1.BorderLineStyle.Width = 1F;
            annotationXY1.BorderVisible = false;
            annotationXY1.MouseInteraction = false;
            annotationXY1.Visible = true;
            annotationXY1.LocationRelativeOffset = new Arction.WinForms.Charting.PointFloatXY(0F, 40F);
            annotationXY1.Fill.Color = System.Drawing.Color.White;
            annotationXY1.Fill.GradientColor = ((Arction.WinForms.Charting.Views.View2D)lightningChartUltimate1.ViewXY).GraphBackground.Color;
            // Drawn even outside the plot area and behind the axes, and KeepVisible keeps it on
            // screen when it would fall outside the view.
            annotationXY1.ClipInsideGraph = false;        // Do not care if the annotation is inside the graph area
            annotationXY1.RenderBehindAxes = true;        // Render the annotation behind the axes
            annotationXY1.KeepVisible = true;
            // Added once per Load, after all its settings are in place.
            lightningChartUltimate1.ViewXY.Annotations.Add(annotationXY1);

            // Attached only after the chart and its annotation exist, so the handler never sees a
            // half-built chart.
            lightningChartUltimate1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lightningChartUltimate1_MouseMove);
            fill_combobox();

            // The same 22 checkboxes are disabled in two groups of eleven; nothing in this method
            // enables them again when b2300 is false, so they keep their designer state.
            if (b2300)
            {
                this.checkBoxX5.Enabled = false; this.checkBoxX8.Enabled = false; this.checkBoxX15.Enabled = false; this.checkBoxX18.Enabled = false; this.checkBoxX25.Enabled = false; this.checkBoxX28.Enabled = false; this.checkBoxX35.Enabled = false; this.checkBoxX56.Enabled = false; this.checkBoxX67.Enabled = false; this.checkBoxX42.Enabled = false; this.checkBoxX49.Enabled = false;
                this.checkBoxX6.Enabled = false; this.checkBoxX9.Enabled = false; this.checkBoxX16.Enabled = false; this.checkBoxX19.Enabled = false; this.checkBoxX26.Enabled = false; this.checkBoxX29.Enabled = false; this.checkBoxX36.Enabled = false; this.checkBoxX57.Enabled = false; this.checkBoxX68.Enabled = false; this.checkBoxX43.Enabled = false; this.checkBoxX50.Enabled = false;
            }

            // The early return below skips only the channel-length scan, since the chart and the
            // combo boxes are already set up by then.
            System.IO.DirectoryInfo TheFolder = new DirectoryInfo(folderPath);
            if (!TheFolder.Exists)
                return;
            
            // GetFileSystemInfos returns subfolders too; the FileInfo cast below filters them out.
            foreach (FileSystemInfo NextFolder in TheFolder.GetFileSystemInfos())//对于该文件夹里面的每一个文件
            {
                FileInfo file = NextFolder as FileInfo;
                if (file == null)                                               
                    continue;
                string strName = file.Name;
                // Once a three-character channel token has been found, later files no longer
                // change chlLen.
                if (chlLen != 3)
                {
                    // Drops the last four characters, the extension for a name like "x.xml", then
                    // splits on single spaces; a name shorter than four characters makes Substring
                    // throw ArgumentOutOfRangeException and ends Load.
                    string[] aryStr = strName.Substring(0, strName.Length - 4).Split(' ');
                    // Names with no space are skipped, and "ALL" is skipped because its own length
                    // of 3 would otherwise set chlLen and stop the scan.
                    if (aryStr.Length >= 2 && aryStr[1] != "ALL")
                    {
                        // Only the second token is used; for "data ABC.xml" the tokens are "data"
                        // and "ABC", so chlLen becomes 3, and two spaces in a row would give an
                        // empty token and a length of 0.
                        chlLen = (aryStr[1]).Length;
                    }
                }
            }
        }
    }
}
