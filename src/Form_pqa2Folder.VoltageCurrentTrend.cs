/*
 * Reads the trend records listed in listDS_General from an open file and draws one chosen quantity
 * of one channel over time on lightningChartUltimate1. Each record is found by seeking to its
 * stored offset. Its millisecond timestamp becomes a displayed DateTime, and the channels flagged
 * in bChlExit are read in order so the file position stays aligned. The record's type code decides
 * whether the value goes to the list drawn as the red Max line, the blue Min line or the green Avg
 * line. The low bits of flagMinMax choose which of those lines are drawn, which of them get angle
 * unwrapping, and whose extremes set the Y range. That range is then scaled about its center by
 * zoomFactorY, the X range is taken from xMin and xMax, and pCenter stores the plot's screen
 * center for other code of the form, along with yMaxInitial and yMinInitial.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.SeriesXY;

namespace PQA
{
    public partial class Form_pqa2Folder : Form
    {
        /// <summary>
        /// strItem must equal one of the twelve item names exactly, case included, and nType is a
        /// channel index from 0 to 3. Otherwise no value is collected and the chart is hidden. In
        /// flagMinMax, bit 0x100 selects the Max line, bit 0x010 the Min line and bit 0x001 the Avg
        /// line. The method seeks absolutely for each record, so the stream's position on entry
        /// does not matter.
        /// </summary>
        private void DealCommonData(FileStream aFile,string strItem,int nType,uint flagMinMax)
        {
            // Holds the record's type code. Only the six codes tested below are read; a record
            // with any other code is skipped without reading.
            uint byData; 
            // Timestamps are kept apart per record family: listU for Max records, listI for Min
            // records and listComm for Avg records. Only listU, or listComm in its place, is later
            // used for the time axis.
            List<DateTime> listU = new List<DateTime>();
            List<DateTime> listI = new List<DateTime>();
            List<DateTime> listComm = new List<DateTime>();
            // The value lists match the timestamp lists. listUinfo feeds the Max series, listIinfo
            // the Min series and listCommWave the Avg series.
            List<float> listUinfo = new List<float>();
            List<float> listIinfo = new List<float>();
            List<float> listCommWave = new List<float>();
            // Records are taken in list order, so the order of listDS_General becomes the order of
            // samples on the chart.
            for (int i = 0; i < listDS_General.Count; i++)
            {
                // A record's timestamp counts milliseconds from this epoch. For example,
                // 86,400,000 gives 1970-01-02 00:00 before the time-zone step.
                DateTime timeBegin = new DateTime(1970, 1, 1);//真实起始时间是1970年1月1日
                byData =listDS_General[i].byType;
                // byCurrent is an absolute offset to the record. The 12 bytes after it are skipped
                // so that the next read lands on the 8-byte timestamp.
                aFile.Seek(listDS_General[i].byCurrent, SeekOrigin.Begin);
                aFile.Seek(12, SeekOrigin.Current);
                // ChagInfo is reused for every 4-byte value and TimeIntalInfo for every timestamp,
                // so each read overwrites the previous one.
                Byte[] ChagInfo = new byte[4];
                Byte[] TimeIntalInfo = new byte[8];
                long lTime;
                DateTime dTime;
                // This record family has the timestamp followed straight away by the channel
                // blocks, and its values go to the Avg list.
                if (byData == 0xA1000020u)
                {
                    //时间
                    aFile.Read(TimeIntalInfo, 0, 8);
                    // BitConverter reads the 8 bytes in the machine's byte order.
                    lTime = BitConverter.ToInt64(TimeIntalInfo, 0);
                    dTime = timeBegin.AddMilliseconds(lTime);//加上Int64
                    // Without a user-set zone, ToLocalTime treats this Unspecified-kind value as
                    // UTC and converts it to the machine's zone. Otherwise the fixed hour offset
                    // Form_main.dTimeZone is added.
                    if (Form_main.bSetTimezone == false)
                    {
                        dTime = dTime.ToLocalTime();
                    }
                    else
                    {
                        dTime = dTime.AddHours(Form_main.dTimeZone);
                    }
                    // One timestamp is added per record, before and apart from whether the channel
                    // loop appends a value.
                    listComm.Add(dTime);
                    for (int k = 0; k < 4; k++)
                    {
                        // bChlExit must describe the file's channel layout. A wrong entry shifts
                        // every later read in the record.
                        if (bChlExit[k])
                        {
                            // Every field is read whether or not it is kept, so the position
                            // always advances by 4. Only the one field whose name equals strItem,
                            // on channel nType, is appended.
                            aFile.Read(ChagInfo, 0, 4);//Urms（V）
                            if (k == nType && strItem == "U rms")
                                listCommWave.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//UPK（V）
                            if (k == nType && strItem == "U pk")
                                listCommWave.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//UDC（V）
                            if (k == nType && strItem == "U dc")
                                listCommWave.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//UCF
                            if (k == nType && strItem == "U cf")
                                listCommWave.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//Irms（A）
                            if (k == nType && strItem == "I rms")
                                listCommWave.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//Ipk（A）
                            if (k == nType && strItem == "I pk")
                                listCommWave.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//IDC（A）
                            if (k == nType && strItem == "I dc")
                                listCommWave.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//ICF
                            if (k == nType && strItem == "I cf")
                                listCommWave.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//U基波
                            if (k == nType && strItem == "U fund")
                                listCommWave.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//I基波
                            if (k == nType && strItem == "I fund")
                                listCommWave.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//U基波角度
                            if (k == nType && strItem == "U angle")
                                listCommWave.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//I基波角度
                            if (k == nType && strItem == "I angle")
                                listCommWave.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            // The thirteenth float of the channel block has no name here. It is
                            // read and dropped only to reach the next channel's block.
                            aFile.Read(ChagInfo, 0, 4);
                        }
                    }
                }
                else if (byData == 0xA1000060u)
                {
                    //时间
                    aFile.Read(TimeIntalInfo, 0, 8);
                    // Same timestamp decoding as the first family.
                    lTime = BitConverter.ToInt64(TimeIntalInfo, 0);
                    dTime = timeBegin.AddMilliseconds(lTime);//加上Int64
                    if (Form_main.bSetTimezone == false)
                    {
                        dTime = dTime.ToLocalTime();
                    }
                    else
                    {
                        dTime = dTime.AddHours(Form_main.dTimeZone);
                    }
                    // Max-family timestamps. These also set the X bounds, the series start time
                    // and the sampling interval for all three lines.
                    listU.Add(dTime);
                    for (int k = 0; k < 4; k++)
                    {
                        if (bChlExit[k])
                        {
                            // The field order matches the Avg family: twelve named floats and one
                            // trailing float per present channel, with the chosen value going to
                            // listUinfo.
                            aFile.Read(ChagInfo, 0, 4);//Urms（V）
                            if (k == nType && strItem == "U rms")
                                listUinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//UPK（V）
                            if (k == nType && strItem == "U pk")
                                listUinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//UDC（V）
                            if (k == nType && strItem == "U dc")
                                listUinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//UCF
                            if (k == nType && strItem == "U cf")
                                listUinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//Irms（A）
                            if (k == nType && strItem == "I rms")
                                listUinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//Ipk（A）
                            if (k == nType && strItem == "I pk")
                                listUinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//IDC（A）
                            if (k == nType && strItem == "I dc")
                                listUinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//ICF
                            if (k == nType && strItem == "I cf")
                                listUinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//U基波
                            if (k == nType && strItem == "U fund")
                                listUinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//I基波
                            if (k == nType && strItem == "I fund")
                                listUinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//U基波角度
                            if (k == nType && strItem == "U angle")
                                listUinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//I基波角度
                            if (k == nType && strItem == "I angle")
                                listUinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            // Trailing float dropped for alignment, as above.
                            aFile.Read(ChagInfo, 0, 4);
                        }
                    }
                }
                else if (byData == 0xA10000A0u)
                {
                    //时间
                    aFile.Read(TimeIntalInfo, 0, 8);
                    lTime = BitConverter.ToInt64(TimeIntalInfo, 0);
                    dTime = timeBegin.AddMilliseconds(lTime);//加上Int64
                    if (Form_main.bSetTimezone == false)
                    {
                        dTime = dTime.ToLocalTime();
                    }
                    else
                    {
                        dTime = dTime.AddHours(Form_main.dTimeZone);
                    }
                    // Min-family timestamps. They are collected but never drawn, because every
                    // series is timed from listU.
                    listI.Add(dTime);
                    for (int k = 0; k < 4; k++)
                    {
                        if (bChlExit[k])
                        {
                            // Same field layout again, with the chosen value going to listIinfo,
                            // which is drawn as the Min line.
                            aFile.Read(ChagInfo, 0, 4);//Urms（V）
                            if (k == nType && strItem == "U rms")
                                listIinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//UPK（V）
                            if (k == nType && strItem == "U pk")
                                listIinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//UDC（V）
                            if (k == nType && strItem == "U dc")
                                listIinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//UCF
                            if (k == nType && strItem == "U cf")
                                listIinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//Irms（A）
                            if (k == nType && strItem == "I rms")
                                listIinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//Ipk（A）
                            if (k == nType && strItem == "I pk")
                                listIinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//IDC（A）
                            if (k == nType && strItem == "I dc")
                                listIinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//ICF
                            if (k == nType && strItem == "I cf")
                                listIinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//U基波
                            if (k == nType && strItem == "U fund")
                                listIinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//I基波
                            if (k == nType && strItem == "I fund")
                                listIinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//U基波角度
                            if (k == nType && strItem == "U angle")
                                listIinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//I基波角度
                            if (k == nType && strItem == "I angle")
                                listIinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            // Trailing float dropped for alignment.
                            aFile.Read(ChagInfo, 0, 4);
                        }
                    }
                }
                else if (byData == 0xA2000020u)
                {
                    //时间
                    aFile.Read(TimeIntalInfo, 0, 8);
                    // The second group of type codes repeats the three families with one extra
                    // word in the layout.
                    lTime = BitConverter.ToInt64(TimeIntalInfo, 0);
                    dTime = timeBegin.AddMilliseconds(lTime);//加上Int64
                    if (Form_main.bSetTimezone == false)
                    {
                        dTime = dTime.ToLocalTime();
                    }
                    else
                    {
                        dTime = dTime.AddHours(Form_main.dTimeZone);
                    }
                    // Avg values from both code groups share listComm and listCommWave, in record
                    // order.
                    listComm.Add(dTime);
                    aFile.Read(ChagInfo, 0, 4);
                    for (int k = 0; k < 4; k++)//通道数
                    {
                        if (bChlExit[k])
                        {
                            // After the extra word the channel layout is the same as in the first
                            // group.
                            aFile.Read(ChagInfo, 0, 4);//Urms（V）
                            if (k == nType && strItem == "U rms")
                                listCommWave.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//UPK（V）
                            if (k == nType && strItem == "U pk")
                                listCommWave.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//UDC（V）
                            if (k == nType && strItem == "U dc")
                                listCommWave.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//UCF
                            if (k == nType && strItem == "U cf")
                                listCommWave.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//Irms（A）
                            if (k == nType && strItem == "I rms")
                                listCommWave.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//Ipk（A）
                            if (k == nType && strItem == "I pk")
                                listCommWave.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//IDC（A）
                            if (k == nType && strItem == "I dc")
                                listCommWave.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//ICF
                            if (k == nType && strItem == "I cf")
                                listCommWave.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//U基波
                            if (k == nType && strItem == "U fund")
                                listCommWave.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//I基波
                            if (k == nType && strItem == "I fund")
                                listCommWave.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//U基波角度
                            if (k == nType && strItem == "U angle")
                                listCommWave.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//I基波角度
                            if (k == nType && strItem == "I angle")
                                listCommWave.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            // Trailing float dropped for alignment.
                            aFile.Read(ChagInfo, 0, 4);
                        }

                    }
                }
                else if (byData == 0xA2000060u)
                {
                    //时间
                    aFile.Read(TimeIntalInfo, 0, 8);
                    lTime = BitConverter.ToInt64(TimeIntalInfo, 0);
                    dTime = timeBegin.AddMilliseconds(lTime);//加上Int64
                    if (Form_main.bSetTimezone == false)
                    {
                        dTime = dTime.ToLocalTime();
                    }
                    else
                    {
                        dTime = dTime.AddHours(Form_main.dTimeZone);
                    }
                    // Max timestamps from both code groups share listU.
                    listU.Add(dTime);
                    // Extra 4-byte word skipped, as in the other families of this group.
                    aFile.Read(ChagInfo, 0, 4);
                    for (int k = 0; k < 4; k++)//通道数
                    {
                        if (bChlExit[k])
                        {
                            aFile.Read(ChagInfo, 0, 4);//Urms（V）
                            if (k == nType && strItem == "U rms")
                                listUinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//UPK（V）
                            if (k == nType && strItem == "U pk")
                                listUinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//UDC（V）
                            if (k == nType && strItem == "U dc")
                                listUinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//UCF
                            if (k == nType && strItem == "U cf")
                                listUinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//Irms（A）
                            if (k == nType && strItem == "I rms")
                                listUinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//Ipk（A）
                            if (k == nType && strItem == "I pk")
                                listUinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//IDC（A）
                            if (k == nType && strItem == "I dc")
                                listUinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//ICF
                            if (k == nType && strItem == "I cf")
                                listUinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//U基波
                            if (k == nType && strItem == "U fund")
                                listUinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//I基波
                            if (k == nType && strItem == "I fund")
                                listUinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//U基波角度
                            if (k == nType && strItem == "U angle")
                                listUinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//I基波角度
                            if (k == nType && strItem == "I angle")
                                listUinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            // Trailing float dropped for alignment.
                            aFile.Read(ChagInfo, 0, 4);
                        }

                    }
                }
                else if (byData == 0xA20000A0u)
                {
                    //时间
                    aFile.Read(TimeIntalInfo, 0, 8);
                    lTime = BitConverter.ToInt64(TimeIntalInfo, 0);
                    dTime = timeBegin.AddMilliseconds(lTime);//加上Int64
                    if (Form_main.bSetTimezone == false)
                    {
                        dTime = dTime.ToLocalTime();
                    }
                    else
                    {
                        dTime = dTime.AddHours(Form_main.dTimeZone);
                    }
                    // Min timestamps from both code groups share listI.
                    listI.Add(dTime);
                    // Extra 4-byte word skipped, as in the other families of this group.
                    aFile.Read(ChagInfo, 0, 4);
                    for (int k = 0; k < 4; k++)//通道数
                    {
                        if (bChlExit[k])
                        {
                            aFile.Read(ChagInfo, 0, 4);//Urms（V）
                            if (k == nType && strItem == "U rms")
                                listIinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//UPK（V）
                            if (k == nType && strItem == "U pk")
                                listIinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//UDC（V）
                            if (k == nType && strItem == "U dc")
                                listIinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//UCF
                            if (k == nType && strItem == "U cf")
                                listIinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//Irms（A）
                            if (k == nType && strItem == "I rms")
                                listIinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//Ipk（A）
                            if (k == nType && strItem == "I pk")
                                listIinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//IDC（A）
                            if (k == nType && strItem == "I dc")
                                listIinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//ICF
                            if (k == nType && strItem == "I cf")
                                listIinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//U基波
                            if (k == nType && strItem == "U fund")
                                listIinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//I基波
                            if (k == nType && strItem == "I fund")
                                listIinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//U基波角度
                            if (k == nType && strItem == "U angle")
                                listIinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            aFile.Read(ChagInfo, 0, 4);//I基波角度
                            if (k == nType && strItem == "I angle")
                                listIinfo.Add(float.Parse((BitConverter.ToSingle(ChagInfo, 0)).ToString()));
                            // Trailing float dropped for alignment.
                            aFile.Read(ChagInfo, 0, 4);
                        }

                    }
                }
            }
            // The chart is drawn only when Avg values exist, even if only the Max or Min bit is
            // set. The return comes before BeginUpdate, so no update is left open.
            if (listCommWave.Count == 0)
            {
                // Hiding the chart leaves its earlier series and axes untouched.
                lightningChartUltimate1.Visible = false;
                return;
            }
            else
                lightningChartUltimate1.Visible = true;
            // Paired with EndUpdate at the end, so the chart redraws once after all axis and
            // series changes.
            lightningChartUltimate1.BeginUpdate();
            //清空图表里的图形
            lightningChartUltimate1.ViewXY.YAxes.Clear();
            // Series from an earlier call are removed, so each call shows only the current item.
            lightningChartUltimate1.ViewXY.SampleDataSeries.Clear();
            lightningChartUltimate1.ViewXY.PointLineSeries.Clear();
            // With no Max records, listU becomes the same list object as listComm. The Avg
            // timestamps then drive the axis and series timing. listComm cannot be empty here,
            // because every Avg value is added alongside an Avg timestamp.
            if (listU.Count == 0)
                listU = listComm;
            // nCount is used only to reach the last timestamp for the axis maximum.
            int nCount = listU.Count();
            Arction.WinForms.Charting.Axes.AxisX xDateAxis = lightningChartUltimate1.ViewXY.XAxes[0];
            xDateAxis.ValueType = AxisValueType.DateTime;
            // Labels use the fixed format below, with date and time on two lines, instead of the
            // chart's own formatting.
            xDateAxis.AutoFormatLabels = false;
            xDateAxis.LabelsTimeFormat = "yyyy/MM/dd\nHH:mm:ss";
            // The origin year and the X bounds come from the times in listU (the Avg times
            // when no Max record exists), and the
            // conversions below are made after the origin is set.
            xDateAxis.DateOriginYear = listU[0].Year;
            xDateAxis.Title.Visible = false;
            xDateAxis.LabelsColor = Color.Black;
            xDateAxis.MajorGrid.Color = Color.DarkGray;
            xDateAxis.MajorGrid.Pattern = LinePattern.Dot;
            xDateAxis.LabelsFont = new Font(new FontFamily("Arial"), 9.5f, FontStyle.Regular);
            // These bounds follow the data, but SetRange(xMin, xMax) near the end sets the range
            // shown.
            xDateAxis.Minimum = xDateAxis.DateTimeToAxisValue(listU[0]);//横坐标的最小值
            xDateAxis.Maximum = xDateAxis.DateTimeToAxisValue(listU[nCount - 1]);//横坐标的最大值
            xDateAxis.ScrollMode = Arction.WinForms.Charting.XAxisScrollMode.None;
            // A new Y axis is built on each call, because the previous ones were cleared above.
            Arction.WinForms.Charting.Axes.AxisY yAxis1 = new Arction.WinForms.Charting.Axes.AxisY(this.lightningChartUltimate1.ViewXY);

            #region//设置左侧纵轴的标题
            //左侧纵轴
            if (strItem == "U rms")
            {
                // The title names the quantity and its unit. An unknown strItem never gets here,
                // because it yields no data and returns early.
                yAxis1.Title.Text = "Urms(V)";
            }
            else if (strItem == "U pk")
            {
                yAxis1.Title.Text = "Upk(V)";
            }
            else if (strItem == "U dc")
            {
                yAxis1.Title.Text = "UDC(V)";
            }
            else if (strItem == "U cf")
            {
                yAxis1.Title.Text = "UCF";
            }
            else if (strItem == "U fund")
            {
                yAxis1.Title.Text = "Ufund(V)";
            }
            else if (strItem == "U angle")
            {
                yAxis1.Title.Text = "U angle(°)";
            }
            else if (strItem == "I rms")
            {
                yAxis1.Title.Text = "Irms(A)";
            }
            else if (strItem == "I pk")
            {
                yAxis1.Title.Text = "Ipk(A)";
            }
            else if (strItem == "I dc")
            {
                yAxis1.Title.Text = "IDC(A)";
            }
            else if (strItem == "I cf")
            {
                yAxis1.Title.Text = "ICF";
            }
            else if (strItem == "I fund")
            {
                yAxis1.Title.Text = "Ifund(A)";
            }
            else if (strItem == "I angle")
            {
                yAxis1.Title.Text = "I angle(°)";
            }
            #endregion###
            // Font and color settings only; they do not affect the range.
            yAxis1.Title.Font = new Font(new FontFamily("Times"), 10f, FontStyle.Bold);
            yAxis1.Title.Shadow.Style = TextShadowStyle.Off;
            yAxis1.Title.Color = Color.Black;
            yAxis1.LabelsColor = Color.Black;
            yAxis1.MajorGrid.Color = Color.DarkGray;
            yAxis1.MajorGrid.Pattern = LinePattern.Dot;
            yAxis1.LabelsFont = new Font(new FontFamily("Arial"), 9.5f, FontStyle.Regular);
            //处理角度的值的变化，角度变化是在-180度到+180度变化的，而不可以超出这一范围
            if ((flagMinMax & 0x00100) == 0x00100)
            {
                // For angle items the selected line is unwrapped so that no step between
                // neighbours exceeds 180 degrees. The line can therefore leave the ±180 band.
                // Example: 170, -170, -160 becomes 170, 190, 200.
                if (strItem == "U angle" || strItem == "I angle")
                {
                    // Only the first value is brought into ±180, by a single ±360 shift. Each
                    // later value is then compared with the already adjusted value before it.
                    if (listUinfo[0] > 180)
                        listUinfo[0] = listUinfo[0] - 360;
                    else if (listUinfo[0] < -180)
                        listUinfo[0] = listUinfo[0] + 360;
                    // Each point gets at most one ±360 shift, so a jump of more than 540 degrees
                    // from the previous value is left partly unwrapped.
                    for (int i = 1; i < listUinfo.Count; i++)
                    {
                        if ((listUinfo[i] - listUinfo[i - 1]) > 180)
                            listUinfo[i] = listUinfo[i] - 360;
                        else if ((listUinfo[i] - listUinfo[i - 1]) < -180)
                            listUinfo[i] = listUinfo[i] + 360;
                    }
                }
            }
            if ((flagMinMax & 0x00010) == 0x00010)
            {
                if (strItem == "U angle" || strItem == "I angle")
                {
                    // Same unwrapping for the Min values, done only when the Min line is selected.
                    if (listIinfo[0] > 180)
                        listIinfo[0] = listIinfo[0] - 360;
                    else if (listIinfo[0] < -180)
                        listIinfo[0] = listIinfo[0] + 360;
                    for (int i = 1; i < listIinfo.Count; i++)
                    {
                        if ((listIinfo[i] - listIinfo[i - 1]) > 180)
                            listIinfo[i] = listIinfo[i] - 360;
                        else if ((listIinfo[i] - listIinfo[i - 1]) < -180)
                            listIinfo[i] = listIinfo[i] + 360;
                    }
                }
            }
            if ((flagMinMax & 0x00001) == 0x00001)
            {
                if (strItem == "U angle" || strItem == "I angle")
                {
                    // Same unwrapping for the Avg values when the Avg line is selected. This runs
                    // before the extremes below, so the Y range fits the unwrapped values.
                    if (listCommWave[0] > 180)
                        listCommWave[0] = listCommWave[0] - 360;
                    else if (listCommWave[0] < -180)
                        listCommWave[0] = listCommWave[0] + 360;
                    for (int i = 1; i < listCommWave.Count; i++)
                    {
                        if ((listCommWave[i] - listCommWave[i - 1]) > 180)
                            listCommWave[i] = listCommWave[i] - 360;
                        else if ((listCommWave[i] - listCommWave[i - 1]) < -180)
                            listCommWave[i] = listCommWave[i] + 360;
                    }
                }
            }
            // Extremes of all three lists are taken here, an empty list taking the Avg extremes;
            // the chain below uses only those of the selected lines.
            float MaxInfoCommon = listCommWave.Max(), MaxInfoU = listUinfo.DefaultIfEmpty(MaxInfoCommon).Max(), MaxInfoI = listIinfo.DefaultIfEmpty(MaxInfoCommon).Max();
            // listCommWave.Max and Min cannot fail on an empty list, because the early return
            // guarantees it has values.
            float MinInfoCommon = listCommWave.Min(), MinInfoU = listUinfo.DefaultIfEmpty(MinInfoCommon).Min(), MinInfoI = listIinfo.DefaultIfEmpty(MinInfoCommon).Min();
            // Both stay 0 when flagMinMax has none of the three bits, which leads to the ±0.1
            // range below.
            float maxY = 0, minY=0;
            // The chain checks three-line and two-line masks before single bits. The first
            // matching mask therefore uses every selected line. Example: flag 0x101 misses 0x111
            // and 0x110 and matches 0x101, so Max and Avg set the range.
            if ((flagMinMax & 0x00111) == 0x00111)
            {
                maxY = Math.Max(Math.Max(MaxInfoU, MaxInfoI), MaxInfoCommon);
                minY = Math.Min(Math.Min(MinInfoU, MinInfoI), MinInfoCommon);
            }
            else if ((flagMinMax & 0x00110) == 0x00110)
            {
                maxY = Math.Max(MaxInfoU, MaxInfoI);
                minY = Math.Min(MinInfoU, MinInfoI);
            }
            else if ((flagMinMax & 0x00101) == 0x00101)
            {
                maxY = Math.Max(MaxInfoU, MaxInfoCommon);
                minY = Math.Min(MinInfoU, MinInfoCommon);
            }
            else if ((flagMinMax & 0x00011) == 0x00011)
            {
                maxY = Math.Max(MaxInfoI, MaxInfoCommon);
                minY = Math.Min(MinInfoI, MinInfoCommon);
            }
            else if ((flagMinMax & 0x00100) == 0x00100)
            {
                maxY = MaxInfoU;
                minY = MinInfoU;
            }
            else if ((flagMinMax & 0x00010) == 0x00010)
            {
                maxY = MaxInfoI;
                minY = MinInfoI;
            }
            else if ((flagMinMax & 0x00001) == 0x00001)
            {
                maxY = MaxInfoCommon;
                minY = MinInfoCommon;
            }

            ///当最大值Y轴坐标和最小值Y轴坐标均为0时，需要将坐标设置为正负0.1的范围
            if (minY == 0 && maxY == 0)
            {
                // Without this case, both zeros would fall to the last branch and give an empty
                // 0..0 range.
                yAxis1.SetRange(-0.1, 0.1);//纵坐标的范围
            }
            else if (Math.Abs((maxY - minY))<(Math.Abs((maxY + minY)/2))*0.05)
           {
                // This branch is for a narrow band around a large value. The range is padded by
                // 10% of the larger magnitude. Example: min 229 and max 231 give a spread of 2,
                // which is below 230×0.05 = 11.5, so the pad is 23.1 and the range is
                // 205.9..254.1.
                yAxis1.SetRange(minY - Math.Max(Math.Abs(maxY), Math.Abs(minY)) * 0.1, maxY + Math.Max(Math.Abs(maxY), Math.Abs(minY)) * 0.1);//纵坐标的范围，
            }
            else
           {
                // Otherwise half the spread is added on each side. Example: 0..10 becomes -5..15.
                yAxis1.SetRange(minY - (maxY - minY) / 2, maxY + (maxY - minY) / 2);//纵坐标的范围
            }
            // The new axis is added as the only Y axis, so YAxes[0] below refers to it.
            lightningChartUltimate1.ViewXY.YAxes.Add(yAxis1);
            // These fields keep the unzoomed range for use by other code of the form.
            yMaxInitial = yAxis1.Maximum;
            yMinInitial = yAxis1.Minimum;
            // The handler is attached on each call, to the new axis.
            yAxis1.RangeChanged += new AxisBase.RangeChangedEventHandler(this.yAxis1_RangeChanged);
            // The range is zoomed about its center: the span is multiplied by zoomFactorY and the
            // midpoint is kept. Example: 205.9..254.1 (span 48.2, center 230) with zoomFactorY 0.5
            // gives 217.95..242.05.
            double yMaxN = (zoomFactorY * (yMaxInitial - yMinInitial) + yMaxInitial + yMinInitial) / 2;
            double yMinN = yMaxN - (zoomFactorY * (yMaxInitial - yMinInitial));
            yAxis1.SetRange(yMinN, yMaxN);

            #region//以下为三相电压电流的SeriesXY
            //初始值范围，结束值范围
            if ((flagMinMax & 0x000100) == 0x000100)
            {
                // The Max series uses the shared date axis and the new Y axis.
                SampleDataSeries SampleDataSeriesMax = new SampleDataSeries(lightningChartUltimate1.ViewXY, xDateAxis, yAxis1);
                SampleDataSeriesMax.PointsVisible = false;
                SampleDataSeriesMax.LineStyle.Color = Color.Red;
                SampleDataSeriesMax.LineStyle.Width = 2;
                SampleDataSeriesMax.Title.Visible = false;
                SampleDataSeriesMax.Title.Text = "Max";
                SampleDataSeriesMax.Title.Color = SampleDataSeriesMax.LineStyle.Color;
                SampleDataSeriesMax.ShowInLegendBox = true;
                SampleDataSeriesMax.MouseInteraction = false;
                SampleDataSeriesMax.MouseHighlight = Arction.WinForms.Charting.MouseOverHighlight.Fading;
                SampleDataSeriesMax.LimitYToStackSegment = true;

                // SingleFloat makes the series read its samples from SamplesSingle, which is
                // filled next.
                SampleDataSeriesMax.SampleFormat = SampleFormat.SingleFloat;

                
                // The samples are copied into an array, so later changes to listUinfo do not reach
                // the chart.
                SampleDataSeriesMax.SamplesSingle = listUinfo.ToArray();
                // Samples are placed by start time and frequency, not by their own timestamps.
                // This is done only after DateOriginYear is set, because the conversion depends on
                // it.
                SampleDataSeriesMax.FirstSampleTimeStamp = xDateAxis.DateTimeToAxisValue(listU[0]);//将绝对时间转换为坐标轴上的一个多少秒
                 
                if (listU.Count > 1)
                {

                    // This assumes even spacing taken from the first two Max timestamps. Example:
                    // records 60 s apart give 1/60 ≈ 0.0167 samples per second. With one timestamp
                    // the series keeps its default frequency.
                    SampleDataSeriesMax.SamplingFrequency = 1.0 / ((listU[1] - listU[0]).TotalSeconds);
                }

                // Added only when the Max bit is set.
                lightningChartUltimate1.ViewXY.SampleDataSeries.Add(SampleDataSeriesMax);
            }
            //初始值范围，结束值范围
            if ((flagMinMax & 0x000010) == 0x000010)
            {
                // The Min series, blue, built in the same way on the same axes.
                SampleDataSeries SampleDataSeriesMin = new SampleDataSeries(lightningChartUltimate1.ViewXY, xDateAxis, yAxis1);
                SampleDataSeriesMin.PointsVisible = false;
                SampleDataSeriesMin.LineStyle.Color = Color.Blue;
                SampleDataSeriesMin.LineStyle.Width = 2;
                SampleDataSeriesMin.Title.Visible = false;
                SampleDataSeriesMin.Title.Text = "Min";
                SampleDataSeriesMin.Title.Color = SampleDataSeriesMin.LineStyle.Color;
                SampleDataSeriesMin.ShowInLegendBox = true;
                SampleDataSeriesMin.MouseInteraction = false;
                SampleDataSeriesMin.MouseHighlight = Arction.WinForms.Charting.MouseOverHighlight.Fading;
                SampleDataSeriesMin.LimitYToStackSegment = true;

                SampleDataSeriesMin.SampleFormat = SampleFormat.SingleFloat;
                // The Min values are timed from listU, not listI.
                SampleDataSeriesMin.SamplesSingle = listIinfo.ToArray();
                // Same start time as the Max series.
                SampleDataSeriesMin.FirstSampleTimeStamp = xDateAxis.DateTimeToAxisValue(listU[0]);//将绝对时间转换为坐标轴上的一个多少秒

                if (listU.Count > 1)
                {

                    // Same interval as the Max series, taken from listU.
                    SampleDataSeriesMin.SamplingFrequency = 1.0 / ((listU[1] - listU[0]).TotalSeconds);
                }

                // Added only when the Min bit is set.
                lightningChartUltimate1.ViewXY.SampleDataSeries.Add(SampleDataSeriesMin);
            }
            //初始值范围，结束值范围
            if ((flagMinMax & 0x000001) == 0x000001)
            {
                // The Avg series, green, built in the same way.
                SampleDataSeries SampleDataSeriesAvg = new SampleDataSeries(lightningChartUltimate1.ViewXY, xDateAxis, yAxis1);
                SampleDataSeriesAvg.PointsVisible = false;
                SampleDataSeriesAvg.LineStyle.Color = Color.Green;
                SampleDataSeriesAvg.LineStyle.Width = 2;
                SampleDataSeriesAvg.Title.Visible = false;
                SampleDataSeriesAvg.Title.Text = "Avg";
                SampleDataSeriesAvg.Title.Color = SampleDataSeriesAvg.LineStyle.Color;
                SampleDataSeriesAvg.ShowInLegendBox = true;
                SampleDataSeriesAvg.MouseInteraction = false;
                SampleDataSeriesAvg.MouseHighlight = Arction.WinForms.Charting.MouseOverHighlight.Fading;
                SampleDataSeriesAvg.LimitYToStackSegment = true;

                SampleDataSeriesAvg.SampleFormat = SampleFormat.SingleFloat;
                // Avg values, the list that is sure to be non-empty.
                SampleDataSeriesAvg.SamplesSingle = listCommWave.ToArray();
                // Avg samples start at listU[0]. This equals the first Avg time only when listU
                // fell back to listComm.
                SampleDataSeriesAvg.FirstSampleTimeStamp = xDateAxis.DateTimeToAxisValue(listU[0]);//将绝对时间转换为坐标轴上的一个多少秒

                if (listU.Count > 1)
                {

                    // Same interval, taken from the first two listU timestamps.
                    SampleDataSeriesAvg.SamplingFrequency = 1.0 / ((listU[1] - listU[0]).TotalSeconds);
                }

                // Added only when the Avg bit is set.
                lightningChartUltimate1.ViewXY.SampleDataSeries.Add(SampleDataSeriesAvg);
            }
            // The visible X range comes from the fields xMin and xMax and replaces the data bounds
            // set earlier.
            xDateAxis.SetRange(xMin, xMax);
            // Ends the batch opened by BeginUpdate, so all changes above are applied together.
            lightningChartUltimate1.EndUpdate();
            // Computed after EndUpdate, so the screen coordinates reflect the final ranges.
            // pCenter.X is the pixel position of the X range's midpoint.
            pCenter.X = (int)lightningChartUltimate1.ViewXY.XAxes[0].ValueToCoord((xDateAxis.Maximum - xDateAxis.Minimum) / 2 + xDateAxis.Minimum, true);
            // pCenter.Y is the pixel position of the Y range's midpoint, using the zoomed range
            // set above.
            pCenter.Y = (int)lightningChartUltimate1.ViewXY.YAxes[0].ValueToCoord((yAxis1.Maximum - yAxis1.Minimum) / 2 + yAxis1.Minimum, true);
            #endregion##############################

        }
    }
}
