/*
 * Builds the standard-check window and wires its events. Ticking the exclude box first copies its
 * state into formPqa2.bCheckedFlag and only then calls checkBoxBFlag_CheckedChanged, so that
 * handler already sees the new flag.
 */
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using Steema.TeeChart;

namespace PQA
{
    public partial class Form_GOST : Form
    {
        /// <summary>The nominal frequency (Hz) and voltage (V) of the recording being checked.</summary>
        public static float fFreq;
        public static float fVolt;

        private CheckBoxX checkBoxBFlag;

        /// <summary>
        /// A strip along the top with Create report and the exclude option, and below it the
        /// result grid on the left, a splitter, and the bar chart.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelEx1 = new PanelEx();
            this.btnCreateReport = new ButtonX();
            this.checkBoxBFlag = new CheckBoxX();
            this.panelEx2 = new PanelEx();
            this.superGridControl1 = new SuperGridControl();
            this.expandableSplitter1 = new ExpandableSplitter();
            this.tChart1 = new TChart();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.SuspendLayout();

            this.btnCreateReport.Name = "btnCreateReport";
            this.btnCreateReport.Text = "Create report";
            this.btnCreateReport.Location = new Point(8, 6);
            this.btnCreateReport.Size = new Size(120, 26);
            this.btnCreateReport.Click += new System.EventHandler(this.btnCreateReport_Click);

            this.checkBoxBFlag.Name = "checkBoxBFlag";
            this.checkBoxBFlag.Text = "Exclude flagged data";
            this.checkBoxBFlag.Location = new Point(144, 8);
            this.checkBoxBFlag.Size = new Size(200, 22);
            this.checkBoxBFlag.CheckedChanged += (sender, e) =>
            {
                this.formPqa2.bCheckedFlag = this.checkBoxBFlag.Checked;
                this.checkBoxBFlag_CheckedChanged(sender, e);
            };

            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Dock = DockStyle.Top;
            this.panelEx1.Height = 38;
            this.panelEx1.Controls.Add(this.btnCreateReport);
            this.panelEx1.Controls.Add(this.checkBoxBFlag);

            this.superGridControl1.Name = "superGridControl1";
            this.superGridControl1.Dock = DockStyle.Left;
            this.superGridControl1.Width = 560;

            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Dock = DockStyle.Left;

            this.tChart1.Name = "tChart1";
            this.tChart1.Dock = DockStyle.Fill;

            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Dock = DockStyle.Fill;
            this.panelEx2.Controls.Add(this.tChart1);
            this.panelEx2.Controls.Add(this.expandableSplitter1);
            this.panelEx2.Controls.Add(this.superGridControl1);

            this.Name = "Form_GOST";
            this.Text = "Standard check";
            this.ClientSize = new Size(1100, 700);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.panelEx1);
            this.Load += new System.EventHandler(this.Form_GOST_Load);
            this.panelEx1.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
