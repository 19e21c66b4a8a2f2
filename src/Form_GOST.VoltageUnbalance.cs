/*
 * Turns samples of RMS voltage and of negative-sequence unbalance into compliance statistics and
 * pass/fail rows in superGridControl1's primary grid. Each method sorts its input in place and
 * reads percentile values and extremes by index. It then counts the samples outside a limit by
 * walking inward from the low and high ends, which only works because the data is sorted. Results
 * go into the form fields en50160Value, passValue, noPassValue, fVNEG95Pass and fVNEG100Pass. Each
 * call appends rows to the grid without clearing it, so the order of calls sets the row order, and
 * every input array must hold at least one sample.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;

namespace PQA
{
    public partial class Form_GOST : Form
    {
        //电压偏差
        //用于ZReport调用
        private void DealVoltEN50160(float[] volt1, float[] volt2, float[] volt3)
        {
            // Takes one array of RMS samples per phase and fills en50160Value with each phase's
            // min, max, 95th and 5th percentile values and in-range percentages. It adds up to six
            // grid rows: a 95% row per existing channel for ±10% of fVolt, then a 100% row per
            // existing channel for -15% to +10%. The statistic arrays are replaced on every call,
            // so earlier results are not kept.
            en50160Value.fRMSMax = new float[3];
            en50160Value.fRMSMin = new float[3];
            en50160Value.fRMS95 = new float[3];
            en50160Value.fRMS5 = new float[3];


            int iCount1 = volt1.Length;
            int iCount2 = volt2.Length;
            int iCount3 = volt3.Length;
          
            // Array.Sort works in place, so the caller's arrays come back in ascending order;
            // every index-based read below and all boundary walks rely on this order.
            Array.Sort(volt1);
            Array.Sort(volt2);
            Array.Sort(volt3);

            //获得指定时间段的95%的值
            en50160Value.fRMS95 = new float[3];
            en50160Value.fRMS5 = new float[3];

            // 1-based rank of the 95th percentile: with 100 samples iTemp is 95, so fRMS95[0] is
            // volt1[94]. An empty array gives iTemp 0 and the read at index -1 throws
            // IndexOutOfRangeException.
            int iTemp = (int)Math.Round(iCount1 * 0.95);
            en50160Value.fRMS95[0] = volt1[iTemp - 1];
            // The 5th percentile mirrors that rank from the bottom. With 100 samples the else
            // branch reads index 100-95-1 = 4, the fifth smallest. When rounding makes iTemp equal
            // the count (1 sample gives Round(0.95) = 1), the else index would be -1, so index 0
            // is read instead.
            if (iTemp == iCount1)
            {
                en50160Value.fRMS5[0] = volt1[iCount1 - iTemp];
            }
            else
            {
                en50160Value.fRMS5[0] = volt1[iCount1 - iTemp - 1];
            }

            // Same percentile reads for phase 2, using its own length, so the three arrays may
            // differ in size.
            iTemp = (int)Math.Round(iCount2 * 0.95);
            en50160Value.fRMS95[1] = volt2[iTemp - 1];
            if (iTemp == iCount2)
            {
                en50160Value.fRMS5[1] = volt2[iCount2 - iTemp];
            }
            else
            {
                en50160Value.fRMS5[1] = volt2[iCount2 - iTemp - 1];
            }

            // Same percentile reads for phase 3.
            iTemp = (int)Math.Round(iCount3 * 0.95);
            en50160Value.fRMS95[2] = volt3[iTemp - 1];
            if (iTemp == iCount3)
            {
                en50160Value.fRMS5[2] = volt3[iCount3 - iTemp];
            }
            else
            {
                en50160Value.fRMS5[2] = volt3[iCount3 - iTemp - 1];
            }


            // In-range percentages per phase; entries for channels whose bChlExit flag is false
            // stay at 0.
            en50160Value.fRMS95Percent = new float[3];
            en50160Value.fRMS100Percent = new float[3];
            float fRated = 0;
            float fMinPercent = 0;
            float fMaxPercent = 0;
            float fMin = 0;
            float fMax = 0;

            //超出范围的计数
            int iNum1 = 0;
            // Per-phase counts of samples outside the current band; they are reused for the second
            // band after being reset.
            int iNum2 = 0;
            int iNum3 = 0;

            // After sorting, the first element is the minimum and the last is the maximum. These
            // are filled for all three phases whether or not the channel exists.
            en50160Value.fRMSMin[0] = volt1[0];
            en50160Value.fRMSMax[0] = volt1[iCount1 - 1];

            en50160Value.fRMSMin[1] = volt2[0];
            en50160Value.fRMSMax[1] = volt2[iCount2 - 1];

            en50160Value.fRMSMin[2] = volt3[0];
            en50160Value.fRMSMax[2] = volt3[iCount3 - 1];

            //需要进行+-10%的区间统计
            fRated = fVolt;
            // Band limits are percentages of the rated voltage fVolt: with fVolt 230 the ±10% band
            // is about 207 to 253, as float arithmetic may not hit those values exactly. The
            // limits are stored so the report can show the band.
            fMinPercent = -10;
            fMaxPercent = 10;
            fMin = fRated + fRated * fMinPercent * 0.01f;
            fMax = fRated + fRated * fMaxPercent * 0.01f;
            en50160Value.fRMSRange95Min = fMin;
            en50160Value.fRMSRange95Max = fMax;

            // Only phases flagged in bChlExit get a percentage and a grid row; the percentiles
            // above were computed regardless.
            if (bChlExit[0])
            {
                //通道1在大于等于工作电压的90%，小于等于的工作电压的110%范围内的确保比例
                for (int i = 0; i < iCount1; i++)
                {
                    // Walks up from the smallest sample, counting values below fMin and stopping
                    // at the first one at or above it; because the array is sorted, every later
                    // value is also at or above fMin.
                    if (volt1[i] >= fMin)
                    {
                        break;
                    }
                    else
                    {
                        iNum1 = iNum1 + 1;
                    }
                }
                // Walks down from the largest sample counting values above fMax. With a
                // non-negative rated voltage fMin is not above fMax, so no sample is counted by
                // both walks.
                for (int i = iCount1 - 1; i >= 0; i--)
                {
                    if (volt1[i] <= fMax)
                    {
                        break;
                    }
                    else
                    {
                        iNum1 = iNum1 + 1;
                    }
                }
                // Share of samples inside the band: 100 samples with 3 below and 1 above give
                // iNum1 4 and 96%.
                en50160Value.fRMS95Percent[0] = ((float)(iCount1 - iNum1) / iCount1) * 100;
                
                //最后插入gridview中
                {
                    // Grid columns are 0 label, 1 Pass/Fail, 2 band text, 3 in-range percentage, 4
                    // minimum, 5 maximum. A phase passes this check when at least 95% of its
                    // samples are in band.
                    DevComponents.DotNetBar.SuperGrid.GridRow gridRow1 = superGridControl1.PrimaryGrid.NewRow();
                    gridRow1[0].Value = "Voltage 95% L1";
                    if (en50160Value.fRMS95Percent[0] >= 95)
                    {
                        gridRow1[1].Value = "Pass";
                        gridRow1[1].CellStyles.Default.TextColor = System.Drawing.Color.Green;
                        gridRow1[1].CellStyles.Default.Font = new Font("Times New Roman", 9, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                    }
                    else
                    {
                        gridRow1[1].Value = "Fail";
                        gridRow1[1].CellStyles.Default.TextColor = System.Drawing.Color.Red;
                        gridRow1[1].CellStyles.Default.Font = new Font("Times New Roman", 9, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                    }
                    // Numbers use two decimals in the current culture, and any dot becomes a
                    // comma, so the band reads ">= -10,00%, <= +10,00%". The literal " +" is
                    // placed before fMaxPercent, which is positive here.
                    gridRow1[2].Value = ">= " + fMinPercent.ToString("F2").Replace(".", ",") + "%, <=" + " +" + fMaxPercent.ToString("F2").Replace(".", ",") + "%";
                    gridRow1[3].Value = en50160Value.fRMS95Percent[0].ToString("F2").Replace(".", ",");
                    gridRow1[4].Value = en50160Value.fRMSMin[0].ToString("F2").Replace(".", ",");
                    gridRow1[5].Value = en50160Value.fRMSMax[0].ToString("F2").Replace(".", ",");
                    superGridControl1.PrimaryGrid.Rows.Add(gridRow1);
                }
            }

            // Phase 2 follows the same steps as phase 1, with volt2 and its own counter iNum2.
            if (bChlExit[1])
            {
                //通道2在大于等于工作电压的90%，小于等于的工作电压的110%范围内的确保比例
                for (int i = 0; i < iCount2; i++)
                {
                    if (volt2[i] >= fMin)
                    {
                        break;
                    }
                    else
                    {
                        iNum2 = iNum2 + 1;
                    }
                }
                for (int i = iCount2 - 1; i >= 0; i--)
                {
                    if (volt2[i] <= fMax)
                    {
                        break;
                    }
                    else
                    {
                        iNum2 = iNum2 + 1;
                    }
                }
                en50160Value.fRMS95Percent[1] = ((float)(iCount2 - iNum2) / iCount2) * 100;

                //最后插入gridview中
                {
                    DevComponents.DotNetBar.SuperGrid.GridRow gridRow1 = superGridControl1.PrimaryGrid.NewRow();
                    gridRow1[0].Value = "Voltage 95% L2";
                    if (en50160Value.fRMS95Percent[1] >= 95)
                    {
                        gridRow1[1].Value = "Pass";
                        gridRow1[1].CellStyles.Default.TextColor = System.Drawing.Color.Green;
                        gridRow1[1].CellStyles.Default.Font = new Font("Times New Roman", 9, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                    }
                    else
                    {
                        gridRow1[1].Value = "Fail";
                        gridRow1[1].CellStyles.Default.TextColor = System.Drawing.Color.Red;
                        gridRow1[1].CellStyles.Default.Font = new Font("Times New Roman", 9, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                    }
                    gridRow1[2].Value = ">= " + fMinPercent.ToString("F2").Replace(".", ",") + "%" + ", <=" + " +" + fMaxPercent.ToString("F2").Replace(".", ",") + "%";
                    gridRow1[3].Value = en50160Value.fRMS95Percent[1].ToString("F2").Replace(".", ",");
                    gridRow1[4].Value = en50160Value.fRMSMin[1].ToString("F2").Replace(".", ",");
                    gridRow1[5].Value = en50160Value.fRMSMax[1].ToString("F2").Replace(".", ",");
                    superGridControl1.PrimaryGrid.Rows.Add(gridRow1);
                }
            }

            // Phase 3 follows the same steps as phase 1, with volt3 and iNum3.
            if (bChlExit[2])
            {
                //通道3在大于等于工作电压的90%，小于等于的工作电压的110%范围内的确保比例
                for (int i = 0; i < iCount3; i++)
                {
                    if (volt3[i] >= fMin)
                    {
                        break;
                    }
                    else
                    {
                        iNum3 = iNum3 + 1;
                    }
                }
                for (int i = iCount3 - 1; i >= 0; i--)
                {
                    if (volt3[i] <= fMax)
                    {
                        break;
                    }
                    else
                    {
                        iNum3 = iNum3 + 1;
                    }
                }
                en50160Value.fRMS95Percent[2] = ((float)(iCount3 - iNum3) / iCount3) * 100;

                //最后插入gridview中
                {
                    DevComponents.DotNetBar.SuperGrid.GridRow gridRow1 = superGridControl1.PrimaryGrid.NewRow();
                    gridRow1[0].Value = "Voltage 95% L3";
                    if (en50160Value.fRMS95Percent[2] >= 95)
                    {
                        gridRow1[1].Value = "Pass";
                        gridRow1[1].CellStyles.Default.TextColor = System.Drawing.Color.Green;
                        gridRow1[1].CellStyles.Default.Font = new Font("Times New Roman", 9, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                    }
                    else
                    {
                        gridRow1[1].Value = "Fail";
                        gridRow1[1].CellStyles.Default.TextColor = System.Drawing.Color.Red;
                        gridRow1[1].CellStyles.Default.Font = new Font("Times New Roman", 9, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                    }
                    gridRow1[2].Value = ">= " + fMinPercent.ToString("F2").Replace(".", ",") + "%" + ", <=" + " +" + fMaxPercent.ToString("F2").Replace(".", ",") + "%";
                    gridRow1[3].Value = en50160Value.fRMS95Percent[2].ToString("F2").Replace(".", ",");
                    gridRow1[4].Value = en50160Value.fRMSMin[2].ToString("F2").Replace(".", ",");
                    gridRow1[5].Value = en50160Value.fRMSMax[2].ToString("F2").Replace(".", ",");
                    superGridControl1.PrimaryGrid.Rows.Add(gridRow1);
                }
            }


            //报表中的100%
            {
                // The counts are cleared because the second band is counted from scratch over the
                // same sorted arrays.
                iNum1 = 0;
                iNum2 = 0;
                iNum3 = 0;
            }

            {
                // The second band is asymmetric, -15% to +10% of fVolt, which is about 195.5 to
                // 253 for 230. It is stored apart from the ±10% band.
                fMinPercent = -15;
                fMaxPercent = 10;
                fMin = fRated + fRated * fMinPercent * 0.01f;
                fMax = fRated + fRated * fMaxPercent * 0.01f;
                en50160Value.fRMSRange100Min = fMin;
                en50160Value.fRMSRange100Max = fMax;

               
                // The same two boundary walks as for the first band, using the wider lower limit.
                if (bChlExit[0])
                {
                    //通道1在工作电压+0.01%至+10%，-0.01%至-15%的确保比例
                    for (int i = 0; i < iCount1; i++)
                    {
                        if (volt1[i] >= fMin)
                        {
                            break;
                        }
                        else
                        {
                            iNum1 = iNum1 + 1;
                        }
                    }
                    for (int i = iCount1 - 1; i >= 0; i--)
                    {
                        if (volt1[i] <= fMax)
                        {
                            break;
                        }
                        else
                        {
                            iNum1 = iNum1 + 1;
                        }
                    }
                    // With no sample outside, (float)iCount1/iCount1 is exactly 1 and the result
                    // exactly 100. So the equality test below is met only when every sample is in
                    // band; one outlier among 100 gives 99 and Fail.
                    en50160Value.fRMS100Percent[0] = ((float)(iCount1 - iNum1) / iCount1) * 100;

                    //最后插入gridview中
                    {
                        DevComponents.DotNetBar.SuperGrid.GridRow gridRow1 = superGridControl1.PrimaryGrid.NewRow();
                        gridRow1[0].Value = "Voltage 100% L1";
                        // The 100% check passes only on an exact 100, unlike the 95% rows, which
                        // accept any value from 95 up.
                        if (en50160Value.fRMS100Percent[0] == 100)
                        {
                            gridRow1[1].Value = "Pass";
                            gridRow1[1].CellStyles.Default.TextColor = System.Drawing.Color.Green;
                            gridRow1[1].CellStyles.Default.Font = new Font("Times New Roman", 9, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                        }
                        else
                        {
                            gridRow1[1].Value = "Fail";
                            gridRow1[1].CellStyles.Default.TextColor = System.Drawing.Color.Red;
                            gridRow1[1].CellStyles.Default.Font = new Font("Times New Roman", 9, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                        }
                        gridRow1[2].Value = ">= " + fMinPercent.ToString("F2").Replace(".", ",") + "%" + ", <=" + " +" + fMaxPercent.ToString("F2").Replace(".", ",") + "%";
                        gridRow1[3].Value = en50160Value.fRMS100Percent[0].ToString("F2").Replace(".", ",");
                        gridRow1[4].Value = en50160Value.fRMSMin[0].ToString("F2").Replace(".", ",");
                        gridRow1[5].Value = en50160Value.fRMSMax[0].ToString("F2").Replace(".", ",");
                        superGridControl1.PrimaryGrid.Rows.Add(gridRow1);                        
                    }
                }

                // Phase 2 of the wider band, counted into the freshly cleared iNum2.
                if (bChlExit[1])
                {
                    //通道2在工作电压+0.01%至+10%，-0.01%至-15%的确保比例
                    for (int i = 0; i < iCount2; i++)
                    {
                        if (volt2[i] >= fMin)
                        {
                            break;
                        }
                        else
                        {
                            iNum2 = iNum2 + 1;
                        }
                    }
                    for (int i = iCount2 - 1; i >= 0; i--)
                    {
                        if (volt2[i] <= fMax)
                        {
                            break;
                        }
                        else
                        {
                            iNum2 = iNum2 + 1;
                        }
                    }
                    // Same share as for phase 1, over volt2's own length.
                    en50160Value.fRMS100Percent[1] = ((float)(iCount2 - iNum2) / iCount2) * 100;

                    //最后插入gridview中
                    {
                        DevComponents.DotNetBar.SuperGrid.GridRow gridRow1 = superGridControl1.PrimaryGrid.NewRow();
                        gridRow1[0].Value = "Voltage 100% L2";
                        if (en50160Value.fRMS100Percent[1] == 100)
                        {
                            gridRow1[1].Value = "Pass";
                            gridRow1[1].CellStyles.Default.TextColor = System.Drawing.Color.Green;
                            gridRow1[1].CellStyles.Default.Font = new Font("Times New Roman", 9, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                        }
                        else
                        {
                            gridRow1[1].Value = "Fail";
                            gridRow1[1].CellStyles.Default.TextColor = System.Drawing.Color.Red;
                            gridRow1[1].CellStyles.Default.Font = new Font("Times New Roman", 9, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                        }
                        gridRow1[2].Value = ">= " + fMinPercent.ToString("F2").Replace(".", ",") + "%" + ", <=" + " +" + fMaxPercent.ToString("F2").Replace(".", ",") + "%";
                        gridRow1[3].Value = en50160Value.fRMS100Percent[1].ToString("F2").Replace(".", ",");
                        gridRow1[4].Value = en50160Value.fRMSMin[1].ToString("F2").Replace(".", ",");
                        gridRow1[5].Value = en50160Value.fRMSMax[1].ToString("F2").Replace(".", ",");
                        superGridControl1.PrimaryGrid.Rows.Add(gridRow1);
                    }
                }

                // Phase 3 of the wider band, counted into iNum3.
                if (bChlExit[2])
                {
                    //通道3在工作电压+0.01%至+10%，-0.01%至-15%的确保比例
                    for (int i = 0; i < iCount3; i++)
                    {
                        if (volt3[i] >= fMin)
                        {
                            break;
                        }
                        else
                        {
                            iNum3 = iNum3 + 1;
                        }
                    }
                    for (int i = iCount3 - 1; i >= 0; i--)
                    {
                        if (volt3[i] <= fMax)
                        {
                            break;
                        }
                        else
                        {
                            iNum3 = iNum3 + 1;
                        }
                    }
                    // Same share as for phase 1, over volt3's own length.
                    en50160Value.fRMS100Percent[2] = ((float)(iCount3 - iNum3) / iCount3) * 100;

                    //最后插入gridview中
                    {
                        DevComponents.DotNetBar.SuperGrid.GridRow gridRow1 = superGridControl1.PrimaryGrid.NewRow();
                        gridRow1[0].Value = "Voltage 100% L3";
                        if (en50160Value.fRMS100Percent[2] == 100)
                        {
                            gridRow1[1].Value = "Pass";
                            gridRow1[1].CellStyles.Default.TextColor = System.Drawing.Color.Green;
                            gridRow1[1].CellStyles.Default.Font = new Font("Times New Roman", 9, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                        }
                        else
                        {
                            gridRow1[1].Value = "Fail";
                            gridRow1[1].CellStyles.Default.TextColor = System.Drawing.Color.Red;
                            gridRow1[1].CellStyles.Default.Font = new Font("Times New Roman", 9, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                        }
                        gridRow1[2].Value = ">= " + fMinPercent.ToString("F2").Replace(".", ",") + "%" + ", <=" + " +" + fMaxPercent.ToString("F2").Replace(".", ",") + "%";
                        gridRow1[3].Value = en50160Value.fRMS100Percent[2].ToString("F2").Replace(".", ",");
                        gridRow1[4].Value = en50160Value.fRMSMin[2].ToString("F2").Replace(".", ",");
                        gridRow1[5].Value = en50160Value.fRMSMax[2].ToString("F2").Replace(".", ",");
                        superGridControl1.PrimaryGrid.Rows.Add(gridRow1);                        
                    }
                }
            } 
        }


        //三相不平衡
        //用于ZReport调用
        //GBT15464-2008
        //GBT17626.30-2012
        private void DealVNEG(float[] unbalance)
        {
            // Takes unbalance samples, stores the 95th percentile and the maximum in passValue,
            // and adds two rows: "K2U 95%" against a limit of 2 and "K2U 100%" against 4. The
            // limits are in the same units as the samples, which the limit text shows as percent.
            // The in-limit percentages are left in fVNEG95Pass and fVNEG100Pass, and the shares
            // above each limit go to noPassValue.
            int iCount = unbalance.Length;
            //升序排列
            Array.Sort(unbalance);

            // Same 1-based percentile rank as for the voltages: 100 samples read index 94, and an
            // empty array throws here at index -1.
            int iTemp = (int)Math.Round(iCount * 0.95);
            passValue.fVNEG_Unbalance95 = unbalance[iTemp - 1];

            // The 100% value is simply the largest sample after sorting.
            passValue.fVNEG_Unbalance100 = unbalance[iCount - 1];

            
            //报表
            float fNormalValue = 0;
            float fMin = 0;
            float fMax = 0;
            //超出要求的计数
            int iNum1 = 0;
            int iNum2 = 0;


            // The minimum and maximum are shown in both rows.
            fMin = unbalance[0];
            fMax = unbalance[iCount - 1];
            //gb15543要求的2%  iec和gb17264要求的4%
            {
                #region
                fNormalValue = 2;
                // Only an upper limit applies to unbalance, so a single walk from the largest
                // sample counts values above 2. It stops at the first value at or below 2.
                for (int i = iCount - 1; i >= 0; i--)
                {
                    if (unbalance[i] <= fNormalValue)
                    {
                        break;
                    }
                    else
                    {
                        iNum1 = iNum1 + 1;
                    }
                }
                // For example, 200 samples with 6 above 2 give iNum1 6 and 97%, which is a Pass.
                float fPercent = ((float)(iCount - iNum1) / iCount) * 100;
                //最后插入gridview中
                {
                    DevComponents.DotNetBar.SuperGrid.GridRow gridRow1 = superGridControl1.PrimaryGrid.NewRow();
                    gridRow1[0].Value = "K2U 95%";
                    if (fPercent >= 95)
                    {
                        gridRow1[1].Value = "Pass";
                        gridRow1[1].CellStyles.Default.TextColor = System.Drawing.Color.Green;
                        gridRow1[1].CellStyles.Default.Font = new Font("Times New Roman", 9, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                    }
                    else
                    {
                        gridRow1[1].Value = "Fail";
                        gridRow1[1].CellStyles.Default.TextColor = System.Drawing.Color.Red;
                        gridRow1[1].CellStyles.Default.Font = new Font("Times New Roman", 9, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                    }
                    gridRow1[2].Value = "<= " + fNormalValue.ToString("F2").Replace(".", ",") + "%";
                    gridRow1[3].Value = fPercent.ToString("F2").Replace(".", ",");
                    gridRow1[4].Value = fMin.ToString("F2").Replace(".", ",");
                    gridRow1[5].Value = fMax.ToString("F2").Replace(".", ",");
                    superGridControl1.PrimaryGrid.Rows.Add(gridRow1);
                }


                //为了进EN50160比较 

                fVNEG95Pass = fPercent;
                // Stored as the complementary share: 6 of 200 above the limit give 3%, while
                // fVNEG95Pass keeps the 97%.
                noPassValue.fNoVNEG_Unbalance95 = ((float)iNum1 / iCount) * 100;
                #endregion
            }

            {
                #region
                // The second limit uses its own counter iNum2, starting from zero, over the same
                // sorted data.
                fNormalValue = 4;
                for (int i = iCount - 1; i >= 0; i--)
                {
                    if (unbalance[i] <= fNormalValue)
                    {
                        break;
                    }
                    else
                    {
                        iNum2 = iNum2 + 1;
                    }
                }
                // fPercent1 is the share at or below 4 and fPercent2 the share above it. They add
                // up to 100 apart from float rounding.
                float fPercent1 = ((float)(iCount - iNum2) / iCount) * 100;
                float fPercent2 = ((float)iNum2 / iCount) * 100;

                //最后插入gridview中
                {
                    DevComponents.DotNetBar.SuperGrid.GridRow gridRow1 = superGridControl1.PrimaryGrid.NewRow();
                    gridRow1[0].Value = "K2U 100%";
                    // Passes only when no sample is above 4, because only then is fPercent1
                    // exactly 100.
                    if (fPercent1 == 100)
                    {
                        gridRow1[1].Value = "Pass";
                        gridRow1[1].CellStyles.Default.TextColor = System.Drawing.Color.Green;
                        gridRow1[1].CellStyles.Default.Font = new Font("Times New Roman", 9, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                    }
                    else
                    {
                        gridRow1[1].Value = "Fail";
                        gridRow1[1].CellStyles.Default.TextColor = System.Drawing.Color.Red;
                        gridRow1[1].CellStyles.Default.Font = new Font("Times New Roman", 9, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                    }
                    gridRow1[2].Value = "<= " + fNormalValue.ToString("F2").Replace(".", ",") + "%";
                    gridRow1[3].Value = fPercent1.ToString("F2").Replace(".", ",");
                    gridRow1[4].Value = fMin.ToString("F2").Replace(".", ",");
                    gridRow1[5].Value = fMax.ToString("F2").Replace(".", ",");
                    superGridControl1.PrimaryGrid.Rows.Add(gridRow1);
                }

                //为了进EN50160比较 
                fVNEG100Pass = fPercent1;
                // fVNEG100Pass gets the in-limit share and noPassValue gets the share above 4, as
                // with the 2% limit.
                noPassValue.fNoVNEG_Unbalance100 = fPercent2;

                #endregion
            }
        }


        /// <summary>
        /// Computes only the 2% part of DealVNEG and stores its results in en50160Value: the 95th
        /// percentile value and the share of samples at or below 2. It adds one "K2U 95%" row and
        /// leaves passValue, noPassValue and fVNEG95Pass unchanged. Like the other methods, it
        /// sorts the caller's array in place.
        /// </summary>
        private void DealVNEGEN50160(float[] unbalance)
        {
            int iCount = unbalance.Length;
            //升序排列
            Array.Sort(unbalance);

            // 1-based 95th percentile rank, so 100 samples read index 94; an empty array throws at
            // index -1.
            int iTemp = (int)Math.Round(iCount * 0.95);
            en50160Value.fNeg95 = unbalance[iTemp - 1];

            //报表
            float fNormalValue = 0;
            float fMin = 0;
            float fMax = 0;
            //超出要求的计数
            int iNum1 = 0;

            // The first and last sorted values give the minimum and maximum shown in the row.
            fMin = unbalance[0];
            fMax = unbalance[iCount - 1];
            //gb15543要求的2%  iec和gb17264要求的4%
            {
                #region
                fNormalValue = 2;
                // Walks down from the largest sample counting values above 2, and stops at the
                // first value within the limit.
                for (int i = iCount - 1; i >= 0; i--)
                {
                    if (unbalance[i] <= fNormalValue)
                    {
                        break;
                    }
                    else
                    {
                        iNum1 = iNum1 + 1;
                    }
                }
                // In-limit share: 50 samples with 2 above the limit give 96%.
                en50160Value.fNeg95Percent = ((float)(iCount - iNum1) / iCount) * 100;


                //最后插入gridview中
                {
                    DevComponents.DotNetBar.SuperGrid.GridRow gridRow1 = superGridControl1.PrimaryGrid.NewRow();
                    gridRow1[0].Value = "K2U 95%";
                    // Passes when at least 95% of the samples are at or below 2, the same rule as
                    // the "K2U 95%" row in DealVNEG.
                    if (en50160Value.fNeg95Percent >= 95)
                    {
                        gridRow1[1].Value = "Pass";
                        gridRow1[1].CellStyles.Default.TextColor = System.Drawing.Color.Green;
                        gridRow1[1].CellStyles.Default.Font = new Font("Times New Roman", 9, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                    }
                    else
                    {
                        gridRow1[1].Value = "Fail";
                        gridRow1[1].CellStyles.Default.TextColor = System.Drawing.Color.Red;
                        gridRow1[1].CellStyles.Default.Font = new Font("Times New Roman", 9, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                    }
                    gridRow1[2].Value = "<= " + fNormalValue.ToString("F2").Replace(".", ",") + "%";
                    gridRow1[3].Value = en50160Value.fNeg95Percent.ToString("F2").Replace(".", ",");
                    gridRow1[4].Value = fMin.ToString("F2").Replace(".", ",");
                    gridRow1[5].Value = fMax.ToString("F2").Replace(".", ",");
                    superGridControl1.PrimaryGrid.Rows.Add(gridRow1);
                }
                #endregion
            }
        }

    }
}
