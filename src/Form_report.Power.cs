/*
 * Reads power-measurement records from an open binary file and plots one chosen quantity for one
 * channel as up to three time-series curves on the form's chart. DealPowerData walks the record
 * list held by frm_pqa2Folder and seeks to each record. It decodes the record's millisecond
 * timestamp and uses the record's type code to put it into one of three time/value list pairs,
 * which are later drawn as the Max, Avg and Min curves. How many bytes each record holds per
 * channel depends on frm_pqa2Folder.bChlExitOfPower, so those flags must describe the file being
 * read. After reading, the method sets the chart title, a date-time X axis and a Y axis whose
 * range depends on which curves flagMinMax selects, then adds one sample series per selected curve
 * between BeginUpdate and EndUpdate.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.SeriesXY;

namespace PQA
{
    public partial class Form_report : Form
    {
        /// <summary>
        /// nType picks the channel slot, 0 to 3, whose value is kept, and strItem picks the field
        /// within that slot ("P", "S", "Q1", "Q", "PF", "cosΦ" or "tanΦ"). flagMinMax is read as
        /// three hex-digit switches: 0x100 for the Max curve, 0x010 for Min and 0x001 for Avg. If
        /// strItem matches none of the field names, every record is still read but no value is
        /// stored, so the chart ends up hidden. Every record moves the stream position, so the
        /// caller gets the stream back at the end of the last record read.
        /// </summary>
        private void DealPowerData(FileStream aFile, string strItem, int nType, uint flagMinMax)
        {
            // The record type code decides three things: which list pair the record feeds, whether
            // a 4-byte word follows the timestamp, and whether each channel carries the extra Q
            // field.
            uint dwType;

            // Times and values are kept in parallel pairs: P for the records drawn as "Avg", L for
            // "Max" and W for "Min". A time is added for every matching record, but a value only
            // when the chosen slot is present and the item matches. So a value list can stay empty
            // while its time list grows, for example when bChlExitOfPower[nType] is false.
            List<DateTime> timeP = new List<DateTime>();
            List<DateTime> timeL = new List<DateTime>();
            List<DateTime> timeW = new List<DateTime>();
            List<float> listValueP = new List<float>();
            List<float> listValueL = new List<float>();
            List<float> listValueW = new List<float>();
            for (int x = 0; x < frm_pqa2Folder.listDS_Power.Count; x++)
            {
                // This is the base for the record timestamps, which count milliseconds from
                // 1970-01-01. Its Kind is Unspecified, which ToLocalTime treats as UTC. It is
                // rebuilt for each record because AddMilliseconds works from the current value.
                DateTime dtUTC = new DateTime(1970, 1, 1);

                dwType = frm_pqa2Folder.listDS_Power[x].byType;
                // byCurrent is used as an absolute byte offset of the record within the file. The
                // 12 bytes after it are skipped, so the timestamp read below starts at byCurrent +
                // 12 and the channel data follows it.
                aFile.Seek(frm_pqa2Folder.listDS_Power[x].byCurrent, SeekOrigin.Begin);
                aFile.Seek(12, SeekOrigin.Current);

                #region 读取并存储数据
                // byBuffer is reused for every 4-byte float, and byTimeStamp holds the 8-byte
                // Int64 timestamp. BitConverter decodes in the host's byte order, so the file's
                // numbers are taken in that order.
                byte[] byBuffer = new byte[4];
                byte[] byTimeStamp = new byte[8];
                // Layout for 0xA1000021: the timestamp, then six floats for each present channel,
                // always in the order P, S, Q1, PF, cosΦ, tanΦ (24 bytes per channel). Every field
                // is read even when it is not wanted, because skipping a read would misalign all
                // the later channels.
                if (dwType == 0xA1000021)      //P数据
                {
                    aFile.Read(byTimeStamp, 0, 8);
                    long timestamp = BitConverter.ToInt64(byTimeStamp, 0);
                    // Example: a timestamp of 3,600,000 gives 1970-01-01 01:00:00 before any zone
                    // adjustment.
                    dtUTC = dtUTC.AddMilliseconds(timestamp);
                    // When no fixed zone is set, the time is converted from UTC to the PC's local
                    // zone. Otherwise Form_main.dTimeZone hours are added to the UTC time, so a
                    // value of 8 turns 00:00 into 08:00.
                    if (!Form_main.bSetTimezone)
                        dtUTC = dtUTC.ToLocalTime();
                    else
                        dtUTC = dtUTC.AddHours(Form_main.dTimeZone);

                    // The time is stored before any value is read, so every stored value has a
                    // matching time at the same or an earlier index.
                    timeP.Add(dtUTC);

                    // Channels that are absent in bChlExitOfPower take no bytes in the record, so
                    // reads happen only for present slots. For example, with only slots 0 and 2
                    // present, slot 2's fields start right after slot 0's 24 bytes.
                    for (int y = 0; y < 4; y++)   //chan
                    {
                        if (frm_pqa2Folder.bChlExitOfPower[y])
                        {
                            aFile.Read(byBuffer, 0, 4);
                            // A value is kept only when the loop is on the requested slot and the
                            // field name matches strItem. Each record therefore adds at most one
                            // value.
                            if (y == nType && strItem == "P")
                                listValueP.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "S")
                                listValueP.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "Q1")
                                listValueP.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "PF")
                                listValueP.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "cosΦ")
                                listValueP.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "tanΦ")
                                listValueP.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                        }
                    }
                }
                else if (dwType == 0xA1000061)      //P最大值
                {
                    // This branch uses the same layout as 0xA1000021, but the time and value go to
                    // the L pair, which is drawn as the Max curve.
                    aFile.Read(byTimeStamp, 0, 8);
                    long timestamp = BitConverter.ToInt64(byTimeStamp, 0);
                    dtUTC = dtUTC.AddMilliseconds(timestamp);
                    if (!Form_main.bSetTimezone)
                        dtUTC = dtUTC.ToLocalTime();
                    else
                        dtUTC = dtUTC.AddHours(Form_main.dTimeZone);

                    timeL.Add(dtUTC);

                    for (int y = 0; y < 4; y++)   //chan
                    {
                        if (frm_pqa2Folder.bChlExitOfPower[y])
                        {
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "P")
                                listValueL.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "S")
                                listValueL.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "Q1")
                                listValueL.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "PF")
                                listValueL.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "cosΦ")
                                listValueL.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "tanΦ")
                                listValueL.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                        }
                    }
                }
                else if (dwType == 0xA10000A1)      //P最小值
                {
                    // The layout is the same again, here filling the W pair that is drawn as the
                    // Min curve.
                    aFile.Read(byTimeStamp, 0, 8);
                    long timestamp = BitConverter.ToInt64(byTimeStamp, 0);
                    dtUTC = dtUTC.AddMilliseconds(timestamp);
                    if (!Form_main.bSetTimezone)
                        dtUTC = dtUTC.ToLocalTime();
                    else
                        dtUTC = dtUTC.AddHours(Form_main.dTimeZone);

                    timeW.Add(dtUTC);

                    for (int y = 0; y < 4; y++)   //chan
                    {
                        if (frm_pqa2Folder.bChlExitOfPower[y])
                        {
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "P")
                                listValueW.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "S")
                                listValueW.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "Q1")
                                listValueW.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "PF")
                                listValueW.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "cosΦ")
                                listValueW.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "tanΦ")
                                listValueW.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                        }
                    }
                }
                else if (dwType == 0xA2000021)      //P数据
                {
                    // 0xA2 records differ from their 0xA1 counterparts by a 4-byte word after the
                    // timestamp. It is read and discarded before the channel loop so that the P
                    // field of the first present channel lines up.
                    aFile.Read(byTimeStamp, 0, 8);
                    long timestamp = BitConverter.ToInt64(byTimeStamp, 0); 
                    dtUTC = dtUTC.AddMilliseconds(timestamp);
                    if (!Form_main.bSetTimezone)
                        dtUTC = dtUTC.ToLocalTime();
                    else
                        dtUTC = dtUTC.AddHours(Form_main.dTimeZone);
                    
                    timeP.Add(dtUTC);

                    // This is the extra 4-byte word; its value is overwritten by the first channel
                    // read and is never used.
                    aFile.Read(byBuffer, 0, 4);
                    for (int y = 0; y < 4; y++)   //chan
                    {
                        if (frm_pqa2Folder.bChlExitOfPower[y])
                        {
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "P")
                                listValueP.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "S")
                                listValueP.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "Q1")
                                listValueP.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "PF")
                                listValueP.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "cosΦ")
                                listValueP.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "tanΦ")
                                listValueP.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                        }
                    }
                }
                else if (dwType == 0xA2000061)      //P最大值
                {
                    {
                        // The inner braces only limit the scope of timestamp. dtUTC is declared
                        // outside them, so it is still available for timeL.Add below.
                        aFile.Read(byTimeStamp, 0, 8);
                        long timestamp = BitConverter.ToInt64(byTimeStamp, 0);
                        dtUTC = dtUTC.AddMilliseconds(timestamp);
                        if (!Form_main.bSetTimezone)
                            dtUTC = dtUTC.ToLocalTime();
                        else
                            dtUTC = dtUTC.AddHours(Form_main.dTimeZone);
                    }

                    timeL.Add(dtUTC);

                    // The 4-byte word after the timestamp is skipped here, just as in the
                    // 0xA2000021 branch.
                    aFile.Read(byBuffer, 0, 4);
                    for (int y = 0; y < 4; y++)   //chan
                    {
                        if (frm_pqa2Folder.bChlExitOfPower[y])
                        {
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "P")
                                listValueL.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "S")
                                listValueL.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "Q1")
                                listValueL.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "PF")
                                listValueL.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "cosΦ")
                                listValueL.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "tanΦ")
                                listValueL.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                        }
                    }
                }
                else if (dwType == 0xA20000A1)      //P最小值
                {
                    {
                        // This mirrors the 0xA2000061 branch, but feeds the W pair drawn as the
                        // Min curve.
                        aFile.Read(byTimeStamp, 0, 8);
                        long timestamp = BitConverter.ToInt64(byTimeStamp, 0);
                        dtUTC = dtUTC.AddMilliseconds(timestamp);
                        if (!Form_main.bSetTimezone)
                            dtUTC = dtUTC.ToLocalTime();
                        else
                            dtUTC = dtUTC.AddHours(Form_main.dTimeZone);

                    }

                    timeW.Add(dtUTC);

                    // This is the same 4-byte skip that every 0xA2 branch performs.
                    aFile.Read(byBuffer, 0, 4);
                    for (int y = 0; y < 4; y++)   //chan
                    {
                        if (frm_pqa2Folder.bChlExitOfPower[y])
                        {
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "P")
                                listValueW.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "S")
                                listValueW.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "Q1")
                                listValueW.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "PF")
                                listValueW.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "cosΦ")
                                listValueW.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "tanΦ")
                                listValueW.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                        }
                    }
                }
                else if (dwType == 0xA100002B || dwType == 0xA100002E)      //P数据, 含Q
                {
                    // Two type codes share this branch. These records carry seven floats per
                    // channel: P, S, Q1, Q, PF, cosΦ, tanΦ (28 bytes). So "Q" can only be found in
                    // these "含Q" types, and asking for "Q" from a plain record stores nothing.
                    // Unlike the 0xA2 forms, there is no extra word before the channel data.
                    aFile.Read(byTimeStamp, 0, 8);
                    long timestamp = BitConverter.ToInt64(byTimeStamp, 0);
                    dtUTC = dtUTC.AddMilliseconds(timestamp);
                    if (!Form_main.bSetTimezone)
                        dtUTC = dtUTC.ToLocalTime();
                    else
                        dtUTC = dtUTC.AddHours(Form_main.dTimeZone);

                    timeP.Add(dtUTC);

                    for (int y = 0; y < 4; y++)   //chan
                    {
                        if (frm_pqa2Folder.bChlExitOfPower[y])
                        {
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "P")
                                listValueP.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "S")
                                listValueP.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "Q1")
                                listValueP.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            // The extra Q field sits between Q1 and PF. Without this read, PF,
                            // cosΦ and tanΦ would each be taken from the field before them.
                            if (y == nType && strItem == "Q")
                                listValueP.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "PF")
                                listValueP.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "cosΦ")
                                listValueP.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "tanΦ")
                                listValueP.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                        }
                    }
                }
                else if (dwType == 0xA100002C || dwType == 0xA100002F)      //P最大值, 含Q
                {
                    // This is the Max form of the seven-float layout; both type codes feed the L
                    // pair.
                    aFile.Read(byTimeStamp, 0, 8);
                    long timestamp = BitConverter.ToInt64(byTimeStamp, 0);
                    dtUTC = dtUTC.AddMilliseconds(timestamp);
                    if (!Form_main.bSetTimezone)
                        dtUTC = dtUTC.ToLocalTime();
                    else
                        dtUTC = dtUTC.AddHours(Form_main.dTimeZone);

                    timeL.Add(dtUTC);

                    for (int y = 0; y < 4; y++)   //chan
                    {
                        if (frm_pqa2Folder.bChlExitOfPower[y])
                        {
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "P")
                                listValueL.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "S")
                                listValueL.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "Q1")
                                listValueL.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "Q")
                                listValueL.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "PF")
                                listValueL.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "cosΦ")
                                listValueL.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "tanΦ")
                                listValueL.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                        }
                    }
                }
                else if (dwType == 0xA100002D || dwType == 0xA1000039)      //P最小值, 含Q
                {
                    // This is the Min form of the seven-float layout; both type codes feed the W
                    // pair.
                    aFile.Read(byTimeStamp, 0, 8);
                    long timestamp = BitConverter.ToInt64(byTimeStamp, 0);
                    dtUTC = dtUTC.AddMilliseconds(timestamp);
                    if (!Form_main.bSetTimezone)
                        dtUTC = dtUTC.ToLocalTime();
                    else
                        dtUTC = dtUTC.AddHours(Form_main.dTimeZone);

                    timeW.Add(dtUTC);

                    for (int y = 0; y < 4; y++)   //chan
                    {
                        if (frm_pqa2Folder.bChlExitOfPower[y])
                        {
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "P")
                                listValueW.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "S")
                                listValueW.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "Q1")
                                listValueW.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "Q")
                                listValueW.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "PF")
                                listValueW.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "cosΦ")
                                listValueW.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "tanΦ")
                                listValueW.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                        }
                    }
                }
                else if (dwType == 0xA200002B)      //P数据, 含Q
                {
                    // The 0xA2 Q layout combines both differences: a 4-byte word after the
                    // timestamp, then seven floats per present channel.
                    aFile.Read(byTimeStamp, 0, 8);
                    long timestamp = BitConverter.ToInt64(byTimeStamp, 0);
                    dtUTC = dtUTC.AddMilliseconds(timestamp);
                    if (!Form_main.bSetTimezone)
                        dtUTC = dtUTC.ToLocalTime();
                    else
                        dtUTC = dtUTC.AddHours(Form_main.dTimeZone);

                    timeP.Add(dtUTC);

                    // The 4-byte word is discarded so that the 28-byte channel groups start in the
                    // right place.
                    aFile.Read(byBuffer, 0, 4);
                    for (int y = 0; y < 4; y++)   //chan
                    {
                        if (frm_pqa2Folder.bChlExitOfPower[y])
                        {
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "P")
                                listValueP.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "S")
                                listValueP.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "Q1")
                                listValueP.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "Q")
                                listValueP.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "PF")
                                listValueP.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "cosΦ")
                                listValueP.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "tanΦ")
                                listValueP.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                        }
                    }
                }
                else if (dwType == 0xA200002C)      //P最大值, 含Q
                {
                    // This is the 0xA2 Max form with Q: a skipped word, then seven floats per
                    // channel, feeding the L pair.
                    aFile.Read(byTimeStamp, 0, 8);
                    long timestamp = BitConverter.ToInt64(byTimeStamp, 0);
                    dtUTC = dtUTC.AddMilliseconds(timestamp);
                    if (!Form_main.bSetTimezone)
                        dtUTC = dtUTC.ToLocalTime();
                    else
                        dtUTC = dtUTC.AddHours(Form_main.dTimeZone);

                    timeL.Add(dtUTC);

                    aFile.Read(byBuffer, 0, 4);
                    for (int y = 0; y < 4; y++)   //chan
                    {
                        if (frm_pqa2Folder.bChlExitOfPower[y])
                        {
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "P")
                                listValueL.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "S")
                                listValueL.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "Q1")
                                listValueL.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "Q")
                                listValueL.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "PF")
                                listValueL.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "cosΦ")
                                listValueL.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "tanΦ")
                                listValueL.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                        }
                    }
                }
                else if (dwType == 0xA200002D)      //P最小值, 含Q
                {
                    // This is the 0xA2 Min form with Q, feeding the W pair with the same skip and
                    // seven-field reads.
                    aFile.Read(byTimeStamp, 0, 8);
                    long timestamp = BitConverter.ToInt64(byTimeStamp, 0);
                    dtUTC = dtUTC.AddMilliseconds(timestamp);
                    if (!Form_main.bSetTimezone)
                        dtUTC = dtUTC.ToLocalTime();
                    else
                        dtUTC = dtUTC.AddHours(Form_main.dTimeZone);

                    timeW.Add(dtUTC);

                    aFile.Read(byBuffer, 0, 4);
                    for (int y = 0; y < 4; y++)   //chan
                    {
                        if (frm_pqa2Folder.bChlExitOfPower[y])
                        {
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "P")
                                listValueW.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "S")
                                listValueW.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "Q1")
                                listValueW.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "Q")
                                listValueW.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "PF")
                                listValueW.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "cosΦ")
                                listValueW.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                            aFile.Read(byBuffer, 0, 4);
                            if (y == nType && strItem == "tanΦ")
                                listValueW.Add(float.Parse(BitConverter.ToSingle(byBuffer, 0).ToString()));
                        }
                    }
                }
                #endregion
            }

            // Only the average list decides whether anything is drawn. If it has no value, the
            // chart is hidden and the method returns before BeginUpdate, even when max or min
            // values were found. From here on listValueP is known to be non-empty, which keeps the
            // Max() and Min() calls below from throwing.
            if (listValueP.Count == 0)
            {
                lightningChartUltimate1.Visible = false;
                return;
            }
            else
                lightningChartUltimate1.Visible = true;

            // BeginUpdate batches the axis and series changes, and every path past this point
            // reaches the EndUpdate at the end of the method.
            lightningChartUltimate1.BeginUpdate();
            // Clearing removes the Y axis and series left by an earlier call, so repeated calls
            // replace the curves instead of stacking them. The X axis at index 0 is kept and
            // reconfigured instead.
            lightningChartUltimate1.ViewXY.YAxes.Clear();
            lightningChartUltimate1.ViewXY.SampleDataSeries.Clear();
            // The title color is set on every call, because the title text below is rewritten for
            // most nType values.
            lightningChartUltimate1.Title.Color = Color.Black;

            // bShow12 switches the title from phase labels (L1, L2, L3) to line-to-line labels
            // (L12, L23, L31). nType 3 gets "ALL" in both modes, and any other nType leaves the
            // previous title text in place.
            if (frm_pqa2Folder.bShow12)
            {
                if (nType == 0)
                    lightningChartUltimate1.Title.Text = "L12";
                else if (nType == 1)
                    lightningChartUltimate1.Title.Text = "L23";
                else if (nType == 2)
                    lightningChartUltimate1.Title.Text = "L31";
                if (nType == 3)
                    lightningChartUltimate1.Title.Text = "ALL";
            }
            else
            {
                if (nType == 0)
                    lightningChartUltimate1.Title.Text = "L1";
                else if (nType == 1)
                    lightningChartUltimate1.Title.Text = "L2";
                else if (nType == 2)
                    lightningChartUltimate1.Title.Text = "L3";
                if (nType == 3)
                    lightningChartUltimate1.Title.Text = "ALL";
            }

            AxisX xAxis;
            // The X axis range and the start of every curve are taken from the max-record times
            // (timeL), or from the average times when there are no max records.
            if (timeL.Count == 0)
                timeL = timeP;
            // cout is at least 1 here. Either max records exist, or timeL now points to the same
            // list object as timeP, which has a time for every average value. With a single entry,
            // the axis Minimum and Maximum are the same time.
            int cout = timeL.Count();

            // The chart must already have at least one X axis, because index 0 is reused rather
            // than created.
            xAxis = lightningChartUltimate1.ViewXY.XAxes[0];
            xAxis.ValueType = AxisValueType.DateTime;
            xAxis.AutoFormatLabels = false;
            // The label format splits each tick into a date line and a time line.
            xAxis.LabelsTimeFormat = "yyyy/MM/dd\nHH:mm:ss";
            // DateTimeToAxisValue measures from DateOriginYear, so the origin is set from the
            // first record's year before any conversions below.
            xAxis.DateOriginYear = timeL[0].Year;
            xAxis.Title.Visible = false;
            xAxis.LabelsColor = Color.Black;
            xAxis.MajorGrid.Color = Color.DarkGray;
            xAxis.MajorGrid.Pattern = LinePattern.Dot;
            xAxis.LabelsFont = new Font(new FontFamily("Arial"), 9.5F, FontStyle.Regular);
            // The range runs from the first to the last entry of timeL, so it spans the data only
            // when the records are listed in time order.
            xAxis.Maximum = xAxis.DateTimeToAxisValue(timeL[cout - 1]);
            xAxis.Minimum = xAxis.DateTimeToAxisValue(timeL[0]);
            // With scrolling off, the axis stays on this computed range.
            xAxis.ScrollMode = XAxisScrollMode.None;

            #region  //Y坐标
            AxisY yAxis = new AxisY(lightningChartUltimate1.ViewXY);
            // "Q1" and "Q" both get the var unit title. A strItem matching none of these names
            // leaves the new axis's default title.
            if(strItem == "P")
                yAxis.Title.Text = "P(W)";
            else if (strItem == "S")
                yAxis.Title.Text = "S(VA)";
            else if (strItem == "Q1")
                yAxis.Title.Text = "Q(var)";
            else if (strItem == "Q")
                yAxis.Title.Text = "Q(var)";
            else if (strItem == "PF")
                yAxis.Title.Text = "PF";
            else if (strItem == "cosΦ")
                yAxis.Title.Text = "cosΦ";
            else if (strItem == "tanΦ")
                yAxis.Title.Text = "tanΦ";
            
            // The Y axis is styled like the X axis: black labels and title on a dotted dark-grey
            // grid.
            yAxis.Title.Font = new Font(new FontFamily("Times"), 10F,FontStyle.Bold);
            yAxis.Title.Shadow.Style =  TextShadowStyle.Off;
            yAxis.Title.Color = Color.Black;
            yAxis.LabelsColor = Color.Black;
            yAxis.MajorGrid.Color = Color.DarkGray;
            yAxis.MajorGrid.Pattern = LinePattern.Dot;
            yAxis.LabelsFont = new Font(new FontFamily("Arial"), 9.5F, FontStyle.Regular);

            // The extremes are computed for each list separately. DefaultIfEmpty makes an empty
            // max or min list fall back to the average's extreme instead of throwing. For a file
            // with only average records, that gives maxL = maxW = maxP and minL = minW = minP.
            Single maxP, maxL, maxW, minP, minL, minW;
            maxP = listValueP.Max();
            maxL = listValueL.DefaultIfEmpty(maxP).Max();
            maxW = listValueW.DefaultIfEmpty(maxP).Max();
            minP = listValueP.Min();
            minL = listValueL.DefaultIfEmpty(minP).Min();
            minW = listValueW.DefaultIfEmpty(minP).Min();

            Single max, min;
            max = 0;
            min = 0;
            // Each hex digit of flagMinMax is a separate switch. The combined cases are tested
            // first and the first match wins, so the range covers exactly the curves that will be
            // drawn. Example: 0x101 fails the 0x111 and 0x110 tests, then matches 0x101 and uses
            // the Max and Avg extremes. If no digit is set, max and min stay 0.
            if ((flagMinMax & 0x111) == 0x111)
            {
                max = Math.Max(Math.Max(maxL, maxW), maxP);
                min = Math.Min(Math.Min(minL, minW), minP);
            }
            else if ((flagMinMax & 0x110) == 0x110)
            {
                max = Math.Max(maxL, maxW);
                min = Math.Min(minL, minW);
            }
            else if ((flagMinMax & 0x101) == 0x101)
            {
                max = Math.Max(maxL, maxP);
                min = Math.Min(minL, minP);
            }
            else if ((flagMinMax & 0x011) == 0x011)
            {
                max = Math.Max(maxW, maxP);
                min = Math.Min(minW, minP);
            }
            else if ((flagMinMax & 0x100) == 0x100)
            {
                max = maxL;
                min = minL;
            }
            else if ((flagMinMax & 0x010) == 0x010)
            {
                max = maxW;
                min = minW;
            }
            else if ((flagMinMax & 0x001) == 0x001)
            {
                max = maxP;
                min = minP;
            }
            

            // There are three range rules. When both are 0, the range is fixed at ±0.1 so the axis
            // still has a span. When the spread is under 5% of the midpoint's size, 10% of the
            // larger magnitude pads each side: min 229 and max 231 give 2 < 11.5, a pad of 23.1
            // and a range of 205.9 to 254.1. Otherwise half the spread pads each side: 0 and 10
            // give −5 to 15.
            if (min == 0 && max == 0)
                yAxis.SetRange(-0.1, 0.1);
            else if (Math.Abs(max - min) < Math.Abs((max + min) / 2) * 0.05)
                yAxis.SetRange(min - Math.Max(Math.Abs(max), Math.Abs(min)) * 0.1, max + Math.Max(Math.Abs(max), Math.Abs(min)) * 0.1);
            else
                yAxis.SetRange(min - (max - min) / 2, max + (max - min) / 2);

            // The axis is added before the series are built, because each series below is created
            // against it.
            lightningChartUltimate1.ViewXY.YAxes.Add(yAxis);
            #endregion

            // The Max curve is drawn in red from listValueL, with line only and no point markers.
            if ((flagMinMax & 0x100) == 0x100)
            {
                SampleDataSeries sample1 = new SampleDataSeries(lightningChartUltimate1.ViewXY, xAxis, yAxis);
                sample1.PointsVisible = false;
                sample1.LineStyle.Color = Color.Red;
                sample1.LineStyle.Width = 2;

                // The title is hidden on the plot itself, but the series still appears in the
                // legend box under this text and color.
                sample1.Title.Visible = false;
                sample1.Title.Text = "Max";
                sample1.Title.Color = sample1.LineStyle.Color;
                sample1.ShowInLegendBox = true;
                // With mouse interaction off, hovering or clicking does not select or move the
                // curve.
                sample1.MouseInteraction = false;
                sample1.MouseHighlight = MouseOverHighlight.Blink;
                sample1.LimitYToStackSegment = true;

                sample1.SampleFormat = SampleFormat.SingleFloat;
                // A sample series places its values at even steps: the first at
                // FirstSampleTimeStamp, then one every 1/SamplingFrequency seconds. Record times
                // after the first two are not used for placement.
                sample1.SamplesSingle = listValueL.ToArray();
                // All three curves start at timeL[0] and step by timeL's first interval, so the
                // Avg and Min curves are also placed by the max-record times whenever those exist.
                // Example: 10:00:00 and 10:01:00 give a 60 s step and a frequency of about 0.0167
                // Hz.
                sample1.FirstSampleTimeStamp = xAxis.DateTimeToAxisValue(timeL[0]);
                // With only one time, SamplingFrequency keeps the series' default value.
                if (timeL.Count > 1)
                    sample1.SamplingFrequency = 1 / (timeL[1] - timeL[0]).TotalSeconds;
                lightningChartUltimate1.ViewXY.SampleDataSeries.Add(sample1);
            }

            // The Avg curve is drawn in green from listValueP. It is present whenever the 0x001
            // digit is set, and it is the list that decides earlier whether the chart is shown at
            // all.
            if ((flagMinMax & 0x001) == 0x001)
            {
                SampleDataSeries sample2 = new SampleDataSeries(lightningChartUltimate1.ViewXY, xAxis, yAxis);
                sample2.PointsVisible = false;
                sample2.LineStyle.Color = Color.Green;
                sample2.LineStyle.Width = 2;

                sample2.Title.Visible = false;
                sample2.Title.Text = "Avg";
                sample2.Title.Color = sample2.LineStyle.Color;
                sample2.ShowInLegendBox = true;
                sample2.MouseInteraction = false;
                sample2.MouseHighlight = MouseOverHighlight.Blink;
                sample2.LimitYToStackSegment = true;

                sample2.SampleFormat = SampleFormat.SingleFloat;
                sample2.SamplesSingle = listValueP.ToArray();
                sample2.FirstSampleTimeStamp = xAxis.DateTimeToAxisValue(timeL[0]);
                if (timeL.Count > 1)
                    sample2.SamplingFrequency = 1 / (timeL[1] - timeL[0]).TotalSeconds;
                lightningChartUltimate1.ViewXY.SampleDataSeries.Add(sample2);
            }

            // The Min curve is drawn in blue from listValueW. If no min records were read, the
            // array is empty and no line is drawn.
            if ((flagMinMax & 0x010) == 0x010)
            {
                SampleDataSeries sample3 = new SampleDataSeries(lightningChartUltimate1.ViewXY, xAxis, yAxis);
                sample3.PointsVisible = false;
                sample3.LineStyle.Color = Color.Blue;
                sample3.LineStyle.Width = 2;

                sample3.Title.Visible = false;
                sample3.Title.Text = "Min";
                sample3.Title.Color = sample3.LineStyle.Color;
                sample3.ShowInLegendBox = true;
                sample3.MouseInteraction = false;
                sample3.MouseHighlight = MouseOverHighlight.Blink;
                sample3.LimitYToStackSegment = true;

                sample3.SampleFormat = SampleFormat.SingleFloat;
                sample3.SamplesSingle = listValueW.ToArray();
                // The Min curve also starts at timeL[0] rather than at the first min-record time.
                sample3.FirstSampleTimeStamp = xAxis.DateTimeToAxisValue(timeL[0]);
                if (timeL.Count > 1)
                    sample3.SamplingFrequency = 1 / (timeL[1] - timeL[0]).TotalSeconds;
                lightningChartUltimate1.ViewXY.SampleDataSeries.Add(sample3);
            }

            // EndUpdate matches the BeginUpdate above, and the chart redraws once with the new
            // title, axes and series.
            lightningChartUltimate1.EndUpdate();
        }
    }
}
