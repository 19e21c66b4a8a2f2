/*
 * Runs the report wizard: loading fills a grid of report items and a drop-down of harmonic
 * channels, Back and Next step through three panels, and the last step picks a .docx path and
 * starts the report writer. Loading takes one of two routes: with bFolderData false it scans the
 * file names in folderPath, and with it true it reads flags and setup text held by frm_pqa2Folder.
 * Both routes start every grid check cell as read-only and unchecked, then unlock and check only
 * the items and channels they find. Back and Next share the step counter flag. The third Next
 * saves the per-channel checkbox states into bArrayChecked, asks where to save, stores the chosen
 * folder in MyConfig.INI, and passes the name to SaveReport.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

using Aspose.Words;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.Editors;
using Color = System.Drawing.Color;
using ComboBox = System.Windows.Forms.ComboBox;
using DataGridViewComboBoxCell = System.Windows.Forms.DataGridViewComboBoxCell;
using KeyEventArgs = System.Windows.Forms.KeyEventArgs;
using MessageBox = System.Windows.Forms.MessageBox;
using TextBox = System.Windows.Forms.TextBox;

namespace PQA
{
    public partial class Form_report : Form
    {
        /// <summary>
        /// Runs once when the form opens and must finish before Next is used, because it fills cb,
        /// itemReport, reportItemShow and comboBoxEx1, which buttonNext_Click and the report writer
        /// read.
        /// </summary>
        private void Form_report_Load(object sender, EventArgs e)
        {
            
            if (Language.bExistEnXml)
            {
                Language.RefreshLanguage(this);
            }         
            // These two names are set after the language refresh, so they are the names the
            // columns keep.
            gridColumn1.Name = promptInfo1;
            gridColumn6.Name = promptInfo2;
            
            
            groupPanel1.Text = ""; 
            groupPanel2.Text = "";
            groupPanel4.Text = "";
            
            // The wizard opens on groupPanel1. Back stays disabled here, just as step 0 in
            // buttonBack_Click disables it.
            groupPanel2.Visible = false;//初始页面显示为第一页     
            groupPanel4.Visible = false;
            buttonBack.Enabled = false;//首次打开时，返回按钮不可用

            // Each route fills these two strings in its own way, and both end in textBoxX6 as
            // "start - end".
            string strStart = "";
            string strEnd = "";

            //初始化checkbox数据
            CheckBoxX[] cbx = new CheckBoxX[] {checkBoxX1, checkBoxX2, checkBoxX3, checkBoxX4, checkBoxX5, checkBoxX6, checkBoxX7,
                                                 checkBoxX8, checkBoxX9, checkBoxX10, checkBoxX11, checkBoxX12, checkBoxX13, checkBoxX14, checkBoxX15,
                                                 checkBoxX16, checkBoxX17, checkBoxX18, checkBoxX19, checkBoxX20, checkBoxX21, checkBoxX22, checkBoxX23, checkBoxX24, checkBoxX25,
                                                 checkBoxX26, checkBoxX27, checkBoxX28, checkBoxX29, checkBoxX30, checkBoxX31, checkBoxX32, checkBoxX33, checkBoxX34, checkBoxX35, checkBoxX36,
                                                 checkBoxX37, checkBoxX38, checkBoxX39, checkBoxX40, checkBoxX41, checkBoxX42, checkBoxX43, checkBoxX44, checkBoxX45, checkBoxX46, checkBoxX47,
                                                 checkBoxX48, checkBoxX49, checkBoxX50
                                              };
            // The position of each box in cb is its column in bArrayChecked. buttonNext_Click
            // copies cb[i].Checked into column i, so this array order fixes that mapping for
            // checkBoxX1 to checkBoxX50.
            cb.AddRange(cbx);

            superGridControl1.PrimaryGrid.ShowRowHeaders = false;
            GridPanel panel = superGridControl1.PrimaryGrid;

            //选项数据全清空
            if (b2300)
            {
                // Entries 19 to 21 are renamed before the loop below copies log_items. The new
                // names are therefore the ones stored in itemReport and matched against file names
                // in the scan.
                log_items[19] = "EnergyP";
                log_items[20] = "EnergyS";
                log_items[21] = "EnergyQ";
            }
            // itemReport, reportItemShow and log_itemsNew are indexed by the same i, so each must
            // hold at least log_items.Length entries. In folder mode the grid must also have that
            // many rows.
            int showLayers = log_items.Length;
            for (int i = 0; i < showLayers; i++)
            {
                // In file mode the item name comes from log_items. In folder mode it comes from
                // log_itemsNew, which is also written into grid column 0 of row i.
                if (!bFolderData)
                {
                    itemReport[i].itemName = log_items[i];
                }
                else
                {
                    itemReport[i].itemName = log_itemsNew[i];
                    superGridControl1.PrimaryGrid.GetCell(i, 0).Value = log_itemsNew[i];
                }               
                // The five flags record which channel columns have been unlocked for this item.
                // They start false so the scan below can set each one once.
                itemReport[i].bL1 = itemReport[i].bL2 = itemReport[i].bL3 = itemReport[i].bN = itemReport[i].bAll = false;
                // Columns 1 to 5 hold L1, L2, L3, N and ALL, matching bL1 to bAll in the code
                // below. Every cell begins locked and unchecked, and only channels that are found
                // get unlocked later.
                for (int j = 1; j < 6; j++)
                {
                    var gridCell= superGridControl1.GetCell(panel, i, j);
                    gridCell.ReadOnly = true;
                    gridCell.Value = false;
                }
                // reportItemShow takes the log_itemsNew names on both routes. In file mode entries
                // 16 and 17 are overwritten just below.
                reportItemShow[i] = log_itemsNew[i];
            }    

            //查询当前文件夹中所有文件
            if (!bFolderData)
            {
                // Only the file-name route relabels these two entries. The folder route keeps the
                // log_itemsNew text for them.
                reportItemShow[16] = "TPF";
                reportItemShow[17] = "DPF";

                DirectoryInfo parentDirectory = new DirectoryInfo(folderPath);
                // If the folder is missing, the method returns here. The grid then stays fully
                // locked and unchecked, the drop-down stays empty and textBoxX6 stays blank.
                if (!parentDirectory.Exists)
                {
                    return;
                }
                // This returns subfolders as well as files. Both loops skip subfolders through the
                // "as FileInfo" test.
                FileSystemInfo[] fsInfo = parentDirectory.GetFileSystemInfos();
                bool bExit = false;

                for (int i = 0; i < fsInfo.Length; i++)
                {
                    FileInfo fileInfo;
                    if ((fileInfo = fsInfo[i] as FileInfo) == null)
                    {
                        continue;
                    }

                    var name = fileInfo.Name;
                    // The first pass only settles chlLen, which the second pass needs for its
                    // voltage labels. Once chlLen becomes 3 it stays 3.
                    if (chlLen != 3)
                    {
                        //U Harmonic(1-50) 2016-04-26 08-06-35 439-01820-1017-0840-B35 L2.pqa2
                        var x = name.Substring(0, name.Length - 4).Split(' ');
                        // The last four characters are removed and the rest is split on spaces. If
                        // the second token is three characters long and is not "ALL", chlLen
                        // becomes 3. With the sample name in the comment above, x[1] is
                        // "Harmonic(1-50)", so chlLen is left unchanged.
                        if (x.Length >= 2 && x[1] != "ALL" && x[1].Length == 3)
                        {
                            chlLen = 3;
                        }
                    }
                }
                
                

                // The second pass uses every file name twice: once to unlock grid cells, and once
                // to add harmonic channel labels to the drop-down.
                for (int i = 0; i < fsInfo.Length; i++)
                {
                    FileInfo fileInfo;
                    if ((fileInfo = fsInfo[i] as FileInfo) == null)
                    {
                        continue;
                    }

                    var name = fileInfo.Name;

                    // The time range is written once, at the first file, from the startTime and
                    // endTime fields rather than from the file. A folder with no files leaves
                    // textBoxX6 blank.
                    if (!bExit)
                    {
                        //获取起停时间显示在界面
                        strStart = startTime.ToString();
                        strEnd = endTime.ToString();

                        textBoxX6.Text = strStart + " - " + strEnd;
                        bExit = true;
                    }

                    //对于大部分项目，若文件中包含对应的关键词，则对应通道选项可用并选中
                    for (int j = 0; j < showLayers; j++)
                    {
                        // A one-character item name must equal the file name's first character,
                        // and a longer item name may appear anywhere in it. Every branch below
                        // ends in break, so each file counts only toward the lowest-numbered item
                        // it matches, even when that item's channel is already set.
                        if ((log_items[j].Length == 1 && name.Substring(0, 1) == log_items[j]) || (log_items[j].Length != 1 && name.Contains(log_items[j])))
                        {
                            // The channel is the first tag found, checked in the order L1, L2, L3,
                            // " N", ALL. A name containing "L12" therefore lands in column 1. The
                            // leading space in " N" keeps it from matching an N inside a word.
                            if (name.Contains("L1"))
                            {
                                //若自身被选中（说明已选中过），则直接退出循环不进行选中
                                if (itemReport[j].bL1)
                                    break;

                                itemReport[j].bL1 = true;//设定文件存在标志符，下次无需重复设置               
                                var gridCell = superGridControl1.GetCell(panel, j, 1);
                                gridCell.ReadOnly = false;
                                gridCell.Value = true;  //加载文件时选中对应文件
                                break;
                            }
                            else if (name.Contains("L2"))
                            {
                                if (itemReport[j].bL2)
                                    break;

                                itemReport[j].bL2 = true;
                                var gridCell = superGridControl1.GetCell(panel, j, 2);
                                gridCell.ReadOnly = false;
                                gridCell.Value = true;
                                break;
                            }
                            else if (name.Contains("L3"))
                            {
                                if (itemReport[j].bL3)
                                    break;

                                itemReport[j].bL3 = true;
                                var gridCell = superGridControl1.GetCell(panel, j, 3);
                                gridCell.ReadOnly = false;
                                gridCell.Value = true;
                                break;
                            }
                            else if (name.Contains(" N"))
                            {
                                if (itemReport[j].bN)
                                    break;

                                itemReport[j].bN = true;
                                var gridCell = superGridControl1.GetCell(panel, j, 4);
                                gridCell.ReadOnly = false;
                                gridCell.Value = true;
                                break;
                            }
                            else if (name.Contains("ALL"))
                            {
                                if (itemReport[j].bAll)
                                    break;

                                itemReport[j].bAll = true;
                                var gridCell = superGridControl1.GetCell(panel, j, 5);
                                gridCell.ReadOnly = false;
                                gridCell.Value = true;
                                break;
                            }
                            else
                            {
                                // A matching name with no channel tag is counted as L1.
                                if (itemReport[j].bL1)
                                    break;

                                itemReport[j].bL1 = true;//设定文件存在标志符，下次无需重复设置               
                                var gridCell = superGridControl1.GetCell(panel, j, 1);
                                gridCell.ReadOnly = false;
                                gridCell.Value = true;  //加载文件时选中对应文件
                                break;
                            }
                        }
                    } 
                    
                    // For each phase k (0 to 2), the four flag arrays let each label be added only
                    // once, however many files match. The continue skips the remaining checks for
                    // that k once a label has been added. Labels are added in the order the files
                    // are found, so the meaning of each drop-down index depends on that order.
                    for (int k = 0; k < 3; k++)
                    {
                        //根据文件名对通道选项下拉栏进行筛选显示
                        if (name.Contains("VHarmonic"))//含谐波关键词
                        {
                            if (name.Contains("L" + (k + 1)) && !bVHarm[k])//含下标一致
                            {
                                // Voltage labels depend on chlLen. For example, with chlLen 3, a
                                // VHarmonic file containing "L2" adds "U harm L23", and with
                                // chlLen 2 it adds "U harm L2".
                                if (chlLen == 2)
                                {
                                    comboBoxEx1.Items.Add("U harm L" + (k + 1));                                      
                                }
                                else
                                {
                                    if (k == 0)
                                    {
                                        comboBoxEx1.Items.Add("U harm L12");                                       
                                    }
                                    else if (k == 1)
                                    {
                                        comboBoxEx1.Items.Add("U harm L23");                                       
                                    }
                                    else
                                    {
                                        comboBoxEx1.Items.Add("U harm L31");                                      
                                    }
                                }
                                bVHarm[k] = true;
                                continue;
                            }
                        }                        
                        if (name.Contains("IHarmonic"))//含谐波关键词
                        {
                            if (name.Contains("L" + (k + 1)) && !bIHarm[k])//含下标一致
                            {
                                // Current labels always use L1 to L3, whatever chlLen is.
                                comboBoxEx1.Items.Add("I harm L" + (k + 1));
                                bIHarm[k] = true;
                                continue;
                            }
                        }
                        if (name.Contains("VInterHarmonic"))//含间谐波关键词
                        {
                            if (name.Contains("L" + (k + 1)) && !bVInHarm[k])//含下标一致
                            {
                                if (chlLen == 2)
                                {
                                    comboBoxEx1.Items.Add("U interharm L" + (k + 1));
                                }
                                else
                                {
                                    if (k == 0)
                                    {
                                        comboBoxEx1.Items.Add("U interharm L12");
                                    }
                                    else if (k == 1)
                                    {
                                        comboBoxEx1.Items.Add("U interharm L23");
                                    }
                                    else
                                    {
                                        comboBoxEx1.Items.Add("U interharm L31");
                                    }
                                }
                                bVInHarm[k] = true;
                                continue;
                            }
                        }
                        if (name.Contains("IInterHarmonic"))//含间谐波关键词
                        {
                            if (name.Contains("L" + (k + 1)) && !bIInHarm[k])//含下标一致
                            {
                                comboBoxEx1.Items.Add("I interharm L" + (k + 1));
                                bIInHarm[k] = true;
                            }
                        }
                    }
                    //对含n的电压谐波间谐进行检测
                    if (name.Contains("VHarmonic") && name.Contains(" N") && !bVHarm[3])
                    {
                        comboBoxEx1.Items.Add("U harm N");                 
                        bVHarm[3] = true;
                    }
                    if (name.Contains("IHarmonic") && name.Contains(" N") && !bIHarm[3])
                    {
                        comboBoxEx1.Items.Add("I harm N");
                        bIHarm[3] = true;
                    }
                    if (name.Contains("VInterHarmonic") && name.Contains(" N") && !bVInHarm[3])
                    {
                        comboBoxEx1.Items.Add("U interharm N");
                        bVInHarm[3] = true;
                    }
                    if (name.Contains("IInterHarmonic") && name.Contains(" N") && !bIInHarm[3])
                    {
                        comboBoxEx1.Items.Add("I interharm N");
                        bIInHarm[3] = true;
                    }
                }
                // The first channel is selected only if one exists. Otherwise SelectedIndex stays
                // -1 and the third Next skips saving checkbox states.
                if (comboBoxEx1.Items.Count > 0)
                {
                    comboBoxEx1.SelectedIndex = 0;
                }
            }
            else//根据状态列表选项，显示报告生成窗口中框图
            {
                //获取基本信息配置
                //#SN 1783-01321-2016-02-18-11-21-56
                var strInst = frm_pqa2Folder.pqa2data.strInst.Split('\n');
                // strInst is split on '\n'. A line containing "SN" gives the text after its fourth
                // character, so "#SN 1783-01321-..." shows "1783-01321-...". The box is disabled
                // so the value cannot be edited.
                for (int i = 0; i < strInst.Length; i++)
                {
                    if (strInst[i].Contains("SN"))
                    {
                        textBoxX11.Text = strInst[i].Substring(4, strInst[i].Length - 4);
                        textBoxX11.Enabled = false;
                    }
                }
                //获取基本信息
                //Type       Fnorm      Unom       Join   Clamp              Ratio
                //4Px4LL     50.00Hz    220.7V     LLN    PR120(100mV/A)     1667A:5A
                var strSetup = frm_pqa2Folder.pqa2data.strSetup.Split('\n');
                // Each setup line goes to the first key it contains, tested in the order Fnom,
                // Unom, Join, Clamp, Ratio. Lines with none of these keys are ignored.
                for (int i = 0; i < strSetup.Length; i++)
                {
                    if (strSetup[i].Contains("Fnom"))
                    {
                        var str = strSetup[i].Substring(6, strSetup[i].Length - 6);
                        // Trim removes 'H' and 'z' only from the ends of the text left after the
                        // first six characters, so "50.00Hz" becomes "50.00".
                        textBoxX13.Text = str.Trim('H', 'z');
                        textBoxX13.Enabled = false;
                    }
                    else if (strSetup[i].Contains("Unom"))
                    {
                        var str = strSetup[i].Substring(6, strSetup[i].Length - 6);
                        // "220.7V" becomes "220.7". Only a trailing or leading 'V' is removed.
                        textBoxX12.Text = str.Trim('V');
                        textBoxX12.Enabled = false;
                    }
                    else if (strSetup[i].Contains("Join"))
                    {
                        // The text after the first '_' is kept. With no '_', IndexOf returns -1,
                        // the start becomes 0, and the whole line is shown.
                        textBoxX8.Text = strSetup[i].Substring(strSetup[i].IndexOf('_') + 1);
                        textBoxX8.Enabled = false;
                    }
                    else if (strSetup[i].Contains("Clamp"))
                    {
                        var str = strSetup[i].Substring(7, strSetup[i].Length - 7);
                        string[] strNew = new string[3];
                        // Split replaces the array created on the line above, and only the part
                        // before the first ';' is shown.
                        strNew = str.Split(';');
                        textBoxX14.Text = strNew[0];
                        textBoxX14.Enabled = false;
                    }
                    else if (strSetup[i].Contains("Ratio"))
                    {
                        var str = strSetup[i].Substring(7, strSetup[i].Length - 7);
                        string[] strNew = new string[2];
                        // The value must contain a ';' so that Split yields the second part read
                        // into textBoxX10. The first part goes to textBoxX9.
                        strNew = str.Split(';');
                        textBoxX9.Text = strNew[0];
                        textBoxX10.Text = strNew[1];
                        textBoxX9.Enabled = false;
                        textBoxX10.Enabled = false;
                    }                   
                }
                
                // The code below addresses these three new rows as 23, 24 and 25. That holds only
                // if the grid has exactly 23 rows before the first Add.
                GridRow row1 = superGridControl1.PrimaryGrid.NewRow();
                row1[0].Value = "Pst";
                row1[1].Value = false;
                row1[2].Value = false;
                row1[3].Value = false;
                row1[4].Value = false;
                row1[5].Value = false;
                // Rows are appended in this order, Pst then Plt then Frequency(10s), which fixes
                // their row numbers.
                superGridControl1.PrimaryGrid.Rows.Add(row1);

                GridRow row2 = superGridControl1.PrimaryGrid.NewRow();
                row2[0].Value = "Plt";
                row2[1].Value = false;
                row2[2].Value = false;
                row2[3].Value = false;
                row2[4].Value = false;
                row2[5].Value = false;
                superGridControl1.PrimaryGrid.Rows.Add(row2);

                // Like the earlier rows, the new rows start locked with all channel flags cleared,
                // so the bItemExit pass below alone decides what gets unlocked.
                itemReport[23].itemName = "Pst";
                itemReport[23].bL1 = itemReport[23].bL2 = itemReport[23].bL3 = itemReport[23].bN = itemReport[23].bAll = false;
                for (int j = 1; j < 6; j++)
                {
                    var gridCell = superGridControl1.GetCell(panel, 23, j);
                    gridCell.ReadOnly = true;
                    gridCell.Value = false;
                }
                itemReport[24].itemName = "Plt";
                itemReport[24].bL1 = itemReport[24].bL2 = itemReport[24].bL3 = itemReport[24].bN = itemReport[24].bAll = false;
                for (int j = 1; j < 6; j++)
                {
                    var gridCell = superGridControl1.GetCell(panel, 24, j);
                    gridCell.ReadOnly = true;
                    gridCell.Value = false;
                }
                GridRow row3 = superGridControl1.PrimaryGrid.NewRow();
                row3[0].Value = "Frequency(10s)";
                row3[1].Value = false;
                row3[2].Value = false;
                row3[3].Value = false;
                row3[4].Value = false;
                row3[5].Value = false;
                superGridControl1.PrimaryGrid.Rows.Add(row3);

                itemReport[25].itemName = "Frequency(10s)";
                itemReport[25].bL1 = itemReport[25].bL2 = itemReport[25].bL3 = itemReport[25].bN = itemReport[25].bAll = false;
                for (int j = 1; j < 6; j++)
                {
                    var gridCell = superGridControl1.GetCell(panel, 25, j);
                    gridCell.ReadOnly = true;
                    gridCell.Value = false;
                }
                reportItemShow[23] = "Pst";
                reportItemShow[24] = "Plt";
                reportItemShow[25] = "Frequency(10s)";

                // Rows 16 and 17 are relabeled "PF" and "cosΦ" in both the grid and itemReport.
                // reportItemShow keeps the log_itemsNew names for them.
                gridCell91.Value = "PF";
                itemReport[16].itemName = "PF";
                gridCell97.Value = "cosΦ";
                itemReport[17].itemName = "cosΦ";
                //通道类型选项文件存在标志位
                if (frm_pqa2Folder.bFreq)
                {
                    // bItemExit[i] marks grid row i as having data. Each folder flag sets a fixed
                    // group of rows, and groups may overlap. Only true is written here, so a row
                    // not named by any flag keeps its earlier value.
                    bItemExit[22] = true;//频率
                }
                if (frm_pqa2Folder.bCommon)//一般通道类型
                {
                    bItemExit[0] = true;
                    bItemExit[1] = true;
                    bItemExit[5] = true;
                    bItemExit[6] = true;
                    bItemExit[7] = true;
                    bItemExit[11] = true;
                }
                if (frm_pqa2Folder.bPower1)
                {
                    bItemExit[12] = true;
                    bItemExit[13] = true;
                    bItemExit[14] = true;
                    bItemExit[16] = true;
                    bItemExit[17] = true;
                    bItemExit[18] = true;
                }
                // bPowerT marks the same rows as bPower1 plus row 15.
                if (frm_pqa2Folder.bPowerT)
                {
                    bItemExit[12] = true;
                    bItemExit[13] = true;
                    bItemExit[14] = true;
                    bItemExit[15] = true;
                    bItemExit[16] = true;
                    bItemExit[17] = true;
                    bItemExit[18] = true;
                }
                if (frm_pqa2Folder.bEnergy)
                {
                    bItemExit[19] = true;
                    bItemExit[20] = true;
                    bItemExit[21] = true;
                }
                if (frm_pqa2Folder.bUnbalanceTabItem)
                {
                    bItemExit[3] = true;
                    bItemExit[4] = true;
                    bItemExit[9] = true;
                    bItemExit[10] = true;
                }
                if (frm_pqa2Folder.bPst)
                {
                    bItemExit[23] = true;
                }
                if (frm_pqa2Folder.bPlt)
                {
                    bItemExit[24] = true;
                }
                if (frm_pqa2Folder.bFreq10)
                {
                    bItemExit[25] = true;
                }
                //判断谐波文件是否存在
                if (File.Exists(frm_pqa2Folder.strFolderPath + "\\U Harmonic(1-50).pqa2"))
                {
                    // The harmonic rows depend on whether the exact file exists: row 2 for
                    // voltage, row 8 for current. bChlExit entries 0 to 3 choose which phases and
                    // N are listed, and bShow12 chooses the L12/L23/L31 labels over L1/L2/L3.
                    bItemExit[2] = true;
                    if (frm_pqa2Folder.bChlExit[0])
                    {
                        if (frm_pqa2Folder.bShow12)
                            comboBoxEx1.Items.Add("U harm L12");
                        else
                            comboBoxEx1.Items.Add("U harm L1");                       
                    }
                    if (frm_pqa2Folder.bChlExit[1])
                    {
                        if (frm_pqa2Folder.bShow12)
                            comboBoxEx1.Items.Add("U harm L23");
                        else
                            comboBoxEx1.Items.Add("U harm L2");                       
                    }
                    if (frm_pqa2Folder.bChlExit[2])
                    {
                        if (frm_pqa2Folder.bShow12)
                            comboBoxEx1.Items.Add("U harm L31");
                        else
                            comboBoxEx1.Items.Add("U harm L3");                       
                    }
                    if (frm_pqa2Folder.bChlExit[3])
                    {
                        comboBoxEx1.Items.Add("U harm N");                   
                    }
                }
                if (File.Exists(frm_pqa2Folder.strFolderPath + "\\I Harmonic(1-50).pqa2"))
                {
                    // Current harmonic labels come after all voltage ones, so for a given folder
                    // the drop-down order is always voltage harmonics, current harmonics, then the
                    // interharmonics below.
                    bItemExit[8] = true;
                    if (frm_pqa2Folder.bChlExit[0])
                    {
                        if (frm_pqa2Folder.bShow12)
                            comboBoxEx1.Items.Add("I harm L12");
                        else
                            comboBoxEx1.Items.Add("I harm L1");                       
                    }
                    if (frm_pqa2Folder.bChlExit[1])
                    {
                        if (frm_pqa2Folder.bShow12)
                            comboBoxEx1.Items.Add("I harm L23");
                        else
                            comboBoxEx1.Items.Add("I harm L2");                      
                    }
                    if (frm_pqa2Folder.bChlExit[2])
                    {
                        if (frm_pqa2Folder.bShow12)
                            comboBoxEx1.Items.Add("I harm L31");
                        else
                            comboBoxEx1.Items.Add("I harm L3"); 
                    }
                    if (frm_pqa2Folder.bChlExit[3])
                    {
                        comboBoxEx1.Items.Add("I harm N");
                    }
                }

                //找到对应文件后将其checkbox选中
                    for (int i = 0; i < itemReport.Length; i++)
                    {
                        // This loop runs to itemReport.Length, so bItemExit must be at least as
                        // long. Rows without data stay locked and unchecked.
                        if (!bItemExit[i])//图层文件存在
                        {
                            continue;
                        }
                        // These per-phase rows take L1, L2, L3 and N from bChlExit. Their ALL
                        // column is never unlocked.
                        if (
                            (i == 0) || (i == 1) || (i == 2) || (i == 5) || (i == 6) || (i == 7) || (i == 8) ||
                            (i == 11) || (i == 23) || (i == 24))
                        {
                            if (frm_pqa2Folder.bChlExit[0])//L1通道存在
                            {
                                itemReport[i].bL1 = true;
                                var gridCell = superGridControl1.GetCell(panel, i, 1);
                                gridCell.ReadOnly = false;
                                gridCell.Value = true;  //加载文件时选中对应文件
                            }
                            if (frm_pqa2Folder.bChlExit[1])//L2通道存在
                            {
                                itemReport[i].bL2 = true;
                                var gridCell = superGridControl1.GetCell(panel, i, 2);
                                gridCell.ReadOnly = false;
                                gridCell.Value = true;  //加载文件时选中对应文件
                            }
                            if (frm_pqa2Folder.bChlExit[2])//L3通道存在
                            {
                                itemReport[i].bL3 = true;
                                var gridCell = superGridControl1.GetCell(panel, i, 3);
                                gridCell.ReadOnly = false;
                                gridCell.Value = true;  //加载文件时选中对应文件
                            }
                            if (frm_pqa2Folder.bChlExit[3])//LN通道存在
                            {
                                itemReport[i].bN = true;
                                var gridCell = superGridControl1.GetCell(panel, i, 4);
                                gridCell.ReadOnly = false;
                                gridCell.Value = true;  //加载文件时选中对应文件
                            }
                        }
                        else if ((i == 3 && frm_pqa2Folder.bUnbalance[0]) || (i == 4 && frm_pqa2Folder.bUnbalance[1])
                            || (i == 9 && frm_pqa2Folder.bUnbalance[2]) || (i == 10 && frm_pqa2Folder.bUnbalance[3]))//gr3,gr4,gr9,gr10通道相序不平衡存在
                        {
                            // Rows 3, 4, 9 and 10 are each tied to one bUnbalance entry and use
                            // only column 1. If such a row is present but its entry is false, no
                            // later branch matches it, so it stays locked.
                            itemReport[i].bL1 = true;
                            var gridCell = superGridControl1.GetCell(panel, i, 1);
                            gridCell.ReadOnly = false;
                            gridCell.Value = true;  //加载文件时选中对应文件
                        }
                        else if ((i == 12) || (i == 13) || (i == 14) || (i == 15) || (i == 16) || (i == 17) || (i == 18)
                            || (i == 19) || (i == 20) || (i == 21))//时间序列中功率选项
                        {
                            // Power rows 12 to 21 use bChlExitOfPower. Its fourth entry unlocks
                            // the ALL column (5), and the N column is never unlocked for them.
                            if (frm_pqa2Folder.bChlExitOfPower[0])//L1通道存在
                            {
                                itemReport[i].bL1 = true;
                                var gridCell = superGridControl1.GetCell(panel, i, 1);
                                gridCell.ReadOnly = false;
                                gridCell.Value = true;  //加载文件时选中对应文件
                            }
                            if (frm_pqa2Folder.bChlExitOfPower[1])//L2通道存在
                            {
                                itemReport[i].bL2 = true;
                                var gridCell = superGridControl1.GetCell(panel, i, 2);
                                gridCell.ReadOnly = false;
                                gridCell.Value = true;  //加载文件时选中对应文件
                            }
                            if (frm_pqa2Folder.bChlExitOfPower[2])//L3通道存在
                            {
                                itemReport[i].bL3 = true;
                                var gridCell = superGridControl1.GetCell(panel, i, 3);
                                gridCell.ReadOnly = false;
                                gridCell.Value = true;  //加载文件时选中对应文件
                            }
                            if (frm_pqa2Folder.bChlExitOfPower[3])//ALL通道存在
                            {
                                itemReport[i].bAll = true;
                                var gridCell = superGridControl1.GetCell(panel, i, 5);
                                gridCell.ReadOnly = false;
                                gridCell.Value = true;  //加载文件时选中对应文件
                            }
                        }
                        else if (i == 22 || i == 25)//频率，frequency(10s)
                        {
                            // Rows 22 and 25 each have a single channel, shown in column 1. Any
                            // other present row that matches no branch stays locked.
                            itemReport[i].bL1 = true;
                            var gridCell = superGridControl1.GetCell(panel, i, 1);
                            gridCell.ReadOnly = false;
                            gridCell.Value = true;  //加载文件时选中对应文件
                        }
                    }
                    //加载本地文件后在筛选界面显示起停时间
                    strStart = frm_pqa2Folder.pqa2data.strStartTime;
                    // The start time always comes from strStartTime. The end time is the first of
                    // strEndTime, strVoltEndTime or strFreq10EndTime that is not null.
                    if (frm_pqa2Folder.pqa2data.strEndTime != null)
                        strEnd = frm_pqa2Folder.pqa2data.strEndTime;
                    else if (frm_pqa2Folder.pqa2data.strVoltEndTime != null)
                        strEnd = frm_pqa2Folder.pqa2data.strVoltEndTime;
                    else
                        strEnd = frm_pqa2Folder.pqa2data.strFreq10EndTime;
                   
                    
                    
                    textBoxX6.Text = strStart + " - " + strEnd;

                // The interharmonic files only add drop-down labels, using the same bChlExit and
                // bShow12 rules. They mark no grid row.
                if (File.Exists(frm_pqa2Folder.strFolderPath + "\\U inHarmonic(0-49).pqa2"))
                {
                    if (frm_pqa2Folder.bChlExit[0])
                    {
                        if (frm_pqa2Folder.bShow12)
                            comboBoxEx1.Items.Add("U interharm L12");
                        else
                            comboBoxEx1.Items.Add("U interharm L1");                       
                    }
                    if (frm_pqa2Folder.bChlExit[1])
                    {
                        if (frm_pqa2Folder.bShow12)
                            comboBoxEx1.Items.Add("U interharm L23");
                        else
                            comboBoxEx1.Items.Add("U interharm L2");                       
                    }
                    if (frm_pqa2Folder.bChlExit[2])
                    {
                        if (frm_pqa2Folder.bShow12)
                            comboBoxEx1.Items.Add("U interharm L31");
                        else
                            comboBoxEx1.Items.Add("U interharm L3");                       
                    }
                    if (frm_pqa2Folder.bChlExit[3])
                    {
                        comboBoxEx1.Items.Add("U interharm N");                  
                    }
                }
                if (File.Exists(frm_pqa2Folder.strFolderPath + "\\I inHarmonic(0-49).pqa2"))
                {
                    if (frm_pqa2Folder.bChlExit[0])
                    {
                        if (frm_pqa2Folder.bShow12)
                            comboBoxEx1.Items.Add("I interharm L12");
                        else
                            comboBoxEx1.Items.Add("I interharm L1");                       
                    }
                    if (frm_pqa2Folder.bChlExit[1])
                    {
                        if (frm_pqa2Folder.bShow12)
                            comboBoxEx1.Items.Add("I interharm L23");
                        else
                            comboBoxEx1.Items.Add("I interharm L2");                     
                    }
                    if (frm_pqa2Folder.bChlExit[2])
                    {
                       if (frm_pqa2Folder.bShow12)
                            comboBoxEx1.Items.Add("I interharm L31");
                        else
                            comboBoxEx1.Items.Add("I interharm L3");
                    }
                    if (frm_pqa2Folder.bChlExit[3])
                    {
                        comboBoxEx1.Items.Add("I interharm N");
                    }
                }
                // As in file mode, the first channel is selected only when the list is not empty.
                if (comboBoxEx1.Items.Count>0)
                {
                    comboBoxEx1.SelectedIndex = 0;
                }

            }
        }

        /// <summary>
        /// Back shares flag with Next and undoes one step. Step 1 shows the second panel again and
        /// restores Next's caption, which the last panel had changed to promptInfo8. Step 0 shows
        /// the first panel and disables Back. After a completed save, flag is 3, so a Back press
        /// moves it to 2 and matches neither branch.
        /// </summary>
        private void buttonBack_Click(object sender, EventArgs e)
        {
            flag--;  //点击返回按钮，点击一次则减1
            if (flag == 1)
            {
                groupPanel2.Visible = true;
                groupPanel4.Visible = false;

               buttonNext.Text = promptInfo7+">";
            }
            else if (flag == 0)
            {
                groupPanel1.Visible = true;
                groupPanel2.Visible = false;
                buttonBack.Enabled = false;
            }
        }

        /// <summary>
        /// Each Next press moves forward one step: 1 shows the second panel and enables Back, 2
        /// shows the last panel and changes the caption, and 3 saves the checkbox states and runs
        /// the save steps.
        /// </summary>
        private void buttonNext_Click(object sender, EventArgs e) //生成报表下一步
        {
            flag++;  //点击下一步按钮，点击一次则加1
            if (flag == 1)
            {
                groupPanel1.Visible = false;
                groupPanel2.Visible = true;
                buttonBack.Enabled = true;
            }
            else if (flag == 2)
            {
                groupPanel2.Visible = false;
                groupPanel4.Visible = true;               
                buttonNext.Text = promptInfo8;                
            }
            else if (flag == 3)
            {
                // The states are stored under the selected drop-down entry: the row is the combo
                // index and the column is the position in cb. bArrayChecked must therefore be at
                // least as large as the drop-down count by cb.Count.
                if (comboBoxEx1.SelectedIndex != -1)
                {
                    //每次点击过后保存上次选中的状态
                    for (int i = 0; i < cb.Count; i++)
                    {
                        bArrayChecked[comboBoxEx1.SelectedIndex, i] = cb[i].Checked;
                    }
                }
                //保存文件指定路径
                DateTime time = DateTime.Now.ToLocalTime();
                // The name is built from the current local time. Splitting "yyyy-MM-dd HH-mm-ss"
                // on '-' and ' ' gives six parts: year, month, day, hour, minute and second.
                string strDateTime = time.ToString("yyyy-MM-dd HH-mm-ss");
                string[] strDate = strDateTime.Split('/',' ',':','-');
                // Any part shorter than two characters gets a leading zero, so "7" becomes "07".
                for (int i = 0; i < strDate.Length; i++)
                {
                    if (strDate[i].Length < 2)
                    {
                        strDate[i] = "0" + strDate[i];
                    }
                }
                string strtempName;
                if (bFolderData)
                {
                    // The folder route uses the prefix "PQA Report_LoggerNew_" and the file-name
                    // route uses "PQA Report_Logger_". Both are followed by yyyyMMdd, an
                    // underscore, HHmmss and ".docx".
                    strtempName = "PQA Report_LoggerNew_" + strDate[0] + strDate[1] + strDate[2] + "_" + strDate[3] + strDate[4] + strDate[5] + ".docx";
                }
                else
                {
                     strtempName = "PQA Report_Logger_" + strDate[0] + strDate[1] + strDate[2] + "_" + strDate[3] + strDate[4] + strDate[5] + ".docx"; ;    
                }
                

                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "Word File(*.docx)|*.docx"; //保存类型设置
                // The dialog opens in the folder saved under DirectoryPath/SaveFilePath in
                // MyConfig.INI. If that file does not exist, the starting folder is an empty
                // string.
                IniFiles ini = new IniFiles(Form_main.strDir + "\\MyConfig.INI");
                string strInitialDirectory = "";
                if (ini.ExistINIFile())
                {
                    strInitialDirectory = ini.ReadString("DirectoryPath", "SaveFilePath", "");
                }
                saveFileDialog.RestoreDirectory = false;
                saveFileDialog.InitialDirectory = strInitialDirectory;
               
                saveFileDialog.FileName = strtempName;
                // On OK, the folder is the chosen path up to and including its last backslash. It
                // is written to the INI file only when it differs from the saved one.
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    //保存文件指定目录
                    strSaveFileName = saveFileDialog.FileName;

                    //保存此次文件保存路径
                    string strDirectory = saveFileDialog.FileName.Substring(0, strSaveFileName.LastIndexOf("\\") + 1);
                    if (strInitialDirectory != strDirectory)
                    {
                        ini.WriteString("DirectoryPath", "SaveFilePath", strDirectory);
                    }
                }
                else
                {
                    // On cancel, flag goes back to 2, so the next Next press offers the save
                    // dialog again. SaveReport is not called.
                    flag--;
                    return;
                }
                // This is reached only after the dialog returns OK, so strSaveFileName holds the
                // chosen path.
                SaveReport(strSaveFileName);
            }
        }

        /// <summary>Writes the report to fileName, as Save as does once its dialog has a name.</summary>
        public void SaveReport(string fileName)
        {
            // No argument is passed to Start, so the file name reaches the writer only through
            // this field, which is set before the thread starts.
            strSaveFileName = fileName;
            Thread thrMXLReal;
            thrMXLReal = new Thread(ThreadFunXML);
            // As a background thread it does not keep the process alive when the application
            // exits. SaveReport returns at once without waiting for the writer to finish.
            thrMXLReal.IsBackground = true;
            thrMXLReal.Start();
        }
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Cancel just closes the form. Nothing the wizard has chosen is saved.
            Close();
        }
      
    }
}
