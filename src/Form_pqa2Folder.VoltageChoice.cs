/*
 * Reads the harmonic-current and voltage option controls on this form, packs them into a phase
 * index, a unit index and a status bitmask, and hands these to DealHarmonic or DealCommonData
 * together with a .pqa2 file under strFolderPath. The voltage event handlers all run VoltageChoose
 * again, so the shown data follows the current selection. No state is kept between calls: each run
 * reads the controls afresh.
 */
using DevComponents.DotNetBar.Controls;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Brush = System.Drawing.Brush;
using Color = System.Drawing.Color;
using Image = System.Drawing.Image;
using Rectangle = System.Drawing.Rectangle;

namespace PQA
{
    public partial class Form_pqa2Folder : Form
    {
        #region I谐波，要手动处理comboBox
        /// <summary> 三相I谐波选择 </summary>
        private void IInHarmChoose()
        {
            int iIndexClm = comboBoxEx_IInHarm.SelectedIndex;
            int iInHrmPhsSpt = 0;
            // The first checked box in a, b, c order wins, and if none is checked the index stays
            // 0, the same as phase a.
            if (checkBoxX74.Checked)iInHrmPhsSpt = 0;//a
            else if (checkBoxX73.Checked)iInHrmPhsSpt = 1;//b
            else if (checkBoxX72.Checked)iInHrmPhsSpt = 2;//c
            int iCtnRow = 2;//组数
            int iSysStd = 0;//单位
            if (checkBoxX30.Checked)iSysStd = 0;
            else if (checkBoxX29.Checked)iSysStd = 1;
            else if (checkBoxX35.Checked)iSysStd = 2;
            else if (checkBoxX36.Checked)iSysStd = 3;
            // Each box sets its own hex digit, so boxes 26 and 28 checked give 0x0101, and all
            // three give 0x0111.
            uint iSttVol = 0;//status
            if (checkBoxX26.Checked) iSttVol += 0x0100;
            if (checkBoxX27.Checked) iSttVol += 0x0010;
            if (checkBoxX28.Checked) iSttVol += 0x0001;
            // Indices 0-49 read the first harmonic file and 50 and above read the second. The
            // index is passed unchanged in both cases.
            if (iIndexClm < 50)
            {
                String strFileIHarm = strFolderPath + "\\I inHarmonic(0-49).pqa2";
                DealHarmonic(strFileIHarm, iIndexClm, iSysStd, iSttVol, iInHrmPhsSpt, iCtnRow);
            }
            else
            {
                String strFileIHarm = strFolderPath + "\\I inHarmonic(50-99).pqa2";
                DealHarmonic(strFileIHarm, iIndexClm, iSysStd, iSttVol, iInHrmPhsSpt, iCtnRow);
            }
        }
        #endregion
        #region V电压幅值
        private void comboBoxEx_V_SelectedIndexChanged(object sender, EventArgs e)
        {
            VoltageChoose();
        }
        private void checkBoxVoltage_CheckedChanged(object sender, EventArgs e)
        {
            // Only a box becoming checked reloads, so unchecking a box does not trigger a second
            // reload.
            if (((CheckBoxX)sender).Checked)
            {
                VoltageChoose();
            }
        }
        private void checkBoxMaxMinVoltage_CheckedChanged(object sender, EventArgs e)
        {
            VoltageChoose();
        }


        /// <summary>
        /// 处理逻辑
        /// </summary>
        private void VoltageChoose()
        {
            String strClm = comboBoxEx_V.SelectedItem.ToString();
            // Line-to-line labels are used for every item except "U fund", which keeps per-phase
            // labels.
            if (bShow12)
            {
                checkBoxX1.Text = "L12";
                checkBoxX2.Text = "L23";
                checkBoxX3.Text = "L31";
                if (strClm == "U fund")
                {
                    checkBoxX1.Text = "L1";
                    checkBoxX2.Text = "L2";
                    checkBoxX3.Text = "L3";
                }
            }
            // Box 4 is only checked when boxes 1-3 are all unchecked.
            int phasesPara = 0;
            if (checkBoxX1.Checked) phasesPara = 0;//a
            else if (checkBoxX2.Checked) phasesPara = 1;//b
            else if (checkBoxX3.Checked) phasesPara = 2;//c
            else if (checkBoxX4.Checked) phasesPara = 3;//平均值
            uint iSttVol = 0;//status
            if (checkBoxX37.Checked) iSttVol += 0x0100;
            if (checkBoxX49.Checked) iSttVol += 0x0010;
            if (checkBoxX50.Checked) iSttVol += 0x0001;
            string strFileVol = strFolderPath + "\\Common.pqa2";
            // The using block closes the file after DealCommonData returns or throws.
            using (FileStream fsVolt = new FileStream(strFileVol, FileMode.Open, FileAccess.Read))
            {
                DealCommonData(fsVolt, strClm, phasesPara, iSttVol);
            }
        }
        #endregion
    }
}
