/*
 * Checks measured frequency and three-phase voltage samples against fixed percentage bands around
 * the nominal values Form_GOST.fFreq and Form_GOST.fVolt, and adds one result row per check to
 * superGridControl1's primary grid. Both methods sort their input arrays in place, take the
 * minimum and maximum from the two ends, and count out-of-band samples by walking inward from each
 * end until they reach the first in-band value. Results are also written to shared state:
 * en50160Value for frequency, and passValue, noPassValue and fVRMS100Pass for voltage. Each grid
 * row holds a label, a coloured Pass/Fail cell, the limit text, the in-band percentage, and the
 * minimum and maximum, with decimal points shown as commas.
 */
using PQA;
using System;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;
using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.Views.ViewXY;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;

namespace PQA
{
    public partial class Form_GOST : Form
    {
        /// <summary>
        /// Runs two frequency checks and adds a grid row for each. The ±1% band needs at least
        /// 99.5% of samples inside it, and the −6%/+4% band needs all of them. The array must hold
        /// at least one sample: freq[0] throws on an empty array, and a zero count would also
        /// divide by zero below.
        /// </summary>
        private void DealFrequencyEN50160(float[] freq)
        {
            // If the method throws on an empty array further down, these two stay zero instead of
            // keeping a result from an earlier call.
            en50160Value.fFreq995Percent = 0f;
            en50160Value.fFreq100Percent = 0f;
            float rangeMin = 0f;
            float rangeMax = 0f;
            float nominal = 0f;
            float lowerPercent = 0f;
            float upperPercent = 0f;
            int count = freq.Length;
            // Sorting reorders the caller's array. The min/max reads, the percentile indexes and
            // the inward-walking counts all depend on ascending order.
            Array.Sort<float>(freq);
            en50160Value.fFreqMin = freq[0];
            en50160Value.fFreqMax = freq[count - 1];
            // Rank of the 99.5th percentile, for example 1000 samples give 995, so fFreq995 is
            // freq[994] and fFreq5 is freq[4]. Up to 100 samples round to index == count; Math.Max
            // then keeps the fFreq5 index at 0.
            int index = (int)Math.Round((double)count * 0.995);
            en50160Value.fFreq995 = freq[index - 1];
            en50160Value.fFreq5 = freq[Math.Max(count - index - 1, 0)];
            // This row is filled only after the ±1% band is computed. The second check creates its
            // own row.
            GridRow dataSource = this.superGridControl1.PrimaryGrid.NewRow();
            nominal = Form_GOST.fFreq;
            lowerPercent = -1f;
            upperPercent = 1f;
            // With a nominal of 50 Hz and −1/+1 percent, the band is 49.5 to 50.5 Hz.
            rangeMin = nominal + nominal * lowerPercent * 0.01f;
            rangeMax = nominal + nominal * upperPercent * 0.01f;
            en50160Value.fFreqRange995Min = rangeMin;
            en50160Value.fFreqRange995Max = rangeMax;
            int outCount = 0;
            // Because the array is sorted, samples below rangeMin form a prefix and samples above
            // rangeMax form a suffix. Each loop therefore stops at the first in-band value, and
            // the two loops cannot count the same sample while rangeMin is below rangeMax.
            for (index = 0; index < count && freq[index] < rangeMin; index++)
            {
                outCount++;
            }
            for (index = count - 1; index >= 0 && freq[index] > rangeMax; index--)
            {
                outCount++;
            }
            // For example, 1000 samples with 3 outside the band give (1000 - 3) / 1000 * 100 =
            // 99.7 percent.
            en50160Value.fFreq995Percent = (float)(count - outCount) / (float)count * 100f;
            dataSource[0].Value = "Frequency Hz 99.5%";
            // A pass needs at least 99.5 percent of samples inside the ±1% band, so the 99.7
            // example passes and 99.4 would fail.
            if (en50160Value.fFreq995Percent >= 99.5f)
            {
                dataSource[1].Value = "Pass";
                dataSource[1].CellStyles.Default.TextColor = Color.Green;
                // Both branches set the same bold font. Only the text and the colour differ.
                dataSource[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            }
            else
            {
                dataSource[1].Value = "Fail";
                dataSource[1].CellStyles.Default.TextColor = Color.Red;
                dataSource[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            }
            // F2 gives two decimals and each point becomes a comma, so this reads ">= -1,00%, <=
            // +1,00%".
            dataSource[2].Value = ">= " + lowerPercent.ToString("F2").Replace(".", ",") + "%, <= +" + upperPercent.ToString("F2").Replace(".", ",") + "%";
            dataSource[3].Value = en50160Value.fFreq995Percent.ToString("F2").Replace(".", ",");
            dataSource[4].Value = en50160Value.fFreqMin.ToString("F2").Replace(".", ",");
            dataSource[5].Value = en50160Value.fFreqMax.ToString("F2").Replace(".", ",");
            this.superGridControl1.PrimaryGrid.Rows.Add(dataSource);
            // The second band runs from −6% to +4% and reuses the same sorted array. With 50 Hz it
            // spans 47 to 52 Hz.
            lowerPercent = -6f;
            upperPercent = 4f;
            rangeMin = nominal + nominal * lowerPercent * 0.01f;
            rangeMax = nominal + nominal * upperPercent * 0.01f;
            en50160Value.fFreqRange100Min = rangeMin;
            en50160Value.fFreqRange100Max = rangeMax;
            // The counter has to be reset here because it still holds the ±1% result.
            outCount = 0;
            for (index = 0; index < count && freq[index] < rangeMin; index++)
            {
                outCount++;
            }
            for (index = count - 1; index >= 0 && freq[index] > rangeMax; index--)
            {
                outCount++;
            }
            en50160Value.fFreq100Percent = (float)(count - outCount) / (float)count * 100f;
            dataSource = this.superGridControl1.PrimaryGrid.NewRow();
            dataSource[0].Value = "Frequency Hz 100%";
            // The exact comparison works because a zero outCount makes count / count exactly 1,
            // and 1 * 100 is exactly 100. A single out-of-band sample fails this check.
            if (en50160Value.fFreq100Percent == 100f)
            {
                dataSource[1].Value = "Pass";
                dataSource[1].CellStyles.Default.TextColor = Color.Green;
                dataSource[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            }
            else
            {
                dataSource[1].Value = "Fail";
                dataSource[1].CellStyles.Default.TextColor = Color.Red;
                dataSource[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            }
            dataSource[2].Value = ">= " + lowerPercent.ToString("F2").Replace(".", ",") + "%, <= +" + upperPercent.ToString("F2").Replace(".", ",") + "%";
            dataSource[3].Value = en50160Value.fFreq100Percent.ToString("F2").Replace(".", ",");
            // Min and max are the same overall extremes already shown in the first row.
            dataSource[4].Value = en50160Value.fFreqMin.ToString("F2").Replace(".", ",");
            dataSource[5].Value = en50160Value.fFreqMax.ToString("F2").Replace(".", ",");
            this.superGridControl1.PrimaryGrid.Rows.Add(dataSource);
        }

        /// <summary>
        /// Checks each of three voltage phases against ±10% of Form_GOST.fVolt, requiring every
        /// sample to be in band, and records minimum and maximum deviation percentages for all
        /// three phases. All three arrays must be non-empty even for disabled channels, because
        /// their first and last elements are read before the bChlExit checks.
        /// </summary>
        private void DealVolt(float[] volt1, float[] volt2, float[] volt3)
        {
            // These arrays are new on every call. A phase whose bChlExit entry is false therefore
            // keeps 0 in fVRMS100Pass, passValue.fRMS100Percent and noPassValue.fNoRMS100Percent.
            this.fVRMS95Pass = new float[3];
            this.fVRMS100Pass = new float[3];
            int count1 = volt1.Length;
            int count2 = volt2.Length;
            int count3 = volt3.Length;
            Array.Sort<float>(volt1);
            Array.Sort<float>(volt2);
            Array.Sort<float>(volt3);
            this.passValue.fRMS100Percent = new float[3];
            this.noPassValue.fNoRMS100Percent = new float[3];
            float nominal = 0f;
            float lowerPercent = 0f;
            float upperPercent = 0f;
            float rangeMin = 0f;
            float rangeMax = 0f;
            int outCount1 = 0;
            int outCount2 = 0;
            int outCount3 = 0;
            float min1 = volt1[0];
            float max1 = volt1[count1 - 1];
            float min2 = volt2[0];
            float max2 = volt2[count2 - 1];
            float min3 = volt3[0];
            float max3 = volt3[count3 - 1];
            // This is the deviation of the lowest sample from nominal as a negative percentage, or
            // 0 if no sample is below nominal. With fVolt 230 and a minimum of 220 it is (220 -
            // 230) / 230 * 100 ≈ -4.35.
            if (min1 < Form_GOST.fVolt)
            {
                this.passValue.fVolt1MinPercent = (min1 - Form_GOST.fVolt) / Form_GOST.fVolt * 100f;
            }
            else
            {
                this.passValue.fVolt1MinPercent = 0f;
            }
            // This is the positive deviation of the highest sample, for example about 4.35 for a
            // maximum of 240 against 230. It is 0 when no sample exceeds nominal.
            if (max1 > Form_GOST.fVolt)
            {
                this.passValue.fVolt1MaxPercent = (max1 - Form_GOST.fVolt) / Form_GOST.fVolt * 100f;
            }
            else
            {
                this.passValue.fVolt1MaxPercent = 0f;
            }
            // Phases 2 and 3 apply the same rule to their own extremes, and these percentages are
            // set whether or not the channel is enabled.
            if (min2 < Form_GOST.fVolt)
            {
                this.passValue.fVolt2MinPercent = (min2 - Form_GOST.fVolt) / Form_GOST.fVolt * 100f;
            }
            else
            {
                this.passValue.fVolt2MinPercent = 0f;
            }
            if (max2 > Form_GOST.fVolt)
            {
                this.passValue.fVolt2MaxPercent = (max2 - Form_GOST.fVolt) / Form_GOST.fVolt * 100f;
            }
            else
            {
                this.passValue.fVolt2MaxPercent = 0f;
            }
            if (min3 < Form_GOST.fVolt)
            {
                this.passValue.fVolt3MinPercent = (min3 - Form_GOST.fVolt) / Form_GOST.fVolt * 100f;
            }
            else
            {
                this.passValue.fVolt3MinPercent = 0f;
            }
            if (max3 > Form_GOST.fVolt)
            {
                this.passValue.fVolt3MaxPercent = (max3 - Form_GOST.fVolt) / Form_GOST.fVolt * 100f;
            }
            else
            {
                this.passValue.fVolt3MaxPercent = 0f;
            }
            nominal = Form_GOST.fVolt;
            lowerPercent = -10f;
            upperPercent = 10f;
            // With fVolt 230, the ±10% band is 207 to 253 V. The same band serves all three
            // phases.
            rangeMin = nominal + nominal * lowerPercent * 0.01f;
            rangeMax = nominal + nominal * upperPercent * 0.01f;
            // bChlExit controls only the band count, the grid row and the result array entries for
            // that phase. The deviation percentages above are already set.
            if (this.bChlExit[0])
            {
                int index;
                // This is the same prefix/suffix counting as the frequency check and relies on the
                // sort done earlier.
                for (index = 0; index < count1 && volt1[index] < rangeMin; index++)
                {
                    outCount1++;
                }
                for (index = count1 - 1; index >= 0 && volt1[index] > rangeMax; index--)
                {
                    outCount1++;
                }
                // passPercent and failPercent add up to 100. For example, 600 samples with 6
                // outside give 99.0 and 1.0.
                float passPercent = (float)(count1 - outCount1) / (float)count1 * 100f;
                float failPercent = (float)outCount1 / (float)count1 * 100f;
                GridRow dataSource = this.superGridControl1.PrimaryGrid.NewRow();
                dataSource[0].Value = "напряжение100% L1";
                // Any sample outside ±10% fails the phase, because passPercent reaches 100 only
                // when outCount1 is zero.
                if (passPercent >= 100f)
                {
                    dataSource[1].Value = "Pass";
                    dataSource[1].CellStyles.Default.TextColor = Color.Green;
                    dataSource[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
                }
                else
                {
                    dataSource[1].Value = "Fail";
                    dataSource[1].CellStyles.Default.TextColor = Color.Red;
                    dataSource[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
                }
                dataSource[2].Value = ">= " + lowerPercent.ToString("F2").Replace(".", ",") + "%, <= +" + upperPercent.ToString("F2").Replace(".", ",") + "%";
                dataSource[3].Value = passPercent.ToString("F2").Replace(".", ",");
                // The row shows min and max in volts, not the deviation percentages stored in
                // passValue.
                dataSource[4].Value = min1.ToString("F2").Replace(".", ",");
                dataSource[5].Value = max1.ToString("F2").Replace(".", ",");
                this.superGridControl1.PrimaryGrid.Rows.Add(dataSource);
                // The pass percentage goes into both fVRMS100Pass and passValue, and the fail
                // percentage into noPassValue. All three use index 0 for L1.
                this.fVRMS100Pass[0] = passPercent;
                this.passValue.fRMS100Percent[0] = passPercent;
                this.noPassValue.fNoRMS100Percent[0] = failPercent;
            }
            // Phase L2 matches L1 but uses volt2, its own counter and result index 1.
            if (this.bChlExit[1])
            {
                int index;
                for (index = 0; index < count2 && volt2[index] < rangeMin; index++)
                {
                    outCount2++;
                }
                for (index = count2 - 1; index >= 0 && volt2[index] > rangeMax; index--)
                {
                    outCount2++;
                }
                float passPercent = (float)(count2 - outCount2) / (float)count2 * 100f;
                float failPercent = (float)outCount2 / (float)count2 * 100f;
                GridRow dataSource = this.superGridControl1.PrimaryGrid.NewRow();
                dataSource[0].Value = "напряжение100% L2";
                if (passPercent >= 100f)
                {
                    dataSource[1].Value = "Pass";
                    dataSource[1].CellStyles.Default.TextColor = Color.Green;
                    dataSource[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
                }
                else
                {
                    dataSource[1].Value = "Fail";
                    dataSource[1].CellStyles.Default.TextColor = Color.Red;
                    dataSource[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
                }
                dataSource[2].Value = ">= " + lowerPercent.ToString("F2").Replace(".", ",") + "%, <= +" + upperPercent.ToString("F2").Replace(".", ",") + "%";
                dataSource[3].Value = passPercent.ToString("F2").Replace(".", ",");
                dataSource[4].Value = min2.ToString("F2").Replace(".", ",");
                dataSource[5].Value = max2.ToString("F2").Replace(".", ",");
                this.superGridControl1.PrimaryGrid.Rows.Add(dataSource);
                this.fVRMS100Pass[1] = passPercent;
                this.passValue.fRMS100Percent[1] = passPercent;
                this.noPassValue.fNoRMS100Percent[1] = failPercent;
            }
            // Phase L3 uses volt3 and result index 2. Each phase has its own counter, so one
            // channel's count never leaks into another.
            if (this.bChlExit[2])
            {
                int index;
                for (index = 0; index < count3 && volt3[index] < rangeMin; index++)
                {
                    outCount3++;
                }
                for (index = count3 - 1; index >= 0 && volt3[index] > rangeMax; index--)
                {
                    outCount3++;
                }
                float passPercent = (float)(count3 - outCount3) / (float)count3 * 100f;
                float failPercent = (float)outCount3 / (float)count3 * 100f;
                GridRow dataSource = this.superGridControl1.PrimaryGrid.NewRow();
                dataSource[0].Value = "напряжение100% L3";
                if (passPercent >= 100f)
                {
                    dataSource[1].Value = "Pass";
                    dataSource[1].CellStyles.Default.TextColor = Color.Green;
                    dataSource[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
                }
                else
                {
                    dataSource[1].Value = "Fail";
                    dataSource[1].CellStyles.Default.TextColor = Color.Red;
                    dataSource[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
                }
                dataSource[2].Value = ">= " + lowerPercent.ToString("F2").Replace(".", ",") + "%, <= +" + upperPercent.ToString("F2").Replace(".", ",") + "%";
                dataSource[3].Value = passPercent.ToString("F2").Replace(".", ",");
                // As for the other phases, these are the sorted array's first and last values,
                // formatted with a decimal comma.
                dataSource[4].Value = min3.ToString("F2").Replace(".", ",");
                dataSource[5].Value = max3.ToString("F2").Replace(".", ",");
                this.superGridControl1.PrimaryGrid.Rows.Add(dataSource);
                // After this, the three-entry result arrays hold one value per enabled phase, and
                // disabled phases stay at 0.
                this.fVRMS100Pass[2] = passPercent;
                this.passValue.fRMS100Percent[2] = passPercent;
                this.noPassValue.fNoRMS100Percent[2] = failPercent;
            }
        }
    }
}
