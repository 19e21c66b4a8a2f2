/*
 * Checks measured zero-sequence unbalance and per-phase THD sample sets against fixed limits, and
 * appends one Pass/Fail row per check to superGridControl1's primary grid. Each method sorts its
 * arrays in place, records the value at the rounded 95% position and the maximum into passValue,
 * then counts the samples above a limit by scanning down from the top of the sorted data. The
 * share of samples at or below the limit decides the row's verdict and is stored in per-check
 * fields, with the exceeding share stored beside it. Rows are added in call order, so the order in
 * which DealVZERO and DealTHD are called sets where their rows appear.
 */
namespace PQA
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.SuperGrid;
    using DevComponents.DotNetBar.SuperGrid.Style;
    using System;
    using System.Drawing;

    public partial class Form_GOST : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds the K0U 95% and K0U 100% rows from unbalance samples, using fixed limits of 2 and
        /// 4. It expects a non-empty array, because an empty one makes the index num2 - 1 negative.
        /// The caller's array is also left sorted.
        /// </summary>
        private void DealVZERO(float[] unbalance)
        {
            int length = unbalance.Length;
            // Ascending order lets each counting loop stop at the first value that is not above
            // the limit, and lets the first and last elements serve as the minimum and maximum.
            Array.Sort<float>(unbalance);
            // One-based position of the 95% value. For 1008 samples, 957.6 rounds to 958, so index
            // 957 is read. For a single sample it rounds to 1, which gives index 0.
            int num2 = (int) Math.Round((double) (length * 0.95));
            this.passValue.fVZERO_Unbalance95 = unbalance[num2 - 1];
            this.passValue.fVZERO_Unbalance100 = unbalance[length - 1];
            float num3 = 0f;
            float num4 = 0f;
            int num5 = 0;
            int num6 = 0;
            // Sample minimum and maximum, shown in columns 4 and 5 of both rows.
            float num7 = unbalance[0];
            float num8 = unbalance[length - 1];
            num3 = 2f;
            // Counts samples strictly above the limit of 2. Because the array is sorted, the first
            // value at or below the limit ends the scan, and every value below it also complies.
            // If no sample is above the limit, num5 stays 0.
            for (int i = length - 1; i >= 0; i--)
            {
                if (unbalance[i] <= num3)
                {
                    break;
                }
                num5++;
            }
            // Share of samples within the limit. For example, 200 samples with 12 above give (188
            // / 200) * 100 = 94, which fails the 95 threshold below.
            float num11 = ((length - num5) / ((float) length)) * 100f;
            GridRow row = this.superGridControl1.PrimaryGrid.NewRow();
            row[0].Value = "K0U 95%";
            // The 95% check passes when at least 95 percent of samples are within the limit. It
            // does not test the stored 95% value itself.
            if (num11 >= 95f)
            {
                row[1].Value = "Pass";
                row[1].CellStyles.Default.TextColor = Color.Green;
                row[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            }
            else
            {
                row[1].Value = "Fail";
                row[1].CellStyles.Default.TextColor = Color.Red;
                row[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            }
            // Columns are 0 check name, 1 verdict, 2 limit text, 3 within-limit share, 4 minimum
            // and 5 maximum. Replace turns the point produced by F2 formatting into a comma; under
            // a culture that already prints a comma, nothing changes.
            row[2].Value = "<= " + num3.ToString("F2").Replace(".", ",") + "%";
            row[3].Value = num11.ToString("F2").Replace(".", ",");
            row[4].Value = num7.ToString("F2").Replace(".", ",");
            row[5].Value = num8.ToString("F2").Replace(".", ",");
            this.superGridControl1.PrimaryGrid.Rows.Add(row);
            this.fVZERO95Pass = num11;
            // The complement of num11, which is the exceeding share. It is 6 in the 200-sample
            // example.
            this.noPassValue.fNoVZERO_Unbalance95 = (((float) num5) / ((float) length)) * 100f;
            num4 = 4f;
            // Repeats the downward scan against the limit of 4 with its own counter, so the 95%
            // count is not reused.
            for (int j = length - 1; j >= 0; j--)
            {
                if (unbalance[j] <= num4)
                {
                    break;
                }
                num6++;
            }
            float num14 = ((length - num6) / ((float) length)) * 100f;
            float num15 = (((float) num6) / ((float) length)) * 100f;
            row = this.superGridControl1.PrimaryGrid.NewRow();
            row[0].Value = "K0U 100%";
            // The exact comparison works because, when num6 is 0, the expression is length /
            // length * 100, which is exactly 100. A single sample above 4 fails this row.
            if (num14 == 100f)
            {
                row[1].Value = "Pass";
                row[1].CellStyles.Default.TextColor = Color.Green;
                row[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            }
            else
            {
                row[1].Value = "Fail";
                row[1].CellStyles.Default.TextColor = Color.Red;
                row[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            }
            row[2].Value = "<= " + num4.ToString("F2").Replace(".", ",") + "%";
            row[3].Value = num14.ToString("F2").Replace(".", ",");
            row[4].Value = num7.ToString("F2").Replace(".", ",");
            row[5].Value = num8.ToString("F2").Replace(".", ",");
            this.superGridControl1.PrimaryGrid.Rows.Add(row);
            this.fVZERO100Pass = num14;
            this.noPassValue.fNoVZERO_Unbalance100 = num15;
        }

        /// <summary>
        /// Produces six rows from three phase THD arrays: L1 to L3 for the 95% check, then L1 to L3
        /// for the 100% check. length comes from thd1 only, so thd2 and thd3 must hold at least
        /// that many samples. All three arrays are sorted in place.
        /// </summary>
        private void DealTHD(float[] thd1, float[] thd2, float[] thd3)
        {
            int length = thd1.Length;
            Array.Sort<float>(thd1);
            Array.Sort<float>(thd2);
            Array.Sort<float>(thd3);
            this.passValue.fTHD95 = new float[3];
            this.passValue.fTHD100 = new float[3];
            // The 95% value and the maximum are recorded for all three phases, including phases
            // whose rows bChlExit later skips.
            int num2 = (int) Math.Round((double) (length * 0.95));
            this.passValue.fTHD95[0] = thd1[num2 - 1];
            this.passValue.fTHD95[1] = thd2[num2 - 1];
            this.passValue.fTHD95[2] = thd3[num2 - 1];
            this.passValue.fTHD100[0] = thd1[length - 1];
            this.passValue.fTHD100[1] = thd2[length - 1];
            this.passValue.fTHD100[2] = thd3[length - 1];
            float num3 = 0f;
            float num4 = 0f;
            int num5 = 0;
            int num6 = 0;
            int num7 = 0;
            int num8 = 0;
            int num9 = 0;
            int num10 = 0;
            // Per-phase minimum and maximum after sorting. Each pair is reused by both the 95% row
            // and the 100% row of its phase.
            float num11 = thd1[0];
            float num12 = thd1[length - 1];
            float num13 = thd2[0];
            float num14 = thd2[length - 1];
            float num15 = thd3[0];
            float num16 = thd3[length - 1];
            // standardType 1 to 4 selects a 95% limit of 8, 5, 4 or 2. Any other value leaves the
            // limit at 0, so every positive sample counts as exceeding.
            if (this.standardType == 1)
            {
                num3 = 8f;
            }
            else if (this.standardType == 2)
            {
                num3 = 5f;
            }
            else if (this.standardType == 3)
            {
                num3 = 4f;
            }
            else if (this.standardType == 4)
            {
                num3 = 2f;
            }
            // bChlExit gates each phase. A skipped phase adds no row and leaves its fVTHD95Pass
            // and fVTHD95NoPass entries unchanged.
            if (this.bChlExit[0])
            {
                int num17;
                // Counts phase 1 samples above num3, starting from the top of the sorted array and
                // stopping at the first compliant value.
                for (num17 = length - 1; num17 >= 0; num17--)
                {
                    if (thd1[num17] <= num3)
                    {
                        break;
                    }
                    num5++;
                }
                // Within-limit share. With a limit of 5 and 3 of 40 samples above it, (37 / 40) *
                // 100 = 92.5, which is a Fail.
                float num18 = ((length - num5) / ((float) length)) * 100f;
                GridRow row = this.superGridControl1.PrimaryGrid.NewRow();
                row[0].Value = "KU 95% L1";
                if (num18 >= 95f)
                {
                    row[1].Value = "Pass";
                    row[1].CellStyles.Default.TextColor = Color.Green;
                    row[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
                }
                else
                {
                    row[1].Value = "Fail";
                    row[1].CellStyles.Default.TextColor = Color.Red;
                    row[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
                }
                row[2].Value = "<= " + num3.ToString("F2").Replace(".", ",") + "%";
                row[3].Value = num18.ToString("F2").Replace(".", ",");
                row[4].Value = num11.ToString("F2").Replace(".", ",");
                row[5].Value = num12.ToString("F2").Replace(".", ",");
                this.superGridControl1.PrimaryGrid.Rows.Add(row);
                this.fVTHD95Pass[0] = num18;
                this.fVTHD95NoPass[0] = (((float) num5) / ((float) length)) * 100f;
            }
            // Phase 2 repeats the phase 1 steps using thd2, its own counter num6, and num13 and
            // num14 as its minimum and maximum.
            if (this.bChlExit[1])
            {
                for (int num17 = length - 1; num17 >= 0; num17--)
                {
                    if (thd2[num17] <= num3)
                    {
                        break;
                    }
                    num6++;
                }
                float num19 = ((length - num6) / ((float) length)) * 100f;
                GridRow row2 = this.superGridControl1.PrimaryGrid.NewRow();
                row2[0].Value = "KU 95% L2";
                if (num19 >= 95f)
                {
                    row2[1].Value = "Pass";
                    row2[1].CellStyles.Default.TextColor = Color.Green;
                    row2[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
                }
                else
                {
                    row2[1].Value = "Fail";
                    row2[1].CellStyles.Default.TextColor = Color.Red;
                    row2[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
                }
                row2[2].Value = "<= " + num3.ToString("F2").Replace(".", ",") + "%";
                row2[3].Value = num19.ToString("F2").Replace(".", ",");
                row2[4].Value = num13.ToString("F2").Replace(".", ",");
                row2[5].Value = num14.ToString("F2").Replace(".", ",");
                this.superGridControl1.PrimaryGrid.Rows.Add(row2);
                this.fVTHD95Pass[1] = num19;
                this.fVTHD95NoPass[1] = (((float) num6) / ((float) length)) * 100f;
            }
            // Phase 3 uses thd3, the counter num7, and num15 and num16 as its minimum and maximum.
            if (this.bChlExit[2])
            {
                for (int num17 = length - 1; num17 >= 0; num17--)
                {
                    if (thd3[num17] <= num3)
                    {
                        break;
                    }
                    num7++;
                }
                float num20 = ((length - num7) / ((float) length)) * 100f;
                GridRow row3 = this.superGridControl1.PrimaryGrid.NewRow();
                row3[0].Value = "KU 95% L3";
                if (num20 >= 95f)
                {
                    row3[1].Value = "Pass";
                    row3[1].CellStyles.Default.TextColor = Color.Green;
                    row3[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
                }
                else
                {
                    row3[1].Value = "Fail";
                    row3[1].CellStyles.Default.TextColor = Color.Red;
                    row3[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
                }
                row3[2].Value = "<= " + num3.ToString("F2").Replace(".", ",") + "%";
                row3[3].Value = num20.ToString("F2").Replace(".", ",");
                row3[4].Value = num15.ToString("F2").Replace(".", ",");
                row3[5].Value = num16.ToString("F2").Replace(".", ",");
                this.superGridControl1.PrimaryGrid.Rows.Add(row3);
                this.fVTHD95Pass[2] = num20;
                this.fVTHD95NoPass[2] = (((float) num7) / ((float) length)) * 100f;
            }
            // The 100% limits pair with the 95% ones: 12, 8, 6 or 3 for standardType 1 to 4, and 0
            // for any other value.
            if (this.standardType == 1)
            {
                num4 = 12f;
            }
            else if (this.standardType == 2)
            {
                num4 = 8f;
            }
            else if (this.standardType == 3)
            {
                num4 = 6f;
            }
            else if (this.standardType == 4)
            {
                num4 = 3f;
            }
            // A second pass over phase 1 against num4, using a fresh counter num8, because num5
            // counted against the smaller 95% limit.
            if (this.bChlExit[0])
            {
                for (int num17 = length - 1; num17 >= 0; num17--)
                {
                    if (thd1[num17] <= num4)
                    {
                        break;
                    }
                    num8++;
                }
                float num21 = ((length - num8) / ((float) length)) * 100f;
                float num22 = (((float) num8) / ((float) length)) * 100f;
                GridRow row4 = this.superGridControl1.PrimaryGrid.NewRow();
                row4[0].Value = "KU 100% L1";
                // Passing needs num21 to reach 100. That happens only when num8 is 0, meaning the
                // phase maximum is at or below num4.
                if (num21 >= 100f)
                {
                    row4[1].Value = "Pass";
                    row4[1].CellStyles.Default.TextColor = Color.Green;
                    row4[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
                }
                else
                {
                    row4[1].Value = "Fail";
                    row4[1].CellStyles.Default.TextColor = Color.Red;
                    row4[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
                }
                row4[2].Value = "<= " + num4.ToString("F2").Replace(".", ",") + "%";
                row4[3].Value = num21.ToString("F2").Replace(".", ",");
                row4[4].Value = num11.ToString("F2").Replace(".", ",");
                row4[5].Value = num12.ToString("F2").Replace(".", ",");
                this.superGridControl1.PrimaryGrid.Rows.Add(row4);
                this.fVTHD100Pass[0] = num21;
                this.fVTHD100NoPass[0] = num22;
            }
            // The phase 2 100% check uses the counter num9. Its results go into index 1 of
            // fVTHD100Pass and fVTHD100NoPass.
            if (this.bChlExit[1])
            {
                for (int num17 = length - 1; num17 >= 0; num17--)
                {
                    if (thd2[num17] <= num4)
                    {
                        break;
                    }
                    num9++;
                }
                float num23 = ((length - num9) / ((float) length)) * 100f;
                float num24 = (((float) num9) / ((float) length)) * 100f;
                GridRow row5 = this.superGridControl1.PrimaryGrid.NewRow();
                row5[0].Value = "KU 100% L2";
                if (num23 >= 100f)
                {
                    row5[1].Value = "Pass";
                    row5[1].CellStyles.Default.TextColor = Color.Green;
                    row5[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
                }
                else
                {
                    row5[1].Value = "Fail";
                    row5[1].CellStyles.Default.TextColor = Color.Red;
                    row5[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
                }
                row5[2].Value = "<= " + num4.ToString("F2").Replace(".", ",") + "%";
                row5[3].Value = num23.ToString("F2").Replace(".", ",");
                row5[4].Value = num13.ToString("F2").Replace(".", ",");
                row5[5].Value = num14.ToString("F2").Replace(".", ",");
                this.superGridControl1.PrimaryGrid.Rows.Add(row5);
                this.fVTHD100Pass[1] = num23;
                this.fVTHD100NoPass[1] = num24;
            }
            // The phase 3 100% check uses the counter num10 and fills index 2 of the 100% arrays.
            // It is the last row this method adds.
            if (this.bChlExit[2])
            {
                for (int num17 = length - 1; num17 >= 0; num17--)
                {
                    if (thd3[num17] <= num4)
                    {
                        break;
                    }
                    num10++;
                }
                float num25 = ((length - num10) / ((float) length)) * 100f;
                float num26 = (((float) num10) / ((float) length)) * 100f;
                GridRow row6 = this.superGridControl1.PrimaryGrid.NewRow();
                row6[0].Value = "KU 100% L3";
                if (num25 >= 100f)
                {
                    row6[1].Value = "Pass";
                    row6[1].CellStyles.Default.TextColor = Color.Green;
                    row6[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
                }
                else
                {
                    row6[1].Value = "Fail";
                    row6[1].CellStyles.Default.TextColor = Color.Red;
                    row6[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
                }
                row6[2].Value = "<= " + num4.ToString("F2").Replace(".", ",") + "%";
                row6[3].Value = num25.ToString("F2").Replace(".", ",");
                row6[4].Value = num15.ToString("F2").Replace(".", ",");
                row6[5].Value = num16.ToString("F2").Replace(".", ",");
                this.superGridControl1.PrimaryGrid.Rows.Add(row6);
                this.fVTHD100Pass[2] = num25;
                this.fVTHD100NoPass[2] = num26;
            }
        }
    }
}
