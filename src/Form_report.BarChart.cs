/*
 * Builds a ZedGraph bar chart of harmonic or interharmonic levels for one channel on the report
 * form. The data comes either from comma-separated text logs under folderPath or from the binary
 * pqa2 record files under frm_pqa2Folder.strFolderPath, and bFolderData chooses between them. For
 * each order the code collects an upper series, a lower series and a set of readings, which it
 * reduces with Percentiles at 0.95. Text logs yield 25 orders and folder files 50. Both paths fill
 * local arrays first and only then clear and rebuild the single pane of zedGraphControl1. Window
 * times, b2300, chlLen and the item name tables are read from fields shared across the form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;
using System.Drawing.Drawing2D;
using Aspose.Words;
using System.Xml.Serialization;
using System.Data.SqlClient;
using DevComponents.DotNetBar;
using System.Media;

namespace PQA
{
    public partial class Form_report : Form
    {
        /// <summary>
        /// Returns true after drawing one pane for item nItem on channel nType, and false when the
        /// chosen source has no usable data. Text logs look the item up through
        /// log_itemsHarmonic[nItem]. Folder data uses log_itemsHarmonicNew[nItem] for labels and
        /// nItem 0 to 3 to pick the file to open. In folder mode nType - 1 indexes bChlExit before
        /// anything else runs, so nType must lie in 1 to 4 there. A folder-mode nItem outside 0 to
        /// 3 opens no file and goes on to plot the freshly initialised arrays.
        /// </summary>
        private bool CreateBarChart(int nItem, int nType)
        {
            // In folder mode a channel not flagged in bChlExit yields no chart. nType 1-4 maps to
            // index 0-3.
            if (bFolderData && !frm_pqa2Folder.bChlExit[nType - 1])
            {
                return false;
            }

            // No branch below assigns curChl when nType lies outside 1 to 4, so in that case it
            // keeps this initial value.
            string curChl = "";
            // nType 1-4 selects L1, L2, L3 or N. For items 0 and 2 the title switches to the
            // line-to-line label when chlLen is 3 (text logs) or when bShow12 is set (folder
            // data). This label only affects the pane title, not which data is read.
            if (nType == 1)
            {
                // Text logs choose the title by chlLen and folder data by frm_pqa2Folder.bShow12.
                // In both modes items 0 and 2 are the only ones that can get the line-to-line
                // title.
                if (!bFolderData)//文件夹谐波测试excel
                {
                    // Example: nType 1, nItem 0 and chlLen 3 give the title L12, while nItem 1
                    // with the same settings gives L1. With any chlLen other than 3, every item on
                    // this channel is titled L1.
                    if (chlLen == 3)
                    {
                        if (nItem == 0 || nItem == 2)
                        {
                            curChl = "L12";
                        }
                        else
                        {
                            curChl = "L1";
                        }
                    }
                    else
                    {
                        curChl = "L1";
                    }
                }
                else//文件夹测试pqa2
                {
                    if (frm_pqa2Folder.bShow12)
                    {
                        if (nItem == 0 || nItem == 2)
                        {
                            curChl = "L12";
                        }
                        else
                        {
                            curChl = "L1";
                        }
                    }
                    else
                    {
                        curChl = "L1";
                    }
                }
            }
            else if (nType == 2)
            {
                // Same selection as for channel 1, with L23 as the line-to-line title.
                if (!bFolderData)
                {
                    if (chlLen == 3)
                    {
                        if (nItem == 0 || nItem == 2)
                        {
                            curChl = "L23";
                        }
                        else
                        {
                            curChl = "L2";
                        }
                    }
                    else
                    {
                        curChl = "L2";
                    }
                }
                else
                {
                    if (frm_pqa2Folder.bShow12)
                    {
                        if (nItem == 0 || nItem == 2)
                        {
                            curChl = "L23";
                        }
                        else
                        {
                            curChl = "L2";
                        }
                    }
                    else
                    {
                        curChl = "L2";
                    }
                }
            }
            else if (nType == 3)
            {
                // Same selection again, with L31 as the line-to-line title of channel 3.
                if (!bFolderData)
                {
                    if (chlLen == 3)
                    {
                        if (nItem == 0 || nItem == 2)
                        {
                            curChl = "L31";
                        }
                        else
                        {
                            curChl = "L3";
                        }
                    }
                    else
                    {
                        curChl = "L3";
                    }
                }
                else
                {
                    if (frm_pqa2Folder.bShow12)
                    {
                        if (nItem == 0 || nItem == 2)
                        {
                            curChl = "L31";
                        }
                        else
                        {
                            curChl = "L3";
                        }
                    }
                    else
                    {
                        curChl = "L3";
                    }
                }
            }
            else if (nType == 4)
            {
                // The spaces are part of the title text.
                curChl = " N ";
            }

            //谐波测试采用的是区间里的最大95% 
            //波动闪变取 95%
            double[] arrayLimitUpp = new double[25];
            // Index n - 1 of these arrays holds order n, so the text-log path covers orders 1 to
            // 25 only. The upper and lower arrays start at zero here and get their sentinels
            // inside the order loop before the first comparison.
            double[] arrayLimitLow = new double[25];
            // arrayAvg95 is written only when a matching file is found. An order with no file
            // therefore keeps 0 and draws a zero-height bar rather than a missing one.
            double[] arrayAvg95 = new double[25];

            //pqa2
            double[] arrayLimitUppNew = new double[50];
            // In the 50-entry arrays, index j is the j-th value slot of a record, 0 to 49. Whether
            // slot 0 stands for order 1 or order 0 is settled only by the axis labels chosen at
            // the end.
            double[] arrayLimitLowNew = new double[50];
            // Every slot of arrayAvg95New is overwritten by the percentile loop that follows the
            // file walk, so its zero start never reaches the chart.
            double[] arrayAvg95New = new double[50];

            // Text logs fill the 25-entry arrays and binary files fill the 50-entry ones. Only the
            // set that matches bFolderData is plotted.
            if (!bFolderData)
            {
                // folderPath names the text-log folder. If the folder does not exist, the call
                // ends with no chart.
                DirectoryInfo di = new DirectoryInfo(folderPath);
                if (!di.Exists)
                {
                    return false;
                }

                string curChl2 = "";
                // curChl2 selects the log files, while curChl only sets the pane title.
                if (nType == 1)
                {
                    curChl2 = "L1";
                }
                else if (nType == 2)
                {
                    curChl2 = "L2";
                }
                else if (nType == 3)
                {
                    curChl2 = "L3";
                }
                else if (nType == 4)
                {
                    // The file-name token for the neutral is N without the spaces that the pane
                    // title carries.
                    curChl2 = "N";
                }

                // The listing is taken once and rescanned for each of the 25 orders.
                FileSystemInfo[] directoryFiles = di.GetFileSystemInfos();

                // listValue is created once and reused for every order. It holds the in-range
                // values of one file at a time and is cleared after each percentile.
                List<float> listValue = new List<float>();
                // Orders 1 to 25 are stored at index 0 to 24. The sentinels are reset per order so
                // the first in-range row wins.
                for (int nHarmonic = 1; nHarmonic < 26; nHarmonic++)
                {
                    // Over the rows of the matched file, arrayLimitUpp can only rise and
                    // arrayLimitLow can only fall, so each ends as the extreme of its column
                    // within the time window. Example: upper columns 3.1, 4.0, 3.7 leave 4.0, and
                    // lower columns 0.9, 0.6, 0.8 leave 0.6.
                    arrayLimitUpp[nHarmonic - 1] = double.MinValue;
                    arrayLimitLow[nHarmonic - 1] = double.MaxValue;
                    // The listing mixes files and subdirectories, which is why each entry is cast
                    // to FileInfo before its name is read.
                    for (int i = 0; i < directoryFiles.Length; i++)//遍历文件夹里的所有文件
                    {
                        FileInfo fi = directoryFiles[i] as FileInfo;
                        // A subdirectory is passed over.
                        if (fi == null)//是文件夹否
                        {
                            continue;
                        }
                        // Example: with log_itemsHarmonic[nItem] equal to VHarmonic, nType 2 and
                        // order 3, a name qualifies when it contains VHarmonic, L2 and " 3'th"
                        // anywhere, in any order.
                        string strName = fi.Name;//文件名称
                        // The leading space in " " + nHarmonic + "'th" stops order 1 from matching
                        // a " 11'th" or " 21'th" file name. The item name and curChl2 are matched
                        // as plain substrings.
                        if (strName.Contains(log_itemsHarmonic[nItem]) && strName.Contains(curChl2) && strName.Contains(" " + nHarmonic + "'th"))
                        {
                            // folderPath is joined to the file name by plain concatenation, so it
                            // must end with a directory separator.
                            using (StreamReader sr = new StreamReader(folderPath + strName))
                            {
                                string strLine;
                                // Every line of the file is visited and each row is tested on its
                                // own against the window. The order of rows in the file therefore
                                // does not change the result.
                                while ((strLine = sr.ReadLine()) != null)
                                {
                                    string[] array = strLine.Split(',');
                                    // Each line is read as time,value,upper,lower. Only rows whose
                                    // time lies in [startTime, endTime], both ends included,
                                    // count. A timestamp that DateTime.Parse cannot read throws
                                    // out of this method.
                                    if (DateTime.Parse(array[0]) >= startTime && DateTime.Parse(array[0]) <= endTime)
                                    {
                                        // A file whose rows all fall outside the window leaves
                                        // listValue empty, so Percentiles is then called with a
                                        // count of 0.
                                        listValue.Add(Convert.ToSingle(array[1]));

                                        // With b2300 only the time and value columns are read. The
                                        // upper and lower arrays then keep their sentinels and are
                                        // never plotted.
                                        if (!b2300)
                                        {
                                            // The upper and lower columns are compared
                                            // independently, so the two extremes for one order may
                                            // come from different rows.
                                            double curLimitUpp = Convert.ToDouble(array[2]);
                                            if (curLimitUpp > arrayLimitUpp[nHarmonic - 1])
                                            {
                                                arrayLimitUpp[nHarmonic - 1] = curLimitUpp;
                                            }
                                            // The lower value is the fourth field. A row with
                                            // exactly three fields throws here, after its upper
                                            // value has already been taken into arrayLimitUpp.
                                            double curLimitLow = Convert.ToDouble(array[3]);
                                            if (curLimitLow < arrayLimitLow[nHarmonic - 1])
                                            {
                                                arrayLimitLow[nHarmonic - 1] = curLimitLow;
                                            }
                                        }
                                    }
                                }
                                // The percentile covers only the rows of this one file. listValue
                                // is cleared so the next order starts empty.
                                arrayAvg95[nHarmonic - 1] = Percentiles(0.95f, listValue, listValue.Count());
                                listValue.Clear();

                                // The "1'th" test has no leading space, so files for orders 11 and
                                // 21 of these items also pass it. When they do, the same 100 is
                                // written into index 0 again. Order 1 therefore shows 100 in all
                                // three series whenever any of those three files is found.
                                if (!b2300)
                                {
                                    // A name containing VInterHarmonic holds neither token, so its
                                    // order 1 keeps the values computed from the file.
                                    if (strName.Contains("VHarmonic") || strName.Contains("IHarmonic"))
                                    {
                                        //幅度谐波需要显示1次谐波的情况
                                        if (strName.Contains("1'th"))
                                        {
                                            // These entries are written after the percentile, so
                                            // the 100 replaces whatever was computed at index 0.
                                            arrayLimitUpp[0] = 100;
                                            arrayLimitLow[0] = 100;
                                            arrayAvg95[0] = 100;
                                        }
                                    }
                                }
                            }
                            // Only the first matching file in directory order is read for each
                            // order.
                            break;//找到对应文件后跳出
                        }
                    }//文件
                }//nHarmonic

                // Only order 1 is checked: the chart is refused when index 0 still holds both
                // sentinels and a zero percentile. Under b2300 the sentinels are never replaced,
                // so the result then depends on arrayAvg95[0] alone.
                if (arrayLimitUpp[0] == double.MinValue && arrayLimitLow[0] == double.MaxValue && arrayAvg95[0] == 0)
                {
                    return false;
                }
            }
            else
            {
                // strPath is assigned in the branch for nItem and used only to test for the file
                // and to open it.
                string strPath = "";

                // One list per value slot lets each order's readings be sorted and reduced on its
                // own once the whole file has been walked.
                List<float>[] listValueNew = new List<float>[50];
                // The sentinels let the first value read win the comparison. An order that never
                // appears in a max or min record keeps double.MinValue or double.MaxValue.
                for (int i = 0; i < 50; i++)
                {
                    arrayLimitUppNew[i] = double.MinValue;
                    arrayLimitLowNew[i] = double.MaxValue;
                    // Every slot gets its own empty list, so the percentile loop can run over all
                    // 50 slots even when no record added to some of them.
                    listValueNew[i] = new List<float>();
                }
                // value is scratch space shared by every branch for the float just decoded.
                double value = 0;
                if (nItem == 0)//U harm
                {
                    // The path is strFolderPath, a backslash and a name fixed for this item. Each
                    // item reads its own file whatever nType is, and the channel is picked later
                    // from inside each record.
                    strPath = frm_pqa2Folder.strFolderPath + "\\U Harmonic(1-50).pqa2";
                    // Testing first makes a missing file return false instead of letting the
                    // FileStream constructor throw.
                    if (!File.Exists(strPath))
                    {
                        return false;
                    }

                    // The using block closes the stream on every exit, including a throw from Seek
                    // or Read.
                    using (FileStream fs = new FileStream(strPath, FileMode.Open, FileAccess.Read))
                    {
                        uint nOffset = 0xFFFFFFFF;
                        // The first record sits at byte 24; the bytes before it are not read here.
                        uint nCurOffset = 24;
                        // A file of 24 bytes or fewer fails the loop test on the first pass. No
                        // record is then read, and every slot keeps its sentinel and its empty
                        // list.
                        long lLength = fs.Length;
                        Form_pqa2Folder.DataStruct struDataUH = new Form_pqa2Folder.DataStruct();
                        // cPackedLen is the one 4-byte buffer reused for header words, skipped
                        // words and values alike. cAvg receives the 8-byte block at the head of
                        // each payload, which is never decoded.
                        byte[] cPackedLen = new byte[4];
                        byte[] cAvg = new byte[8];

                        // Records form a chain. Each one starts with the offset of the next
                        // record, then a type ID, then one more 32-bit word. The walk stops at the
                        // 0xFFFFFFFF end marker, at an offset at or past the file end, or when a
                        // header read returns no bytes.
                        while (nCurOffset != nOffset && nCurOffset < lLength)
                        {
                            // Example: a first record at byte 24 with all four channels flagged
                            // has a 12-byte header and a 1624-byte payload. If records sit end to
                            // end, its stored next offset is 1660, and the following pass seeks
                            // there.
                            struDataUH.byCurrent = nCurOffset;
                            // Every pass seeks to the stored offset. A record whose ID matches
                            // none of the branches below is therefore skipped whole. A branch may
                            // also read fewer bytes than its record holds without shifting the
                            // start of the next record.
                            fs.Seek(nCurOffset, SeekOrigin.Begin);
                            int res = fs.Read(cPackedLen, 0, 4);
                            if (res == 0)
                            {
                                break;
                            }
                            // The next offset is taken before the payload is read, and no payload
                            // branch below touches nCurOffset. Offsets, IDs and floats are decoded
                            // in the machine's byte order, which is little-endian on x86 and x64.
                            nCurOffset = BitConverter.ToUInt32(cPackedLen, 0);//下一个开始
                            res = fs.Read(cPackedLen, 0, 4);
                            if (res == 0)
                            {
                                break;
                            }
                            // uID decides which branch, if any, reads the payload. It is compared
                            // exactly against each ID, with no masking.
                            uint uID = BitConverter.ToUInt32(cPackedLen, 0);
                            struDataUH.byType = uID;
                            // This third header word is only checked for presence; its value is
                            // not used.
                            res = fs.Read(cPackedLen, 0, 4);
                            // After this third word the stream sits at the record's payload, 12
                            // bytes past the record's start.
                            if (res == 0)
                            {
                                break;
                            }

                            // Payload of a 0xA1 harmonic record: an 8-byte block, then for each
                            // present channel one 4-byte word followed by 50 pairs of 4-byte
                            // words. The first word of each pair is the float for that order. Per
                            // channel that is 4 + 50 × 8 = 404 bytes, so with all four channels
                            // the payload is 8 + 4 × 404 = 1624 bytes.
                            if (uID == 0xA1000065)//U Harmonic
                            {
                                // The 8-byte block comes before the channel blocks in every record
                                // type of this file and is read only to move past it.
                                fs.Read(cAvg, 0, 8);
                                // The parser assumes a record holds blocks only for channels
                                // flagged in bChlExit, in channel order 0 to 3. A channel that is
                                // not flagged is passed over without reading, which keeps the
                                // stream aligned.
                                for (int i = 0; i < 4; ++i)//谐波只读4个通道
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        // This leading word of each present channel block is read
                                        // and discarded before the 50 pairs. Example: with
                                        // channels 0 and 2 flagged and nType 3, channel 0's block
                                        // is read and ignored, channel 1 is skipped, and channel
                                        // 2's first-of-pair floats update slots 0 to 49.
                                        fs.Read(cPackedLen, 0, 4);
                                        // j is both the pair number within the channel and the
                                        // array slot written, 0 to 49.
                                        for (int j = 0; j < 50; ++j)//谐波次数 0-49
                                        {
                                            fs.Read(cPackedLen, 0, 4);
                                            // Every value is read to advance the stream, but only
                                            // the channel matching nType (1-4 as index 0-3)
                                            // updates the arrays.
                                            if (i == nType - 1)
                                            {
                                                // The bChlExit[nType - 1] check at the top ensures
                                                // the selected channel is flagged, so a complete
                                                // record gives every slot one value from it.
                                                value = BitConverter.ToSingle(cPackedLen, 0);
                                                // Records of this type feed the upper series,
                                                // keeping the largest value per order across all
                                                // records.
                                                if (value > arrayLimitUppNew[j])
                                                {
                                                    arrayLimitUppNew[j] = value;
                                                }
                                            }
                                            // The second word of each pair is read only to move
                                            // past it.
                                            fs.Read(cPackedLen, 0, 4);
                                        }
                                    }
                                }
                            }
                            else if (uID == 0xA10000A5)//U Harmonic Max
                            {
                                // Same payload layout as 0xA1000065. Only the destination, the
                                // lower series, and the direction of the comparison differ.
                                fs.Read(cAvg, 0, 8);
                                for (int i = 0; i < 4; ++i)//谐波只读4个通道
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        fs.Read(cPackedLen, 0, 4);
                                        for (int j = 0; j < 50; ++j)//谐波次数 0-49
                                        {
                                            fs.Read(cPackedLen, 0, 4);
                                            if (i == nType - 1)
                                            {
                                                value = BitConverter.ToSingle(cPackedLen, 0);
                                                // Records of this type feed the lower series,
                                                // keeping the smallest value per order across all
                                                // records.
                                                if (value < arrayLimitLowNew[j])
                                                {
                                                    arrayLimitLowNew[j] = value;
                                                }
                                            }
                                            fs.Read(cPackedLen, 0, 4);
                                        }
                                    }
                                }
                            }
                            else if (uID == 0xA1000030)//U Harmonic 实际谐波值
                            {
                                // Same payload layout once more. Here the selected channel's
                                // values are appended to the lists rather than compared.
                                fs.Read(cAvg, 0, 8);
                                for (int i = 0; i < 4; ++i)//谐波只读4个通道
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        fs.Read(cPackedLen, 0, 4);
                                        for (int j = 0; j < 50; ++j)//谐波次数 0-49
                                        {
                                            fs.Read(cPackedLen, 0, 4);
                                            if (i == nType - 1)
                                            {
                                                // Every value of this record type is kept, so the
                                                // 95th percentile can be taken once the whole file
                                                // has been read.
                                                listValueNew[j].Add(BitConverter.ToSingle(cPackedLen, 0));
                                            }
                                            fs.Read(cPackedLen, 0, 4);
                                        }
                                    }
                                }
                            }
                            else if (uID == 0xA2000065)//谐波 HDC 2023-09-17
                            {
                                // 0xA2 records carry one extra 4-byte word after the 8-byte block,
                                // making the payload 4 bytes longer (1628 bytes with all four
                                // channels). The rest of the layout matches the 0xA1 records.
                                fs.Read(cAvg, 0, 8);
                                // The extra word is read into cPackedLen and not used.
                                fs.Read(cPackedLen, 0, 4);
                                // Values from 0xA2000065 records update the same arrayLimitUppNew
                                // slots as 0xA1000065 records. A file holding both kinds therefore
                                // yields one combined maximum per order.
                                for (int i = 0; i < 4; ++i)//谐波只读4个通道
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        fs.Read(cPackedLen, 0, 4);
                                        for (int j = 0; j < 50; ++j)//谐波次数 0-49
                                        {
                                            fs.Read(cPackedLen, 0, 4);
                                            if (i == nType - 1)
                                            {
                                                value = BitConverter.ToSingle(cPackedLen, 0);
                                                if (value > arrayLimitUppNew[j])
                                                {
                                                    arrayLimitUppNew[j] = value;
                                                }
                                            }
                                            fs.Read(cPackedLen, 0, 4);
                                        }
                                    }
                                }
                            }
                            else if (uID == 0xA20000A5)//谐波HDC Max  2023-09-17
                            {
                                fs.Read(cAvg, 0, 8);
                                fs.Read(cPackedLen, 0, 4);
                                // Likewise, 0xA20000A5 lowers the same arrayLimitLowNew slots as
                                // 0xA10000A5, merging both kinds into one minimum per order.
                                for (int i = 0; i < 4; ++i)//谐波只读4个通道
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        fs.Read(cPackedLen, 0, 4);
                                        for (int j = 0; j < 50; ++j)//谐波次数 0-49
                                        {
                                            fs.Read(cPackedLen, 0, 4);
                                            if (i == nType - 1)
                                            {
                                                value = BitConverter.ToSingle(cPackedLen, 0);
                                                if (value < arrayLimitLowNew[j])
                                                {
                                                    arrayLimitLowNew[j] = value;
                                                }
                                            }
                                            fs.Read(cPackedLen, 0, 4);
                                        }
                                    }
                                }
                            }
                            else if (uID == 0xA2000030)//U Harmonic 实际谐波值  2023-09-17
                            {
                                fs.Read(cAvg, 0, 8);
                                fs.Read(cPackedLen, 0, 4);
                                // Readings from 0xA2000030 records join the same lists as those
                                // from 0xA1000030, so one percentile covers both kinds.
                                for (int i = 0; i < 4; ++i)//谐波只读4个通道
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        fs.Read(cPackedLen, 0, 4);
                                        for (int j = 0; j < 50; ++j)//谐波次数 0-49
                                        {
                                            fs.Read(cPackedLen, 0, 4);
                                            if (i == nType - 1)
                                            {
                                                listValueNew[j].Add(BitConverter.ToSingle(cPackedLen, 0));
                                            }
                                            fs.Read(cPackedLen, 0, 4);
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
                else if (nItem == 1)//I harm
                {
                    // The current harmonic file is walked with the same header loop as the voltage
                    // file. Only the path and the record IDs differ, and the results fill the same
                    // arrays.
                    strPath = frm_pqa2Folder.strFolderPath + "\\I Harmonic(1-50).pqa2";
                    if (!File.Exists(strPath))
                    {
                        return false;
                    }

                    using (FileStream fs = new FileStream(strPath, FileMode.Open, FileAccess.Read))
                    {
                        uint nOffset = 0xFFFFFFFF;
                        uint nCurOffset = 24;
                        long lLength = fs.Length;
                        Form_pqa2Folder.DataStruct struDataUH = new Form_pqa2Folder.DataStruct();
                        byte[] cPackedLen = new byte[4];
                        byte[] cAvg = new byte[8];

                        while (nCurOffset != nOffset && nCurOffset < lLength)
                        {
                            struDataUH.byCurrent = nCurOffset;
                            fs.Seek(nCurOffset, SeekOrigin.Begin);
                            int res = fs.Read(cPackedLen, 0, 4);
                            if (res == 0)
                            {
                                break;
                            }
                            nCurOffset = BitConverter.ToUInt32(cPackedLen, 0);//下一个开始
                            res = fs.Read(cPackedLen, 0, 4);
                            if (res == 0)
                            {
                                break;
                            }
                            uint uID = BitConverter.ToUInt32(cPackedLen, 0);
                            struDataUH.byType = uID;
                            res = fs.Read(cPackedLen, 0, 4);
                            if (res == 0)
                            {
                                break;
                            }

                            // Same record layout as the voltage harmonic file. Each ID here is the
                            // voltage ID plus one, e.g. 0xA1000065 becomes 0xA1000066.
                            if (uID == 0xA1000066)//I Harmonic
                            {
                                // 0xA1000066 records feed the upper series, as 0xA1000065 does for
                                // voltage.
                                fs.Read(cAvg, 0, 8);
                                for (int i = 0; i < 4; ++i)//谐波只读4个通道
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        fs.Read(cPackedLen, 0, 4);
                                        for (int j = 0; j < 50; ++j)//谐波次数 0-49
                                        {
                                            fs.Read(cPackedLen, 0, 4);
                                            if (i == nType - 1)
                                            {
                                                value = BitConverter.ToSingle(cPackedLen, 0);
                                                if (value > arrayLimitUppNew[j])
                                                {
                                                    arrayLimitUppNew[j] = value;
                                                }
                                            }
                                            fs.Read(cPackedLen, 0, 4);
                                        }
                                    }
                                }
                            }
                            else if (uID == 0xA10000A6)//I Harmonic Max
                            {
                                // 0xA10000A6 records feed the lower series, keeping the smallest
                                // value per slot.
                                fs.Read(cAvg, 0, 8);
                                for (int i = 0; i < 4; ++i)//谐波只读4个通道
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        fs.Read(cPackedLen, 0, 4);
                                        for (int j = 0; j < 50; ++j)//谐波次数 0-49
                                        {
                                            fs.Read(cPackedLen, 0, 4);
                                            if (i == nType - 1)
                                            {
                                                value = BitConverter.ToSingle(cPackedLen, 0);
                                                if (value < arrayLimitLowNew[j])
                                                {
                                                    arrayLimitLowNew[j] = value;
                                                }
                                            }
                                            fs.Read(cPackedLen, 0, 4);
                                        }
                                    }
                                }
                            }
                            else if (uID == 0xA1000031)//I Harmonic 实际谐波值
                            {
                                // 0xA1000031 records feed the percentile lists, one reading per
                                // slot per record.
                                fs.Read(cAvg, 0, 8);
                                for (int i = 0; i < 4; ++i)//谐波只读4个通道
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        fs.Read(cPackedLen, 0, 4);
                                        for (int j = 0; j < 50; ++j)//谐波次数 0-49
                                        {
                                            fs.Read(cPackedLen, 0, 4);
                                            if (i == nType - 1)
                                            {
                                                listValueNew[j].Add(BitConverter.ToSingle(cPackedLen, 0));
                                            }
                                            fs.Read(cPackedLen, 0, 4);
                                        }
                                    }
                                }
                            }
                            else if (uID == 0xA2000066)//谐波 HDC 2023-09-17
                            {
                                // The 0xA2 current records carry the same extra word after the
                                // 8-byte block as their voltage counterparts. It is skipped by the
                                // next read.
                                fs.Read(cAvg, 0, 8);
                                fs.Read(cPackedLen, 0, 4);
                                for (int i = 0; i < 4; ++i)//谐波只读4个通道
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        fs.Read(cPackedLen, 0, 4);
                                        for (int j = 0; j < 50; ++j)//谐波次数 0-49
                                        {
                                            fs.Read(cPackedLen, 0, 4);
                                            if (i == nType - 1)
                                            {
                                                value = BitConverter.ToSingle(cPackedLen, 0);
                                                if (value > arrayLimitUppNew[j])
                                                {
                                                    arrayLimitUppNew[j] = value;
                                                }
                                            }
                                            fs.Read(cPackedLen, 0, 4);
                                        }
                                    }
                                }
                            }
                            else if (uID == 0xA20000A6)//谐波HDC Max  2023-09-17
                            {
                                fs.Read(cAvg, 0, 8);
                                fs.Read(cPackedLen, 0, 4);
                                for (int i = 0; i < 4; ++i)//谐波只读4个通道
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        fs.Read(cPackedLen, 0, 4);
                                        for (int j = 0; j < 50; ++j)//谐波次数 0-49
                                        {
                                            fs.Read(cPackedLen, 0, 4);
                                            if (i == nType - 1)
                                            {
                                                value = BitConverter.ToSingle(cPackedLen, 0);
                                                if (value < arrayLimitLowNew[j])
                                                {
                                                    arrayLimitLowNew[j] = value;
                                                }
                                            }
                                            fs.Read(cPackedLen, 0, 4);
                                        }
                                    }
                                }
                            }
                            else if (uID == 0xA2000031)//I Harmonic 实际谐波值  2023-09-17
                            {
                                fs.Read(cAvg, 0, 8);
                                fs.Read(cPackedLen, 0, 4);
                                for (int i = 0; i < 4; ++i)//谐波只读4个通道
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        fs.Read(cPackedLen, 0, 4);
                                        for (int j = 0; j < 50; ++j)//谐波次数 0-49
                                        {
                                            fs.Read(cPackedLen, 0, 4);
                                            if (i == nType - 1)
                                            {
                                                listValueNew[j].Add(BitConverter.ToSingle(cPackedLen, 0));
                                            }
                                            fs.Read(cPackedLen, 0, 4);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (nItem == 2)//U interHarm
                {
                    // The voltage interharmonic file uses the same chain of 12-byte headers, but
                    // its channel blocks differ from those of the harmonic files.
                    strPath = frm_pqa2Folder.strFolderPath + "\\U inHarmonic(0-49).pqa2";
                    if (!File.Exists(strPath))
                    {
                        return false;
                    }

                    using (FileStream fs = new FileStream(strPath, FileMode.Open, FileAccess.Read))
                    {
                        uint nOffset = 0xFFFFFFFF;
                        // Interharmonic files also start their chain at byte 24.
                        uint nCurOffset = 24;
                        long lLength = fs.Length;
                        Form_pqa2Folder.DataStruct struDataUH = new Form_pqa2Folder.DataStruct();
                        byte[] cPackedLen = new byte[4];
                        byte[] cAvg = new byte[8];

                        while (nCurOffset != nOffset && nCurOffset < lLength)
                        {
                            struDataUH.byCurrent = nCurOffset;
                            fs.Seek(nCurOffset, SeekOrigin.Begin);
                            int res = fs.Read(cPackedLen, 0, 4);
                            if (res == 0)
                            {
                                break;
                            }
                            nCurOffset = BitConverter.ToUInt32(cPackedLen, 0);//下一个开始
                            res = fs.Read(cPackedLen, 0, 4);
                            if (res == 0)
                            {
                                break;
                            }
                            uint uID = BitConverter.ToUInt32(cPackedLen, 0);
                            struDataUH.byType = uID;
                            res = fs.Read(cPackedLen, 0, 4);
                            if (res == 0)
                            {
                                break;
                            }

                            // Interharmonic records have no leading word per channel and a single
                            // float per order. A channel block is therefore 50 × 4 = 200 bytes,
                            // and a full 0xA1 payload is 8 + 4 × 200 = 808 bytes.
                            if (uID == 0xA1000069)//U InterharmH
                            {
                                fs.Read(cAvg, 0, 8);
                                for (int i = 0; i < 4; ++i)//谐波只读4个通道
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        // Unlike harmonic records, there is no leading word per
                                        // channel here.
                                        for (int j = 0; j < 50; ++j)//谐波次数 0-49
                                        {
                                            // Each 4-byte word here is one value with nothing
                                            // after it, so no second read follows, unlike the
                                            // pairs of the harmonic files. Reading a pair here
                                            // would move 200 bytes further per channel than the
                                            // block holds.
                                            fs.Read(cPackedLen, 0, 4);
                                            if (i == nType - 1)
                                            {
                                                value = BitConverter.ToSingle(cPackedLen, 0);
                                                if (value > arrayLimitUppNew[j])
                                                {
                                                    arrayLimitUppNew[j] = value;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else if (uID == 0xA10000A9)//U InterharmHMax 
                            {
                                // 0xA10000A9 feeds the lower series with the same bare-float
                                // layout.
                                fs.Read(cAvg, 0, 8);
                                for (int i = 0; i < 4; ++i)//谐波只读4个通道
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        for (int j = 0; j < 50; ++j)//谐波次数 0-49
                                        {
                                            fs.Read(cPackedLen, 0, 4);
                                            if (i == nType - 1)
                                            {
                                                value = BitConverter.ToSingle(cPackedLen, 0);
                                                if (value < arrayLimitLowNew[j])
                                                {
                                                    arrayLimitLowNew[j] = value;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else if (uID == 0xA1000034)//U harmonicsH 实际谐波值
                            {
                                // 0xA1000034 feeds the percentile lists, again with one word per
                                // value.
                                fs.Read(cAvg, 0, 8);
                                for (int i = 0; i < 4; ++i)//谐波只读4个通道
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        for (int j = 0; j < 50; ++j)//谐波次数 0-49
                                        {
                                            fs.Read(cPackedLen, 0, 4);
                                            if (i == nType - 1)
                                            {
                                                listValueNew[j].Add(BitConverter.ToSingle(cPackedLen, 0));
                                            }
                                        }
                                    }
                                }
                            }
                            else if (uID == 0xA2000069)//间谐波 InterHDC 2023-09-17
                            {
                                fs.Read(cAvg, 0, 8);
                                // The extra word of the 0xA2 records applies here too, giving 812
                                // bytes with all four channels.
                                fs.Read(cPackedLen, 0, 4);
                                for (int i = 0; i < 4; ++i)//谐波只读4个通道
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        for (int j = 0; j < 50; ++j)//谐波次数 0-49
                                        {
                                            fs.Read(cPackedLen, 0, 4);
                                            if (i == nType - 1)
                                            {
                                                value = BitConverter.ToSingle(cPackedLen, 0);
                                                if (value > arrayLimitUppNew[j])
                                                {
                                                    arrayLimitUppNew[j] = value;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else if (uID == 0xA20000A9)//间谐波 InterHDC Max  2023-09-17
                            {
                                fs.Read(cAvg, 0, 8);
                                // This record type also carries the extra word, read into
                                // cPackedLen and not used.
                                fs.Read(cPackedLen, 0, 4);
                                for (int i = 0; i < 4; ++i)//谐波只读4个通道
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        for (int j = 0; j < 50; ++j)//谐波次数 0-49
                                        {
                                            fs.Read(cPackedLen, 0, 4);
                                            if (i == nType - 1)
                                            {
                                                value = BitConverter.ToSingle(cPackedLen, 0);
                                                if (value < arrayLimitLowNew[j])
                                                {
                                                    arrayLimitLowNew[j] = value;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else if (uID == 0xA2000034)//间谐波 InterharmonicsH 实际谐波值  2023-09-17
                            {
                                fs.Read(cAvg, 0, 8);
                                fs.Read(cPackedLen, 0, 4);
                                for (int i = 0; i < 4; ++i)//谐波只读4个通道
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        for (int j = 0; j < 50; ++j)//谐波次数 0-49
                                        {
                                            fs.Read(cPackedLen, 0, 4);
                                            if (i == nType - 1)
                                            {
                                                listValueNew[j].Add(BitConverter.ToSingle(cPackedLen, 0));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (nItem == 3)//I interHarm
                {
                    // The current interharmonic file repeats the voltage interharmonic walk with
                    // IDs one higher and fills the same arrays.
                    strPath = frm_pqa2Folder.strFolderPath + "\\I inHarmonic(0-49).pqa2";
                    if (!File.Exists(strPath))
                    {
                        return false;
                    }

                    using (FileStream fs = new FileStream(strPath, FileMode.Open, FileAccess.Read))
                    {
                        uint nOffset = 0xFFFFFFFF;
                        uint nCurOffset = 24;
                        long lLength = fs.Length;
                        Form_pqa2Folder.DataStruct struDataUH = new Form_pqa2Folder.DataStruct();
                        byte[] cPackedLen = new byte[4];
                        byte[] cAvg = new byte[8];

                        while (nCurOffset != nOffset && nCurOffset < lLength)
                        {
                            struDataUH.byCurrent = nCurOffset;
                            fs.Seek(nCurOffset, SeekOrigin.Begin);
                            int res = fs.Read(cPackedLen, 0, 4);
                            if (res == 0)
                            {
                                break;
                            }
                            nCurOffset = BitConverter.ToUInt32(cPackedLen, 0);//下一个开始
                            res = fs.Read(cPackedLen, 0, 4);
                            if (res == 0)
                            {
                                break;
                            }
                            uint uID = BitConverter.ToUInt32(cPackedLen, 0);
                            struDataUH.byType = uID;
                            res = fs.Read(cPackedLen, 0, 4);
                            if (res == 0)
                            {
                                break;
                            }

                            // Same layout as the voltage interharmonic file. Each ID here is the
                            // voltage ID plus one, e.g. 0xA1000069 becomes 0xA100006A.
                            if (uID == 0xA100006A)//I InterharmH
                            {
                                fs.Read(cAvg, 0, 8);
                                for (int i = 0; i < 4; ++i)//谐波只读4个通道
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        for (int j = 0; j < 50; ++j)//谐波次数 0-49
                                        {
                                            fs.Read(cPackedLen, 0, 4);
                                            if (i == nType - 1)
                                            {
                                                value = BitConverter.ToSingle(cPackedLen, 0);
                                                if (value > arrayLimitUppNew[j])
                                                {
                                                    arrayLimitUppNew[j] = value;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else if (uID == 0xA10000AA)//I InterharmHMax
                            {
                                // 0xA10000AA feeds the lower series.
                                fs.Read(cAvg, 0, 8);
                                for (int i = 0; i < 4; ++i)//谐波只读4个通道
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        for (int j = 0; j < 50; ++j)//谐波次数 0-49
                                        {
                                            fs.Read(cPackedLen, 0, 4);
                                            if (i == nType - 1)
                                            {
                                                value = BitConverter.ToSingle(cPackedLen, 0);
                                                if (value < arrayLimitLowNew[j])
                                                {
                                                    arrayLimitLowNew[j] = value;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else if (uID == 0xA1000035)//I harmonicsH 实际谐波值
                            {
                                // 0xA1000035 feeds the percentile lists.
                                fs.Read(cAvg, 0, 8);
                                for (int i = 0; i < 4; ++i)//谐波只读4个通道
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        for (int j = 0; j < 50; ++j)//谐波次数 0-49
                                        {
                                            fs.Read(cPackedLen, 0, 4);
                                            if (i == nType - 1)
                                            {
                                                listValueNew[j].Add(BitConverter.ToSingle(cPackedLen, 0));
                                            }
                                        }
                                    }
                                }
                            }
                            else if (uID == 0xA200006A)//间谐波 InterHDC 2023-09-17
                            {
                                fs.Read(cAvg, 0, 8);
                                // As in the other 0xA2 records, this extra word is skipped before
                                // the channel blocks.
                                fs.Read(cPackedLen, 0, 4);
                                for (int i = 0; i < 4; ++i)//谐波只读4个通道
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        for (int j = 0; j < 50; ++j)//谐波次数 0-49
                                        {
                                            fs.Read(cPackedLen, 0, 4);
                                            if (i == nType - 1)
                                            {
                                                value = BitConverter.ToSingle(cPackedLen, 0);
                                                if (value > arrayLimitUppNew[j])
                                                {
                                                    arrayLimitUppNew[j] = value;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else if (uID == 0xA20000AA)//间谐波 InterHDC Max  2023-09-17
                            {
                                fs.Read(cAvg, 0, 8);
                                fs.Read(cPackedLen, 0, 4);
                                for (int i = 0; i < 4; ++i)//谐波只读4个通道
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        for (int j = 0; j < 50; ++j)//谐波次数 0-49
                                        {
                                            fs.Read(cPackedLen, 0, 4);
                                            if (i == nType - 1)
                                            {
                                                value = BitConverter.ToSingle(cPackedLen, 0);
                                                if (value < arrayLimitLowNew[j])
                                                {
                                                    arrayLimitLowNew[j] = value;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else if (uID == 0xA2000035)//间谐波 InterharmonicsH 实际谐波值  2023-09-17
                            {
                                fs.Read(cAvg, 0, 8);
                                fs.Read(cPackedLen, 0, 4);
                                for (int i = 0; i < 4; ++i)//谐波只读4个通道
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        for (int j = 0; j < 50; ++j)//谐波次数 0-49
                                        {
                                            fs.Read(cPackedLen, 0, 4);
                                            if (i == nType - 1)
                                            {
                                                listValueNew[j].Add(BitConverter.ToSingle(cPackedLen, 0));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Each order's readings are sorted ascending before its percentile is taken. An
                // order with no readings reaches Percentiles with a count of 0.
                for (int j = 0; j < 50; ++j)
                {
                    listValueNew[j].Sort();
                    // Example: if slot 2 collected 40 readings, they are sorted, Percentiles
                    // receives 0.95, that list and 40, and its result lands in arrayAvg95New[2].
                    arrayAvg95New[j] = Percentiles(0.95f, listValueNew[j], listValueNew[j].Count);
                    // The lists are not read again after this loop, so clearing them only releases
                    // their contents early.
                    listValueNew[j].Clear();
                }
            }

            // Every early return above comes before the pane list is cleared, so a false result
            // leaves the chart on screen unchanged. Clearing here keeps repeated calls from
            // stacking panes.
            MasterPane myMaster = zedGraphControl1.MasterPane;
            myMaster.PaneList.Clear();
            // 设置边距 
            myMaster.Margin.All = 10;
            // Margin.All sets all four outer margins of the master pane together. InnerPaneGap is
            // the space between panes, which has no effect with one pane.
            myMaster.InnerPaneGap = 10;

            // 隐藏图例 
            myMaster.Legend.IsVisible = false;

            // A fresh GraphPane is built on every call instead of reusing the previous one, which
            // the Clear above discarded.
            GraphPane myPane1 = new GraphPane();
            //标题信息  
            myPane1.Title.Text = curChl;

            //设置坐标
            myPane1.XAxis.MajorGrid.IsVisible = true;
            // Both major grids are switched on, so bar heights can be read against the value scale
            // and groups against the order labels.
            myPane1.YAxis.MajorGrid.IsVisible = true;

            if (!bFolderData)
            {
                // Text logs are plotted in percent unless b2300 is set, which switches them to V
                // or A. Folder data is always plotted in V or A.
                if (log_itemsHarmonic[nItem] == "VHarmonic" || log_itemsHarmonic[nItem] == "VInterHarmonic")
                {
                    // b2300 changes only the unit text here, and the same flag decides further
                    // down which series are drawn. Example: a VHarmonic log is titled U(V) with
                    // b2300 set and U(%) without it.
                    if (b2300)
                    {
                        myPane1.YAxis.Title.Text = "U(V)";
                    }
                    else
                    {
                        myPane1.YAxis.Title.Text = "U(%)";
                    }
                }
                else
                {
                    // Text-log item names other than the two voltage names are labelled as
                    // current, in A or %.
                    if (b2300)
                    {
                        myPane1.YAxis.Title.Text = "I(A)";
                    }
                    else
                    {
                        myPane1.YAxis.Title.Text = "I(%)";
                    }
                }
            }
            else
            {
                // The item name must match exactly; anything else is labelled as current.
                if (log_itemsHarmonicNew[nItem] == "U harm" || log_itemsHarmonicNew[nItem] == "U interharm")
                {
                    myPane1.YAxis.Title.Text = "U(V)";
                }
                else
                {
                    myPane1.YAxis.Title.Text = "I(A)";
                }
            }

            //定义矩形条形图中的矩形的颜色（采用和谐波实测的配色方案）  2013.7.2
            if (!bFolderData)
            {
                //条形图的点值


                if (!b2300)
                {
                    // An order left at a sentinel gets no bar: double.MinValue is made ZedGraph's
                    // PointPair.Missing, which the low sentinel double.MaxValue already is.
                    double[] UpLimit = arrayLimitUpp.Select(v => v == double.MinValue ? PointPair.Missing : v).ToArray();
                    // At each order the bars are grouped in the order they are added: upper,
                    // lower, then AVG95.
                    BarItem myBarUpp = myPane1.AddBar(promptInfo22, null, UpLimit, Color.Red);
                    // The three-colour Fill shades each bar from the series colour through white
                    // and back. All three series use this scheme.
                    myBarUpp.Bar.Fill = new Fill(Color.Red, Color.White, Color.Red);

                    double[] LowLimit = arrayLimitLow;
                    // promptInfo23 labels the lower series, as promptInfo22 labels the upper one.
                    // AVG95 is a fixed label.
                    BarItem myBarLow = myPane1.AddBar(promptInfo23, null, LowLimit, Color.Blue);
                    myBarLow.Bar.Fill = new Fill(Color.Blue, Color.White, Color.Blue);

                    double[] AVG95 = arrayAvg95;
                    BarItem myBar95 = myPane1.AddBar("AVG95", null, AVG95, Color.Green);
                    myBar95.Bar.Fill = new Fill(Color.Green, Color.White, Color.Green);
                }
                else
                {
                    //B2300只有谐波含有95%的直方图
                    double[] AVG95 = arrayAvg95;
                    // Under b2300 only the 95th percentile series is drawn, because the upper and
                    // lower arrays were never filled.
                    BarItem myBar95 = myPane1.AddBar("AVG95", null, AVG95, Color.Green);
                    myBar95.Bar.Fill = new Fill(Color.Green, Color.White, Color.Green);
                }
            }
            else
            {
                // Folder data always draws all three series. A slot that no max or min record
                // reached drops out through the same sentinel handling as in the text-log branch.
                double[] UpLimit = arrayLimitUppNew.Select(v => v == double.MinValue ? PointPair.Missing : v).ToArray();
                BarItem myBarUpp = myPane1.AddBar(promptInfo22, null, UpLimit, Color.Red);
                myBarUpp.Bar.Fill = new Fill(Color.Red, Color.White, Color.Red);

                double[] LowLimit = arrayLimitLowNew;
                BarItem myBarLow = myPane1.AddBar(promptInfo23, null, LowLimit, Color.Blue);
                myBarLow.Bar.Fill = new Fill(Color.Blue, Color.White, Color.Blue);

                // arrayAvg95New holds whatever Percentiles returned for each slot, including slots
                // that had no readings.
                double[] AVG95 = arrayAvg95New;
                BarItem myBar95 = myPane1.AddBar("AVG95", null, AVG95, Color.Green);
                myBar95.Bar.Fill = new Fill(Color.Green, Color.White, Color.Green);
            }

            //设定自定义类型
            myPane1.XAxis.Type = AxisType.Text;

            // The 25 labels line up with the 25 entries of the text-log arrays.
            string[] myLabW = {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25"
            };

            // For harmonic folder data, index 0-49 is shown as orders 1-50.
            string[] myLabW2 = {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25",
            "26",
            "27",
            "28",
            "29",
            "30",
            "31",
            "32",
            "33",
            "34",
            "35",
            "36",
            "37",
            "38",
            "39",
            "40",
            "41",
            "42",
            "43",
            "44",
            "45",
            "46",
            "47",
            "48",
            "49",
            "50",  

          };
            // For interharmonic folder data, index 0-49 is shown as 0-49.
            string[] myLabW3 = {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25",
            "26",
            "27",
            "28",
            "29",
            "30",
            "31",
            "32",
            "33",
            "34",
            "35",
            "36",
            "37",
            "38",
            "39",
            "40",
            "41",
            "42",
            "43",
            "44",
            "45",
            "46",
            "47",
            "48",
            "49"

          };

            // Text-log charts always use the 1 to 25 labels, whatever the item.
            if (!bFolderData)
            {
                myPane1.XAxis.Scale.TextLabels = myLabW;
            }
            else
            {
                // Each label set has as many entries as the arrays it labels: 25 for text logs and
                // 50 for folder data. Any item name other than the two interharmonic names gets
                // the 1-50 labels.
                if (log_itemsHarmonicNew[nItem] == "U interharm" || log_itemsHarmonicNew[nItem] == "I interharm")
                {
                    // Example: under U interharm the first bar group is labelled 0, while under U
                    // harm the same slot is labelled 1.
                    myPane1.XAxis.Scale.TextLabels = myLabW3;
                }
                else
                {
                    myPane1.XAxis.Scale.TextLabels = myLabW2;
                }
            }
            // Scales are computed for the pane before it joins the master pane. The control-wide
            // AxisChange after SetLayout recomputes them for the final layout.
            myPane1.AxisChange();
            // After the Clear above, this is the only pane in the master pane.
            myMaster.Add(myPane1);

            //开启Pan
            this.zedGraphControl1.PanModifierKeys = System.Windows.Forms.Keys.None;
            //开启值点的显示
            this.zedGraphControl1.IsShowPointValues = true;
            // 在内存中创建 Graphics 对象   
            Graphics g = this.zedGraphControl1.CreateGraphics();
            // SetLayout uses g to measure the control's surface and places the single pane in one
            // column, sized to the area inside the margins.
            myMaster.SetLayout(g, PaneLayout.SingleColumn);
            zedGraphControl1.AxisChange();
            // Folder mode has no emptiness check. It returns true once the file existed, even if
            // no record matched the IDs it looks for.
            return true;
        }
    }
}
