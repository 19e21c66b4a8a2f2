using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;

namespace PQA
{
    public partial class Form_pqa2Folder : Form
    {
        /// <summary>Runs UpdateState on the form's thread once ThreadFun has read the folder.</summary>
        public delegate void UpdareBRun();

        private delegate void funHandle(int nValue);

        /// <summary>The U and I samples of one channel of an event waveform.</summary>
        public struct chlWave
        {
            public short[] waveU;
            public short[] waveI;
        }

        /// <summary>One transient: its time, frequency, channel (1-based), offset and samples.</summary>
        public struct WaveTransient
        {
            public DateTime time;
            public float freq;
            public int nChl;
            public int nOffset;
            public short[] wave;
        }

        /// <summary>
        /// Builds the tabs: for each quantity a page with its chart panel (UpdateState makes the one
        /// chart, which each tab moves onto its own panel) and an options panel with its combo box
        /// and its phase, unit and Max/Min/Avg check boxes; the event tab with the events list, the
        /// RMS trend and the event waveform; the transient tab. Each phase and unit group starts on
        /// its first box, and every Max/Min/Avg box starts checked. The form starts transparent:
        /// Load hides it and UpdateState shows it once the folder is read.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            superTabControl1 = new SuperTabControl { Dock = DockStyle.Fill };

