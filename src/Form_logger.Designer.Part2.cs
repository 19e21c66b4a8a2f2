/*
 * Lays out hidden tab pages: each has a left collapsible options panel with MAX/MIN/AVG check
 * boxes and L1–L3/N radio buttons, whose changes go to event handlers.
 */
namespace PQA
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using Arction.WinForms.Charting;
    using Arction.WinForms.Charting.Views;
    using Arction.WinForms.Charting.Axes;
    using Arction.WinForms.Charting.SeriesXY;

    using System.Net.Sockets;
    using DevComponents.DotNetBar.Rendering;
    using Steema.TeeChart;
    using Arction.WinForms.Charting.Annotations;
    using Steema.TeeChart.Drawing;
    public partial class Form_logger : Form
    {
        /// <summary>
        /// Each tab's colour tables are filled from the inside out, gradient into state into item
        /// table, then assigned to TabColor, giving that tab its own hover and normal colours.
        /// </summary>
        private void InitializeComponentPart2()
        {
            DevComponents.DotNetBar.Rendering.SuperTabItemColorTable superTabItemColorTable9 = new DevComponents.DotNetBar.Rendering.SuperTabItemColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabColorStates superTabColorStates9 = new DevComponents.DotNetBar.Rendering.SuperTabColorStates();
            DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable superTabItemStateColorTable17 = new DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable superTabLinearGradientColorTable17 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable superTabItemStateColorTable18 = new DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable superTabLinearGradientColorTable18 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabItemColorTable superTabItemColorTable10 = new DevComponents.DotNetBar.Rendering.SuperTabItemColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabColorStates superTabColorStates10 = new DevComponents.DotNetBar.Rendering.SuperTabColorStates();
            DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable superTabItemStateColorTable19 = new DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable superTabLinearGradientColorTable19 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable superTabItemStateColorTable20 = new DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable superTabLinearGradientColorTable20 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
            superTabLinearGradientColorTable17.AdaptiveGradient = true;
            superTabLinearGradientColorTable17.Colors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(253, 250, 234),
        System.Drawing.Color.FromArgb(235, 193, 50)};
            superTabItemStateColorTable17.Background = superTabLinearGradientColorTable17;
            superTabColorStates9.MouseOver = superTabItemStateColorTable17;
            superTabLinearGradientColorTable18.AdaptiveGradient = true;
            superTabItemStateColorTable18.Background = superTabLinearGradientColorTable18;
            superTabItemStateColorTable18.Text = System.Drawing.Color.Black;
            superTabColorStates9.Normal = superTabItemStateColorTable18;
            superTabItemColorTable9.Default = superTabColorStates9;
            this.superTabItem9.TabColor = superTabItemColorTable9;
            this.superTabItem9.Text = "Current Inharmonic";
            this.superTabItem9.Visible = false;
            this.superTabControlPanel8.Controls.Add(this.panelEx8);
            this.superTabControlPanel8.Controls.Add(this.expandablePanel8);
            this.superTabControlPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel8.Location = new System.Drawing.Point(0, 27);
            this.superTabControlPanel8.Name = "superTabControlPanel8";
            this.superTabControlPanel8.Size = new System.Drawing.Size(1163, 557);
            this.superTabControlPanel8.TabIndex = 0;
            this.superTabControlPanel8.TabItem = this.superTabItem8;
            this.panelEx8.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx8.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx8.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx8.Location = new System.Drawing.Point(248, 0);
            this.panelEx8.Name = "panelEx8";
            this.panelEx8.Size = new System.Drawing.Size(915, 557);
            this.panelEx8.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx8.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx8.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx8.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx8.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx8.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx8.Style.GradientAngle = 90;
            this.panelEx8.TabIndex = 8;
            this.panelEx8.Text = "panelEx8";
            // 
            // expandablePanel8
            // 
            // 
            // 
            // 
            this.expandablePanel8.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel8.CollapseDirection = DevComponents.DotNetBar.eCollapseDirection.LeftToRight;
            this.expandablePanel8.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel8.Controls.Add(this.comboBoxEx8);
            this.expandablePanel8.Controls.Add(this.groupPanel13);
            this.expandablePanel8.Controls.Add(this.groupPanel14);

            this.expandablePanel8.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanel8.Dock = System.Windows.Forms.DockStyle.Left;
            this.expandablePanel8.HideControlsWhenCollapsed = true;
            this.expandablePanel8.Location = new System.Drawing.Point(0, 0);
            this.expandablePanel8.Name = "expandablePanel8";
            this.expandablePanel8.Size = new System.Drawing.Size(248, 557);
            // 
            // 
            // 
            this.expandablePanel8.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel8.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel8.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel8.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel8.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanel8.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel8.Style.GradientAngle = 90;
            this.expandablePanel8.TabIndex = 0;
            this.expandablePanel8.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel8.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel8.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel8.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel8.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel8.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel8.TitleStyle.GradientAngle = 90;
            this.expandablePanel8.TitleText = "Option";
            // 
            // comboBoxEx8
            // 
            this.comboBoxEx8.DisplayMember = "Text";
            this.comboBoxEx8.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx8.FormattingEnabled = true;
            this.comboBoxEx8.ItemHeight = 15;
            this.comboBoxEx8.Location = new System.Drawing.Point(6, 62);
            this.comboBoxEx8.Name = "comboBoxEx8";
            this.comboBoxEx8.Size = new System.Drawing.Size(236, 21);
            this.comboBoxEx8.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxEx8.TabIndex = 29;
            this.comboBoxEx8.SelectedIndexChanged += new System.EventHandler(this.comboBoxEx8_SelectedIndexChanged);

            // 
            // groupPanel13
            // 
            this.groupPanel13.BackColor = System.Drawing.Color.FromArgb(245, 203, 114);
            groupPanel13.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel13.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.groupPanel13.Controls.Add(this.checkBoxX42);
            this.groupPanel13.Controls.Add(this.checkBoxX43);
            this.groupPanel13.Controls.Add(this.checkBoxX44);
            this.groupPanel13.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel13.Location = new System.Drawing.Point(6, 198);
            this.groupPanel13.Name = "groupPanel13";
            this.groupPanel13.Size = new System.Drawing.Size(236, 68);
            // 
            // 
            // 
            this.groupPanel13.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel13.Style.BackColorGradientAngle = 90;
            this.groupPanel13.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel13.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel13.Style.BorderBottomWidth = 1;
            this.groupPanel13.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel13.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel13.Style.BorderLeftWidth = 1;
            this.groupPanel13.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel13.Style.BorderRightWidth = 1;
            this.groupPanel13.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel13.Style.BorderTopWidth = 1;
            this.groupPanel13.Style.CornerDiameter = 4;
            this.groupPanel13.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel13.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel13.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel13.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel13.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel13.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel13.TabIndex = 27;

            this.groupPanel13.Text = "Data Type";
            // 
            // checkBoxX42
            // 
            this.checkBoxX42.AutoSize = true;
            this.checkBoxX42.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.checkBoxX42.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX42.Checked = true;
            this.checkBoxX42.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX42.CheckValue = "Y";
            this.checkBoxX42.Location = new System.Drawing.Point(19, 14);
            this.checkBoxX42.Name = "checkBoxX42";
            this.checkBoxX42.Size = new System.Drawing.Size(55, 17);
            this.checkBoxX42.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX42.TabIndex = 4;
            this.checkBoxX42.Text = "MAX";
            this.checkBoxX42.CheckedChanged += new System.EventHandler(this.checkBoxX42_CheckedChanged);
            // 
            // checkBoxX43
            // 
            this.checkBoxX43.AutoSize = true;
            this.checkBoxX43.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.checkBoxX43.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX43.Checked = true;
            this.checkBoxX43.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX43.CheckValue = "Y";
            this.checkBoxX43.Location = new System.Drawing.Point(92, 14);
            this.checkBoxX43.Name = "checkBoxX43";
            this.checkBoxX43.Size = new System.Drawing.Size(51, 17);
            this.checkBoxX43.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX43.TabIndex = 4;
            this.checkBoxX43.Text = "MIN";
            this.checkBoxX43.CheckedChanged += new System.EventHandler(this.checkBoxX43_CheckedChanged);
            // 
            // checkBoxX44
            // 
            this.checkBoxX44.AutoSize = true;
            this.checkBoxX44.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.checkBoxX44.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX44.Checked = true;
            this.checkBoxX44.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX44.CheckValue = "Y";
            this.checkBoxX44.Location = new System.Drawing.Point(161, 14);
            this.checkBoxX44.Name = "checkBoxX44";
            this.checkBoxX44.Size = new System.Drawing.Size(53, 17);
            this.checkBoxX44.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX44.TabIndex = 4;
            this.checkBoxX44.Text = "AVG";
            this.checkBoxX44.CheckedChanged += new System.EventHandler(this.checkBoxX44_CheckedChanged);
            // 
            // groupPanel14
            // 
            this.groupPanel14.BackColor = System.Drawing.Color.FromArgb(245, 203, 114);
            groupPanel14.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel14.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.groupPanel14.Controls.Add(this.checkBoxX45);
            this.groupPanel14.Controls.Add(this.checkBoxX46);
            this.groupPanel14.Controls.Add(this.checkBoxX47);
            this.groupPanel14.Controls.Add(this.checkBoxX48);
            this.groupPanel14.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel14.Location = new System.Drawing.Point(6, 110);
            this.groupPanel14.Name = "groupPanel14";
            this.groupPanel14.Size = new System.Drawing.Size(236, 68);
            // 
            // 
            // 
            this.groupPanel14.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel14.Style.BackColorGradientAngle = 90;
            this.groupPanel14.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel14.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel14.Style.BorderBottomWidth = 1;
            this.groupPanel14.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel14.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel14.Style.BorderLeftWidth = 1;
            this.groupPanel14.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel14.Style.BorderRightWidth = 1;
            this.groupPanel14.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel14.Style.BorderTopWidth = 1;
            this.groupPanel14.Style.CornerDiameter = 4;
            this.groupPanel14.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel14.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel14.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel14.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel14.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel14.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel14.TabIndex = 26;

            this.groupPanel14.Text = "Channel Type";
            // 
            // checkBoxX45
            // 
            this.checkBoxX45.AutoSize = true;
            this.checkBoxX45.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.checkBoxX45.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX45.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxX45.Location = new System.Drawing.Point(69, 13);
            this.checkBoxX45.Name = "checkBoxX45";
            this.checkBoxX45.Size = new System.Drawing.Size(40, 17);
            this.checkBoxX45.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX45.TabIndex = 5;
            this.checkBoxX45.Text = "L2";
            this.checkBoxX45.CheckedChanged += new System.EventHandler(this.checkBoxX45_CheckedChanged);
            // 
            // checkBoxX46
            // 
            this.checkBoxX46.AutoSize = true;
            this.checkBoxX46.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.checkBoxX46.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX46.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxX46.Checked = true;
            this.checkBoxX46.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX46.CheckValue = "Y";
            this.checkBoxX46.Location = new System.Drawing.Point(15, 13);
            this.checkBoxX46.Name = "checkBoxX46";
            this.checkBoxX46.Size = new System.Drawing.Size(40, 17);
            this.checkBoxX46.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX46.TabIndex = 4;
            this.checkBoxX46.Text = "L1";
            this.checkBoxX46.CheckedChanged += new System.EventHandler(this.checkBoxX46_CheckedChanged);
            // 
            // checkBoxX47
            // 
            this.checkBoxX47.AutoSize = true;
            this.checkBoxX47.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.checkBoxX47.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX47.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxX47.Location = new System.Drawing.Point(123, 13);
            this.checkBoxX47.Name = "checkBoxX47";
            this.checkBoxX47.Size = new System.Drawing.Size(40, 17);
            this.checkBoxX47.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX47.TabIndex = 6;
            this.checkBoxX47.Text = "L3";
            this.checkBoxX47.CheckedChanged += new System.EventHandler(this.checkBoxX47_CheckedChanged);
            // 
            // checkBoxX48
            // 
            this.checkBoxX48.AutoSize = true;
            this.checkBoxX48.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.checkBoxX48.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX48.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxX48.Location = new System.Drawing.Point(177, 13);
            this.checkBoxX48.Name = "checkBoxX48";
            this.checkBoxX48.Size = new System.Drawing.Size(35, 17);
            this.checkBoxX48.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX48.TabIndex = 6;
            this.checkBoxX48.Text = "N";
            this.checkBoxX48.CheckedChanged += new System.EventHandler(this.checkBoxX48_CheckedChanged);
            // 
            // superTabItem8
            // 
            this.superTabItem8.AttachedControl = this.superTabControlPanel8;
            this.superTabItem8.GlobalItem = false;
            this.superTabItem8.Name = "superTabItem8";

            superTabLinearGradientColorTable19.AdaptiveGradient = true;
            superTabLinearGradientColorTable19.Colors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(253, 250, 234),
        System.Drawing.Color.FromArgb(235, 193, 50)};
            superTabItemStateColorTable19.Background = superTabLinearGradientColorTable19;
            superTabColorStates10.MouseOver = superTabItemStateColorTable19;
            superTabLinearGradientColorTable20.AdaptiveGradient = true;
            superTabItemStateColorTable20.Background = superTabLinearGradientColorTable20;
            superTabItemStateColorTable20.Text = System.Drawing.Color.Black;
            superTabColorStates10.Normal = superTabItemStateColorTable20;
            superTabItemColorTable10.Default = superTabColorStates10;
            this.superTabItem8.TabColor = superTabItemColorTable10;
            this.superTabItem8.Text = "Voltage Inharmonic";
            this.superTabItem8.Visible = false;
            // 
            // superTabControlPanel12
            // 
            this.superTabControlPanel12.Controls.Add(this.tChart12);
            this.superTabControlPanel12.Controls.Add(this.expandablePanel12);
            this.superTabControlPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel12.Location = new System.Drawing.Point(0, 27);
            this.superTabControlPanel12.Name = "superTabControlPanel12";
            this.superTabControlPanel12.Size = new System.Drawing.Size(1163, 557);
            this.superTabControlPanel12.TabIndex = 0;
            this.superTabControlPanel12.TabItem = this.superTabItem12;
            // 
            // tChart12
            // 
            // 
            // 
            // 
            this.tChart12.Aspect.View3D = false;
            this.tChart12.Aspect.ZOffset = 0;
            this.tChart12.Axes.Bottom.Labels.DateTimeFormat = "yyyy/M/d";
            this.tChart12.Axes.Right.Visible = false;
            this.tChart12.Axes.Top.Visible = false;
            this.tChart12.Cursor = System.Windows.Forms.Cursors.Default;
            this.tChart12.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // 
            // 
            this.tChart12.Legend.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(61)))), ((int)(((byte)(98)))));
            // 
            // 
            // 
            this.tChart12.Legend.Title.Font.Shadow.Height = 3;
            // 
            // 
            // 
            this.tChart12.Legend.Title.Font.Shadow.Width = 3;
            this.tChart12.Location = new System.Drawing.Point(248, 0);
            this.tChart12.Name = "tChart12";
            // 
            // 
            // 
            this.tChart12.Panel.Brush.Gradient.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(234)))), ((int)(((byte)(163)))));
            this.tChart12.Panel.Brush.Gradient.MiddleColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(242)))), ((int)(((byte)(177)))));
            this.tChart12.Panel.MarginBottom = 6D;
            this.tChart12.Panel.MarginTop = 0D;
            this.tChart12.Panning.MouseButton = System.Windows.Forms.MouseButtons.Left;
            this.tChart12.Size = new System.Drawing.Size(915, 557);
            this.tChart12.TabIndex = 29;
            this.tChart12.Zoom.MouseButton = System.Windows.Forms.MouseButtons.Right;
            // 
            // 
            // 
            this.expandablePanel12.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel12.CollapseDirection = DevComponents.DotNetBar.eCollapseDirection.LeftToRight;
            this.expandablePanel12.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel12.Controls.Add(this.comboBoxEx12);
            this.expandablePanel12.Controls.Add(this.groupPanel20);
            this.expandablePanel12.Controls.Add(this.groupPanel21);
            this.expandablePanel12.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanel12.Dock = System.Windows.Forms.DockStyle.Left;
            this.expandablePanel12.HideControlsWhenCollapsed = true;
            this.expandablePanel12.Location = new System.Drawing.Point(0, 0);
            this.expandablePanel12.Name = "expandablePanel12";
            this.expandablePanel12.Size = new System.Drawing.Size(248, 557);
            // 
            // 
            // 
            this.expandablePanel12.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel12.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel12.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel12.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel12.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanel12.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel12.Style.GradientAngle = 90;
            this.expandablePanel12.TabIndex = 17;
            this.expandablePanel12.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel12.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel12.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel12.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel12.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel12.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel12.TitleStyle.GradientAngle = 90;
            this.expandablePanel12.TitleText = "Option";
            // 
            // comboBoxEx12
            // 
            this.comboBoxEx12.DisplayMember = "Text";
            this.comboBoxEx12.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx12.FormattingEnabled = true;
            this.comboBoxEx12.ItemHeight = 15;
            this.comboBoxEx12.Location = new System.Drawing.Point(6, 62);
            this.comboBoxEx12.Name = "comboBoxEx12";
            this.comboBoxEx12.Size = new System.Drawing.Size(236, 21);
            this.comboBoxEx12.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxEx12.TabIndex = 29;
            this.comboBoxEx12.SelectedIndexChanged += new System.EventHandler(this.comboBoxEx12_SelectedIndexChanged);
            // 
            // groupPanel20
            // 
            this.groupPanel20.BackColor = System.Drawing.Color.FromArgb(245, 203, 114);
            // 
            // 
            // 
            groupPanel20.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel20.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.groupPanel20.Controls.Add(this.checkBoxX67);
            this.groupPanel20.Controls.Add(this.checkBoxX68);
            this.groupPanel20.Controls.Add(this.checkBoxX69);
            this.groupPanel20.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel20.Location = new System.Drawing.Point(6, 198);
            this.groupPanel20.Name = "groupPanel20";
            this.groupPanel20.Size = new System.Drawing.Size(236, 68);
            // 
            // 
            // 
            this.groupPanel20.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel20.Style.BackColorGradientAngle = 90;
            this.groupPanel20.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel20.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel20.Style.BorderBottomWidth = 1;
            this.groupPanel20.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel20.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel20.Style.BorderLeftWidth = 1;
            this.groupPanel20.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel20.Style.BorderRightWidth = 1;
            this.groupPanel20.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel20.Style.BorderTopWidth = 1;
            this.groupPanel20.Style.CornerDiameter = 4;
            this.groupPanel20.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel20.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel20.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel20.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel20.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel20.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel20.TabIndex = 27;
            this.groupPanel20.Text = "Data Type";

            // 
            // checkBoxX67
            // 
            this.checkBoxX67.AutoSize = true;
            this.checkBoxX67.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.checkBoxX67.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX67.Checked = true;
            this.checkBoxX67.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX67.CheckValue = "Y";
            this.checkBoxX67.Location = new System.Drawing.Point(19, 14);
            this.checkBoxX67.Name = "checkBoxX67";
            this.checkBoxX67.Size = new System.Drawing.Size(55, 17);
            this.checkBoxX67.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX67.TabIndex = 4;
            this.checkBoxX67.Text = "MAX";
            this.checkBoxX67.CheckedChanged += new System.EventHandler(this.Super12Item_CheckedChanged);
            // 
            // checkBoxX68
            // 
            this.checkBoxX68.AutoSize = true;
            this.checkBoxX68.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.checkBoxX68.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX68.Checked = true;
            this.checkBoxX68.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX68.CheckValue = "Y";
            this.checkBoxX68.Location = new System.Drawing.Point(92, 14);
            this.checkBoxX68.Name = "checkBoxX68";
            this.checkBoxX68.Size = new System.Drawing.Size(51, 17);
            this.checkBoxX68.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX68.TabIndex = 4;
            this.checkBoxX68.Text = "MIN";
            this.checkBoxX68.CheckedChanged += new System.EventHandler(this.Super12Item_CheckedChanged);
            // 
            // checkBoxX69
            // 
            this.checkBoxX69.AutoSize = true;
            this.checkBoxX69.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.checkBoxX69.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX69.Checked = true;
            this.checkBoxX69.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX69.CheckValue = "Y";
            this.checkBoxX69.Location = new System.Drawing.Point(161, 14);
            this.checkBoxX69.Name = "checkBoxX69";
            this.checkBoxX69.Size = new System.Drawing.Size(53, 17);
            this.checkBoxX69.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX69.TabIndex = 4;
            this.checkBoxX69.Text = "AVG";
            this.checkBoxX69.CheckedChanged += new System.EventHandler(this.Super12Item_CheckedChanged);
            // 
            // groupPanel21
            // 
            this.groupPanel21.BackColor = System.Drawing.Color.FromArgb(245, 203, 114);
            // 
            // 
            // 
            groupPanel21.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel21.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.groupPanel21.Controls.Add(this.checkBoxX70);
            this.groupPanel21.Controls.Add(this.checkBoxX71);
            this.groupPanel21.Controls.Add(this.checkBoxX72);
            this.groupPanel21.Controls.Add(this.checkBoxX73);
            this.groupPanel21.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel21.Location = new System.Drawing.Point(6, 110);
            this.groupPanel21.Name = "groupPanel21";
            this.groupPanel21.Size = new System.Drawing.Size(236, 68);
            // 
            // 
            // 
            this.groupPanel21.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel21.Style.BackColorGradientAngle = 90;
            this.groupPanel21.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel21.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel21.Style.BorderBottomWidth = 1;
            this.groupPanel21.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel21.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel21.Style.BorderLeftWidth = 1;
            this.groupPanel21.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel21.Style.BorderRightWidth = 1;
            this.groupPanel21.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel21.Style.BorderTopWidth = 1;
            this.groupPanel21.Style.CornerDiameter = 4;
            this.groupPanel21.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel21.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel21.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel21.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel21.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel21.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel21.TabIndex = 26;
            this.groupPanel21.Text = "Channel Type";

            // 
            // checkBoxX70
            // 
            this.checkBoxX70.AutoSize = true;
            this.checkBoxX70.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.checkBoxX70.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX70.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxX70.Location = new System.Drawing.Point(69, 13);
            this.checkBoxX70.Name = "checkBoxX70";
            this.checkBoxX70.Size = new System.Drawing.Size(40, 17);
            this.checkBoxX70.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX70.TabIndex = 5;
            this.checkBoxX70.Text = "L2";
            this.checkBoxX70.CheckedChanged += new System.EventHandler(this.Super12Item_CheckedChanged);
            // 
            // checkBoxX71
            // 
            this.checkBoxX71.AutoSize = true;
            this.checkBoxX71.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.checkBoxX71.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX71.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxX71.Checked = true;
            this.checkBoxX71.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX71.CheckValue = "Y";
            this.checkBoxX71.Location = new System.Drawing.Point(15, 13);
            this.checkBoxX71.Name = "checkBoxX71";
            this.checkBoxX71.Size = new System.Drawing.Size(40, 17);
            this.checkBoxX71.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX71.TabIndex = 4;
            this.checkBoxX71.Text = "L1";
            this.checkBoxX71.CheckedChanged += new System.EventHandler(this.Super12Item_CheckedChanged);
            // 
            // checkBoxX72
            // 
            this.checkBoxX72.AutoSize = true;
            this.checkBoxX72.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.checkBoxX72.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX72.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxX72.Location = new System.Drawing.Point(123, 13);
            this.checkBoxX72.Name = "checkBoxX72";
            this.checkBoxX72.Size = new System.Drawing.Size(40, 17);
            this.checkBoxX72.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX72.TabIndex = 6;
            this.checkBoxX72.Text = "L3";
            this.checkBoxX72.CheckedChanged += new System.EventHandler(this.Super12Item_CheckedChanged);
            // 
            // checkBoxX73
            // 
            this.checkBoxX73.AutoSize = true;
            this.checkBoxX73.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.checkBoxX73.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX73.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxX73.Location = new System.Drawing.Point(177, 13);
            this.checkBoxX73.Name = "checkBoxX73";
            this.checkBoxX73.Size = new System.Drawing.Size(35, 17);
            this.checkBoxX73.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX73.TabIndex = 6;
            this.checkBoxX73.Text = "N";
            this.checkBoxX73.CheckedChanged += new System.EventHandler(this.Super12Item_CheckedChanged);
            // 
            // superTabItem12
            // 
            this.superTabItem12.AttachedControl = this.superTabControlPanel12;
            this.superTabItem12.GlobalItem = false;
            this.superTabItem12.Name = "superTabItem12";
            this.superTabItem12.Text = "IHarmΦ";
            this.superTabItem12.Visible = false;
            // 
            // superTabControlPanel11
            // 
            this.superTabControlPanel11.Controls.Add(this.tChart11);
            this.superTabControlPanel11.Controls.Add(this.expandablePanel11);
            this.superTabControlPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel11.Location = new System.Drawing.Point(0, 27);
            this.superTabControlPanel11.Name = "superTabControlPanel11";
            this.superTabControlPanel11.Size = new System.Drawing.Size(1163, 557);
            this.superTabControlPanel11.TabIndex = 0;
            this.superTabControlPanel11.TabItem = this.superTabItem11;
            // 
            // tChart11
            // 
            // 
            // 
            // 
            this.tChart11.Aspect.View3D = false;
            this.tChart11.Aspect.ZOffset = 0;
            this.tChart11.Axes.Bottom.Labels.DateTimeFormat = "yyyy/M/d";
            this.tChart11.Axes.Right.Visible = false;
            this.tChart11.Axes.Top.Visible = false;
            this.tChart11.Cursor = System.Windows.Forms.Cursors.Default;
            this.tChart11.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // 
            // 
            this.tChart11.Legend.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(61)))), ((int)(((byte)(98)))));
            // 
            // 
            // 
            this.tChart11.Legend.Title.Font.Shadow.Height = 3;
            // 
            // 
            // 
            this.tChart11.Legend.Title.Font.Shadow.Width = 3;
            this.tChart11.Location = new System.Drawing.Point(248, 0);
            this.tChart11.Name = "tChart11";
            // 
            // 
            // 
            this.tChart11.Panel.Brush.Gradient.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(234)))), ((int)(((byte)(163)))));
            this.tChart11.Panel.Brush.Gradient.MiddleColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(242)))), ((int)(((byte)(177)))));
            this.tChart11.Panel.MarginBottom = 6D;
            this.tChart11.Panel.MarginTop = 0D;
            this.tChart11.Panning.MouseButton = System.Windows.Forms.MouseButtons.Left;
            this.tChart11.Size = new System.Drawing.Size(915, 557);
            this.tChart11.TabIndex = 29;
            this.tChart11.Zoom.MouseButton = System.Windows.Forms.MouseButtons.Right;
            // 
            // 
            // 
            this.expandablePanel11.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel11.CollapseDirection = DevComponents.DotNetBar.eCollapseDirection.LeftToRight;
            this.expandablePanel11.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel11.Controls.Add(this.comboBoxEx11);
            this.expandablePanel11.Controls.Add(this.groupPanel17);
            this.expandablePanel11.Controls.Add(this.groupPanel19);

            this.expandablePanel11.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanel11.Dock = System.Windows.Forms.DockStyle.Left;
            this.expandablePanel11.HideControlsWhenCollapsed = true;
            this.expandablePanel11.Location = new System.Drawing.Point(0, 0);
            this.expandablePanel11.Name = "expandablePanel11";
            this.expandablePanel11.Size = new System.Drawing.Size(248, 557);
            // 
            // 
            // 
            this.expandablePanel11.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel11.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel11.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel11.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel11.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanel11.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel11.Style.GradientAngle = 90;
            this.expandablePanel11.TabIndex = 13;
            this.expandablePanel11.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel11.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel11.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel11.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel11.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel11.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel11.TitleStyle.GradientAngle = 90;
            this.expandablePanel11.TitleText = "Option";
            // 
            // comboBoxEx11
            // 
            this.comboBoxEx11.DisplayMember = "Text";
            this.comboBoxEx11.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx11.FormattingEnabled = true;
            this.comboBoxEx11.ItemHeight = 15;
            this.comboBoxEx11.Location = new System.Drawing.Point(6, 62);
            this.comboBoxEx11.Name = "comboBoxEx11";
            this.comboBoxEx11.Size = new System.Drawing.Size(236, 21);
            this.comboBoxEx11.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxEx11.TabIndex = 29;
            this.comboBoxEx11.SelectedIndexChanged += new System.EventHandler(this.comboBoxEx11_SelectedIndexChanged);
            // 
            // groupPanel17
            // 
            this.groupPanel17.BackColor = System.Drawing.Color.FromArgb(245, 203, 114);
            // 
            // 
            // 
            groupPanel17.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel17.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.groupPanel17.Controls.Add(this.checkBoxX56);
            this.groupPanel17.Controls.Add(this.checkBoxX57);
            this.groupPanel17.Controls.Add(this.checkBoxX58);
            this.groupPanel17.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel17.Location = new System.Drawing.Point(6, 198);
            this.groupPanel17.Name = "groupPanel17";
            this.groupPanel17.Size = new System.Drawing.Size(236, 68);
            // 
            // 
            // 
            this.groupPanel17.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel17.Style.BackColorGradientAngle = 90;
            this.groupPanel17.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel17.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel17.Style.BorderBottomWidth = 1;
            this.groupPanel17.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel17.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel17.Style.BorderLeftWidth = 1;
            this.groupPanel17.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel17.Style.BorderRightWidth = 1;
            this.groupPanel17.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel17.Style.BorderTopWidth = 1;
            this.groupPanel17.Style.CornerDiameter = 4;
            this.groupPanel17.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel17.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel17.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel17.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel17.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel17.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel17.TabIndex = 27;
            this.groupPanel17.Text = "Data Type";

            // 
            // checkBoxX56
            // 
            this.checkBoxX56.AutoSize = true;
            this.checkBoxX56.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.checkBoxX56.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX56.Checked = true;
            this.checkBoxX56.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX56.CheckValue = "Y";
            this.checkBoxX56.Location = new System.Drawing.Point(19, 14);
            this.checkBoxX56.Name = "checkBoxX56";
            this.checkBoxX56.Size = new System.Drawing.Size(55, 17);
            this.checkBoxX56.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX56.TabIndex = 4;
            this.checkBoxX56.Text = "MAX";
            this.checkBoxX56.CheckedChanged += new System.EventHandler(this.checkBoxX56_CheckedChanged);
            // 
            // checkBoxX57
            // 
            this.checkBoxX57.AutoSize = true;
            this.checkBoxX57.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.checkBoxX57.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX57.Checked = true;
            this.checkBoxX57.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX57.CheckValue = "Y";
            this.checkBoxX57.Location = new System.Drawing.Point(92, 14);
            this.checkBoxX57.Name = "checkBoxX57";
            this.checkBoxX57.Size = new System.Drawing.Size(51, 17);
            this.checkBoxX57.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX57.TabIndex = 4;
            this.checkBoxX57.Text = "MIN";
            this.checkBoxX57.CheckedChanged += new System.EventHandler(this.checkBoxX57_CheckedChanged);
            // 
            // checkBoxX58
            // 
            this.checkBoxX58.AutoSize = true;
            this.checkBoxX58.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.checkBoxX58.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX58.Checked = true;
            this.checkBoxX58.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX58.CheckValue = "Y";
            this.checkBoxX58.Location = new System.Drawing.Point(161, 14);
            this.checkBoxX58.Name = "checkBoxX58";
            this.checkBoxX58.Size = new System.Drawing.Size(53, 17);
            this.checkBoxX58.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX58.TabIndex = 4;
            this.checkBoxX58.Text = "AVG";
            this.checkBoxX58.CheckedChanged += new System.EventHandler(this.checkBoxX58_CheckedChanged);
            // 
            // groupPanel19
            // 
            this.groupPanel19.BackColor = System.Drawing.Color.FromArgb(245, 203, 114);
        }

    }
}
