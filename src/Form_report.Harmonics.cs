/*
 * Turns one binary recorder file into a time chart of a single harmonic or interharmonic slot on
 * lightningChartUltimate1. DealHarmonic first walks the file's record chain. Each record's type
 * picks a statistic, a pair of reference lists and a byte layout, and the wanted float is copied
 * into per-statistic lists, along with its angle where the layout has one. Only records whose
 * shifted times meet frm_pqa2Folder.dtAvgCommonList in order are kept. So that list, the channel
 * flags and the reference lists on frm_pqa2Folder, and the time zone settings on Form_main, must
 * be filled before the call. After the file is closed, the gathered lists alone size the axes,
 * choose the titles and feed the series, which replace the chart's previous ones in one update
 * batch.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.SeriesXY;
using Arction.WinForms.Charting.Views.ViewXY;
using DevComponents.DotNetBar;

namespace PQA
{
    public partial class Form_report : Form
    {
        /// <summary>
        /// Reads one recorder file as a chain of records. It keeps the value of channel nType at
        /// order nHarm from every record whose time lines up with frm_pqa2Folder.dtAvgCommonList,
        /// then redraws lightningChartUltimate1. The chart gets Max, Avg and Min lines and, for
        /// harmonic records above order 0, their angles on a second axis. nRF 0 keeps raw values; 1
        /// and 2 turn them into percentages of per-time reference lists. flagMinMax selects the
        /// lines: 256 Max, 16 Min, 1 Avg.
        /// </summary>
        private void DealHarmonic(string strFileName, int nHarm, int nType, uint flagMinMax, int nRF, int nUI)
        {
            // Despite its name, bExit true means the group search below is still running. It turns
            // false once a record sets nLine and is never set back, so later records skip the long
            // type lists entirely.
            bool bExit = true;
            // nLine is 0 until the first record of a known group is seen, then 1 to 4 for the rest
            // of the call. It only shapes the chart: titles, units and whether angles are drawn.
            // Which values are gathered is decided per record by that record's own type, whatever
            // nLine holds.
            int nLine = 0;

            // Each time list grows only through the match tests in the branches, and its Count is
            // what caps a statistic at dtAvgCommonList.Count entries. The matching cursor is
            // always equal to or behind this Count, never ahead of it.
            List<DateTime> dtListMax = new List<DateTime>();
            List<DateTime> dtListAvg = new List<DateTime>();
            List<DateTime> dtListMin = new List<DateTime>();


            // Each statistic has its own parallel lists: dtList* for the times, dataList* for the
            // chosen value, and dataList*2 for its angle. Only dtListMax supplies the chart's time
            // base.
            List<float> dataListMax = new List<float>();
            List<float> dataListAvg = new List<float>();
            List<float> dataListMin = new List<float>();
            // The angle lists fill only from the two pair layouts. The single-float layouts and
            // the leading order-0 float never add to them, so in those cases they stay empty.
            List<float> dataListMax2 = new List<float>();
            List<float> dataListAvg2 = new List<float>();
            List<float> dataListMin2 = new List<float>();

            // One cursor per statistic: 0 for Max, 1 for Min, 2 for Avg. Each points both into
            // dtAvgCommonList and into the reference lists at the same position, and moves forward
            // only when a value is taken.
            int[] nIndex = new int[3];
            // buff4 is a shared scratch buffer for header fields, skipped fields and single
            // floats. Every read overwrites it, so its bytes are always converted right after the
            // read that filled them and before the next read.
            byte[] buff4 = new byte[4];

            // The stream is opened before the try, so a failure to open propagates with nothing to
            // release. Everything read after this point is released in the finally block.
            FileStream fs = new FileStream(strFileName, FileMode.Open, FileAccess.Read);
            uint byType;
            uint nextOffset;
            // flag is the walk position. At the top of each pass it is the offset of the record
            // about to be read; right after the first header field it becomes that record's next
            // offset.
            uint flag;
            try
            {
                List<DateTime> lstDateTime = new List<DateTime>();
                // Records form a chain. The first starts at byte 24 and each one begins with the
                // offset of the next. nextOffset is the end marker, so the walk stops at a next
                // offset of uint.MaxValue or at an offset at or past the end of the file.
                nextOffset = uint.MaxValue;
                // Bytes 0 to 23 are never read by this method; the walk starts straight at offset
                // 24.
                flag = 24u;


                // The length is taken once before the walk. The loop compares each uint offset
                // with this signed 64-bit value, so the comparison itself cannot overflow.
                Int64 length = fs.Length;
                Form_pqa2Folder.DataStruct stut = new Form_pqa2Folder.DataStruct();

                // btSec is an eight-byte buffer for each record's timestamp. BitConverter decodes
                // it, like every other field here, in the machine's own byte order.
                byte[] btSec = new byte[8];

                // Example: in a 10,000-byte file, a next offset of 10,000 or more ends the walk
                // just like the uint.MaxValue marker does.
                while (flag != nextOffset && flag < length)
                {
                    // The 1970 origin is rebuilt for each record because every branch adds its own
                    // millisecond count to it.
                    DateTime dateTime = new DateTime(1970, 1, 1);

                    stut.byCurrent = flag;
                    // Every pass seeks to the record start. A branch may therefore leave the rest
                    // of a record unread, as unmatched times and unknown types do, without
                    // throwing the next record out of position.
                    fs.Seek(flag, SeekOrigin.Begin);

                    // sss holds the count that Read returned. Each of the three header reads ends
                    // the walk when it gets 0.
                    int sss;
                    sss = fs.Read(buff4, 0, 4);
                    // Zero bytes here means the end of the file was reached inside a header, and
                    // that ends the walk.
                    if (sss == 0) break;

                    // From here on flag holds the next record's offset, not the current one.
                    flag = BitConverter.ToUInt32(buff4, 0);
                    // The second header field is the record type, which picks one branch below.
                    sss = fs.Read(buff4, 0, 4);
                    if (sss == 0) break;
                    byType = BitConverter.ToUInt32(buff4, 0);

                    stut.byType = byType;

                    // The third header field is read only to step past it; buff4 is overwritten
                    // before its bytes are used.
                    sss = fs.Read(buff4, 0, 4); //line
                    // As with the two reads before it, a count of 0 here ends the walk. Otherwise
                    // the stream sits 12 bytes past the record start, which is where every branch
                    // begins with its 8-byte timestamp.
                    if (sss == 0) break;
                    // In the pair layouts, the first float of each pair goes to buff_Vlines and
                    // feeds the value lists. The second goes to buff_Lines and feeds the ...2
                    // lists drawn on the Angle axis.
                    byte[] buff_Lines = new byte[4];
                    // Both pair buffers are allocated anew for every record but are used only by
                    // the pair layouts. Each pair read overwrites them before they are converted.
                    byte[] buff_Vlines = new byte[4];

                    //必须搜索第一个通道，才能找到正确的线类型
                    if (bExit)
                    {
                        // The first record whose type belongs to one of the four groups fixes
                        // nLine for the whole file; later records never change it. nLine picks the
                        // axis title, the units and whether angles are drawn. A type outside all
                        // groups leaves bExit set, so the search goes on with the next record.
                        if (byType == 2701131877u || byType == 2701131941u || byType == 2701131824u ||
                            byType == 2701131879u || byType == 2701131943u || byType == 2701131826u ||
                            byType == 2717909093u || byType == 2717909157u || byType == 2717909040u ||
                            byType == 2717909095u || byType == 2717909159u || byType == 2717909042u)
                        {
                            //电压的线类型
                            nLine = 1;
                        }
                        else if (byType == 2701131878u || byType == 2701131942u || byType == 2701131825u ||
                            byType == 2701131880u || byType == 2701131944u || byType == 2701131827u ||
                            byType == 2717909094u || byType == 2717909158u || byType == 2717909041u ||
                            byType == 2717909096u || byType == 2717909160u || byType == 2717909043u)
                        {
                            //电流的线类型
                            nLine = 2;
                        }
                        else if (byType == 2701131881u || byType == 2701131945u || byType == 2701131828u ||
                            byType == 2701131883u || byType == 2701131947u || byType == 2701131830u ||
                            byType == 2717909097u || byType == 2717909161u || byType == 2717909044u ||
                            byType == 2717909099u || byType == 2717909163u || byType == 2717909046u)
                        {
                            // Third group. Every type listed here is read with a single-float
                            // layout and scaled against dataAvgCommonListU or dataAvg1HarmListU,
                            // so no angles are gathered for it.
                            nLine = 3;
                        }
                        else if (byType == 2701131882u || byType == 2701131946u || byType == 2701131829u ||
                            byType == 2701131884u || byType == 2701131948u || byType == 2701131831u ||
                            byType == 2717909098u || byType == 2717909162u || byType == 2717909045u ||
                            byType == 2717909100u || byType == 2717909164u || byType == 2717909047u)
                        {
                            // Fourth group. Every type listed here is read with a single-float
                            // layout and scaled against dataAvgCommonListI or dataAvg1HarmListI.
                            nLine = 4;
                        }

                        // Every type that adds data belongs to one of these groups. So nLine is
                        // still 0 only when nothing was gathered, and then the chart is hidden
                        // below.
                        if (nLine != 0) bExit = false;
                    }
                    // value is reset for each record. With an nRF other than 0, 1 or 2, a matching
                    // slot appends this 0.
                    float value = 0;
                    // Every branch in this chain follows one pattern. It reads the timestamp,
                    // shifts it, drops four more bytes in the second family, and tests the time
                    // against its statistic's cursor. It then reads every present channel's whole
                    // block to keep the byte position while picking at most one slot. The branches
                    // differ only in the statistic, the reference lists and the layout.
                    if (byType == 2701131877u)
                    {
                        // Every record body starts with an 8-byte count of milliseconds from the
                        // 1970 origin; 86,400,000 adds exactly one day. This type fills the Max
                        // lists through cursor 0 and scales against the U reference lists. Each
                        // present channel holds a leading float and 50 pairs, covering orders 0 to
                        // 50.
                        fs.Read(btSec, 0, 8);
                        // The signed count is passed to AddMilliseconds as a double. A count so
                        // large that the result leaves DateTime's range makes AddMilliseconds
                        // throw; the finally block still closes the file, and the exception leaves
                        // the method before any chart work.
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        // Without a user time zone the count is treated as UTC and moved to the
                        // machine's local zone, since ToLocalTime treats an unspecified DateTime
                        // as UTC. Otherwise dTimeZone hours are added to the raw value, so 8 turns
                        // midnight into 08:00. The match below is exact to the tick, so only
                        // shifted times equal to an entry of dtAvgCommonList are kept.
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移

                        // A record is used only while the Max list is shorter than the common list
                        // and its time equals the entry at the Max cursor. A record that misses is
                        // skipped whole. Example with a value taken at each match: common times
                        // 10:00, 10:10, 10:20 and records at 10:00, 10:05, 10:10 keep 10:00 and
                        // 10:10 and drop 10:05.
                        if (dtListMax.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[0]])
                        {
                            // The time is added on every match, even when no slot below matches
                            // nType and nHarm; in that case the cursor does not move.
                            dtListMax.Add(dateTime);
                            // Channels 0 to 3 follow one another. A channel whose bChlExit flag is
                            // false takes no bytes in the record, so only present channels are
                            // read.
                            for (int i = 0; i < 4; i++)
                            {
                                // bChlExit is read at indexes 0 to 3, so it needs at least four
                                // entries. Example: with channels 0, 1 and 3 present, the body
                                // after the timestamp is 3 × 404 = 1,212 bytes, and channel 3's
                                // block starts 808 bytes into it.
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    // Lead-plus-pairs layout: one leading float, then 50 pairs of
                                    // floats, 404 bytes per present channel. The leading float is
                                    // order 0 and the pair at j is order j + 1.
                                    fs.Read(buff4, 0, 4);
                                    // Only the channel whose index equals nType can supply a
                                    // value. An nType outside 0 to 3 matches no channel, so times
                                    // are still added but no values.
                                    if (i == nType && nHarm == 0)
                                    {
                                        // nRF 1 and 2 divide by the reference at the current
                                        // cursor, before it advances, and scale to percent: 2.3
                                        // over 230 gives 1.0.
                                        if (nRF == 0) value = BitConverter.ToSingle(buff4, 0);
                                        else if (nRF == 1) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvgCommonListU[i][nIndex[0]]) * 100;
                                        else if (nRF == 2) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvg1HarmListU[i][nIndex[0]]) * 100;
                                        // At most one slot per record can match nType and nHarm,
                                        // so the cursor moves at most once per record and stays in
                                        // step with the matched times.
                                        nIndex[0]++;
                                        // The float goes to its default string form and back. Both
                                        // steps use the current culture, so the decimal separators
                                        // agree, and the value keeps only the digits that form
                                        // prints.
                                        dataListMax.Add(float.Parse(value.ToString()));
                                    }
                                    // All 50 pairs are read even after the wanted one, so the next
                                    // channel's block starts at the right offset.
                                    for (int j = 0; j < 50; j++)
                                    {
                                        fs.Read(buff_Vlines, 0, 4);
                                        fs.Read(buff_Lines, 0, 4);
                                        // Example: for nHarm 5 the match is at j 4. Its value
                                        // float starts 4 + 8 × 4 = 36 bytes into the channel
                                        // block, past the leading float and four earlier pairs.
                                        if (i == nType && nHarm == j + 1)
                                        {
                                            // The division is done in float, so a reference of 0
                                            // at the cursor yields infinity or NaN instead of
                                            // throwing, and that result is stored like any other
                                            // value.
                                            if (nRF == 0) value = BitConverter.ToSingle(buff_Vlines, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvgCommonListU[i][nIndex[0]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvg1HarmListU[i][nIndex[0]]) * 100;
                                            nIndex[0]++;
                                            dataListMax.Add(float.Parse(value.ToString()));
                                            // Order 0 has no angle, so a pick at nHarm 0 adds
                                            // nothing to dataListMax2. The angle lists grow only
                                            // for orders 1 to 100.
                                            dataListMax2.Add(float.Parse(BitConverter.ToSingle(buff_Lines, 0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2701131878u)
                    {
                        // Max lists through cursor 0, as for 2701131877, but scaled against
                        // dataAvgCommonListI or dataAvg1HarmListI. It uses the lead-plus-pairs
                        // layout for orders 0 to 50, and the type belongs to the second nLine
                        // group.
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        // The two time rules give different shifts. With bSetTimezone false, the
                        // machine's zone applies with its daylight rules for each record's own
                        // date, so a summer and a winter record may move by different amounts.
                        // With it true, every record moves by the same dTimeZone hours.
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移

                        // The Count test runs first and short-circuits. Cursor 0 moves at most
                        // once per added time, so it never exceeds dtListMax.Count; while that
                        // Count is below dtAvgCommonList.Count, the index on the right is in
                        // range.
                        if (dtListMax.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[0]])
                        {
                            // Matching is strictly in order. Example: with common times 10:00,
                            // 10:10 and 10:20 and records only at 10:00 and 10:20, the 10:00
                            // record is kept and the cursor moves to 10:10. The 10:20 record is
                            // then compared with 10:10 and dropped, and the same happens to every
                            // later record.
                            dtListMax.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    fs.Read(buff4, 0, 4);
                                    if (i == nType && nHarm == 0)
                                    {
                                        // With nRF 1 the divisor is dataAvgCommonListI[i] at
                                        // cursor 0; with nRF 2 it is dataAvg1HarmListI[i].
                                        // Example: a reading of 0.5 against a reference of 10
                                        // gives 0.5 / 10 × 100 = 5. Each reference list needs an
                                        // entry at every cursor position below
                                        // dtAvgCommonList.Count.
                                        if (nRF == 0) value = BitConverter.ToSingle(buff4, 0);
                                        else if (nRF == 1) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvgCommonListI[i][nIndex[0]]) * 100;
                                        else if (nRF == 2) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvg1HarmListI[i][nIndex[0]]) * 100;
                                        nIndex[0]++;
                                        dataListMax.Add(float.Parse(value.ToString()));
                                    }
                                    for (int j = 0; j < 50; j++)
                                    {
                                        fs.Read(buff_Vlines, 0, 4);
                                        fs.Read(buff_Lines, 0, 4);
                                        if (i == nType && nHarm == j + 1)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff_Vlines, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvgCommonListI[i][nIndex[0]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvg1HarmListI[i][nIndex[0]]) * 100;
                                            nIndex[0]++;
                                            dataListMax.Add(float.Parse(value.ToString()));
                                            dataListMax2.Add(float.Parse(BitConverter.ToSingle(buff_Lines, 0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2701131941u)
                    {
                        // Min lists, U reference lists, lead-plus-pairs layout, orders 0 to 50.
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移

                        // Min records test and advance cursor 1 against the Min time list, with
                        // the same rules as the Max case above.
                        if (dtListMin.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[1]])
                        {
                            // dtListMin is used only for its Count against the common list. The
                            // chart places every series on the Max times, so the Min times
                            // themselves are never drawn.
                            dtListMin.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    fs.Read(buff4, 0, 4);
                                    if (i == nType && nHarm == 0)
                                    {
                                        if (nRF == 0) value = BitConverter.ToSingle(buff4, 0);
                                        else if (nRF == 1) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvgCommonListU[i][nIndex[1]]) * 100;
                                        else if (nRF == 2) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvg1HarmListU[i][nIndex[1]]) * 100;
                                        nIndex[1]++;
                                        dataListMin.Add(float.Parse(value.ToString()));
                                    }
                                    for (int j = 0; j < 50; j++)
                                    {
                                        fs.Read(buff_Vlines, 0, 4);
                                        fs.Read(buff_Lines, 0, 4);
                                        if (i == nType && nHarm == j + 1)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff_Vlines, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvgCommonListU[i][nIndex[1]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvg1HarmListU[i][nIndex[1]]) * 100;
                                            nIndex[1]++;
                                            dataListMin.Add(float.Parse(value.ToString()));
                                            dataListMin2.Add(float.Parse(BitConverter.ToSingle(buff_Lines, 0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2701131942u)
                    {
                        // Min lists through cursor 1, scaled against dataAvgCommonListI or
                        // dataAvg1HarmListI. It uses the lead-plus-pairs layout for orders 0 to
                        // 50, and the type belongs to the second nLine group.
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移

                        // Records of different statistics may arrive in any order relative to each
                        // other, because each statistic tests and moves only its own cursor. For
                        // example, a Min record for 10:10 may come before the Max record for
                        // 10:00, and both are still kept.
                        if (dtListMin.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[1]])
                        {
                            dtListMin.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    fs.Read(buff4, 0, 4);
                                    if (i == nType && nHarm == 0)
                                    {
                                        if (nRF == 0) value = BitConverter.ToSingle(buff4, 0);
                                        else if (nRF == 1) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvgCommonListI[i][nIndex[1]]) * 100;
                                        else if (nRF == 2) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvg1HarmListI[i][nIndex[1]]) * 100;
                                        nIndex[1]++;
                                        dataListMin.Add(float.Parse(value.ToString()));
                                    }
                                    for (int j = 0; j < 50; j++)
                                    {
                                        fs.Read(buff_Vlines, 0, 4);
                                        fs.Read(buff_Lines, 0, 4);
                                        if (i == nType && nHarm == j + 1)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff_Vlines, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvgCommonListI[i][nIndex[1]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvg1HarmListI[i][nIndex[1]]) * 100;
                                            nIndex[1]++;
                                            dataListMin.Add(float.Parse(value.ToString()));
                                            dataListMin2.Add(float.Parse(BitConverter.ToSingle(buff_Lines, 0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2701131824u)
                    {
                        // Avg lists, U reference lists, lead-plus-pairs layout, orders 0 to 50.
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移

                        // Avg records test and advance cursor 2 against the Avg time list.
                        if (dtListAvg.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[2]])
                        {
                            // dtListAvg grows here, but only dataListAvg decides later whether
                            // anything is drawn. A time without a value therefore does not keep
                            // the chart visible.
                            dtListAvg.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    fs.Read(buff4, 0, 4);
                                    if (i == nType && nHarm == 0)
                                    {
                                        if (nRF == 0) value = BitConverter.ToSingle(buff4, 0);
                                        else if (nRF == 1) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvgCommonListU[i][nIndex[2]]) * 100;
                                        else if (nRF == 2) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvg1HarmListU[i][nIndex[2]]) * 100;
                                        nIndex[2]++;
                                        dataListAvg.Add(float.Parse(value.ToString()));
                                    }
                                    for (int j = 0; j < 50; j++)
                                    {
                                        fs.Read(buff_Vlines, 0, 4);
                                        fs.Read(buff_Lines, 0, 4);
                                        if (i == nType && nHarm == j + 1)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff_Vlines, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvgCommonListU[i][nIndex[2]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvg1HarmListU[i][nIndex[2]]) * 100;
                                            nIndex[2]++;
                                            dataListAvg.Add(float.Parse(value.ToString()));
                                            dataListAvg2.Add(float.Parse(BitConverter.ToSingle(buff_Lines, 0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2701131825u)
                    {
                        // Avg lists through cursor 2, scaled against dataAvgCommonListI or
                        // dataAvg1HarmListI. It uses the lead-plus-pairs layout for orders 0 to
                        // 50, and the type belongs to the second nLine group.
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移

                        if (dtListAvg.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[2]])
                        {
                            dtListAvg.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    fs.Read(buff4, 0, 4);
                                    if (i == nType && nHarm == 0)
                                    {
                                        if (nRF == 0) value = BitConverter.ToSingle(buff4, 0);
                                        else if (nRF == 1) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvgCommonListI[i][nIndex[2]]) * 100;
                                        else if (nRF == 2) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvg1HarmListI[i][nIndex[2]]) * 100;
                                        nIndex[2]++;
                                        dataListAvg.Add(float.Parse(value.ToString()));
                                    }
                                    for (int j = 0; j < 50; j++)
                                    {
                                        fs.Read(buff_Vlines, 0, 4);
                                        fs.Read(buff_Lines, 0, 4);
                                        if (i == nType && nHarm == j + 1)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff_Vlines, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvgCommonListI[i][nIndex[2]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvg1HarmListI[i][nIndex[2]]) * 100;
                                            nIndex[2]++;
                                            dataListAvg.Add(float.Parse(value.ToString()));
                                            dataListAvg2.Add(float.Parse(BitConverter.ToSingle(buff_Lines, 0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2701131879u)
                    {
                        // Max lists through cursor 0, U reference lists, pairs-only layout, orders
                        // 51 to 100.
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移

                        if (dtListMax.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[0]])
                        {
                            dtListMax.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    // Pairs-only layout: no leading float, just 50 pairs (400
                                    // bytes) per present channel. The pair at j is order j + 1, so
                                    // only nHarm 51 to 100 can take a value from these records.
                                    for (int j = 50; j < 100; j++)
                                    {
                                        fs.Read(buff_Vlines, 0, 4);
                                        fs.Read(buff_Lines, 0, 4);
                                        // Example: nHarm 51 matches at j 50, the first pair, whose
                                        // value float is the first 4 bytes of the channel block.
                                        // nHarm 100 matches the last pair at j 99, 396 bytes in.
                                        if (i == nType && nHarm == j + 1)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff_Vlines, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvgCommonListU[i][nIndex[0]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvg1HarmListU[i][nIndex[0]]) * 100;
                                            nIndex[0]++;
                                            dataListMax.Add(float.Parse(value.ToString()));
                                            dataListMax2.Add(float.Parse(BitConverter.ToSingle(buff_Lines, 0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2701131880u)
                    {
                        // Max lists through cursor 0, scaled against dataAvgCommonListI or
                        // dataAvg1HarmListI. It uses the pairs-only layout for orders 51 to 100,
                        // and the type belongs to the second nLine group.
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移

                        if (dtListMax.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[0]])
                        {
                            dtListMax.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int j = 50; j < 100; j++)
                                    {
                                        fs.Read(buff_Vlines, 0, 4);
                                        fs.Read(buff_Lines, 0, 4);
                                        if (i == nType && nHarm == j + 1)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff_Vlines, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvgCommonListI[i][nIndex[0]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvg1HarmListI[i][nIndex[0]]) * 100;
                                            nIndex[0]++;
                                            dataListMax.Add(float.Parse(value.ToString()));
                                            dataListMax2.Add(float.Parse(BitConverter.ToSingle(buff_Lines, 0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2701131943u)
                    {
                        // Min lists through cursor 1, U reference lists, pairs-only layout, orders
                        // 51 to 100.
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移

                        if (dtListMin.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[1]])
                        {
                            dtListMin.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    // With all four channels present, the body after the timestamp
                                    // is 4 × 400 = 1,600 bytes. With only channel 0 present, it is
                                    // 400 bytes.
                                    for (int j = 50; j < 100; j++)
                                    {
                                        fs.Read(buff_Vlines, 0, 4);
                                        fs.Read(buff_Lines, 0, 4);
                                        if (i == nType && nHarm == j + 1)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff_Vlines, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvgCommonListU[i][nIndex[1]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvg1HarmListU[i][nIndex[1]]) * 100;
                                            nIndex[1]++;
                                            dataListMin.Add(float.Parse(value.ToString()));
                                            dataListMin2.Add(float.Parse(BitConverter.ToSingle(buff_Lines, 0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2701131944u)
                    {
                        // Min lists through cursor 1, scaled against dataAvgCommonListI or
                        // dataAvg1HarmListI. It uses the pairs-only layout for orders 51 to 100,
                        // and the type belongs to the second nLine group.
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移

                        if (dtListMin.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[1]])
                        {
                            dtListMin.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int j = 50; j < 100; j++)
                                    {
                                        fs.Read(buff_Vlines, 0, 4);
                                        fs.Read(buff_Lines, 0, 4);
                                        if (i == nType && nHarm == j + 1)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff_Vlines, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvgCommonListI[i][nIndex[1]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvg1HarmListI[i][nIndex[1]]) * 100;
                                            nIndex[1]++;
                                            dataListMin.Add(float.Parse(value.ToString()));
                                            dataListMin2.Add(float.Parse(BitConverter.ToSingle(buff_Lines, 0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2701131826u)
                    {
                        // Avg lists through cursor 2, U reference lists, pairs-only layout, orders
                        // 51 to 100.
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移

                        if (dtListAvg.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[2]])
                        {
                            dtListAvg.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int j = 50; j < 100; j++)
                                    {
                                        fs.Read(buff_Vlines, 0, 4);
                                        fs.Read(buff_Lines, 0, 4);
                                        if (i == nType && nHarm == j + 1)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff_Vlines, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvgCommonListU[i][nIndex[2]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvg1HarmListU[i][nIndex[2]]) * 100;
                                            nIndex[2]++;
                                            dataListAvg.Add(float.Parse(value.ToString()));
                                            dataListAvg2.Add(float.Parse(BitConverter.ToSingle(buff_Lines, 0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2701131827u)
                    {
                        // Avg lists through cursor 2, scaled against dataAvgCommonListI or
                        // dataAvg1HarmListI. It uses the pairs-only layout for orders 51 to 100,
                        // and the type belongs to the second nLine group.
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移

                        if (dtListAvg.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[2]])
                        {
                            dtListAvg.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int j = 50; j < 100; j++)
                                    {
                                        fs.Read(buff_Vlines, 0, 4);
                                        fs.Read(buff_Lines, 0, 4);
                                        if (i == nType && nHarm == j + 1)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff_Vlines, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvgCommonListI[i][nIndex[2]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvg1HarmListI[i][nIndex[2]]) * 100;
                                            nIndex[2]++;
                                            dataListAvg.Add(float.Parse(value.ToString()));
                                            dataListAvg2.Add(float.Parse(BitConverter.ToSingle(buff_Lines, 0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2701131881u)
                    {
                        // Max lists through cursor 0, U reference lists, single-float layout with
                        // slots 0 to 49.
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移

                        if (dtListMax.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[0]])
                        {
                            dtListMax.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    // Single-float layout: 50 floats (200 bytes) per present
                                    // channel and no angles. The slot index is compared to nHarm
                                    // directly, not as j + 1, so nHarm 7 takes the eighth float.
                                    for (int j = 0; j < 50; j++)
                                    {
                                        fs.Read(buff4, 0, 4);
                                        // Unlike in the pair layouts, nHarm 0 here is slot 0, an
                                        // ordinary float inside the block rather than a separate
                                        // leading value. No slot has an angle, so the ...2 lists
                                        // are left alone.
                                        if (i == nType && nHarm == j)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff4, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvgCommonListU[i][nIndex[0]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvg1HarmListU[i][nIndex[0]]) * 100;
                                            nIndex[0]++;
                                            dataListMax.Add(float.Parse(value.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2701131882u)
                    {
                        // Max lists through cursor 0, scaled against dataAvgCommonListI or
                        // dataAvg1HarmListI. It uses the single-float layout with slots 0 to 49,
                        // and the type belongs to the fourth nLine group.
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移

                        if (dtListMax.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[0]])
                        {
                            dtListMax.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int j = 0; j < 50; j++)
                                    {
                                        fs.Read(buff4, 0, 4);
                                        if (i == nType && nHarm == j)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff4, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvgCommonListI[i][nIndex[0]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvg1HarmListI[i][nIndex[0]]) * 100;
                                            nIndex[0]++;
                                            dataListMax.Add(float.Parse(value.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2701131945u)
                    {
                        // Min lists through cursor 1, U reference lists, single-float layout with
                        // slots 0 to 49.
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移

                        if (dtListMin.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[1]])
                        {
                            dtListMin.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    // Example: with channels 1 and 2 present and nType 2, nHarm 7
                                    // is the eighth float of the second block. That float starts
                                    // 200 + 7 × 4 = 228 bytes after the timestamp.
                                    for (int j = 0; j < 50; j++)
                                    {
                                        fs.Read(buff4, 0, 4);
                                        if (i == nType && nHarm == j)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff4, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvgCommonListU[i][nIndex[1]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvg1HarmListU[i][nIndex[1]]) * 100;
                                            nIndex[1]++;
                                            dataListMin.Add(float.Parse(value.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2701131946u)
                    {
                        // Min lists through cursor 1, scaled against dataAvgCommonListI or
                        // dataAvg1HarmListI. It uses the single-float layout with slots 0 to 49,
                        // and the type belongs to the fourth nLine group.
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移

                        if (dtListMin.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[1]])
                        {
                            dtListMin.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int j = 0; j < 50; j++)
                                    {
                                        fs.Read(buff4, 0, 4);
                                        if (i == nType && nHarm == j)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff4, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvgCommonListI[i][nIndex[1]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvg1HarmListI[i][nIndex[1]]) * 100;
                                            nIndex[1]++;
                                            dataListMin.Add(float.Parse(value.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2701131828u)
                    {
                        // Avg lists through cursor 2, U reference lists, single-float layout with
                        // slots 0 to 49.
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移

                        if (dtListAvg.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[2]])
                        {
                            dtListAvg.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int j = 0; j < 50; j++)
                                    {
                                        fs.Read(buff4, 0, 4);
                                        if (i == nType && nHarm == j)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff4, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvgCommonListU[i][nIndex[2]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvg1HarmListU[i][nIndex[2]]) * 100;
                                            nIndex[2]++;
                                            dataListAvg.Add(float.Parse(value.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2701131829u)
                    {
                        // Avg lists through cursor 2, scaled against dataAvgCommonListI or
                        // dataAvg1HarmListI. It uses the single-float layout with slots 0 to 49,
                        // and the type belongs to the fourth nLine group.
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移

                        if (dtListAvg.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[2]])
                        {
                            dtListAvg.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int j = 0; j < 50; j++)
                                    {
                                        fs.Read(buff4, 0, 4);
                                        if (i == nType && nHarm == j)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff4, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvgCommonListI[i][nIndex[2]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvg1HarmListI[i][nIndex[2]]) * 100;
                                            nIndex[2]++;
                                            dataListAvg.Add(float.Parse(value.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2701131883u)
                    {
                        // Max lists through cursor 0, U reference lists, single-float layout with
                        // slots 50 to 99.
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移

                        if (dtListMax.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[0]])
                        {
                            dtListMax.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    // Second single-float block: the 50 floats are slots 50 to 99,
                                    // so only nHarm 50 to 99 can match here.
                                    for (int j = 50; j < 100; j++)
                                    {
                                        fs.Read(buff4, 0, 4);
                                        // The single-float and pair numberings differ by one.
                                        // nHarm 50 matches the first float of this block, while in
                                        // the pairs-only layout 50 matches nothing and 51 is the
                                        // first pair.
                                        if (i == nType && nHarm == j)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff4, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvgCommonListU[i][nIndex[0]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvg1HarmListU[i][nIndex[0]]) * 100;
                                            nIndex[0]++;
                                            dataListMax.Add(float.Parse(value.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2701131884u)
                    {
                        // Max lists through cursor 0, scaled against dataAvgCommonListI or
                        // dataAvg1HarmListI. It uses the single-float layout with slots 50 to 99,
                        // and the type belongs to the fourth nLine group.
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移

                        if (dtListMax.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[0]])
                        {
                            dtListMax.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int j = 50; j < 100; j++)
                                    {
                                        fs.Read(buff4, 0, 4);
                                        if (i == nType && nHarm == j)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff4, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvgCommonListI[i][nIndex[0]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvg1HarmListI[i][nIndex[0]]) * 100;
                                            nIndex[0]++;
                                            dataListMax.Add(float.Parse(value.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2701131947u)
                    {
                        // Min lists through cursor 1, U reference lists, single-float layout with
                        // slots 50 to 99.
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移

                        if (dtListMin.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[1]])
                        {
                            dtListMin.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int j = 50; j < 100; j++)
                                    {
                                        fs.Read(buff4, 0, 4);
                                        if (i == nType && nHarm == j)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff4, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvgCommonListU[i][nIndex[1]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvg1HarmListU[i][nIndex[1]]) * 100;
                                            nIndex[1]++;
                                            dataListMin.Add(float.Parse(value.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2701131948u)
                    {
                        // Min lists through cursor 1, scaled against dataAvgCommonListI or
                        // dataAvg1HarmListI. It uses the single-float layout with slots 50 to 99,
                        // and the type belongs to the fourth nLine group.
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移

                        if (dtListMin.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[1]])
                        {
                            dtListMin.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int j = 50; j < 100; j++)
                                    {
                                        fs.Read(buff4, 0, 4);
                                        if (i == nType && nHarm == j)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff4, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvgCommonListI[i][nIndex[1]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvg1HarmListI[i][nIndex[1]]) * 100;
                                            nIndex[1]++;
                                            dataListMin.Add(float.Parse(value.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2701131830u)
                    {
                        // Avg lists through cursor 2, U reference lists, single-float layout with
                        // slots 50 to 99.
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移

                        if (dtListAvg.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[2]])
                        {
                            dtListAvg.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int j = 50; j < 100; j++)
                                    {
                                        fs.Read(buff4, 0, 4);
                                        if (i == nType && nHarm == j)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff4, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvgCommonListU[i][nIndex[2]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvg1HarmListU[i][nIndex[2]]) * 100;
                                            nIndex[2]++;
                                            dataListAvg.Add(float.Parse(value.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2701131831u)
                    {
                        // Avg lists through cursor 2, scaled against dataAvgCommonListI or
                        // dataAvg1HarmListI. It uses the single-float layout with slots 50 to 99,
                        // and the type belongs to the fourth nLine group.
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移

                        if (dtListAvg.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[2]])
                        {
                            dtListAvg.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int j = 50; j < 100; j++)
                                    {
                                        fs.Read(buff4, 0, 4);
                                        if (i == nType && nHarm == j)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff4, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvgCommonListI[i][nIndex[2]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvg1HarmListI[i][nIndex[2]]) * 100;
                                            nIndex[2]++;
                                            dataListAvg.Add(float.Parse(value.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2717909093u)
                    {
                        // Second family of types: Max lists through cursor 0, U reference lists,
                        // lead-plus-pairs layout, orders 0 to 50.
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移
                        // Types in the second family carry four more bytes after the timestamp.
                        // They are read and dropped before the channel blocks, which then follow
                        // the same layouts as the first family.
                        fs.Read(buff4, 0, 4);

                        // The extra four bytes are read before the match test, just like the
                        // timestamp, so a missed record simply stops at the first channel block
                        // and the next pass seeks onward. The body here is 8 + 4 + 404 bytes per
                        // present channel, so 1,628 with all four.
                        if (dtListMax.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[0]])
                        {
                            dtListMax.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    fs.Read(buff4, 0, 4);
                                    // The leading float and the pair loop share cursor 0, but only
                                    // one of them can match, because nHarm is either 0 or some j +
                                    // 1.
                                    if (i == nType && nHarm == 0)
                                    {
                                        if (nRF == 0) value = BitConverter.ToSingle(buff4, 0);
                                        else if (nRF == 1) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvgCommonListU[i][nIndex[0]]) * 100;
                                        else if (nRF == 2) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvg1HarmListU[i][nIndex[0]]) * 100;
                                        nIndex[0]++;
                                        dataListMax.Add(float.Parse(value.ToString()));
                                    }
                                    for (int j = 0; j < 50; j++)
                                    {
                                        fs.Read(buff_Vlines, 0, 4);
                                        fs.Read(buff_Lines, 0, 4);
                                        if (i == nType && nHarm == j + 1)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff_Vlines, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvgCommonListU[i][nIndex[0]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvg1HarmListU[i][nIndex[0]]) * 100;
                                            nIndex[0]++;
                                            dataListMax.Add(float.Parse(value.ToString()));
                                            dataListMax2.Add(float.Parse(BitConverter.ToSingle(buff_Lines, 0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2717909094u)
                    {
                        // Second family, second nLine group: Max lists through cursor 0, scaled
                        // against dataAvgCommonListI or dataAvg1HarmListI, lead-plus-pairs layout
                        // for orders 0 to 50. The body is 8 timestamp bytes, the 4 dropped bytes,
                        // then 404 bytes per present channel.
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移
                        fs.Read(buff4, 0, 4);

                        if (dtListMax.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[0]])
                        {
                            dtListMax.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    fs.Read(buff4, 0, 4);
                                    if (i == nType && nHarm == 0)
                                    {
                                        if (nRF == 0) value = BitConverter.ToSingle(buff4, 0);
                                        else if (nRF == 1) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvgCommonListI[i][nIndex[0]]) * 100;
                                        else if (nRF == 2) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvg1HarmListI[i][nIndex[0]]) * 100;
                                        nIndex[0]++;
                                        dataListMax.Add(float.Parse(value.ToString()));
                                    }
                                    for (int j = 0; j < 50; j++)
                                    {
                                        fs.Read(buff_Vlines, 0, 4);
                                        fs.Read(buff_Lines, 0, 4);
                                        if (i == nType && nHarm == j + 1)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff_Vlines, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvgCommonListI[i][nIndex[0]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvg1HarmListI[i][nIndex[0]]) * 100;
                                            nIndex[0]++;
                                            dataListMax.Add(float.Parse(value.ToString()));
                                            dataListMax2.Add(float.Parse(BitConverter.ToSingle(buff_Lines, 0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2717909157u)
                    {
                        // Min lists through cursor 1, U reference lists, lead-plus-pairs layout
                        // after the extra four bytes.
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移
                        fs.Read(buff4, 0, 4);

                        if (dtListMin.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[1]])
                        {
                            dtListMin.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    fs.Read(buff4, 0, 4);
                                    if (i == nType && nHarm == 0)
                                    {
                                        if (nRF == 0) value = BitConverter.ToSingle(buff4, 0);
                                        else if (nRF == 1) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvgCommonListU[i][nIndex[1]]) * 100;
                                        else if (nRF == 2) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvg1HarmListU[i][nIndex[1]]) * 100;
                                        nIndex[1]++;
                                        dataListMin.Add(float.Parse(value.ToString()));
                                    }
                                    for (int j = 0; j < 50; j++)
                                    {
                                        fs.Read(buff_Vlines, 0, 4);
                                        fs.Read(buff_Lines, 0, 4);
                                        if (i == nType && nHarm == j + 1)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff_Vlines, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvgCommonListU[i][nIndex[1]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvg1HarmListU[i][nIndex[1]]) * 100;
                                            nIndex[1]++;
                                            dataListMin.Add(float.Parse(value.ToString()));
                                            dataListMin2.Add(float.Parse(BitConverter.ToSingle(buff_Lines, 0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2717909158u)
                    {
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移
                        fs.Read(buff4, 0, 4);

                        if (dtListMin.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[1]])
                        {
                            dtListMin.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    fs.Read(buff4, 0, 4);
                                    if (i == nType && nHarm == 0)
                                    {
                                        if (nRF == 0) value = BitConverter.ToSingle(buff4, 0);
                                        else if (nRF == 1) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvgCommonListI[i][nIndex[1]]) * 100;
                                        else if (nRF == 2) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvg1HarmListI[i][nIndex[1]]) * 100;
                                        nIndex[1]++;
                                        dataListMin.Add(float.Parse(value.ToString()));
                                    }
                                    for (int j = 0; j < 50; j++)
                                    {
                                        fs.Read(buff_Vlines, 0, 4);
                                        fs.Read(buff_Lines, 0, 4);
                                        if (i == nType && nHarm == j + 1)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff_Vlines, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvgCommonListI[i][nIndex[1]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvg1HarmListI[i][nIndex[1]]) * 100;
                                            nIndex[1]++;
                                            dataListMin.Add(float.Parse(value.ToString()));
                                            dataListMin2.Add(float.Parse(BitConverter.ToSingle(buff_Lines, 0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2717909040u)
                    {
                        // Avg lists through cursor 2, U reference lists, lead-plus-pairs layout
                        // after the extra four bytes.
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移
                        fs.Read(buff4, 0, 4);

                        if (dtListAvg.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[2]])
                        {
                            dtListAvg.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    fs.Read(buff4, 0, 4);
                                    if (i == nType && nHarm == 0)
                                    {
                                        if (nRF == 0) value = BitConverter.ToSingle(buff4, 0);
                                        else if (nRF == 1) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvgCommonListU[i][nIndex[2]]) * 100;
                                        else if (nRF == 2) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvg1HarmListU[i][nIndex[2]]) * 100;
                                        nIndex[2]++;
                                        dataListAvg.Add(float.Parse(value.ToString()));
                                    }
                                    for (int j = 0; j < 50; j++)
                                    {
                                        fs.Read(buff_Vlines, 0, 4);
                                        fs.Read(buff_Lines, 0, 4);
                                        if (i == nType && nHarm == j + 1)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff_Vlines, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvgCommonListU[i][nIndex[2]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvg1HarmListU[i][nIndex[2]]) * 100;
                                            nIndex[2]++;
                                            dataListAvg.Add(float.Parse(value.ToString()));
                                            dataListAvg2.Add(float.Parse(BitConverter.ToSingle(buff_Lines, 0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2717909041u)
                    {
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移
                        fs.Read(buff4, 0, 4);

                        if (dtListAvg.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[2]])
                        {
                            dtListAvg.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    fs.Read(buff4, 0, 4);
                                    if (i == nType && nHarm == 0)
                                    {
                                        if (nRF == 0) value = BitConverter.ToSingle(buff4, 0);
                                        else if (nRF == 1) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvgCommonListI[i][nIndex[2]]) * 100;
                                        else if (nRF == 2) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvg1HarmListI[i][nIndex[2]]) * 100;
                                        nIndex[2]++;
                                        dataListAvg.Add(float.Parse(value.ToString()));
                                    }
                                    for (int j = 0; j < 50; j++)
                                    {
                                        fs.Read(buff_Vlines, 0, 4);
                                        fs.Read(buff_Lines, 0, 4);
                                        if (i == nType && nHarm == j + 1)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff_Vlines, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvgCommonListI[i][nIndex[2]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvg1HarmListI[i][nIndex[2]]) * 100;
                                            nIndex[2]++;
                                            dataListAvg.Add(float.Parse(value.ToString()));
                                            dataListAvg2.Add(float.Parse(BitConverter.ToSingle(buff_Lines, 0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2717909095u)
                    {
                        // Max lists through cursor 0, U reference lists, pairs-only layout for
                        // orders 51 to 100 after the extra four bytes.
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移
                        fs.Read(buff4, 0, 4);

                        if (dtListMax.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[0]])
                        {
                            dtListMax.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int j = 50; j < 100; j++)
                                    {
                                        fs.Read(buff_Vlines, 0, 4);
                                        fs.Read(buff_Lines, 0, 4);
                                        if (i == nType && nHarm == j + 1)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff_Vlines, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvgCommonListU[i][nIndex[0]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvg1HarmListU[i][nIndex[0]]) * 100;
                                            nIndex[0]++;
                                            dataListMax.Add(float.Parse(value.ToString()));
                                            dataListMax2.Add(float.Parse(BitConverter.ToSingle(buff_Lines, 0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2717909096u)
                    {
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移
                        fs.Read(buff4, 0, 4);

                        if (dtListMax.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[0]])
                        {
                            dtListMax.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int j = 50; j < 100; j++)
                                    {
                                        fs.Read(buff_Vlines, 0, 4);
                                        fs.Read(buff_Lines, 0, 4);
                                        if (i == nType && nHarm == j + 1)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff_Vlines, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvgCommonListI[i][nIndex[0]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvg1HarmListI[i][nIndex[0]]) * 100;
                                            nIndex[0]++;
                                            dataListMax.Add(float.Parse(value.ToString()));
                                            dataListMax2.Add(float.Parse(BitConverter.ToSingle(buff_Lines, 0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2717909159u)
                    {
                        // Min lists through cursor 1, U reference lists, pairs-only layout for
                        // orders 51 to 100 after the extra four bytes.
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移
                        fs.Read(buff4, 0, 4);

                        if (dtListMin.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[1]])
                        {
                            dtListMin.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int j = 50; j < 100; j++)
                                    {
                                        fs.Read(buff_Vlines, 0, 4);
                                        fs.Read(buff_Lines, 0, 4);
                                        if (i == nType && nHarm == j + 1)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff_Vlines, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvgCommonListU[i][nIndex[1]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvg1HarmListU[i][nIndex[1]]) * 100;
                                            nIndex[1]++;
                                            dataListMin.Add(float.Parse(value.ToString()));
                                            dataListMin2.Add(float.Parse(BitConverter.ToSingle(buff_Lines, 0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2717909160u)
                    {
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移
                        fs.Read(buff4, 0, 4);

                        if (dtListMin.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[1]])
                        {
                            dtListMin.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int j = 50; j < 100; j++)
                                    {
                                        fs.Read(buff_Vlines, 0, 4);
                                        fs.Read(buff_Lines, 0, 4);
                                        if (i == nType && nHarm == j + 1)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff_Vlines, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvgCommonListI[i][nIndex[1]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvg1HarmListI[i][nIndex[1]]) * 100;
                                            nIndex[1]++;
                                            dataListMin.Add(float.Parse(value.ToString()));
                                            dataListMin2.Add(float.Parse(BitConverter.ToSingle(buff_Lines, 0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2717909042u)
                    {
                        // Avg lists through cursor 2, U reference lists, pairs-only layout for
                        // orders 51 to 100 after the extra four bytes.
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移
                        fs.Read(buff4, 0, 4);

                        if (dtListAvg.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[2]])
                        {
                            dtListAvg.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int j = 50; j < 100; j++)
                                    {
                                        fs.Read(buff_Vlines, 0, 4);
                                        fs.Read(buff_Lines, 0, 4);
                                        if (i == nType && nHarm == j + 1)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff_Vlines, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvgCommonListU[i][nIndex[2]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvg1HarmListU[i][nIndex[2]]) * 100;
                                            nIndex[2]++;
                                            dataListAvg.Add(float.Parse(value.ToString()));
                                            dataListAvg2.Add(float.Parse(BitConverter.ToSingle(buff_Lines, 0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2717909043u)
                    {
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移
                        fs.Read(buff4, 0, 4);

                        if (dtListAvg.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[2]])
                        {
                            dtListAvg.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int j = 50; j < 100; j++)
                                    {
                                        fs.Read(buff_Vlines, 0, 4);
                                        fs.Read(buff_Lines, 0, 4);
                                        if (i == nType && nHarm == j + 1)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff_Vlines, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvgCommonListI[i][nIndex[2]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff_Vlines, 0) / frm_pqa2Folder.dataAvg1HarmListI[i][nIndex[2]]) * 100;
                                            nIndex[2]++;
                                            dataListAvg.Add(float.Parse(value.ToString()));
                                            dataListAvg2.Add(float.Parse(BitConverter.ToSingle(buff_Lines, 0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2717909097u)
                    {
                        // Max lists through cursor 0, U reference lists, single-float slots 0 to
                        // 49 after the extra four bytes.
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移
                        fs.Read(buff4, 0, 4);

                        if (dtListMax.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[0]])
                        {
                            dtListMax.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int j = 0; j < 50; j++)
                                    {
                                        fs.Read(buff4, 0, 4);
                                        if (i == nType && nHarm == j)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff4, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvgCommonListU[i][nIndex[0]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvg1HarmListU[i][nIndex[0]]) * 100;
                                            nIndex[0]++;
                                            dataListMax.Add(float.Parse(value.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2717909098u)
                    {
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移
                        fs.Read(buff4, 0, 4);

                        if (dtListMax.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[0]])
                        {
                            dtListMax.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int j = 0; j < 50; j++)
                                    {
                                        fs.Read(buff4, 0, 4);
                                        if (i == nType && nHarm == j)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff4, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvgCommonListI[i][nIndex[0]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvg1HarmListI[i][nIndex[0]]) * 100;
                                            nIndex[0]++;
                                            dataListMax.Add(float.Parse(value.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2717909161u)
                    {
                        // Min lists through cursor 1, U reference lists, single-float slots 0 to
                        // 49 after the extra four bytes.
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移
                        fs.Read(buff4, 0, 4);

                        if (dtListMin.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[1]])
                        {
                            dtListMin.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int j = 0; j < 50; j++)
                                    {
                                        fs.Read(buff4, 0, 4);
                                        if (i == nType && nHarm == j)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff4, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvgCommonListU[i][nIndex[1]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvg1HarmListU[i][nIndex[1]]) * 100;
                                            nIndex[1]++;
                                            dataListMin.Add(float.Parse(value.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2717909162u)
                    {
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移
                        fs.Read(buff4, 0, 4);

                        if (dtListMin.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[1]])
                        {
                            dtListMin.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int j = 0; j < 50; j++)
                                    {
                                        fs.Read(buff4, 0, 4);
                                        if (i == nType && nHarm == j)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff4, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvgCommonListI[i][nIndex[1]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvg1HarmListI[i][nIndex[1]]) * 100;
                                            nIndex[1]++;
                                            dataListMin.Add(float.Parse(value.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2717909044u)
                    {
                        // Avg lists through cursor 2, U reference lists, single-float slots 0 to
                        // 49 after the extra four bytes.
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移
                        fs.Read(buff4, 0, 4);

                        if (dtListAvg.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[2]])
                        {
                            dtListAvg.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int j = 0; j < 50; j++)
                                    {
                                        fs.Read(buff4, 0, 4);
                                        if (i == nType && nHarm == j)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff4, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvgCommonListU[i][nIndex[2]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvg1HarmListU[i][nIndex[2]]) * 100;
                                            nIndex[2]++;
                                            dataListAvg.Add(float.Parse(value.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2717909045u)
                    {
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移
                        fs.Read(buff4, 0, 4);

                        if (dtListAvg.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[2]])
                        {
                            dtListAvg.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int j = 0; j < 50; j++)
                                    {
                                        fs.Read(buff4, 0, 4);
                                        if (i == nType && nHarm == j)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff4, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvgCommonListI[i][nIndex[2]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvg1HarmListI[i][nIndex[2]]) * 100;
                                            nIndex[2]++;
                                            dataListAvg.Add(float.Parse(value.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2717909099u)
                    {
                        // Max lists through cursor 0, U reference lists, single-float slots 50 to
                        // 99 after the extra four bytes.
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移
                        fs.Read(buff4, 0, 4);

                        if (dtListMax.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[0]])
                        {
                            dtListMax.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int j = 50; j < 100; j++)
                                    {
                                        fs.Read(buff4, 0, 4);
                                        if (i == nType && nHarm == j)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff4, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvgCommonListU[i][nIndex[0]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvg1HarmListU[i][nIndex[0]]) * 100;
                                            nIndex[0]++;
                                            dataListMax.Add(float.Parse(value.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2717909100u)
                    {
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移
                        fs.Read(buff4, 0, 4);

                        if (dtListMax.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[0]])
                        {
                            dtListMax.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int j = 50; j < 100; j++)
                                    {
                                        fs.Read(buff4, 0, 4);
                                        if (i == nType && nHarm == j)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff4, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvgCommonListI[i][nIndex[0]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvg1HarmListI[i][nIndex[0]]) * 100;
                                            nIndex[0]++;
                                            dataListMax.Add(float.Parse(value.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2717909163u)
                    {
                        // Min lists through cursor 1, U reference lists, single-float slots 50 to
                        // 99 after the extra four bytes.
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移
                        fs.Read(buff4, 0, 4);

                        if (dtListMin.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[1]])
                        {
                            dtListMin.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int j = 50; j < 100; j++)
                                    {
                                        fs.Read(buff4, 0, 4);
                                        if (i == nType && nHarm == j)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff4, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvgCommonListU[i][nIndex[1]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvg1HarmListU[i][nIndex[1]]) * 100;
                                            nIndex[1]++;
                                            dataListMin.Add(float.Parse(value.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2717909164u)
                    {
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移
                        fs.Read(buff4, 0, 4);

                        if (dtListMin.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[1]])
                        {
                            dtListMin.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int j = 50; j < 100; j++)
                                    {
                                        fs.Read(buff4, 0, 4);
                                        if (i == nType && nHarm == j)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff4, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvgCommonListI[i][nIndex[1]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvg1HarmListI[i][nIndex[1]]) * 100;
                                            nIndex[1]++;
                                            dataListMin.Add(float.Parse(value.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2717909046u)
                    {
                        // Avg lists through cursor 2, U reference lists, single-float slots 50 to
                        // 99 after the extra four bytes.
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移
                        fs.Read(buff4, 0, 4);

                        if (dtListAvg.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[2]])
                        {
                            dtListAvg.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int j = 50; j < 100; j++)
                                    {
                                        fs.Read(buff4, 0, 4);
                                        if (i == nType && nHarm == j)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff4, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvgCommonListU[i][nIndex[2]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvg1HarmListU[i][nIndex[2]]) * 100;
                                            nIndex[2]++;
                                            dataListAvg.Add(float.Parse(value.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (byType == 2717909047u)
                    {
                        fs.Read(btSec, 0, 8);
                        Int64 l1 = BitConverter.ToInt64(btSec, 0);
                        dateTime = dateTime.AddMilliseconds((double)l1);
                        if (Form_main.bSetTimezone == false) dateTime = dateTime.ToLocalTime();
                        else dateTime = dateTime.AddHours(Form_main.dTimeZone);     //加时区偏移
                        fs.Read(buff4, 0, 4);

                        if (dtListAvg.Count < frm_pqa2Folder.dtAvgCommonList.Count
                            && dateTime == frm_pqa2Folder.dtAvgCommonList[nIndex[2]])
                        {
                            dtListAvg.Add(dateTime);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int j = 50; j < 100; j++)
                                    {
                                        fs.Read(buff4, 0, 4);
                                        if (i == nType && nHarm == j)
                                        {
                                            if (nRF == 0) value = BitConverter.ToSingle(buff4, 0);
                                            else if (nRF == 1) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvgCommonListI[i][nIndex[2]]) * 100;
                                            else if (nRF == 2) value = (BitConverter.ToSingle(buff4, 0) / frm_pqa2Folder.dataAvg1HarmListI[i][nIndex[2]]) * 100;
                                            nIndex[2]++;
                                            dataListAvg.Add(float.Parse(value.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                // Releases the file whether the walk ends normally or by an exception. The chart
                // work below needs only the lists.
                if (fs != null)
                {
                    // fs is always set at this point, because the constructor either returned a
                    // stream or threw before the try was entered.
                    fs.Dispose();
                }
            }
            // Only the Avg list decides whether anything is drawn. An empty result returns before
            // BeginUpdate, so no update is left open, and the series from the previous call stay
            // in place behind the hidden chart.
            if (dataListAvg.Count == 0)
            {
                lightningChartUltimate1.Visible = false;
                return;
            }
            else
            {
                // Visibility is set again on every non-empty call, since an earlier empty call may
                // have left the chart hidden.
                lightningChartUltimate1.Visible = true;
            }
            // Changes are batched between BeginUpdate and EndUpdate. Y axes and series from the
            // previous call are removed first so repeated calls do not stack them, while the X
            // axis is reused.
            lightningChartUltimate1.BeginUpdate();
            lightningChartUltimate1.ViewXY.YAxes.Clear();
            lightningChartUltimate1.ViewXY.SampleDataSeries.Clear();
            // The title colour is reset on every draw. Its text is set further down only for order
            // 0 of the first two groups.
            lightningChartUltimate1.Title.Color = Color.Black;

            // Time Axis (X) styling.
            AxisX xAxis;
            // The count and both ends of the time axis come from the Max times; the code below
            // expects dtListMax to have entries whenever dataListAvg does.
            int count = dtListMax.Count();
            // XAxes[0] must already exist. It is reused rather than created, so each setting below
            // overwrites what an earlier call left on it.
            xAxis = lightningChartUltimate1.ViewXY.XAxes[0];
            // With DateTime values, axis positions are numbers derived from dates. Every limit and
            // first-sample position given below therefore comes from DateTimeToAxisValue.
            xAxis.ValueType = Arction.WinForms.Charting.AxisValueType.DateTime;
            xAxis.AutoFormatLabels = false;
            // The labels have two lines, with the date above and the 24-hour time below. In a .NET
            // custom format the slash is the culture's date separator, so it may print as another
            // character.
            xAxis.LabelsTimeFormat = "yyyy/MM/dd\nHH:mm:ss";
            // DateTimeToAxisValue counts from this origin year, so the origin is set before the
            // axis limits are converted.
            xAxis.DateOriginYear = dtListMax[0].Year;
            xAxis.Title.Visible = false;
            xAxis.LabelsColor = Color.Black;
            xAxis.MajorGrid.Color = Color.DarkGray;
            xAxis.MajorGrid.Pattern = LinePattern.Dash;
            xAxis.LabelsFont = new Font(new FontFamily("Arial"), 9.5f, FontStyle.Regular);
            // The limits are the first and last matched Max times. ScrollMode None keeps the view
            // fixed on that span.
            xAxis.Maximum = xAxis.DateTimeToAxisValue(dtListMax[count - 1]);
            // With only one matched Max time, both ends of the axis are the same value.
            xAxis.Minimum = xAxis.DateTimeToAxisValue(dtListMax[0]);
            xAxis.ScrollMode = XAxisScrollMode.None;

            // Stacked layout gives each Y axis its own vertical segment, so the angle axis added
            // later sits apart from the value axis.
            lightningChartUltimate1.ViewXY.AxisLayout.YAxesLayout = YAxesLayout.Stacked;
            //Create new Y axis
            AxisY yAxis = new AxisY(lightningChartUltimate1.ViewXY);
            // The chart title is set only for order 0; for other orders it keeps whatever text it
            // already had. bShow12 switches the voltage titles to L12, L23 and L31, and nType 3 is
            // N in either case.
            if (nLine == 1)
            {
                // Order 0 also sets the chart title from nType. An nType outside 0 to 3 leaves
                // whatever title text was there before.
                if (nHarm == 0)
                {
                    yAxis.Title.Text = "UTHD";
                    if (frm_pqa2Folder.bShow12)
                    {
                        if (nType == 0) lightningChartUltimate1.Title.Text = "L12";
                        else if (nType == 1) lightningChartUltimate1.Title.Text = "L23";
                        else if (nType == 2) lightningChartUltimate1.Title.Text = "L31";
                        // This is a separate if rather than part of the else chain, but since
                        // nType cannot be both 3 and 0 to 2, at most one title is set.
                        if (nType == 3) lightningChartUltimate1.Title.Text = "N";
                    }
                    else
                    {
                        if (nType == 0) lightningChartUltimate1.Title.Text = "L1";
                        else if (nType == 1) lightningChartUltimate1.Title.Text = "L2";
                        else if (nType == 2) lightningChartUltimate1.Title.Text = "L3";
                        if (nType == 3) lightningChartUltimate1.Title.Text = "N";
                    }
                }
                else
                {
                    // For orders above 0 only the axis title changes here; the order number and
                    // the unit are appended in the next block.
                    yAxis.Title.Text = "U harm";
                }
            }
            else if (nLine == 2)
            {
                // The second group ignores bShow12 and always uses L1, L2, L3 and N.
                if (nHarm == 0)
                {
                    yAxis.Title.Text = "ITHD";
                    if (nType == 0) lightningChartUltimate1.Title.Text = "L1";
                    else if (nType == 1) lightningChartUltimate1.Title.Text = "L2";
                    else if (nType == 2) lightningChartUltimate1.Title.Text = "L3";
                    if (nType == 3) lightningChartUltimate1.Title.Text = "N";
                }
                else
                {
                    yAxis.Title.Text = "I harm";
                }
            }
            else if (nLine == 3) yAxis.Title.Text = "U interharm";
            else if (nLine == 4) yAxis.Title.Text = "I interharm";
            // Examples: nLine 1, nHarm 5, nRF 0 gives "U harm 5 (V)", and nRF 1 gives "U harm 5
            // (%)". nHarm 0 gives "UTHD (%)" whatever nRF is. Interharmonic titles always carry
            // the number, including 0.
            if (nLine == 1)
            {
                if (nHarm == 0)
                {
                    yAxis.Title.Text += " (%)";
                }
                else if (nRF == 0)
                {
                    yAxis.Title.Text += " " + nHarm.ToString() + " (V)";
                }
                else
                {
                    yAxis.Title.Text += " " + nHarm.ToString() + " (%)";
                }
            }
            else if (nLine == 2)
            {
                if (nHarm == 0)
                {
                    yAxis.Title.Text += " (%)";
                }
                else if (nRF == 0)
                {
                    yAxis.Title.Text += " " + nHarm.ToString() + " (A)";
                }
                else
                {
                    yAxis.Title.Text += " " + nHarm.ToString() + " (%)";
                }
            }
            else if (nLine == 3)
            {
                if (nRF == 0)
                {
                    yAxis.Title.Text += " " + nHarm.ToString() + " (V)";
                }
                else
                {
                    yAxis.Title.Text += " " + nHarm.ToString() + " (%)";
                }
            }
            else if (nLine == 4)
            {
                if (nRF == 0)
                {
                    yAxis.Title.Text += " " + nHarm.ToString() + " (A)";
                }
                else
                {
                    yAxis.Title.Text += " " + nHarm.ToString() + " (%)";
                }
            }
            // The Y title uses a bold Times font while the labels use Arial. The angle axis
            // created later sets no title font.
            yAxis.Title.Font = new Font(new FontFamily("Times"), 10, FontStyle.Bold);
            yAxis.Title.Shadow.Style = Arction.WinForms.Charting.TextShadowStyle.Off;
            yAxis.Title.Color = Color.Black;
            yAxis.LabelsColor = Color.Black;
            // This is the same dashed dark-gray grid as on the X axis and on the angle axis, so
            // every axis draws one grid style.
            yAxis.MajorGrid.Color = Color.DarkGray;
            yAxis.MajorGrid.Pattern = LinePattern.Dash;
            yAxis.LabelsFont = new Font(new FontFamily("Arial"), 9.5f, FontStyle.Regular);

            // The names do not follow the content. dataMin is the largest Min value and dataAvg
            // the largest Avg value, while the ...2 variables hold the smallest value of each
            // list. Max and Min over an empty list throw, so all three value lists need at least
            // one entry here.
            float dataMax = dataListMax.Max();
            float dataMin = dataListMin.Max();
            float dataAvg = dataListAvg.Max();
            float dataMax2 = dataListMax.Min();
            float dataMin2 = dataListMin.Min();
            float dataAvg2 = dataListAvg.Min();

            float yAxisMax = 0f, yAxisMin = 0f;
            // 273 is 256 + 16 + 1, all three lines. The wider masks are tested first because a
            // flag with all three bits also passes every narrower test. The range covers only the
            // lines that will be drawn, and with no bit set both limits stay 0.
            if ((flagMinMax & 273u) == 273u)
            {
                yAxisMax = Math.Max(Math.Max(dataMax, dataMin), dataAvg);//十六进制数比较，看哪些位置1，已经指定的图列才显示
                yAxisMin = Math.Min(Math.Min(dataMax2, dataMin2), dataAvg2);
            }
            else if ((flagMinMax & 272u) == 272u)
            {
                // Reached when the Max and Min bits are set and the Avg bit is clear, for example
                // with flagMinMax 272 or 274. Bits other than 256, 16 and 1 change no test.
                yAxisMax = Math.Max(dataMax, dataMin);
                yAxisMin = Math.Min(dataMax2, dataMin2);
            }
            else if ((flagMinMax & 257u) == 257u)
            {
                // Max and Avg bits without Min, for example 257. The range spans those two lists
                // only.
                yAxisMax = Math.Max(dataMax, dataAvg);
                yAxisMin = Math.Min(dataMax2, dataAvg2);
            }
            else if ((flagMinMax & 17u) == 17u)
            {
                // Min and Avg bits without Max, for example 17.
                yAxisMax = Math.Max(dataMin, dataAvg);
                yAxisMin = Math.Min(dataMin2, dataAvg2);
            }
            else if ((flagMinMax & 256u) == 256u)
            {
                // Of the three bits only Max is set, for example 256. The range then runs from the
                // smallest to the largest value in dataListMax.
                yAxisMax = dataMax;
                yAxisMin = dataMax2;
            }
            else if ((flagMinMax & 16u) == 16u)
            {
                // Only the Min bit is set, for example 16. The range covers dataListMin alone.
                yAxisMax = dataMin;
                yAxisMin = dataMin2;
            }
            else if ((flagMinMax & 1u) == 1u)
            {
                // Only the Avg bit is set, for example 1. The range covers dataListAvg alone.
                yAxisMax = dataAvg;
                yAxisMin = dataAvg2;
            }
            // Both limits 0 gives a span of ±0.1, so the axis never collapses to a single value.
            if (yAxisMin == 0f && yAxisMax == 0f)
            {
                // Reached only when both limits are exactly 0, as when every drawn value is 0 or
                // no line is selected. The near-flat test after it compares the spread with 5
                // percent of the midpoint's size. Example: 230 to 232 has spread 2, under 11.55,
                // so both ends move out by 23.2 to give 206.8 to 255.2.
                yAxis.SetRange(-0.1, 0.1);
            }
            else if (Math.Abs(yAxisMax - yAxisMin) < Math.Abs((yAxisMax + yAxisMin) / 2) * 0.05)
            {
                //增加10%，减少10%
                yAxis.SetRange(yAxisMin - Math.Max(Math.Abs(yAxisMax), Math.Abs(yAxisMin)) * 0.1, yAxisMax + Math.Max(Math.Abs(yAxisMax), Math.Abs(yAxisMin)) * 0.1);
            }
            else
            {
                // Otherwise half the spread is added on each side: 10 to 20 becomes 5 to 25, and 0
                // to 5 becomes -2.5 to 7.5.
                yAxis.SetRange(yAxisMin - (yAxisMax - yAxisMin) / 2, yAxisMax + (yAxisMax - yAxisMin) / 2);
            }
            // The axis is added after its range is set and before any series refers to it.
            lightningChartUltimate1.ViewXY.YAxes.Add(yAxis);

            // The harmonic groups get a value axis plus, for orders above 0, an angle axis. The
            // interharmonic groups in the branch below draw values only.
            if (nLine == 1 || nLine == 2)
            {
                // Each series is built only when its bit is set, and they are added in the order
                // Max, Avg, Min.
                if ((flagMinMax & 256u) == 256u)
                {
                    // This series is bound to the shared X axis and to the value axis yAxis, so
                    // the value range set above scales it.
                    SampleDataSeries sdsMax = new SampleDataSeries(lightningChartUltimate1.ViewXY, xAxis, yAxis);
                    sdsMax.PointsVisible = false;
                    sdsMax.LineStyle.Color = Color.Red;
                    sdsMax.LineStyle.Width = 2;
                    // The title stays hidden on the line while its text labels the legend entry.
                    sdsMax.Title.Visible = false;
                    sdsMax.Title.Text = "Max";
                    sdsMax.Title.Color = sdsMax.LineStyle.Color;
                    sdsMax.ShowInLegendBox = true;
                    sdsMax.MouseInteraction = false;
                    sdsMax.MouseHighlight = MouseOverHighlight.Blink;
                    // Keeps the line inside this axis's stacked segment instead of crossing into
                    // the angle segment.
                    sdsMax.LimitYToStackSegment = true;
                    // The format matches SamplesSingle, which carries the float arrays built
                    // above.
                    sdsMax.SampleFormat = SampleFormat.SingleFloat;
                    // ToArray copies the list into the series, so later changes to dataListMax do
                    // not reach the chart.
                    sdsMax.SamplesSingle = dataListMax.ToArray();
                    // Every series starts at the first Max time and assumes an even step taken
                    // from the first two Max times. Samples 600 s apart give 1/600 ≈ 0.00167 Hz.
                    // With a single sample the frequency is left at its default.
                    sdsMax.FirstSampleTimeStamp = xAxis.DateTimeToAxisValue(dtListMax[0]);
                    if (dtListMax.Count > 1)
                        sdsMax.SamplingFrequency = 1 / ((dtListMax[1] - dtListMax[0]).TotalSeconds);
                    // The series is added to the view only after all of its properties are set.
                    lightningChartUltimate1.ViewXY.SampleDataSeries.Add(sdsMax);
                }

                if ((flagMinMax & 1u) == 1u)
                {
                    SampleDataSeries sdsAvg = new SampleDataSeries(lightningChartUltimate1.ViewXY, xAxis, yAxis);
                    sdsAvg.PointsVisible = false;
                    sdsAvg.LineStyle.Color = Color.Green;//绿色
                    sdsAvg.LineStyle.Width = 2;
                    sdsAvg.Title.Visible = false;
                    sdsAvg.Title.Text = "Avg";
                    sdsAvg.Title.Color = sdsAvg.LineStyle.Color;
                    sdsAvg.ShowInLegendBox = true;
                    sdsAvg.MouseInteraction = false;
                    sdsAvg.MouseHighlight = MouseOverHighlight.Blink;
                    sdsAvg.LimitYToStackSegment = true;
                    sdsAvg.SampleFormat = SampleFormat.SingleFloat;
                    // dataListAvg is never empty at this point, because the early return above
                    // covers that case.
                    sdsAvg.SamplesSingle = dataListAvg.ToArray();
                    // Avg and Min are placed on the Max time base, so their points fall at the
                    // right times only if every list holds the same times in the same order.
                    sdsAvg.FirstSampleTimeStamp = xAxis.DateTimeToAxisValue(dtListMax[0]);
                    if (dtListMax.Count > 1)
                        sdsAvg.SamplingFrequency = 1 / ((dtListMax[1] - dtListMax[0]).TotalSeconds);
                    lightningChartUltimate1.ViewXY.SampleDataSeries.Add(sdsAvg);
                }

                if ((flagMinMax & 16u) == 16u)
                {
                    // Min is drawn in blue, Max in red and Avg in green. The angle series below
                    // reuse the same colours, so each angle line pairs with its value line.
                    SampleDataSeries sdsMin = new SampleDataSeries(lightningChartUltimate1.ViewXY, xAxis, yAxis);
                    sdsMin.PointsVisible = false;
                    sdsMin.LineStyle.Color = Color.Blue;
                    sdsMin.LineStyle.Width = 2;
                    sdsMin.Title.Visible = false;
                    sdsMin.Title.Text = "Min";
                    sdsMin.Title.Color = sdsMin.LineStyle.Color;
                    sdsMin.ShowInLegendBox = true;
                    sdsMin.MouseInteraction = false;
                    sdsMin.MouseHighlight = MouseOverHighlight.Blink;
                    sdsMin.LimitYToStackSegment = true;
                    sdsMin.SampleFormat = SampleFormat.SingleFloat;
                    sdsMin.SamplesSingle = dataListMin.ToArray();
                    sdsMin.FirstSampleTimeStamp = xAxis.DateTimeToAxisValue(dtListMax[0]);
                    if (dtListMax.Count > 1)
                        sdsMin.SamplingFrequency = 1 / ((dtListMax[1] - dtListMax[0]).TotalSeconds);
                    lightningChartUltimate1.ViewXY.SampleDataSeries.Add(sdsMin);
                }
                // Angles are unwrapped before the angle range is computed, so the range sees the
                // shifted values. Indexing at 0 expects each angle list to hold at least one
                // entry. Each loop runs on its own list's Count, so the three lists need not be
                // the same length.
                if (nHarm > 0)
                {
                    // The first angle is folded once into -180 to 180: 200 becomes -160 and -190
                    // becomes 170.
                    if (dataListMax2[0] > 180)
                    {
                        dataListMax2[0] -= 360;
                    }
                    else if (dataListMax2[0] < -180)
                    {
                        dataListMax2[0] += 360;
                    }
                    // Each later angle gets ±360 when it jumps more than 180 from the already
                    // adjusted previous one. So 170, -175, -160 becomes 170, 185, 200, a smooth
                    // line that may drift past ±180. Only one shift happens per step, so a jump
                    // larger than 540 stays partly wrapped.
                    for (int i = 1; i < dataListMax2.Count; i++)
                    {
                        if (dataListMax2[i] - dataListMax2[i - 1] > 180)
                        {
                            dataListMax2[i] -= 360;
                        }
                        else if (dataListMax2[i] - dataListMax2[i - 1] < -180)
                        {
                            dataListMax2[i] += 360;
                        }
                    }
                    // The Min angles get the same fold and unwrap, independently of the Max
                    // angles, so their shifts can differ.
                    if (dataListMin2[0] > 180)
                    {
                        dataListMin2[0] -= 360;
                    }
                    else if (dataListMin2[0] < -180)
                    {
                        dataListMin2[0] += 360;
                    }
                    for (int i = 1; i < dataListMin2.Count; i++)
                    {
                        if (dataListMin2[i] - dataListMin2[i - 1] > 180)
                        {
                            dataListMin2[i] -= 360;
                        }
                        else if (dataListMin2[i] - dataListMin2[i - 1] < -180)
                        {
                            dataListMin2[i] += 360;
                        }
                    }
                    // The Avg angles are folded and unwrapped the same way, on their own list.
                    if (dataListAvg2[0] > 180)
                    {
                        dataListAvg2[0] -= 360;
                    }
                    else if (dataListAvg2[0] < -180)
                    {
                        dataListAvg2[0] += 360;
                    }
                    for (int i = 1; i < dataListAvg2.Count; i++)
                    {
                        if (dataListAvg2[i] - dataListAvg2[i - 1] > 180)
                        {
                            dataListAvg2[i] -= 360;
                        }
                        else if (dataListAvg2[i] - dataListAvg2[i - 1] < -180)
                        {
                            dataListAvg2[i] += 360;
                        }
                    }
                    // The second Y axis exists only for orders above 0 in the first two groups.
                    // Under the stacked layout it gets its own segment of the view.
                    AxisY yAxis2 = new AxisY(lightningChartUltimate1.ViewXY);
                    yAxis2.Title.Text = "Angle(°)";
                    yAxis2.Title.Color = Color.Black;
                    yAxis2.LabelsColor = Color.Black;
                    yAxis2.MajorGrid.Color = Color.DarkGray;
                    yAxis2.MajorGrid.Pattern = LinePattern.Dash;
                    yAxis2.LabelsFont = new Font(new FontFamily("Arial"), 9.5f, FontStyle.Regular);
                    // Same naming as for the values: dataMinn is the largest Min angle and the
                    // ...2n variables hold the smallest of each list.
                    float dataMaxx = dataListMax2.Max();
                    float dataMinn = dataListMin2.Max();
                    float dataAvgg = dataListAvg2.Max();
                    float dataMax2n = dataListMax2.Min();
                    float dataMin2n = dataListMin2.Min();
                    float dataAvg2n = dataListAvg2.Min();
                    // Both limits start at 0 as on the value axis, so with none of the three bits
                    // set the angle axis also gets ±0.1.
                    float yAxisMaxx = 0f, yAxisMinn = 0f;
                    // The same mask order and range rules as for the value axis. Angles from 170
                    // to 185 have a spread of 15, not under 8.875, so the axis runs from 162.5 to
                    // 192.5.
                    if ((flagMinMax & 273u) == 273u)
                    {
                        yAxisMaxx = Math.Max(Math.Max(dataMaxx, dataMinn), dataAvgg);//十六进制数比较，看哪些位置1，已经指定的图列才显示
                        yAxisMinn = Math.Min(Math.Min(dataMax2n, dataMin2n), dataAvg2n);
                    }
                    else if ((flagMinMax & 272u) == 272u)
                    {
                        yAxisMaxx = Math.Max(dataMaxx, dataMinn);
                        yAxisMinn = Math.Min(dataMax2n, dataMin2n);
                    }
                    else if ((flagMinMax & 257u) == 257u)
                    {
                        yAxisMaxx = Math.Max(dataMaxx, dataAvgg);
                        yAxisMinn = Math.Min(dataMax2n, dataAvg2n);
                    }
                    else if ((flagMinMax & 17u) == 17u)
                    {
                        yAxisMaxx = Math.Max(dataMinn, dataAvgg);
                        yAxisMinn = Math.Min(dataMin2n, dataAvg2n);
                    }
                    else if ((flagMinMax & 256u) == 256u)
                    {
                        yAxisMaxx = dataMaxx;
                        yAxisMinn = dataMax2n;
                    }
                    else if ((flagMinMax & 16u) == 16u)
                    {
                        yAxisMaxx = dataMinn;
                        yAxisMinn = dataMin2n;
                    }
                    else if ((flagMinMax & 1u) == 1u)
                    {
                        yAxisMaxx = dataAvgg;
                        yAxisMinn = dataAvg2n;
                    }
                    // An exact 0 at both ends happens when every selected angle is 0 after
                    // unwrapping.
                    if (yAxisMinn == 0 && yAxisMaxx == 0)
                    {
                        yAxis2.SetRange(-0.1, 0.1);
                    }
                    else if (Math.Abs(yAxisMaxx - yAxisMinn) < Math.Abs((yAxisMaxx + yAxisMinn) / 2) * 0.05)
                    {
                        // Near-flat angles, for example 100 to 102, pad by 10.2 on each side and
                        // give 89.8 to 112.2.
                        yAxis2.SetRange(yAxisMinn - Math.Max(Math.Abs(yAxisMaxx), Math.Abs(yAxisMinn)) * 0.1, yAxisMaxx + Math.Max(Math.Abs(yAxisMaxx), Math.Abs(yAxisMinn)) * 0.1);
                    }
                    else
                    {
                        // Wide spans get half the spread on each side. For example, 0 to 90
                        // becomes -45 to 135, and -90 to 90 becomes -180 to 180.
                        yAxis2.SetRange(yAxisMinn - (yAxisMaxx - yAxisMinn) / 2, yAxisMaxx + (yAxisMaxx - yAxisMinn) / 2);
                    }
                    // The angle axis is added before the angle series that refer to it.
                    lightningChartUltimate1.ViewXY.YAxes.Add(yAxis2);

                    if ((flagMinMax & 256u) == 256u)
                    {
                        // This series is bound to yAxis2, so the angle line is scaled by the angle
                        // range rather than by the value range.
                        SampleDataSeries sdsMax = new SampleDataSeries(lightningChartUltimate1.ViewXY, xAxis, yAxis2);
                        sdsMax.PointsVisible = false;
                        sdsMax.LineStyle.Color = Color.Red;
                        sdsMax.LineStyle.Width = 2;
                        sdsMax.Title.Visible = false;
                        sdsMax.Title.Text = "Angle Max";
                        sdsMax.Title.Color = sdsMax.LineStyle.Color;
                        // Angle lines stay out of the legend, so the legend keeps one Max, Avg and
                        // Min entry each.
                        sdsMax.ShowInLegendBox = false;
                        sdsMax.MouseInteraction = false;
                        sdsMax.MouseHighlight = MouseOverHighlight.Blink;
                        sdsMax.LimitYToStackSegment = true;
                        sdsMax.SampleFormat = SampleFormat.SingleFloat;
                        // ToArray takes its copy after the unwrapping above, so the series gets
                        // the shifted angles, which may lie beyond ±180.
                        sdsMax.SamplesSingle = dataListMax2.ToArray();
                        sdsMax.FirstSampleTimeStamp = xAxis.DateTimeToAxisValue(dtListMax[0]);
                        if (dtListMax.Count > 1)
                            sdsMax.SamplingFrequency = 1 / ((dtListMax[1] - dtListMax[0]).TotalSeconds);
                        lightningChartUltimate1.ViewXY.SampleDataSeries.Add(sdsMax);
                    }

                    if ((flagMinMax & 1u) == 1u)
                    {
                        SampleDataSeries sdsAvg = new SampleDataSeries(lightningChartUltimate1.ViewXY, xAxis, yAxis2);
                        sdsAvg.PointsVisible = false;
                        sdsAvg.LineStyle.Color = Color.Green;
                        sdsAvg.LineStyle.Width = 2;
                        sdsAvg.Title.Visible = false;
                        sdsAvg.Title.Text = "Angle Avg";
                        sdsAvg.Title.Color = sdsAvg.LineStyle.Color;
                        sdsAvg.ShowInLegendBox = false;
                        sdsAvg.MouseInteraction = false;
                        sdsAvg.MouseHighlight = MouseOverHighlight.Blink;
                        sdsAvg.LimitYToStackSegment = true;
                        sdsAvg.SampleFormat = SampleFormat.SingleFloat;
                        // This snapshot of dataListAvg2 is taken after its fold and unwrap as
                        // well.
                        sdsAvg.SamplesSingle = dataListAvg2.ToArray();
                        sdsAvg.FirstSampleTimeStamp = xAxis.DateTimeToAxisValue(dtListMax[0]);
                        if (dtListMax.Count > 1)
                            sdsAvg.SamplingFrequency = 1 / ((dtListMax[1] - dtListMax[0]).TotalSeconds);
                        lightningChartUltimate1.ViewXY.SampleDataSeries.Add(sdsAvg);
                    }

                    if ((flagMinMax & 16u) == 16u)
                    {
                        SampleDataSeries sdsMin = new SampleDataSeries(lightningChartUltimate1.ViewXY, xAxis, yAxis2);
                        sdsMin.PointsVisible = false;
                        sdsMin.LineStyle.Color = Color.Blue;
                        sdsMin.LineStyle.Width = 2;
                        sdsMin.Title.Visible = false;
                        sdsMin.Title.Text = "Angle Min";
                        sdsMin.Title.Color = sdsMin.LineStyle.Color;
                        sdsMin.ShowInLegendBox = false;
                        sdsMin.MouseInteraction = false;
                        sdsMin.MouseHighlight = MouseOverHighlight.Blink;
                        sdsMin.LimitYToStackSegment = true;
                        sdsMin.SampleFormat = SampleFormat.SingleFloat;
                        // The Min angle series also uses the Max time base and frequency, like
                        // every other series in this method.
                        sdsMin.SamplesSingle = dataListMin2.ToArray();
                        sdsMin.FirstSampleTimeStamp = xAxis.DateTimeToAxisValue(dtListMax[0]);
                        if (dtListMax.Count > 1)
                            sdsMin.SamplingFrequency = 1 / ((dtListMax[1] - dtListMax[0]).TotalSeconds);
                        lightningChartUltimate1.ViewXY.SampleDataSeries.Add(sdsMin);
                    }
                }
            }
            else if (nLine == 3 || nLine == 4)
            {
                // The single-float layouts read no angles, so only the value series are drawn
                // here.
                if ((flagMinMax & 256u) == 256u)
                {
                    // These three blocks repeat the value series of the first two groups line for
                    // line, bound to yAxis, without any angle part. nLine is never 0 here, because
                    // an empty result returned earlier.
                    SampleDataSeries sdsMax = new SampleDataSeries(lightningChartUltimate1.ViewXY, xAxis, yAxis);
                    sdsMax.PointsVisible = false;
                    sdsMax.LineStyle.Color = Color.Red;
                    sdsMax.LineStyle.Width = 2;
                    sdsMax.Title.Visible = false;
                    sdsMax.Title.Text = "Max";
                    sdsMax.Title.Color = sdsMax.LineStyle.Color;
                    sdsMax.ShowInLegendBox = true;
                    sdsMax.MouseInteraction = false;
                    sdsMax.MouseHighlight = MouseOverHighlight.Blink;
                    sdsMax.LimitYToStackSegment = true;
                    sdsMax.SampleFormat = SampleFormat.SingleFloat;
                    sdsMax.SamplesSingle = dataListMax.ToArray();
                    sdsMax.FirstSampleTimeStamp = xAxis.DateTimeToAxisValue(dtListMax[0]);
                    if (dtListMax.Count > 1)
                        sdsMax.SamplingFrequency = 1 / ((dtListMax[1] - dtListMax[0]).TotalSeconds);
                    lightningChartUltimate1.ViewXY.SampleDataSeries.Add(sdsMax);
                }

                if ((flagMinMax & 1u) == 1u)
                {
                    SampleDataSeries sdsAvg = new SampleDataSeries(lightningChartUltimate1.ViewXY, xAxis, yAxis);
                    sdsAvg.PointsVisible = false;
                    sdsAvg.LineStyle.Color = Color.Green;//绿色
                    sdsAvg.LineStyle.Width = 2;
                    sdsAvg.Title.Visible = false;
                    sdsAvg.Title.Text = "Avg";
                    sdsAvg.Title.Color = sdsAvg.LineStyle.Color;
                    sdsAvg.ShowInLegendBox = true;
                    sdsAvg.MouseInteraction = false;
                    sdsAvg.MouseHighlight = MouseOverHighlight.Blink;
                    sdsAvg.LimitYToStackSegment = true;
                    sdsAvg.SampleFormat = SampleFormat.SingleFloat;
                    sdsAvg.SamplesSingle = dataListAvg.ToArray();
                    sdsAvg.FirstSampleTimeStamp = xAxis.DateTimeToAxisValue(dtListMax[0]);
                    if (dtListMax.Count > 1)
                        sdsAvg.SamplingFrequency = 1 / ((dtListMax[1] - dtListMax[0]).TotalSeconds);
                    lightningChartUltimate1.ViewXY.SampleDataSeries.Add(sdsAvg);
                }

                if ((flagMinMax & 16u) == 16u)
                {
                    SampleDataSeries sdsMin = new SampleDataSeries(lightningChartUltimate1.ViewXY, xAxis, yAxis);
                    sdsMin.PointsVisible = false;
                    sdsMin.LineStyle.Color = Color.Blue;
                    sdsMin.LineStyle.Width = 2;
                    sdsMin.Title.Visible = false;
                    sdsMin.Title.Text = "Min";
                    sdsMin.Title.Color = sdsMin.LineStyle.Color;
                    sdsMin.ShowInLegendBox = true;
                    sdsMin.MouseInteraction = false;
                    sdsMin.MouseHighlight = MouseOverHighlight.Blink;
                    sdsMin.LimitYToStackSegment = true;
                    sdsMin.SampleFormat = SampleFormat.SingleFloat;
                    sdsMin.SamplesSingle = dataListMin.ToArray();
                    sdsMin.FirstSampleTimeStamp = xAxis.DateTimeToAxisValue(dtListMax[0]);
                    if (dtListMax.Count > 1)
                        sdsMin.SamplingFrequency = 1 / ((dtListMax[1] - dtListMax[0]).TotalSeconds);
                    // This branch adds at most three series. With nLine 1 or 2 and nHarm above 0
                    // the view can hold six, three on each Y axis.
                    lightningChartUltimate1.ViewXY.SampleDataSeries.Add(sdsMin);
                }
            }
            // Closes the batch opened by BeginUpdate, so the chart redraws once with all axes and
            // series in place.
            lightningChartUltimate1.EndUpdate();
        }
    }
}
