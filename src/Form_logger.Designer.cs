namespace PQA {
    partial class Form_logger
    {
        private void InitializeComponent()
        {
            DevComponents.DotNetBar.Rendering.SuperTabColorTable superTabColorTable1 = new DevComponents.DotNetBar.Rendering.SuperTabColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable superTabLinearGradientColorTable1 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabItemColorTable superTabItemColorTable1 = new DevComponents.DotNetBar.Rendering.SuperTabItemColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabColorStates superTabColorStates1 = new DevComponents.DotNetBar.Rendering.SuperTabColorStates();
            DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable superTabItemStateColorTable1 = new DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable superTabLinearGradientColorTable2 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable superTabItemStateColorTable2 = new DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable superTabLinearGradientColorTable3 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
            this.superTabControl1 = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel10 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panelEx10 = new DevComponents.DotNetBar.PanelEx();
            this.expandablePanel10 = new DevComponents.DotNetBar.ExpandablePanel();
            this.comboBoxEx10 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.groupPanel18 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.checkBoxX59 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX60 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX61 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX62 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.superTabItem10 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel9 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panelEx9 = new DevComponents.DotNetBar.PanelEx();
            this.expandablePanel9 = new DevComponents.DotNetBar.ExpandablePanel();
            this.comboBoxEx9 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.groupPanel15 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.checkBoxX49 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX50 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX51 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupPanel16 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.checkBoxX52 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX53 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX54 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX55 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.superTabItem9 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel8 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panelEx8 = new DevComponents.DotNetBar.PanelEx();
            this.expandablePanel8 = new DevComponents.DotNetBar.ExpandablePanel();
            this.comboBoxEx8 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.groupPanel13 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.checkBoxX42 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX43 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX44 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupPanel14 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.checkBoxX45 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX46 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX47 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX48 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.superTabItem8 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel12 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tChart12 = new Steema.TeeChart.TChart();
            this.expandablePanel12 = new DevComponents.DotNetBar.ExpandablePanel();
            this.comboBoxEx12 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.groupPanel20 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.checkBoxX67 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX68 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX69 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupPanel21 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.checkBoxX70 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX71 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX72 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX73 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.superTabItem12 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel11 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tChart11 = new Steema.TeeChart.TChart();
            this.expandablePanel11 = new DevComponents.DotNetBar.ExpandablePanel();
            this.comboBoxEx11 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.groupPanel17 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.checkBoxX56 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX57 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX58 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupPanel19 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.checkBoxX63 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX64 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX65 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX66 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.superTabItem11 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel7 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panelEx7 = new DevComponents.DotNetBar.PanelEx();
            this.expandablePanel7 = new DevComponents.DotNetBar.ExpandablePanel();
            this.checkBoxHIf = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxHI = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.comboBoxEx7 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.groupPanel11 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.checkBoxX35 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX36 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX37 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupPanel12 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.checkBoxX38 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX39 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX40 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX41 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.superTabItem7 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel6 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panelEx6 = new DevComponents.DotNetBar.PanelEx();
            this.expandablePanel6 = new DevComponents.DotNetBar.ExpandablePanel();
            this.checkBoxHVf = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxHV = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.comboBoxEx6 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.groupPanel9 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.checkBoxX28 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX29 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX30 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupPanel10 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.checkBoxX31 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX32 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX33 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX34 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.superTabItem6 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel5 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panelEx5 = new DevComponents.DotNetBar.PanelEx();
            this.expandablePanel5 = new DevComponents.DotNetBar.ExpandablePanel();
            this.comboBoxEx5 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.groupPanel8 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.checkBoxX25 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX26 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX27 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.superTabItem5 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel4 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panelEx4 = new DevComponents.DotNetBar.PanelEx();
            this.expandablePanel4 = new DevComponents.DotNetBar.ExpandablePanel();
            this.comboBoxEx4 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.groupPanel6 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.checkBoxX18 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX19 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX20 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupPanel7 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.checkBoxX21 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX22 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX23 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX24 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.superTabItem4 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel3 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.expandablePanel3 = new DevComponents.DotNetBar.ExpandablePanel();
            this.comboBoxEx3 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.groupPanel5 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.checkBoxX15 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX16 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX17 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.superTabItem3 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.expandablePanel2 = new DevComponents.DotNetBar.ExpandablePanel();
            this.comboBoxEx2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.checkBoxX8 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX9 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX10 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupPanel4 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.checkBoxX11 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX12 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX13 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX14 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.superTabItem2 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.expandablePanel1 = new DevComponents.DotNetBar.ExpandablePanel();
            this.comboBoxEx1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.checkBoxX5 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX6 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX7 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.checkBoxX2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX3 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX4 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.superTabItem1 = new DevComponents.DotNetBar.SuperTabItem();
            this.bPopup = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem4 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem5 = new DevComponents.DotNetBar.ButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).BeginInit();
            this.superTabControl1.SuspendLayout();
            this.superTabControlPanel10.SuspendLayout();
            this.expandablePanel10.SuspendLayout();
            this.groupPanel18.SuspendLayout();
            this.superTabControlPanel9.SuspendLayout();
            this.expandablePanel9.SuspendLayout();
            this.groupPanel15.SuspendLayout();
            this.groupPanel16.SuspendLayout();
            this.superTabControlPanel8.SuspendLayout();
            this.expandablePanel8.SuspendLayout();
            this.groupPanel13.SuspendLayout();
            this.groupPanel14.SuspendLayout();
            this.superTabControlPanel12.SuspendLayout();
            this.expandablePanel12.SuspendLayout();
            this.groupPanel20.SuspendLayout();
            this.groupPanel21.SuspendLayout();
            this.superTabControlPanel11.SuspendLayout();
            this.expandablePanel11.SuspendLayout();
            this.groupPanel17.SuspendLayout();
            this.groupPanel19.SuspendLayout();
            this.superTabControlPanel7.SuspendLayout();
            this.expandablePanel7.SuspendLayout();
            this.groupPanel11.SuspendLayout();
            this.groupPanel12.SuspendLayout();
            this.superTabControlPanel6.SuspendLayout();
            this.expandablePanel6.SuspendLayout();
            this.groupPanel9.SuspendLayout();
            this.groupPanel10.SuspendLayout();
            this.superTabControlPanel5.SuspendLayout();
            this.expandablePanel5.SuspendLayout();
            this.groupPanel8.SuspendLayout();
            this.superTabControlPanel4.SuspendLayout();
            this.expandablePanel4.SuspendLayout();
            this.groupPanel6.SuspendLayout();
            this.groupPanel7.SuspendLayout();
            this.superTabControlPanel3.SuspendLayout();
            this.expandablePanel3.SuspendLayout();
            this.groupPanel5.SuspendLayout();
            this.superTabControlPanel2.SuspendLayout();
            this.expandablePanel2.SuspendLayout();
            this.groupPanel3.SuspendLayout();
            this.groupPanel4.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.expandablePanel1.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // superTabControl1
            // 
            this.superTabControl1.ControlBox.CloseBox.Name = "";
            this.superTabControl1.ControlBox.MenuBox.Name = "";
            this.superTabControl1.ControlBox.Name = "";
            this.superTabControl1.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControl1.ControlBox.MenuBox,
            this.superTabControl1.ControlBox.CloseBox});
            this.superTabControl1.Controls.Add(this.superTabControlPanel10);
            this.superTabControl1.Controls.Add(this.superTabControlPanel9);
            this.superTabControl1.Controls.Add(this.superTabControlPanel8);
            this.superTabControl1.Controls.Add(this.superTabControlPanel12);
            this.superTabControl1.Controls.Add(this.superTabControlPanel11);
            this.superTabControl1.Controls.Add(this.superTabControlPanel7);
            this.superTabControl1.Controls.Add(this.superTabControlPanel6);
            this.superTabControl1.Controls.Add(this.superTabControlPanel5);
            this.superTabControl1.Controls.Add(this.superTabControlPanel4);
            this.superTabControl1.Controls.Add(this.superTabControlPanel3);
            this.superTabControl1.Controls.Add(this.superTabControlPanel2);
            this.superTabControl1.Controls.Add(this.superTabControlPanel1);
            this.superTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControl1.Location = new System.Drawing.Point(0, 0);
            this.superTabControl1.Name = "superTabControl1";
            this.superTabControl1.ReorderTabsEnabled = true;
            this.superTabControl1.SelectedTabFont = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold);
            this.superTabControl1.SelectedTabIndex = 0;
            this.superTabControl1.Size = new System.Drawing.Size(1163, 584);
            this.superTabControl1.TabFont = new System.Drawing.Font("Times New Roman", 9F);
            this.superTabControl1.TabIndex = 4;
            this.superTabControl1.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabItem1,
            this.superTabItem2,
            this.superTabItem3,
            this.superTabItem4,
            this.superTabItem5,
            this.superTabItem6,
            this.superTabItem7,
            this.superTabItem11,
            this.superTabItem12,
            this.superTabItem8,
            this.superTabItem9,
            this.superTabItem10});
            superTabLinearGradientColorTable1.AdaptiveGradient = true;
            superTabLinearGradientColorTable1.Colors = new System.Drawing.Color[] {
        System.Drawing.Color.AliceBlue,
        System.Drawing.SystemColors.ActiveCaption};
            superTabColorTable1.Background = superTabLinearGradientColorTable1;
            this.superTabControl1.TabStripColor = superTabColorTable1;
            this.superTabControl1.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.Classic;
            this.superTabControl1.Text = "superTabControl1";
            this.superTabControl1.TextAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.superTabControl1.SelectedTabChanged += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs>(this.superTabControl1_SelectedTabChanged);
            // 
            // superTabControlPanel10
            // 
            this.superTabControlPanel10.Controls.Add(this.panelEx10);
            this.superTabControlPanel10.Controls.Add(this.expandablePanel10);
            this.superTabControlPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel10.Location = new System.Drawing.Point(0, 27);
            this.superTabControlPanel10.Name = "superTabControlPanel10";
            this.superTabControlPanel10.Size = new System.Drawing.Size(1163, 557);
            this.superTabControlPanel10.TabIndex = 0;
            this.superTabControlPanel10.TabItem = this.superTabItem10;
            // 
            // panelEx10
            // 
            this.panelEx10.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx10.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx10.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx10.Location = new System.Drawing.Point(248, 0);
            this.panelEx10.Name = "panelEx10";
            this.panelEx10.Size = new System.Drawing.Size(915, 557);
            this.panelEx10.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx10.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx10.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx10.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx10.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx10.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx10.Style.GradientAngle = 90;
            this.panelEx10.TabIndex = 8;
            this.panelEx10.Text = "panelEx10";
            // 
            // expandablePanel10
            // 
            this.expandablePanel10.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel10.CollapseDirection = DevComponents.DotNetBar.eCollapseDirection.LeftToRight;
            this.expandablePanel10.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel10.Controls.Add(this.comboBoxEx10);
            this.expandablePanel10.Controls.Add(this.groupPanel18);
            this.expandablePanel10.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanel10.Dock = System.Windows.Forms.DockStyle.Left;
            this.expandablePanel10.HideControlsWhenCollapsed = true;
            this.expandablePanel10.Location = new System.Drawing.Point(0, 0);
            this.expandablePanel10.Name = "expandablePanel10";
            this.expandablePanel10.Size = new System.Drawing.Size(248, 557);
            this.expandablePanel10.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel10.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel10.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel10.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel10.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanel10.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel10.Style.GradientAngle = 90;
            this.expandablePanel10.TabIndex = 0;
            this.expandablePanel10.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel10.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel10.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel10.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel10.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel10.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel10.TitleStyle.GradientAngle = 90;
            this.expandablePanel10.TitleText = "Option";
            // 
            // comboBoxEx10
            // 
            this.comboBoxEx10.DisplayMember = "Text";
            this.comboBoxEx10.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx10.FormattingEnabled = true;
            this.comboBoxEx10.ItemHeight = 15;
            this.comboBoxEx10.Location = new System.Drawing.Point(6, 62);
            this.comboBoxEx10.Name = "comboBoxEx10";
            this.comboBoxEx10.Size = new System.Drawing.Size(236, 21);
            this.comboBoxEx10.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxEx10.TabIndex = 31;
            this.comboBoxEx10.SelectedIndexChanged += new System.EventHandler(this.comboBoxEx10_SelectedIndexChanged);
            // 
            // groupPanel18
            // 
            this.groupPanel18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(203)))), ((int)(((byte)(114)))));
            this.groupPanel18.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel18.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel18.Controls.Add(this.checkBoxX59);
            this.groupPanel18.Controls.Add(this.checkBoxX60);
            this.groupPanel18.Controls.Add(this.checkBoxX61);
            this.groupPanel18.Controls.Add(this.checkBoxX62);
            this.groupPanel18.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel18.Location = new System.Drawing.Point(6, 110);
            this.groupPanel18.Name = "groupPanel18";
            this.groupPanel18.Size = new System.Drawing.Size(236, 68);
            this.groupPanel18.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel18.Style.BackColorGradientAngle = 90;
            this.groupPanel18.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel18.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel18.Style.BorderBottomWidth = 1;
            this.groupPanel18.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel18.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel18.Style.BorderLeftWidth = 1;
            this.groupPanel18.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel18.Style.BorderRightWidth = 1;
            this.groupPanel18.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel18.Style.BorderTopWidth = 1;
            this.groupPanel18.Style.CornerDiameter = 4;
            this.groupPanel18.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel18.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel18.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel18.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel18.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel18.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel18.TabIndex = 26;
            this.groupPanel18.Text = "Channel Type";
            // 
            // checkBoxX59
            // 
            this.checkBoxX59.AutoSize = true;
            this.checkBoxX59.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX59.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX59.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxX59.Location = new System.Drawing.Point(69, 13);
            this.checkBoxX59.Name = "checkBoxX59";
            this.checkBoxX59.Size = new System.Drawing.Size(40, 17);
            this.checkBoxX59.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX59.TabIndex = 5;
            this.checkBoxX59.Text = "L2";
            this.checkBoxX59.CheckedChanged += new System.EventHandler(this.checkBoxX59_CheckedChanged);
            // 
            // checkBoxX60
            // 
            this.checkBoxX60.AutoSize = true;
            this.checkBoxX60.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX60.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX60.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxX60.Checked = true;
            this.checkBoxX60.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX60.CheckValue = "Y";
            this.checkBoxX60.Location = new System.Drawing.Point(15, 13);
            this.checkBoxX60.Name = "checkBoxX60";
            this.checkBoxX60.Size = new System.Drawing.Size(40, 17);
            this.checkBoxX60.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX60.TabIndex = 4;
            this.checkBoxX60.Text = "L1";
            this.checkBoxX60.CheckedChanged += new System.EventHandler(this.checkBoxX60_CheckedChanged);
            // 
            // checkBoxX61
            // 
            this.checkBoxX61.AutoSize = true;
            this.checkBoxX61.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX61.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX61.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxX61.Location = new System.Drawing.Point(123, 13);
            this.checkBoxX61.Name = "checkBoxX61";
            this.checkBoxX61.Size = new System.Drawing.Size(40, 17);
            this.checkBoxX61.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX61.TabIndex = 6;
            this.checkBoxX61.Text = "L3";
            this.checkBoxX61.CheckedChanged += new System.EventHandler(this.checkBoxX61_CheckedChanged);
            // 
            // checkBoxX62
            // 
            this.checkBoxX62.AutoSize = true;
            this.checkBoxX62.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX62.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX62.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxX62.Location = new System.Drawing.Point(177, 13);
            this.checkBoxX62.Name = "checkBoxX62";
            this.checkBoxX62.Size = new System.Drawing.Size(51, 17);
            this.checkBoxX62.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX62.TabIndex = 6;
            this.checkBoxX62.Text = "ALL";
            this.checkBoxX62.CheckedChanged += new System.EventHandler(this.checkBoxX62_CheckedChanged);
            // 
            // superTabItem10
            // 
            this.superTabItem10.AttachedControl = this.superTabControlPanel10;
            this.superTabItem10.GlobalItem = false;
            this.superTabItem10.Name = "superTabItem10";
            superTabLinearGradientColorTable2.AdaptiveGradient = true;
            superTabLinearGradientColorTable2.Colors = new System.Drawing.Color[] {
        System.Drawing.Color.White,
        System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(193)))), ((int)(((byte)(50)))))};
            superTabItemStateColorTable1.Background = superTabLinearGradientColorTable2;
            superTabColorStates1.MouseOver = superTabItemStateColorTable1;
            superTabLinearGradientColorTable3.AdaptiveGradient = true;
            superTabItemStateColorTable2.Background = superTabLinearGradientColorTable3;
            superTabItemStateColorTable2.Text = System.Drawing.Color.Black;
            superTabColorStates1.Normal = superTabItemStateColorTable2;
            superTabItemColorTable1.Default = superTabColorStates1;
            this.superTabItem10.TabColor = superTabItemColorTable1;
            this.superTabItem10.Text = "Energy";
            this.superTabItem10.Visible = false;
            // 
            // superTabControlPanel9
            // 
            this.superTabControlPanel9.Controls.Add(this.panelEx9);
            this.superTabControlPanel9.Controls.Add(this.expandablePanel9);
            this.superTabControlPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel9.Location = new System.Drawing.Point(0, 27);
            this.superTabControlPanel9.Name = "superTabControlPanel9";
            this.superTabControlPanel9.Size = new System.Drawing.Size(1163, 557);
            this.superTabControlPanel9.TabIndex = 0;
            this.superTabControlPanel9.TabItem = this.superTabItem9;
            // 
            // panelEx9
            // 
            this.panelEx9.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx9.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx9.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx9.Location = new System.Drawing.Point(248, 0);
            this.panelEx9.Name = "panelEx9";
            this.panelEx9.Size = new System.Drawing.Size(915, 557);
            this.panelEx9.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx9.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx9.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx9.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx9.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx9.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx9.Style.GradientAngle = 90;
            this.panelEx9.TabIndex = 8;
            this.panelEx9.Text = "panelEx9";
            // 
            // expandablePanel9
            // 
            this.expandablePanel9.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel9.CollapseDirection = DevComponents.DotNetBar.eCollapseDirection.LeftToRight;
            this.expandablePanel9.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel9.Controls.Add(this.comboBoxEx9);
            this.expandablePanel9.Controls.Add(this.groupPanel15);
            this.expandablePanel9.Controls.Add(this.groupPanel16);
            this.expandablePanel9.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanel9.Dock = System.Windows.Forms.DockStyle.Left;
            this.expandablePanel9.HideControlsWhenCollapsed = true;
            this.expandablePanel9.Location = new System.Drawing.Point(0, 0);
            this.expandablePanel9.Name = "expandablePanel9";
            this.expandablePanel9.Size = new System.Drawing.Size(248, 557);
            this.expandablePanel9.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel9.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel9.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel9.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel9.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanel9.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel9.Style.GradientAngle = 90;
            this.expandablePanel9.TabIndex = 0;
            this.expandablePanel9.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel9.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel9.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel9.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel9.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel9.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel9.TitleStyle.GradientAngle = 90;
            this.expandablePanel9.TitleText = "Option";
            // 
            // comboBoxEx9
            // 
            this.comboBoxEx9.DisplayMember = "Text";
            this.comboBoxEx9.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx9.FormattingEnabled = true;
            this.comboBoxEx9.ItemHeight = 15;
            this.comboBoxEx9.Location = new System.Drawing.Point(6, 62);
            this.comboBoxEx9.Name = "comboBoxEx9";
            this.comboBoxEx9.Size = new System.Drawing.Size(236, 21);
            this.comboBoxEx9.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxEx9.TabIndex = 31;
            this.comboBoxEx9.SelectedIndexChanged += new System.EventHandler(this.comboBoxEx9_SelectedIndexChanged);
            // 
            // groupPanel15
            // 
            this.groupPanel15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(203)))), ((int)(((byte)(114)))));
            this.groupPanel15.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel15.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel15.Controls.Add(this.checkBoxX49);
            this.groupPanel15.Controls.Add(this.checkBoxX50);
            this.groupPanel15.Controls.Add(this.checkBoxX51);
            this.groupPanel15.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel15.Location = new System.Drawing.Point(6, 198);
            this.groupPanel15.Name = "groupPanel15";
            this.groupPanel15.Size = new System.Drawing.Size(236, 68);
            this.groupPanel15.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel15.Style.BackColorGradientAngle = 90;
            this.groupPanel15.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel15.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel15.Style.BorderBottomWidth = 1;
            this.groupPanel15.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel15.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel15.Style.BorderLeftWidth = 1;
            this.groupPanel15.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel15.Style.BorderRightWidth = 1;
            this.groupPanel15.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel15.Style.BorderTopWidth = 1;
            this.groupPanel15.Style.CornerDiameter = 4;
            this.groupPanel15.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel15.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel15.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel15.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel15.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel15.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel15.TabIndex = 27;
            this.groupPanel15.Text = "Data Type";
            // 
            // checkBoxX49
            // 
            this.checkBoxX49.AutoSize = true;
            this.checkBoxX49.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX49.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX49.Checked = true;
            this.checkBoxX49.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX49.CheckValue = "Y";
            this.checkBoxX49.Location = new System.Drawing.Point(19, 14);
            this.checkBoxX49.Name = "checkBoxX49";
            this.checkBoxX49.Size = new System.Drawing.Size(55, 17);
            this.checkBoxX49.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX49.TabIndex = 4;
            this.checkBoxX49.Text = "MAX";
            this.checkBoxX49.CheckedChanged += new System.EventHandler(this.checkBoxX49_CheckedChanged);
            // 
            // checkBoxX50
            // 
            this.checkBoxX50.AutoSize = true;
            this.checkBoxX50.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX50.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX50.Checked = true;
            this.checkBoxX50.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX50.CheckValue = "Y";
            this.checkBoxX50.Location = new System.Drawing.Point(92, 14);
            this.checkBoxX50.Name = "checkBoxX50";
            this.checkBoxX50.Size = new System.Drawing.Size(51, 17);
            this.checkBoxX50.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX50.TabIndex = 4;
            this.checkBoxX50.Text = "MIN";
            this.checkBoxX50.CheckedChanged += new System.EventHandler(this.checkBoxX50_CheckedChanged);
            // 
            // checkBoxX51
            // 
            this.checkBoxX51.AutoSize = true;
            this.checkBoxX51.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX51.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX51.Checked = true;
            this.checkBoxX51.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX51.CheckValue = "Y";
            this.checkBoxX51.Location = new System.Drawing.Point(161, 14);
            this.checkBoxX51.Name = "checkBoxX51";
            this.checkBoxX51.Size = new System.Drawing.Size(53, 17);
            this.checkBoxX51.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX51.TabIndex = 4;
            this.checkBoxX51.Text = "AVG";
            this.checkBoxX51.CheckedChanged += new System.EventHandler(this.checkBoxX51_CheckedChanged);
            // 
            // groupPanel16
            // 
            this.groupPanel16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(203)))), ((int)(((byte)(114)))));
            this.groupPanel16.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel16.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel16.Controls.Add(this.checkBoxX52);
            this.groupPanel16.Controls.Add(this.checkBoxX53);
            this.groupPanel16.Controls.Add(this.checkBoxX54);
            this.groupPanel16.Controls.Add(this.checkBoxX55);
            this.groupPanel16.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel16.Location = new System.Drawing.Point(6, 110);
            this.groupPanel16.Name = "groupPanel16";
            this.groupPanel16.Size = new System.Drawing.Size(236, 68);
            this.groupPanel16.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel16.Style.BackColorGradientAngle = 90;
            this.groupPanel16.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel16.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel16.Style.BorderBottomWidth = 1;
            this.groupPanel16.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel16.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel16.Style.BorderLeftWidth = 1;
            this.groupPanel16.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel16.Style.BorderRightWidth = 1;
            this.groupPanel16.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel16.Style.BorderTopWidth = 1;
            this.groupPanel16.Style.CornerDiameter = 4;
            this.groupPanel16.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel16.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel16.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel16.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel16.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel16.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel16.TabIndex = 26;
            this.groupPanel16.Text = "Channel Type";
            // 
            // checkBoxX52
            // 
            this.checkBoxX52.AutoSize = true;
            this.checkBoxX52.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX52.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX52.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxX52.Location = new System.Drawing.Point(69, 13);
            this.checkBoxX52.Name = "checkBoxX52";
            this.checkBoxX52.Size = new System.Drawing.Size(40, 17);
            this.checkBoxX52.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX52.TabIndex = 5;
            this.checkBoxX52.Text = "L2";
            this.checkBoxX52.CheckedChanged += new System.EventHandler(this.checkBoxX52_CheckedChanged);
            // 
            // checkBoxX53
            // 
            this.checkBoxX53.AutoSize = true;
            this.checkBoxX53.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX53.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX53.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxX53.Checked = true;
            this.checkBoxX53.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX53.CheckValue = "Y";
            this.checkBoxX53.Location = new System.Drawing.Point(15, 13);
            this.checkBoxX53.Name = "checkBoxX53";
            this.checkBoxX53.Size = new System.Drawing.Size(40, 17);
            this.checkBoxX53.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX53.TabIndex = 4;
            this.checkBoxX53.Text = "L1";
            this.checkBoxX53.CheckedChanged += new System.EventHandler(this.checkBoxX53_CheckedChanged);
            // 
            // checkBoxX54
            // 
            this.checkBoxX54.AutoSize = true;
            this.checkBoxX54.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX54.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX54.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxX54.Location = new System.Drawing.Point(123, 13);
            this.checkBoxX54.Name = "checkBoxX54";
            this.checkBoxX54.Size = new System.Drawing.Size(40, 17);
            this.checkBoxX54.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX54.TabIndex = 6;
            this.checkBoxX54.Text = "L3";
            this.checkBoxX54.CheckedChanged += new System.EventHandler(this.checkBoxX54_CheckedChanged);
            // 
            // checkBoxX55
            // 
            this.checkBoxX55.AutoSize = true;
            this.checkBoxX55.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX55.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX55.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxX55.Location = new System.Drawing.Point(177, 13);
            this.checkBoxX55.Name = "checkBoxX55";
            this.checkBoxX55.Size = new System.Drawing.Size(35, 17);
            this.checkBoxX55.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX55.TabIndex = 6;
            this.checkBoxX55.Text = "N";
            this.checkBoxX55.CheckedChanged += new System.EventHandler(this.checkBoxX55_CheckedChanged);
            // 
            // superTabItem9
            // 
            this.superTabItem9.AttachedControl = this.superTabControlPanel9;
            this.superTabItem9.GlobalItem = false;
            this.superTabItem9.Name = "superTabItem9";
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
        }
    }
}
