/*
 * Checks per-phase voltage quality statistics against fixed limits and adds each result as a row
 * to superGridControl1's primary grid. DealTHDEN50160 checks THD against 8%. DealHarmonicEN50160
 * checks harmonic orders 2–25 against fValueEN50160, and DealHarmonic checks orders 2–40 against
 * one of four limit tables chosen by standardType. DealInterHarmonic only records maxima. Each of
 * the first three methods sorts the caller's sample arrays in place, reads the 95th percentile or
 * maximum from the sorted order, and counts the samples above the limit from the top end. Results
 * go to the form fields en50160Value, passValue, noPassValue, fVHarm95Pass and fVHarm100Pass, and
 * bChlExit decides which phases are processed. None of these methods clear the grid; they only
 * append rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;

namespace PQA
{
    public partial class Form_GOST : Form
    {
        #region EN50160

        /// <summary>
        /// Sorts the three phase THD series in place, then adds a row for each phase present in
        /// bChlExit. The row says whether at least 95% of that phase's samples are at or below 8%.
        /// length is taken from thd1 only, so all three arrays must be at least that long, and it
        /// must be at least 1.
        /// </summary>
        private void DealTHDEN50160(float[] thd1, float[] thd2, float[] thd3)
        {

            int length = thd1.Length;
            Array.Sort(thd1);
            Array.Sort(thd2);
            Array.Sort(thd3);
            en50160Value.fTHD95 = new float[3];
            // 1-based 95th-percentile position. For 1008 samples, 1008 × 0.95 = 957.6 rounds to
            // 958, so element 957 is read. Math.Round sends exact halves to the even neighbour,
            // and a length of 0 gives index −1, so the read throws.
            int index = (int)Math.Round((double)(length * 0.95));
            // The percentile is stored for all three phases, even when bChlExit marks a phase as
            // absent.
            en50160Value.fTHD95[0] = thd1[index- 1];
            en50160Value.fTHD95[1] = thd2[index - 1];
            en50160Value.fTHD95[2] = thd3[index - 1];
            float fvalue = 0.0F;
            int num1 = 0;
            int num2 = 0;
            int num3 = 0;
            // The arrays are sorted ascending, so the first and last elements are the minimum and
            // maximum shown in the grid.
            float result_min1 = thd1[0];
            float result_max1 = thd1[length-1];
            float result_min2 = thd2[0];
            float result_max2 = thd2[length - 1];
            float result_min3 = thd3[0];
            float result_max3 = thd3[length - 1];
            // Entries for absent phases stay 0.
            en50160Value.fTHD95Percent = new float[3];
            // THD limit in percent, used for every phase both in the count and in the limit
            // column.
            fvalue = 8.0f;

            #region THD
            if (bChlExit[0])
            {
                // Walks down from the largest sample and stops at the first one at or below the
                // limit. Because the array is sorted, num1 ends as the count of samples strictly
                // above 8.
                for (int index2 = length - 1; index2 >= 0; --index2)
                {
                    if (thd1[index2] <= (double)fvalue)
                        break;
                    ++num1;
                }
                // Share of samples within the limit. With 1008 samples and 40 above 8, (1008 − 40)
                // / 1008 × 100 = 96.03, which passes because it is at least 95.
                en50160Value.fTHD95Percent[0] = (float)(length - num1) / (float)length * 100.0f;
                DevComponents.DotNetBar.SuperGrid.GridRow pRow = this.superGridControl1.PrimaryGrid.NewRow();
                pRow[0].Value = "THD 95% L1";
                // Pass and Fail differ only in text colour; both use the same bold 9pt font.
                if ((double)en50160Value.fTHD95Percent[0] >= 95.0)
                {
                    pRow[1].Value = "Pass";
                    pRow[1].CellStyles.Default.TextColor = Color.Green;
                    pRow[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
                }
                else
                {
                    pRow[1].Value = "Fail";
                    pRow[1].CellStyles.Default.TextColor = Color.Red;
                    pRow[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
                }
                // Columns are label, verdict, limit, within-limit percent, minimum and maximum.
                // Each number is formatted with two decimals and any period is replaced by a
                // comma, so the limit shows as "<= 8,00%".
                pRow[2].Value = (object)("<= " + fvalue.ToString("F2").Replace(".", ",") + "%");
                pRow[3].Value = (object)en50160Value.fTHD95Percent[0].ToString("F2").Replace(".", ",");
                pRow[4].Value = (object)result_min1.ToString("F2").Replace(".", ",");
                pRow[5].Value = (object)result_max1.ToString("F2").Replace(".", ",");
                this.superGridControl1.PrimaryGrid.Rows.Add(pRow);
            }

            // Same steps as for L1, using thd2 and num2.
            if (bChlExit[1])
            {
                for (int index2 = length - 1; index2 >= 0; --index2)
                {
                    if (thd2[index2] <= (double)fvalue)
                        break;
                    ++num2;
                }
                en50160Value.fTHD95Percent[1] = (float)(length - num2) / (float)length * 100.0f;
                DevComponents.DotNetBar.SuperGrid.GridRow pRow = this.superGridControl1.PrimaryGrid.NewRow();

                pRow[0].Value = "THD 95% L2";
                if ((double)en50160Value.fTHD95Percent[1] >= 95.0)
                {
                    pRow[1].Value = "Pass";
                    pRow[1].CellStyles.Default.TextColor = Color.Green;
                    pRow[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
                }
                else
                {
                    pRow[1].Value = "Fail";
                    pRow[1].CellStyles.Default.TextColor = Color.Red;
                    pRow[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
                }
                pRow[2].Value = (object)("<= " + fvalue.ToString("F2").Replace(".", ",") + "%");
                pRow[3].Value = (object)en50160Value.fTHD95Percent[1].ToString("F2").Replace(".", ",");
                pRow[4].Value = (object)result_min2.ToString("F2").Replace(".", ",");
                pRow[5].Value = (object)result_max2.ToString("F2").Replace(".", ",");
                this.superGridControl1.PrimaryGrid.Rows.Add(pRow);
            }
            // Same steps as for L1, using thd3 and num3.
            if (bChlExit[2])
            {
                for (int index2 = length - 1; index2 >= 0; --index2)
                {
                    if (thd3[index2] <= (double)fvalue)
                        break;
                    ++num3;
                }
                en50160Value.fTHD95Percent[2] = (float)(length - num3) / (float)length * 100.0f;
                DevComponents.DotNetBar.SuperGrid.GridRow curRow = this.superGridControl1.PrimaryGrid.NewRow();
                curRow[0].Value = "THD 95% L3";
                if ((double)en50160Value.fTHD95Percent[2] >= 95.0)
                {
                    curRow[1].Value = "Pass";
                    curRow[1].CellStyles.Default.TextColor = Color.Green;
                    curRow[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
                }
                else
                {
                    curRow[1].Value = "Fail";
                    curRow[1].CellStyles.Default.TextColor = Color.Red;
                    curRow[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
                }
                curRow[2].Value = (object)("<= " + fvalue.ToString("F2").Replace(".", ",") + "%");
                curRow[3].Value = (object)en50160Value.fTHD95Percent[2].ToString("F2").Replace(".", ",");
                curRow[4].Value = (object)result_min3.ToString("F2").Replace(".", ",");
                curRow[5].Value = (object)result_max3.ToString("F2").Replace(".", ",");
                this.superGridControl1.PrimaryGrid.Rows.Add(curRow);
            }

            #endregion
        }

        /// <summary>
        /// For each present phase, sorts the 24 series vHarmonic.hV[i, 0..23] in place and reports
        /// harmonic orders 2 to 25 against the per-order limits in fValueEN50160, which needs at
        /// least 24 entries. The 95th percentile and the within-limit percentage of each order go
        /// to en50160Value.
        /// </summary>
        private void DealHarmonicEN50160(VHarmonic vHarmonic)
        {
            float fvalue = 0.0F;
            float fsingle1 = 0.0F;
            List<List<float>> fListVHarm95 = new List<List<float>>();
            en50160Value.fHarmonic95 = new fHarm[3];
            en50160Value.fHarmonic95Percent = new fHarm[3];
            for (int i = 0; i < 3; i++)
            {
                if (bChlExit[i])
                {
                    // -1 remains in this slot unless the summary loop at the end overwrites it.
                    fVHarm95Pass[i] = -1;
                    List<float> list = new List<float>();
                    // fHarmonic95 and fHarmonic95Percent were just replaced by fresh arrays, so an
                    // absent phase keeps a null fl.
                    en50160Value.fHarmonic95[i].fl = new float[24];
                    en50160Value.fHarmonic95Percent[i].fl = new float[24];
                     for (int j = 0; j < 24; j++)
                    {
                        int length = vHarmonic.hV[i, j].Length;
                        Array.Sort(vHarmonic.hV[i, j]);
                        // Same rounded 95% position as in DealTHDEN50160, so every series needs at
                        // least one sample.
                        int index = (int)Math.Round((double)(length * 0.95));
                        en50160Value.fHarmonic95[i].fl[j] = vHarmonic.hV[i, j][index - 1];
                        int num = 0;
                        float result_min = vHarmonic.hV[i, j][0];
                        float result_max = vHarmonic.hV[i, j][length - 1];
                        fsingle1 = fValueEN50160[j];
                        // Counts the samples strictly above this order's limit, starting from the
                        // sorted top end.
                        for (int k = length - 1; k >= 0; --k)
                        {
                            if (vHarmonic.hV[i, j][k] <= fsingle1)
                                break;
                            ++num;
                        }
                        // Percentage of samples within the limit; 95 or more is a pass.
                        fvalue = (float)(length - num) / (float)length * 100.0f;
                        en50160Value.fHarmonic95Percent[i].fl[j] = fvalue;
                        DevComponents.DotNetBar.SuperGrid.GridRow pRow = this.superGridControl1.PrimaryGrid.NewRow();

                        // Gives labels such as "V1 h2 95%": the phase is i + 1 and the harmonic
                        // order is j + 2, so j = 0 is the second harmonic.
                        pRow[0].Value = (object)("V" + (i + 1).ToString() + " h" + (j + 2).ToString() + " 95%");
                        if ((double)fvalue >= 95.0)
                        {
                            pRow[1].Value = "Pass";
                            pRow[1].CellStyles.Default.TextColor = Color.Green;
                            pRow[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
                        }
                        else
                        {
                            pRow[1].Value = "Fail";
                            pRow[1].CellStyles.Default.TextColor = Color.Red;
                            pRow[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
                        }
                        pRow[2].Value = (object)("<= " + fsingle1.ToString("F2").Replace(".", ",") + "%");
                        pRow[3].Value = (object)fvalue.ToString("F2").Replace(".", ",");
                        pRow[4].Value = (object)result_min.ToString("F2").Replace(".", ",");
                        pRow[5].Value = (object)result_max.ToString("F2").Replace(".", ",");
                        this.superGridControl1.PrimaryGrid.Rows.Add(pRow);

                        // Collects each order's within-limit percentage for the summary below.
                        list.Add(fvalue);
                    }
                    fListVHarm95.Add(list);
                }
            }
            // Sorting each collected list ascending puts the lowest order percentage first. That
            // value goes to fVHarm95Pass at the list's position; lists exist only for present
            // phases and are added in phase order.
            int len = fListVHarm95.Count;
            for (int i = 0; i < len; i++)
            {
                if (fListVHarm95[i].Count != 0)
                {
                    fListVHarm95[i].Sort();
                    fVHarm95Pass[i] = fListVHarm95[i][0];
                }
            }
        }


        #endregion

        #region 四项指标

        /// <summary>
        /// Checks 39 harmonic orders (2 to 40) of each present phase in two passes against the
        /// tables selected by standardType. The first pass applies the 95% criterion. The second
        /// applies a 100% criterion, where every sample must be within the limit. Besides the grid
        /// rows, it stores the percentile and maximum in passValue and the share of samples above
        /// each limit in noPassValue.
        /// </summary>
        private void DealHarmonic(VHarmonic vHarmonic)
        {
            float fvalue = 0.0F;
            float fpass95 = 0.0F;
            float fpass100 = 0.0F;
            float fsingle = 0.0F;
            float fsingle1 = 0.0F;
            List<List<float>> fListVHarm95 = new List<List<float>>();
            List<List<float>> fListVHarm100 = new List<List<float>>();
            passValue.fHarmonic95 = new fHarm[3];
            passValue.fHarmonic100 = new fHarm[3];
            noPassValue.fNoHarmonic95 = new fNoHarm[3];
            noPassValue.fNoHarmonic100 = new fNoHarm[3];

            // First pass: the 95% criterion.
            for (int i = 0; i < 3; i++)
            {
                if (bChlExit[i])
                {
                    fVHarm95Pass[i] = -1;
                    List<float> list = new List<float>();
                    passValue.fHarmonic95[i].fl = new float[39];
                    noPassValue.fNoHarmonic95[i].f2 = new float[39];
                    for (int j = 0; j < 39; j++)
                    {
                        int length = vHarmonic.hV[i, j].Length;
                        Array.Sort(vHarmonic.hV[i, j]);
                        int index = (int)Math.Round((double)(length * 0.95));
                        // 95th percentile from the sorted series, using the same rounded position
                        // as the EN50160 methods.
                        passValue.fHarmonic95[i].fl[j] = vHarmonic.hV[i, j][index - 1];
                        int num = 0;
                        float result_min = vHarmonic.hV[i, j][0];
                        float result_max = vHarmonic.hV[i, j][length - 1];

                        // standardType 1 to 4 picks the limit table. Any other value leaves
                        // fsingle1 at the last limit assigned in this call, or at 0 if none was
                        // assigned.
                        if (standardType == 1)
                        {
                            fsingle1 = type1Value95[j];
                        }
                        else if (standardType == 2)
                        {
                            fsingle1 = type2Value95[j];
                        }
                        else if (standardType == 3)
                        {
                            fsingle1 = type3Value95[j];
                        }
                        else if (standardType == 4)
                        {
                            fsingle1 = type4Value95[j];
                        }
                        for (int k = length - 1; k >= 0; --k)
                        {
                            if (vHarmonic.hV[i, j][k] <= fsingle1)
                                break;
                            ++num;
                        }
                        // fvalue is the within-limit share and decides the verdict. fpass95,
                        // despite its name, is the share above the limit, and that is what
                        // noPassValue stores. With 1008 samples and 10 above the limit, fvalue =
                        // 99.01 and fpass95 = 0.99.
                        fvalue = (float)(length - num) / (float)length * 100.0f;
                        fpass95 = (float) num / (float) length * 100.0f;
                        noPassValue.fNoHarmonic95[i].f2[j] = fpass95;
                        DevComponents.DotNetBar.SuperGrid.GridRow pRow = this.superGridControl1.PrimaryGrid.NewRow();

                        pRow[0].Value = (object)("V" + (i + 1).ToString() + " h" + (j + 2).ToString() + " 95%");
                        if ((double)fvalue >= 95.0)
                        {
                            pRow[1].Value = "Pass";
                            pRow[1].CellStyles.Default.TextColor = Color.Green;
                            pRow[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
                        }
                        else
                        {
                            pRow[1].Value = "Fail";
                            pRow[1].CellStyles.Default.TextColor = Color.Red;
                            pRow[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
                        }
                        pRow[2].Value = (object)("<= " + fsingle1.ToString("F2").Replace(".", ",") + "%");
                        pRow[3].Value = (object)fvalue.ToString("F2").Replace(".", ",");
                        pRow[4].Value = (object)result_min.ToString("F2").Replace(".", ",");
                        pRow[5].Value = (object)result_max.ToString("F2").Replace(".", ",");
                        this.superGridControl1.PrimaryGrid.Rows.Add(pRow);

                        list.Add(fvalue);
                    }
                    fListVHarm95.Add(list);
                }
            }

            // Keeps the lowest within-limit percentage of each collected list, as
            // DealHarmonicEN50160 does.
            int len1 = fListVHarm95.Count;
            for (int i = 0; i < len1; i++)
            {
                if (fListVHarm95[i].Count != 0)
                {
                    fListVHarm95[i].Sort();
                    fVHarm95Pass[i] = fListVHarm95[i][0];
                }

            }

            // Second pass: the 100% criterion over the same series, which are already sorted from
            // the first pass.
            for (int i = 0; i < 3; i++)
            {
                if (bChlExit[i])
                {
                    fVHarm100Pass[i] = -1;
                    List<float> list = new List<float>();
                    passValue.fHarmonic100[i].fl = new float[39];
                    noPassValue.fNoHarmonic100[i].f2 = new float[39];
                    for (int j = 0; j < 39; j++)
                    {
                        int length = vHarmonic.hV[i, j].Length;
                        Array.Sort(vHarmonic.hV[i, j]);
                        // The value stored for the 100% criterion is the maximum sample.
                        passValue.fHarmonic100[i].fl[j] = vHarmonic.hV[i, j][length - 1];
                        int num = 0;
                        float result_min = vHarmonic.hV[i, j][0];
                        float result_max = vHarmonic.hV[i, j][length - 1];

                        // Same table choice as in the first pass, but using the 100% tables;
                        // fsingle carries over in the same way for other standardType values.
                        if (standardType == 1)
                        {
                            fsingle = type1Value100[j];
                        }
                        else if (standardType == 2)
                        {
                            fsingle = type2Value100[j];
                        }
                        else if (standardType == 3)
                        {
                            fsingle = type3Value100[j];
                        }
                        else if (standardType == 4)
                        {
                            fsingle = type4Value100[j];
                        }
                        for (int k = length - 1; k >= 0; --k)
                        {
                            if(vHarmonic.hV[i, j][k] <= fsingle)
                                break;
                            ++num;
                        }
                        // Here the names swap roles: fpass100 is the within-limit share and fvalue
                        // is the share above the limit. fpass100 reaches exactly 100 only when num
                        // is 0, because length / length is exactly 1. So a single sample above the
                        // limit fails the row; for example, 1 of 1008 gives 99.90.
                        fpass100 = (float)(length - num) / (float)length * 100.0f;
                        fvalue = (float)num / (float)length * 100.0f;
                        noPassValue.fNoHarmonic100[i].f2[j] = fvalue;
                        DevComponents.DotNetBar.SuperGrid.GridRow pRow = this.superGridControl1.PrimaryGrid.NewRow();

                        pRow[0].Value = (object)("V" + (i + 1).ToString() + " h" + (j + 2).ToString() + " 100%");
                        if ((double)fpass100 >= 100.0)
                        {
                            pRow[1].Value = "Pass";
                            pRow[1].CellStyles.Default.TextColor = Color.Green;
                            pRow[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
                        }
                        else
                        {
                            pRow[1].Value = "Fail";
                            pRow[1].CellStyles.Default.TextColor = Color.Red;
                            pRow[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
                        }
                        pRow[2].Value = (object)("<= " + fsingle.ToString("F2").Replace(".", ",") + "%");
                        pRow[3].Value = (object)fpass100.ToString("F2").Replace(".", ",");
                        pRow[4].Value = (object)result_min.ToString("F2").Replace(".", ",");
                        pRow[5].Value = (object)result_max.ToString("F2").Replace(".", ",");
                        this.superGridControl1.PrimaryGrid.Rows.Add(pRow);

                        // The list collects within-limit shares, so its smallest entry is the
                        // worst order for that phase.
                        list.Add(fpass100);
                    }
                    fListVHarm100.Add(list);
                }
            }
            // The lowest 100% within-limit percentage of each collected list goes to
            // fVHarm100Pass.
            int len2 = fListVHarm100.Count;
            for (int i = 0; i < len2; i++)
            {
                if (fListVHarm100[i].Count != 0)
                {
                    fListVHarm100[i].Sort();
                    fVHarm100Pass[i] = fListVHarm100[i][0];
                }
            }

        }

        /// <summary>
        /// Records only the maximum of each of the 39 interharmonic series per present phase,
        /// sorting each series in place. It adds no grid rows and applies no limits.
        /// </summary>
        private void DealInterHarmonic(VInterHarmonic vInterHarmonic)
        {
            passValue.fInHarmonic100 = new fHarm[3];
            for (int i = 0; i < 3; i++)
            {
                // fl is allocated for all three phases, so an absent phase reads as 39 zeros
                // rather than null.
                passValue.fInHarmonic100[i].fl = new float[39];
                if (bChlExit[i])
                {
                    for (int j = 0; j < 39; j++)
                    {
                        int length = vInterHarmonic.hVInter[i, j].Length;
                        Array.Sort(vInterHarmonic.hVInter[i, j]);
                        // The last element of the sorted series is its maximum; an empty series
                        // would throw here.
                        passValue.fInHarmonic100[i].fl[j] = vInterHarmonic.hVInter[i, j][length - 1];
                    }
                }
            }
        }

        #endregion
    }
}