            // Frequency
            superTabItem_Freq = AddTab(superTabControl1, superTabControlPanel3 = new SuperTabControlPanel(), "Frequency");
            checkBoxX54 = NewBox("Max", false);
            checkBoxX55 = NewBox("Min", false);
            checkBoxX56 = NewBox("Avg", false);
            AddOptions(superTabControlPanel3, panelEx1 = new PanelEx(), expandablePanel3 = new ExpandablePanel(),
                comboBoxEx_Freq = NewCombo(comboBoxEx_Freq_SelectedIndexChanged),
                groupPanel15 = NewGroup(new GroupPanel(), "Statistic", checkBoxMaxMinFreq_CheckedChanged, checkBoxX54, checkBoxX55, checkBoxX56));
            // Voltage
            superTabItem_V = AddTab(superTabControl1, superTabControlPanel1 = new SuperTabControlPanel(), "Voltage");
            checkBoxX1 = NewBox("L1", true);
            checkBoxX2 = NewBox("L2", true);
            checkBoxX3 = NewBox("L3", true);
            checkBoxX4 = NewBox("N", true);
            checkBoxX37 = NewBox("Max", false);
            checkBoxX49 = NewBox("Min", false);
            checkBoxX50 = NewBox("Avg", false);
            AddOptions(superTabControlPanel1, panelEx6 = new PanelEx(), expandablePanel1 = new ExpandablePanel(),
                comboBoxEx_V = NewCombo(comboBoxEx_V_SelectedIndexChanged),
                groupPanel1 = NewGroup(new GroupPanel(), "Phase", checkBoxVoltage_CheckedChanged, checkBoxX1, checkBoxX2, checkBoxX3, checkBoxX4),
                groupPanel9 = NewGroup(new GroupPanel(), "Statistic", checkBoxMaxMinVoltage_CheckedChanged, checkBoxX37, checkBoxX49, checkBoxX50));
            // Current
            superTabItem_I = AddTab(superTabControl1, superTabControlPanel2 = new SuperTabControlPanel(), "Current");
            checkBoxX12 = NewBox("L1", true);
            checkBoxX11 = NewBox("L2", true);
            checkBoxX13 = NewBox("L3", true);
            checkBoxX14 = NewBox("N", true);
            checkBoxX51 = NewBox("Max", false);
            checkBoxX52 = NewBox("Min", false);
            checkBoxX53 = NewBox("Avg", false);
            AddOptions(superTabControlPanel2, panelEx7 = new PanelEx(), expandablePanel2 = new ExpandablePanel(),
                comboBoxEx_I = NewCombo(comboBoxEx_I_SelectedIndexChanged),
                groupPanel4 = NewGroup(new GroupPanel(), "Phase", checkBoxCurrent_CheckedChanged, checkBoxX12, checkBoxX11, checkBoxX13, checkBoxX14),
                groupPanel11 = NewGroup(new GroupPanel(), "Statistic", checkBoxMaxMinCurrent_CheckedChanged, checkBoxX51, checkBoxX52, checkBoxX53));
            // Power
            superTabItem_Power = AddTab(superTabControl1, superTabControlPanel4 = new SuperTabControlPanel(), "Power");
            checkBoxX22 = NewBox("L1", true);
            checkBoxX21 = NewBox("L2", true);
            checkBoxX23 = NewBox("L3", true);
            checkBoxX24 = NewBox("Total", true);
            checkBoxX57 = NewBox("Max", false);
            checkBoxX58 = NewBox("Min", false);
            checkBoxX63 = NewBox("Avg", false);
            AddOptions(superTabControlPanel4, panelEx8 = new PanelEx(), expandablePanel4 = new ExpandablePanel(),
                comboBoxEx_Power = NewCombo(comboBoxEx_Power_SelectedIndexChanged),
                groupPanel7 = NewGroup(new GroupPanel(), "Phase", checkBoxPower_CheckedChanged, checkBoxX22, checkBoxX21, checkBoxX23, checkBoxX24),
                groupPanel16 = NewGroup(new GroupPanel(), "Statistic", checkBoxMaxMinPower_CheckedChanged, checkBoxX57, checkBoxX58, checkBoxX63));
            // Unbalance
            superTabItem_Unbalance = AddTab(superTabControl1, superTabControlPanel5 = new SuperTabControlPanel(), "Unbalance");
            checkBoxX64 = NewBox("Max", false);
            checkBoxX65 = NewBox("Min", false);
            checkBoxX66 = NewBox("Avg", false);
            AddOptions(superTabControlPanel5, panelEx9 = new PanelEx(), expandablePanel5 = new ExpandablePanel(),
                comboBoxEx_Unbalance = NewCombo(comboBoxEx_Unbalance_SelectedIndexChanged),
                groupPanel17 = NewGroup(new GroupPanel(), "Statistic", checkBoxMaxMinUnbalance_CheckedChanged, checkBoxX64, checkBoxX65, checkBoxX66));
            // Energy
            superTabItem_Energy = AddTab(superTabControl1, superTabControlPanel10 = new SuperTabControlPanel(), "Energy");
            checkBoxX60 = NewBox("L1", true);
            checkBoxX59 = NewBox("L2", true);
            checkBoxX61 = NewBox("L3", true);
            checkBoxX62 = NewBox("Total", true);
            AddOptions(superTabControlPanel10, panelEx10 = new PanelEx(), expandablePanel10 = new ExpandablePanel(),
                comboBoxEx_Energy = NewCombo(comboBoxEx_Energy_SelectedIndexChanged),
                groupPanel18 = NewGroup(new GroupPanel(), "Phase", checkBoxEnergy_CheckedChanged, checkBoxX60, checkBoxX59, checkBoxX61, checkBoxX62));
            // Flicker
            superTabItem_Flicker = AddTab(superTabControl1, superTabControlPanel8 = new SuperTabControlPanel(), "Flicker");
            checkBoxX43 = NewBox("L1", true);
            checkBoxX42 = NewBox("L2", true);
            checkBoxX44 = NewBox("L3", true);
            AddOptions(superTabControlPanel8, panelEx11 = new PanelEx(), expandablePanel8 = new ExpandablePanel(),
                comboBoxEx_Flicker = NewCombo(comboBoxEx_Flicker_SelectedIndexChanged),
                groupPanel13 = NewGroup(new GroupPanel(), "Phase", checkBoxFlicker_CheckedChanged, checkBoxX43, checkBoxX42, checkBoxX44));
            // U harmonics
            superTabItem_HarmV = AddTab(superTabControl1, superTabControlPanel6 = new SuperTabControlPanel(), "U harmonics");
            checkBoxX5 = NewBox("V", true);
            checkBoxX6 = NewBox("% of Urms", true);
            checkBoxX67 = NewBox("% of fund", true);
            checkBoxX32 = NewBox("L1", true);
            checkBoxX31 = NewBox("L2", true);
            checkBoxX33 = NewBox("L3", true);
            checkBoxX34 = NewBox("N", true);
            checkBoxX9 = NewBox("Max", false);
            checkBoxX10 = NewBox("Min", false);
            checkBoxX15 = NewBox("Avg", false);
            AddOptions(superTabControlPanel6, panelEx2 = new PanelEx(), expandablePanel6 = new ExpandablePanel(),
                comboBoxEx_VHarm = NewCombo(comboBoxEx_VHarm_SelectedIndexChanged),
                NewGroup(new Panel(), "Unit", checkBoxVHarmRF_CheckedChanged, checkBoxX5, checkBoxX6, checkBoxX67),
                groupPanel10 = NewGroup(new GroupPanel(), "Phase", checkBoxVHarm_CheckedChanged, checkBoxX32, checkBoxX31, checkBoxX33, checkBoxX34),
                groupPanel2 = NewGroup(new GroupPanel(), "Statistic", checkBoxMinMaxVHarm_CheckedChanged, checkBoxX9, checkBoxX10, checkBoxX15));
            // I harmonics
            superTabItem_HarmI = AddTab(superTabControl1, superTabControlPanel7 = new SuperTabControlPanel(), "I harmonics");
            checkBoxX68 = NewBox("A", true);
            checkBoxX8 = NewBox("% of Irms", true);
            checkBoxX7 = NewBox("% of fund", true);
            checkBoxX39 = NewBox("L1", true);
            checkBoxX38 = NewBox("L2", true);
            checkBoxX40 = NewBox("L3", true);
            checkBoxX41 = NewBox("N", true);
            checkBoxX16 = NewBox("Max", false);
            checkBoxX17 = NewBox("Min", false);
            checkBoxX18 = NewBox("Avg", false);
            AddOptions(superTabControlPanel7, panelEx3 = new PanelEx(), expandablePanel7 = new ExpandablePanel(),
                comboBoxEx_IHarm = NewCombo(comboBoxEx_IHarm_SelectedIndexChanged),
                NewGroup(new Panel(), "Unit", checkBoxIHarmRF_CheckedChanged, checkBoxX68, checkBoxX8, checkBoxX7),
                groupPanel12 = NewGroup(new GroupPanel(), "Phase", checkBoxIHarm_CheckedChanged, checkBoxX39, checkBoxX38, checkBoxX40, checkBoxX41),
                groupPanel3 = NewGroup(new GroupPanel(), "Statistic", checkBoxMinMaxIHarm_CheckedChanged, checkBoxX16, checkBoxX17, checkBoxX18));
            // U interharmonics
            superTabItem_VInHarm = AddTab(superTabControl1, superTabControlPanel9 = new SuperTabControlPanel(), "U interharmonics");
            checkBoxX71 = NewBox("V", true);
            checkBoxX70 = NewBox("% of Urms", true);
            checkBoxX69 = NewBox("% of fund", true);
            checkBoxX46 = NewBox("L1", true);
            checkBoxX45 = NewBox("L2", true);
            checkBoxX47 = NewBox("L3", true);
            checkBoxX48 = NewBox("N", true);
            checkBoxX19 = NewBox("Max", false);
            checkBoxX20 = NewBox("Min", false);
            checkBoxX25 = NewBox("Avg", false);
            AddOptions(superTabControlPanel9, panelEx4 = new PanelEx(), expandablePanel9 = new ExpandablePanel(),
                comboBoxEx_VInHarm = NewCombo(comboBoxEx_VInHarm_SelectedIndexChanged),
                NewGroup(new Panel(), "Unit", checkBoxVInHarmRF_CheckedChanged, checkBoxX71, checkBoxX70, checkBoxX69),
                groupPanel14 = NewGroup(new GroupPanel(), "Phase", checkBoxVInHarm_CheckedChanged, checkBoxX46, checkBoxX45, checkBoxX47, checkBoxX48),
                groupPanel5 = NewGroup(new GroupPanel(), "Statistic", checkBoxMaxMinVInHarm_CheckedChanged, checkBoxX19, checkBoxX20, checkBoxX25));
            // I interharmonics
            superTabItem_IInHarm = AddTab(superTabControl1, superTabControlPanel11 = new SuperTabControlPanel(), "I interharmonics");
            checkBoxX74 = NewBox("A", true);
            checkBoxX73 = NewBox("% of Irms", true);
            checkBoxX72 = NewBox("% of fund", true);
            checkBoxX30 = NewBox("L1", true);
            checkBoxX29 = NewBox("L2", true);
            checkBoxX35 = NewBox("L3", true);
            checkBoxX36 = NewBox("N", true);
            checkBoxX26 = NewBox("Max", false);
            checkBoxX27 = NewBox("Min", false);
            checkBoxX28 = NewBox("Avg", false);
            AddOptions(superTabControlPanel11, panelEx5 = new PanelEx(), expandablePanel11 = new ExpandablePanel(),
                comboBoxEx_IInHarm = NewCombo(comboBoxEx_IInHarm_SelectedIndexChanged),
                NewGroup(new Panel(), "Unit", checkBoxIInHarmRF_CheckedChanged, checkBoxX74, checkBoxX73, checkBoxX72),
                groupPanel8 = NewGroup(new GroupPanel(), "Phase", checkBoxIInHarm_CheckedChanged, checkBoxX30, checkBoxX29, checkBoxX35, checkBoxX36),
                groupPanel6 = NewGroup(new GroupPanel(), "Statistic", checkBoxMaxMinIInHarm_CheckedChanged, checkBoxX26, checkBoxX27, checkBoxX28));
            // Harmonic power
            superTabItem_HarmPower = AddTab(superTabControl1, superTabControlPanel19 = new SuperTabControlPanel(), "Harmonic power");
            checkBoxX86 = NewBox("L1", true);
            checkBoxX85 = NewBox("L2", true);
            checkBoxX87 = NewBox("L3", true);
            checkBoxX82 = NewBox("Power", false);
            checkBoxX83 = NewBox("Fund", false);
            checkBoxX84 = NewBox("Fund sign", false);
            AddOptions(superTabControlPanel19, panelEx17 = new PanelEx(), expandablePanel16 = new ExpandablePanel(),
                comboBoxEx_HarmPower = NewCombo(comboBoxEx_HarmPower_SelectedIndexChanged),
                groupPanel23 = NewGroup(new GroupPanel(), "Phase", checkBoxHarmPower_CheckedChanged, checkBoxX86, checkBoxX85, checkBoxX87),
                groupPanel22 = NewGroup(new GroupPanel(), "Statistic", checkBoxMaxMinHarmPower_CheckedChanged, checkBoxX82, checkBoxX83, checkBoxX84));
            // Mains signalling
            superTabItem_Signaling = AddTab(superTabControl1, superTabControlPanel15 = new SuperTabControlPanel(), "Mains signalling");
            checkBoxX79 = NewBox("L1", true);
            checkBoxX78 = NewBox("L2", true);
            checkBoxX80 = NewBox("L3", true);
            checkBoxX81 = NewBox("N", true);
            checkBoxX75 = NewBox("Max", false);
            checkBoxX76 = NewBox("Min", false);
            checkBoxX77 = NewBox("Avg", false);
            AddOptions(superTabControlPanel15, panelEx15 = new PanelEx(), expandablePanel15 = new ExpandablePanel(),
                comboBoxEx_Signal = NewCombo(comboBoxEx_Signal_SelectedIndexChanged),
                groupPanel21 = NewGroup(new GroupPanel(), "Phase", CheckBoxSignal_CheckedChanged, checkBoxX79, checkBoxX78, checkBoxX80, checkBoxX81),
                groupPanel20 = NewGroup(new GroupPanel(), "Statistic", checkBoxMaxMinSignal_CheckedChanged, checkBoxX75, checkBoxX76, checkBoxX77));

