/*
 * Keeps the report form's selection controls in step with the data behind them. Each grid row has
 * five checkbox columns that are mirrored into the bL1, bL2, bL3, bN and bAll flags of the
 * matching itemReport entry. Fifty checkboxes in cb have their states kept per combo-box entry in
 * bArrayChecked, with row lastComboIndex holding the entry shown last. Five buttons toggle blocks
 * of ten of those checkboxes. Smaller helpers close the form, show the progress dialog modally and
 * read a name-token length from the files under folderPath.
 */
namespace PQA
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using DevComponents.DotNetBar.SuperGrid;
    using System;
    using System.IO;
    using System.Linq;
    using System.Management;
    using System.Windows.Forms;

    public partial class Form_report : System.Windows.Forms.Form
    {
        /// <summary>
        /// Column 0 toggles the row's columns 1 to 5 as a group; a click in any other column copies
        /// that cell's boolean into its flag. Columns 1 to 5 map in order to bL1, bL2, bL3, bN and
        /// bAll, and each cell read is cast to bool, so every one of these cells must hold a bool.
        /// </summary>
        private void superGridControl1_CellClick(object sender, GridCellClickEventArgs e)
        {
            GridPanel gridPanel = superGridControl1.PrimaryGrid;
            e.GridCell.AllowEdit = true;
            int rowIndex = e.GridCell.RowIndex;
            int colIndex = e.GridCell.ColumnIndex;

            if (colIndex == 0) //Toogle
            {
                // If any of the five is set, the toggle clears all five cells and flags, read-only
                // cells included. For example, a row with only column 3 checked is fully cleared
                // on the first click, and a second click sets every editable cell.
                if ((bool)superGridControl1.GetCell(gridPanel, rowIndex, 1).Value ||
                    (bool)superGridControl1.GetCell(gridPanel, rowIndex, 2).Value ||
                    (bool)superGridControl1.GetCell(gridPanel, rowIndex, 3).Value ||
                    (bool)superGridControl1.GetCell(gridPanel, rowIndex, 4).Value ||
                    (bool)superGridControl1.GetCell(gridPanel, rowIndex, 5).Value
                    )
                {
                    for (int i = 1; i < 6; i++)
                    {
                        superGridControl1.GetCell(gridPanel, rowIndex, i).Value = false;
                    }
                    itemReport[rowIndex].bL1 = false;
                    itemReport[rowIndex].bL2 = false;
                    itemReport[rowIndex].bL3 = false;
                    itemReport[rowIndex].bN = false;
                    itemReport[rowIndex].bAll = false;
                }
                else
                {
                    // Read-only cells keep their value here. The flags below are only ever set to
                    // true in this branch, never cleared, and each follows whatever its cell now
                    // holds.
                    for (int i = 1; i < 6; i++)
                    {
                        if (superGridControl1.GetCell(gridPanel, rowIndex, i).ReadOnly == false)
                        {
                            superGridControl1.GetCell(gridPanel, rowIndex, i).Value = true;
                        }
                    }

                    if ((bool)superGridControl1.GetCell(gridPanel, rowIndex, 1).Value) itemReport[rowIndex].bL1 = true;
                    if ((bool)superGridControl1.GetCell(gridPanel, rowIndex, 2).Value) itemReport[rowIndex].bL2 = true;
                    if ((bool)superGridControl1.GetCell(gridPanel, rowIndex, 3).Value) itemReport[rowIndex].bL3 = true;
                    if ((bool)superGridControl1.GetCell(gridPanel, rowIndex, 4).Value) itemReport[rowIndex].bN = true;
                    if ((bool)superGridControl1.GetCell(gridPanel, rowIndex, 5).Value) itemReport[rowIndex].bAll = true;
                }
            }
            else
            {
                // A click on a read-only cell leaves itemReport untouched. Otherwise the flag for
                // that column takes the cell's current value, so grid and flags stay in step.
                if (!superGridControl1.GetCell(gridPanel, rowIndex, colIndex).ReadOnly)
                {
                    if ((bool)superGridControl1.GetCell(gridPanel, rowIndex, colIndex).Value)
                    {
                        if (colIndex == 1) itemReport[rowIndex].bL1 = true;
                        if (colIndex == 2) itemReport[rowIndex].bL2 = true;
                        if (colIndex == 3) itemReport[rowIndex].bL3 = true;
                        if (colIndex == 4) itemReport[rowIndex].bN = true;
                        if (colIndex == 5) itemReport[rowIndex].bAll = true;
                    }
                    else
                    {
                        if (colIndex == 1) itemReport[rowIndex].bL1 = false;
                        if (colIndex == 2) itemReport[rowIndex].bL2 = false;
                        if (colIndex == 3) itemReport[rowIndex].bL3 = false;
                        if (colIndex == 4) itemReport[rowIndex].bN = false;
                        if (colIndex == 5) itemReport[rowIndex].bAll = false;
                    }
                }
            }
        }

        /// <summary>
        /// Toggles checkboxes 0 to 9 for the current combo entry: all ten are cleared only when all
        /// ten are stored as checked, otherwise all ten are checked. With 7 of 10 checked, the
        /// click checks all ten. The test reads bArrayChecked rather than cb, so it relies on the
        /// two being in sync, and each assignment below writes both.
        /// </summary>
        private void buttonX1_Click(object sender, EventArgs e)
        {
            int iba = comboBoxEx1.SelectedIndex;
            int countcb = 0;
            for (int i = 0; i < 10; i++)
            {
                if (bArrayChecked[iba, i] == true)
                    countcb++;
            }
            if (countcb == 10)
            {
                for (int i = 0; i < 10; i++)
                {
                    cb[i].Checked = false;
                    bArrayChecked[iba, i] = cb[i].Checked;
                }
            }
            else
            {
                for (int i = 0; i < 10; i++)
                {
                    cb[i].Checked = true;
                    bArrayChecked[iba, i] = cb[i].Checked;
                }
            }
        }

        /// <summary>
        /// Same all-or-nothing toggle as buttonX1_Click, applied to checkboxes 10 to 19.
        /// </summary>
        private void buttonX2_Click(object sender, EventArgs e)
        {
            int iba = comboBoxEx1.SelectedIndex;
            int countcb = 0;
            for (int i = 10; i < 20; i++)
            {
                if (bArrayChecked[iba, i] == true)
                    countcb++;
            }
            if (countcb == 10)
            {
                for (int i = 10; i < 20; i++)
                {
                    cb[i].Checked = false;
                    bArrayChecked[iba, i] = cb[i].Checked;
                }
            }
            else
            {
                for (int i = 10; i < 20; i++)
                {
                    cb[i].Checked = true;
                    bArrayChecked[iba, i] = cb[i].Checked;
                }
            }
        }

        /// <summary>
        /// Same all-or-nothing toggle, applied to checkboxes 20 to 29.
        /// </summary>
        private void buttonX3_Click(object sender, EventArgs e)
        {
            int iba = comboBoxEx1.SelectedIndex;
            int countcb = 0;
            for (int i = 20; i < 30; i++)
            {
                if (bArrayChecked[iba, i] == true)
                    countcb++;
            }
            if (countcb == 10)
            {
                for (int i = 20; i < 30; i++)
                {
                    cb[i].Checked = false;
                    bArrayChecked[iba, i] = cb[i].Checked;
                }
            }
            else
            {
                for (int i = 20; i < 30; i++)
                {
                    cb[i].Checked = true;
                    bArrayChecked[iba, i] = cb[i].Checked;
                }
            }
        }

        /// <summary>
        /// Same all-or-nothing toggle, applied to checkboxes 30 to 39.
        /// </summary>
        private void buttonX4_Click(object sender, EventArgs e)
        {
            int iba = comboBoxEx1.SelectedIndex;
            int countcb = 0;
            for (int i = 30; i < 40; i++)
            {
                if (bArrayChecked[iba, i] == true)
                    countcb++;
            }
            if (countcb == 10)
            {
                for (int i = 30; i < 40; i++)
                {
                    cb[i].Checked = false;
                    bArrayChecked[iba, i] = cb[i].Checked;
                }
            }
            else
            {
                for (int i = 30; i < 40; i++)
                {
                    cb[i].Checked = true;
                    bArrayChecked[iba, i] = cb[i].Checked;
                }
            }
        }

        /// <summary>
        /// Same all-or-nothing toggle, applied to checkboxes 40 to 49.
        /// </summary>
        private void buttonX5_Click(object sender, EventArgs e)
        {
            int iba = comboBoxEx1.SelectedIndex;
            int countcb = 0;
            for (int i = 40; i < 50; i++)
            {
                if (bArrayChecked[iba, i] == true)
                    countcb++;
            }
            if (countcb == 10)
            {
                for (int i = 40; i < 50; i++)
                {
                    cb[i].Checked = false;
                    bArrayChecked[iba, i] = cb[i].Checked;
                }
            }
            else
            {
                for (int i = 40; i < 50; i++)
                {
                    cb[i].Checked = true;
                    bArrayChecked[iba, i] = cb[i].Checked;
                }
            }
        }
        /// <summary>
        /// Saves the checkbox states under the previous entry, loads those of the new one, then
        /// relabels the boxes. The save must run before lastComboIndex is overwritten, or the old
        /// states would be stored under the new entry.
        /// </summary>
        private void comboBoxEx1_SelectedIndexChanged(object sender, EventArgs e)
        {
            int ki;
            // A value of -1 means no entry was shown yet, so there is nothing to save.
            if (lastComboIndex != -1)
            {
                for (ki = 0; ki < cb.Count; ki++)
                {
                    bArrayChecked[lastComboIndex, ki] = cb[ki].Checked;
                }
            }
            int i = comboBoxEx1.SelectedIndex;
            lastComboIndex = i;

            for (ki = 0; ki < cb.Count; ki++)
            {
                if (bArrayChecked[i, ki] == true)
                {
                    cb[ki].Checked = true;
                }
                else
                {
                    cb[ki].Checked = false;
                }
            }
            // U
            if (comboBoxEx1.Items[i].ToString().Contains("U harm"))
            {
                for (int k = 0; k < 50; k++)
                {
                    cb[k].Text = (k + 1).ToString();
                }
            }
            else if (comboBoxEx1.Items[i].ToString().Contains("I harm"))
            {
                for (int k = 0; k < 50; k++)
                {
                    cb[k].Text = (k + 1).ToString();
                }
            }
            else if (comboBoxEx1.Items[i].ToString().Contains("U interharm"))
            {
                for (int k = 0; k < 50; k++)
                {
                    cb[k].Text = ((k)).ToString();
                }
            }
            else if (comboBoxEx1.Items[i].ToString().Contains("I interharm"))
            {
                for (int k = 0; k < 50; k++)
                {
                    cb[k].Text = ((k)).ToString();
                }
            }
        }
        private void DoClose()
        {
            Close();
        }
        /// <summary>
        /// ShowDialog blocks this handler until progressForm is closed; the dialog is centred on
        /// its parent form.
        /// </summary>
        private void ShowProgressBar()
        {
            progressForm.StartPosition = FormStartPosition.CenterParent;
            progressForm.ShowDialog();
        }

        /// <summary>
        /// Walks every file under folderPath, subfolders included, and splits each full path on
        /// spaces. It returns the length of the second piece from the first path whose second piece
        /// contains 'L', or 2 if none does. For "C:\data\A L1 x.csv" the pieces are "C:\data\A",
        /// "L1" and "x.csv", giving 2. A space in a folder name shifts which piece is tested, and
        /// the first match found in enumeration order wins.
        /// </summary>
        private int get_paramL_length_TC()
        {
            var files = Directory.EnumerateFiles(folderPath, "*", SearchOption.AllDirectories);

            foreach (string currentFile in files)
            {
                string[] templistFilePath = currentFile.Split(' ');
                if (templistFilePath.Length > 1 && templistFilePath[1].Contains('L'))
                {
                    return templistFilePath[1].Length;
                }
            }
            return 2;
        }
    }
}
