/*
 * Builds the quality-summary 3D bar chart and the flicker rows of the results grid for this form.
 * DealPst sorts the three per-phase Pst arrays, counts samples above the 1.38 limit and adds one
 * Pass/Fail row per enabled phase to superGridControl1. It caches each phase's pass percentage in
 * fPst100Pass and the phase maxima in passValue. DrawBarGraph then rebuilds tChart1 from those
 * cached percentages and from the other pass fields or en50160Value, depending on standardType, so
 * it has to run after the code that fills them. Both methods use bChlExit to skip phases that are
 * switched off.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using Steema.TeeChart;
using Steema.TeeChart.Styles;

namespace PQA
{
    public partial class Form_GOST : Form
    {
        /// <summary>
        /// Clears and refills tChart1 with two side-by-side series. bar3D holds one measured pass
        /// percentage per check, and bar20 holds a thin blue band at that check's required
        /// percentage in the same category slot. A check group is drawn only when its source list
        /// (listFreq, listUrms1, ...) has entries, and per-phase checks appear only for phases
        /// whose bChlExit flag is set, so the number of categories changes from run to run.
        /// </summary>
        void DrawBarGraph()
        {
            // Removing the old series first keeps repeated calls from stacking duplicate series on
            // the chart.
            this.tChart1.Series.Clear();

            Bar3D bar3D = new Bar3D();
            this.tChart1.Series.Add(bar3D);

            // bar20 carries only the limit bands; it gets no title and no pass/fail colouring.
            Bar3D bar20 = new Bar3D();
            this.tChart1.Series.Add(bar20);

            // Chart3DPercent 5 gives the bars only a shallow 3D depth.
            tChart1.Aspect.Chart3DPercent = 5;
            tChart1.Aspect.Perspective = 90;
            // Bottom labels are long, phase-specific strings, so they are rotated 60 degrees and
            // placed with no minimum gap between them.
            tChart1.Axes.Bottom.Labels.Angle = 60;
            tChart1.Axes.Bottom.Labels.Separation = 0;
            tChart1.Legend.Visible = false;
            // The left axis maximum is pinned at 100 because every plotted value is a percentage,
            // so charts from different runs share one scale.
            tChart1.Axes.Left.AutomaticMaximum = false;
            tChart1.Axes.Left.Maximum = 100;

            bar3D.Title = this.promptInfo1;

            // With marks off, a 50 percent bar width and MultiBars.Side, the measured bar and its
            // limit band sit next to each other in every category.
            bar3D.Marks.Visible = false;
            bar3D.BarWidthPercent = 50;
            bar3D.MultiBar = MultiBars.Side;

            bar20.Marks.Visible = false;
            bar20.BarWidthPercent = 50;
            bar20.MultiBar = MultiBars.Side;
            // Zero depth draws the limit band as a flat stripe rather than a 3D block.
            bar20.Depth = 0;

            // k tracks the category index of the last point added to bar3D. It starts at -1 and is
            // raised after each bar3D.Add, so the first band lands at x = 0 and every later band
            // shares the x position of the measured bar added just before it. Adding a bar3D point
            // without raising k, or the reverse, would shift every following band into the wrong
            // category.
            int k = -1;

            // Frequency group: each branch adds two checks, and each check adds one bar and one
            // band.
            if (listFreq.Count > 0)
            {
                // standardType values 1 to 4 read the pass fields such as fFREQ95Pass; any other
                // value reads the en50160Value fields, which have different thresholds, checks and
                // labels.
                if (standardType == 1 || standardType == 2 || standardType == 3 || standardType == 4)
                {
                    // A 95% check turns green when at least 95 percent passed; for example, 94.9
                    // is red and 95.0 is green.
                    if (fFREQ95Pass >= 95)
                    {
                        bar3D.Color = Color.Green;
                    }
                    else
                    {
                        bar3D.Color = Color.Red;
                    }
                    // The colour is passed with each point, so bar3D.Color only holds it for a
                    // moment; each bar keeps the colour chosen just before its Add.
                    bar3D.Add(fFREQ95Pass, "Частота Гц 95%", bar3D.Color);
                    k += 1;
                    // The band spans 95 to 96 at category k and marks the 95% requirement beside
                    // the measured bar.
                    bar20.Add((double)k, 95.0, 96.0, "Частота Гц 95%", Color.Blue);

                    // A 100% check uses exact equality, so it is green only for exactly 100; for
                    // example, 99.99 is drawn red.
                    if (fFREQ100Pass == 100)
                    {
                        bar3D.Color = Color.Green;
                    }
                    else
                    {
                        bar3D.Color = Color.Red;
                    }
                    bar3D.Add(fFREQ100Pass, "Частота Гц 100%", bar3D.Color);
                    k += 1;
                    bar20.Add((double)k, 100.0, 101.0, "Частота Гц 100%", Color.Blue);
                }
                else
                {
                    // In this branch the frequency threshold is 99.5 rather than 95, so its band
                    // runs from 99.5 to 100.5.
                    if (en50160Value.fFreq995Percent >= 99.5)
                        bar3D.Color = Color.Green;
                    else
                        bar3D.Color = Color.Red;
                    bar3D.Add(en50160Value.fFreq995Percent, "Frequency 99.5%", bar3D.Color);
                    k += 1;
                    bar20.Add((double)k, 99.5, 100.5, "Frequency 99.5%", Color.Blue);

                    if (en50160Value.fFreq100Percent == 100)
                        bar3D.Color = Color.Green;
                    else
                        bar3D.Color = Color.Red;
                    bar3D.Add(en50160Value.fFreq100Percent, "Frequency 100%", bar3D.Color);
                    k += 1;
                    bar20.Add((double)k, 100.0, 101.0, "Frequency 100%", Color.Blue);
                }
            }

            // Voltage group: for types 1 to 4 only the 100% check is drawn per enabled phase.
            // Other types draw all 95% bars for L1 to L3 first and then all 100% bars, rather than
            // pairing them per phase.
            if (listUrms1.Count > 0)
            {
                if (standardType == 1 || standardType == 2 || standardType == 3 || standardType == 4)
                {
                    // Phase loops always run over three slots. A phase with bChlExit false adds
                    // neither a bar nor a band, so k stays aligned with bar3D.
                    for (int i = 0; i < 3; i++)
                    {
                        if (bChlExit[i])
                        {
                            if (fVRMS100Pass[i] == 100)
                            {
                                bar3D.Color = Color.Green;
                            }
                            else
                            {
                                bar3D.Color = Color.Red;
                            }
                            bar3D.Add(fVRMS100Pass[i], "напряжение 100% L" + (i + 1), bar3D.Color);
                            k += 1;
                            bar20.Add((double)k, 100.0, 101.0, "напряжение 100% L" + (i + 1), Color.Blue);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < 3; i++)
                    {
                        if (bChlExit[i])
                        {
                            if (en50160Value.fRMS95Percent[i] >= 95)
                                bar3D.Color = Color.Green;
                            else
                                bar3D.Color = Color.Red;
                            bar3D.Add(en50160Value.fRMS95Percent[i], "Voltage 95% L" + (i + 1), bar3D.Color);
                            k += 1;
                            bar20.Add((double)k, 95.0, 96.0, "Voltage 95% L" + (i + 1), Color.Blue);
                        }
                    }

                    for (int i = 0; i < 3; i++)
                    {
                        if (bChlExit[i])
                        {
                            if (en50160Value.fRMS100Percent[i] == 100)
                                bar3D.Color = Color.Green;
                            else
                                bar3D.Color = Color.Red;
                            bar3D.Add(en50160Value.fRMS100Percent[i], "Voltage 100% L" + (i + 1), bar3D.Color);
                            k += 1;
                            bar20.Add((double)k, 100.0, 101.0, "Voltage 100% L" + (i + 1), Color.Blue);
                        }
                    }
                }
            }

            if (listUneg.Count > 0)
            {
                if (standardType == 1 || standardType == 2 || standardType == 3 || standardType == 4)
                {
                    if (fVNEG95Pass >= 95)
                    {
                        bar3D.Color = Color.Green;
                    }
                    else
                    {
                        bar3D.Color = Color.Red;
                    }
                    bar3D.Add(fVNEG95Pass, "K2U 95%", bar3D.Color);
                    k += 1;
                    bar20.Add((double)k, 95.0, 96.0, "K2U 95%", Color.Blue);


                    if (fVNEG100Pass == 100)
                    {
                        bar3D.Color = Color.Green;
                    }
                    else
                    {
                        bar3D.Color = Color.Red;
                    }
                    bar3D.Add(fVNEG100Pass, "K2U 100%", bar3D.Color);
                    k += 1;
                    bar20.Add((double)k, 100.0, 101.0, "K2U 100%", Color.Blue);
                }
                else
                {
                    // This branch draws only the 95% K2U check; there is no 100% counterpart.
                    if (en50160Value.fNeg95Percent >= 95)
                        bar3D.Color = Color.Green;
                    else
                        bar3D.Color = Color.Red;
                    bar3D.Add(en50160Value.fNeg95Percent, "K2U 95%", bar3D.Color);
                    k += 1;
                    bar20.Add((double)k, 95.0, 96.0, "K2U 95%", Color.Blue);
                }
            }

            // Zero-sequence bars exist only for standardType 1 to 4; other types add nothing for
            // listUzero even when it has data.
            if (listUzero.Count > 0)
            {
                if (standardType == 1 || standardType == 2 || standardType == 3 || standardType == 4)
                {
                    if (fVZERO95Pass >= 95)
                    {
                        bar3D.Color = Color.Green;
                    }
                    else
                    {
                        bar3D.Color = Color.Red;
                    }
                    bar3D.Add(fVZERO95Pass, "K0U 95%", bar3D.Color);
                    k += 1;
                    bar20.Add((double)k, 95.0, 96.0, "K0U 95%", Color.Blue);

                    if (fVZERO100Pass == 100)
                    {
                        bar3D.Color = Color.Green;
                    }
                    else
                    {
                        bar3D.Color = Color.Red;
                    }
                    bar3D.Add(fVZERO100Pass, "K0U 100%", bar3D.Color);
                    k += 1;
                    bar20.Add((double)k, 100.0, 101.0, "K0U 100%", Color.Blue);
                }
            }

            // THD group: types 1 to 4 draw every 95% KU bar and then every 100% KU bar per enabled
            // phase. Other types draw only the 95% THD bars from en50160Value.
            if (listTHD1.Count > 0)
            {
                if (standardType == 1 || standardType == 2 || standardType == 3 || standardType == 4)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        if (bChlExit[i])
                        {
                            if (fVTHD95Pass[i] >= 95)
                            {
                                bar3D.Color = Color.Green;
                            }
                            else
                            {
                                bar3D.Color = Color.Red;
                            }
                            bar3D.Add(fVTHD95Pass[i], "KU 95% L" + (i + 1), bar3D.Color);
                            k += 1;
                            bar20.Add((double)k, 95.0, 96.0, "KU 95% L" + (i + 1), Color.Blue);
                        }
                    }

                    for (int i = 0; i < 3; i++)
                    {
                        if (bChlExit[i])
                        {
                            if (fVTHD100Pass[i] == 100)
                            {
                                bar3D.Color = Color.Green;
                            }
                            else
                            {
                                bar3D.Color = Color.Red;
                            }
                            bar3D.Add(fVTHD100Pass[i], "KU 100% L" + (i + 1), bar3D.Color);
                            k += 1;
                            bar20.Add((double)k, 100.0, 101.0, "KU 100% L" + (i + 1), Color.Blue);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < 3; i++)
                    {
                        if (bChlExit[i])
                        {
                            if (en50160Value.fTHD95Percent[i] >= 95)
                                bar3D.Color = Color.Green;
                            else
                                bar3D.Color = Color.Red;
                            bar3D.Add(en50160Value.fTHD95Percent[i], "THD 95% L" + (i + 1), bar3D.Color);
                            k += 1;
                            bar20.Add((double)k, 95.0, 96.0, "THD 95% L" + (i + 1), Color.Blue);
                        }
                    }
                }

            }

            // Harmonics group: both branches read fVHarm95Pass. The second branch differs only in
            // its English labels and in having no 100% bars.
            if (listHarm.Count > 0)
            {
                if (standardType == 1 || standardType == 2 || standardType == 3 || standardType == 4)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        if (bChlExit[i])
                        {
                            if (fVHarm95Pass[i] >= 95)
                            {
                                bar3D.Color = Color.Green;
                            }
                            else
                            {
                                bar3D.Color = Color.Red;
                            }
                            bar3D.Add(fVHarm95Pass[i], "Гармоники 95% L" + (i + 1), bar3D.Color);
                            k += 1;
                            bar20.Add((double)k, 95.0, 96.0, "Гармоники 95% L" + (i + 1), Color.Blue);
                        }
                    }

                    for (int i = 0; i < 3; i++)
                    {
                        if (bChlExit[i])
                        {
                            if (fVHarm100Pass[i] == 100)
                            {
                                bar3D.Color = Color.Green;
                            }
                            else
                            {
                                bar3D.Color = Color.Red;
                            }
                            bar3D.Add(fVHarm100Pass[i], "Гармоники 100% L" + (i + 1), bar3D.Color);
                            k += 1;
                            bar20.Add((double)k, 100.0, 101.0, "Гармоники 100% L" + (i + 1), Color.Blue);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < 3; i++)
                    {
                        if (bChlExit[i])
                        {
                            if (fVHarm95Pass[i] >= 95)
                            {
                                bar3D.Color = Color.Green;
                            }
                            else
                            {
                                bar3D.Color = Color.Red;
                            }
                            bar3D.Add(fVHarm95Pass[i], "Harmonics 95% L" + (i + 1), bar3D.Color);
                            k += 1;
                            bar20.Add((double)k, 95.0, 96.0, "Harmonics 95% L" + (i + 1), Color.Blue);
                        }
                    }
                }

            }

            // Pst bars plot fPst100Pass, which DealPst fills, and they are drawn only for types 1
            // to 4.
            if (listPst1.Count > 0)
            {
                if (standardType == 1 || standardType == 2 || standardType == 3 || standardType == 4)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        if (bChlExit[i])
                        {
                            if (fPst100Pass[i] == 100)
                            {
                                bar3D.Color = Color.Green;
                            }
                            else
                            {
                                bar3D.Color = Color.Red;
                            }
                            bar3D.Add(fPst100Pass[i], "Pst 100% L" + (i + 1), bar3D.Color);
                            k += 1;
                            bar20.Add((double)k, 100.0, 101.0, "Pst 100% L" + (i + 1), Color.Blue);
                        }
                    }
                }
            }
            // Plt group: types 1 to 4 draw a 100% bar per phase from fPlt100Pass. Other types draw
            // a 95% bar per phase from en50160Value.fPlt95Percent.
            if (listPlt1.Count > 0)
            {
                if (standardType == 1 || standardType == 2 || standardType == 3 || standardType == 4)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        if (bChlExit[i])
                        {
                            if (fPlt100Pass[i] == 100)
                            {
                                bar3D.Color = Color.Green;
                            }
                            else
                            {
                                bar3D.Color = Color.Red;
                            }
                            bar3D.Add(fPlt100Pass[i], "Plt 100% L" + (i + 1), bar3D.Color);
                            k += 1;
                            bar20.Add((double)k, 100.0, 101.0, "Plt 100% L" + (i + 1), Color.Blue);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < 3; i++)
                    {
                        if (bChlExit[i])
                        {
                            if (en50160Value.fPlt95Percent[i] >= 95)
                                bar3D.Color = Color.Green;
                            else
                                bar3D.Color = Color.Red;
                            bar3D.Add(en50160Value.fPlt95Percent[i], "Plt 95% L" + (i + 1), bar3D.Color);
                            k += 1;
                            bar20.Add((double)k, 95.0, 96.0, "Plt 95% L" + (i + 1), Color.Blue);
                        }
                    }
                }

            }
        }

        //Обработка данных по фликеру
        void DealPst(float[] pst1, float[] pst2, float[] pst3)
        {
            // n comes from pst1 alone, so pst2 and pst3 are expected to hold at least as many
            // values. An empty pst1 makes the reads of pst1[0] and pst1[n - 1] throw
            // IndexOutOfRangeException.
            int n = pst1.Length;
            // Sorting is done in place, so the caller's arrays are left in ascending order. The
            // minimum and maximum can then be read from the two ends, and the over-limit count can
            // stop at the first value within the limit.
            Array.Sort(pst1);
            Array.Sort(pst2);
            Array.Sort(pst3);
            //Кэшируем наибольшие значения
            passValue.fPst100 = new float[3];
            // passValue.fPst100 is allocated fresh on each call, so a disabled phase keeps 0
            // there.
            if(bChlExit[0])
                passValue.fPst100[0] = pst1[n - 1];
            if (bChlExit[1])
                passValue.fPst100[1] = pst2[n - 1];
            if (bChlExit[2])
                passValue.fPst100[2] = pst3[n - 1];
            int pst1Over = 0;
            int pst2Over = 0;
            int pst3Over = 0;
            float pstPass1;
            float pstPass2;
            float pstPass3;
            // The minimum and maximum are read from all three arrays even when a phase is
            // disabled, so each array must still be non-empty.
            float fMin1 = pst1[0];
            float fMax1 = pst1[n - 1];
            float fMin2 = pst2[0];
            float fMax2 = pst2[n - 1];
            float fMin3 = pst3[0];
            float fMax3 = pst3[n - 1];
            // This is the short-term flicker limit. A value equal to 1.38 is within the limit
            // because the test below is strictly greater-than, which matches the "<= 1,38" text
            // written to the grid.
            float flimit_Pst = (float)1.38;

            if(bChlExit[0])
            {
                // The loop walks down from the largest value and stops at the first one not above
                // the limit; because the array is sorted, this counts every over-limit value.
                // Example: n = 4 and sorted {0.5, 1.0, 1.5, 2.0} give pst1Over = 2.
                for (int i = n - 1; i >= 0; i--)
                {
                    if (pst1[i] > flimit_Pst)
                        pst1Over++;
                    else
                        break;
                }
                // The L1 block sets nPstOver, and the L2 and L3 blocks add their own counts to it.
                passValue.nPstOver = pst1Over;
                // The share of samples within the limit, as a percentage. With the example above,
                // (4 - 2) / 4 * 100 = 50. With no value over the limit it is n / n * 100, exactly
                // 100, which is what the Pass test requires.
                pstPass1 = (float)(n - pst1Over) / n * 100;
                float pstPassPercent = (float)pst1Over / n;

                // Row layout: column 0 is the check name, 1 the Pass/Fail verdict in bold green or
                // red, 2 the limit, 3 the pass percentage, 4 the minimum and 5 the maximum.
                GridRow pstRow1 = superGridControl1.PrimaryGrid.NewRow();
                pstRow1[0].Value = "Pst L1 100%";
                if (pstPass1 == 100)
                {
                    pstRow1[1].Value = "Pass";
                    pstRow1[1].CellStyles.Default.TextColor = Color.Green;
                    pstRow1[1].CellStyles.Default.Font = new Font("Times New Roman", 9, FontStyle.Bold,
                        GraphicsUnit.Point, ((byte)(134)));
                }
                else
                {
                    pstRow1[1].Value = "Fail";
                    pstRow1[1].CellStyles.Default.TextColor = Color.Red;
                    pstRow1[1].CellStyles.Default.Font = new Font("Times New Roman", 9, FontStyle.Bold,
                        GraphicsUnit.Point, ((byte)(134)));
                }
                // Numbers are formatted with two decimals and any dot becomes a comma, so the
                // limit shows as "<= 1,38" whether the current culture uses a dot or a comma.
                pstRow1[2].Value = "<= " + flimit_Pst.ToString("F2").Replace(".", ",");
                // Example: 143 of 144 samples within the limit gives about 99.306, shown as
                // "99,31" with the verdict Fail.
                pstRow1[3].Value = pstPass1.ToString("F2").Replace(".", ",");
                pstRow1[4].Value = fMin1.ToString("F2").Replace(".", ",");
                pstRow1[5].Value = fMax1.ToString("F2").Replace(".", ",");
                this.superGridControl1.PrimaryGrid.Rows.Add(pstRow1);

                // Cached for DrawBarGraph, whose Pst group plots this value and colours it green
                // only when it equals 100.
                fPst100Pass[0] = pstPass1;

            }

            // The same steps as for L1, applied to pst2, except that the over-limit count is added
            // to nPstOver instead of assigned to it.
            if (bChlExit[1])
            {
                for (int i = n - 1; i >= 0; i--)
                {
                    if (pst2[i] > flimit_Pst)
                        pst2Over++;
                    else
                        break;
                }
                passValue.nPstOver += pst2Over;
                pstPass2 = (float)(n - pst2Over) / n * 100;
                float pstPassPercent = (float)pst2Over / n;

                GridRow pstRow2 = superGridControl1.PrimaryGrid.NewRow();
                pstRow2[0].Value = "Pst L2 100%";
                if (pstPass2 == 100)
                {
                    pstRow2[1].Value = "Pass";
                    pstRow2[1].CellStyles.Default.TextColor = Color.Green;
                    pstRow2[1].CellStyles.Default.Font = new Font("Times New Roman", 9, FontStyle.Bold,
                        GraphicsUnit.Point, ((byte)(134)));
                }
                else
                {
                    pstRow2[1].Value = "Fail";
                    pstRow2[1].CellStyles.Default.TextColor = Color.Red;
                    pstRow2[1].CellStyles.Default.Font = new Font("Times New Roman", 9, FontStyle.Bold,
                        GraphicsUnit.Point, ((byte)(134)));
                }
                pstRow2[2].Value = "<= " + flimit_Pst.ToString("F2").Replace(".", ",");
                pstRow2[3].Value = pstPass2.ToString("F2").Replace(".", ",");
                pstRow2[4].Value = fMin2.ToString("F2").Replace(".", ",");
                pstRow2[5].Value = fMax2.ToString("F2").Replace(".", ",");
                this.superGridControl1.PrimaryGrid.Rows.Add(pstRow2);

                //Запись в кэш
                fPst100Pass[1] = pstPass2;
            }

            // The same steps again for L3 on pst3, also adding to nPstOver.
            if (bChlExit[2])
            {
                for (int i = n - 1; i >= 0; i--)
                {
                    if (pst3[i] > flimit_Pst)
                        pst3Over++;
                    else
                        break;
                }
                passValue.nPstOver += pst3Over;
                pstPass3 = (float)(n - pst3Over) / n * 100;
                float pstPassPercent = (float)pst3Over / n;

                GridRow pstRow3 = superGridControl1.PrimaryGrid.NewRow();
                pstRow3[0].Value = "Pst L3 100%";
                if (pstPass3 == 100)
                {
                    pstRow3[1].Value = "Pass";
                    pstRow3[1].CellStyles.Default.TextColor = Color.Green;
                    pstRow3[1].CellStyles.Default.Font = new Font("Times New Roman", 9, FontStyle.Bold,
                        GraphicsUnit.Point, ((byte)(134)));
                }
                else
                {
                    pstRow3[1].Value = "Fail";
                    pstRow3[1].CellStyles.Default.TextColor = Color.Red;
                    pstRow3[1].CellStyles.Default.Font = new Font("Times New Roman", 9, FontStyle.Bold,
                        GraphicsUnit.Point, ((byte)(134)));
                }
                pstRow3[2].Value = "<= " + flimit_Pst.ToString("F2").Replace(".", ",");
                pstRow3[3].Value = pstPass3.ToString("F2").Replace(".", ",");
                pstRow3[4].Value = fMin3.ToString("F2").Replace(".", ",");
                pstRow3[5].Value = fMax3.ToString("F2").Replace(".", ",");
                // Rows are appended in phase order L1, L2, L3 after any rows the grid already
                // holds.
                this.superGridControl1.PrimaryGrid.Rows.Add(pstRow3);

                //Запись в кэш
                fPst100Pass[2] = pstPass3;
            }
        }
    }
}