            // Events: the list, the RMS trend of one event and its waveform
            superTabItem_Event = AddTab(superTabControl1, superTabControlPanel12 = new SuperTabControlPanel(), "Events");
            superTabControl2 = new SuperTabControl { Dock = DockStyle.Fill };
            superTabControlPanel12.Controls.Add(superTabControl2);
            superTabItem2 = AddTab(superTabControl2, superTabControlPanel16 = new SuperTabControlPanel(), "Events list");
            superTabControlPanel16.Controls.Add(superGridControl1 = new SuperGridControl { Dock = DockStyle.Fill });
            superTabItem_Trend = AddTab(superTabControl2, superTabControlPanel17 = new SuperTabControlPanel(), "RMS trend");
            buttonX1 = NewButton("RMS 1", buttonX1_Click);
            buttonX2 = NewButton("RMS 2", buttonX2_Click);
            AddOptions(superTabControlPanel17, panelEx12 = new PanelEx(), expandablePanel12 = new ExpandablePanel(),
                labelX1 = new LabelX { Text = "Type", Dock = DockStyle.Top },
                textBoxX1 = new TextBoxX { ReadOnly = true, Dock = DockStyle.Top },
                buttonPrevious = NewButton("Previous", buttonPrevious_Click),
                buttonNext = NewButton("Next", buttonNext_Click),
                groupPanel19 = NewGroup(new GroupPanel(), "Part", null, buttonX1, buttonX2));
            superTabItem_EventWave = AddTab(superTabControl2, superTabControlPanel18 = new SuperTabControlPanel(), "Waveform");
            AddOptions(superTabControlPanel18, panelEx14 = new PanelEx(), expandablePanel14 = new ExpandablePanel(),
                buttonX4 = NewButton("Previous", buttonX4_Click),
                buttonX3 = NewButton("Next", buttonX3_Click));
            superTabControl2.SelectedTab = superTabItem2;
            superTabControl2.SelectedTabChanged += superTabControl2_SelectedTabChanged;

