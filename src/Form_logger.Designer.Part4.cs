/*
 * Sets layout, styling and event handlers for several hidden tab pages, each pairing a collapsible
 * left option panel with a filling content panel.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;


using System.Drawing.Drawing2D;

using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.SeriesXY;
using Arction.WinForms.Charting.Views;
using Arction.WinForms.Charting.Views.ViewXY;


namespace PQA
{
    public partial class Form_logger : Form
    {
        /// <summary>
        /// Every referenced control must already be constructed, since each line dereferences one.
        /// </summary>
        private void InitializeComponentPart4()
        {
            this.panelEx5.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx5.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx5.Location = new System.Drawing.Point(248, 0);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(915, 557);
            this.panelEx5.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx5.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx5.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx5.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx5.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx5.Style.GradientAngle = 90;
            this.panelEx5.TabIndex = 8;
            this.panelEx5.Text = "panelEx5";
            // expandablePanel5
            this.expandablePanel5.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel5.CollapseDirection = DevComponents.DotNetBar.eCollapseDirection.RightToLeft;
            this.expandablePanel5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel5.Controls.Add(this.comboBoxEx5);
            this.expandablePanel5.Controls.Add(this.groupPanel8);
            this.expandablePanel5.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.expandablePanel5.HideControlsWhenCollapsed = true;
            this.expandablePanel5.Location = new System.Drawing.Point(0, 0);
            this.expandablePanel5.Name = "expandablePanel5";
            this.expandablePanel5.Size = new System.Drawing.Size(248, 557);
            this.expandablePanel5.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel5.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel5.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel5.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanel5.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel5.Style.GradientAngle = 90;
            this.expandablePanel5.TabIndex = 0;
            this.expandablePanel5.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel5.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel5.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel5.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel5.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel5.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel5.TitleStyle.GradientAngle = 90;
            this.expandablePanel5.TitleText = "Option";
            this.expandablePanel5.Click += new System.EventHandler(this.expandablePanel5_Click);
            // comboBoxEx5
            this.comboBoxEx5.DisplayMember = "Text";
            this.comboBoxEx5.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx5.FormattingEnabled = true;
            this.comboBoxEx5.ItemHeight = 15;
            this.comboBoxEx5.Location = new System.Drawing.Point(6, 62);
            this.comboBoxEx5.Name = "comboBoxEx5";
            this.comboBoxEx5.Size = new System.Drawing.Size(236, 21);
            this.comboBoxEx5.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxEx5.TabIndex = 32;
            this.comboBoxEx5.SelectedIndexChanged += new System.EventHandler(this.comboBoxEx5_SelectedIndexChanged);
            // groupPanel8
            this.groupPanel8.BackColor = System.Drawing.Color.FromArgb(245, 203, 114);
            this.groupPanel8.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel8.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel8.Controls.Add(this.checkBoxX25);
            this.groupPanel8.Controls.Add(this.checkBoxX26);
            this.groupPanel8.Controls.Add(this.checkBoxX27);
            this.groupPanel8.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel8.Location = new System.Drawing.Point(6, 110);
            this.groupPanel8.Name = "groupPanel8";
            this.groupPanel8.Size = new System.Drawing.Size(236, 68);
            this.groupPanel8.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel8.Style.BackColorGradientAngle = 90;
            this.groupPanel8.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel8.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel8.Style.BorderBottomWidth = 1;
            this.groupPanel8.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel8.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel8.Style.BorderLeftWidth = 1;
            this.groupPanel8.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel8.Style.BorderRightWidth = 1;
            this.groupPanel8.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel8.Style.BorderTopWidth = 1;
            this.groupPanel8.Style.CornerDiameter = 4;
            this.groupPanel8.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel8.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel8.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel8.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel8.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel8.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel8.TabIndex = 30;
            this.groupPanel8.Text = "Data Type";
            this.groupPanel8.Click += new System.EventHandler(this.groupPanel8_Click);
            // checkBoxX25
            this.checkBoxX25.AutoSize = true;
            this.checkBoxX25.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX25.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX25.Checked = true;
            this.checkBoxX25.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX25.CheckValue = "Y";
            this.checkBoxX25.Location = new System.Drawing.Point(19, 14);
            this.checkBoxX25.Name = "checkBoxX25";
            this.checkBoxX25.Size = new System.Drawing.Size(55, 17);
            this.checkBoxX25.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX25.TabIndex = 4;
            this.checkBoxX25.Text = "MAX";
            this.checkBoxX25.CheckedChanged += new System.EventHandler(this.checkBoxX25_CheckedChanged);
            // checkBoxX26
            this.checkBoxX26.AutoSize = true;
            this.checkBoxX26.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX26.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX26.Checked = true;
            this.checkBoxX26.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX26.CheckValue = "Y";
            this.checkBoxX26.Location = new System.Drawing.Point(92, 14);
            this.checkBoxX26.Name = "checkBoxX26";
            this.checkBoxX26.Size = new System.Drawing.Size(51, 17);
            this.checkBoxX26.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX26.TabIndex = 4;
            this.checkBoxX26.Text = "MIN";
            this.checkBoxX26.CheckedChanged += new System.EventHandler(this.checkBoxX26_CheckedChanged);
            // checkBoxX27
            this.checkBoxX27.AutoSize = true;
            this.checkBoxX27.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX27.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX27.Checked = true;
            this.checkBoxX27.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX27.CheckValue = "Y";
            this.checkBoxX27.Location = new System.Drawing.Point(161, 14);
            this.checkBoxX27.Name = "checkBoxX27";
            this.checkBoxX27.Size = new System.Drawing.Size(53, 17);
            this.checkBoxX27.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX27.TabIndex = 4;
            this.checkBoxX27.Text = "AVG";
            this.checkBoxX27.CheckedChanged += new System.EventHandler(this.checkBoxX27_CheckedChanged);
            // superTabItem5
            this.superTabItem5.AttachedControl = this.superTabControlPanel5;
            this.superTabItem5.GlobalItem = false;
            this.superTabItem5.Name = "superTabItem5";
            this.superTabItem5.TabColor = new DevComponents.DotNetBar.Rendering.SuperTabItemColorTable
            {
                Default = new DevComponents.DotNetBar.Rendering.SuperTabColorStates
                {
                    MouseOver = new DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable
                    {
                        Background = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable
                        {
                            AdaptiveGradient = true,
                            Colors = new System.Drawing.Color[] {
                                System.Drawing.Color.FromArgb(253, 250, 234),
                                System.Drawing.Color.FromArgb(235, 193, 50)}
                        }
                    },
                    Normal = new DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable
                    {
                        Background = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable
                        {
                            AdaptiveGradient = true
                        },
                        Text = System.Drawing.Color.Black
                    }
                }
            };
            this.superTabItem5.Text = "Unbalance";
            this.superTabItem5.Visible = false;
            // superTabControlPanel4
            this.superTabControlPanel4.Controls.Add(this.panelEx4);
            this.superTabControlPanel4.Controls.Add(this.expandablePanel4);
            this.superTabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel4.Location = new System.Drawing.Point(0, 27);
            this.superTabControlPanel4.Name = "superTabControlPanel4";
            this.superTabControlPanel4.Size = new System.Drawing.Size(1163, 557);
            this.superTabControlPanel4.TabIndex = 0;
            this.superTabControlPanel4.TabItem = this.superTabItem4;
            // panelEx4
            this.panelEx4.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx4.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx4.Location = new System.Drawing.Point(248, 0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(915, 557);
            this.panelEx4.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx4.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx4.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx4.Style.GradientAngle = 90;
            this.panelEx4.TabIndex = 16;
            this.panelEx4.Text = "panelEx4";
            // expandablePanel4
            this.expandablePanel4.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel4.CollapseDirection = DevComponents.DotNetBar.eCollapseDirection.RightToLeft;
            this.expandablePanel4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel4.Controls.Add(this.comboBoxEx4);
            this.expandablePanel4.Controls.Add(this.groupPanel6);
            this.expandablePanel4.Controls.Add(this.groupPanel7);
            this.expandablePanel4.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.expandablePanel4.HideControlsWhenCollapsed = true;
            this.expandablePanel4.Location = new System.Drawing.Point(0, 0);
            this.expandablePanel4.Name = "expandablePanel4";
            this.expandablePanel4.Size = new System.Drawing.Size(248, 557);
            this.expandablePanel4.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel4.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel4.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanel4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel4.Style.GradientAngle = 90;
            this.expandablePanel4.TabIndex = 8;
            this.expandablePanel4.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel4.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel4.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel4.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel4.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel4.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel4.TitleStyle.GradientAngle = 90;
            this.expandablePanel4.TitleText = "Option";
            // comboBoxEx4
            this.comboBoxEx4.DisplayMember = "Text";
            this.comboBoxEx4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx4.FormattingEnabled = true;
            this.comboBoxEx4.ItemHeight = 15;
            this.comboBoxEx4.Location = new System.Drawing.Point(6, 62);
            this.comboBoxEx4.Name = "comboBoxEx4";
            this.comboBoxEx4.Size = new System.Drawing.Size(236, 21);
            this.comboBoxEx4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxEx4.TabIndex = 33;
            this.comboBoxEx4.SelectedIndexChanged += new System.EventHandler(this.comboBoxEx4_SelectedIndexChanged);
            // groupPanel6
            this.groupPanel6.BackColor = System.Drawing.Color.FromArgb(245, 203, 114);
            this.groupPanel6.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel6.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel6.Controls.Add(this.checkBoxX18);
            this.groupPanel6.Controls.Add(this.checkBoxX19);
            this.groupPanel6.Controls.Add(this.checkBoxX20);
            this.groupPanel6.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel6.Location = new System.Drawing.Point(6, 198);
            this.groupPanel6.Name = "groupPanel6";
            this.groupPanel6.Size = new System.Drawing.Size(236, 68);
            this.groupPanel6.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel6.Style.BackColorGradientAngle = 90;
            this.groupPanel6.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel6.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel6.Style.BorderBottomWidth = 1;
            this.groupPanel6.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel6.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel6.Style.BorderLeftWidth = 1;
            this.groupPanel6.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel6.Style.BorderRightWidth = 1;
            this.groupPanel6.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel6.Style.BorderTopWidth = 1;
            this.groupPanel6.Style.CornerDiameter = 4;
            this.groupPanel6.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel6.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel6.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel6.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel6.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel6.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel6.TabIndex = 31;
            this.groupPanel6.Text = "Data Type";
            // checkBoxX18
            this.checkBoxX18.AutoSize = true;
            this.checkBoxX18.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX18.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX18.Checked = true;
            this.checkBoxX18.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX18.CheckValue = "Y";
            this.checkBoxX18.Location = new System.Drawing.Point(19, 14);
            this.checkBoxX18.Name = "checkBoxX18";
            this.checkBoxX18.Size = new System.Drawing.Size(55, 17);
            this.checkBoxX18.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX18.TabIndex = 4;
            this.checkBoxX18.Text = "MAX";
            this.checkBoxX18.CheckedChanged += new System.EventHandler(this.checkBoxX18_CheckedChanged);
            // checkBoxX19
            this.checkBoxX19.AutoSize = true;
            this.checkBoxX19.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX19.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX19.Checked = true;
            this.checkBoxX19.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX19.CheckValue = "Y";
            this.checkBoxX19.Location = new System.Drawing.Point(92, 14);
            this.checkBoxX19.Name = "checkBoxX19";
            this.checkBoxX19.Size = new System.Drawing.Size(51, 17);
            this.checkBoxX19.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX19.TabIndex = 4;
            this.checkBoxX19.Text = "MIN";
            this.checkBoxX19.CheckedChanged += new System.EventHandler(this.checkBoxX19_CheckedChanged);
            // checkBoxX20
            this.checkBoxX20.AutoSize = true;
            this.checkBoxX20.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX20.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX20.Checked = true;
            this.checkBoxX20.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX20.CheckValue = "Y";
            this.checkBoxX20.Location = new System.Drawing.Point(161, 14);
            this.checkBoxX20.Name = "checkBoxX20";
            this.checkBoxX20.Size = new System.Drawing.Size(53, 17);
            this.checkBoxX20.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX20.TabIndex = 4;
            this.checkBoxX20.Text = "AVG";
            this.checkBoxX20.CheckedChanged += new System.EventHandler(this.checkBoxX20_CheckedChanged);
            // groupPanel7
            this.groupPanel7.BackColor = System.Drawing.Color.FromArgb(245, 203, 114);
            this.groupPanel7.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel7.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel7.Controls.Add(this.checkBoxX21);
            this.groupPanel7.Controls.Add(this.checkBoxX22);
            this.groupPanel7.Controls.Add(this.checkBoxX23);
            this.groupPanel7.Controls.Add(this.checkBoxX24);
            this.groupPanel7.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel7.Location = new System.Drawing.Point(6, 110);
            this.groupPanel7.Name = "groupPanel7";
            this.groupPanel7.Size = new System.Drawing.Size(236, 68);
            this.groupPanel7.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel7.Style.BackColorGradientAngle = 90;
            this.groupPanel7.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel7.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel7.Style.BorderBottomWidth = 1;
            this.groupPanel7.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel7.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel7.Style.BorderLeftWidth = 1;
            this.groupPanel7.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel7.Style.BorderRightWidth = 1;
            this.groupPanel7.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel7.Style.BorderTopWidth = 1;
            this.groupPanel7.Style.CornerDiameter = 4;
            this.groupPanel7.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel7.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel7.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel7.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel7.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel7.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel7.TabIndex = 30;
            this.groupPanel7.Text = "Channel Type";
            // checkBoxX21
            this.checkBoxX21.AutoSize = true;
            this.checkBoxX21.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX21.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX21.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxX21.Location = new System.Drawing.Point(69, 13);
            this.checkBoxX21.Name = "checkBoxX21";
            this.checkBoxX21.Size = new System.Drawing.Size(40, 17);
            this.checkBoxX21.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX21.TabIndex = 5;
            this.checkBoxX21.Text = "L2";
            this.checkBoxX21.CheckedChanged += new System.EventHandler(this.checkBoxX21_CheckedChanged);
            // checkBoxX22
            this.checkBoxX22.AutoSize = true;
            this.checkBoxX22.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX22.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX22.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxX22.Checked = true;
            this.checkBoxX22.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX22.CheckValue = "Y";
            this.checkBoxX22.Location = new System.Drawing.Point(15, 13);
            this.checkBoxX22.Name = "checkBoxX22";
            this.checkBoxX22.Size = new System.Drawing.Size(40, 17);
            this.checkBoxX22.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX22.TabIndex = 4;
            this.checkBoxX22.Text = "L1";
            this.checkBoxX22.CheckedChanged += new System.EventHandler(this.checkBoxX22_CheckedChanged);
            // checkBoxX23
            this.checkBoxX23.AutoSize = true;
            this.checkBoxX23.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX23.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX23.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxX23.Location = new System.Drawing.Point(123, 13);
            this.checkBoxX23.Name = "checkBoxX23";
            this.checkBoxX23.Size = new System.Drawing.Size(40, 17);
            this.checkBoxX23.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX23.TabIndex = 6;
            this.checkBoxX23.Text = "L3";
            this.checkBoxX23.CheckedChanged += new System.EventHandler(this.checkBoxX23_CheckedChanged);
            // checkBoxX24
            this.checkBoxX24.AutoSize = true;
            this.checkBoxX24.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX24.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX24.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxX24.Location = new System.Drawing.Point(177, 13);
            this.checkBoxX24.Name = "checkBoxX24";
            this.checkBoxX24.Size = new System.Drawing.Size(51, 17);
            this.checkBoxX24.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX24.TabIndex = 6;
            this.checkBoxX24.Text = "ALL";
            this.checkBoxX24.CheckedChanged += new System.EventHandler(this.checkBoxX24_CheckedChanged);
            // superTabItem4
            this.superTabItem4.AttachedControl = this.superTabControlPanel4;
            this.superTabItem4.GlobalItem = false;
            this.superTabItem4.Name = "superTabItem4";
            this.superTabItem4.TabColor = new DevComponents.DotNetBar.Rendering.SuperTabItemColorTable
            {
                Default = new DevComponents.DotNetBar.Rendering.SuperTabColorStates
                {
                    MouseOver = new DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable
                    {
                        Background = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable
                        {
                            AdaptiveGradient = true,
                            Colors = new System.Drawing.Color[] {
                                System.Drawing.Color.FromArgb(253, 250, 234),
                                System.Drawing.Color.FromArgb(235, 193, 50)}
                        }
                    },
                    Normal = new DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable
                    {
                        Background = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable
                        {
                            AdaptiveGradient = true
                        },
                        Text = System.Drawing.Color.Black
                    }
                }
            };
            this.superTabItem4.Text = "Power";
            this.superTabItem4.Visible = false;
            // superTabControlPanel3
            this.superTabControlPanel3.Controls.Add(this.panelEx3);
            this.superTabControlPanel3.Controls.Add(this.expandablePanel3);
            this.superTabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel3.Location = new System.Drawing.Point(0, 27);
            this.superTabControlPanel3.Name = "superTabControlPanel3";
            this.superTabControlPanel3.Size = new System.Drawing.Size(1163, 557);
            this.superTabControlPanel3.TabIndex = 0;
            this.superTabControlPanel3.TabItem = this.superTabItem3;
            // panelEx3
            this.panelEx3.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx3.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx3.Location = new System.Drawing.Point(248, 0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(915, 557);
            this.panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx3.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx3.Style.GradientAngle = 90;
            this.panelEx3.TabIndex = 8;
            this.panelEx3.Text = "panelEx3";
            // expandablePanel3
            this.expandablePanel3.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel3.CollapseDirection = DevComponents.DotNetBar.eCollapseDirection.RightToLeft;
            this.expandablePanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel3.Controls.Add(this.comboBoxEx3);
            this.expandablePanel3.Controls.Add(this.groupPanel5);
            this.expandablePanel3.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.expandablePanel3.HideControlsWhenCollapsed = true;
            this.expandablePanel3.Location = new System.Drawing.Point(0, 0);
            this.expandablePanel3.Name = "expandablePanel3";
            this.expandablePanel3.Size = new System.Drawing.Size(248, 557);
            this.expandablePanel3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel3.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanel3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel3.Style.GradientAngle = 90;
            this.expandablePanel3.TabIndex = 0;
            this.expandablePanel3.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel3.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel3.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel3.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel3.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel3.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel3.TitleStyle.GradientAngle = 90;
            this.expandablePanel3.TitleText = "Option";
            // comboBoxEx3
            this.comboBoxEx3.DisplayMember = "Text";
            this.comboBoxEx3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx3.FormattingEnabled = true;
            this.comboBoxEx3.ItemHeight = 15;
            this.comboBoxEx3.Location = new System.Drawing.Point(6, 62);
            this.comboBoxEx3.Name = "comboBoxEx3";
            this.comboBoxEx3.Size = new System.Drawing.Size(236, 21);
            this.comboBoxEx3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxEx3.TabIndex = 29;
            this.comboBoxEx3.SelectedIndexChanged += new System.EventHandler(this.comboBoxEx3_SelectedIndexChanged);
            // groupPanel5
            this.groupPanel5.BackColor = System.Drawing.Color.FromArgb(245, 203, 114);
            this.groupPanel5.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel5.Controls.Add(this.checkBoxX15);
            this.groupPanel5.Controls.Add(this.checkBoxX16);
            this.groupPanel5.Controls.Add(this.checkBoxX17);
            this.groupPanel5.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel5.Location = new System.Drawing.Point(6, 110);
            this.groupPanel5.Name = "groupPanel5";
            this.groupPanel5.Size = new System.Drawing.Size(236, 68);
            this.groupPanel5.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel5.Style.BackColorGradientAngle = 90;
            this.groupPanel5.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel5.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderBottomWidth = 1;
            this.groupPanel5.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel5.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderLeftWidth = 1;
            this.groupPanel5.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderRightWidth = 1;
            this.groupPanel5.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderTopWidth = 1;
            this.groupPanel5.Style.CornerDiameter = 4;
            this.groupPanel5.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel5.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel5.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel5.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel5.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel5.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel5.TabIndex = 27;
            this.groupPanel5.Text = "Data Type";
            // checkBoxX15
            this.checkBoxX15.AutoSize = true;
            this.checkBoxX15.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX15.Checked = true;
            this.checkBoxX15.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX15.CheckValue = "Y";
            this.checkBoxX15.Location = new System.Drawing.Point(19, 14);
            this.checkBoxX15.Name = "checkBoxX15";
            this.checkBoxX15.Size = new System.Drawing.Size(55, 17);
            this.checkBoxX15.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX15.TabIndex = 4;
            this.checkBoxX15.Text = "MAX";
            this.checkBoxX15.CheckedChanged += new System.EventHandler(this.checkBoxX15_CheckedChanged);
            // checkBoxX16
            this.checkBoxX16.AutoSize = true;
            this.checkBoxX16.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX16.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX16.Checked = true;
            this.checkBoxX16.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX16.CheckValue = "Y";
            this.checkBoxX16.Location = new System.Drawing.Point(92, 14);
            this.checkBoxX16.Name = "checkBoxX16";
            this.checkBoxX16.Size = new System.Drawing.Size(51, 17);
            this.checkBoxX16.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX16.TabIndex = 4;
            this.checkBoxX16.Text = "MIN";
            this.checkBoxX16.CheckedChanged += new System.EventHandler(this.checkBoxX16_CheckedChanged);
            // checkBoxX17
            this.checkBoxX17.AutoSize = true;
            this.checkBoxX17.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX17.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX17.Checked = true;
            this.checkBoxX17.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX17.CheckValue = "Y";
            this.checkBoxX17.Location = new System.Drawing.Point(161, 14);
            this.checkBoxX17.Name = "checkBoxX17";
            this.checkBoxX17.Size = new System.Drawing.Size(53, 17);
            this.checkBoxX17.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX17.TabIndex = 4;
            this.checkBoxX17.Text = "AVG";
            this.checkBoxX17.CheckedChanged += new System.EventHandler(this.checkBoxX17_CheckedChanged);
            // superTabItem3
            this.superTabItem3.AttachedControl = this.superTabControlPanel3;
            this.superTabItem3.GlobalItem = false;
            this.superTabItem3.Name = "superTabItem3";
            this.superTabItem3.TabColor = new DevComponents.DotNetBar.Rendering.SuperTabItemColorTable
            {
                Bottom = new DevComponents.DotNetBar.Rendering.SuperTabColorStates
                {
                    Normal = new DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable
                    {
                        Background = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable
                        {
                            AdaptiveGradient = true,
                            Colors = new System.Drawing.Color[0]
                        }
                    }
                },
                Default = new DevComponents.DotNetBar.Rendering.SuperTabColorStates
                {
                    MouseOver = new DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable
                    {
                        Background = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable
                        {
                            AdaptiveGradient = true,
                            Colors = new System.Drawing.Color[] {
                                System.Drawing.Color.FromArgb(253, 250, 234),
                                System.Drawing.Color.FromArgb(235, 193, 50)}
                        }
                    },
                    Normal = new DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable
                    {
                        Background = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable
                        {
                            AdaptiveGradient = true
                        },
                        Text = System.Drawing.Color.Black
                    }
                }
            };
            this.superTabItem3.Text = "Frequency";
            this.superTabItem3.Visible = false;
            // superTabControlPanel2
            this.superTabControlPanel2.Controls.Add(this.panelEx2);
            this.superTabControlPanel2.Controls.Add(this.expandablePanel2);
            this.superTabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel2.Location = new System.Drawing.Point(0, 27);
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.Size = new System.Drawing.Size(1163, 557);
            this.superTabControlPanel2.TabIndex = 0;
            this.superTabControlPanel2.TabItem = this.superTabItem2;
            // panelEx2
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(248, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(915, 557);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 16;
            this.panelEx2.Text = "panelEx2";
            // expandablePanel2
            this.expandablePanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel2.CollapseDirection = DevComponents.DotNetBar.eCollapseDirection.RightToLeft;
            this.expandablePanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel2.Controls.Add(this.comboBoxEx2);
            this.expandablePanel2.Controls.Add(this.groupPanel3);
            this.expandablePanel2.Controls.Add(this.groupPanel4);
            this.expandablePanel2.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.expandablePanel2.HideControlsWhenCollapsed = true;
            this.expandablePanel2.Location = new System.Drawing.Point(0, 0);
            this.expandablePanel2.Name = "expandablePanel2";
            this.expandablePanel2.Size = new System.Drawing.Size(248, 557);
            this.expandablePanel2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanel2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel2.Style.GradientAngle = 90;
            this.expandablePanel2.TabIndex = 8;
            this.expandablePanel2.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel2.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel2.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel2.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel2.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel2.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel2.TitleStyle.GradientAngle = 90;
            this.expandablePanel2.TitleText = "Option";
            // comboBoxEx2
            this.comboBoxEx2.DisplayMember = "Text";
            this.comboBoxEx2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx2.FormattingEnabled = true;
            this.comboBoxEx2.ItemHeight = 15;
            this.comboBoxEx2.Location = new System.Drawing.Point(6, 62);
            this.comboBoxEx2.Name = "comboBoxEx2";
            this.comboBoxEx2.Size = new System.Drawing.Size(236, 21);
            this.comboBoxEx2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxEx2.TabIndex = 29;
            this.comboBoxEx2.SelectedIndexChanged += new System.EventHandler(this.comboBoxEx2_SelectedIndexChanged);
            // groupPanel3
            this.groupPanel3.BackColor = System.Drawing.Color.FromArgb(245, 203, 114);
            this.groupPanel3.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel3.Controls.Add(this.checkBoxX8);
            this.groupPanel3.Controls.Add(this.checkBoxX9);
            this.groupPanel3.Controls.Add(this.checkBoxX10);
            this.groupPanel3.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel3.Location = new System.Drawing.Point(6, 198);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Size = new System.Drawing.Size(236, 68);
        }
    }
}
