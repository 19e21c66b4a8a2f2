/*
 * Reads one chosen power quantity for one chosen channel from a binary record file and draws it as
 * up to three time trends on lightningChartUltimate1. DealPowerData walks the record offsets in
 * listDS_Power and sorts each record by its type code into one of three timestamp/value list
 * pairs. It then builds a date X axis, a Y axis sized to the selected curves, and one sample
 * series for each curve bit set in flagMinMax. It depends on form state set elsewhere:
 * listDS_Power and bChlExitOfPower must already describe the open file, and zoomFactorY, xMin and
 * xMax give the view to restore. It writes yMaxInitial, yMinInitial and pCenter for the zoom and
 * range handling elsewhere in the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using DevComponents.DotNetBar.SuperGrid;
using Arction.WinForms.Charting;

namespace PQA
{
    public partial class Form_pqa2Folder
    {
        //处理1.0.5的文件
        private void DealPowerData(FileStream aFile, String strItem, int nType, uint flagMinMax)
        {
            // vType holds the current record's type code. It picks both the list pair that
            // receives the record and the byte layout used to read it.
            uint vType = 0;
            // Three parallel pairs are filled: listDTms/listF feed the red series titled Max,
            // listDTmsnQ/listFnQ the blue series titled Min, and listDTmsS/listS the green series
            // titled Avg.
            List<DateTime> listDTms = new List<DateTime>();
            List<DateTime> listDTmsnQ = new List<DateTime>();
            List<DateTime> listDTmsS = new List<DateTime>();

            List<float> listF = new List<float>();
            List<float> listFnQ = new List<float>();
            List<float> listS = new List<float>();

            // Each listDS_Power entry gives a record's type code and absolute start offset.
            // Records are read in list order, so every list keeps that order.
            for (int i = 0; i < listDS_Power.Count; i++)
            {
                // Epoch base for the millisecond counts. It has Kind Unspecified, which
                // ToLocalTime treats as UTC.
                DateTime dt = new DateTime(1970, 1, 1);
                // A record whose code matches none of the branches below adds no timestamp and no
                // value, although the seeks still run.
                vType = listDS_Power[i].byType;
                // The record body starts 12 bytes past the stored offset. Those 12 header bytes
                // are skipped and never read.
                aFile.Seek(listDS_Power[i].byCurrent, System.IO.SeekOrigin.Begin);
                aFile.Seek(12, System.IO.SeekOrigin.Current);
                // bTemp is reused for every 4-byte float. bTimeLen holds the 8-byte millisecond
                // count.
                byte[] bTemp = new byte[4];
                byte[] bTimeLen = new byte[8];
                // Layout for this code: an 8-byte timestamp, then six floats for each present
                // channel. Its timestamp and value go to the Avg pair, listDTmsS and listS.
                if (vType == 2701131809)//有功、无功、功率因数
                {
                    aFile.Read(bTimeLen, 0, 8);
                    // Milliseconds since 1970-01-01 are read in machine byte order. For example,
                    // 86,400,000 gives 1970-01-02 00:00 before the zone step.
                    Int64 value = BitConverter.ToInt64(bTimeLen, 0);
                    dt = dt.AddMilliseconds(value);
                    // Either convert to the machine's local zone, with its daylight rules, or add
                    // the fixed hour offset from Form_main. For example, dTimeZone = 8 turns 00:00
                    // into 08:00.
                    if (!Form_main.bSetTimezone)
                    {
                        dt = dt.ToLocalTime();
                    }
                    else
                    {
                        dt = dt.AddHours(Form_main.dTimeZone);
                    }
                    // The timestamp is added once per record whether or not a value is kept. If
                    // nType names an absent channel, or strItem matches no field in this layout,
                    // listDTmsS grows while listS stays empty.
                    listDTmsS.Add(dt);
                    //读入数据
                    for (int j = 0; j < 4; j++)
                    {
                        // A channel flagged absent has no bytes in the record. Skipping it without
                        // reading keeps later channels aligned.
                        if (bChlExitOfPower[j])
                        {
                            // All six floats of a present channel are always read, in the fixed
                            // order P, S, Q1, PF, cosΦ, tanΦ. Only the one at channel nType whose
                            // name equals strItem is kept. In this six-float layout a request for
                            // "Q" keeps nothing.
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "P")
                            {
                                listS.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "S")
                            {
                                listS.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "Q1")
                            {
                                listS.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "PF")
                            {
                                listS.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "cosΦ")
                            {
                                listS.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "tanΦ")
                            {
                                listS.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                        }
                    }
                }
                else if (vType == 2717909025)//PQSf
                {
                    // Same six-float layout into the Avg pair, except that a 4-byte word follows
                    // the timestamp.
                    aFile.Read(bTimeLen, 0, 8);
                    Int64 value = BitConverter.ToInt64(bTimeLen, 0);
                    dt = dt.AddMilliseconds(value);
                    if (!Form_main.bSetTimezone)
                    {
                        dt = dt.ToLocalTime();
                    }
                    else
                    {
                        dt = dt.AddHours(Form_main.dTimeZone);
                    }
                    listDTmsS.Add(dt);
                    // This word is read and discarded only so that the channel floats after it
                    // start at the right offset.
                    aFile.Read(bTemp, 0, 4);
                    //读入数据
                    for (int j = 0; j < 4; j++)
                    {
                        if (bChlExitOfPower[j])
                        {
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "P")
                            {
                                listS.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "S")
                            {
                                listS.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "Q1")
                            {
                                listS.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "PF")
                            {
                                listS.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "cosΦ")
                            {
                                listS.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "tanΦ")
                            {
                                listS.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                        }
                    }
                }
                else if (vType == 2701131873)//有功、无功为正
                {
                    // Six-float layout without the extra word. The timestamp goes to listDTms and
                    // the value to listF, the Max series.
                    aFile.Read(bTimeLen, 0, 8);
                    Int64 value = BitConverter.ToInt64(bTimeLen, 0);
                    dt = dt.AddMilliseconds(value);
                    if (!Form_main.bSetTimezone)
                    {
                        dt = dt.ToLocalTime();
                    }
                    else
                    {
                        dt = dt.AddHours(Form_main.dTimeZone);
                    }
                    listDTms.Add(dt);
                    //读入数据
                    for (int j = 0; j < 4; j++)
                    {
                        if (bChlExitOfPower[j])
                        {
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "P")
                            {
                                listF.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "S")
                            {
                                listF.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "Q1")
                            {
                                listF.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "PF")
                            {
                                listF.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "cosΦ")
                            {
                                listF.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "tanΦ")
                            {
                                listF.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                        }
                    }
                }
                else if (vType == 2717909089)//PQSf
                {
                    // Six-float layout with a discarded 4-byte word after the timestamp, filling
                    // listDTms and listF.
                    aFile.Read(bTimeLen, 0, 8);
                    Int64 value = BitConverter.ToInt64(bTimeLen, 0);
                    dt = dt.AddMilliseconds(value);
                    if (!Form_main.bSetTimezone)
                    {
                        dt = dt.ToLocalTime();
                    }
                    else
                    {
                        dt = dt.AddHours(Form_main.dTimeZone);
                    }
                    listDTms.Add(dt);
                    // Skipped word. Without it, each channel float would be read four bytes early.
                    aFile.Read(bTemp, 0, 4);
                    //读入数据
                    for (int j = 0; j < 4; j++)
                    {
                        if (bChlExitOfPower[j])
                        {
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "P")
                            {
                                listF.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "S")
                            {
                                listF.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "Q1")
                            {
                                listF.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "PF")
                            {
                                listF.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "cosΦ")
                            {
                                listF.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "tanΦ")
                            {
                                listF.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                        }
                    }
                }
                else if (vType == 2701131937)//有功、无功为负
                {
                    // Six-float layout without the extra word, filling listDTmsnQ and listFnQ, the
                    // Min series.
                    aFile.Read(bTimeLen, 0, 8);
                    Int64 value = BitConverter.ToInt64(bTimeLen, 0);
                    dt = dt.AddMilliseconds(value);
                    if (!Form_main.bSetTimezone)
                    {
                        dt = dt.ToLocalTime();
                    }
                    else
                    {
                        dt = dt.AddHours(Form_main.dTimeZone);
                    }
                    listDTmsnQ.Add(dt);
                    //读入数据
                    for (int j = 0; j < 4; j++)
                    {
                        if (bChlExitOfPower[j])
                        {
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "P")
                            {
                                listFnQ.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "S")
                            {
                                listFnQ.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "Q1")
                            {
                                listFnQ.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "PF")
                            {
                                listFnQ.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "cosΦ")
                            {
                                listFnQ.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "tanΦ")
                            {
                                listFnQ.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                        }
                    }
                }
                else if (vType == 2717909153)//PQSf
                {
                    // Six-float layout with the discarded word, filling listDTmsnQ and listFnQ.
                    aFile.Read(bTimeLen, 0, 8);
                    Int64 value = BitConverter.ToInt64(bTimeLen, 0);
                    dt = dt.AddMilliseconds(value);
                    if (!Form_main.bSetTimezone)
                    {
                        dt = dt.ToLocalTime();
                    }
                    else
                    {
                        dt = dt.AddHours(Form_main.dTimeZone);
                    }
                    listDTmsnQ.Add(dt);
                    // Skipped word, as in the other layouts that carry it.
                    aFile.Read(bTemp, 0, 4);
                    //读入数据
                    for (int j = 0; j < 4; j++)
                    {
                        if (bChlExitOfPower[j])
                        {
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "P")
                            {
                                listFnQ.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "S")
                            {
                                listFnQ.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "Q1")
                            {
                                listFnQ.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "PF")
                            {
                                listFnQ.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "cosΦ")
                            {
                                listFnQ.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "tanΦ")
                            {
                                listFnQ.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                        }
                    }
                }
                else if (vType == 2701131819 || vType == 2701131822)//正向有功无功
                {
                    // Either of two codes selects this branch. Each present channel holds seven
                    // floats, with Q between Q1 and PF, and data goes to the Avg pair.
                    aFile.Read(bTimeLen, 0, 8);
                    Int64 value = BitConverter.ToInt64(bTimeLen, 0);
                    dt = dt.AddMilliseconds(value);
                    if (!Form_main.bSetTimezone)
                    {
                        dt = dt.ToLocalTime();
                    }
                    else
                    {
                        dt = dt.AddHours(Form_main.dTimeZone);
                    }
                    listDTmsS.Add(dt);
                    //读入数据
                    for (int j = 0; j < 4; j++)
                    {
                        if (bChlExitOfPower[j])
                        {
                            // Seven reads per channel in the order P, S, Q1, Q, PF, cosΦ, tanΦ.
                            // From the fourth field on, the offsets differ from the six-float
                            // branches, so PF here sits where the six-float layouts keep cosΦ.
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "P")
                            {
                                listS.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "S")
                            {
                                listS.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "Q1")
                            {
                                listS.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "Q")//三相无功
                            {
                                listS.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "PF")
                            {
                                listS.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "cosΦ")
                            {
                                listS.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "tanΦ")
                            {
                                listS.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                        }
                    }
                }
                else if (vType == 2701131820 || vType == 2701131823)//反向有功无功
                {
                    // Either of two codes: seven-float layout without the extra word, filling
                    // listDTms and listF.
                    aFile.Read(bTimeLen, 0, 8);
                    Int64 value = BitConverter.ToInt64(bTimeLen, 0);
                    dt = dt.AddMilliseconds(value);
                    if (!Form_main.bSetTimezone)
                    {
                        dt = dt.ToLocalTime();
                    }
                    else
                    {
                        dt = dt.AddHours(Form_main.dTimeZone);
                    }
                    listDTms.Add(dt);
                    //读入数据
                    for (int j = 0; j < 4; j++)
                    {
                        if (bChlExitOfPower[j])
                        {
                            // Same seven-field order. The Q field is kept only when strItem is
                            // exactly "Q".
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "P")
                            {
                                listF.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "S")
                            {
                                listF.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "Q1")
                            {
                                listF.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "Q")
                            {
                                listF.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "PF")
                            {
                                listF.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "cosΦ")
                            {
                                listF.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "tanΦ")
                            {
                                listF.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                        }
                    }
                }
                else if (vType == 2701131821 || vType == 2701131833)//正向无功、反向无功
                {
                    // Either of two codes: seven-float layout without the extra word, filling
                    // listDTmsnQ and listFnQ.
                    aFile.Read(bTimeLen, 0, 8);
                    Int64 value = BitConverter.ToInt64(bTimeLen, 0);
                    dt = dt.AddMilliseconds(value);
                    if (!Form_main.bSetTimezone)
                    {
                        dt = dt.ToLocalTime();
                    }
                    else
                    {
                        dt = dt.AddHours(Form_main.dTimeZone);
                    }
                    listDTmsnQ.Add(dt);
                    //读入数据
                    for (int j = 0; j < 4; j++)
                    {
                        if (bChlExitOfPower[j])
                        {
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "P")
                            {
                                listFnQ.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "S")
                            {
                                listFnQ.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "Q1")
                            {
                                listFnQ.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "Q")
                            {
                                listFnQ.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "PF")
                            {
                                listFnQ.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "cosΦ")
                            {
                                listFnQ.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "tanΦ")
                            {
                                listFnQ.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                        }
                    }
                }
                else if (vType == 2717909035)//正向有功无功
                {
                    // Seven-float layout with a discarded word after the timestamp, filling
                    // listDTmsS and listS.
                    aFile.Read(bTimeLen, 0, 8);
                    Int64 value = BitConverter.ToInt64(bTimeLen, 0);
                    dt = dt.AddMilliseconds(value);
                    if (!Form_main.bSetTimezone)
                    {
                        dt = dt.ToLocalTime();
                    }
                    else
                    {
                        dt = dt.AddHours(Form_main.dTimeZone);
                    }
                    listDTmsS.Add(dt);
                    // Skipped word that keeps the seven-float channel blocks aligned.
                    aFile.Read(bTemp, 0, 4);
                    //读入数据
                    for (int j = 0; j < 4; j++)
                    {
                        if (bChlExitOfPower[j])
                        {
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "P")
                            {
                                listS.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "S")
                            {
                                listS.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "Q1")
                            {
                                listS.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "Q")
                            {
                                listS.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "PF")
                            {
                                listS.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "cosΦ")
                            {
                                listS.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "tanΦ")
                            {
                                listS.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                        }
                    }
                }
                else if (vType == 2717909036)//反向有功无功
                {
                    // Seven-float layout with the discarded word, filling listDTms and listF.
                    aFile.Read(bTimeLen, 0, 8);
                    Int64 value = BitConverter.ToInt64(bTimeLen, 0);
                    dt = dt.AddMilliseconds(value);
                    if (!Form_main.bSetTimezone)
                    {
                        dt = dt.ToLocalTime();
                    }
                    else
                    {
                        dt = dt.AddHours(Form_main.dTimeZone);
                    }
                    listDTms.Add(dt);
                    // Skipped word, as above.
                    aFile.Read(bTemp, 0, 4);
                    //读入数据
                    for (int j = 0; j < 4; j++)
                    {
                        if (bChlExitOfPower[j])
                        {
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "P")
                            {
                                listF.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "S")
                            {
                                listF.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "Q1")
                            {
                                listF.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "Q")
                            {
                                listF.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "PF")
                            {
                                listF.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "cosΦ")
                            {
                                listF.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "tanΦ")
                            {
                                listF.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                        }
                    }
                }
                else if (vType == 2717909037)//正向无功、反向无功
                {
                    // Seven-float layout with the discarded word, filling listDTmsnQ and listFnQ.
                    aFile.Read(bTimeLen, 0, 8);
                    Int64 value = BitConverter.ToInt64(bTimeLen, 0);
                    dt = dt.AddMilliseconds(value);
                    if (!Form_main.bSetTimezone)
                    {
                        dt = dt.ToLocalTime();
                    }
                    else
                    {
                        dt = dt.AddHours(Form_main.dTimeZone);
                    }
                    listDTmsnQ.Add(dt);
                    // Skipped word, as above.
                    aFile.Read(bTemp, 0, 4);
                    //读入数据
                    for (int j = 0; j < 4; j++)
                    {
                        if (bChlExitOfPower[j])
                        {
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "P")
                            {
                                listFnQ.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "S")
                            {
                                listFnQ.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "Q1")
                            {
                                listFnQ.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "Q")
                            {
                                listFnQ.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "PF")
                            {
                                listFnQ.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "cosΦ")
                            {
                                listFnQ.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                            aFile.Read(bTemp, 0, 4);
                            if (j == nType && strItem == "tanΦ")
                            {
                                listFnQ.Add(float.Parse(BitConverter.ToSingle(bTemp, 0).ToString()));
                            }
                        }
                    }
                }
            }

            // Only listS decides whether anything is drawn. If no Avg value was collected, the
            // chart is hidden even when listF or listFnQ hold data, and none of the state below is
            // updated.
            if (listS.Count == 0)
            {
                lightningChartUltimate1.Visible = false;
                return;
            }
            else
            {
                // This runs before BeginUpdate, so the early return above never leaves an update
                // bracket open.
                lightningChartUltimate1.Visible = true;
            }
            // Every axis and series change up to EndUpdate is batched inside this bracket, so
            // EndUpdate must stay at the end.
            lightningChartUltimate1.BeginUpdate();
            // Clearing the Y axes and both series collections stops a repeated call from stacking
            // new curves and axes on the old ones.
            lightningChartUltimate1.ViewXY.YAxes.Clear();
            //2015-03-18添加清除数据
            lightningChartUltimate1.ViewXY.SampleDataSeries.Clear();
            lightningChartUltimate1.ViewXY.PointLineSeries.Clear();

            //X 轴
            Arction.WinForms.Charting.Axes.AxisX axisX1;
            // The X axis and the sample spacing of all three curves are taken from listDTms, the
            // Max group's timestamps, or the Avg group's when the Max group has none.
            if (listDTms.Count == 0)
                listDTms = listDTmsS;
            // nCount is at least 1 here: listS is non-empty, so listDTmsS got entries, and the
            // fallback can only pick a non-empty list. If listDTms already had entries it is used
            // as is, even when its length differs from listS.
            int nCount = listDTms.Count();
            // The existing first X axis is reused rather than replaced, so settings made to it
            // elsewhere stay unless overwritten here.
            axisX1 = lightningChartUltimate1.ViewXY.XAxes[0];
            axisX1.ValueType = Arction.WinForms.Charting.AxisValueType.DateTime;
            axisX1.AutoFormatLabels = false;
            axisX1.LabelsTimeFormat = "yyyy/MM/dd\nHH:mm:ss";
            // Axis values are counted from this origin year, so it must be set before the
            // DateTimeToAxisValue calls below.
            axisX1.DateOriginYear = listDTms[0].Year;
            axisX1.Title.Visible = false;//X轴标题不显示
            axisX1.LabelsColor = Color.Black;
            axisX1.MajorGrid.Color = Color.DarkGray;
            axisX1.MajorGrid.Pattern = LinePattern.Solid;
            axisX1.LabelsFont = new Font((new FontFamily("Arial")), 9.5F, FontStyle.Regular);
            // This first-to-last span is only provisional. SetRange(xMin, xMax) near the end
            // replaces it, while the series still start at listDTms[0].
            axisX1.Minimum = axisX1.DateTimeToAxisValue(listDTms[0]);
            axisX1.Maximum = axisX1.DateTimeToAxisValue(listDTms[nCount - 1]);
            axisX1.ScrollMode = Arction.WinForms.Charting.XAxisScrollMode.None;
            //Y 轴
            Arction.WinForms.Charting.Axes.AxisY axisY1;
            // A new Y axis is built on every call and added only after its range is worked out.
            axisY1 = new Arction.WinForms.Charting.Axes.AxisY(lightningChartUltimate1.ViewXY);
            // The title follows strItem. Q1 and Q share the Q(var) label, and an unmatched strItem
            // leaves the default title.
            if (strItem == "P")
            {
                axisY1.Title.Text = "P(W)";
            }
            else if (strItem == "S")
            {
                axisY1.Title.Text = "S(VA)";
            }
            else if (strItem == "Q1")
            {
                axisY1.Title.Text = "Q(var)";
            }
            else if (strItem == "Q")
            {
                axisY1.Title.Text = "Q(var)";
            }
            else if (strItem == "PF")
            {
                axisY1.Title.Text = "PF";
            }
            else if (strItem == "cosΦ")
            {
                axisY1.Title.Text = "cosΦ";
            }
            else if (strItem == "tanΦ")
            {
                axisY1.Title.Text = "tanΦ";
            }
            axisY1.Title.Font = new Font((new FontFamily("Times")), 10.0F, FontStyle.Bold);
            axisY1.Title.Shadow.Style = Arction.WinForms.Charting.TextShadowStyle.Off;
            axisY1.Title.Color = Color.Black;
            axisY1.LabelsColor = Color.Black;
            axisY1.MajorGrid.Color = Color.DarkGray;
            axisY1.MajorGrid.Pattern = LinePattern.Solid;
            axisY1.LabelsFont = new Font((new FontFamily("Arial")), 9.5F, FontStyle.Regular);
            // Extremes of all three lists are taken up front. Only those of the curves selected by
            // flagMinMax enter the Y range below. An empty list takes the Avg extremes.
            float maxS = listS.Max();
            // Example: listF empty and listS = {2, 5} gives maxF = 5 and minF = 2, so an empty Max
            // list never widens the range.
            float maxF = listF.DefaultIfEmpty(maxS).Max();
            float maxFnQ = listFnQ.DefaultIfEmpty(maxS).Max();
            float minS = listS.Min();
            float minF = listF.DefaultIfEmpty(minS).Min();
            float minFnQ = listFnQ.DefaultIfEmpty(minS).Min();
            float fMax = 0.0F;
            float fMin = 0.0F;

            // The masks are hex nibbles: 0x100 is Max, 0x010 Min, 0x001 Avg. Checks run from three
            // curves down to one, and the first match wins. For example, 0x011 fails 0x111, 0x110
            // and 0x101 and lands on the Min-plus-Avg case.
            if ((flagMinMax & 0x111) == 0x111)
            {
                fMax = Math.Max(Math.Max(maxF, maxFnQ), maxS);
                fMin = Math.Min(Math.Min(minF, minFnQ), minS);
            }
            else if ((flagMinMax & 0x110) == 0x110)
            {
                fMax = Math.Max(maxF, maxFnQ);
                fMin = Math.Min(minF, minFnQ);
            }
            else if ((flagMinMax & 0x101) == 0x101)
            {
                fMax = Math.Max(maxF, maxS);
                fMin = Math.Min(minF, minS);
            }
            else if ((flagMinMax & 0x0011) == 0x0011)
            {
                fMax = Math.Max(maxFnQ, maxS);
                fMin = Math.Min(minFnQ, minS);
            }
            else if ((flagMinMax & 0x100) == 0x100)
            {
                fMax = maxF;
                fMin = minF;
            }
            else if ((flagMinMax & 0x0010) == 0x0010)
            {
                fMax = maxFnQ;
                fMin = minFnQ;
            }
            else if ((flagMinMax & 0x001) == 0x001)
            {
                fMax = maxS;
                fMin = minS;
            }
            // If no curve bit is set, both bounds stay 0 and this fixed ±0.1 range applies. A
            // series that is all zeros ends here too.
            if (fMin == 0.0F && fMax == 0.0F)
            {
                axisY1.SetRange(-0.1, 0.1);
            }
            else if (Math.Abs(fMax - fMin) < Math.Abs((fMax + fMin) / 2) * 0.05)    //当fMax 与 fMin偏差极小时
            {
                axisY1.SetRange((double)(fMin - Math.Max(Math.Abs(fMax), Math.Abs(fMin)) * 0.1), (double)(fMax + Math.Max(Math.Abs(fMax), Math.Abs(fMin)) * 0.1));
            }
            else
            {
                // Otherwise pad half the span on each side, so the data fills the middle half. For
                // example, 0 to 10 becomes -5 to 15.
                axisY1.SetRange((double)(fMin - (fMax - fMin) / 2), (double)(fMax + (fMax - fMin) / 2));
            }
            lightningChartUltimate1.ViewXY.YAxes.Add(axisY1);
            // These bounds are stored before the zoom below is applied, so they keep the unzoomed
            // range that the zoom factor scales from.
            yMaxInitial = axisY1.Maximum;
            yMinInitial = axisY1.Minimum;
            // The handler is attached before the zoomed SetRange call that follows.
            axisY1.RangeChanged += new Arction.WinForms.Charting.Axes.AxisBase.RangeChangedEventHandler(yAxis1_RangeChanged);

            // Keeps the centre and scales the span by zoomFactorY. For example, an initial range
            // of [-5, 15] with factor 0.5 gives yMax = (10 + 10) / 2 = 10 and yMin = 10 - 10 = 0.
            // A factor of 1 restores the initial range.
            double yMax = (zoomFactorY * (yMaxInitial - yMinInitial) + yMaxInitial + yMinInitial) / 2;
            double yMin = yMax - zoomFactorY * (yMaxInitial - yMinInitial);
            axisY1.SetRange(yMin, yMax);
            //曲线
            if ((flagMinMax & 0x100) == 0x100)
            {
                Arction.WinForms.Charting.SeriesXY.SampleDataSeries sampleDataSeries1;
                sampleDataSeries1 = new Arction.WinForms.Charting.SeriesXY.SampleDataSeries(lightningChartUltimate1.ViewXY, axisX1, axisY1);
                sampleDataSeries1.PointsVisible = false;
                sampleDataSeries1.LineStyle.Color = Color.Red;
                sampleDataSeries1.LineStyle.Width = 2;
                sampleDataSeries1.Title.Visible = false;
                sampleDataSeries1.Title.Text = "Max";
                sampleDataSeries1.Title.Color = sampleDataSeries1.LineStyle.Color;
                sampleDataSeries1.ShowInLegendBox = true;
                sampleDataSeries1.MouseInteraction = false;
                sampleDataSeries1.MouseHighlight = Arction.WinForms.Charting.MouseOverHighlight.LineThick;
                sampleDataSeries1.LimitYToStackSegment = true;
                sampleDataSeries1.SampleFormat = Arction.WinForms.Charting.SampleFormat.SingleFloat;
                // The samples are handed over as a new array, so later changes to listF do not
                // reach the series.
                sampleDataSeries1.SamplesSingle = listF.ToArray();
                // Samples are placed at equal steps from the first timestamp; the later record
                // timestamps are not used. All three series take their timing from listDTms, so
                // Min and Avg follow the Max group's spacing when that group has data.
                sampleDataSeries1.FirstSampleTimeStamp = axisX1.DateTimeToAxisValue(listDTms[0]);
                // The step comes from the first two timestamps only. For example, records 60 s
                // apart give 1/60 Hz. With a single timestamp the series keeps its default
                // frequency.
                if (listDTms.Count > 1)
                    sampleDataSeries1.SamplingFrequency = 1.0 / (listDTms[1] - listDTms[0]).TotalSeconds;
                lightningChartUltimate1.ViewXY.SampleDataSeries.Add(sampleDataSeries1);
            }
            // The Min series uses listFnQ, drawn blue. If listFnQ is empty, the series is added
            // with no samples.
            if ((flagMinMax & 0x010) == 0x010)
            {
                Arction.WinForms.Charting.SeriesXY.SampleDataSeries sampleDataSeries1;
                sampleDataSeries1 = new Arction.WinForms.Charting.SeriesXY.SampleDataSeries(lightningChartUltimate1.ViewXY, axisX1, axisY1);
                sampleDataSeries1.PointsVisible = false;
                sampleDataSeries1.LineStyle.Color = Color.Blue;
                sampleDataSeries1.LineStyle.Width = 2;
                sampleDataSeries1.Title.Visible = false;
                sampleDataSeries1.Title.Text = "Min";
                sampleDataSeries1.Title.Color = sampleDataSeries1.LineStyle.Color;
                sampleDataSeries1.ShowInLegendBox = true;
                sampleDataSeries1.MouseInteraction = false;
                sampleDataSeries1.MouseHighlight = Arction.WinForms.Charting.MouseOverHighlight.LineThick;
                sampleDataSeries1.LimitYToStackSegment = true;
                sampleDataSeries1.SampleFormat = Arction.WinForms.Charting.SampleFormat.SingleFloat;
                sampleDataSeries1.SamplesSingle = listFnQ.ToArray();
                sampleDataSeries1.FirstSampleTimeStamp = axisX1.DateTimeToAxisValue(listDTms[0]);
                if (listDTms.Count > 1)
                    sampleDataSeries1.SamplingFrequency = 1.0 / (listDTms[1] - listDTms[0]).TotalSeconds;
                lightningChartUltimate1.ViewXY.SampleDataSeries.Add(sampleDataSeries1);
            }
            // The Avg series uses listS, drawn green. This list is always non-empty at this point.
            if ((flagMinMax & 0x001) == 0x001)
            {
                Arction.WinForms.Charting.SeriesXY.SampleDataSeries sampleDataSeries1;
                sampleDataSeries1 = new Arction.WinForms.Charting.SeriesXY.SampleDataSeries(lightningChartUltimate1.ViewXY, axisX1, axisY1);
                sampleDataSeries1.PointsVisible = false;
                sampleDataSeries1.LineStyle.Color = Color.Green;
                sampleDataSeries1.LineStyle.Width = 2;
                sampleDataSeries1.Title.Visible = false;
                sampleDataSeries1.Title.Text = "Avg";
                sampleDataSeries1.Title.Color = sampleDataSeries1.LineStyle.Color;
                sampleDataSeries1.ShowInLegendBox = true;
                sampleDataSeries1.MouseInteraction = false;
                sampleDataSeries1.MouseHighlight = Arction.WinForms.Charting.MouseOverHighlight.LineThick;
                sampleDataSeries1.LimitYToStackSegment = true;
                sampleDataSeries1.SampleFormat = Arction.WinForms.Charting.SampleFormat.SingleFloat;
                sampleDataSeries1.SamplesSingle = listS.ToArray();
                sampleDataSeries1.FirstSampleTimeStamp = axisX1.DateTimeToAxisValue(listDTms[0]);
                if (listDTms.Count > 1)
                    sampleDataSeries1.SamplingFrequency = 1.0 / (listDTms[1] - listDTms[0]).TotalSeconds;
                lightningChartUltimate1.ViewXY.SampleDataSeries.Add(sampleDataSeries1);
            }


            // The visible X range comes from the form's xMin and xMax fields and replaces the span
            // set from the timestamps.
            axisX1.SetRange(xMin, xMax);
            // EndUpdate closes the bracket opened before the axes were rebuilt. The pixel lookups
            // below run after it.
            lightningChartUltimate1.EndUpdate();
            // pCenter receives the pixel position of the middle of the visible X range and the
            // zoomed Y range, taken from the first X and Y axes.
            pCenter.X = (int)lightningChartUltimate1.ViewXY.XAxes[0].ValueToCoord((axisX1.Maximum - axisX1.Minimum) / 2 + axisX1.Minimum, true);
            pCenter.Y = (int)lightningChartUltimate1.ViewXY.YAxes[0].ValueToCoord((axisY1.Maximum - axisY1.Minimum) / 2 + axisY1.Minimum, true);
        }
    }
}
