namespace PQA
{
    partial class Form_PowerInverter
    {
        /// <summary>
        /// Builds the eight tabs, each with the panel its chart is placed in, and the phase
        /// choices of the output voltage and current tabs. The charts themselves are made in Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.superTabControl1 = new DevComponents.DotNetBar.SuperTabControl();
            this.expandablePanel1 = new DevComponents.DotNetBar.ExpandablePanel();
            this.expandablePanel2 = new DevComponents.DotNetBar.ExpandablePanel();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabItem1 = new DevComponents.DotNetBar.SuperTabItem();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabItem2 = new DevComponents.DotNetBar.SuperTabItem();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.superTabControlPanel3 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabItem3 = new DevComponents.DotNetBar.SuperTabItem();
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.superTabControlPanel4 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabItem4 = new DevComponents.DotNetBar.SuperTabItem();
            this.panelEx4 = new DevComponents.DotNetBar.PanelEx();
            this.superTabControlPanel5 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabItem5 = new DevComponents.DotNetBar.SuperTabItem();
            this.panelEx5 = new DevComponents.DotNetBar.PanelEx();
            this.superTabControlPanel6 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabItem6 = new DevComponents.DotNetBar.SuperTabItem();
            this.panelEx6 = new DevComponents.DotNetBar.PanelEx();
            this.superTabControlPanel7 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabItem7 = new DevComponents.DotNetBar.SuperTabItem();
            this.panelEx7 = new DevComponents.DotNetBar.PanelEx();
            this.superTabControlPanel8 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabItem8 = new DevComponents.DotNetBar.SuperTabItem();
            this.panelEx8 = new DevComponents.DotNetBar.PanelEx();
            this.checkBoxX1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX3 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX4 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX5 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX6 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.superTabControl1.SuspendLayout();
            // 
            // superTabItem1
            // 
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Name = "panelEx1";
            this.superTabControlPanel1.Controls.Add(this.panelEx1);
            this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.TabItem = this.superTabItem1;
            this.superTabItem1.AttachedControl = this.superTabControlPanel1;
            this.superTabItem1.Name = "superTabItem1";
            this.superTabItem1.Text = "Input voltage";
            this.superTabControl1.Controls.Add(this.superTabControlPanel1);
            // 
            // superTabItem2
            // 
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Name = "panelEx2";
            this.superTabControlPanel2.Controls.Add(this.panelEx2);
            this.superTabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.TabItem = this.superTabItem2;
            this.superTabItem2.AttachedControl = this.superTabControlPanel2;
            this.superTabItem2.Name = "superTabItem2";
            this.superTabItem2.Text = "Input current";
            this.superTabControl1.Controls.Add(this.superTabControlPanel2);
            // 
            // superTabItem3
            // 
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx3.Name = "panelEx3";
            this.superTabControlPanel3.Controls.Add(this.panelEx3);
            this.superTabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel3.Name = "superTabControlPanel3";
            this.superTabControlPanel3.TabItem = this.superTabItem3;
            this.superTabItem3.AttachedControl = this.superTabControlPanel3;
            this.superTabItem3.Name = "superTabItem3";
            this.superTabItem3.Text = "Input power";
            this.superTabControl1.Controls.Add(this.superTabControlPanel3);
            // 
            // superTabItem4
            // 
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx4.Name = "panelEx4";
            this.superTabControlPanel4.Controls.Add(this.panelEx4);
            this.superTabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel4.Name = "superTabControlPanel4";
            this.superTabControlPanel4.TabItem = this.superTabItem4;
            this.superTabItem4.AttachedControl = this.superTabControlPanel4;
            this.superTabItem4.Name = "superTabItem4";
            this.superTabItem4.Text = "Frequency";
            this.superTabControl1.Controls.Add(this.superTabControlPanel4);
            // 
            // superTabItem5
            // 
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx5.Name = "panelEx5";
            this.superTabControlPanel5.Controls.Add(this.panelEx5);
            this.superTabControlPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel5.Name = "superTabControlPanel5";
            this.superTabControlPanel5.TabItem = this.superTabItem5;
            this.superTabItem5.AttachedControl = this.superTabControlPanel5;
            this.superTabItem5.Name = "superTabItem5";
            this.superTabItem5.Text = "Output voltage";
            this.superTabControl1.Controls.Add(this.superTabControlPanel5);
            // 
            // superTabItem6
            // 
            this.panelEx6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx6.Name = "panelEx6";
            this.superTabControlPanel6.Controls.Add(this.panelEx6);
            this.superTabControlPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel6.Name = "superTabControlPanel6";
            this.superTabControlPanel6.TabItem = this.superTabItem6;
            this.superTabItem6.AttachedControl = this.superTabControlPanel6;
            this.superTabItem6.Name = "superTabItem6";
            this.superTabItem6.Text = "Output current";
            this.superTabControl1.Controls.Add(this.superTabControlPanel6);
            // 
            // superTabItem7
            // 
            this.panelEx7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx7.Name = "panelEx7";
            this.superTabControlPanel7.Controls.Add(this.panelEx7);
            this.superTabControlPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel7.Name = "superTabControlPanel7";
            this.superTabControlPanel7.TabItem = this.superTabItem7;
            this.superTabItem7.AttachedControl = this.superTabControlPanel7;
            this.superTabItem7.Name = "superTabItem7";
            this.superTabItem7.Text = "Output power";
            this.superTabControl1.Controls.Add(this.superTabControlPanel7);
            // 
            // superTabItem8
            // 
            this.panelEx8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx8.Name = "panelEx8";
            this.superTabControlPanel8.Controls.Add(this.panelEx8);
            this.superTabControlPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel8.Name = "superTabControlPanel8";
            this.superTabControlPanel8.TabItem = this.superTabItem8;
            this.superTabItem8.AttachedControl = this.superTabControlPanel8;
            this.superTabItem8.Name = "superTabItem8";
            this.superTabItem8.Text = "Efficiency";
            this.superTabControl1.Controls.Add(this.superTabControlPanel8);
            // 
            // expandablePanel1: the phase of tab 5
            // 
            this.checkBoxX1.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxX1.Checked = true;
            this.checkBoxX1.Location = new System.Drawing.Point(10, 10);
            this.checkBoxX1.Name = "checkBoxX1";
            this.checkBoxX1.Text = "L1";
            this.groupPanel1.Controls.Add(this.checkBoxX1);
            this.checkBoxX2.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxX2.Checked = false;
            this.checkBoxX2.Location = new System.Drawing.Point(10, 40);
            this.checkBoxX2.Name = "checkBoxX2";
            this.checkBoxX2.Text = "L2";
            this.groupPanel1.Controls.Add(this.checkBoxX2);
            this.checkBoxX3.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxX3.Checked = false;
            this.checkBoxX3.Location = new System.Drawing.Point(10, 70);
            this.checkBoxX3.Name = "checkBoxX3";
            this.checkBoxX3.Text = "L3";
            this.groupPanel1.Controls.Add(this.checkBoxX3);
            this.groupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupPanel1.Name = "groupPanel1";
            this.expandablePanel1.Controls.Add(this.groupPanel1);
            this.expandablePanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.expandablePanel1.Name = "expandablePanel1";
            this.expandablePanel1.TitleText = "Phase";
            this.expandablePanel1.Width = 100;
            this.superTabControlPanel5.Controls.Add(this.expandablePanel1);
            // 
            // expandablePanel2: the phase of tab 6
            // 
            this.checkBoxX4.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxX4.Checked = true;
            this.checkBoxX4.Location = new System.Drawing.Point(10, 10);
            this.checkBoxX4.Name = "checkBoxX4";
            this.checkBoxX4.Text = "L1";
            this.groupPanel2.Controls.Add(this.checkBoxX4);
            this.checkBoxX5.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxX5.Checked = false;
            this.checkBoxX5.Location = new System.Drawing.Point(10, 40);
            this.checkBoxX5.Name = "checkBoxX5";
            this.checkBoxX5.Text = "L2";
            this.groupPanel2.Controls.Add(this.checkBoxX5);
            this.checkBoxX6.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxX6.Checked = false;
            this.checkBoxX6.Location = new System.Drawing.Point(10, 70);
            this.checkBoxX6.Name = "checkBoxX6";
            this.checkBoxX6.Text = "L3";
            this.groupPanel2.Controls.Add(this.checkBoxX6);
            this.groupPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupPanel2.Name = "groupPanel2";
            this.expandablePanel2.Controls.Add(this.groupPanel2);
            this.expandablePanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.expandablePanel2.Name = "expandablePanel2";
            this.expandablePanel2.TitleText = "Phase";
            this.expandablePanel2.Width = 100;
            this.superTabControlPanel6.Controls.Add(this.expandablePanel2);
            // 
            // superTabControl1
            // 
            this.superTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControl1.Name = "superTabControl1";
            this.superTabControl1.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabItem1, this.superTabItem2, this.superTabItem3, this.superTabItem4,
            this.superTabItem5, this.superTabItem6, this.superTabItem7, this.superTabItem8});
            this.superTabControl1.SelectedTabIndex = 0;
            // The handlers read the charts that Load makes, so they are wired once the tabs and
            // the checked boxes are set.
            this.superTabControl1.SelectedTabChanged += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs>(this.superTabControl1_SelectedTabChanged);
            this.checkBoxX1.CheckedChanged += new System.EventHandler(this.checkBoxU_CheckedChanged);
            this.checkBoxX2.CheckedChanged += new System.EventHandler(this.checkBoxU_CheckedChanged);
            this.checkBoxX3.CheckedChanged += new System.EventHandler(this.checkBoxU_CheckedChanged);
            this.checkBoxX4.CheckedChanged += new System.EventHandler(this.checkBoxI_CheckedChanged);
            this.checkBoxX5.CheckedChanged += new System.EventHandler(this.checkBoxI_CheckedChanged);
            this.checkBoxX6.CheckedChanged += new System.EventHandler(this.checkBoxI_CheckedChanged);
            // 
            // Form_PowerInverter
            // 
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.superTabControl1);
            this.Name = "Form_PowerInverter";
            this.Text = "Power inverter";
            this.Load += new System.EventHandler(this.Form_PowerInverter_Load);
            this.superTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        public void XZoomOut()
        {
            if (this.superTabControl1.SelectedTab == this.superTabItem1)
                lightningChartUltimate1.ViewXY.ZoomByFactor(pCenter, 0.5, true, false, true);
            else if (this.superTabControl1.SelectedTab == this.superTabItem2)
                lightningChartUltimate2.ViewXY.ZoomByFactor(pCenter, 0.5, true, false, true);
            else if (this.superTabControl1.SelectedTab == this.superTabItem3)
                lightningChartUltimate3.ViewXY.ZoomByFactor(pCenter, 0.5, true, false, true);
            else if (this.superTabControl1.SelectedTab == this.superTabItem4)
                lightningChartUltimate4.ViewXY.ZoomByFactor(pCenter, 0.5, true, false, true);
            else if (this.superTabControl1.SelectedTab == this.superTabItem5)
                lightningChartUltimate5.ViewXY.ZoomByFactor(pCenter, 0.5, true, false, true);
            else if (this.superTabControl1.SelectedTab == this.superTabItem6)
                lightningChartUltimate6.ViewXY.ZoomByFactor(pCenter, 0.5, true, false, true);
            else if (this.superTabControl1.SelectedTab == this.superTabItem7)
                lightningChartUltimate7.ViewXY.ZoomByFactor(pCenter, 0.5, true, false, true);
            else if (this.superTabControl1.SelectedTab == this.superTabItem8)
                lightningChartUltimate8.ViewXY.ZoomByFactor(pCenter, 0.5, true, false, true);
        }
        public void YZoomIn()
        {
            if (this.superTabControl1.SelectedTab == this.superTabItem1)
                lightningChartUltimate1.ViewXY.ZoomByFactor(pCenter, 2.0, false, true, true);
            else if (this.superTabControl1.SelectedTab == this.superTabItem2)
                lightningChartUltimate2.ViewXY.ZoomByFactor(pCenter, 2.0, false, true, true);
            else if (this.superTabControl1.SelectedTab == this.superTabItem3)
                lightningChartUltimate3.ViewXY.ZoomByFactor(pCenter, 2.0, false, true, true);
            else if (this.superTabControl1.SelectedTab == this.superTabItem4)
                lightningChartUltimate4.ViewXY.ZoomByFactor(pCenter, 2.0, false, true, true);
            else if (this.superTabControl1.SelectedTab == this.superTabItem5)
                lightningChartUltimate5.ViewXY.ZoomByFactor(pCenter, 2.0, false, true, true);
            else if (this.superTabControl1.SelectedTab == this.superTabItem6)
                lightningChartUltimate6.ViewXY.ZoomByFactor(pCenter, 2.0, false, true, true);
            else if (this.superTabControl1.SelectedTab == this.superTabItem7)
                lightningChartUltimate7.ViewXY.ZoomByFactor(pCenter, 2.0, false, true, true);
            else if (this.superTabControl1.SelectedTab == this.superTabItem8)
                lightningChartUltimate8.ViewXY.ZoomByFactor(pCenter, 2.0, false, true, true);
        }
        public void YZoomOut()
        {
            if (this.superTabControl1.SelectedTab == this.superTabItem1)
                lightningChartUltimate1.ViewXY.ZoomByFactor(pCenter, 0.5, false, true, true);
            else if (this.superTabControl1.SelectedTab == this.superTabItem2)
                lightningChartUltimate2.ViewXY.ZoomByFactor(pCenter, 0.5, false, true, true);
            else if (this.superTabControl1.SelectedTab == this.superTabItem3)
                lightningChartUltimate3.ViewXY.ZoomByFactor(pCenter, 0.5, false, true, true);
            else if (this.superTabControl1.SelectedTab == this.superTabItem4)
                lightningChartUltimate4.ViewXY.ZoomByFactor(pCenter, 0.5, false, true, true);
            else if (this.superTabControl1.SelectedTab == this.superTabItem5)
                lightningChartUltimate5.ViewXY.ZoomByFactor(pCenter, 0.5, false, true, true);
            else if (this.superTabControl1.SelectedTab == this.superTabItem6)
                lightningChartUltimate6.ViewXY.ZoomByFactor(pCenter, 0.5, false, true, true);
            else if (this.superTabControl1.SelectedTab == this.superTabItem7)
                lightningChartUltimate7.ViewXY.ZoomByFactor(pCenter, 0.5, false, true, true);
            else if (this.superTabControl1.SelectedTab == this.superTabItem8)
                lightningChartUltimate8.ViewXY.ZoomByFactor(pCenter, 0.5, false, true, true);
        }
        public void MoveLine()
        {
            if (this.superTabControl1.SelectedTab == this.superTabItem1)
            {
                lightningChartUltimate1.ViewXY.ZoomPanOptions.LeftMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.Zoom;
                lightningChartUltimate1.Options.AllowInternalMouseCursorChange = false;
                lightningChartUltimate1.Cursor = Arction.WinForms.Charting.MouseCursors.Hand;
            }
            else if (this.superTabControl1.SelectedTab == this.superTabItem2)
            {
                lightningChartUltimate2.ViewXY.ZoomPanOptions.LeftMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.Zoom;
                lightningChartUltimate2.Options.AllowInternalMouseCursorChange = false;
                lightningChartUltimate2.Cursor = Arction.WinForms.Charting.MouseCursors.Hand;
            }
            else if (this.superTabControl1.SelectedTab == this.superTabItem3)
            {
                lightningChartUltimate3.ViewXY.ZoomPanOptions.LeftMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.Zoom;
                lightningChartUltimate3.Options.AllowInternalMouseCursorChange = false;
                lightningChartUltimate3.Cursor = Arction.WinForms.Charting.MouseCursors.Hand;
            }

            else if (this.superTabControl1.SelectedTab == this.superTabItem4)

            {
                lightningChartUltimate4.ViewXY.ZoomPanOptions.LeftMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.Zoom;
                lightningChartUltimate4.Options.AllowInternalMouseCursorChange = false;
                lightningChartUltimate4.Cursor = Arction.WinForms.Charting.MouseCursors.Hand;

            }
            else if (this.superTabControl1.SelectedTab == this.superTabItem5)
            {
                lightningChartUltimate5.ViewXY.ZoomPanOptions.LeftMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.Zoom;
                lightningChartUltimate5.Options.AllowInternalMouseCursorChange = false;
                lightningChartUltimate5.Cursor = Arction.WinForms.Charting.MouseCursors.Hand;
            }
            else if (this.superTabControl1.SelectedTab == this.superTabItem6)
            {
                lightningChartUltimate6.ViewXY.ZoomPanOptions.LeftMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.Zoom;
                lightningChartUltimate6.Options.AllowInternalMouseCursorChange = false;
                lightningChartUltimate6.Cursor = Arction.WinForms.Charting.MouseCursors.Hand;
            }
            else if (this.superTabControl1.SelectedTab == this.superTabItem7)
            {
                lightningChartUltimate7.ViewXY.ZoomPanOptions.LeftMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.Zoom;
                lightningChartUltimate7.Options.AllowInternalMouseCursorChange = false;
                lightningChartUltimate7.Cursor = Arction.WinForms.Charting.MouseCursors.Hand;
            }
            else if (this.superTabControl1.SelectedTab == this.superTabItem8)
            {
                lightningChartUltimate8.ViewXY.ZoomPanOptions.LeftMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.Zoom;
                lightningChartUltimate8.Options.AllowInternalMouseCursorChange = false;
                lightningChartUltimate8.Cursor = Arction.WinForms.Charting.MouseCursors.Hand;
            }
        }
        public void Arrow()
        {
            if (this.superTabControl1.SelectedTab == this.superTabItem1)
            {
                lightningChartUltimate1.ViewXY.ZoomPanOptions.LeftMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
                lightningChartUltimate1.Cursor = Arction.WinForms.Charting.MouseCursors.Default;
            }
            else if (this.superTabControl1.SelectedTab == this.superTabItem2)
            {
                lightningChartUltimate2.ViewXY.ZoomPanOptions.LeftMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
                lightningChartUltimate2.Cursor = Arction.WinForms.Charting.MouseCursors.Default;
            }
            else if (this.superTabControl1.SelectedTab == this.superTabItem3)
            {
                lightningChartUltimate3.ViewXY.ZoomPanOptions.LeftMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
                lightningChartUltimate3.Cursor = Arction.WinForms.Charting.MouseCursors.Default;
            }
            else if (this.superTabControl1.SelectedTab == this.superTabItem4)
            {
                lightningChartUltimate4.ViewXY.ZoomPanOptions.LeftMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
                lightningChartUltimate4.Cursor = Arction.WinForms.Charting.MouseCursors.Default;
            }
            else if (this.superTabControl1.SelectedTab == this.superTabItem5)
            {
                lightningChartUltimate5.ViewXY.ZoomPanOptions.LeftMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
                lightningChartUltimate5.Cursor = Arction.WinForms.Charting.MouseCursors.Default;
            }
            else if (this.superTabControl1.SelectedTab == this.superTabItem6)
            {
                lightningChartUltimate6.ViewXY.ZoomPanOptions.LeftMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
                lightningChartUltimate6.Cursor = Arction.WinForms.Charting.MouseCursors.Default;
            }
            else if (this.superTabControl1.SelectedTab == this.superTabItem7)
            {
                lightningChartUltimate7.ViewXY.ZoomPanOptions.LeftMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
                lightningChartUltimate7.Cursor = Arction.WinForms.Charting.MouseCursors.Default;
            }
            else if (this.superTabControl1.SelectedTab == this.superTabItem8)
            {
                lightningChartUltimate8.ViewXY.ZoomPanOptions.LeftMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
                lightningChartUltimate8.Cursor = Arction.WinForms.Charting.MouseCursors.Default;
            }
        }
        public void Adaptive()
        {
            if (this.superTabControl1.SelectedTab == this.superTabItem1)
            {
                lightningChartUltimate1.ViewXY.ZoomToFit();
            }
            else if (this.superTabControl1.SelectedTab == this.superTabItem2)
            {
                lightningChartUltimate2.ViewXY.ZoomToFit();
            }
            else if (this.superTabControl1.SelectedTab == this.superTabItem3)
            {
                lightningChartUltimate3.ViewXY.ZoomToFit();
            }
            else if (this.superTabControl1.SelectedTab == this.superTabItem4)
            {
                lightningChartUltimate4.ViewXY.ZoomToFit();
            }
            else if (this.superTabControl1.SelectedTab == this.superTabItem5)
            {
                lightningChartUltimate5.ViewXY.ZoomToFit();
            }
            else if (this.superTabControl1.SelectedTab == this.superTabItem6)
            {
                lightningChartUltimate6.ViewXY.ZoomToFit();
            }
            else if (this.superTabControl1.SelectedTab == this.superTabItem7)
            {
                lightningChartUltimate7.ViewXY.ZoomToFit();
            }
            else if (this.superTabControl1.SelectedTab == this.superTabItem8)
            {
                lightningChartUltimate8.ViewXY.ZoomToFit();
            }
        }


        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    
}