            // Transients
            superTabItem_Trans = AddTab(superTabControl1, superTabControlPanel13 = new SuperTabControlPanel(), "Transients");
            AddOptions(superTabControlPanel13, panelEx13 = new PanelEx(), expandablePanel13 = new ExpandablePanel(),
                buttonX6 = NewButton("Previous", buttonX6_Click),
                buttonX5 = NewButton("Next", buttonX5_Click));

            superTabControl1.SelectedTab = superTabItem_Freq;
            superTabControl1.SelectedTabChanged += superTabControl1_SelectedTabChanged;

            // Each control is named after its field, the name the language file keeps its text under.
            foreach (System.Reflection.FieldInfo field in GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
            {
                if (field.GetValue(this) is Control control)
                {
                    control.Name = field.Name;
                }
            }
            Name = "Form_pqa2Folder";
            Text = "Recording";
            ClientSize = new Size(1000, 650);
            Opacity = 0;
            Controls.Add(superTabControl1);
            Load += Form_pqa2Folder_Load;
            FormClosing += Form_pqa2Folder_FormClosing;
        }

        /// <summary>Adds a tab showing page to tabs.</summary>
        private static SuperTabItem AddTab(SuperTabControl tabs, SuperTabControlPanel page, string text)
        {
            SuperTabItem item = new SuperTabItem { Text = text, AttachedControl = page };
            page.TabItem = item;
            page.Dock = DockStyle.Fill;
            tabs.Controls.Add(page);
            tabs.Tabs.Add(item);
            return item;
        }

