using System;
using System.Windows.Forms;

using System.Collections.Generic;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;


namespace PQA
{
    public partial class Form_PowerInverter : Form
    {
        private funHandle myHandle;
        private Arction.WinForms.Charting.LightningChartUltimate lightningChartUltimate1;
        private Arction.WinForms.Charting.LightningChartUltimate lightningChartUltimate2;
        private Arction.WinForms.Charting.LightningChartUltimate lightningChartUltimate3;
        private Arction.WinForms.Charting.LightningChartUltimate lightningChartUltimate4;
        private Arction.WinForms.Charting.LightningChartUltimate lightningChartUltimate5;
        private Arction.WinForms.Charting.LightningChartUltimate lightningChartUltimate6;
        private Arction.WinForms.Charting.LightningChartUltimate lightningChartUltimate7;
        private Arction.WinForms.Charting.LightningChartUltimate lightningChartUltimate8;
        private Arction.WinForms.Charting.PointInt pCenter;
        private System.ComponentModel.IContainer components;
        private SuperTabControl superTabControl1;
        private SuperTabControlPanel superTabControlPanel1;
        private SuperTabItem superTabItem1;
        private SuperTabControlPanel superTabControlPanel3;
        private SuperTabItem superTabItem3;
        private SuperTabControlPanel superTabControlPanel5;
        private SuperTabItem superTabItem5;
        private SuperTabControlPanel superTabControlPanel4;
        private PanelEx panelEx4;
        private SuperTabItem superTabItem4;
        private PanelEx panelEx3;
        private PanelEx panelEx1;
        private SuperTabControlPanel superTabControlPanel8;
        private SuperTabItem superTabItem8;
        private SuperTabControlPanel superTabControlPanel7;
        private SuperTabItem superTabItem7;
        private SuperTabControlPanel superTabControlPanel6;
        private SuperTabItem superTabItem6;
        private PanelEx panelEx8;
        private PanelEx panelEx7;
        private PanelEx panelEx6;
        private ExpandablePanel expandablePanel2;
        private GroupPanel groupPanel2;
        private CheckBoxX checkBoxX5;
        private CheckBoxX checkBoxX4;
        private CheckBoxX checkBoxX6;
        private PanelEx panelEx5;
        private ExpandablePanel expandablePanel1;
        private GroupPanel groupPanel1;
        private CheckBoxX checkBoxX2;
        private CheckBoxX checkBoxX1;
        private CheckBoxX checkBoxX3;
        private SuperTabControlPanel superTabControlPanel2;
        private PanelEx panelEx2;
        private SuperTabItem superTabItem2;

        /// <summary>
        /// Its type is the UpdateMain delegate. The event stays null until a handler is attached,
        /// so any code that raises it has to check for null first.
        /// </summary>
        public event UpdateMain updateMain;

        /// <summary>
        /// Starts as an empty string, not null. Only the folderPath constructor changes it, so a
        /// form built with the parameterless constructor keeps the empty value.
        /// </summary>
        private string strFolderPath = "";
        /// <summary>
        /// These three timestamp lists are separate from one another. Nothing in this code ties
        /// their counts to each other or to the float lists below.
        /// </summary>
        private List<DateTime> dtMaxList = new List<DateTime>();
        private List<DateTime> dtMinList = new List<DateTime>();
        private List<DateTime> dtAvgList = new List<DateTime>();
        private List<float> dataMaxInputUList = new List<float>();
        private List<float> dataMinInputUList = new List<float>();
        private List<float> dataAvgInputUList = new List<float>();
        private List<float> dataMaxInputIList = new List<float>();
        private List<float> dataMinInputIList = new List<float>();
        private List<float> dataAvgInputIList = new List<float>();
        private List<float> dataMaxInputPList = new List<float>();
        private List<float> dataMinInputPList = new List<float>();
        private List<float> dataAvgInputPList = new List<float>();
        private List<float> dataMaxOutputFreqList = new List<float>();
        private List<float> dataMinOutputFreqList = new List<float>();
        private List<float> dataAvgOutputFreqList = new List<float>();
        /// <summary>
        /// Each of these six arrays has three slots, and every slot is null until a List is
        /// assigned to it. Calling Add on dataMaxOutputUList[0] before that assignment throws a
        /// NullReferenceException.
        /// </summary>
        private List<float>[] dataMaxOutputUList = new List<float>[3];
        private List<float>[] dataMinOutputUList = new List<float>[3];
        private List<float>[] dataAvgOutputUList = new List<float>[3];
        private List<float>[] dataMaxOutputIList = new List<float>[3];
        private List<float>[] dataMinOutputIList = new List<float>[3];
        private List<float>[] dataAvgOutputIList = new List<float>[3];
        private List<float> dataMaxOutputTPList = new List<float>();
        private List<float> dataMinOutputTPList = new List<float>();
        private List<float> dataAvgOutputTPList = new List<float>();
        private List<float> dataMaxInverterPList = new List<float>();
        private List<float> dataMinInverterPList = new List<float>();
        private List<float> dataAvgInverterPList = new List<float>();

        /// <summary>
        /// Builds the controls only. strFolderPath stays empty and Language.CreateFormInfo is never
        /// called on this path.
        /// </summary>
        public Form_PowerInverter()
        {
            InitializeComponent();
        }

        public Form_PowerInverter(string folderPath)
        {
            // The path is assigned before InitializeComponent runs, so it is already set during
            // control setup.
            strFolderPath = folderPath;
            InitializeComponent();
            // The check runs after InitializeComponent, so the form passed as this already has all
            // its controls in place. When bExistEnXml is true, the call is skipped.
            if (Language.bExistEnXml == false)
            {
                Language.CreateFormInfo(this);
            }
        }
    }
}
