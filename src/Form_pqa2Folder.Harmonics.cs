/*
 * Reads one binary measurement file as a chain of records, picks out a single harmonic or
 * interharmonic quantity for one channel, and plots it over time on lightningChartUltimate1.
 * DealHarmonic follows each record's stored next offset and decodes the record by its 32-bit flag.
 * It keeps a record only when its time equals the next expected entry of dtAvgCommonList, and it
 * can divide the value by the matching reference entry to give a percentage. Kept values fall into
 * three groups, H, L and I, which are drawn in red, blue and green as the Max, Min and Avg series,
 * with phase angles kept for harmonic orders. Once the file is closed, the Y axes and series are
 * rebuilt, the ranges are padded and zoomed, the X range is set from xMin and xMax, and pCenter
 * receives the pixel centre of the plot.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Windows.Forms;


using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.SeriesXY;
using Arction.WinForms.Charting.Views.ViewXY;

namespace PQA
{
    public partial class Form_pqa2Folder : Form
    {
        /// <summary>
        /// Builds the plot for one quantity. nHarm selects the harmonic order (0 for the leading
        /// value, 1 to 100 for orders) or the interharmonic entry (0 to 99). nType is the channel
        /// position 0 to 3 inside each record, nRF is the scaling, and flagMinMax chooses which of
        /// the Max, Min and Avg series are drawn. dtAvgCommonList, the four reference lists,
        /// bChlExit, zoomFactorY, xMin and xMax are read as they stand, so they must already
        /// describe this file before the call. On success the method writes yMaxInitial,
        /// yMinInitial and pCenter. On an empty result it only hides the chart.
        /// </summary>
        private void DealHarmonic(string strFileName,int nHarm,int nType,UInt32 flagMinMax ,int nRF,int nUI)
        {
            // Each decoding branch below is chosen by exact equality with this word. A flag that
            // matches none of them leaves the record unread past its 12-byte header, and the next
            // pass seeks straight to the stored next offset, so such records are skipped whole.
            UInt32 flag;
            List<DateTime> dt_harmMax_H = new List<DateTime>();
            List<DateTime> dt_harmMax_L = new List<DateTime>();
            List<DateTime> dt_harmMax_I = new List<DateTime>();
            // Only channel nType and only the entry equal to nHarm are taken, so a record adds at
            // most one value. A record whose time matches but whose index range does not contain
            // nHarm adds a time to its group and no value.
            List<float> data_harmMax_H = new List<float>();
            List<float> data_harmMax_L = new List<float>();
            List<float> data_harmMax_I = new List<float>();
            // The angle lists fill only in harmonic records, and only in the same step as a value
            // for nHarm 1 to 100. In a file of harmonic records, each angle list is therefore as
            // long as its value list. Interharmonic records never touch them, so for those the
            // lists stay empty.
            List<float> data_angle2_harmMax_H = new List<float>();
            List<float> data_angle2_harmMax_L = new List<float>();
            List<float> data_angle2_harmMax_I = new List<float>();

            // 1 is voltage harmonics, 2 is current harmonics, 3 is voltage interharmonics and 4 is
            // current interharmonics. It stays 0 until a handled flag is seen.
            Int32 nVH = 0;
            bool bOnlyOne = true;
            // Match position per group: [0] for H, [1] for L and [2] for I. Each one indexes
            // dtAvgCommonList and the percentage reference lists.
            Int32[] nCntData = new Int32[3];

            // This buffer is shared by the header words, the leading float of each block, the 0xa2
            // extra word and every interharmonic entry. Each read overwrites it, so any value that
            // is wanted must be converted before the next read.
            byte[] bTmp = new byte[4];
            // The stream is opened before the try, so if opening fails there is nothing to close
            // and the exception reaches the caller.
            FileStream fs2 = new FileStream(strFileName, FileMode.Open, FileAccess.Read);
            // Everything that reads the stream runs inside this try. The finally therefore closes
            // the file when the chain ends normally, after a break on a short header read, and
            // when any exception leaves the loop.
            try
            {
                List<DateTime> dtharm = new List<DateTime>();
                // A next offset equal to this value, the largest UInt32, ends the chain.
                UInt32 uheadmax = UInt32.MaxValue;
                // The first record starts at byte 24. The bytes before it are not read here.
                UInt32 uPos = 24;
                // The length is taken once, before the walk starts. An offset at or beyond it ends
                // the loop without another seek. For example, in a 1256-byte file a stored next
                // offset of 1256 stops the walk.
                long lSize = fs2.Length;
                // This 8-byte buffer receives each record's timestamp. It is reused across
                // records, and every branch fills it before converting it.
                byte[] bDateH = new byte[8];

                // The records form a chain, and each one begins with the absolute offset of the
                // next. The loop ends at the UInt32.MaxValue end marker or when that offset is not
                // below the file length. Every pass seeks to the stored offset, so bytes a branch
                // leaves unread inside a record are skipped rather than read as the next header.
                while(uPos != uheadmax && (uint)uPos < lSize)
                {
                    // Record times are milliseconds counted from 1970-01-01. The Kind is left
                    // unspecified, so ToLocalTime treats the value as UTC. The other branch adds a
                    // fixed offset in hours instead. For example, 3,600,000 ms is 01:00 before
                    // either shift.
                    DateTime dtDeal = new DateTime(1970,1,1);

                    // The header is three 32-bit words: next offset, type flag and one more word.
                    // That last word is read only to step past it.
                    fs2.Seek(uPos,SeekOrigin.Begin);
                    // A zero-byte read means the end of the file. Only these three header reads
                    // are checked this way.
                    Int32 nR = fs2.Read(bTmp,0,4);
                    // The break leaves the loop early, but the finally still closes the file and
                    // everything kept so far is plotted below.
                    if(nR == 0)
                        break;

                    // From here on, uPos holds the next record's offset, not this one's. The loop
                    // condition tests it before the next pass.
                    uPos = BitConverter.ToUInt32(bTmp,0);

                    nR = fs2.Read(bTmp,0,4);
                    if(nR == 0)
                        break;

                    // The flag is compared as an unsigned 32-bit number, so the hexadecimal
                    // constants below must equal the four bytes exactly as BitConverter reads them
                    // from this position.
                    flag = BitConverter.ToUInt32(bTmp,0);

                    nR = fs2.Read(bTmp,0,4);
                    if(nR == 0)
                        break;

                    UInt32 onedata = BitConverter.ToUInt32(bTmp,0);

                    // These are the buffers for one magnitude and its angle. The two reads per
                    // pair always happen in this order, magnitude then angle, matching the 8-byte
                    // pair layout. Leaving out either read would shift every later value in the
                    // record by four bytes.
                    byte[] bF = new byte[4];
                    byte[] bAngle = new byte[4];
                    // The kind of quantity is taken from the first record whose flag is one of the
                    // handled ones, and later records do not change it. The four flag sets below
                    // are exactly the flags decoded further down. So whenever any value has been
                    // stored, nVH is non-zero and one of the drawing branches at the end runs.
                    if(bOnlyOne)
                    {
                        // These are the six harmonic record kinds with magnitude and angle pairs
                        // whose percentages use the U reference lists, each in a 0xa1 and a 0xa2
                        // form. The first of them that appears sets nVH to 1.
                        if(flag == 0xa1000065 || flag == 0xa10000a5 || flag == 0xa1000030 || flag == 0xa1000067 || flag == 0xa10000a7 || flag == 0xa1000032
                            || flag == 0xa2000065 || flag == 0xa20000a5 || flag == 0xa2000030 || flag == 0xa2000067 || flag == 0xa20000a7 || flag == 0xa2000032)
                        {
                            nVH = 1;      //电压
                        }
                        else if(flag == 0xa1000066 || flag == 0xa10000a6 || flag == 0xa1000031 || flag == 0xa1000068 || flag == 0xa10000a8 || flag == 0xa1000033
                            || flag == 0xa2000066 || flag == 0xa20000a6 || flag == 0xa2000031 || flag == 0xa2000068 || flag == 0xa20000a8 || flag == 0xa2000033)
                        {
                            nVH = 2;      //电流
                        }
                        else if(flag == 0xa1000069 || flag == 0xa10000a9 || flag == 0xa1000034 || flag == 0xa100006b || flag == 0xa10000ab || flag == 0xa1000036
                            || flag == 0xa2000069 || flag == 0xa20000a9 || flag == 0xa2000034 || flag == 0xa200006b || flag == 0xa20000ab || flag == 0xa2000036)
                        {
                            // These interharmonic kinds store plain floats with no angles and
                            // divide by the U reference lists.
                            nVH = 3;      //间谐波电压
                        }
                        else if(flag == 0xa100006a || flag == 0xa10000aa || flag == 0xa1000035 || flag == 0xa100006c || flag == 0xa10000ac || flag == 0xa1000037
                            || flag == 0xa200006a || flag == 0xa20000aa || flag == 0xa2000035 || flag == 0xa200006c || flag == 0xa20000ac || flag == 0xa2000037)
                        {
                            // These interharmonic kinds are the I-reference counterparts of the
                            // group just above.
                            nVH = 4;      //间谐波电流
                        }
                        // Only a handled flag clears bOnlyOne. An unknown flag in the first record
                        // therefore does not stop a later record from setting the kind.
                        if(nVH != 0)
                        {
                            bOnlyOne = false;
                        }
                    }
                    // This is reset to 0 on every record. An nRF other than 0, 1 or 2 assigns
                    // nothing to it, so in that case every kept value is stored as 0.
                    Single fTmp = 0;
                    // This branch handles the Max group, first half of the orders, with U
                    // references. After the 12-byte header come an 8-byte time and then one
                    // 404-byte block per present channel. For example, a record at offset 24 with
                    // channels 0, 1 and 2 present runs from 24 to 24 + 12 + 8 + 1212 = 1256.
                    if(flag == 0xa1000065)
                    {
                        // BitConverter uses the machine's byte order, which is little-endian on
                        // the x86 and x64 Windows targets of this program.
                        fs2.Read(bDateH,0,8);
                        // The 8 bytes are a signed count, so a negative value gives a time before
                        // the epoch. For example, 86,400,000 ms gives exactly one day after the
                        // epoch, before the zone shift is applied.
                        long lSplit = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lSplit);
                        // dtAvgCommonList is matched by exact DateTime equality. This conversion
                        // must therefore give the same values as the one used to build that list,
                        // or no record will match and nothing is stored.
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);
                        // A record is kept only when its time equals the next expected entry of
                        // dtAvgCommonList. nCntData[0] is that position, and it moves only when a
                        // value is actually stored. Records with any other time are passed over,
                        // so the file and dtAvgCommonList must list their times in the same order.
                        // The same position indexes the reference lists used for percentages,
                        // which keeps each value paired with the reference taken at the same time.
                        if(dt_harmMax_H.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[0]])
                        {
                            // The time is appended as soon as it matches, before any block is
                            // read. It is appended whether or not channel nType is present and
                            // whether or not nHarm falls inside this record's range.
                            dt_harmMax_H.Add(dtDeal);
                            // One block follows another for every channel flagged in bChlExit, in
                            // channel order. Every present block must be read in full even when
                            // only nType is wanted, or the next channel would be read from the
                            // wrong place. In this record type a block is one leading float plus
                            // 50 magnitude/angle pairs, 4 + 50 × 8 = 404 bytes. With three
                            // channels present, the data after the timestamp is 1212 bytes.
                            for(int nt = 0;nt < 4;nt++)
                            {
                                // Absent channels take no bytes, so the block for channel nType
                                // starts after 404 bytes for each present channel ahead of it.
                                // With channels 0 and 2 present and nType 2, the wanted block
                                // starts 404 bytes after the timestamp.
                                if(bChlExit[nt])
                                {
                                    // The leading float of each present block is read on every
                                    // pass. It is kept only for channel nType at nHarm 0, and
                                    // otherwise it is just stepped over.
                                    fs2.Read(bTmp,0,4);
                                    // nHarm 0 selects the leading float of the block, which the Y
                                    // axis later titles UTHD(%) or ITHD(%). No angle is stored for
                                    // it, which is why the angle axis is built only when nHarm is
                                    // above 0.
                                    if(nt == nType && nHarm == 0)
                                    {
                                        // nRF 1 divides by dataAvgCommonListU and nRF 2 by
                                        // dataAvg1HarmListU, both at the current match position,
                                        // then scales to percent. For example, 2.3 against a
                                        // reference of 230 gives 1. A zero reference gives
                                        // Infinity or NaN from float division rather than an
                                        // exception.
                                        if(nRF == 0)
                                            fTmp = BitConverter.ToSingle(bTmp,0);
                                        else if(nRF == 1)
                                            fTmp = BitConverter.ToSingle(bTmp,0) / dataAvgCommonListU[nt][nCntData[0]] * 100f;
                                        else if(nRF == 2)
                                            fTmp = BitConverter.ToSingle(bTmp,0) / dataAvg1HarmListU[nt][nCntData[0]] * 100f;
                                        // The percentage above was computed with the position
                                        // before this increment. The stored value is therefore
                                        // paired with the reference at the index where its time
                                        // matched, and the next kept value uses the following
                                        // index.
                                        nCntData[0] += 1;
                                        // The value passes through its text form and back, using
                                        // the current culture both ways. The stored float is
                                        // therefore the number ToString prints, limited to the
                                        // digits that format keeps.
                                        data_harmMax_H.Add(float.Parse(fTmp.ToString()));
                                    }
                                    // Pair n holds order n + 1, so nHarm 1 to 50 select n 0 to 49.
                                    // Both magnitude and angle are read on every pass, selected or
                                    // not, to keep the stream aligned with the layout.
                                    for(int n = 0;n < 50;n++)
                                    {
                                        fs2.Read(bF,0,4);
                                        fs2.Read(bAngle,0,4);
                                        // The pair index n and nHarm differ by one. For example,
                                        // nHarm 3 selects n = 2, whose magnitude sits 4 + 2 × 8 =
                                        // 20 bytes into the channel block. An nHarm above 50 never
                                        // matches in this loop.
                                        if(nt == nType && nHarm == (n+1))
                                        {
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bF,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bF,0) / dataAvgCommonListU[nt][nCntData[0]] * 100f;
                                            else if(nRF == 2)
                                            {
                                                // With nRF 2, order 1 is stored as exactly 100
                                                // without reading the reference list. Every other
                                                // order is divided by that list.
                                                if(n == 0)
                                                    fTmp = 100f;
                                                else
                                                    fTmp = BitConverter.ToSingle(bF,0) / dataAvg1HarmListU[nt][nCntData[0]] * 100f;
                                            }
                                            // After three stored Max values, the next Max value
                                            // reads reference index 3 and then leaves nCntData[0]
                                            // at 4. Under nRF 2 at order 1 the position still
                                            // advances, although no reference is read.
                                            nCntData[0]++;
                                            data_harmMax_H.Add(float.Parse(fTmp.ToString()));
                                            // Angles are stored as read and are never scaled by
                                            // nRF. The angle axis titles them in degrees.
                                            data_angle2_harmMax_H.Add(float.Parse(BitConverter.ToSingle(bAngle,0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa1000066)
                    {
                        // This is the current counterpart of 0xa1000065. It has the same 404-byte
                        // channel blocks, the same H list and counter, and the same fixed 100 for
                        // order 1 under nRF 2. Percentages use the current reference lists.
                        fs2.Read(bDateH,0,8);
                        long lSplit = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lSplit);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);
                        // This shares dt_harmMax_H and nCntData[0] with the voltage records of the
                        // same group, so both kinds feed one Max series.
                        if(dt_harmMax_H.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[0]])
                        {
                            // Current and voltage Max records both advance this one list and
                            // position. So if the file holds both kinds with the same time, the
                            // second one is compared with the following dtAvgCommonList entry.
                            dt_harmMax_H.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                if(bChlExit[nt])
                                {
                                    // Current records carry the leading float in every present
                                    // block as well, so the same 404-byte stride holds when
                                    // stepping past other channels.
                                    fs2.Read(bTmp,0,4);
                                    if(nt == nType && nHarm == 0)
                                    {
                                        // Percent scaling for current divides by
                                        // dataAvgCommonListI[nt] or dataAvg1HarmListI[nt] at
                                        // position nCntData[0]. For example, a reading of 0.5
                                        // against a reference of 5 is stored as 10.
                                        if(nRF == 0)
                                            fTmp = BitConverter.ToSingle(bTmp,0);
                                        else if(nRF == 1)
                                            fTmp = BitConverter.ToSingle(bTmp,0) / dataAvgCommonListI[nt][nCntData[0]] * 100f;
                                        else if(nRF == 2)
                                            fTmp = BitConverter.ToSingle(bTmp,0) / dataAvg1HarmListI[nt][nCntData[0]] * 100f;
                                        nCntData[0] += 1;
                                        data_harmMax_H.Add(float.Parse(fTmp.ToString()));
                                    }
                                    // Current blocks hold the same 50 pairs for orders 1 to 50.
                                    // Order 50 is the last pair, 4 + 49 × 8 = 396 bytes into the
                                    // block.
                                    for(int n = 0;n < 50;n++)
                                    {
                                        fs2.Read(bF,0,4);
                                        fs2.Read(bAngle,0,4);
                                        if(nt == nType && nHarm == (n+1))
                                        {
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bF,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bF,0) / dataAvgCommonListI[nt][nCntData[0]] * 100f;
                                            else if(nRF == 2)
                                            {
                                                // Only the magnitude is pinned to 100. The angle of
                                                // order 1 is still read from the file and stored
                                                // below.
                                                if(n == 0)
                                                    fTmp = 100f;
                                                else
                                                    fTmp = BitConverter.ToSingle(bF,0) / dataAvg1HarmListI[nt][nCntData[0]] * 100f;
                                            }
                                            nCntData[0]++;
                                            data_harmMax_H.Add(float.Parse(fTmp.ToString()));
                                            data_angle2_harmMax_H.Add(float.Parse(BitConverter.ToSingle(bAngle,0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa10000a5)
                    {
                        // This has the same 404-byte blocks as 0xa1000065, but results go to the L
                        // lists at position nCntData[1], which the chart draws as the Min line.
                        fs2.Read(bDateH,0,8);
                        long lBlockAve = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lBlockAve);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);
                        // The Min group keeps its own position, so its matches are counted
                        // separately from Max and Avg.
                        if(dt_harmMax_L.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[1]])
                        {
                            // The L count caps this group at dtAvgCommonList.Count kept records.
                            // The cap is independent of how many Max or Avg records were kept.
                            dt_harmMax_L.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                if(bChlExit[nt])
                                {
                                    // Min blocks carry the leading float as well, and it is kept
                                    // only for nHarm 0.
                                    fs2.Read(bTmp,0,4);
                                    if(nt == nType && nHarm == 0)
                                    {
                                        if(nRF == 0)
                                            fTmp = BitConverter.ToSingle(bTmp,0);
                                        else if(nRF == 1)
                                            fTmp = BitConverter.ToSingle(bTmp,0) / dataAvgCommonListU[nt][nCntData[1]] * 100f;
                                        else if(nRF == 2)
                                            fTmp = BitConverter.ToSingle(bTmp,0) / dataAvg1HarmListU[nt][nCntData[1]] * 100f;
                                        // Min values are scaled by the reference at the Min
                                        // group's own match position. For example, if Min has
                                        // stored five values and Max seven, this Min value divides
                                        // by reference index 5, while the next Max value uses
                                        // index 7.
                                        nCntData[1] += 1;
                                        data_harmMax_L.Add(float.Parse(fTmp.ToString()));
                                    }
                                    for(int n = 0;n < 50;n++)
                                    {
                                        fs2.Read(bF,0,4);
                                        fs2.Read(bAngle,0,4);
                                        if(nt == nType && nHarm == (n+1))
                                        {
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bF,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bF,0) / dataAvgCommonListU[nt][nCntData[1]] * 100f;
                                            else if(nRF == 2)
                                            {
                                                // For the Min group too, order 1 under nRF 2 is
                                                // stored as 100 in the L list.
                                                if(n == 0)
                                                    fTmp = 100f;
                                                else
                                                    fTmp = BitConverter.ToSingle(bF,0) / dataAvg1HarmListU[nt][nCntData[1]] * 100f;
                                            }
                                            nCntData[1]++;
                                            data_harmMax_L.Add(float.Parse(fTmp.ToString()));
                                            // Min angles go unscaled into data_angle2_harmMax_L,
                                            // one per Min value, and are later drawn in blue on
                                            // the angle axis.
                                            data_angle2_harmMax_L.Add(float.Parse(BitConverter.ToSingle(bAngle,0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa10000a6)
                    {
                        // This is the current version of the Min group's first-half record. It has
                        // the same layout and the same L list, with percentages taken from the
                        // current reference lists.
                        fs2.Read(bDateH,0,8);
                        long lBlockAve = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lBlockAve);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);
                        // This test uses the same L time list and the same position as the voltage
                        // Min records, so both kinds advance one shared Min match position.
                        if(dt_harmMax_L.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[1]])
                        {
                            dt_harmMax_L.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                if(bChlExit[nt])
                                {
                                    fs2.Read(bTmp,0,4);
                                    if(nt == nType && nHarm == 0)
                                    {
                                        // Min current values divide by dataAvgCommonListI or
                                        // dataAvg1HarmListI at nCntData[1]. For example, 1.2
                                        // against a reference of 40 is stored as 3.
                                        if(nRF == 0)
                                            fTmp = BitConverter.ToSingle(bTmp,0);
                                        else if(nRF == 1)
                                            fTmp = BitConverter.ToSingle(bTmp,0) / dataAvgCommonListI[nt][nCntData[1]] * 100f;
                                        else if(nRF == 2)
                                            fTmp = BitConverter.ToSingle(bTmp,0) / dataAvg1HarmListI[nt][nCntData[1]] * 100f;
                                        nCntData[1] += 1;
                                        data_harmMax_L.Add(float.Parse(fTmp.ToString()));
                                    }
                                    for(int n = 0;n < 50;n++)
                                    {
                                        fs2.Read(bF,0,4);
                                        fs2.Read(bAngle,0,4);
                                        if(nt == nType && nHarm == (n+1))
                                        {
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bF,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bF,0) / dataAvgCommonListI[nt][nCntData[1]] * 100f;
                                            else if(nRF == 2)
                                            {
                                                if(n == 0)
                                                    fTmp = 100f;
                                                else
                                                    fTmp = BitConverter.ToSingle(bF,0) / dataAvg1HarmListI[nt][nCntData[1]] * 100f;
                                            }
                                            nCntData[1]++;
                                            data_harmMax_L.Add(float.Parse(fTmp.ToString()));
                                            data_angle2_harmMax_L.Add(float.Parse(BitConverter.ToSingle(bAngle,0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa1000030)
                    {
                        fs2.Read(bDateH,0,8);
                        long lBlockAve = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lBlockAve);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);
                        // The Avg group keeps its own match position. A time can therefore be kept
                        // for Avg while the Max or Min records carrying that time were passed
                        // over.
                        if(dt_harmMax_I.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[2]])
                        {
                            dt_harmMax_I.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                if(bChlExit[nt])
                                {
                                    // As in the other first-half layouts, each present channel's
                                    // leading float is read before its 50 pairs, whichever group
                                    // the record feeds.
                                    fs2.Read(bTmp,0,4);
                                    if(nt == nType && nHarm == 0)
                                    {
                                        if(nRF == 0)
                                            fTmp = BitConverter.ToSingle(bTmp,0);
                                        else if(nRF == 1)
                                            fTmp = BitConverter.ToSingle(bTmp,0) / dataAvgCommonListU[nt][nCntData[2]] * 100f;
                                        else if(nRF == 2)
                                            fTmp = BitConverter.ToSingle(bTmp,0) / dataAvg1HarmListU[nt][nCntData[2]] * 100f;
                                        // nCntData[2] advances only in the Avg branches, so it
                                        // always equals the number of Avg values stored so far.
                                        nCntData[2] += 1;
                                        data_harmMax_I.Add(float.Parse(fTmp.ToString()));
                                    }
                                    for(int n = 0;n < 50;n++)
                                    {
                                        fs2.Read(bF,0,4);
                                        fs2.Read(bAngle,0,4);
                                        if(nt == nType && nHarm == (n+1))
                                        {
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bF,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bF,0) / dataAvgCommonListU[nt][nCntData[2]] * 100f;
                                            else if(nRF == 2)
                                            {
                                                // For the Avg group, order 1 under nRF 2 is also
                                                // stored as 100, with no lookup in
                                                // dataAvg1HarmListU.
                                                if(n == 0)
                                                    fTmp = 100f;
                                                else
                                                    fTmp = BitConverter.ToSingle(bF,0) / dataAvg1HarmListU[nt][nCntData[2]] * 100f;
                                            }
                                            nCntData[2]++;
                                            data_harmMax_I.Add(float.Parse(fTmp.ToString()));
                                            // Avg angles go to data_angle2_harmMax_I and are later
                                            // drawn in green on the angle axis.
                                            data_angle2_harmMax_I.Add(float.Parse(BitConverter.ToSingle(bAngle,0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa1000031)
                    {
                        fs2.Read(bDateH,0,8);
                        long lBlockAve = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lBlockAve);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);
                        // The record is kept only when its time equals dtAvgCommonList at
                        // nCntData[2]. On a mismatch the rest of the record is left unread, and
                        // the next pass seeks to the stored offset.
                        if(dt_harmMax_I.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[2]])
                        {
                            dt_harmMax_I.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                if(bChlExit[nt])
                                {
                                    fs2.Read(bTmp,0,4);
                                    if(nt == nType && nHarm == 0)
                                    {
                                        if(nRF == 0)
                                            fTmp = BitConverter.ToSingle(bTmp,0);
                                        else if(nRF == 1)
                                            fTmp = BitConverter.ToSingle(bTmp,0) / dataAvgCommonListI[nt][nCntData[2]] * 100f;
                                        else if(nRF == 2)
                                            fTmp = BitConverter.ToSingle(bTmp,0) / dataAvg1HarmListI[nt][nCntData[2]] * 100f;
                                        nCntData[2] += 1;
                                        data_harmMax_I.Add(float.Parse(fTmp.ToString()));
                                    }
                                    for(int n = 0;n < 50;n++)
                                    {
                                        fs2.Read(bF,0,4);
                                        fs2.Read(bAngle,0,4);
                                        if(nt == nType && nHarm == (n+1))
                                        {
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bF,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bF,0) / dataAvgCommonListI[nt][nCntData[2]] * 100f;
                                            else if(nRF == 2)
                                            {
                                                // For Avg current data, order 1 under nRF 2 is
                                                // stored as 100 without reading dataAvg1HarmListI.
                                                if(n == 0)
                                                    fTmp = 100f;
                                                else
                                                    fTmp = BitConverter.ToSingle(bF,0) / dataAvg1HarmListI[nt][nCntData[2]] * 100f;
                                            }
                                            nCntData[2]++;
                                            data_harmMax_I.Add(float.Parse(fTmp.ToString()));
                                            data_angle2_harmMax_I.Add(float.Parse(BitConverter.ToSingle(bAngle,0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa1000067)
                    {
                        // This holds the second half of the harmonic orders. Each channel block is
                        // 50 magnitude/angle pairs for orders 51 to 100, with no leading float,
                        // which makes 400 bytes per channel. nHarm 0 to 50 find nothing in these
                        // records.
                        fs2.Read(bDateH,0,8);
                        long lWeek = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lWeek);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);
                        // With nHarm 51 to 100, only these upper-order records store Max values.
                        // Matching first-half Max records still add their times to dt_harmMax_H
                        // without a value.
                        if(dt_harmMax_H.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[0]])
                        {
                            dt_harmMax_H.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                // No leading float is read in this layout, so each present channel
                                // takes exactly 400 bytes. With all four channels present, the
                                // data after the time is 1600 bytes.
                                if(bChlExit[nt])
                                {
                                    // n runs from 50 to 99, so nHarm 51 to 100 match through n +
                                    // 1.
                                    for(int n = 50;n < 100;n++)
                                    {
                                        fs2.Read(bF,0,4);
                                        fs2.Read(bAngle,0,4);
                                        // For example, with channels 0, 1 and 3 present, nType 3
                                        // and nHarm 60, the wanted block starts 800 bytes after
                                        // the time. Pair n = 59 sits (59 - 50) × 8 = 72 bytes into
                                        // that block.
                                        if(nt == nType && nHarm == (n+1))
                                        {
                                            // Order 1 is not in this block, so nRF 2 divides every
                                            // order by the reference, with no fixed 100.
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bF,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bF,0) / dataAvgCommonListU[nt][nCntData[0]] * 100f;
                                            else if(nRF == 2)
                                                fTmp = BitConverter.ToSingle(bF,0) / dataAvg1HarmListU[nt][nCntData[0]] * 100f;
                                            // This counter and these lists are shared with the
                                            // first-half Max records, so values from both halves
                                            // would sit in one series.
                                            nCntData[0]++;
                                            data_harmMax_H.Add(float.Parse(fTmp.ToString()));
                                            data_angle2_harmMax_H.Add(float.Parse(BitConverter.ToSingle(bAngle,0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa1000068)
                    {
                        // This is the current version of the upper-order Max record, with 400-byte
                        // channel blocks and percentages from the current reference lists.
                        fs2.Read(bDateH,0,8);
                        long lWeek = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lWeek);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);
                        if(dt_harmMax_H.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[0]])
                        {
                            dt_harmMax_H.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                if(bChlExit[nt])
                                {
                                    // The loop index starts at 50 for the orders 51 to 100, so
                                    // nHarm 51 selects the first pair of each block.
                                    for(int n = 50;n < 100;n++)
                                    {
                                        fs2.Read(bF,0,4);
                                        fs2.Read(bAngle,0,4);
                                        if(nt == nType && nHarm == (n+1))
                                        {
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bF,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bF,0) / dataAvgCommonListI[nt][nCntData[0]] * 100f;
                                            else if(nRF == 2)
                                                fTmp = BitConverter.ToSingle(bF,0) / dataAvg1HarmListI[nt][nCntData[0]] * 100f;
                                            nCntData[0]++;
                                            data_harmMax_H.Add(float.Parse(fTmp.ToString()));
                                            data_angle2_harmMax_H.Add(float.Parse(BitConverter.ToSingle(bAngle,0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa10000a7)
                    {
                        // This is the upper-order record of the Min group. It has 400-byte channel
                        // blocks, and results go to the L lists at nCntData[1].
                        fs2.Read(bDateH,0,8);
                        long lWeek = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lWeek);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);
                        // Upper-order Min records compare against dtAvgCommonList at nCntData[1],
                        // the same position the first-half Min records use.
                        if(dt_harmMax_L.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[1]])
                        {
                            dt_harmMax_L.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                if(bChlExit[nt])
                                {
                                    // For the orders 51 to 100 in the Min group, no value is
                                    // stored when nHarm is 50 or less, although the time has
                                    // already been appended.
                                    for(int n = 50;n < 100;n++)
                                    {
                                        fs2.Read(bF,0,4);
                                        fs2.Read(bAngle,0,4);
                                        if(nt == nType && nHarm == (n+1))
                                        {
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bF,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bF,0) / dataAvgCommonListU[nt][nCntData[1]] * 100f;
                                            else if(nRF == 2)
                                                fTmp = BitConverter.ToSingle(bF,0) / dataAvg1HarmListU[nt][nCntData[1]] * 100f;
                                            // This advances the Min position, which the next Min
                                            // record of either half then uses for its time test
                                            // and its reference index.
                                            nCntData[1]++;
                                            data_harmMax_L.Add(float.Parse(fTmp.ToString()));
                                            data_angle2_harmMax_L.Add(float.Parse(BitConverter.ToSingle(bAngle,0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa10000a8)
                    {
                        // This is the current version of the upper-order Min record, with the same
                        // layout and L list and the current reference lists.
                        fs2.Read(bDateH,0,8);
                        long lWeek = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lWeek);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);
                        // Upper-order current Min records share dt_harmMax_L and nCntData[1] with
                        // every other Min record kind.
                        if(dt_harmMax_L.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[1]])
                        {
                            dt_harmMax_L.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                if(bChlExit[nt])
                                {
                                    for(int n = 50;n < 100;n++)
                                    {
                                        fs2.Read(bF,0,4);
                                        fs2.Read(bAngle,0,4);
                                        if(nt == nType && nHarm == (n+1))
                                        {
                                            // Current references for the Min group's upper orders
                                            // are taken from dataAvgCommonListI or
                                            // dataAvg1HarmListI at index nCntData[1].
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bF,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bF,0) / dataAvgCommonListI[nt][nCntData[1]] * 100f;
                                            else if(nRF == 2)
                                                fTmp = BitConverter.ToSingle(bF,0) / dataAvg1HarmListI[nt][nCntData[1]] * 100f;
                                            nCntData[1]++;
                                            data_harmMax_L.Add(float.Parse(fTmp.ToString()));
                                            data_angle2_harmMax_L.Add(float.Parse(BitConverter.ToSingle(bAngle,0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa1000032)
                    {
                        fs2.Read(bDateH,0,8);
                        long lWeek = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lWeek);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);
                        // The time test uses the Avg position, so this record is compared with the
                        // same dtAvgCommonList entry a first-half Avg record would use.
                        if(dt_harmMax_I.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[2]])
                        {
                            dt_harmMax_I.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                if(bChlExit[nt])
                                {
                                    // For example, with channels 0 and 1 present and nType 1,
                                    // order 51 of channel 1 starts 400 bytes after the time.
                                    for(int n = 50;n < 100;n++)
                                    {
                                        fs2.Read(bF,0,4);
                                        fs2.Read(bAngle,0,4);
                                        if(nt == nType && nHarm == (n+1))
                                        {
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bF,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bF,0) / dataAvgCommonListU[nt][nCntData[2]] * 100f;
                                            else if(nRF == 2)
                                                fTmp = BitConverter.ToSingle(bF,0) / dataAvg1HarmListU[nt][nCntData[2]] * 100f;
                                            // This advances only the Avg position, whichever half
                                            // of the orders the value came from.
                                            nCntData[2]++;
                                            data_harmMax_I.Add(float.Parse(fTmp.ToString()));
                                            data_angle2_harmMax_I.Add(float.Parse(BitConverter.ToSingle(bAngle,0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa1000033)
                    {
                        fs2.Read(bDateH,0,8);
                        long lWeek = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lWeek);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);
                        if(dt_harmMax_I.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[2]])
                        {
                            dt_harmMax_I.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                if(bChlExit[nt])
                                {
                                    // Channel blocks are stepped through in channel order. A
                                    // present channel ahead of nType costs 400 bytes of reads
                                    // whose values are thrown away.
                                    for(int n = 50;n < 100;n++)
                                    {
                                        fs2.Read(bF,0,4);
                                        fs2.Read(bAngle,0,4);
                                        if(nt == nType && nHarm == (n+1))
                                        {
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bF,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bF,0) / dataAvgCommonListI[nt][nCntData[2]] * 100f;
                                            else if(nRF == 2)
                                                fTmp = BitConverter.ToSingle(bF,0) / dataAvg1HarmListI[nt][nCntData[2]] * 100f;
                                            nCntData[2]++;
                                            data_harmMax_I.Add(float.Parse(fTmp.ToString()));
                                            data_angle2_harmMax_I.Add(float.Parse(BitConverter.ToSingle(bAngle,0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa1000069)
                    {
                        // This holds interharmonic values. Each channel block is 50 plain floats
                        // with no angles, which makes 200 bytes. Unlike the harmonic records, the
                        // index is compared with nHarm directly, so nHarm 0 to 49 select entries 0
                        // to 49.
                        fs2.Read(bDateH,0,8);
                        long lWeek = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lWeek);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);
                        // Interharmonic Max records share dt_harmMax_H and nCntData[0] with the
                        // harmonic Max records.
                        if(dt_harmMax_H.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[0]])
                        {
                            dt_harmMax_H.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                if(bChlExit[nt])
                                {
                                    // For example, with channels 0 and 1 present and nType 1, the
                                    // wanted block starts 200 bytes after the time. nHarm 7 sits 7
                                    // × 4 = 28 bytes into it.
                                    for(int n = 0;n < 50;n++)
                                    {
                                        // Every entry is read whether or not it is wanted.
                                        // Skipping unwanted entries would leave the next channel's
                                        // block misaligned.
                                        fs2.Read(bTmp,0,4);
                                        // No angle is stored here, and nRF 2 has no fixed-100
                                        // case, so every entry is divided by the reference.
                                        if(nt == nType && nHarm == n)
                                        {
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bTmp,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvgCommonListU[nt][nCntData[0]] * 100f;
                                            else if(nRF == 2)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvg1HarmListU[nt][nCntData[0]] * 100f;
                                            // No angle list is touched here. For nVH 3 and 4 the
                                            // angle lists therefore stay empty, and the drawing
                                            // code builds no angle axis for those kinds.
                                            nCntData[0] += 1;
                                            data_harmMax_H.Add(float.Parse(fTmp.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa100006a)
                    {
                        // This is the current interharmonic record of the Max group, with 200-byte
                        // blocks and percentages from the current reference lists.
                        fs2.Read(bDateH,0,8);
                        long lWeek = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lWeek);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);
                        // The current interharmonic Max records compare against the same
                        // dtAvgCommonList position as every other Max record.
                        if(dt_harmMax_H.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[0]])
                        {
                            dt_harmMax_H.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                if(bChlExit[nt])
                                {
                                    // The block is 50 floats, entries 0 to 49, with no leading
                                    // value and no angles.
                                    for(int n = 0;n < 50;n++)
                                    {
                                        fs2.Read(bTmp,0,4);
                                        if(nt == nType && nHarm == n)
                                        {
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bTmp,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvgCommonListI[nt][nCntData[0]] * 100f;
                                            else if(nRF == 2)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvg1HarmListI[nt][nCntData[0]] * 100f;
                                            nCntData[0] += 1;
                                            data_harmMax_H.Add(float.Parse(fTmp.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa10000a9)
                    {
                        // This is the voltage interharmonic record of the Min group, with 200-byte
                        // blocks and results in the L lists at nCntData[1].
                        fs2.Read(bDateH,0,8);
                        long lWeek = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lWeek);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);
                        // The Min interharmonic records are tested against the Min group's
                        // position, independent of the Max and Avg positions.
                        if(dt_harmMax_L.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[1]])
                        {
                            dt_harmMax_L.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                if(bChlExit[nt])
                                {
                                    // Entry n answers nHarm n directly, so nHarm 0 here selects
                                    // the first float of the block rather than a leading value.
                                    for(int n = 0;n < 50;n++)
                                    {
                                        fs2.Read(bTmp,0,4);
                                        if(nt == nType && nHarm == n)
                                        {
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bTmp,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvgCommonListU[nt][nCntData[1]] * 100f;
                                            else if(nRF == 2)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvg1HarmListU[nt][nCntData[1]] * 100f;
                                            // This advances the shared Min position after the
                                            // value is scaled, as in every Min branch.
                                            nCntData[1] += 1;
                                            data_harmMax_L.Add(float.Parse(fTmp.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa10000aa)
                    {
                        // This is the current interharmonic record of the Min group, with the same
                        // layout and L list and the current reference lists.
                        fs2.Read(bDateH,0,8);
                        long lWeek = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lWeek);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);
                        // Current interharmonic Min records share dt_harmMax_L and nCntData[1]
                        // with all other Min kinds.
                        if(dt_harmMax_L.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[1]])
                        {
                            dt_harmMax_L.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                if(bChlExit[nt])
                                {
                                    for(int n = 0;n < 50;n++)
                                    {
                                        fs2.Read(bTmp,0,4);
                                        if(nt == nType && nHarm == n)
                                        {
                                            // These divide by dataAvgCommonListI or
                                            // dataAvg1HarmListI at nCntData[1].
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bTmp,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvgCommonListI[nt][nCntData[1]] * 100f;
                                            else if(nRF == 2)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvg1HarmListI[nt][nCntData[1]] * 100f;
                                            nCntData[1] += 1;
                                            data_harmMax_L.Add(float.Parse(fTmp.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa1000034)
                    {
                        fs2.Read(bDateH,0,8);
                        long lWeek = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lWeek);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);
                        // The Avg time list and position decide whether this record is kept.
                        if(dt_harmMax_I.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[2]])
                        {
                            dt_harmMax_I.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                if(bChlExit[nt])
                                {
                                    // The 50 floats per present channel are read in full, giving
                                    // 200 bytes per channel and 800 with all four present.
                                    for(int n = 0;n < 50;n++)
                                    {
                                        fs2.Read(bTmp,0,4);
                                        if(nt == nType && nHarm == n)
                                        {
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bTmp,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvgCommonListU[nt][nCntData[2]] * 100f;
                                            else if(nRF == 2)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvg1HarmListU[nt][nCntData[2]] * 100f;
                                            // This advances only the Avg match position.
                                            nCntData[2] += 1;
                                            data_harmMax_I.Add(float.Parse(fTmp.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa1000035)
                    {
                        fs2.Read(bDateH,0,8);
                        long lWeek = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lWeek);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);
                        // The record is kept only when its time equals dtAvgCommonList at the Avg
                        // position.
                        if(dt_harmMax_I.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[2]])
                        {
                            dt_harmMax_I.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                if(bChlExit[nt])
                                {
                                    for(int n = 0;n < 50;n++)
                                    {
                                        fs2.Read(bTmp,0,4);
                                        if(nt == nType && nHarm == n)
                                        {
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bTmp,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvgCommonListI[nt][nCntData[2]] * 100f;
                                            else if(nRF == 2)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvg1HarmListI[nt][nCntData[2]] * 100f;
                                            nCntData[2] += 1;
                                            data_harmMax_I.Add(float.Parse(fTmp.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa100006b)
                    {
                        // This holds the upper interharmonic entries, 50 to 99, matched by nHarm
                        // 50 to 99 directly. It has the same 200-byte blocks with no angles.
                        fs2.Read(bDateH,0,8);
                        long lWeek = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lWeek);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);
                        // Upper interharmonic Max records share the Max time list and position
                        // with every other Max kind.
                        if(dt_harmMax_H.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[0]])
                        {
                            dt_harmMax_H.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                if(bChlExit[nt])
                                {
                                    // The index starts at 50, so this block never answers nHarm
                                    // below 50.
                                    for(int n = 50;n < 100;n++)
                                    {
                                        // For example, nHarm 75 is n = 75, the 26th float, 25 × 4
                                        // = 100 bytes into the block.
                                        fs2.Read(bTmp,0,4);
                                        if(nt == nType && nHarm == n)
                                        {
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bTmp,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvgCommonListU[nt][nCntData[0]] * 100f;
                                            else if(nRF == 2)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvg1HarmListU[nt][nCntData[0]] * 100f;
                                            // This advances the Max position, which the next Max
                                            // record of any kind then uses.
                                            nCntData[0] += 1;
                                            data_harmMax_H.Add(float.Parse(fTmp.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa100006c)
                    {
                        // This is the current version of the upper interharmonic Max record, with
                        // 200-byte blocks and the current reference lists.
                        fs2.Read(bDateH,0,8);
                        long lWeek = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lWeek);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);
                        // The current upper interharmonic Max records are matched against the same
                        // Max position.
                        if(dt_harmMax_H.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[0]])
                        {
                            dt_harmMax_H.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                if(bChlExit[nt])
                                {
                                    for(int n = 50;n < 100;n++)
                                    {
                                        fs2.Read(bTmp,0,4);
                                        if(nt == nType && nHarm == n)
                                        {
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bTmp,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvgCommonListI[nt][nCntData[0]] * 100f;
                                            else if(nRF == 2)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvg1HarmListI[nt][nCntData[0]] * 100f;
                                            nCntData[0] += 1;
                                            data_harmMax_H.Add(float.Parse(fTmp.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa10000ab)
                    {
                        // This is the upper interharmonic record of the Min group, with 200-byte
                        // blocks and results in the L lists at nCntData[1].
                        fs2.Read(bDateH,0,8);
                        long lWeek = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lWeek);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);
                        // Upper interharmonic Min records use the Min time list and position.
                        if(dt_harmMax_L.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[1]])
                        {
                            dt_harmMax_L.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                if(bChlExit[nt])
                                {
                                    for(int n = 50;n < 100;n++)
                                    {
                                        fs2.Read(bTmp,0,4);
                                        if(nt == nType && nHarm == n)
                                        {
                                            // Voltage references at the Min position are used
                                            // here.
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bTmp,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvgCommonListU[nt][nCntData[1]] * 100f;
                                            else if(nRF == 2)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvg1HarmListU[nt][nCntData[1]] * 100f;
                                            nCntData[1] += 1;
                                            data_harmMax_L.Add(float.Parse(fTmp.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa10000ac)
                    {
                        // This is the current version of the upper interharmonic Min record, with
                        // the same layout and L list and the current reference lists.
                        fs2.Read(bDateH,0,8);
                        long lWeek = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lWeek);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);
                        // The current upper interharmonic Min records share the Min position.
                        if(dt_harmMax_L.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[1]])
                        {
                            dt_harmMax_L.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                if(bChlExit[nt])
                                {
                                    for(int n = 50;n < 100;n++)
                                    {
                                        fs2.Read(bTmp,0,4);
                                        if(nt == nType && nHarm == n)
                                        {
                                            // Current references at the Min position are used
                                            // here.
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bTmp,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvgCommonListI[nt][nCntData[1]] * 100f;
                                            else if(nRF == 2)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvg1HarmListI[nt][nCntData[1]] * 100f;
                                            nCntData[1] += 1;
                                            data_harmMax_L.Add(float.Parse(fTmp.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa1000036)
                    {
                        fs2.Read(bDateH,0,8);
                        long lWeek = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lWeek);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);
                        // The record is matched at the Avg position, like every other Avg kind.
                        if(dt_harmMax_I.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[2]])
                        {
                            dt_harmMax_I.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                if(bChlExit[nt])
                                {
                                    for(int n = 50;n < 100;n++)
                                    {
                                        fs2.Read(bTmp,0,4);
                                        if(nt == nType && nHarm == n)
                                        {
                                            // Voltage references at nCntData[2] are used here.
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bTmp,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvgCommonListU[nt][nCntData[2]] * 100f;
                                            else if(nRF == 2)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvg1HarmListU[nt][nCntData[2]] * 100f;
                                            nCntData[2] += 1;
                                            data_harmMax_I.Add(float.Parse(fTmp.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa1000037)
                    {
                        fs2.Read(bDateH,0,8);
                        long lWeek = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lWeek);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);
                        // The record is matched at the Avg position.
                        if(dt_harmMax_I.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[2]])
                        {
                            dt_harmMax_I.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                if(bChlExit[nt])
                                {
                                    for(int n = 50;n < 100;n++)
                                    {
                                        fs2.Read(bTmp,0,4);
                                        if(nt == nType && nHarm == n)
                                        {
                                            // Current references at nCntData[2] are used here.
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bTmp,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvgCommonListI[nt][nCntData[2]] * 100f;
                                            else if(nRF == 2)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvg1HarmListI[nt][nCntData[2]] * 100f;
                                            nCntData[2] += 1;
                                            data_harmMax_I.Add(float.Parse(fTmp.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa2000065)
                    {
                        // The 0xa2 flags decode exactly like their 0xa1 counterparts, except for
                        // one extra 32-bit word after the timestamp.
                        fs2.Read(bDateH,0,8);
                        long lSplit = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lSplit);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);

                        // This extra word is read before the time test and then overwritten by the
                        // first channel read. It only moves the stream to the start of the channel
                        // blocks.
                        fs2.Read(bTmp,0,4);
                        // With the extra word, a three-channel record of this kind is 12 + 8 + 4 +
                        // 1212 = 1236 bytes. The word is read before this test, so it has already
                        // been passed even when the record is not kept.
                        if(dt_harmMax_H.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[0]])
                        {
                            dt_harmMax_H.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                if(bChlExit[nt])
                                {
                                    // The first channel read reuses bTmp, so the extra word's
                                    // bytes are gone from this point on.
                                    fs2.Read(bTmp,0,4);
                                    if(nt == nType && nHarm == 0)
                                    {
                                        if(nRF == 0)
                                            fTmp = BitConverter.ToSingle(bTmp,0);
                                        else if(nRF == 1)
                                            fTmp = BitConverter.ToSingle(bTmp,0) / dataAvgCommonListU[nt][nCntData[0]] * 100f;
                                        else if(nRF == 2)
                                            fTmp = BitConverter.ToSingle(bTmp,0) / dataAvg1HarmListU[nt][nCntData[0]] * 100f;
                                        nCntData[0] += 1;
                                        data_harmMax_H.Add(float.Parse(fTmp.ToString()));
                                    }
                                    for(int n = 0;n < 50;n++)
                                    {
                                        fs2.Read(bF,0,4);
                                        fs2.Read(bAngle,0,4);
                                        // The pair-to-order rule is the same as in 0xa1000065:
                                        // pair n answers nHarm n + 1.
                                        if(nt == nType && nHarm == (n+1))
                                        {
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bF,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bF,0) / dataAvgCommonListU[nt][nCntData[0]] * 100f;
                                            else if(nRF == 2)
                                            {
                                                // In the 0xa2 voltage Max record too, order 1 under
                                                // nRF 2 is stored as 100, and its angle is taken
                                                // from the file.
                                                if(n == 0)
                                                    fTmp = 100f;
                                                else
                                                    fTmp = BitConverter.ToSingle(bF,0) / dataAvg1HarmListU[nt][nCntData[0]] * 100f;
                                            }
                                            nCntData[0]++;
                                            data_harmMax_H.Add(float.Parse(fTmp.ToString()));
                                            data_angle2_harmMax_H.Add(float.Parse(BitConverter.ToSingle(bAngle,0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa2000066)
                    {
                        // This is the 0xa2 form of 0xa1000066. The extra word comes after the
                        // time, then 404-byte current blocks feed the H lists.
                        fs2.Read(bDateH,0,8);
                        long lSplit = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lSplit);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);

                        // This steps over the 0xa2 extra word so that the first channel block
                        // starts where expected.
                        fs2.Read(bTmp,0,4);
                        // The H list and nCntData[0] are shared with the 0xa1 Max records, so
                        // records of both forms can feed one series.
                        if(dt_harmMax_H.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[0]])
                        {
                            dt_harmMax_H.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                if(bChlExit[nt])
                                {
                                    // Every present current block begins with its leading float,
                                    // here as in the 0xa1 form.
                                    fs2.Read(bTmp,0,4);
                                    if(nt == nType && nHarm == 0)
                                    {
                                        // Current references at nCntData[0] are used here.
                                        if(nRF == 0)
                                            fTmp = BitConverter.ToSingle(bTmp,0);
                                        else if(nRF == 1)
                                            fTmp = BitConverter.ToSingle(bTmp,0) / dataAvgCommonListI[nt][nCntData[0]] * 100f;
                                        else if(nRF == 2)
                                            fTmp = BitConverter.ToSingle(bTmp,0) / dataAvg1HarmListI[nt][nCntData[0]] * 100f;
                                        nCntData[0] += 1;
                                        data_harmMax_H.Add(float.Parse(fTmp.ToString()));
                                    }
                                    for(int n = 0;n < 50;n++)
                                    {
                                        fs2.Read(bF,0,4);
                                        fs2.Read(bAngle,0,4);
                                        if(nt == nType && nHarm == (n+1))
                                        {
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bF,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bF,0) / dataAvgCommonListI[nt][nCntData[0]] * 100f;
                                            else if(nRF == 2)
                                            {
                                                if(n == 0)
                                                    fTmp = 100f;
                                                else
                                                    fTmp = BitConverter.ToSingle(bF,0) / dataAvg1HarmListI[nt][nCntData[0]] * 100f;
                                            }
                                            nCntData[0]++;
                                            data_harmMax_H.Add(float.Parse(fTmp.ToString()));
                                            data_angle2_harmMax_H.Add(float.Parse(BitConverter.ToSingle(bAngle,0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa20000a5)
                    {
                        // This is the 0xa2 form of 0xa10000a5. The extra word comes after the
                        // time, then 404-byte voltage blocks feed the L lists.
                        fs2.Read(bDateH,0,8);
                        long lBlockAve = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lBlockAve);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);

                        // This steps over the 0xa2 extra word before the channel blocks.
                        fs2.Read(bTmp,0,4);
                        // The 0xa2 Min records share dt_harmMax_L and nCntData[1] with the 0xa1
                        // Min records.
                        if(dt_harmMax_L.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[1]])
                        {
                            dt_harmMax_L.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                if(bChlExit[nt])
                                {
                                    // The leading float is read for each present channel, as in
                                    // 0xa10000a5.
                                    fs2.Read(bTmp,0,4);
                                    if(nt == nType && nHarm == 0)
                                    {
                                        if(nRF == 0)
                                            fTmp = BitConverter.ToSingle(bTmp,0);
                                        else if(nRF == 1)
                                            fTmp = BitConverter.ToSingle(bTmp,0) / dataAvgCommonListU[nt][nCntData[1]] * 100f;
                                        else if(nRF == 2)
                                            fTmp = BitConverter.ToSingle(bTmp,0) / dataAvg1HarmListU[nt][nCntData[1]] * 100f;
                                        nCntData[1] += 1;
                                        data_harmMax_L.Add(float.Parse(fTmp.ToString()));
                                    }
                                    for(int n = 0;n < 50;n++)
                                    {
                                        fs2.Read(bF,0,4);
                                        fs2.Read(bAngle,0,4);
                                        if(nt == nType && nHarm == (n+1))
                                        {
                                            // Voltage references at the Min position are used
                                            // here, with order 1 under nRF 2 pinned to 100.
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bF,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bF,0) / dataAvgCommonListU[nt][nCntData[1]] * 100f;
                                            else if(nRF == 2)
                                            {
                                                if(n == 0)
                                                    fTmp = 100f;
                                                else
                                                    fTmp = BitConverter.ToSingle(bF,0) / dataAvg1HarmListU[nt][nCntData[1]] * 100f;
                                            }
                                            nCntData[1]++;
                                            data_harmMax_L.Add(float.Parse(fTmp.ToString()));
                                            data_angle2_harmMax_L.Add(float.Parse(BitConverter.ToSingle(bAngle,0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa20000a6)
                    {
                        // This is the 0xa2 form of 0xa10000a6. The extra word comes after the
                        // time, then 404-byte current blocks feed the L lists.
                        fs2.Read(bDateH,0,8);
                        long lBlockAve = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lBlockAve);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);

                        // This steps over the extra word for the current Min layout. It is read
                        // before the time test, so even an unmatched record has moved past it.
                        fs2.Read(bTmp,0,4);
                        if(dt_harmMax_L.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[1]])
                        {
                            dt_harmMax_L.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                if(bChlExit[nt])
                                {
                                    // The leading float of each present current block is read
                                    // here.
                                    fs2.Read(bTmp,0,4);
                                    if(nt == nType && nHarm == 0)
                                    {
                                        if(nRF == 0)
                                            fTmp = BitConverter.ToSingle(bTmp,0);
                                        else if(nRF == 1)
                                            fTmp = BitConverter.ToSingle(bTmp,0) / dataAvgCommonListI[nt][nCntData[1]] * 100f;
                                        else if(nRF == 2)
                                            fTmp = BitConverter.ToSingle(bTmp,0) / dataAvg1HarmListI[nt][nCntData[1]] * 100f;
                                        nCntData[1] += 1;
                                        data_harmMax_L.Add(float.Parse(fTmp.ToString()));
                                    }
                                    for(int n = 0;n < 50;n++)
                                    {
                                        fs2.Read(bF,0,4);
                                        fs2.Read(bAngle,0,4);
                                        if(nt == nType && nHarm == (n+1))
                                        {
                                            // Current references at nCntData[1] are used here.
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bF,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bF,0) / dataAvgCommonListI[nt][nCntData[1]] * 100f;
                                            else if(nRF == 2)
                                            {
                                                if(n == 0)
                                                    fTmp = 100f;
                                                else
                                                    fTmp = BitConverter.ToSingle(bF,0) / dataAvg1HarmListI[nt][nCntData[1]] * 100f;
                                            }
                                            nCntData[1]++;
                                            data_harmMax_L.Add(float.Parse(fTmp.ToString()));
                                            data_angle2_harmMax_L.Add(float.Parse(BitConverter.ToSingle(bAngle,0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa2000030)
                    {
                        fs2.Read(bDateH,0,8);
                        long lBlockAve = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lBlockAve);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);

                        // The extra word is read before the Avg time test.
                        fs2.Read(bTmp,0,4);
                        if(dt_harmMax_I.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[2]])
                        {
                            dt_harmMax_I.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                if(bChlExit[nt])
                                {
                                    // Each present channel's leading float is read before its 50
                                    // pairs.
                                    fs2.Read(bTmp,0,4);
                                    if(nt == nType && nHarm == 0)
                                    {
                                        if(nRF == 0)
                                            fTmp = BitConverter.ToSingle(bTmp,0);
                                        else if(nRF == 1)
                                            fTmp = BitConverter.ToSingle(bTmp,0) / dataAvgCommonListU[nt][nCntData[2]] * 100f;
                                        else if(nRF == 2)
                                            fTmp = BitConverter.ToSingle(bTmp,0) / dataAvg1HarmListU[nt][nCntData[2]] * 100f;
                                        nCntData[2] += 1;
                                        data_harmMax_I.Add(float.Parse(fTmp.ToString()));
                                    }
                                    for(int n = 0;n < 50;n++)
                                    {
                                        fs2.Read(bF,0,4);
                                        fs2.Read(bAngle,0,4);
                                        if(nt == nType && nHarm == (n+1))
                                        {
                                            // Voltage references at nCntData[2] are used here,
                                            // with order 1 under nRF 2 stored as 100.
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bF,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bF,0) / dataAvgCommonListU[nt][nCntData[2]] * 100f;
                                            else if(nRF == 2)
                                            {
                                                if(n == 0)
                                                    fTmp = 100f;
                                                else
                                                    fTmp = BitConverter.ToSingle(bF,0) / dataAvg1HarmListU[nt][nCntData[2]] * 100f;
                                            }
                                            nCntData[2]++;
                                            data_harmMax_I.Add(float.Parse(fTmp.ToString()));
                                            data_angle2_harmMax_I.Add(float.Parse(BitConverter.ToSingle(bAngle,0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa2000031)
                    {
                        fs2.Read(bDateH,0,8);
                        long lBlockAve = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lBlockAve);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);

                        // The extra word is stepped over before the time test.
                        fs2.Read(bTmp,0,4);
                        // The record is matched at the Avg position, shared with the 0xa1 Avg
                        // records.
                        if(dt_harmMax_I.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[2]])
                        {
                            dt_harmMax_I.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                if(bChlExit[nt])
                                {
                                    fs2.Read(bTmp,0,4);
                                    if(nt == nType && nHarm == 0)
                                    {
                                        // Current references at nCntData[2] are used here.
                                        if(nRF == 0)
                                            fTmp = BitConverter.ToSingle(bTmp,0);
                                        else if(nRF == 1)
                                            fTmp = BitConverter.ToSingle(bTmp,0) / dataAvgCommonListI[nt][nCntData[2]] * 100f;
                                        else if(nRF == 2)
                                            fTmp = BitConverter.ToSingle(bTmp,0) / dataAvg1HarmListI[nt][nCntData[2]] * 100f;
                                        nCntData[2] += 1;
                                        data_harmMax_I.Add(float.Parse(fTmp.ToString()));
                                    }
                                    for(int n = 0;n < 50;n++)
                                    {
                                        fs2.Read(bF,0,4);
                                        fs2.Read(bAngle,0,4);
                                        if(nt == nType && nHarm == (n+1))
                                        {
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bF,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bF,0) / dataAvgCommonListI[nt][nCntData[2]] * 100f;
                                            else if(nRF == 2)
                                            {
                                                if(n == 0)
                                                    fTmp = 100f;
                                                else
                                                    fTmp = BitConverter.ToSingle(bF,0) / dataAvg1HarmListI[nt][nCntData[2]] * 100f;
                                            }
                                            nCntData[2]++;
                                            data_harmMax_I.Add(float.Parse(fTmp.ToString()));
                                            data_angle2_harmMax_I.Add(float.Parse(BitConverter.ToSingle(bAngle,0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa2000067)
                    {
                        // This is the 0xa2 form of 0xa1000067. The extra word is followed by
                        // 400-byte blocks for orders 51 to 100, feeding the H lists.
                        fs2.Read(bDateH,0,8);
                        long lWeek = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lWeek);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);

                        // The extra word is followed by 400-byte blocks. For example, with two
                        // channels present the record is 12 + 8 + 4 + 800 = 824 bytes.
                        fs2.Read(bTmp,0,4);
                        // The H list and nCntData[0] are shared with every other Max kind.
                        if(dt_harmMax_H.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[0]])
                        {
                            dt_harmMax_H.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                if(bChlExit[nt])
                                {
                                    // Pair n answers nHarm n + 1 for n = 50 to 99, so only nHarm
                                    // 51 to 100 store values here.
                                    for(int n = 50;n < 100;n++)
                                    {
                                        fs2.Read(bF,0,4);
                                        fs2.Read(bAngle,0,4);
                                        if(nt == nType && nHarm == (n+1))
                                        {
                                            // Voltage references at nCntData[0] are used here,
                                            // with no fixed 100 under nRF 2.
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bF,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bF,0) / dataAvgCommonListU[nt][nCntData[0]] * 100f;
                                            else if(nRF == 2)
                                                fTmp = BitConverter.ToSingle(bF,0) / dataAvg1HarmListU[nt][nCntData[0]] * 100f;
                                            nCntData[0]++;
                                            data_harmMax_H.Add(float.Parse(fTmp.ToString()));
                                            data_angle2_harmMax_H.Add(float.Parse(BitConverter.ToSingle(bAngle,0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa2000068)
                    {
                        // This is the 0xa2 form of 0xa1000068. It has upper orders 51 to 100,
                        // current references and the H lists.
                        fs2.Read(bDateH,0,8);
                        long lWeek = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lWeek);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);

                        // The extra word is stepped over before the time test.
                        fs2.Read(bTmp,0,4);
                        // Matching uses the Max time list and position.
                        if(dt_harmMax_H.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[0]])
                        {
                            dt_harmMax_H.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                if(bChlExit[nt])
                                {
                                    // The 400-byte blocks hold orders 51 to 100.
                                    for(int n = 50;n < 100;n++)
                                    {
                                        fs2.Read(bF,0,4);
                                        fs2.Read(bAngle,0,4);
                                        if(nt == nType && nHarm == (n+1))
                                        {
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bF,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bF,0) / dataAvgCommonListI[nt][nCntData[0]] * 100f;
                                            else if(nRF == 2)
                                                fTmp = BitConverter.ToSingle(bF,0) / dataAvg1HarmListI[nt][nCntData[0]] * 100f;
                                            nCntData[0]++;
                                            data_harmMax_H.Add(float.Parse(fTmp.ToString()));
                                            data_angle2_harmMax_H.Add(float.Parse(BitConverter.ToSingle(bAngle,0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa20000a7)
                    {
                        // This is the 0xa2 form of 0xa10000a7. It has upper orders 51 to 100,
                        // voltage references and the L lists.
                        fs2.Read(bDateH,0,8);
                        long lWeek = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lWeek);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);

                        // The extra word is stepped over before the time test.
                        fs2.Read(bTmp,0,4);
                        // Matching uses the Min time list and position.
                        if(dt_harmMax_L.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[1]])
                        {
                            dt_harmMax_L.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                if(bChlExit[nt])
                                {
                                    // The 400-byte blocks hold orders 51 to 100, stored into the L
                                    // lists.
                                    for(int n = 50;n < 100;n++)
                                    {
                                        fs2.Read(bF,0,4);
                                        fs2.Read(bAngle,0,4);
                                        if(nt == nType && nHarm == (n+1))
                                        {
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bF,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bF,0) / dataAvgCommonListU[nt][nCntData[1]] * 100f;
                                            else if(nRF == 2)
                                                fTmp = BitConverter.ToSingle(bF,0) / dataAvg1HarmListU[nt][nCntData[1]] * 100f;
                                            nCntData[1]++;
                                            data_harmMax_L.Add(float.Parse(fTmp.ToString()));
                                            data_angle2_harmMax_L.Add(float.Parse(BitConverter.ToSingle(bAngle,0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa20000a8)
                    {
                        // This is the 0xa2 form of 0xa10000a8. It has upper orders 51 to 100,
                        // current references and the L lists.
                        fs2.Read(bDateH,0,8);
                        long lWeek = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lWeek);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);

                        // The extra word is stepped over before the time test.
                        fs2.Read(bTmp,0,4);
                        // Matching uses the Min time list and position.
                        if(dt_harmMax_L.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[1]])
                        {
                            dt_harmMax_L.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                if(bChlExit[nt])
                                {
                                    // The 400-byte current blocks hold orders 51 to 100.
                                    for(int n = 50;n < 100;n++)
                                    {
                                        fs2.Read(bF,0,4);
                                        fs2.Read(bAngle,0,4);
                                        if(nt == nType && nHarm == (n+1))
                                        {
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bF,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bF,0) / dataAvgCommonListI[nt][nCntData[1]] * 100f;
                                            else if(nRF == 2)
                                                fTmp = BitConverter.ToSingle(bF,0) / dataAvg1HarmListI[nt][nCntData[1]] * 100f;
                                            nCntData[1]++;
                                            data_harmMax_L.Add(float.Parse(fTmp.ToString()));
                                            data_angle2_harmMax_L.Add(float.Parse(BitConverter.ToSingle(bAngle,0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa2000032)
                    {
                        fs2.Read(bDateH,0,8);
                        long lWeek = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lWeek);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);

                        // The extra word is stepped over before the Avg time test.
                        fs2.Read(bTmp,0,4);
                        if(dt_harmMax_I.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[2]])
                        {
                            dt_harmMax_I.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                if(bChlExit[nt])
                                {
                                    // Pair n answers nHarm n + 1, so the Avg value comes only from
                                    // nHarm 51 to 100.
                                    for(int n = 50;n < 100;n++)
                                    {
                                        fs2.Read(bF,0,4);
                                        fs2.Read(bAngle,0,4);
                                        if(nt == nType && nHarm == (n+1))
                                        {
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bF,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bF,0) / dataAvgCommonListU[nt][nCntData[2]] * 100f;
                                            else if(nRF == 2)
                                                fTmp = BitConverter.ToSingle(bF,0) / dataAvg1HarmListU[nt][nCntData[2]] * 100f;
                                            nCntData[2]++;
                                            data_harmMax_I.Add(float.Parse(fTmp.ToString()));
                                            data_angle2_harmMax_I.Add(float.Parse(BitConverter.ToSingle(bAngle,0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa2000033)
                    {
                        fs2.Read(bDateH,0,8);
                        long lWeek = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lWeek);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);

                        // The extra word is stepped over before the Avg time test.
                        fs2.Read(bTmp,0,4);
                        if(dt_harmMax_I.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[2]])
                        {
                            dt_harmMax_I.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                if(bChlExit[nt])
                                {
                                    // The 400-byte current blocks hold orders 51 to 100.
                                    for(int n = 50;n < 100;n++)
                                    {
                                        fs2.Read(bF,0,4);
                                        fs2.Read(bAngle,0,4);
                                        if(nt == nType && nHarm == (n+1))
                                        {
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bF,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bF,0) / dataAvgCommonListI[nt][nCntData[2]] * 100f;
                                            else if(nRF == 2)
                                                fTmp = BitConverter.ToSingle(bF,0) / dataAvg1HarmListI[nt][nCntData[2]] * 100f;
                                            nCntData[2]++;
                                            data_harmMax_I.Add(float.Parse(fTmp.ToString()));
                                            data_angle2_harmMax_I.Add(float.Parse(BitConverter.ToSingle(bAngle,0).ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa2000069)
                    {
                        // This is the 0xa2 form of 0xa1000069. The extra word is followed by
                        // 200-byte interharmonic blocks, entries 0 to 49, feeding the H lists.
                        fs2.Read(bDateH,0,8);
                        long lWeek = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lWeek);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);

                        // The extra word is followed by 200-byte blocks. For example, with two
                        // channels present the record is 12 + 8 + 4 + 400 = 424 bytes.
                        fs2.Read(bTmp,0,4);
                        // Matching uses the Max time list and position.
                        if(dt_harmMax_H.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[0]])
                        {
                            dt_harmMax_H.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                if(bChlExit[nt])
                                {
                                    for(int n = 0;n < 50;n++)
                                    {
                                        // bTmp is reused for each entry after holding the extra
                                        // word, so only the current entry is ever in it.
                                        fs2.Read(bTmp,0,4);
                                        if(nt == nType && nHarm == n)
                                        {
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bTmp,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvgCommonListU[nt][nCntData[0]] * 100f;
                                            else if(nRF == 2)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvg1HarmListU[nt][nCntData[0]] * 100f;
                                            nCntData[0] += 1;
                                            data_harmMax_H.Add(float.Parse(fTmp.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa200006a)
                    {
                        // This is the 0xa2 form of 0xa100006a. It has interharmonic entries 0 to
                        // 49, current references and the H lists.
                        fs2.Read(bDateH,0,8);
                        long lWeek = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lWeek);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);

                        // The extra word is stepped over before the time test.
                        fs2.Read(bTmp,0,4);
                        // Matching uses the Max time list and position.
                        if(dt_harmMax_H.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[0]])
                        {
                            dt_harmMax_H.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                if(bChlExit[nt])
                                {
                                    // The current block has 50 floats, entries 0 to 49.
                                    for(int n = 0;n < 50;n++)
                                    {
                                        fs2.Read(bTmp,0,4);
                                        if(nt == nType && nHarm == n)
                                        {
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bTmp,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvgCommonListI[nt][nCntData[0]] * 100f;
                                            else if(nRF == 2)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvg1HarmListI[nt][nCntData[0]] * 100f;
                                            nCntData[0] += 1;
                                            data_harmMax_H.Add(float.Parse(fTmp.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa20000a9)
                    {
                        // This is the 0xa2 form of 0xa10000a9. It has interharmonic entries 0 to
                        // 49, voltage references and the L lists.
                        fs2.Read(bDateH,0,8);
                        long lWeek = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lWeek);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);

                        // The extra word is stepped over before the time test.
                        fs2.Read(bTmp,0,4);
                        // Matching uses the Min time list and position.
                        if(dt_harmMax_L.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[1]])
                        {
                            dt_harmMax_L.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                if(bChlExit[nt])
                                {
                                    // Entry n answers nHarm n, and results go to the L lists.
                                    for(int n = 0;n < 50;n++)
                                    {
                                        fs2.Read(bTmp,0,4);
                                        if(nt == nType && nHarm == n)
                                        {
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bTmp,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvgCommonListU[nt][nCntData[1]] * 100f;
                                            else if(nRF == 2)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvg1HarmListU[nt][nCntData[1]] * 100f;
                                            nCntData[1] += 1;
                                            data_harmMax_L.Add(float.Parse(fTmp.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa20000aa)
                    {
                        // This is the 0xa2 form of 0xa10000aa. It has interharmonic entries 0 to
                        // 49, current references and the L lists.
                        fs2.Read(bDateH,0,8);
                        long lWeek = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lWeek);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);

                        // The extra word is stepped over before the time test.
                        fs2.Read(bTmp,0,4);
                        // Matching uses the Min time list and position.
                        if(dt_harmMax_L.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[1]])
                        {
                            dt_harmMax_L.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                if(bChlExit[nt])
                                {
                                    // The current block has 50 floats, and results go to the L
                                    // lists.
                                    for(int n = 0;n < 50;n++)
                                    {
                                        fs2.Read(bTmp,0,4);
                                        if(nt == nType && nHarm == n)
                                        {
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bTmp,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvgCommonListI[nt][nCntData[1]] * 100f;
                                            else if(nRF == 2)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvg1HarmListI[nt][nCntData[1]] * 100f;
                                            nCntData[1] += 1;
                                            data_harmMax_L.Add(float.Parse(fTmp.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa2000034)
                    {
                        fs2.Read(bDateH,0,8);
                        long lWeek = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lWeek);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);

                        // The extra word is stepped over before the Avg time test.
                        fs2.Read(bTmp,0,4);
                        if(dt_harmMax_I.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[2]])
                        {
                            dt_harmMax_I.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                if(bChlExit[nt])
                                {
                                    for(int n = 0;n < 50;n++)
                                    {
                                        fs2.Read(bTmp,0,4);
                                        if(nt == nType && nHarm == n)
                                        {
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bTmp,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvgCommonListU[nt][nCntData[2]] * 100f;
                                            else if(nRF == 2)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvg1HarmListU[nt][nCntData[2]] * 100f;
                                            nCntData[2] += 1;
                                            data_harmMax_I.Add(float.Parse(fTmp.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa2000035)
                    {
                        fs2.Read(bDateH,0,8);
                        long lWeek = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lWeek);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);

                        // The extra word is stepped over before the Avg time test.
                        fs2.Read(bTmp,0,4);
                        if(dt_harmMax_I.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[2]])
                        {
                            dt_harmMax_I.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                if(bChlExit[nt])
                                {
                                    for(int n = 0;n < 50;n++)
                                    {
                                        fs2.Read(bTmp,0,4);
                                        if(nt == nType && nHarm == n)
                                        {
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bTmp,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvgCommonListI[nt][nCntData[2]] * 100f;
                                            else if(nRF == 2)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvg1HarmListI[nt][nCntData[2]] * 100f;
                                            nCntData[2] += 1;
                                            data_harmMax_I.Add(float.Parse(fTmp.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa200006b)
                    {
                        // This is the 0xa2 form of 0xa100006b. It has interharmonic entries 50 to
                        // 99, voltage references and the H lists.
                        fs2.Read(bDateH,0,8);
                        long lWeek = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lWeek);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);

                        // The extra word is stepped over before the time test.
                        fs2.Read(bTmp,0,4);
                        // Matching uses the Max time list and position.
                        if(dt_harmMax_H.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[0]])
                        {
                            dt_harmMax_H.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                if(bChlExit[nt])
                                {
                                    // The index starts at 50, so nHarm 50 to 99 match here.
                                    for(int n = 50;n < 100;n++)
                                    {
                                        fs2.Read(bTmp,0,4);
                                        if(nt == nType && nHarm == n)
                                        {
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bTmp,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvgCommonListU[nt][nCntData[0]] * 100f;
                                            else if(nRF == 2)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvg1HarmListU[nt][nCntData[0]] * 100f;
                                            nCntData[0] += 1;
                                            data_harmMax_H.Add(float.Parse(fTmp.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa200006c)
                    {
                        // This is the 0xa2 form of 0xa100006c. It has interharmonic entries 50 to
                        // 99, current references and the H lists.
                        fs2.Read(bDateH,0,8);
                        long lWeek = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lWeek);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);

                        // The extra word is stepped over before the time test.
                        fs2.Read(bTmp,0,4);
                        // Matching uses the Max time list and position.
                        if(dt_harmMax_H.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[0]])
                        {
                            dt_harmMax_H.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                if(bChlExit[nt])
                                {
                                    // The current block holds entries 50 to 99.
                                    for(int n = 50;n < 100;n++)
                                    {
                                        fs2.Read(bTmp,0,4);
                                        if(nt == nType && nHarm == n)
                                        {
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bTmp,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvgCommonListI[nt][nCntData[0]] * 100f;
                                            else if(nRF == 2)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvg1HarmListI[nt][nCntData[0]] * 100f;
                                            nCntData[0] += 1;
                                            data_harmMax_H.Add(float.Parse(fTmp.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa20000ab)
                    {
                        // This is the 0xa2 form of 0xa10000ab. It has interharmonic entries 50 to
                        // 99, voltage references and the L lists.
                        fs2.Read(bDateH,0,8);
                        long lWeek = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lWeek);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);

                        // The extra word is stepped over before the time test.
                        fs2.Read(bTmp,0,4);
                        // Matching uses the Min time list and position.
                        if(dt_harmMax_L.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[1]])
                        {
                            dt_harmMax_L.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                if(bChlExit[nt])
                                {
                                    // Entries 50 to 99 are stored into the L lists.
                                    for(int n = 50;n < 100;n++)
                                    {
                                        fs2.Read(bTmp,0,4);
                                        if(nt == nType && nHarm == n)
                                        {
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bTmp,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvgCommonListU[nt][nCntData[1]] * 100f;
                                            else if(nRF == 2)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvg1HarmListU[nt][nCntData[1]] * 100f;
                                            nCntData[1] += 1;
                                            data_harmMax_L.Add(float.Parse(fTmp.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa20000ac)
                    {
                        // This is the 0xa2 form of 0xa10000ac. It has interharmonic entries 50 to
                        // 99, current references and the L lists.
                        fs2.Read(bDateH,0,8);
                        long lWeek = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lWeek);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);

                        // The extra word is stepped over before the time test.
                        fs2.Read(bTmp,0,4);
                        // Matching uses the Min time list and position.
                        if(dt_harmMax_L.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[1]])
                        {
                            dt_harmMax_L.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                if(bChlExit[nt])
                                {
                                    // Current entries 50 to 99 are stored into the L lists.
                                    for(int n = 50;n < 100;n++)
                                    {
                                        fs2.Read(bTmp,0,4);
                                        if(nt == nType && nHarm == n)
                                        {
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bTmp,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvgCommonListI[nt][nCntData[1]] * 100f;
                                            else if(nRF == 2)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvg1HarmListI[nt][nCntData[1]] * 100f;
                                            nCntData[1] += 1;
                                            data_harmMax_L.Add(float.Parse(fTmp.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa2000036)
                    {
                        fs2.Read(bDateH,0,8);
                        long lWeek = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lWeek);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);

                        // The extra word is stepped over before the Avg time test.
                        fs2.Read(bTmp,0,4);
                        if(dt_harmMax_I.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[2]])
                        {
                            dt_harmMax_I.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                if(bChlExit[nt])
                                {
                                    for(int n = 50;n < 100;n++)
                                    {
                                        fs2.Read(bTmp,0,4);
                                        if(nt == nType && nHarm == n)
                                        {
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bTmp,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvgCommonListU[nt][nCntData[2]] * 100f;
                                            else if(nRF == 2)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvg1HarmListU[nt][nCntData[2]] * 100f;
                                            nCntData[2] += 1;
                                            data_harmMax_I.Add(float.Parse(fTmp.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(flag == 0xa2000037)
                    {
                        fs2.Read(bDateH,0,8);
                        long lWeek = BitConverter.ToInt64(bDateH,0);
                        dtDeal = dtDeal.AddMilliseconds(lWeek);
                        if(!Form_main.bSetTimezone)
                            dtDeal = dtDeal.ToLocalTime();
                        else
                            dtDeal = dtDeal.AddHours(Form_main.dTimeZone);

                        // The extra word is stepped over before the Avg time test.
                        fs2.Read(bTmp,0,4);
                        if(dt_harmMax_I.Count < dtAvgCommonList.Count && dtDeal == dtAvgCommonList[nCntData[2]])
                        {
                            dt_harmMax_I.Add(dtDeal);
                            for(int nt = 0;nt < 4;nt++)
                            {
                                if(bChlExit[nt])
                                {
                                    for(int n = 50;n < 100;n++)
                                    {
                                        fs2.Read(bTmp,0,4);
                                        if(nt == nType && nHarm == n)
                                        {
                                            if(nRF == 0)
                                                fTmp = BitConverter.ToSingle(bTmp,0);
                                            else if(nRF == 1)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvgCommonListI[nt][nCntData[2]] * 100f;
                                            else if(nRF == 2)
                                                fTmp = BitConverter.ToSingle(bTmp,0) / dataAvg1HarmListI[nt][nCntData[2]] * 100f;
                                            nCntData[2] += 1;
                                            data_harmMax_I.Add(float.Parse(fTmp.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            finally { if (fs2 != null) ((IDisposable)fs2).Dispose(); }

            // All three value lists are tested here. The code below indexes dt_harmMax_H[0] and
            // calls Max and Min on all three value lists, and Enumerable.Max and Min throw
            // InvalidOperationException on an empty list.
            if(data_harmMax_H.Count == 0 || data_harmMax_L.Count == 0 || data_harmMax_I.Count == 0)
            {
                // Hiding leaves any earlier series in place behind the hidden chart, because the
                // clearing happens only further down.
                lightningChartUltimate1.Visible = false;
                // Returning here skips BeginUpdate and every axis change. yMaxInitial, yMinInitial
                // and pCenter keep the values from the last call that drew a plot.
                return;
            }

            // The chart is made visible before the rebuild, so a chart hidden by an earlier empty
            // result comes back once data is found.
            lightningChartUltimate1.Visible = true;
            // BeginUpdate holds back redrawing until EndUpdate near the end. This method has no
            // return between the two calls.
            lightningChartUltimate1.BeginUpdate();
            // The Y axes and both series collections are emptied so no earlier plot remains. The X
            // axis is reused rather than recreated, so XAxes[0] must already exist.
            lightningChartUltimate1.ViewXY.YAxes.Clear();
            // Both series collections are emptied, although this method adds only sample data
            // series.
            lightningChartUltimate1.ViewXY.SampleDataSeries.Clear();
            lightningChartUltimate1.ViewXY.PointLineSeries.Clear();
            //先添加X轴
            int nDataCnt = dt_harmMax_H.Count();
            // XAxes[0] is taken as it is. The settings below overwrite the matching properties,
            // and anything else configured on it stays.
            AxisX axisNew = lightningChartUltimate1.ViewXY.XAxes[0];
            // With a DateTime value type, axis positions count from DateOriginYear, which is why
            // every time below goes through DateTimeToAxisValue.
            axisNew.ValueType = AxisValueType.DateTime;
            // Automatic label formatting is turned off so that LabelsTimeFormat below decides the
            // labels.
            axisNew.AutoFormatLabels = false;
            // The embedded newline puts the date part and the time part of each label on separate
            // rows.
            axisNew.LabelsTimeFormat = "yyyy/MM/dd\nHH:mm:ss";
            // Axis values are counted from this origin year. It is set from the first kept time
            // before any DateTimeToAxisValue call.
            axisNew.DateOriginYear = dt_harmMax_H[0].Year;
            axisNew.Title.Visible = false;
            axisNew.LabelsColor = Color.Black;
            axisNew.MajorGrid.Color = Color.DarkGray;
            axisNew.MajorGrid.Pattern = LinePattern.Dot;
            axisNew.LabelsFont = new Font(new FontFamily("Arial"),(float)9.5,FontStyle.Regular);
            // This span from the first to the last kept H time is replaced by xMin to xMax near
            // the end.
            axisNew.Minimum = axisNew.DateTimeToAxisValue(dt_harmMax_H[0]);
            // nDataCnt is at least 1 here, because a value is stored only inside a branch that has
            // already added its time to dt_harmMax_H. With a single time, minimum and maximum are
            // equal until xMin and xMax replace them.
            axisNew.Maximum = axisNew.DateTimeToAxisValue(dt_harmMax_H[nDataCnt - 1]);
            axisNew.ScrollMode = XAxisScrollMode.None;
            lightningChartUltimate1.ViewXY.AxisLayout.YAxesLayout = YAxesLayout.Layered;
            //新添加一个Y轴来显示谐波数据集
            AxisY axisNewData = new AxisY(lightningChartUltimate1.ViewXY);
            // At nHarm 0, harmonic data is titled as THD in percent whatever nRF is. In all other
            // cases nRF 0 gives V or A, and any other nRF gives %.
            if(nHarm == 0)
            {
                if(nVH == 1)
                    axisNewData.Title.Text = "UTHD(%)";
                else if(nVH == 2)
                    axisNewData.Title.Text = "ITHD(%)";
                else if(nVH == 3)
                {
                    // At nHarm 0, interharmonic data comes from entry 0 of each block, so it keeps
                    // the interharmonic title in V or %.
                    if(nRF == 0)
                        axisNewData.Title.Text = "U interharm(V)";
                    else
                        axisNewData.Title.Text = "U interharm(%)";
                }
                else if(nVH == 4)
                {
                    if(nRF == 0)
                        axisNewData.Title.Text = "I interharm(A)";
                    else
                        axisNewData.Title.Text = "I interharm(%)";
                }
            }
            else
            {
                // Above nHarm 0, the unit follows nRF for every kind: V or A when raw, %
                // otherwise.
                if(nVH == 1)
                {
                    if(nRF == 0)
                        axisNewData.Title.Text = "U harm(V)";
                    else
                        axisNewData.Title.Text = "U harm(%)";
                }
                else if(nVH == 2)
                {
                    if(nRF == 0)
                        axisNewData.Title.Text = "I harm(A)";
                    else
                        axisNewData.Title.Text = "I harm(%)";
                }
                else if(nVH == 3)
                {
                    if(nRF == 0)
                        axisNewData.Title.Text = "U interharm(V)";
                    else
                        axisNewData.Title.Text = "U interharm(%)";
                }
                else if(nVH == 4)
                {
                    if(nRF == 0)
                        axisNewData.Title.Text = "I interharm(A)";
                    else
                        axisNewData.Title.Text = "I interharm(%)";
                }
            }
            axisNewData.Title.Font = new Font(new FontFamily("Times"),10,FontStyle.Bold);
            axisNewData.Title.Shadow.Style = TextShadowStyle.Off;
            axisNewData.Title.Color = Color.Black;
            axisNewData.LabelsColor = Color.Black;
            axisNewData.MajorGrid.Color = Color.DarkGray;
            axisNewData.MajorGrid.Pattern = LinePattern.Dot;
            axisNewData.LabelsFont = new Font(new FontFamily("Arial"),(float)9.5,FontStyle.Regular);
            // These run for all three lists even when flagMinMax leaves some of them undrawn. Max
            // and Min throw on an empty list.
            float fMaxDataH = data_harmMax_H.Max();
            float fMaxDataL = data_harmMax_L.Max();
            float fMaxDataI = data_harmMax_I.Max();
            float fMinDataH = data_harmMax_H.Min();
            float fMinDataL = data_harmMax_L.Min();
            float fMinDataI = data_harmMax_I.Min();
            // Both results start at 0, so a flagMinMax with none of the three bits set leads to
            // the all-zero case below.
            float fResultH = 0;
            float fResultL = 0;
            // Bits 0x100, 0x10 and 0x1 pick Max, Min and Avg. The tests run from three bits down
            // to one because a mask such as 0x110 also matches when all three bits are set, so
            // reordering them would scale the axis to fewer series than are drawn. If none of the
            // bits are set, both results stay 0 and the axis gets the ±0.1 range below.
            if((flagMinMax & 0x111) == 0x111)
            {
                // For example, with maxima H 5, L 4 and I 3 and minima 2, 0.5 and 1, the result is
                // 0.5 to 5. The spread of 4.5 is not small, so the padded range is -1.75 to 7.25.
                fResultH = Math.Max(Math.Max(fMaxDataH,fMaxDataL),fMaxDataI);
                fResultL = Math.Min(Math.Min(fMinDataH,fMinDataL),fMinDataI);
            }
            else if((flagMinMax & 0x110) == 0x110)
            {
                // Only the Max and Min groups set the scale here. For example, an Avg value of 50
                // has no effect when the bit for 0x1 is clear.
                fResultH = Math.Max(fMaxDataH,fMaxDataL);
                fResultL = Math.Min(fMinDataH,fMinDataL);
            }
            else if((flagMinMax & 0x101) == 0x101)
            {
                // Only the Max and Avg groups set the scale here.
                fResultH = Math.Max(fMaxDataH,fMaxDataI);
                fResultL = Math.Min(fMinDataH,fMinDataI);
            }
            else if((flagMinMax & 0x11) == 0x11)
            {
                // Only the Min and Avg groups set the scale here, even if the undrawn Max values
                // are larger.
                fResultH = Math.Max(fMaxDataL,fMaxDataI);
                fResultL = Math.Min(fMinDataL,fMinDataI);
            }
            else if((flagMinMax & 0x100) == 0x100)
            {
                // Only the Max group sets the scale here.
                fResultH = fMaxDataH;
                fResultL = fMinDataH;
            }
            else if((flagMinMax & 0x10) == 0x10)
            {
                fResultH = fMaxDataL;
                fResultL = fMinDataL;
            }
            else if((flagMinMax & 0x1) == 0x1)
            {
                fResultH = fMaxDataI;
                fResultL = fMinDataI;
            }

            // There are three padding rules. All-zero data gets ±0.1. A spread under 5% of the
            // mean's magnitude is padded by 10% of the larger magnitude. Any other spread gets
            // half the spread added on each side. For example, 229 to 231 has a spread of 2, which
            // is below 11.5 (5% of 230), so a padding of 23.1 gives 205.9 to 254.1.
            if(fResultL == 0 && fResultH == 0)
            {
                // This happens only when both chosen results are exactly 0, such as an all-zero
                // selection or no selection bit at all.
                axisNewData.SetRange(-0.1,0.1);
            }
            else if((Math.Abs(fResultH - fResultL)) < Math.Abs((fResultH + fResultL) / 2f) * 0.05)
            {
                // Equal non-zero results also land here. For example, 5 and 5 give a spread of 0
                // below 0.25 and a padding of 0.5, so the range is 4.5 to 5.5. Results of 1 and -1
                // have a mean of 0 and fall through to the next case.
                axisNewData.SetRange(fResultL - (Math.Max(Math.Abs(fResultH),Math.Abs(fResultL)) * 0.1),fResultH + (Math.Max(Math.Abs(fResultH),Math.Abs(fResultL)) * 0.1));
            }
            else
            {
                // For example, values 0 to 4 have a spread of 4, so 2 is added on each side,
                // giving -2 to 6.
                axisNewData.SetRange(fResultL - (fResultH - fResultL)/2,fResultH + (fResultH - fResultL)/2);
            }
            // This is the first axis added after the clear, so it is YAxes[0], which the pCenter
            // calculation at the end reads.
            lightningChartUltimate1.ViewXY.YAxes.Add(axisNewData);

            // The padded range is stored before zoomFactorY is applied, so these fields hold the
            // unzoomed bounds.
            yMaxInitial = axisNewData.Maximum;
            // Together with yMaxInitial, this stores the padded value range before zoom. It is the
            // base that any later zoom of this axis works from.
            yMinInitial = axisNewData.Minimum;
            // The handler is subscribed after the padded SetRange and before the zoomed one just
            // below.
            axisNewData.RangeChanged += new AxisBase.RangeChangedEventHandler(yAxis1_RangeChanged);

            // Zoom keeps the centre and scales the half-width. For example, a range of 0 to 10
            // with zoomFactorY 1.5 becomes -2.5 to 12.5, and a factor of 1 leaves the padded range
            // unchanged.
            double yRangeCenter = (yMaxInitial + yMinInitial) / 2;
            double yRangeHalf = (1 * (yMaxInitial - yMinInitial)) / 2;
            double yAxisMin = yRangeCenter - yRangeHalf * zoomFactorY;
            double yAxisMax = yRangeCenter + yRangeHalf * zoomFactorY;
            // A factor below 1 narrows the range. For example, 0.5 turns 0 to 10 into 2.5 to 7.5.
            axisNewData.SetRange(yAxisMin,yAxisMax);

            // The harmonic kinds get a value axis and an angle axis. The interharmonic kinds get
            // only the value axis, since their records store no angles.
            if(nVH == 1 || nVH == 2)
            {
                // Each set bit adds one series, in the order Max, Min, Avg, followed by the angle
                // series in the same order.
                if((flagMinMax & 0x100) == 0x100)
                {

                    // Every series shares the single X axis. The value series are bound to the
                    // value Y axis created above.
                    SampleDataSeries sampleDataMaxH = new SampleDataSeries(lightningChartUltimate1.ViewXY, axisNew, axisNewData);
                    // Only the line is drawn, with no point markers, two pixels wide in the
                    // group's colour.
                    sampleDataMaxH.PointsVisible = false;
                    sampleDataMaxH.LineStyle.Color = Color.Red;
                    sampleDataMaxH.LineStyle.Width = 2;
                    sampleDataMaxH.Title.Visible = false;
                    sampleDataMaxH.Title.Text = "Harmonic Max";
                    sampleDataMaxH.Title.Color = sampleDataMaxH.LineStyle.Color;
                    // The title is hidden on the plot, but the series still appears in the legend
                    // box under its title text and colour.
                    sampleDataMaxH.ShowInLegendBox = true;
                    sampleDataMaxH.MouseInteraction = false;
                    sampleDataMaxH.MouseHighlight = MouseOverHighlight.None;
                    sampleDataMaxH.LimitYToStackSegment = true;
                    // Samples are handed over as single-precision floats, matching the float lists
                    // built during the read.
                    sampleDataMaxH.SampleFormat = SampleFormat.SingleFloat;
                    // ToArray hands the chart its own array, so the local lists are not tied to
                    // the series.
                    sampleDataMaxH.SamplesSingle = data_harmMax_H.ToArray();
                    // The first sample sits at the first kept Max time, which is also the axis
                    // minimum set earlier, so before xMin and xMax are applied the series starts
                    // at the left edge.
                    sampleDataMaxH.FirstSampleTimeStamp = (double)axisNew.DateTimeToAxisValue(dt_harmMax_H[0]);
                    if(dt_harmMax_H.Count > 1)
                    {
                        // The spacing is taken from the first two times only, and every point is
                        // drawn at that even step. A 600 s gap gives 1/600 ≈ 0.00167 Hz. With a
                        // single point the series keeps its default frequency. Two equal times
                        // would give a zero interval and an infinite frequency.
                        sampleDataMaxH.SamplingFrequency = 1f/((dt_harmMax_H[1] - dt_harmMax_H[0]).TotalSeconds);
                    }
                    // SampleDataSeries was cleared above, so after this call the collection holds
                    // only the series added here.
                    lightningChartUltimate1.ViewXY.SampleDataSeries.Add(sampleDataMaxH);
                }

                if((flagMinMax & 0x10) == 0x10)
                {

                    // The Min series shares the X axis and the value axis with the Max series, so
                    // the two are drawn to one scale.
                    SampleDataSeries sampleDataMinL = new SampleDataSeries(lightningChartUltimate1.ViewXY, axisNew, axisNewData);
                    sampleDataMinL.PointsVisible = false;
                    sampleDataMinL.LineStyle.Color = Color.Blue;
                    sampleDataMinL.LineStyle.Width = 2;
                    sampleDataMinL.Title.Visible = false;
                    sampleDataMinL.Title.Text = "Harmonic Min";
                    sampleDataMinL.Title.Color = sampleDataMinL.LineStyle.Color;
                    sampleDataMinL.ShowInLegendBox = true;
                    sampleDataMinL.MouseInteraction = false;
                    sampleDataMinL.MouseHighlight = MouseOverHighlight.None;
                    sampleDataMinL.LimitYToStackSegment = true;
                    sampleDataMinL.SampleFormat = SampleFormat.SingleFloat;
                    // The Min samples come from data_harmMax_L, whose length can differ from the
                    // Max list when the groups matched different numbers of records.
                    sampleDataMinL.SamplesSingle = data_harmMax_L.ToArray();
                    // The Min series also starts at the first Max time and steps at the Max
                    // spacing.
                    sampleDataMinL.FirstSampleTimeStamp = (double)axisNew.DateTimeToAxisValue(dt_harmMax_H[0]);
                    if(dt_harmMax_H.Count > 1)
                    {
                        sampleDataMinL.SamplingFrequency = 1f/((dt_harmMax_H[1] - dt_harmMax_H[0]).TotalSeconds);
                    }
                    lightningChartUltimate1.ViewXY.SampleDataSeries.Add(sampleDataMinL);
                }

                if((flagMinMax & 0x1) == 0x1)
                {

                    // The Avg series also shares the value axis, in green.
                    SampleDataSeries sampleDataAvgI = new SampleDataSeries(lightningChartUltimate1.ViewXY, axisNew, axisNewData);
                    sampleDataAvgI.PointsVisible = false;
                    sampleDataAvgI.LineStyle.Color = Color.Green;
                    sampleDataAvgI.LineStyle.Width = 2;
                    sampleDataAvgI.Title.Visible = false;
                    sampleDataAvgI.Title.Text = "Harmonic Avg";
                    sampleDataAvgI.Title.Color = sampleDataAvgI.LineStyle.Color;
                    sampleDataAvgI.ShowInLegendBox = true;
                    sampleDataAvgI.MouseInteraction = false;
                    sampleDataAvgI.MouseHighlight = MouseOverHighlight.None;
                    sampleDataAvgI.LimitYToStackSegment = true;
                    sampleDataAvgI.SampleFormat = SampleFormat.SingleFloat;
                    // The Avg samples come from data_harmMax_I.
                    sampleDataAvgI.SamplesSingle = data_harmMax_I.ToArray();
                    // The Avg series also starts at the first Max time and steps at the Max
                    // spacing.
                    sampleDataAvgI.FirstSampleTimeStamp = (double)axisNew.DateTimeToAxisValue(dt_harmMax_H[0]);
                    if(dt_harmMax_H.Count > 1)
                    {
                        sampleDataAvgI.SamplingFrequency = 1f/((dt_harmMax_H[1] - dt_harmMax_H[0]).TotalSeconds);
                    }
                    lightningChartUltimate1.ViewXY.SampleDataSeries.Add(sampleDataAvgI);
                }

                // This is skipped at nHarm 0 because the leading value carries no angle, and the
                // angle lists would be empty for the Max and Min calls below.
                if(nHarm > 0)
                {
                    // A new angle axis is created on every call with nHarm above 0, after the
                    // earlier Y axes were cleared.
                    AxisY axisNewAngle = new AxisY(lightningChartUltimate1.ViewXY);
                    axisNewAngle.Title.Font = new Font(new FontFamily("Times"),10,FontStyle.Bold);
                    axisNewAngle.Title.Shadow.Style = TextShadowStyle.Off;
                    axisNewAngle.Title.Text = "Angle(°)";
                    axisNewAngle.Title.Color = Color.Black;
                    axisNewAngle.LabelsColor = Color.Black;
                    axisNewAngle.MajorGrid.Color = Color.DarkGray;
                    axisNewAngle.MajorGrid.Pattern = LinePattern.Dot;
                    axisNewAngle.LabelsFont = new Font(new FontFamily("Arial"),(float)9.5,FontStyle.Regular);
                    // The angle lists are filled in the same statements as the values for every
                    // harmonic record with nHarm 1 to 100. For harmonic data they are non-empty
                    // whenever the value lists are.
                    float fAngle2_MaxDataH = data_angle2_harmMax_H.Max();
                    // These Max and Min calls need every angle list to be non-empty, which holds
                    // when each group stored at least one harmonic value.
                    float fAngle2_MaxDataL = data_angle2_harmMax_L.Max();
                    float fAngle2_MaxDataI = data_angle2_harmMax_I.Max();
                    float fAngle2_MinDataH = data_angle2_harmMax_H.Min();
                    float fAngle2_MinDataL = data_angle2_harmMax_L.Min();
                    float fAngle2_MinDataI = data_angle2_harmMax_I.Min();
                    float fAngle2_ResultH = 0;
                    float fAngle2_ResultL = 0;
                    // The same bit selection as for the value axis, so the angle scale covers the
                    // same series that are drawn.
                    if((flagMinMax & 0x111) == 0x111)
                    {
                        // For example, angle maxima of 120, 90 and 60 and minima of -30, -60 and
                        // -90 give -90 to 120. The spread of 210 is not small, so the padded range
                        // is -195 to 225.
                        fAngle2_ResultH = Math.Max(Math.Max(fAngle2_MaxDataH,fAngle2_MaxDataL),fAngle2_MaxDataI);
                        fAngle2_ResultL = Math.Min(Math.Min(fAngle2_MinDataH,fAngle2_MinDataL),fAngle2_MinDataI);
                    }
                    else if((flagMinMax & 0x110) == 0x110)
                    {
                        fAngle2_ResultH = Math.Max(fAngle2_MaxDataH,fAngle2_MaxDataL);
                        fAngle2_ResultL = Math.Min(fAngle2_MinDataH,fAngle2_MinDataL);
                    }
                    else if((flagMinMax & 0x101) == 0x101)
                    {
                        fAngle2_ResultH = Math.Max(fAngle2_MaxDataH,fAngle2_MaxDataI);
                        fAngle2_ResultL = Math.Min(fAngle2_MinDataH,fAngle2_MinDataI);
                    }
                    else if((flagMinMax & 0x11) == 0x11)
                    {
                        fAngle2_ResultH = Math.Max(fAngle2_MaxDataL,fAngle2_MaxDataI);
                        fAngle2_ResultL = Math.Min(fAngle2_MinDataL,fAngle2_MinDataI);
                    }
                    else if((flagMinMax & 0x100) == 0x100)
                    {
                        fAngle2_ResultH = fAngle2_MaxDataH;
                        fAngle2_ResultL = fAngle2_MinDataH;
                    }
                    else if((flagMinMax & 0x10) == 0x10)
                    {
                        fAngle2_ResultH = fAngle2_MaxDataL;
                        fAngle2_ResultL = fAngle2_MinDataL;
                    }
                    else if((flagMinMax & 0x1) == 0x1)
                    {
                        fAngle2_ResultH = fAngle2_MaxDataI;
                        fAngle2_ResultL = fAngle2_MinDataI;
                    }
                    // The same padding rules as the value axis. For example, angles from -180 to
                    // 180 have a spread of 360 and become -360 to 360.
                    if(fAngle2_ResultL == 0 && fAngle2_ResultH == 0)
                    {
                        axisNewAngle.SetRange(-0.1,0.1);
                    }
                    else if((Math.Abs(fAngle2_ResultH - fAngle2_ResultL)) < Math.Abs((fAngle2_ResultH + fAngle2_ResultL) / 2f) * 0.05)
                    {
                        // For example, angles from 30 to 31 give a spread of 1, below 5 percent of
                        // 30.5, which is 1.525. A padding of 3.1 then gives 26.9 to 34.1.
                        axisNewAngle.SetRange(fAngle2_ResultL - (Math.Max(Math.Abs(fAngle2_ResultH),Math.Abs(fAngle2_ResultL)) * 0.1),fAngle2_ResultH + (Math.Max(Math.Abs(fAngle2_ResultH),Math.Abs(fAngle2_ResultL)) * 0.1));
                    }
                    else
                    {
                        axisNewAngle.SetRange(fAngle2_ResultL - (fAngle2_ResultH - fAngle2_ResultL)/2,fAngle2_ResultH + (fAngle2_ResultH - fAngle2_ResultL)/2);
                    }
                    // Added second, this becomes YAxes[1], so the pCenter calculation still reads
                    // the value axis.
                    lightningChartUltimate1.ViewXY.YAxes.Add(axisNewAngle);
                    // The angle range is not saved in yMaxInitial or yMinInitial, and no
                    // RangeChanged handler is attached to this axis. Only the zoom factor is
                    // applied here.
                    double dAngle2_MaxH = axisNewAngle.Maximum;
                    // The angle zoom starts from the padded range just set, using the same
                    // zoomFactorY as the value axis, so both axes widen or narrow by the same
                    // factor.
                    double dAngle2_MinL = axisNewAngle.Minimum;

                    yRangeCenter = (dAngle2_MaxH + dAngle2_MinL) / 2.0;
                    yRangeHalf = (1 * (dAngle2_MaxH - dAngle2_MinL)) / 2.0;
                    yAxisMin = yRangeCenter - yRangeHalf * zoomFactorY;
                    yAxisMax = yRangeCenter + yRangeHalf * zoomFactorY;
                    axisNewAngle.SetRange(yAxisMin,yAxisMax);

                    if((flagMinMax & 0x100) == 0x100)
                    {
                        // The angle series use the same X axis but are bound to the angle axis, so
                        // they scale independently of the values.
                        SampleDataSeries sampleAngle2_DataMaxH = new SampleDataSeries(lightningChartUltimate1.ViewXY, axisNew, axisNewAngle);
                        // Angle series use the same colours as their value series, red, blue and
                        // green, and are told apart by their titles.
                        sampleAngle2_DataMaxH.PointsVisible = false;
                        sampleAngle2_DataMaxH.LineStyle.Color = Color.Red;
                        sampleAngle2_DataMaxH.LineStyle.Width = 2;
                        sampleAngle2_DataMaxH.Title.Visible = false;
                        sampleAngle2_DataMaxH.Title.Text = "Angle Max";
                        sampleAngle2_DataMaxH.Title.Color = sampleAngle2_DataMaxH.LineStyle.Color;
                        sampleAngle2_DataMaxH.ShowInLegendBox = true;
                        sampleAngle2_DataMaxH.MouseInteraction = false;
                        sampleAngle2_DataMaxH.MouseHighlight = MouseOverHighlight.None;
                        sampleAngle2_DataMaxH.LimitYToStackSegment = true;
                        sampleAngle2_DataMaxH.SampleFormat = SampleFormat.SingleFloat;
                        // The Max angle samples come from data_angle2_harmMax_H, one per stored
                        // Max value.
                        sampleAngle2_DataMaxH.SamplesSingle = data_angle2_harmMax_H.ToArray();
                        // Angle points use the same first time and spacing as the value series, so
                        // each angle lines up with its value by index.
                        sampleAngle2_DataMaxH.FirstSampleTimeStamp = (double)axisNew.DateTimeToAxisValue(dt_harmMax_H[0]);
                        if(dt_harmMax_H.Count > 1)
                        {
                            sampleAngle2_DataMaxH.SamplingFrequency = 1f/((dt_harmMax_H[1] - dt_harmMax_H[0]).TotalSeconds);
                        }
                        lightningChartUltimate1.ViewXY.SampleDataSeries.Add(sampleAngle2_DataMaxH);
                    }

                    if((flagMinMax & 0x10) == 0x10)
                    {
                        // The Min angle series is bound to the angle axis, in blue.
                        SampleDataSeries sampleAngle2_DataMinL = new SampleDataSeries(lightningChartUltimate1.ViewXY, axisNew, axisNewAngle);
                        sampleAngle2_DataMinL.PointsVisible = false;
                        sampleAngle2_DataMinL.LineStyle.Color = Color.Blue;
                        sampleAngle2_DataMinL.LineStyle.Width = 2;
                        sampleAngle2_DataMinL.Title.Visible = false;
                        sampleAngle2_DataMinL.Title.Text = "Angle Min";
                        sampleAngle2_DataMinL.Title.Color = sampleAngle2_DataMinL.LineStyle.Color;
                        sampleAngle2_DataMinL.ShowInLegendBox = true;
                        sampleAngle2_DataMinL.MouseInteraction = false;
                        sampleAngle2_DataMinL.MouseHighlight = MouseOverHighlight.None;
                        sampleAngle2_DataMinL.LimitYToStackSegment = true;
                        sampleAngle2_DataMinL.SampleFormat = SampleFormat.SingleFloat;
                        // The Min angle samples come from data_angle2_harmMax_L.
                        sampleAngle2_DataMinL.SamplesSingle = data_angle2_harmMax_L.ToArray();
                        sampleAngle2_DataMinL.FirstSampleTimeStamp = (double)axisNew.DateTimeToAxisValue(dt_harmMax_H[0]);
                        if(dt_harmMax_H.Count > 1)
                        {
                            sampleAngle2_DataMinL.SamplingFrequency = 1f/((dt_harmMax_H[1] - dt_harmMax_H[0]).TotalSeconds);
                        }
                        lightningChartUltimate1.ViewXY.SampleDataSeries.Add(sampleAngle2_DataMinL);
                    }

                    if((flagMinMax & 0x1) == 0x1)
                    {
                        // The Avg angle series is bound to the angle axis, in green.
                        SampleDataSeries sampleAngle2_DataAvgI = new SampleDataSeries(lightningChartUltimate1.ViewXY, axisNew, axisNewAngle);
                        sampleAngle2_DataAvgI.PointsVisible = false;
                        sampleAngle2_DataAvgI.LineStyle.Color = Color.Green;
                        sampleAngle2_DataAvgI.LineStyle.Width = 2;
                        sampleAngle2_DataAvgI.Title.Visible = false;
                        sampleAngle2_DataAvgI.Title.Text = "Angle Avg";
                        sampleAngle2_DataAvgI.Title.Color = sampleAngle2_DataAvgI.LineStyle.Color;
                        sampleAngle2_DataAvgI.ShowInLegendBox = true;
                        sampleAngle2_DataAvgI.MouseInteraction = false;
                        sampleAngle2_DataAvgI.MouseHighlight = MouseOverHighlight.None;
                        sampleAngle2_DataAvgI.LimitYToStackSegment = true;
                        sampleAngle2_DataAvgI.SampleFormat = SampleFormat.SingleFloat;
                        // The Avg angle samples come from data_angle2_harmMax_I.
                        sampleAngle2_DataAvgI.SamplesSingle = data_angle2_harmMax_I.ToArray();
                        sampleAngle2_DataAvgI.FirstSampleTimeStamp = (double)axisNew.DateTimeToAxisValue(dt_harmMax_H[0]);
                        if(dt_harmMax_H.Count > 1)
                        {
                            sampleAngle2_DataAvgI.SamplingFrequency = 1f/((dt_harmMax_H[1] - dt_harmMax_H[0]).TotalSeconds);
                        }
                        lightningChartUltimate1.ViewXY.SampleDataSeries.Add(sampleAngle2_DataAvgI);
                    }
                }
            
            }
            else if(nVH == 3 || nVH == 4)
            {
                // The interharmonic branch draws the same three series on the value axis only,
                // with titles that name them as interharmonic.
                if((flagMinMax & 0x100) == 0x100)
                {
                    // The interharmonic Max series is bound to the value axis, in red, like its
                    // harmonic counterpart.
                    SampleDataSeries sampleDataMaxH = new SampleDataSeries(lightningChartUltimate1.ViewXY, axisNew, axisNewData);
                    sampleDataMaxH.PointsVisible = false;
                    sampleDataMaxH.LineStyle.Color = Color.Red;
                    sampleDataMaxH.LineStyle.Width = 2;
                    sampleDataMaxH.Title.Visible = false;
                    sampleDataMaxH.Title.Text = "InterHarmonic Max";
                    sampleDataMaxH.Title.Color = sampleDataMaxH.LineStyle.Color;
                    sampleDataMaxH.ShowInLegendBox = true;
                    sampleDataMaxH.MouseInteraction = false;
                    sampleDataMaxH.MouseHighlight = MouseOverHighlight.None;
                    sampleDataMaxH.LimitYToStackSegment = true;
                    sampleDataMaxH.SampleFormat = SampleFormat.SingleFloat;
                    // At most one interharmonic value per kept Max record is in this array.
                    sampleDataMaxH.SamplesSingle = data_harmMax_H.ToArray();
                    // As in the harmonic branch, all three interharmonic series are placed on the
                    // Max group's time grid.
                    sampleDataMaxH.FirstSampleTimeStamp = (double)axisNew.DateTimeToAxisValue(dt_harmMax_H[0]);
                    if(dt_harmMax_H.Count > 1)
                    {
                        sampleDataMaxH.SamplingFrequency = 1f/((dt_harmMax_H[1] - dt_harmMax_H[0]).TotalSeconds);
                    }
                    lightningChartUltimate1.ViewXY.SampleDataSeries.Add(sampleDataMaxH);
                }

                if((flagMinMax & 0x10) == 0x10)
                {
                    // The interharmonic Min series is bound to the value axis, in blue.
                    SampleDataSeries sampleDataMinL = new SampleDataSeries(lightningChartUltimate1.ViewXY, axisNew, axisNewData);
                    sampleDataMinL.PointsVisible = false;
                    sampleDataMinL.LineStyle.Color = Color.Blue;
                    sampleDataMinL.LineStyle.Width = 2;
                    sampleDataMinL.Title.Visible = false;
                    sampleDataMinL.Title.Text = "InterHarmonic Min";
                    sampleDataMinL.Title.Color = sampleDataMinL.LineStyle.Color;
                    sampleDataMinL.ShowInLegendBox = true;
                    sampleDataMinL.MouseInteraction = false;
                    sampleDataMinL.MouseHighlight = MouseOverHighlight.None;
                    sampleDataMinL.LimitYToStackSegment = true;
                    sampleDataMinL.SampleFormat = SampleFormat.SingleFloat;
                    // The samples come from data_harmMax_L.
                    sampleDataMinL.SamplesSingle = data_harmMax_L.ToArray();
                    sampleDataMinL.FirstSampleTimeStamp = (double)axisNew.DateTimeToAxisValue(dt_harmMax_H[0]);
                    if(dt_harmMax_H.Count > 1)
                    {
                        sampleDataMinL.SamplingFrequency = 1f/((dt_harmMax_H[1] - dt_harmMax_H[0]).TotalSeconds);
                    }
                    lightningChartUltimate1.ViewXY.SampleDataSeries.Add(sampleDataMinL);
                }

                if((flagMinMax & 0x1) == 0x1)
                {
                    // The interharmonic Avg series is bound to the value axis, in green.
                    SampleDataSeries sampleDataAvgI = new SampleDataSeries(lightningChartUltimate1.ViewXY, axisNew, axisNewData);
                    sampleDataAvgI.PointsVisible = false;
                    sampleDataAvgI.LineStyle.Color = Color.Green;
                    sampleDataAvgI.LineStyle.Width = 2;
                    sampleDataAvgI.Title.Visible = false;
                    sampleDataAvgI.Title.Text = "InterHarmonic Avg";
                    sampleDataAvgI.Title.Color = sampleDataAvgI.LineStyle.Color;
                    sampleDataAvgI.ShowInLegendBox = true;
                    sampleDataAvgI.MouseInteraction = false;
                    sampleDataAvgI.MouseHighlight = MouseOverHighlight.None;
                    sampleDataAvgI.LimitYToStackSegment = true;
                    sampleDataAvgI.SampleFormat = SampleFormat.SingleFloat;
                    // The samples come from data_harmMax_I.
                    sampleDataAvgI.SamplesSingle = data_harmMax_I.ToArray();
                    sampleDataAvgI.FirstSampleTimeStamp = (double)axisNew.DateTimeToAxisValue(dt_harmMax_H[0]);
                    if(dt_harmMax_H.Count > 1)
                    {
                        sampleDataAvgI.SamplingFrequency = 1f/((dt_harmMax_H[1] - dt_harmMax_H[0]).TotalSeconds);
                    }
                    lightningChartUltimate1.ViewXY.SampleDataSeries.Add(sampleDataAvgI);
                }
            }
            // The final X range comes from xMin and xMax and replaces the first-to-last span set
            // when the axis was prepared.
            axisNew.SetRange(xMin,xMax);
            // This ends the batch begun by BeginUpdate, after every axis and series change has
            // been made.
            lightningChartUltimate1.EndUpdate();
            // pCenter is the pixel position of the middle of the X range and of the value axis,
            // read after EndUpdate. YAxes[0] here is the value axis added first, not the angle
            // axis.
            pCenter.X = (int)lightningChartUltimate1.ViewXY.XAxes[0].ValueToCoord((axisNew.Maximum - axisNew.Minimum) / 2 + axisNew.Minimum,true);
            // For example, a value axis running from -2 to 6 gives a midpoint of 2, which
            // ValueToCoord turns into the pixel row stored in pCenter.Y.
            pCenter.Y = (int)lightningChartUltimate1.ViewXY.YAxes[0].ValueToCoord((axisNewData.Maximum - axisNewData.Minimum) / 2 + axisNewData.Minimum,true);
        }
    }
}
