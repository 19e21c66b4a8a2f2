/*
 * Builds the report wizard's three pages in code: header text boxes, a grid of quantities with one
 * check box per phase, and fifty harmonic-order check boxes with a button for each row of ten. It
 * also creates the hidden chart and picture surfaces. For the Word report, AddTable lays out a
 * bordered three-column table whose second row spans all three columns.
 */
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace PQA
{
    /// <summary>
    /// Form_report's components: the controls of its three pages, the delegates its worker thread
    /// calls back through, the item flags and the report's tables and pictures.
    /// </summary>
    public partial class Form_report
    {
        public delegate void funHandle(int nValue);
        private delegate void OnClose();

        /// <summary>One row of the items grid: the quantity and the phases chosen for the report.</summary>
        private struct ItemReport
        {
            public string itemName;
            public bool bL1, bL2, bL3, bN, bAll;
        }

        /// <summary>
        /// The naming loop at the end must stay last: any field still null when it runs fails the
        /// Control test and keeps no name.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panelEx1 = new PanelEx { Dock = DockStyle.Fill };
            groupPanel1 = new GroupPanel { Location = new Point(8, 8), Size = new Size(744, 470) };
            groupPanel2 = new GroupPanel { Location = new Point(8, 8), Size = new Size(744, 470) };
            groupPanel4 = new GroupPanel { Location = new Point(8, 8), Size = new Size(744, 470) };
            groupPanel5 = new GroupPanel { Location = new Point(8, 40), Size = new Size(560, 170) };
            groupPanel6 = new GroupPanel { Location = new Point(576, 40), Size = new Size(150, 170) };
            // The chart that draws the trend pictures is docked in it, so its size is theirs.
            groupPanel3 = new GroupPanel { Size = new Size(900, 420), Visible = false };

            // Page 1: the report header.
            labelX7 = new LabelX { Text = promptInfo10, Location = new Point(16, 12), Size = new Size(200, 23) };
            textBoxX7 = new TextBoxX { Location = new Point(224, 12), Size = new Size(480, 23) };
            groupPanel1.Controls.AddRange(new Control[] { labelX7, textBoxX7 });
            labelX11 = new LabelX { Text = promptInfo11, Location = new Point(16, 48), Size = new Size(200, 23) };
            textBoxX11 = new TextBoxX { Location = new Point(224, 48), Size = new Size(480, 23) };
            groupPanel1.Controls.AddRange(new Control[] { labelX11, textBoxX11 });
            labelX6 = new LabelX { Text = promptInfo12, Location = new Point(16, 84), Size = new Size(200, 23) };
            textBoxX6 = new TextBoxX { Location = new Point(224, 84), Size = new Size(480, 23) };
            groupPanel1.Controls.AddRange(new Control[] { labelX6, textBoxX6 });
            labelX8 = new LabelX { Text = promptInfo13, Location = new Point(16, 120), Size = new Size(200, 23) };
            textBoxX8 = new TextBoxX { Location = new Point(224, 120), Size = new Size(480, 23) };
            groupPanel1.Controls.AddRange(new Control[] { labelX8, textBoxX8 });
            labelX12 = new LabelX { Text = promptInfo14, Location = new Point(16, 156), Size = new Size(200, 23) };
            textBoxX12 = new TextBoxX { Location = new Point(224, 156), Size = new Size(480, 23) };
            groupPanel1.Controls.AddRange(new Control[] { labelX12, textBoxX12 });
            labelX13 = new LabelX { Text = promptInfo15, Location = new Point(16, 192), Size = new Size(200, 23) };
            textBoxX13 = new TextBoxX { Location = new Point(224, 192), Size = new Size(480, 23) };
            groupPanel1.Controls.AddRange(new Control[] { labelX13, textBoxX13 });
            labelX9 = new LabelX { Text = "PT:", Location = new Point(16, 228), Size = new Size(200, 23) };
            textBoxX9 = new TextBoxX { Location = new Point(224, 228), Size = new Size(480, 23) };
            groupPanel1.Controls.AddRange(new Control[] { labelX9, textBoxX9 });
            labelX10 = new LabelX { Text = "CT:", Location = new Point(16, 264), Size = new Size(200, 23) };
            textBoxX10 = new TextBoxX { Location = new Point(224, 264), Size = new Size(480, 23) };
            groupPanel1.Controls.AddRange(new Control[] { labelX10, textBoxX10 });
            labelX14 = new LabelX { Text = promptInfo16, Location = new Point(16, 300), Size = new Size(200, 23) };
            textBoxX14 = new TextBoxX { Location = new Point(224, 300), Size = new Size(480, 23) };
            groupPanel1.Controls.AddRange(new Control[] { labelX14, textBoxX14 });
            labelX1 = new LabelX { Text = promptInfo17, Location = new Point(16, 336), Size = new Size(200, 23) };
            textBoxX1 = new TextBoxX { Location = new Point(224, 336), Size = new Size(480, 23) };
            groupPanel1.Controls.AddRange(new Control[] { labelX1, textBoxX1 });
            labelX4 = new LabelX { Text = promptInfo18, Location = new Point(16, 372), Size = new Size(200, 23) };
            textBoxX4 = new TextBoxX { Location = new Point(224, 372), Size = new Size(480, 23) };
            groupPanel1.Controls.AddRange(new Control[] { labelX4, textBoxX4 });
            labelX2 = new LabelX { Text = promptInfo19, Location = new Point(16, 408), Size = new Size(200, 23) };
            textBoxX2 = new TextBoxX { Location = new Point(224, 408), Size = new Size(480, 23) };
            groupPanel1.Controls.AddRange(new Control[] { labelX2, textBoxX2 });

            // Page 2: one row a quantity, a check box a phase. Cells are numbered as they were made: row 0's last.
            superGridControl1 = new SuperGridControl { Dock = DockStyle.Fill };
            gridColumn1 = new GridColumn { Name = "Item", HeaderText = "Item" };
            superGridControl1.PrimaryGrid.Columns.Add(gridColumn1);
            gridColumn2 = new GridColumn { Name = "L1", HeaderText = "L1", EditorType = typeof(GridCheckBoxXEditControl) };
            superGridControl1.PrimaryGrid.Columns.Add(gridColumn2);
            gridColumn3 = new GridColumn { Name = "L2", HeaderText = "L2", EditorType = typeof(GridCheckBoxXEditControl) };
            superGridControl1.PrimaryGrid.Columns.Add(gridColumn3);
            gridColumn4 = new GridColumn { Name = "L3", HeaderText = "L3", EditorType = typeof(GridCheckBoxXEditControl) };
            superGridControl1.PrimaryGrid.Columns.Add(gridColumn4);
            gridColumn5 = new GridColumn { Name = "N", HeaderText = "N", EditorType = typeof(GridCheckBoxXEditControl) };
            superGridControl1.PrimaryGrid.Columns.Add(gridColumn5);
            gridColumn6 = new GridColumn { Name = "ALL", HeaderText = "ALL", EditorType = typeof(GridCheckBoxXEditControl) };
            superGridControl1.PrimaryGrid.Columns.Add(gridColumn6);
            gridRow1 = new GridRow(gridCell133 = new GridCell { Value = "Urms" }, gridCell134 = new GridCell { Value = false }, gridCell135 = new GridCell { Value = false }, gridCell136 = new GridCell { Value = false }, gridCell137 = new GridCell { Value = false }, gridCell138 = new GridCell { Value = false });
            superGridControl1.PrimaryGrid.Rows.Add(gridRow1);
            gridRow2 = new GridRow(gridCell1 = new GridCell { Value = "UCF" }, gridCell2 = new GridCell { Value = false }, gridCell3 = new GridCell { Value = false }, gridCell4 = new GridCell { Value = false }, gridCell5 = new GridCell { Value = false }, gridCell6 = new GridCell { Value = false });
            superGridControl1.PrimaryGrid.Rows.Add(gridRow2);
            gridRow3 = new GridRow(gridCell7 = new GridCell { Value = "UTHD" }, gridCell8 = new GridCell { Value = false }, gridCell9 = new GridCell { Value = false }, gridCell10 = new GridCell { Value = false }, gridCell11 = new GridCell { Value = false }, gridCell12 = new GridCell { Value = false });
            superGridControl1.PrimaryGrid.Rows.Add(gridRow3);
            gridRow4 = new GridRow(gridCell13 = new GridCell { Value = "Uneg" }, gridCell14 = new GridCell { Value = false }, gridCell15 = new GridCell { Value = false }, gridCell16 = new GridCell { Value = false }, gridCell17 = new GridCell { Value = false }, gridCell18 = new GridCell { Value = false });
            superGridControl1.PrimaryGrid.Rows.Add(gridRow4);
            gridRow5 = new GridRow(gridCell19 = new GridCell { Value = "Uzero" }, gridCell20 = new GridCell { Value = false }, gridCell21 = new GridCell { Value = false }, gridCell22 = new GridCell { Value = false }, gridCell23 = new GridCell { Value = false }, gridCell24 = new GridCell { Value = false });
            superGridControl1.PrimaryGrid.Rows.Add(gridRow5);
            gridRow6 = new GridRow(gridCell25 = new GridCell { Value = "UDC" }, gridCell26 = new GridCell { Value = false }, gridCell27 = new GridCell { Value = false }, gridCell28 = new GridCell { Value = false }, gridCell29 = new GridCell { Value = false }, gridCell30 = new GridCell { Value = false });
            superGridControl1.PrimaryGrid.Rows.Add(gridRow6);
            gridRow7 = new GridRow(gridCell31 = new GridCell { Value = "Irms" }, gridCell32 = new GridCell { Value = false }, gridCell33 = new GridCell { Value = false }, gridCell34 = new GridCell { Value = false }, gridCell35 = new GridCell { Value = false }, gridCell36 = new GridCell { Value = false });
            superGridControl1.PrimaryGrid.Rows.Add(gridRow7);
            gridRow8 = new GridRow(gridCell37 = new GridCell { Value = "ICF" }, gridCell38 = new GridCell { Value = false }, gridCell39 = new GridCell { Value = false }, gridCell40 = new GridCell { Value = false }, gridCell41 = new GridCell { Value = false }, gridCell42 = new GridCell { Value = false });
            superGridControl1.PrimaryGrid.Rows.Add(gridRow8);
            gridRow9 = new GridRow(gridCell43 = new GridCell { Value = "ITHD" }, gridCell44 = new GridCell { Value = false }, gridCell45 = new GridCell { Value = false }, gridCell46 = new GridCell { Value = false }, gridCell47 = new GridCell { Value = false }, gridCell48 = new GridCell { Value = false });
            superGridControl1.PrimaryGrid.Rows.Add(gridRow9);
            gridRow10 = new GridRow(gridCell49 = new GridCell { Value = "Ineg" }, gridCell50 = new GridCell { Value = false }, gridCell51 = new GridCell { Value = false }, gridCell52 = new GridCell { Value = false }, gridCell53 = new GridCell { Value = false }, gridCell54 = new GridCell { Value = false });
            superGridControl1.PrimaryGrid.Rows.Add(gridRow10);
            gridRow11 = new GridRow(gridCell55 = new GridCell { Value = "Izero" }, gridCell56 = new GridCell { Value = false }, gridCell57 = new GridCell { Value = false }, gridCell58 = new GridCell { Value = false }, gridCell59 = new GridCell { Value = false }, gridCell60 = new GridCell { Value = false });
            superGridControl1.PrimaryGrid.Rows.Add(gridRow11);
            gridRow12 = new GridRow(gridCell61 = new GridCell { Value = "IDC" }, gridCell62 = new GridCell { Value = false }, gridCell63 = new GridCell { Value = false }, gridCell64 = new GridCell { Value = false }, gridCell65 = new GridCell { Value = false }, gridCell66 = new GridCell { Value = false });
            superGridControl1.PrimaryGrid.Rows.Add(gridRow12);
            gridRow13 = new GridRow(gridCell67 = new GridCell { Value = "P" }, gridCell68 = new GridCell { Value = false }, gridCell69 = new GridCell { Value = false }, gridCell70 = new GridCell { Value = false }, gridCell71 = new GridCell { Value = false }, gridCell72 = new GridCell { Value = false });
            superGridControl1.PrimaryGrid.Rows.Add(gridRow13);
            gridRow14 = new GridRow(gridCell73 = new GridCell { Value = "S" }, gridCell74 = new GridCell { Value = false }, gridCell75 = new GridCell { Value = false }, gridCell76 = new GridCell { Value = false }, gridCell77 = new GridCell { Value = false }, gridCell78 = new GridCell { Value = false });
            superGridControl1.PrimaryGrid.Rows.Add(gridRow14);
            gridRow15 = new GridRow(gridCell79 = new GridCell { Value = "Q1" }, gridCell80 = new GridCell { Value = false }, gridCell81 = new GridCell { Value = false }, gridCell82 = new GridCell { Value = false }, gridCell83 = new GridCell { Value = false }, gridCell84 = new GridCell { Value = false });
            superGridControl1.PrimaryGrid.Rows.Add(gridRow15);
            gridRow16 = new GridRow(gridCell85 = new GridCell { Value = "Q" }, gridCell86 = new GridCell { Value = false }, gridCell87 = new GridCell { Value = false }, gridCell88 = new GridCell { Value = false }, gridCell89 = new GridCell { Value = false }, gridCell90 = new GridCell { Value = false });
            superGridControl1.PrimaryGrid.Rows.Add(gridRow16);
            gridRow17 = new GridRow(gridCell91 = new GridCell { Value = "TPF" }, gridCell92 = new GridCell { Value = false }, gridCell93 = new GridCell { Value = false }, gridCell94 = new GridCell { Value = false }, gridCell95 = new GridCell { Value = false }, gridCell96 = new GridCell { Value = false });
            superGridControl1.PrimaryGrid.Rows.Add(gridRow17);
            gridRow18 = new GridRow(gridCell97 = new GridCell { Value = "DPF" }, gridCell98 = new GridCell { Value = false }, gridCell99 = new GridCell { Value = false }, gridCell100 = new GridCell { Value = false }, gridCell101 = new GridCell { Value = false }, gridCell102 = new GridCell { Value = false });
            superGridControl1.PrimaryGrid.Rows.Add(gridRow18);
            gridRow19 = new GridRow(gridCell103 = new GridCell { Value = "tanΦ" }, gridCell104 = new GridCell { Value = false }, gridCell105 = new GridCell { Value = false }, gridCell106 = new GridCell { Value = false }, gridCell107 = new GridCell { Value = false }, gridCell108 = new GridCell { Value = false });
            superGridControl1.PrimaryGrid.Rows.Add(gridRow19);
            gridRow20 = new GridRow(gridCell109 = new GridCell { Value = "E(P)" }, gridCell110 = new GridCell { Value = false }, gridCell111 = new GridCell { Value = false }, gridCell112 = new GridCell { Value = false }, gridCell113 = new GridCell { Value = false }, gridCell114 = new GridCell { Value = false });
            superGridControl1.PrimaryGrid.Rows.Add(gridRow20);
            gridRow21 = new GridRow(gridCell115 = new GridCell { Value = "E(S)" }, gridCell116 = new GridCell { Value = false }, gridCell117 = new GridCell { Value = false }, gridCell118 = new GridCell { Value = false }, gridCell119 = new GridCell { Value = false }, gridCell120 = new GridCell { Value = false });
            superGridControl1.PrimaryGrid.Rows.Add(gridRow21);
            gridRow22 = new GridRow(gridCell121 = new GridCell { Value = "E(Q)" }, gridCell122 = new GridCell { Value = false }, gridCell123 = new GridCell { Value = false }, gridCell124 = new GridCell { Value = false }, gridCell125 = new GridCell { Value = false }, gridCell126 = new GridCell { Value = false });
            superGridControl1.PrimaryGrid.Rows.Add(gridRow22);
            gridRow23 = new GridRow(gridCell127 = new GridCell { Value = "Freq" }, gridCell128 = new GridCell { Value = false }, gridCell129 = new GridCell { Value = false }, gridCell130 = new GridCell { Value = false }, gridCell131 = new GridCell { Value = false }, gridCell132 = new GridCell { Value = false });
            superGridControl1.PrimaryGrid.Rows.Add(gridRow23);
            superGridControl1.CellClick += superGridControl1_CellClick;
            groupPanel2.Controls.Add(superGridControl1);

            // Page 3: the harmonic quantity and its orders, ten to a row, with a button for each row.
            comboBoxEx1 = new ComboBoxEx { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(8, 8), Size = new Size(240, 23) };
            comboBoxEx1.SelectedIndexChanged += comboBoxEx1_SelectedIndexChanged;
            checkBoxX1 = new CheckBoxX { Text = "1", Location = new Point(8, 8), Size = new Size(52, 23) };
            checkBoxX2 = new CheckBoxX { Text = "2", Location = new Point(62, 8), Size = new Size(52, 23) };
            checkBoxX3 = new CheckBoxX { Text = "3", Location = new Point(116, 8), Size = new Size(52, 23) };
            checkBoxX4 = new CheckBoxX { Text = "4", Location = new Point(170, 8), Size = new Size(52, 23) };
            checkBoxX5 = new CheckBoxX { Text = "5", Location = new Point(224, 8), Size = new Size(52, 23) };
            checkBoxX6 = new CheckBoxX { Text = "6", Location = new Point(278, 8), Size = new Size(52, 23) };
            checkBoxX7 = new CheckBoxX { Text = "7", Location = new Point(332, 8), Size = new Size(52, 23) };
            checkBoxX8 = new CheckBoxX { Text = "8", Location = new Point(386, 8), Size = new Size(52, 23) };
            checkBoxX9 = new CheckBoxX { Text = "9", Location = new Point(440, 8), Size = new Size(52, 23) };
            checkBoxX10 = new CheckBoxX { Text = "10", Location = new Point(494, 8), Size = new Size(52, 23) };
            checkBoxX11 = new CheckBoxX { Text = "11", Location = new Point(8, 38), Size = new Size(52, 23) };
            checkBoxX12 = new CheckBoxX { Text = "12", Location = new Point(62, 38), Size = new Size(52, 23) };
            checkBoxX13 = new CheckBoxX { Text = "13", Location = new Point(116, 38), Size = new Size(52, 23) };
            checkBoxX14 = new CheckBoxX { Text = "14", Location = new Point(170, 38), Size = new Size(52, 23) };
            checkBoxX15 = new CheckBoxX { Text = "15", Location = new Point(224, 38), Size = new Size(52, 23) };
            checkBoxX16 = new CheckBoxX { Text = "16", Location = new Point(278, 38), Size = new Size(52, 23) };
            checkBoxX17 = new CheckBoxX { Text = "17", Location = new Point(332, 38), Size = new Size(52, 23) };
            checkBoxX18 = new CheckBoxX { Text = "18", Location = new Point(386, 38), Size = new Size(52, 23) };
            checkBoxX19 = new CheckBoxX { Text = "19", Location = new Point(440, 38), Size = new Size(52, 23) };
            checkBoxX20 = new CheckBoxX { Text = "20", Location = new Point(494, 38), Size = new Size(52, 23) };
            checkBoxX21 = new CheckBoxX { Text = "21", Location = new Point(8, 68), Size = new Size(52, 23) };
            checkBoxX22 = new CheckBoxX { Text = "22", Location = new Point(62, 68), Size = new Size(52, 23) };
            checkBoxX23 = new CheckBoxX { Text = "23", Location = new Point(116, 68), Size = new Size(52, 23) };
            checkBoxX24 = new CheckBoxX { Text = "24", Location = new Point(170, 68), Size = new Size(52, 23) };
            checkBoxX25 = new CheckBoxX { Text = "25", Location = new Point(224, 68), Size = new Size(52, 23) };
            checkBoxX26 = new CheckBoxX { Text = "26", Location = new Point(278, 68), Size = new Size(52, 23) };
            checkBoxX27 = new CheckBoxX { Text = "27", Location = new Point(332, 68), Size = new Size(52, 23) };
            checkBoxX28 = new CheckBoxX { Text = "28", Location = new Point(386, 68), Size = new Size(52, 23) };
            checkBoxX29 = new CheckBoxX { Text = "29", Location = new Point(440, 68), Size = new Size(52, 23) };
            checkBoxX30 = new CheckBoxX { Text = "30", Location = new Point(494, 68), Size = new Size(52, 23) };
            checkBoxX31 = new CheckBoxX { Text = "31", Location = new Point(8, 98), Size = new Size(52, 23) };
            checkBoxX32 = new CheckBoxX { Text = "32", Location = new Point(62, 98), Size = new Size(52, 23) };
            checkBoxX33 = new CheckBoxX { Text = "33", Location = new Point(116, 98), Size = new Size(52, 23) };
            checkBoxX34 = new CheckBoxX { Text = "34", Location = new Point(170, 98), Size = new Size(52, 23) };
            checkBoxX35 = new CheckBoxX { Text = "35", Location = new Point(224, 98), Size = new Size(52, 23) };
            checkBoxX36 = new CheckBoxX { Text = "36", Location = new Point(278, 98), Size = new Size(52, 23) };
            checkBoxX37 = new CheckBoxX { Text = "37", Location = new Point(332, 98), Size = new Size(52, 23) };
            checkBoxX38 = new CheckBoxX { Text = "38", Location = new Point(386, 98), Size = new Size(52, 23) };
            checkBoxX39 = new CheckBoxX { Text = "39", Location = new Point(440, 98), Size = new Size(52, 23) };
            checkBoxX40 = new CheckBoxX { Text = "40", Location = new Point(494, 98), Size = new Size(52, 23) };
            checkBoxX41 = new CheckBoxX { Text = "41", Location = new Point(8, 128), Size = new Size(52, 23) };
            checkBoxX42 = new CheckBoxX { Text = "42", Location = new Point(62, 128), Size = new Size(52, 23) };
            checkBoxX43 = new CheckBoxX { Text = "43", Location = new Point(116, 128), Size = new Size(52, 23) };
            checkBoxX44 = new CheckBoxX { Text = "44", Location = new Point(170, 128), Size = new Size(52, 23) };
            checkBoxX45 = new CheckBoxX { Text = "45", Location = new Point(224, 128), Size = new Size(52, 23) };
            checkBoxX46 = new CheckBoxX { Text = "46", Location = new Point(278, 128), Size = new Size(52, 23) };
            checkBoxX47 = new CheckBoxX { Text = "47", Location = new Point(332, 128), Size = new Size(52, 23) };
            checkBoxX48 = new CheckBoxX { Text = "48", Location = new Point(386, 128), Size = new Size(52, 23) };
            checkBoxX49 = new CheckBoxX { Text = "49", Location = new Point(440, 128), Size = new Size(52, 23) };
            checkBoxX50 = new CheckBoxX { Text = "50", Location = new Point(494, 128), Size = new Size(52, 23) };
            groupPanel5.Controls.AddRange(new Control[] { checkBoxX1, checkBoxX2, checkBoxX3, checkBoxX4, checkBoxX5, checkBoxX6, checkBoxX7, checkBoxX8, checkBoxX9, checkBoxX10, checkBoxX11, checkBoxX12, checkBoxX13, checkBoxX14, checkBoxX15, checkBoxX16, checkBoxX17, checkBoxX18, checkBoxX19, checkBoxX20, checkBoxX21, checkBoxX22, checkBoxX23, checkBoxX24, checkBoxX25, checkBoxX26, checkBoxX27, checkBoxX28, checkBoxX29, checkBoxX30, checkBoxX31, checkBoxX32, checkBoxX33, checkBoxX34, checkBoxX35, checkBoxX36, checkBoxX37, checkBoxX38, checkBoxX39, checkBoxX40, checkBoxX41, checkBoxX42, checkBoxX43, checkBoxX44, checkBoxX45, checkBoxX46, checkBoxX47, checkBoxX48, checkBoxX49, checkBoxX50 });
            buttonX1 = new ButtonX { Text = "1-10", Location = new Point(8, 8), Size = new Size(120, 23) };
            buttonX1.Click += buttonX1_Click;
            buttonX2 = new ButtonX { Text = "11-20", Location = new Point(8, 38), Size = new Size(120, 23) };
            buttonX2.Click += buttonX2_Click;
            buttonX3 = new ButtonX { Text = "21-30", Location = new Point(8, 68), Size = new Size(120, 23) };
            buttonX3.Click += buttonX3_Click;
            buttonX4 = new ButtonX { Text = "31-40", Location = new Point(8, 98), Size = new Size(120, 23) };
            buttonX4.Click += buttonX4_Click;
            buttonX5 = new ButtonX { Text = "41-50", Location = new Point(8, 128), Size = new Size(120, 23) };
            buttonX5.Click += buttonX5_Click;
            groupPanel6.Controls.AddRange(new Control[] { buttonX1, buttonX2, buttonX3, buttonX4, buttonX5 });
            groupPanel4.Controls.AddRange(new Control[] { comboBoxEx1, groupPanel5, groupPanel6 });

            // The hidden surfaces the report's pictures are drawn on.
            zedGraphControl1 = new ZedGraph.ZedGraphControl { Size = new Size(800, 450), Visible = false };
            pictureBox1 = new PictureBox { Visible = false };

            buttonBack = new ButtonX { Text = "<Back", Location = new Point(452, 488), Size = new Size(90, 28) };
            buttonNext = new ButtonX { Text = promptInfo7 + ">", Location = new Point(552, 488), Size = new Size(100, 28) };
            buttonCancel = new ButtonX { Text = "Cancel", Location = new Point(662, 488), Size = new Size(90, 28) };
            buttonBack.Click += buttonBack_Click;
            buttonNext.Click += buttonNext_Click;
            buttonCancel.Click += buttonCancel_Click;
            panelEx1.Controls.AddRange(new Control[] { groupPanel1, groupPanel2, groupPanel4, groupPanel3, zedGraphControl1, pictureBox1, buttonBack, buttonNext, buttonCancel });
            Controls.Add(panelEx1);
            ClientSize = new Size(760, 526);
            StartPosition = FormStartPosition.CenterParent;
            Text = promptInfo9;
            Load += Form_report_Load;
            Name = "Form_report";
            // Each control is named after its field, the name the language file keeps its text under.
            foreach (System.Reflection.FieldInfo field in GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
            {
                if (field.GetValue(this) is Control control)
                {
                    control.Name = field.Name;
                }
            }
        }

        /// <summary>
        /// Gives a report table its two rows: company, item and data range over the full-width
        /// cell of the pictures. Each cell holds a paragraph with a run for the caller to fill.
        /// </summary>
        private void AddTable(W.Table table)
        {
            W.BorderType[] borders = { new W.TopBorder(), new W.BottomBorder(), new W.LeftBorder(), new W.RightBorder(), new W.InsideHorizontalBorder(), new W.InsideVerticalBorder() };
            foreach (W.BorderType border in borders)
            {
                border.Val = W.BorderValues.Single;
                // Border sizes are in eighths of a point, so 4 draws a half-point line.
                border.Size = 4U;
            }
            // Pct widths are in fiftieths of a percent, so 5000 fills the page; the three grid
            // columns of 3200 twips total 9600.
            table.Append(new W.TableProperties(new W.TableWidth { Width = "5000", Type = W.TableWidthUnitValues.Pct }, new W.TableBorders(borders)),
                new W.TableGrid(new W.GridColumn { Width = "3200" }, new W.GridColumn { Width = "3200" }, new W.GridColumn { Width = "3200" }),
                new W.TableRow(NewCell(), NewCell(), NewCell()),
                new W.TableRow(NewCell(new W.TableCellProperties(new W.GridSpan { Val = 3 }))));
        }

        private static W.TableCell NewCell(params W.TableCellProperties[] properties)
        {
            W.TableCell cell = new W.TableCell(properties);
            // A table cell must hold at least one paragraph for Word to accept the file.
            cell.Append(new W.Paragraph(new W.Run()));
            return cell;
        }

        /// <summary>The picture file as a drawing of the page's width, held by the document's part.</summary>
        private W.Drawing CreateImageRid(string path, MainDocumentPart part)
        {
            return OpenXmlWordUtil.CreateDrawing(path, part);
        }
    }
}
