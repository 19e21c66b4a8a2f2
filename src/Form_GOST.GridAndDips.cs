/*
 * Turns the raw strings and measurement lists gathered on the form into a compliance table in
 * `superGridControl1` and into the summary fields of `passValue`, `noPassValue` and
 * `en50160Value`. `DealDataToGrid` is the entry point. It parses the setup and instrument text
 * first, because `fFreq` and `fVolt` and `passValue.sysSetup.fUnom` must be set before any
 * per-quantity `Deal*` method runs. It then calls, for each non-empty list, either the routine
 * used when `standardType` is 1–4 or its EN50160 variant. Each routine appends grid rows, and the
 * overall verdict is written into row 0 last. The dip/swell routines sort finished events into
 * level-by-duration count tables, using `GetNumGost` or `GetNumEN50160` to pick the duration
 * column.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;


namespace PQA
{
    public partial class Form_GOST : Form
    {
        /// <summary>
        /// Builds the whole result grid in a fixed order. Setup parsing comes first, so that the
        /// nominal values exist when the lists are evaluated. The `Deal*` calls follow, each adding
        /// its own rows. The Pass/Fail summary comes last and scans every row added before it.
        /// </summary>
        private void DealDataToGrid()
        {       
            // The setup text is handled one line at a time. A line containing none of the keys is
            // ignored. Because the tests are an else-if chain, a line that contains several keys
            // is handled only by the first key that matches.
            string[] strs = pqa2data.strSetup.Split('\n');
            for (int i = 0; i < strs.Length; i++)
            {
                if (strs[i].Contains("Fnom"))
                {
                    // Everything from index 6 onward is the value. Trimming 'H' and 'z' from both
                    // ends turns a remainder such as "50Hz" into "50" before conversion.
                    // `Convert.ToSingle` uses the current culture and throws on text that is not a
                    // number.
                    string strFreq = strs[i].Substring(6, strs[i].Length - 6);
                    passValue.sysSetup.fFnom = Convert.ToSingle(strFreq.Trim(new char[] { 'H', 'z' }));
                }             
                else if(strs[i].Contains("Unom"))
                {
                    // Same layout as the frequency line: the value starts at index 6, and any 'V'
                    // characters at either end are trimmed before conversion.
                    string strUnom = strs[i].Substring(6, strs[i].Length - 6);
                    passValue.sysSetup.fUnom = Convert.ToSingle(strUnom.Trim(new char[] { 'V' }));
                }
                else if (strs[i].Contains("Join"))
                {
                    // The text after index 8 is kept as the connection description. The single
                    // character at index 6 is the numeric connection code. `Convert.ToInt32`
                    // throws `FormatException` if that character is not a digit.
                    passValue.sysSetup.strJoin = strs[i].Substring(8, strs[i].Length - 8);
                    string strMeasureMethod = strs[i].Substring(6, 1);
              
                    int nJoin = Convert.ToInt32(strMeasureMethod);
                    // Marks which of the four channels (indices 0–3) are present for the
                    // connection code. For example, code 3 enables channels 0 and 3, and code 6
                    // enables channel 0 only. Flags are only ever set to true here, so a flag that
                    // was already true stays true. An unknown code changes nothing.
                    switch (nJoin)
                    {
                        case 1:
                        case 7:
                        case 9:

                            bChlExit[0] = true;
                            bChlExit[1] = true;
                            bChlExit[2] = true;
                            bChlExit[3] = true;
                            break;

                        case 2:
                        case 4:
                        case 8:
                        case 10:

                            bChlExit[0] = true;
                            bChlExit[1] = true;
                            bChlExit[2] = true;
                            break;

                        case 3:

                            bChlExit[0] = true;
                            bChlExit[3] = true;
                            break;

                        case 5:

                            bChlExit[0] = true;
                            bChlExit[1] = true;
                            bChlExit[3] = true;
                            break;

                        case 6:
                            bChlExit[0] = true;
                            break;

                        default:
                            break;
                    }


                    // Chooses which `bUnbalance` entries apply: all four for codes 1 and 9, only
                    // indices 0 and 2 for codes 2, 4, 8 and 10, and none for any other code. As
                    // with the channel flags, nothing is cleared.
                    if (nJoin == 1 || nJoin == 9)
                    {
                        bUnbalance[0] = true;
                        bUnbalance[1] = true;
                        bUnbalance[2] = true;
                        bUnbalance[3] = true;
                    }
                    else
                    {
                        switch (nJoin)
                        {
                            case 2:
                            case 4:
                            case 8:
                            case 10:

                                bUnbalance[0] = true;
                                bUnbalance[2] = true;

                                break;

                            default:
                                break;
                        }
                    }          
                }
            }
            // Copies the parsed nominal values into the form fields that the `Deal*` routines
            // read. For example, `DealFrequency` builds its tolerance band around `fFreq`.
            fFreq = passValue.sysSetup.fFnom;
            fVolt = passValue.sysSetup.fUnom;

            string[] strInst = new string[5];
            // The initial five-element array is replaced by the result of `Split`, so the loop
            // runs over however many lines the instrument text has.
            strInst = pqa2data.strInst.Split('\n');
            for (int i = 0; i < strInst.Length; i++)
            {
                if (strInst[i].Contains("MODE"))
                {
                    // Instrument fields are read after fixed prefixes: 6 characters for the MODE
                    // line and 4 for the SV and SN lines. The else-if order means a line
                    // containing "MODE" is never tested for "SV" or "SN".
                    passValue.instrumentInfo.strMode = strInst[i].Substring(6, strInst[i].Length - 6);
                }
                else if (strInst[i].Contains("SV"))
                {
                    passValue.instrumentInfo.strVersion = strInst[i].Substring(4, strInst[i].Length - 4);
                }
                else if (strInst[i].Contains("SN"))
                {
                    passValue.instrumentInfo.strSN = strInst[i].Substring(4, strInst[i].Length - 4);
                }
            }
            // Each list is evaluated only when it has data, which protects the `Deal*` routines
            // that index the first and last elements. `ToArray` hands them copies, so sorting
            // inside a routine leaves the lists unchanged.
            if (listUrms1.Count > 0)
            {
                // `standardType` 1 to 4 selects one family of routines, and any other value
                // selects the EN50160 family. Zero-sequence voltage, interharmonics and Pst have
                // no EN50160 branch, so nothing is evaluated or added for them in that case.
                if (standardType == 1 || standardType == 2 || standardType == 3 || standardType == 4)
                {
                    DealVolt(listUrms1.ToArray(), listUrms2.ToArray(), listUrms3.ToArray());
                }
                else
                {
                    DealVoltEN50160(listUrms1.ToArray(), listUrms2.ToArray(), listUrms3.ToArray());
                }  
            }
            if (listFreq.Count > 0)
            {
                if (standardType == 1 || standardType == 2 || standardType == 3 || standardType == 4)
                {
                    DealFrequency(listFreq.ToArray());
                }
                else
                {
                    DealFrequencyEN50160(listFreq.ToArray());
                }
                        
            }
            if (listUneg.Count > 0)
            {
                if (standardType == 1 || standardType == 2 || standardType == 3 || standardType == 4)
                {
                    DealVNEG(listUneg.ToArray());
                }
                else
                {
                    DealVNEGEN50160(listUneg.ToArray());
                }              
            }
            if (listUzero.Count > 0)
            {
                if (standardType == 1 || standardType == 2 || standardType == 3 || standardType == 4)
                {
                    DealVZERO(listUzero.ToArray());
                }                  
            }
            if (listTHD1.Count > 0)
            {
                if (standardType == 1 || standardType == 2 || standardType == 3 || standardType == 4)
                {
                    DealTHD(listTHD1.ToArray(), listTHD2.ToArray(), listTHD3.ToArray());
                }
                else
                {
                    DealTHDEN50160(listTHD1.ToArray(), listTHD2.ToArray(), listTHD3.ToArray());
                }        
            }
            if (listHarm.Count > 0)
            {
                // Reshapes the per-record harmonic data (`fHarm[phase][order]`) into one series
                // per phase and order (`hV[phase, order]`), covering 3 phases and 39 orders. For
                // example, 10 records produce 117 arrays of 10 values each.
                int nListLen = listHarm.Count;
                vHarmonic.hV = new float[3, 39][];
                for (int i = 0; i < 39; i++)
                {
                    vHarmonic.hV[0, i] = new float[nListLen];
                    vHarmonic.hV[1, i] = new float[nListLen];
                    vHarmonic.hV[2, i] = new float[nListLen];
                    for (int j = 0; j < nListLen; j++)
                    {
                        vHarmonic.hV[0, i][j] = listHarm[j].fHarm[0][i];
                        vHarmonic.hV[1, i][j] = listHarm[j].fHarm[1][i];
                        vHarmonic.hV[2, i][j] = listHarm[j].fHarm[2][i];
                    }
                }

                if (standardType == 1 || standardType == 2 || standardType == 3 || standardType == 4)
                {
                    DealHarmonic(vHarmonic);
                }
                else
                {
                    DealHarmonicEN50160(vHarmonic);
                }
            }
            if (listInHarm.Count > 0)
            {
                int nListLen = listInHarm.Count;
                // Same reshaping as for harmonics, except that each source row is read from index
                // 2 onward. Source entries 2 to 40 therefore land in orders 0 to 38, and each
                // `fHarm` row must have at least 41 entries.
                vInterHarmonic.hVInter = new float[3, 39][];
                for (int i = 0; i < 39; i++)
                {
                    vInterHarmonic.hVInter[0, i] = new float[nListLen];
                    vInterHarmonic.hVInter[1, i] = new float[nListLen];
                    vInterHarmonic.hVInter[2, i] = new float[nListLen];
                    for (int j = 0; j < nListLen; j++)
                    {
                        vInterHarmonic.hVInter[0, i][j] = listInHarm[j].fHarm[0][i + 2];
                        vInterHarmonic.hVInter[1, i][j] = listInHarm[j].fHarm[1][i + 2];
                        vInterHarmonic.hVInter[2, i][j] = listInHarm[j].fHarm[2][i + 2];
                    }
                }

                if (standardType == 1 || standardType == 2 || standardType == 3 || standardType == 4)
                {
                    DealInterHarmonic(vInterHarmonic);
                }
               
            }
            if (listPst1.Count > 0)
            {
                if (standardType == 1 || standardType == 2 || standardType == 3 || standardType == 4)
                {
                    DealPst(listPst1.ToArray(), listPst2.ToArray(), listPst3.ToArray());
                }      
            }
            if (listPlt1.Count > 0)
            {
                if (standardType == 1 || standardType == 2 || standardType == 3 || standardType == 4)
                {
                    DealPlt(listPlt1.ToArray(), listPlt2.ToArray(), listPlt3.ToArray());
                }
                else
                {
                    DealPltEN50160(listPlt1.ToArray(), listPlt2.ToArray(), listPlt3.ToArray());
                }
            }

            // Dip and swell statistics are built only when `bEvent` is set. `listEvent` is then
            // read inside the chosen routine.
            if (bEvent)
            {
               if(standardType == 1 || standardType == 2 || standardType == 3 || standardType == 4)
                {
                    DealDipSwell();
                }
                else
                {
                    DealDipSwellEN50160();
                }
            }
                  
            // Treats row 0 as the summary row and rows 1 onward as individual results. A single
            // "Fail" in column 1 of any result row turns the summary into Fail. The scan stops at
            // the first Fail, and with only one row nothing is written.
            int nRowNum = superGridControl1.PrimaryGrid.Rows.Count;
            if(nRowNum > 1)
            {
                bool bPass = true;
                for (int i = 1; i < nRowNum; i++)
                {
                    // Compares the cell text exactly, so only the string "Fail" written by the
                    // `Deal*` routines counts as a failure.
                    string strHandle = superGridControl1.GetCell(superGridControl1.PrimaryGrid, i, 1).Value.ToString();
                    if (strHandle == "Fail")
                    {
                        bPass = false;
                        break;
                    }
                }
                if(bPass)
                {
                    superGridControl1.GetCell(superGridControl1.PrimaryGrid, 0, 1).CellStyles.Default.TextColor = Color.Green;
                    superGridControl1.GetCell(superGridControl1.PrimaryGrid, 0, 1).CellStyles.Default.Font = new Font("Times New Roman", 9.0f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                    superGridControl1.GetCell(superGridControl1.PrimaryGrid, 0, 1).Value = "Pass";
                }
                else
                {
                    superGridControl1.GetCell(superGridControl1.PrimaryGrid, 0, 1).CellStyles.Default.TextColor = Color.Red;
                    superGridControl1.GetCell(superGridControl1.PrimaryGrid, 0, 1).CellStyles.Default.Font = new Font("Times New Roman", 9.0f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                    superGridControl1.GetCell(superGridControl1.PrimaryGrid, 0, 1).Value = "Fail";
                }
                
            }
        }

        /// <summary>
        /// Fills the count tables for the non-EN50160 standards. `nDip` has 5 residual-level bands
        /// and `nSwell` has 4 overvoltage bands, each with 6 duration columns from `GetNumGost`.
        /// `nInterrupt` has 7 duration classes. All tables are allocated afresh here, so counts
        /// start from zero on every call.
        /// </summary>
        void DealDipSwell()
        {
            passValue.nDip = new fDipSwell[5];
            passValue.nDip[0].n = new int[6];
            passValue.nDip[1].n = new int[6];
            passValue.nDip[2].n = new int[6];
            passValue.nDip[3].n = new int[6];
            passValue.nDip[4].n = new int[6];


            passValue.nSwell = new fDipSwell[4];
            passValue.nSwell[0].n = new int[6];
            passValue.nSwell[1].n = new int[6];
            passValue.nSwell[2].n = new int[6];
            passValue.nSwell[3].n = new int[6];

            passValue.nInterrupt = new int[7];

            // Only events marked as ended are counted, since their start and end times are both
            // needed for the duration.
            for (int i = 0; i < listEvent.Count; i++)
            {
                if (listEvent[i].isEnd == true)
                {
                    DateTimeFormatInfo timeFormat = new DateTimeFormatInfo();
                    timeFormat.ShortDatePattern = "yyyy/MM/dd hh:mm:ss";
                    DateTime timeStart = Convert.ToDateTime(listEvent[i].startTime, timeFormat);
                    DateTime timeEnd = Convert.ToDateTime(listEvent[i].endTime, timeFormat);
                    // The duration in seconds is the difference between the parsed end and start
                    // times.
                    TimeSpan timeSpan = timeEnd - timeStart;
                    double fTime = timeSpan.TotalSeconds + timeSpan.Milliseconds / 1000;
                    // The event level is expressed as a percentage of `fUnom`. For example, a
                    // level of 176 V with `fUnom` 220 gives 80, which falls in the 70–85 band and
                    // increments `nDip[1]` in the column matching its duration.
                    float fLevel = listEvent[i].level / passValue.sysSetup.fUnom * 100;

                    if (listEvent[i].type == data_struct.EVENT_TYPE.TYPE_DIPS)  //провал
                    {
                        // Dip bands are closed at the bottom and open at the top. A dip level
                        // outside 0–90 is not counted in any band.
                        if (fLevel >= 85 && fLevel < 90)
                        {
                            GetNumGost(passValue.nDip[0].n, fTime);
                        }
                        else if (fLevel >= 70 && fLevel < 85)
                        {
                            GetNumGost(passValue.nDip[1].n, fTime);
                        }
                        else if (fLevel >= 40 && fLevel < 70)
                        {
                            GetNumGost(passValue.nDip[2].n, fTime);
                        }
                        else if (fLevel >= 10 && fLevel < 40)
                        {
                            GetNumGost(passValue.nDip[3].n, fTime);
                        }
                        else if (fLevel >= 0 && fLevel < 10)
                        {
                            GetNumGost(passValue.nDip[4].n, fTime);
                        }
                    } //вздутие
                    else if (listEvent[i].type == data_struct.EVENT_TYPE.TYPE_SWELLS)
                    {
                        // Swell bands are open at the bottom and closed at the top, so exactly 110
                        // is not counted and exactly 120 goes to the first band. A level above 180
                        // is not counted.
                        if (fLevel > 110 && fLevel <= 120)
                        {
                            GetNumGost(passValue.nSwell[0].n, fTime);
                        }
                        else if (fLevel > 120 && fLevel <= 140)
                        {
                            GetNumGost(passValue.nSwell[1].n, fTime);
                        }
                        else if (fLevel > 140 && fLevel <= 160)
                        {
                            GetNumGost(passValue.nSwell[2].n, fTime);
                        }
                        else if (fLevel > 160 && fLevel <= 180)
                        {
                            GetNumGost(passValue.nSwell[3].n, fTime);
                        }
                    } //прерывание
                    else if (listEvent[i].type == data_struct.EVENT_TYPE.TYPE_INTERRUPT)
                    {
                        // Only interruptions below 5 % of `fUnom` are counted. `maxInterTime` is
                        // not reset here, so it keeps its previous value as the starting maximum.
                        if (fLevel >= 0 && fLevel < 5)
                        {
                            if (fTime > passValue.maxInterTime)
                            {                               
                                passValue.maxInterTime = fTime;
                            }                       

                            // Duration classes for interruptions, with the upper bound included:
                            // up to 0.5 s, then up to 1, 5, 20, 60 and 180 s, and any duration
                            // above 180 s in the last class. For example, a 3 s interruption
                            // increments `nInterrupt[2]`.
                            if (fTime <= 0.5)
                            {
                                passValue.nInterrupt[0]++;
                            }
                            else if (fTime > 0.5 && fTime <= 1)
                            {
                                passValue.nInterrupt[1]++;
                            }
                            else if (fTime > 1 && fTime <= 5)
                            {
                                passValue.nInterrupt[2]++;
                            }
                            else if (fTime > 5 && fTime <= 20)
                            {
                                passValue.nInterrupt[3]++;
                            }
                            else if (fTime > 20 && fTime <= 60)
                            {
                                passValue.nInterrupt[4]++;
                            }
                            else if (fTime > 60 && fTime <= 180)
                            {
                                passValue.nInterrupt[5]++;
                            }
                            else if (fTime > 180)
                            {
                                passValue.nInterrupt[6]++;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the EN50160 tables. There are 4 dip bands with 5 duration columns from
        /// `GetNumEN50160`, 2 swell bands with 3 duration columns, and 5 interruption classes.
        /// There is also a per-phase summary for phases 0–2 giving the count, the extreme level and
        /// the longest duration. All arrays are allocated fresh on each call.
        /// </summary>
        void DealDipSwellEN50160()
        {
            en50160Value.swellInfo = new StructDipSwell[3];
            en50160Value.dipInfo = new StructDipSwell[3];
            en50160Value.interruptInfo = new StructDipSwell[3];

            en50160Value.nDip = new fDipSwell[4];
            en50160Value.nDip[0].n = new int[5];
            en50160Value.nDip[1].n = new int[5];
            en50160Value.nDip[2].n = new int[5];
            en50160Value.nDip[3].n = new int[5];


            en50160Value.nSwell = new fDipSwell[2];
            en50160Value.nSwell[0].n = new int[3];
            en50160Value.nSwell[1].n = new int[3];

            en50160Value.nInterrupt = new int[5];

            for (int i = 0; i < listEvent.Count; i++)
            {
                if (listEvent[i].isEnd == true)
                {
                    DateTimeFormatInfo timeFormat = new DateTimeFormatInfo();
                    timeFormat.ShortDatePattern = "yyyy/MM/dd hh:mm:ss";
                    DateTime timeStart = Convert.ToDateTime(listEvent[i].startTime, timeFormat);
                    DateTime timeEnd = Convert.ToDateTime(listEvent[i].endTime, timeFormat);
                    TimeSpan timeSpan = timeEnd - timeStart;
                    double fTime = timeSpan.TotalSeconds + timeSpan.Milliseconds / 1000;
                    // The level is a percentage of `passValue.sysSetup.fUnom`, the same field the
                    // other standard's path uses.
                    float fLevel = listEvent[i].level / passValue.sysSetup.fUnom * 100;

                    if (listEvent[i].type == data_struct.EVENT_TYPE.TYPE_DIPS)  //провал
                    {
                        // The EN50160 dip bands run from 80–90 down to 5–40 %. A level below 5 or
                        // at or above 90 is left out of the band table but still counted in the
                        // per-phase summary below.
                        if (fLevel >= 80 && fLevel < 90)
                        {
                            GetNumEN50160(en50160Value.nDip[0].n, fTime);
                        }
                        else if (fLevel >= 70 && fLevel < 80)
                        {
                            GetNumEN50160(en50160Value.nDip[1].n, fTime);
                        }
                        else if (fLevel >= 40 && fLevel < 70)
                        {
                            GetNumEN50160(en50160Value.nDip[2].n, fTime);
                        }
                        else if (fLevel >= 5 && fLevel < 40)
                        {
                            GetNumEN50160(en50160Value.nDip[3].n, fTime);
                        }

                        // The per-phase summary runs for every ended dip, whatever its band. An
                        // event whose phase is not 0, 1 or 2 contributes nothing here.
                        for (int j = 0; j < 3; j++)
                        {
                            if(listEvent[i].phase == j)
                            {
                                en50160Value.dipInfo[j].n++;
                                // The first dip on a phase seeds the minimum with its own level.
                                // Otherwise the zero left by allocation would always win
                                // `Math.Min`. Later dips keep the lowest residual level seen.
                                if (en50160Value.dipInfo[j].n == 1)
                                {
                                    en50160Value.dipInfo[j].valueMaxMin = fLevel;
                                }
                                else
                                {
                                    en50160Value.dipInfo[j].valueMaxMin = Math.Min(en50160Value.dipInfo[j].valueMaxMin, fLevel);
                                }
                                en50160Value.dipInfo[j].duration = Math.Max(en50160Value.dipInfo[j].duration, fTime);
                            }
                        }

                    } //вздутие
                    else if (listEvent[i].type == data_struct.EVENT_TYPE.TYPE_SWELLS)
                    {
                        // Swells of 120 % or more go to row 0, and swells strictly between 110 and
                        // 120 % go to row 1. Within each row the duration columns are 0.01–0.5 s,
                        // then up to 5 s, then up to 60 s. Durations outside 0.01–60 s are not
                        // counted.
                        if (fLevel >= 120)
                        {
                            if(fTime >= 0.01 && fTime <= 0.5)
                            {
                                en50160Value.nSwell[0].n[0]++;
                            }
                            else if(fTime > 0.5 && fTime <= 5.0)
                            {
                                en50160Value.nSwell[0].n[1]++;
                            }
                            else if (fTime > 5.0 && fTime <= 60.0)
                            {
                                en50160Value.nSwell[0].n[2]++;
                            }
                        }
                        else if(fLevel > 110 && fLevel < 120)
                        {
                            if (fTime >= 0.01 && fTime <= 0.5)
                            {
                                en50160Value.nSwell[1].n[0]++;
                            }
                            else if (fTime > 0.5 && fTime <= 5.0)
                            {
                                en50160Value.nSwell[1].n[1]++;
                            }
                            else if (fTime > 5.0 && fTime <= 60.0)
                            {
                                en50160Value.nSwell[1].n[2]++;
                            }
                        }

                        for (int j = 0; j < 3; j++)
                        {
                            if (listEvent[i].phase == j)
                            {
                                en50160Value.swellInfo[j].n++;
                                // No seeding is needed for swells: the default of zero is below
                                // any positive level, so `Math.Max` simply keeps the highest swell
                                // level for the phase.
                                en50160Value.swellInfo[j].valueMaxMin = Math.Max(en50160Value.swellInfo[j].valueMaxMin, fLevel);
                                en50160Value.swellInfo[j].duration = Math.Max(en50160Value.swellInfo[j].duration, fTime);
                            }
                        }

                    } //прерывание
                    else if (listEvent[i].type == data_struct.EVENT_TYPE.TYPE_INTERRUPT)
                    {
                        // Interruption classes use a lower bound included and an upper bound
                        // excluded: under 1 s, then up to 3 min (180 s), 12 h (43200 s), 24 h
                        // (86400 s), and 24 h or more. For example, a 200 s interruption
                        // increments `nInterrupt[2]`.
                        if (fLevel < 5)
                        {
                            if (fTime < 1.0)
                            {
                                en50160Value.nInterrupt[0]++;
                            }
                            else if(fTime >= 1.0 && fTime < 3.0*60)
                            {
                                en50160Value.nInterrupt[1]++;
                            }
                            else if (fTime >= 3.0*60 && fTime < 12.0*3600)
                            {
                                en50160Value.nInterrupt[2]++;
                            }
                            else if (fTime >= 12.0*3600 && fTime < 24.0*3600)
                            {
                                en50160Value.nInterrupt[3]++;
                            }
                            else if (fTime >= 24.0 * 3600)
                            {
                                en50160Value.nInterrupt[4]++;
                            }
                        }

                        // The per-phase interruption count and longest duration are updated for
                        // every ended interruption event on phases 0–2, including those at or
                        // above the 5 % level that were skipped in the class table.
                        for (int j = 0; j < 3; j++)
                        {
                            if (listEvent[i].phase == j)
                            {
                                en50160Value.interruptInfo[j].n++;
                                en50160Value.interruptInfo[j].duration = Math.Max(en50160Value.interruptInfo[j].duration, fTime);
                            }
                        }

                    }

                }
            }
        }

        /// <summary>
        /// Picks the duration column for the non-EN50160 tables and increments it. The columns are
        /// (0.01, 0.2], (0.2, 0.5], (0.5, 1], (1, 5], (5, 20] and (20, 60] seconds. For example,
        /// 0.3 s increments `n[1]`. A duration of 0.01 s or less, or above 60 s, changes nothing.
        /// `n` needs at least 6 entries.
        /// </summary>
        void GetNumGost(int[] n, double ns)
        {
            if (ns > 0.01 && ns <= 0.2)
            {
                n[0]++;
            }
            else if (ns > 0.2 && ns <= 0.5)
            {
                n[1]++;
            }
            else if (ns > 0.5 && ns <= 1)
            {
                n[2]++;
            }
            else if (ns > 1 && ns <= 5)
            {
                n[3]++;
            }
            else if (ns > 5 && ns <= 20)
            {
                n[4]++;
            }
            else if (ns > 20 && ns <= 60)
            {
                n[5]++;
            }

        }
        /// <summary>
        /// The EN50160 variant differs in two ways: 0.01 s itself is included in the first column,
        /// and everything from just above 5 up to 60 s falls in a single last column `n[4]`. So `n`
        /// needs at least 5 entries. For example, 30 s increments `n[4]`.
        /// </summary>
        void GetNumEN50160(int[] n, double ns)
        {
            if (ns >= 0.01 && ns <= 0.2)
            {
                n[0]++;
            }
            else if (ns > 0.2 && ns <= 0.5)
            {
                n[1]++;
            }
            else if (ns > 0.5 && ns <= 1)
            {
                n[2]++;
            }
            else if (ns > 1 && ns <= 5)
            {
                n[3]++;
            }
            else if (ns > 5 && ns <= 60)
            {
                n[4]++;
            }
        }

        /// <summary>
        /// Adds two frequency rows: one for the share of samples within ±0.20 of `fFreq`, which
        /// must reach at least 95 %, and one for the share within ±0.40, which must be exactly 100
        /// %. The percentages and extremes are also stored in `passValue` and `noPassValue`. The
        /// array must not be empty, which the caller ensures by checking the list count.
        /// </summary>
        void DealFrequency(float[] freq)
        {
            // The results are cleared first, so that an earlier run's values are not reported if
            // the method stops before reaching its assignments.
            fFREQ95Pass = 0;
            fFREQ100Pass = 0;
            passValue.fFreq100Percent = 0;
            noPassValue.fNoFreq100Percent = 0;

            float freqMin95 = 0;
            float freqMax95 = 0;
            float freqMin100 = 0;
            float freqMax100 = 0;

            float freqNominal = 0;
            float OffSetMax = 0;
            float OffSetMin = 0;

            float freqMIN = 0;
            float freqMAX = 0;

            int nNum = freq.Length;

            // Sorting in place (on the caller's copy) puts the extremes at both ends. It also lets
            // each out-of-band count below stop at the first in-band value.
            Array.Sort(freq);

            freqMIN = freq[0];
            freqMAX = freq[nNum - 1];

            GridRow row = superGridControl1.PrimaryGrid.NewRow();

            // These are the 95th-percentile positions. With 100 samples, `nMaxValuePoint` is 95
            // and `nMinValuePoint` is 5, so the reported deviations come from `freq[4]` and
            // `freq[94]`. `Math.Round` rounds halves to even, so 30 samples give 28, not 29.
            int nMaxValuePoint = (int)Math.Round(nNum * 0.95);
            int nMinValuePoint = nNum - nMaxValuePoint;

            passValue.fFreqMin95 = freq[Math.Max(nMinValuePoint - 1, 0)] - fFreq;
            passValue.fFreqMax95 = freq[Math.Max(nMaxValuePoint - 1, 0)] - fFreq;

            freqNominal = fFreq;

            // `OffSetMax` holds the negative offset and `OffSetMin` the positive one. With `fFreq`
            // equal to 50, the 95 % band is 49.80 to 50.20.
            OffSetMax = -0.20f;
            OffSetMin = 0.20f;

            freqMin95 = freqNominal + OffSetMax;
            freqMax95 = freqNominal + OffSetMin;

            // `nNum95` counts samples outside the band. The first loop counts from the low end
            // until the first value at or above the lower limit. The second loop counts from the
            // high end until the first value at or below the upper limit. Because the array is
            // sorted, no sample is counted twice.
            int nNum95 = 0;
            int nChlNum1 = 0;
            for (nChlNum1 = 0; nChlNum1 < nNum; nChlNum1++)
            {
                if (freq[nChlNum1] >= freqMin95)
                {
                    break;
                }
                else
                {
                    nNum95++;
                }
            }

            for (nChlNum1 = nNum - 1; nChlNum1 >= 0; nChlNum1--)
            {
                if (freq[nChlNum1] <= freqMax95)
                {
                    break;
                }
                else
                {
                    nNum95++;
                }
            }

            // This is the in-band share as a percentage. For example, 1000 samples with 30 below
            // and 20 above the band give (1000 − 50) / 1000 × 100 = 95.00, which passes because
            // the test is `>=` 95.
            float fFreAccData95 = ((float)(nNum - nNum95) / (float)nNum) * 100.00f;

            row.Cells[0].Value = "Частота Гц 95%";
            if (fFreAccData95 >= 95)
            {
                row.Cells[1].Value = "Pass";
                row.Cells[1].CellStyles.Default.TextColor = Color.Green;
                row.Cells[1].CellStyles.Default.Font = new Font("Times New Roman", 9.0f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            }
            else
            {
                row.Cells[1].Value = "Fail";
                row.Cells[1].CellStyles.Default.TextColor = Color.Red;
                row.Cells[1].CellStyles.Default.Font = new Font("Times New Roman", 9.0f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            }
            // Cell 2 shows the limits, cell 3 the in-band percentage, and cells 4 and 5 the lowest
            // and highest measured frequency. Numbers are formatted with two decimals and any '.'
            // is replaced by ','. With the values above, the limits read ">= -0,20Hz, <= +0,20Hz".
            row.Cells[2].Value = ">= " + OffSetMax.ToString("F2").Replace(".", ",") + "Hz, <= +" + OffSetMin.ToString("F2").Replace(".", ",") + "Hz";
            row.Cells[3].Value = fFreAccData95.ToString("F2").Replace(".", ",");
            row.Cells[4].Value = freqMIN.ToString("F2").Replace(".", ",");
            row.Cells[5].Value = freqMAX.ToString("F2").Replace(".", ",");

            superGridControl1.PrimaryGrid.Rows.Add(row);

            // `fFREQ95Pass` holds the in-band percentage itself, not a pass flag.
            fFREQ95Pass = fFreAccData95;

            passValue.fFreq95Percent = fFreAccData95; 
            noPassValue.fNoFreq95Percent = ((float)nNum95 / (float)nNum) * 100.00f;

            // для 100 процентного соотвествия

            passValue.fFreqMin100 = freq[0] - fFreq;
            // The full-range deviations come straight from the sorted ends, measured against
            // `fFreq`.
            passValue.fFreqMax100 = freq[nNum - 1] - fFreq;

            OffSetMax = -0.40f;
            OffSetMin = 0.40f;

            freqMin100 = freqNominal + OffSetMax;
            freqMax100 = freqNominal + OffSetMin;

            // Same two-ended count as for the 95 % row, now against the wider ±0.40 band, again
            // relying on the sorted order.
            int nNum100 = 0;
            int nChlMum2 = 0;
            for (nChlMum2 = 0; nChlMum2 < nNum; nChlMum2++)
            {
                if (freq[nChlMum2] >= freqMin100)
                {
                    break;
                }
                else
                {
                    nNum100++;
                }
            }

            for (nChlMum2 = nNum - 1; nChlMum2 >= 0; nChlMum2--)
            {
                if (freq[nChlMum2] <= freqMax100)
                {
                    break;
                }
                else
                {
                    nNum100++;
                }
            }

            float fFreDat100 = ((float)(nNum - nNum100) / (float)nNum) * 100.00f;
            float fNoFreDat100 = ((float)nNum100 / (float)nNum) * 100.00f;

            // A new row is created because the first one has already been added to the grid.
            row = superGridControl1.PrimaryGrid.NewRow();
            row.Cells[0].Value = "Частота Гц 100%";
            // This row passes only when no sample is outside the band. In that case `nNum100` is 0
            // and the ratio is exactly 100, so the float comparison holds.
            if (fFreDat100 == 100.00)
            {
                row.Cells[1].Value = "Pass";
                row.Cells[1].CellStyles.Default.TextColor = Color.Green;
                row.Cells[1].CellStyles.Default.Font = new Font("Times New Roman", 9.0f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            }
            else
            {
                row.Cells[1].Value = "Fail";
                row.Cells[1].CellStyles.Default.TextColor = Color.Red;
                row.Cells[1].CellStyles.Default.Font = new Font("Times New Roman", 9.0f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            }
           
            row.Cells[2].Value = ">= " + OffSetMax.ToString("F2").Replace(".", ",") + "Hz, <= +" + OffSetMin.ToString("F2").Replace(".", ",") + "Hz";
            row.Cells[3].Value = fFreDat100.ToString("F2").Replace(".", ",");
            row.Cells[4].Value = freqMIN.ToString("F2").Replace(".", ",");
            row.Cells[5].Value = freqMAX.ToString("F2").Replace(".", ",");

            superGridControl1.PrimaryGrid.Rows.Add(row);

            fFREQ100Pass = fFreDat100;

            passValue.fFreq100Percent = fFreDat100;
            // The out-of-band share goes to `noPassValue`, and the two shares add up to 100 %.
            noPassValue.fNoFreq100Percent = fNoFreDat100;

        }
    
    }
}