        /// <summary>Fills page with the chart panel and, on its left, the options, top to bottom.</summary>
        private static void AddOptions(SuperTabControlPanel page, PanelEx chart, ExpandablePanel options, params Control[] controls)
        {
            chart.Dock = DockStyle.Fill;
            options.Dock = DockStyle.Left;
            options.Width = 170;
            for (int i = controls.Length - 1; i >= 0; i--)
            {
                controls[i].Dock = DockStyle.Top;
                options.Controls.Add(controls[i]);
            }
            page.Controls.Add(chart);
            page.Controls.Add(options);
        }

        private static ComboBoxEx NewCombo(EventHandler handler)
        {
            ComboBoxEx combo = new ComboBoxEx();
            combo.SelectedIndexChanged += handler;
            return combo;
        }

        private static CheckBoxX NewBox(string text, bool radio)
        {
            return new CheckBoxX { Text = text, CheckBoxStyle = radio ? eCheckBoxStyle.RadioButton : eCheckBoxStyle.CheckBox };
        }

        private static ButtonX NewButton(string text, EventHandler handler)
        {
            ButtonX button = new ButtonX { Text = text };
            button.Click += handler;
            return button;
        }

        /// <summary>
        /// Puts the controls in group, one under the other. Check boxes start checked (only the
        /// first of radio buttons) and then tell handler when they change.
        /// </summary>
        private static T NewGroup<T>(T group, string title, EventHandler handler, params Control[] controls) where T : Panel
        {
            group.Text = title;
            group.Height = 8 + controls.Length * 24;
            for (int i = 0; i < controls.Length; i++)
            {
                controls[i].SetBounds(8, 4 + i * 24, 140, 22);
                if (controls[i] is CheckBoxX box)
                {
                    box.Checked = i == 0 || box.CheckBoxStyle != eCheckBoxStyle.RadioButton;
                    box.CheckedChanged += handler;
                }
                group.Controls.Add(controls[i]);
            }
            return group;
        }
    }
}
