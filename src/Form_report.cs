/*
 * Declares the state of the report window and its two constructors: the designer controls, fixed
 * tables of item and channel labels, selection arrays, default caption strings and plot colours.
 * Each constructor first runs InitializeComponent, then calls Language.CreateFormInfo when
 * Language.bExistEnXml is false, then records where the data comes from. The Form_logger
 * constructor copies a time range, a model flag and a folder path from that form. The
 * Form_pqa2Folder constructor instead keeps a reference to the folder form and sets bFolderData,
 * so that flag records which constructor built the instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;


using Aspose.Words;

using DocumentFormat.OpenXml.Packaging;


using ZedGraph;
using System.Drawing.Imaging;

using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.SeriesXY;

namespace PQA
{
    public partial class Form_report : Form
    {
        /// <summary>
        /// Of the nested type funHandle; neither constructor assigns it, so it keeps its default
        /// value until something sets it.
        /// </summary>
        private Form_report.funHandle myHandle;
        
        /// <summary>
        /// Neither constructor sets this integer, so it starts at zero.
        /// </summary>
        private int flag;

        /// <summary>
        /// Neither constructor sets this, so it stays null until assigned.
        /// </summary>
        private string strSaveFileName;

        /// <summary>
        /// Five flags, one per numbered button buttonX1 to buttonX5 by count; all start false.
        /// </summary>
        private bool bBtn1;
        private bool bBtn2;
        private bool bBtn3;
        private bool bBtn4;
        private bool bBtn5;

        /// <summary>
        /// Declared apart from the designer block and not touched by either constructor.
        /// </summary>
        private LightningChartUltimate lightningChartUltimate1;

        /// <summary>
        /// Set only by the Form_pqa2Folder constructor; on a logger-built form it stays null.
        /// </summary>
        private Form_pqa2Folder frm_pqa2Folder;
        /// <summary>
        /// True only when the Form_pqa2Folder constructor built the form; the Form_logger
        /// constructor leaves it false, so it tells the two data sources apart.
        /// </summary>
        private bool bFolderData;
        /// <summary>
        /// A field initializer, so every Form_report builds its own Form_progress before either
        /// constructor body runs, whether or not progress is ever shown.
        /// </summary>
        private Form_progress progressForm = new Form_progress();
        /// <summary>
        /// Five channel labels, with the combined "ALL" entry last at index 4.
        /// </summary>
        private string[] log_channel = { "L1", "L2", "L3", "N", "ALL" };
        /// <summary>
        /// Twenty-five single-bit masks where entry i equals 1 &lt;&lt; i, from 1 at index 0 up to
        /// 16777216 at index 24. A bit is tested by masking with an entry: 5 &amp; flag_bit[2] is
        /// 4, which is non-zero, while 5 &amp; flag_bit[1] is 0.
        /// </summary>
        private int[] flag_bit = {1,2,4,8,16,32,64,128,
									256,512,1024,2048,4096,8192,16384,32768,
									65536,131072,262144,524288,1048576,2097152,4194304,8388608,
                                 16777216};
        /// <summary>
        /// Twenty-three item labels that line up by position with log_itemsNew, so an index found
        /// in one table names the same slot in the other. Editing one table without the other
        /// breaks that pairing.
        /// </summary>
        private string[] log_items = {"VRMS", "VCF","VTHD","VNEG","VZERO","VDC",
                                            "IRMS","ICF","ITHD","INEG","IZERO","IDC",
                                            "P","S","Q","QT","TPF","DPF","tanΦ","Energy(kWh)","Energy(kVAh)","Energy(kvarh)",
                                            "FREQ"};
        /// <summary>
        /// Four harmonic item labels in the older spelling; they pair by position with
        /// log_itemsHarmonicNew and log_itemsHarmonicT.
        /// </summary>
        private string[] log_itemsHarmonic = { "VHarmonic", "IHarmonic","VInterHarmonic","IInterHarmonic" };

        /// <summary>
        /// Newer spellings of log_items, also 23 entries. The label "Q" is at index 15 here but at
        /// index 14 in log_items, so matching the two tables by text instead of by index would pick
        /// the wrong item.
        /// </summary>
        private string[] log_itemsNew = {"Urms", "UCF","UTHD","Uneg","Uzero","UDC",
                                            "Irms","ICF","ITHD","Ineg","Izero","IDC",
                                            "P","S","Q1","Q","PF","cosΦ","tanΦ","E(P)","E(S)","E(Q)",
                                            "Freq"};
        /// <summary>
        /// Same four harmonic items as log_itemsHarmonicT, spelled with spaces and lower-case
        /// "harm".
        /// </summary>
        private string[] log_itemsHarmonicNew = { "U harm", "I harm", "U interharm", "I interharm" };
        /// <summary>
        /// Its entries equal promptInfo3 to promptInfo6 as those are initialised below.
        /// </summary>
        private string[] log_itemsHarmonicT = { "Uharm", "Iharm", "UInterharm", "IInterharm" };

        /// <summary>
        /// Starts empty; neither constructor fills it.
        /// </summary>
        List<DevComponents.DotNetBar.Controls.CheckBoxX> cb = new List<DevComponents.DotNetBar.Controls.CheckBoxX>();

        /// <summary>
        /// Sixteen rows of fifty check states; the column count matches the fifty designer check
        /// boxes checkBoxX1 to checkBoxX50. Every entry starts false.
        /// </summary>
        private bool[,] bArrayChecked = new bool[16, 50];
        /// <summary>
        /// These 26 slots start null. They share their length with reportItemShow and bItemExit, so
        /// one index can address all three arrays.
        /// </summary>
        private ItemReport[] itemReport = new ItemReport[26];
        /// <summary>
        /// Twenty-six slots that start null, one per itemReport index.
        /// </summary>
        private string[] reportItemShow = new string[26];

        /// <summary>
        /// Both phase flags start false and neither constructor changes them.
        /// </summary>
        private bool bVHarmPhase = false;
        private bool bIHarmPhase = false;
        /// <summary>
        /// Overwritten only by the Form_logger constructor; a folder-built form keeps false.
        /// </summary>
        private bool b2300 = false;
        /// <summary>
        /// Starts at 10; neither constructor changes it.
        /// </summary>
        private int xFontSize = 10;


        /// <summary>
        /// Three plot colours keyed by the max, min and average names: red, blue and green.
        /// </summary>
        private System.Drawing.Color cMax = System.Drawing.Color.Red;
        private System.Drawing.Color cMin = System.Drawing.Color.Blue;
        private System.Drawing.Color cAvg = System.Drawing.Color.Green;

        /// <summary>
        /// Caption and prompt strings with their English text as initialised here. They are plain
        /// fields rather than constants, so they can be reassigned at run time.
        /// </summary>
        string promptInfo1 = "Item";
        string promptInfo2 = "ALL";
        string promptInfo3 = "Uharm";
        string promptInfo4 = "Iharm";
        string promptInfo5 = "UInterharm";
        string promptInfo6 = "IInterharm";
        string promptInfo7 = "Next";
        string promptInfo8 = "Create Report";
        string promptInfo9 = "Report";

        /// <summary>
        /// Labels for descriptive header entries, each ending in a colon; numbering skips from
        /// promptInfo19 to promptInfo21.
        /// </summary>
        string promptInfo10 = "Device Model:";
        string promptInfo11 = "Serial Number:";
        string promptInfo12 = "Data Range:";
        string promptInfo13 = "Wiring Configuration:";
        string promptInfo14 = "Nominal Voltage(V):";
        string promptInfo15 = "Nominal Frequency(Hz):";
        string promptInfo16 = "Current Clamp Model:";
        string promptInfo17 = "Monitoring Location:";

        string promptInfo18 = "Company:";
        string promptInfo19 = "Operator:";

        /// <summary>
        /// Short captions for statistic columns and headings, matching the cMax, cMin and cAvg
        /// naming.
        /// </summary>
        string promptInfo21 = "AVG";
        string promptInfo22 = "MAX";
        string promptInfo23 = "MIN";
        string promptInfo24 = "Time";
        string promptInfo25 = "Unbalance";
        string promptInfo26 = "Freq";
        string promptInfo27 = "E";


        /// <summary>
        /// Twenty-six flags, one per itemReport index, all starting false.
        /// </summary>
        bool[] bItemExit = new bool[26];
        /// <summary>
        /// Four slots per array, the same count as the labels in log_channel other than "ALL". All
        /// entries start false.
        /// </summary>
        bool[] bVHarm = new bool[4];
        bool[] bIHarm = new bool[4];
        bool[] bVInHarm = new bool[4];
        bool[] bIInHarm = new bool[4];

        /// <summary>
        /// The Form_logger constructor overwrites this; a folder-built form keeps the initial
        /// value.
        /// </summary>
        private String folderPath = "";
        /// <summary>
        /// Default DateTime, which is DateTime.MinValue, until the Form_logger constructor copies
        /// real values. A folder-built form keeps both at MinValue.
        /// </summary>
        private DateTime startTime = new DateTime();
        private DateTime endTime = new DateTime();
        /// <summary>
        /// Starts at 2; neither constructor changes it.
        /// </summary>
        private int chlLen = 2;
        /// <summary>
        /// Starts at -1, the value a ComboBox uses for "no selection", so it cannot equal any real
        /// item index before the first selection is stored.
        /// </summary>
        private int lastComboIndex = -1;

        /// <summary>
        /// Designer container for components owned by the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel4;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel5;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel6;
        /// <summary>
        /// Twelve labels and twelve text boxes that share the same suffix numbers: 1, 2, 4 and 6
        /// through 14.
        /// </summary>
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.LabelX labelX13;
        private DevComponents.DotNetBar.LabelX labelX14;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX1;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX2;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX4;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX6;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX7;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX8;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX9;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX10;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX11;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX12;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX13;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX14;
        /// <summary>
        /// Cancel, Next and Back buttons plus five numbered buttons, one per bBtn flag by count.
        /// </summary>
        private DevComponents.DotNetBar.ButtonX buttonCancel;
        private DevComponents.DotNetBar.ButtonX buttonNext;
        private DevComponents.DotNetBar.ButtonX buttonBack;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.ButtonX buttonX2;
        private DevComponents.DotNetBar.ButtonX buttonX3;
        private DevComponents.DotNetBar.ButtonX buttonX4;
        private DevComponents.DotNetBar.ButtonX buttonX5;
        /// <summary>
        /// Grid built by InitializeComponent with 6 columns and 23 rows; 23 × 6 gives the 138
        /// designer cells declared below.
        /// </summary>
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl superGridControl1;
        /// <summary>
        /// Fifty check boxes, the same count as the second dimension of bArrayChecked.
        /// </summary>
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX1;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX2;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX3;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX4;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX5;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX6;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX7;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX8;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX9;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX10;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX11;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX12;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX13;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX14;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX15;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX16;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX17;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX18;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX19;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX20;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX21;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX22;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX23;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX24;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX25;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX26;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX27;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX28;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX29;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX30;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX31;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX32;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX33;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX34;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX35;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX36;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX37;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX38;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX39;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX40;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX41;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX42;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX43;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX44;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX45;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX46;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX47;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX48;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX49;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX50;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx1;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn1;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn2;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn3;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn4;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn5;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn6;
        private DevComponents.DotNetBar.SuperGrid.GridRow gridRow1;
        private DevComponents.DotNetBar.SuperGrid.GridRow gridRow2;
        private DevComponents.DotNetBar.SuperGrid.GridRow gridRow3;
        private DevComponents.DotNetBar.SuperGrid.GridRow gridRow4;
        private DevComponents.DotNetBar.SuperGrid.GridRow gridRow5;
        private DevComponents.DotNetBar.SuperGrid.GridRow gridRow6;
        private DevComponents.DotNetBar.SuperGrid.GridRow gridRow7;
        private DevComponents.DotNetBar.SuperGrid.GridRow gridRow8;
        private DevComponents.DotNetBar.SuperGrid.GridRow gridRow9;
        private DevComponents.DotNetBar.SuperGrid.GridRow gridRow10;
        private DevComponents.DotNetBar.SuperGrid.GridRow gridRow11;
        private DevComponents.DotNetBar.SuperGrid.GridRow gridRow12;
        private DevComponents.DotNetBar.SuperGrid.GridRow gridRow13;
        private DevComponents.DotNetBar.SuperGrid.GridRow gridRow14;
        private DevComponents.DotNetBar.SuperGrid.GridRow gridRow15;
        private DevComponents.DotNetBar.SuperGrid.GridRow gridRow16;
        private DevComponents.DotNetBar.SuperGrid.GridRow gridRow17;
        private DevComponents.DotNetBar.SuperGrid.GridRow gridRow18;
        private DevComponents.DotNetBar.SuperGrid.GridRow gridRow19;
        private DevComponents.DotNetBar.SuperGrid.GridRow gridRow20;
        private DevComponents.DotNetBar.SuperGrid.GridRow gridRow21;
        private DevComponents.DotNetBar.SuperGrid.GridRow gridRow22;
        private DevComponents.DotNetBar.SuperGrid.GridRow gridRow23;
        /// <summary>
        /// 138 cells, one for each of the 23 rows times 6 columns.
        /// </summary>
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell1;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell2;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell3;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell4;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell5;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell6;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell7;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell8;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell9;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell10;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell11;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell12;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell13;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell14;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell15;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell16;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell17;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell18;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell19;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell20;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell21;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell22;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell23;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell24;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell25;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell26;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell27;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell28;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell29;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell30;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell31;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell32;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell33;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell34;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell35;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell36;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell37;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell38;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell39;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell40;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell41;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell42;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell43;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell44;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell45;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell46;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell47;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell48;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell49;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell50;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell51;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell52;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell53;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell54;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell55;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell56;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell57;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell58;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell59;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell60;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell61;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell62;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell63;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell64;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell65;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell66;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell67;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell68;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell69;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell70;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell71;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell72;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell73;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell74;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell75;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell76;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell77;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell78;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell79;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell80;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell81;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell82;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell83;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell84;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell85;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell86;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell87;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell88;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell89;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell90;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell91;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell92;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell93;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell94;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell95;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell96;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell97;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell98;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell99;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell100;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell101;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell102;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell103;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell104;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell105;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell106;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell107;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell108;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell109;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell110;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell111;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell112;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell113;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell114;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell115;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell116;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell117;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell118;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell119;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell120;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell121;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell122;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell123;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell124;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell125;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell126;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell127;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell128;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell129;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell130;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell131;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell132;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell133;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell134;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell135;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell136;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell137;
        private DevComponents.DotNetBar.SuperGrid.GridCell gridCell138;
        private System.Windows.Forms.PictureBox pictureBox1;
        private ZedGraph.ZedGraphControl zedGraphControl1;

        /// <summary>
        /// Builds the form from a Form_logger. The argument is dereferenced without a check, so it
        /// must not be null.
        /// </summary>
        public Form_report(Form_logger form)
        {
            // Must come first, because it creates every designer control that the later steps run
            // against.
            InitializeComponent();

            // Language.CreateFormInfo is called only when Language.bExistEnXml is false, and only
            // after the controls exist, so it receives the fully built form.
            if (!Language.bExistEnXml)
            {
                Language.CreateFormInfo(this);
            }

            // A static Windows Forms switch, so it turns off the debug-time cross-thread control
            // check for the whole process, not just this form. It stays off for later forms too,
            // including ones built through the folder constructor.
            Control.CheckForIllegalCrossThreadCalls = false; 
            
            // These are copied once at construction. DateTime and bool are value types and strings
            // are immutable, so later changes on the logger form are not seen here.
            startTime = form.startTime;
            endTime = form.endTime;
            b2300 = form.b2300;
            folderPath = form.folderPath;
        }
       

        /// <summary>
        /// Builds the form from a Form_pqa2Folder. It copies no time range, model flag or path, so
        /// those fields keep their initial values. The argument is stored without a null check.
        /// </summary>
        public Form_report(Form_pqa2Folder form)
        {
            // Runs before the language step for the same reason as in the other constructor: the
            // controls must exist first.
            InitializeComponent();

            if (!Language.bExistEnXml)
            {
                Language.CreateFormInfo(this);
            }

            // Marks the instance as folder-sourced. The form keeps a reference to the folder form
            // rather than copying from it, so later reads see that form's current state.
            bFolderData = true;
            frm_pqa2Folder = form;
        }
    }
}
