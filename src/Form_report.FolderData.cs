/*
 * Renders measurement charts from .pqa2 files in the folder held by frm_pqa2Folder and writes them
 * out as numbered bitmaps for a report. DealFolderData chooses the file for one report item and
 * opens it once. For each enabled flag of itemReport[n], it calls a drawing method that paints
 * onto the shared lightningChartUltimate1 control, then saves that control as the next numbered
 * .bmp in Form_main.strDir. The control is the only canvas, so each draw must be saved before the
 * next one replaces it, and the ref counter nBmp carries the image number from one item to the
 * next. CreateHarmFolderData reuses DealHarmonic to paint a single harmonic chart chosen by nItem,
 * nType and nH, and leaves the result on the control without saving it.
 */
using System.Windows.Forms;
using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Axes;
using Aspose.Words;
using Arction.WinForms.Charting.SeriesXY;
using System.IO;
using DevComponents.DotNetBar.Controls;
using Arction.WinForms.Charting.Views.ViewXY;

namespace PQA
{
    public partial class Form_report : Form
    {
        /// <summary>
        /// Draws and saves every chart selected for report item n (0 to 25), adding one to nBmp per
        /// saved bitmap. nBmp is passed by ref so numbering carries on across calls for different
        /// items. If the source file is missing, the method returns without touching nBmp, so a
        /// missing file leaves no gap in the numbers. Any n outside 0 to 25 matches no branch and
        /// produces no image, though Common.pqa2 is still opened.
        /// </summary>
        void DealFolderData(int n, ref int nBmp)
        {
            // Assigned on every path below, so the using block always has a name to open.
            string pqa2FileName;
            //谐波数据特殊处理
            if (n == 2)
            {
                // Item 2 reads from its own harmonic file instead of Common.pqa2.
                pqa2FileName = frm_pqa2Folder.strFolderPath + "\\U Harmonic(1-50).pqa2";
                // File.Exists returns false rather than throwing for an empty, malformed or
                // inaccessible path. Every such case therefore ends here as a quiet return with
                // nBmp unchanged.
                if (!File.Exists(pqa2FileName))
                    return;
            }
            else if (n == 8)
            {
                // Item 8 likewise has its own file, paired with item 2.
                pqa2FileName = frm_pqa2Folder.strFolderPath + "\\I Harmonic(1-50).pqa2";
                // The current harmonic file is checked separately from the voltage one. Item 8 can
                // still produce charts when the file for item 2 is absent, and the reverse.
                if (!File.Exists(pqa2FileName))
                    return;
            }
            else
            {
                // All other items, including power, energy, frequency and flicker, share
                // Common.pqa2.
                pqa2FileName = frm_pqa2Folder.strFolderPath + "\\Common.pqa2";
                // Every item except 2 and 8 lands here, so a missing Common.pqa2 silences 24 of
                // the 26 items at once. For an out-of-range n, this check and the open below are
                // all the work done.
                if (!File.Exists(pqa2FileName))
                    return;
            }

            // FileStream(string, FileMode, FileAccess) shares the file for reading only, so while
            // fs is open any other handle on the same file must also be read-only. The harmonic
            // branches pass the file name instead of fs, so they open a second handle while this
            // one is held.
            using (FileStream fs = new FileStream(pqa2FileName, FileMode.Open, FileAccess.Read))
            {
                // The name holds only the running number, never the item or phase. Which picture
                // is which can only be known from the order of calls and of the flag tests.
                // Reusing a folder with the same starting nBmp gives the same names again.
                string bmpName;

                // Each item tests its flags in the fixed order L1, L2, L3, then the fourth flag,
                // and that order decides which number each bitmap gets.
                if (n == 0)
                {
                    // Worked example for item 0: with bL1 and bL3 set, bL2 and bN clear, and nBmp
                    // at 4 on entry, L1 is drawn and saved as 5.bmp. L2 is skipped, L3 becomes
                    // 6.bmp and N is skipped, so the caller sees nBmp = 6 afterwards.
                    if (itemReport[n].bL1)
                    {
                        // The third argument is the phase index: 0, 1 and 2 for the L1 to L3 flags
                        // and 3 for the fourth flag.
                        DealCommonData(fs, "U rms", 0, 273u);
                        // nBmp is incremented before the name is built, so with nBmp at 0 on entry
                        // the first image written is 1.bmp, and on exit nBmp equals the last
                        // number used.
                        nBmp++;
                        // Because nBmp is a ref parameter, each increment is written straight to
                        // the caller's variable. If a later draw or save throws, the caller still
                        // holds the numbers already used, and the using block disposes fs on the
                        // way out.
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        // The same chart control is saved after every draw, so each SaveToFile has
                        // to come before the next Deal call; moving the save later would write a
                        // different chart under this number.
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    // The flags are tested by separate ifs, not else-ifs, so any mix from none to
                    // all four charts can be drawn. With none set, the item adds no image, yet the
                    // file is still opened and closed.
                    if (itemReport[n].bL2)
                    {
                        // fs is the same open stream for every call in this method. Nothing here
                        // resets its position between calls, so any seeking is left to the drawing
                        // methods.
                        DealCommonData(fs, "U rms", 1, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bL3)
                    {
                        DealCommonData(fs, "U rms", 2, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    // bN gates index 3 for items 0, 1, 2, 5, 6, 7, 8 and 11. The power and energy
                    // items read bAll for that index instead.
                    if (itemReport[n].bN)
                    {
                        DealCommonData(fs, "U rms", 3, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        // With all four flags set, item 0 writes four images in a row. For
                        // example, nBmp at 0 on entry gives 1.bmp to 4.bmp and leaves nBmp at 4.
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }
                }
                else if (n == 1)
                {
                    if (itemReport[n].bL1)
                    {
                        // Item 1 is item 0 with "U cf" in place of "U rms". The four flags map to
                        // the same indexes 0 to 3, and the same numbering rule applies.
                        DealCommonData(fs, "U cf", 0, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bL2)
                    {
                        DealCommonData(fs, "U cf", 1, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bL3)
                    {
                        DealCommonData(fs, "U cf", 2, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bN)
                    {
                        DealCommonData(fs, "U cf", 3, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        // The branches form one else-if chain on n, so a single call draws charts
                        // for exactly one item. The caller must call once per item to fill a
                        // report.
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }
                }
                //读取谐波数据
                else if (n == 2)
                {
                    //选择的是第几种的谐波
                    int nHarmonicType = 2;
                    // nUorI is 1 for the voltage harmonic item and 2 for the current one;
                    // nHarmonicType is 2 in both.
                    int nUorI = 1;

                    //谐波类型
                    if (itemReport[n].bL1)
                    {
                        // DealHarmonic takes the path, not fs, with 0 as its second argument; the
                        // third argument steps 0 to 3 with the phase flags.
                        DealHarmonic(pqa2FileName, 0, 0, 273u, nHarmonicType, nUorI);
                        // Harmonic images take the next number in the same sequence as every other
                        // item. No separate counter exists for them.
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bL2)
                    {
                        // The second argument of DealHarmonic stays 0 for every phase here.
                        // CreateHarmFolderData passes nH in that slot, so this path always draws
                        // with 0 in it.
                        DealHarmonic(pqa2FileName, 0, 1, 273u, nHarmonicType, nUorI);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bL3)
                    {
                        DealHarmonic(pqa2FileName, 0, 2, 273u, nHarmonicType, nUorI);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bN)
                    {
                        // With all four flags set, this branch leaves nBmp four higher. For
                        // example, 10 on entry gives 11.bmp to 14.bmp and returns 14.
                        DealHarmonic(pqa2FileName, 0, 3, 273u, nHarmonicType, nUorI);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }
                }
                else if (n == 3)
                {
                    // Unbalance items draw a single chart gated by bL1 alone; bL2, bL3, bN and
                    // bAll are ignored and no phase index is passed.
                    if (itemReport[n].bL1)
                    {
                        // Items 3, 4, 9 and 10 call the same DealUnbalanceData with the same 273u.
                        // The name string is the only argument that differs between them.
                        DealUnbalanceData(fs, "Uneg(V)", 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }
                }
                else if (n == 4)
                {
                    if (itemReport[n].bL1)
                    {
                        // Item 4 changes only the name to "Uzero(V)". With bL1 clear, items 3 and
                        // 4 add no numbers at all.
                        DealUnbalanceData(fs, "Uzero(V)", 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }
                }
                else if (n == 5)
                {
                    if (itemReport[n].bL1)
                    {
                        // Item 5 repeats the four-flag pattern of items 0 and 1 with "U dc". If
                        // items 0, 1 and 5 are all fully selected, they write twelve images
                        // between them.
                        DealCommonData(fs, "U dc", 0, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bL2)
                    {
                        DealCommonData(fs, "U dc", 1, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bL3)
                    {
                        DealCommonData(fs, "U dc", 2, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bN)
                    {
                        DealCommonData(fs, "U dc", 3, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }
                }

                else if (n == 6)
                {
                    if (itemReport[n].bL1)
                    {
                        // Items 6, 7 and 11 mirror items 0, 1 and 5 with the same DealCommonData
                        // call and the same flags. Only the name changes, starting with "I"
                        // instead of "U".
                        DealCommonData(fs, "I rms", 0, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bL2)
                    {
                        DealCommonData(fs, "I rms", 1, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bL3)
                    {
                        DealCommonData(fs, "I rms", 2, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bN)
                    {
                        DealCommonData(fs, "I rms", 3, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }
                }
                else if (n == 7)
                {
                    if (itemReport[n].bL1)
                    {
                        // As with the voltage items, the first image written for this item is
                        // numbered one more than nBmp on entry.
                        DealCommonData(fs, "I cf", 0, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bL2)
                    {
                        DealCommonData(fs, "I cf", 1, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bL3)
                    {
                        DealCommonData(fs, "I cf", 2, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bN)
                    {
                        DealCommonData(fs, "I cf", 3, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }
                }

                else if (n == 8)
                {
                    // Same as item 2 except nUorI is 2; pqa2FileName already holds the current
                    // harmonic file chosen above.
                    int nHarmonicType = 2;
                    int nUorI = 2;

                    //谐波类型
                    if (itemReport[n].bL1)
                    {
                        // Here fs holds the current harmonic file, not Common.pqa2, because the
                        // path chosen for n == 8 is the one the using statement opened.
                        DealHarmonic(pqa2FileName, 0, 0, 273u, nHarmonicType, nUorI);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bL2)
                    {
                        DealHarmonic(pqa2FileName, 0, 1, 273u, nHarmonicType, nUorI);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bL3)
                    {
                        DealHarmonic(pqa2FileName, 0, 2, 273u, nHarmonicType, nUorI);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bN)
                    {
                        DealHarmonic(pqa2FileName, 0, 3, 273u, nHarmonicType, nUorI);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }
                }
                else if (n == 9)
                {
                    // Current unbalance follows the same one-chart rule as items 3 and 4.
                    if (itemReport[n].bL1)
                    {
                        // Items 9 and 10 pass the current names "Ineg(A)" and "Izero(A)" to the
                        // same method the voltage items 3 and 4 use. Each adds at most one image.
                        DealUnbalanceData(fs, "Ineg(A)", 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }
                }
                else if (n == 10)
                {
                    if (itemReport[n].bL1)
                    {
                        DealUnbalanceData(fs, "Izero(A)", 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }
                }
                else if (n == 11)
                {
                    if (itemReport[n].bL1)
                    {
                        DealCommonData(fs, "I dc", 0, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bL2)
                    {
                        DealCommonData(fs, "I dc", 1, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bL3)
                    {
                        DealCommonData(fs, "I dc", 2, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bN)
                    {
                        DealCommonData(fs, "I dc", 3, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }
                }

                else if (n == 12)
                {
                    if (itemReport[n].bL1)
                    {
                        // DealPowerData takes the same four arguments as DealCommonData: stream,
                        // name, index and 273u. Items 12 to 18 differ only in the name, from "P"
                        // to "tanΦ".
                        DealPowerData(fs, "P", 0, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bL2)
                    {
                        DealPowerData(fs, "P", 1, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bL3)
                    {
                        DealPowerData(fs, "P", 2, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    // Power items gate index 3 on bAll rather than bN, so the fourth chart here
                    // follows a different checkbox from the voltage and current items.
                    if (itemReport[n].bAll)
                    {
                        // Worked example for item 12 with bL1, bL2, bL3 and bN set but bAll clear:
                        // only three images are written, because bN is never read for the power
                        // items.
                        DealPowerData(fs, "P", 3, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }
                }
                else if (n == 13)
                {
                    if (itemReport[n].bL1)
                    {
                        // "S" is drawn by the same DealPowerData as "P". Its images follow
                        // directly after those of item 12 when both are called in order.
                        DealPowerData(fs, "S", 0, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bL2)
                    {
                        DealPowerData(fs, "S", 1, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bL3)
                    {
                        DealPowerData(fs, "S", 2, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bAll)
                    {
                        DealPowerData(fs, "S", 3, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }
                }
                else if (n == 14)
                {
                    if (itemReport[n].bL1)
                    {
                        // "Q1" and "Q" in items 14 and 15 are different strings and are passed
                        // through as given. They are not interchangeable when copying a branch.
                        DealPowerData(fs, "Q1", 0, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bL2)
                    {
                        DealPowerData(fs, "Q1", 1, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bL3)
                    {
                        DealPowerData(fs, "Q1", 2, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bAll)
                    {
                        DealPowerData(fs, "Q1", 3, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }
                }
                else if (n == 15)
                {
                    if (itemReport[n].bL1)
                    {
                        DealPowerData(fs, "Q", 0, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bL2)
                    {
                        DealPowerData(fs, "Q", 1, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bL3)
                    {
                        DealPowerData(fs, "Q", 2, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bAll)
                    {
                        DealPowerData(fs, "Q", 3, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }
                }
                else if (n == 16)
                {
                    if (itemReport[n].bL1)
                    {
                        // Each power item can add up to four images. With all four flags set on
                        // every item from 12 to 18, the seven items add 28 numbers.
                        DealPowerData(fs, "PF", 0, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bL2)
                    {
                        DealPowerData(fs, "PF", 1, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bL3)
                    {
                        DealPowerData(fs, "PF", 2, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bAll)
                    {
                        DealPowerData(fs, "PF", 3, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }
                }
                else if (n == 17)
                {
                    if (itemReport[n].bL1)
                    {
                        // The names for items 17 and 18 contain the character Φ and are passed
                        // through unchanged. A look-alike symbol typed in its place would be a
                        // different string.
                        DealPowerData(fs, "cosΦ", 0, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bL2)
                    {
                        DealPowerData(fs, "cosΦ", 1, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bL3)
                    {
                        DealPowerData(fs, "cosΦ", 2, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bAll)
                    {
                        DealPowerData(fs, "cosΦ", 3, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }
                }
                else if (n == 18)
                {
                    if (itemReport[n].bL1)
                    {
                        // "tanΦ" is the last item that uses DealPowerData. The energy items below
                        // switch to DealEnergyData with the same argument layout.
                        DealPowerData(fs, "tanΦ", 0, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bL2)
                    {
                        DealPowerData(fs, "tanΦ", 1, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bL3)
                    {
                        DealPowerData(fs, "tanΦ", 2, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bAll)
                    {
                        DealPowerData(fs, "tanΦ", 3, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }
                }
                else if (n == 19)
                {
                    // Energy items follow the power pattern: L1 to L3 plus a fourth chart gated by
                    // bAll.
                    if (itemReport[n].bL1)
                    {
                        // Items 19, 20 and 21 differ only in the unit-bearing names "Energy(Wh)",
                        // "Energy(VAh)" and "Energy(varh)". With every flag set, the three items
                        // add twelve numbers.
                        DealEnergyData(fs, "Energy(Wh)", 0, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bL2)
                    {
                        DealEnergyData(fs, "Energy(Wh)", 1, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bL3)
                    {
                        DealEnergyData(fs, "Energy(Wh)", 2, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bAll)
                    {
                        DealEnergyData(fs, "Energy(Wh)", 3, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }
                }
                else if (n == 20)
                {
                    if (itemReport[n].bL1)
                    {
                        // As in item 19, index 3 here is reached only through bAll, so a set bN
                        // never adds a fourth energy chart.
                        DealEnergyData(fs, "Energy(VAh)", 0, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bL2)
                    {
                        DealEnergyData(fs, "Energy(VAh)", 1, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bL3)
                    {
                        DealEnergyData(fs, "Energy(VAh)", 2, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bAll)
                    {
                        DealEnergyData(fs, "Energy(VAh)", 3, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }
                }
                else if (n == 21)
                {
                    if (itemReport[n].bL1)
                    {
                        DealEnergyData(fs, "Energy(varh)", 0, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bL2)
                    {
                        DealEnergyData(fs, "Energy(varh)", 1, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bL3)
                    {
                        DealEnergyData(fs, "Energy(varh)", 2, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bAll)
                    {
                        // This is the last four-chart branch. The items after it draw at most one
                        // or three images each.
                        DealEnergyData(fs, "Energy(varh)", 3, 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }
                }
                else if (n == 22)
                {
                    // Frequency items (22 and 25) draw at most one chart, gated by bL1, with no
                    // phase index.
                    if (itemReport[n].bL1)
                    {
                        DealFreq(fs, "Frequency", 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        // This is the only image item 22 can add, so the item moves nBmp by at
                        // most one.
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }
                }
                else if (n == 23)
                {
                    // Flicker items stop at index 2; there is no fourth chart for Pst or Plt, so
                    // bN and bAll are ignored.
                    if (itemReport[n].bL1)
                    {
                        // Flicker calls pass 1u as the last argument where every other chart
                        // passes 273u; keep that difference when copying a branch.
                        DealFlickerData(fs, "Pst", 0, 1u);
                        // Worked example: with bL1 to bL3 set and nBmp at 20 on entry, the Pst
                        // item writes 21.bmp to 23.bmp and returns with nBmp at 23.
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bL2)
                    {
                        DealFlickerData(fs, "Pst", 1, 1u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bL3)
                    {
                        DealFlickerData(fs, "Pst", 2, 1u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }
                }

                else if (n == 24)
                {
                    if (itemReport[n].bL1)
                    {
                        // Plt uses the same DealFlickerData call and the same 1u as Pst, so items
                        // 23 and 24 differ only in the name.
                        DealFlickerData(fs, "Plt", 0, 1u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bL2)
                    {
                        DealFlickerData(fs, "Plt", 1, 1u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }

                    if (itemReport[n].bL3)
                    {
                        DealFlickerData(fs, "Plt", 2, 1u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }
                }
                else if (n == 25)
                {
                    // Item 25 repeats item 22 with the "Frequency(10s)" name.
                    if (itemReport[n].bL1)
                    {
                        // Item 25 is the last branch. After it, the using block closes fs before
                        // the method returns, so the file is released whether or not any image was
                        // written.
                        DealFreq(fs, "Frequency(10s)", 273u);
                        nBmp++;
                        bmpName = Form_main.strDir + "\\" + nBmp.ToString() + ".bmp";
                        lightningChartUltimate1.SaveToFile(bmpName);
                    }
                }
            }
        }

        //生成谐波数据
        void CreateHarmFolderData(int nItem, int nType, int nH)
        {
            // Redraws one harmonic chart for nItem 0 to 3 and writes no bitmap; saving is left to
            // the caller. The path is handed to DealHarmonic without checking that the file
            // exists. For nItem outside 0 to 3 nothing is drawn and this stays empty.
            string pqa2FileName = "";

            //显示电压谐波
            if (nItem == 0)
            {
                // Voltage harmonics here pass 2 and 1 as the last two arguments, the same pair
                // item 2 passes in DealFolderData, but nH and nType are supplied by the caller.
                pqa2FileName = frm_pqa2Folder.strFolderPath + "\\U Harmonic(1-50).pqa2";
     
               
                // nH is passed unchanged here, and nType fills the position that DealFolderData
                // uses for the phase index.
                DealHarmonic(pqa2FileName, nH, nType, 273u, 2,  1);
            }

            //显示电流谐波
            else if (nItem == 1)
            {
                // This file is the one item 8 reads in DealFolderData, but here the fifth argument
                // is 0 where item 8 passes 2.
                pqa2FileName = frm_pqa2Folder.strFolderPath + "\\I Harmonic(1-50).pqa2";
            

                // Current harmonics pass 0 as the fifth argument where voltage passes 2; the last
                // argument is 2 for current and 1 for voltage.
                DealHarmonic(pqa2FileName, nH, nType, 273u, 0,  2);
            }

            //显示插值电压谐波
            else if (nItem == 2)
            {
                // This file is named for 0-49, unlike the 1-50 files above, which is why nH is
                // adjusted in the call below.
                pqa2FileName = frm_pqa2Folder.strFolderPath + "\\U inHarmonic(0-49).pqa2";


                // The interharmonic files are named for 0-49, so nH is shifted down by one before
                // it reaches DealHarmonic: nH = 1 passes 0 and nH = 50 passes 49. An nH of 0 would
                // pass -1.
                DealHarmonic(pqa2FileName, nH - 1, nType, 273u, 2,  1);
            }

            //显示插值电流谐波
            else if (nItem == 3)
            {
                // Example: a caller asking for nH = 10 on this item reaches DealHarmonic with 9,
                // while nItem 1 with the same nH passes 10. The harmonic and interharmonic current
                // files are therefore addressed with indexes one apart.
                pqa2FileName = frm_pqa2Folder.strFolderPath + "\\I inHarmonic(0-49).pqa2";
            
                // Same one-step shift of nH as the voltage interharmonic item, applied to the
                // current file with the current arguments.
                DealHarmonic(pqa2FileName, nH - 1, nType, 273u, 0, 2);
            }
        }

    }
}
