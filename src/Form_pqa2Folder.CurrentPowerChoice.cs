/*
 * Handles Y-axis zoom limits and reloads the current and power displays from the folder's
 * Common.pqa2 file when the user changes a selection. When the Y range changes, the zoom factor
 * against the initial range turns the main form's zoom menu items and flags on or off.
 * CurrentChoose and PowerChoose each take a name from their combo box, a type index from four
 * checkboxes and a statistic bitmask from three checkboxes. They then open the file and pass all
 * of these to DealCommonData or DealPowerData.
 */
using System;
using System.Windows.Forms;

using System.IO;


using System.Runtime.Serialization.Json;

using System.Resources;


using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.Views;
using Arction.WinForms.Charting.Views.ViewXY;
using Arction.WinForms.Charting.SeriesXY;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using DevComponents.DotNetBar.SuperGrid;



namespace PQA
{
    public partial class Form_pqa2Folder : Form
    {
        void yAxis1_RangeChanged(object sender, RangeChangedEventArgs e)
        {
            LightningChartUltimate l = lightningChartUltimate1;

            if (l != null)
            {
                // Ratio of the visible span to the initial span: with an initial range of 0 to 100
                // and a new range of 20 to 70, the factor is 0.5, so both zoom directions stay
                // enabled.
                zoomFactorY = (e.NewMax - e.NewMin) / (yMaxInitial - yMinInitial);
                
                // Below 0.1 the view is already zoomed in tenfold, so further zoom-in is turned
                // off.
                if (zoomFactorY < 0.1)
                {
                    Form_main.main.SetMenuYZoomIn(false);
                    bYZoomIn = false;
                }
                else
                {
                    Form_main.main.SetMenuYZoomIn(true);
                    bYZoomIn = true;
                }

                // Above 10 the view is zoomed out tenfold, so further zoom-out is turned off.
                if (zoomFactorY > 10)
                {
                    Form_main.main.SetMenuYZoomOut(false);
                    bYZoomOut = false;
                }
                else
                {
                    Form_main.main.SetMenuYZoomOut(true);
                    bYZoomOut = true;
                }
            }
        }
        private void comboBoxEx_I_SelectedIndexChanged(object sender, EventArgs e)
        {
            CurrentChoose();
        }

        private void checkBoxCurrent_CheckedChanged(object sender, EventArgs e)
        {
            // Runs only when a box becomes checked, so unchecking the previous box in the group
            // does not reload a second time.
            if (((CheckBoxX)sender).Checked)
            {
                CurrentChoose();
            }
        }
        private void checkBoxMaxMinCurrent_CheckedChanged(object sender, EventArgs e)
        {
            CurrentChoose();
        }
        private void CurrentChoose()
        {
            String strName = comboBoxEx_I.SelectedItem.ToString();
            // The first checked box wins, checked in the order X12, X11, X13, X14; if none is
            // checked the index stays 0.
            int nIphy = 0;
            if (checkBoxX12.Checked)
            {
                nIphy = 0;//测量值
            }
            else if (checkBoxX11.Checked)
            {
                nIphy = 1;
            }
            else if (checkBoxX13.Checked)
            {
                nIphy = 2;
            }
            else if (checkBoxX14.Checked)
            {
                nIphy = 3;
            }

            // Each statistic sets its own bit value (256, 16, 1), so the choices combine by
            // addition: average plus 3s gives 257, and all three give 273.
            uint nFHRms = 0;
            if (checkBoxX51.Checked)//平均值
            {                
                nFHRms += 256;
            }

            if (checkBoxX52.Checked)//95%大值
            {
                nFHRms += 16;
            }

            if (checkBoxX53.Checked)//3s大值
            {
                nFHRms +=  1;
            }

            String strFilePath = strFolderPath + "\\Common.pqa2";            
            // The file is opened read-only on every call and closed as soon as DealCommonData
            // returns; if it is missing, the FileStream constructor throws.
            using (FileStream fs = new FileStream(strFilePath, FileMode.Open, FileAccess.Read))
            {                
                DealCommonData(fs, strName, nIphy, nFHRms);
            }
        }
        private void comboBoxEx_Power_SelectedIndexChanged(object sender, EventArgs e)
        {
            PowerChoose();
        }

        private void checkBoxPower_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBoxX)sender).Checked)
            {
                PowerChoose();
            }
        }
        private void checkBoxMaxMinPower_CheckedChanged(object sender, EventArgs e)
        {
            PowerChoose();
        }

        private void PowerChoose()
        {
            // Mirrors CurrentChoose, using the power controls and DealPowerData.
            String strName = comboBoxEx_Power.SelectedItem.ToString();
            int nIphy = 0;
            if (checkBoxX22.Checked)
            {
                nIphy = 0;//测量值
            }
            else if (checkBoxX21.Checked)
            {
                nIphy = 1;
            }
            else if (checkBoxX23.Checked)
            {
                nIphy = 2;
            }
            else if (checkBoxX24.Checked)
            {
                nIphy = 3;
            }

            uint nFHRms = 0;
            if (checkBoxX57.Checked)//平均值
            {
                nFHRms += 256;
            }

            if (checkBoxX58.Checked)//95%大值
            {
                nFHRms += 16;
            }

            if (checkBoxX63.Checked)//3s大值
            {
                nFHRms += 1;
            }

            String strFilePath = strFolderPath + "\\Common.pqa2";
            using (FileStream fs = new FileStream(strFilePath, FileMode.Open, FileAccess.Read))
            {
                DealPowerData(fs, strName, nIphy, nFHRms);
            }
        }

    }
}
