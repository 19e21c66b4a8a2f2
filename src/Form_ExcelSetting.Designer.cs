using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace PQA
{
    partial class Form_ExcelSetting
    {
        /// <summary>
        /// Builds the dialog: the measured sample's site information (groupPanel5) and electrical
        /// data (groupPanel6), each a column of labelled text boxes, and the two buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelEx1 = new PanelEx { Name = "panelEx1", Dock = DockStyle.Fill };
            this.groupPanel5 = new GroupPanel { Name = "groupPanel5", Text = "Measured sample information", Location = new Point(12, 12), Size = new Size(560, 190) };
            this.groupPanel6 = new GroupPanel { Name = "groupPanel6", Text = "Electrical data", Location = new Point(12, 210), Size = new Size(560, 220) };
            this.labelX1 = Field(this.groupPanel5, "labelX1", "Test location:", this.textBoxX1 = new TextBoxX(), "textBoxX1", 0);
            this.labelX4 = Field(this.groupPanel5, "labelX4", "Line:", this.textBoxX4 = new TextBoxX(), "textBoxX4", 1);
            this.labelX6 = Field(this.groupPanel5, "labelX6", "Test period:", this.textBoxX6 = new TextBoxX(), "textBoxX6", 2);
            this.labelX2 = Field(this.groupPanel5, "labelX2", "Testing company:", this.textBoxX2 = new TextBoxX(), "textBoxX2", 3);
            this.labelX3 = Field(this.groupPanel5, "labelX3", "Test condition:", this.textBoxX3 = new TextBoxX(), "textBoxX3", 4);
            this.labelX7 = Field(this.groupPanel6, "labelX7", "Nominal voltage (V):", this.textBoxX7 = new TextBoxX(), "textBoxX7", 0);
            this.labelX8 = Field(this.groupPanel6, "labelX8", "Min. short-circuit capacity (MVA):", this.textBoxX8 = new TextBoxX(), "textBoxX8", 1);
            this.labelX12 = Field(this.groupPanel6, "labelX12", "User agreed capacity (MVA):", this.textBoxX12 = new TextBoxX(), "textBoxX12", 2);
            this.labelX13 = Field(this.groupPanel6, "labelX13", "Supply equipment capacity (MVA):", this.textBoxX13 = new TextBoxX(), "textBoxX13", 3);
            this.labelX9 = Field(this.groupPanel6, "labelX9", "PT ratio:", this.textBoxX9 = new TextBoxX(), "textBoxX9", 4);
            this.labelX10 = Field(this.groupPanel6, "labelX10", "CT ratio:", this.textBoxX10 = new TextBoxX(), "textBoxX10", 5);
            this.btnCreateReport = new ButtonX { Name = "btnCreateReport", Text = "Create report", Location = new Point(340, 440), Size = new Size(110, 28) };
            this.btnCreateReport.Click += new System.EventHandler(this.btnCreateReport_Click);
            this.btnCancel = new ButtonX { Name = "btnCancel", Text = "Cancel", Location = new Point(462, 440), Size = new Size(110, 28) };
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.panelEx1.Controls.AddRange(new Control[] { this.groupPanel5, this.groupPanel6, this.btnCreateReport, this.btnCancel });
            this.Controls.Add(this.panelEx1);
            this.ClientSize = new Size(584, 480);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_ExcelSetting";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Excel report";
            this.Load += new System.EventHandler(this.Form_ExcelSetting_Load);
        }

        /// <summary>Places a label and its text box on the given row of the panel.</summary>
        private static LabelX Field(GroupPanel panel, string labelName, string text, TextBoxX textBox, string textBoxName, int row)
        {
            LabelX label = new LabelX { Name = labelName, Text = text, Location = new Point(10, 12 + row * 32), Size = new Size(220, 23) };
            textBox.Name = textBoxName;
            textBox.Location = new Point(240, 12 + row * 32);
            textBox.Size = new Size(300, 23);
            panel.Controls.Add(label);
            panel.Controls.Add(textBox);
            return label;
        }
    }
}
