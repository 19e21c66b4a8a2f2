/*
 * Builds a time-trend chart of one measured quantity on one channel from a binary record file.
 * DealCommonData walks the record index in frm_pqa2Folder.listDS_General and seeks to each record
 * in the open stream. It sorts each record's timestamp, plus the single float picked by strItem
 * and nType, into Avg, Min or Max lists according to the record's type code. It then rebuilds
 * lightningChartUltimate1: a title from the channel, a date X axis from the timestamps, a Y axis
 * ranged to fit the traces chosen in flagMinMax, and one sample series per chosen trace. The
 * channel flags in frm_pqa2Folder.bChlExit decide how many bytes each record holds, so they must
 * match the file being read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Arction.WinForms.Charting.Views; //LightningChart Ultimate
using Arction.WinForms.Charting.SeriesXY;
using DateTime = System.DateTime;
using System.IO.IsolatedStorage;
using Arction.WinForms.Charting.Axes;
using DevComponents.DotNetBar.SuperGrid;
namespace PQA
{
    public partial class Form_report : Form
    {
        /// <summary>
        /// Reads every indexed record and redraws the chart with the traces selected by flagMinMax.
        /// strItem must equal one of the twelve names tested below exactly, including case and the
        /// single space. If strItem matches no name, nType is outside 0 to 3, or channel nType has
        /// a false bChlExit flag, no value is collected, sAvg stays empty and the chart is hidden.
        /// The stream's position on entry does not matter, because each record is reached with an
        /// absolute seek.
        /// </summary>
        private void DealCommonData(FileStream aFile, String strItem, Int32 nType, UInt32 flagMinMax)
        {
            // Holds the current record's type code. Six exact codes are handled; a record with any
            // other code is sought to but read no further, and adds nothing to any list.
            UInt32 uType;
            // Each timestamp list grows by one entry per record of its kind, whether or not a
            // value is taken. The matching value list grows only when the chosen channel is
            // present and strItem names a field. So for a valid item and channel, dtAvg and sAvg
            // stay the same length, and so do the Min and Max pairs.
            List<DateTime> dtMax = new List<DateTime>();
            List<DateTime> dtMin = new List<DateTime>();
            List<DateTime> dtAvg = new List<DateTime>();
            List<Single> sMax = new List<Single>();
            List<Single> sMin = new List<Single>();
            List<Single> sAvg = new List<Single>();
            // Record timestamps are millisecond offsets from this base of 1970-01-01. The DateTime
            // is created with Kind Unspecified.
            DateTime dt1 = new DateTime(1970, 1, 1);
            // Records are handled in index order and appended in that order. The X axis later
            // takes the first and last timestamps as its ends, so the order of listDS_General sets
            // the visible range.
            for (int i = 0; i < frm_pqa2Folder.listDS_General.Count; i++)
            {
                // The base must be reset for each record because AddMilliseconds builds on
                // whatever dt1 already holds. Without the reset, offsets of 1000 ms and then 2000
                // ms would give the second record 3000 ms instead of 2000 ms.
                dt1 = new DateTime(1970, 1, 1);
                uType = frm_pqa2Folder.listDS_General[i].byType;
                // byCurrent is an absolute offset from the start of the stream, so a short read in
                // one record cannot shift where the next record is read.
                aFile.Seek(frm_pqa2Folder.listDS_General[i].byCurrent, SeekOrigin.Begin);
                // The first 12 bytes of every record are skipped unread; the timestamp starts
                // right after them.
                aFile.Seek(12, SeekOrigin.Current);
                // b is reused for every 4-byte float field and dtb for the 8-byte timestamp.
                Byte[] b = new Byte[4];
                Byte[] dtb = new Byte[8];
                // In this record kind, the 8-byte timestamp is followed directly by one 52-byte
                // block per present channel: thirteen 4-byte floats, of which the first twelve are
                // the named fields in a fixed order. Records with this code feed the Avg lists.
                if (uType == 0xA1000020)
                {
                    // BitConverter interprets the eight bytes in the machine's byte order.
                    aFile.Read(dtb, 0, 8);
                    Int64 i64Temp = BitConverter.ToInt64(dtb, 0);
                    dt1 = dt1.AddMilliseconds(i64Temp);
                    // With no fixed zone set, ToLocalTime treats the Unspecified time as UTC and
                    // converts it to the PC's local zone. Otherwise a fixed offset in hours is
                    // added; an offset of 8 turns 00:00 into 08:00.
                    if (!Form_main.bSetTimezone)
                    {
                        dt1 = dt1.ToLocalTime();
                    }
                    else
                    {
                        dt1 = dt1.AddHours(Form_main.dTimeZone);
                    }
                    // The timestamp is stored before the channel blocks are read, so it is kept
                    // even when no value is taken from this record.
                    dtAvg.Add(dt1);
                    // Channels are read in index order 0 to 3, which is the order of their blocks
                    // in the record.
                    for (int j = 0; j < 4; j++)
                    {
                        // An absent channel occupies no bytes, so later channels move up. For
                        // example, with channels 0 and 2 present, channel 2's block starts 52
                        // bytes after channel 0's block.
                        if (frm_pqa2Folder.bChlExit[j])
                        {
                            // Every field is read even when it is not wanted, so the stream stays
                            // aligned for the next field and the next channel. At most one of the
                            // twelve tests can match per channel, because strItem equals only one
                            // name.
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "U rms")
                                sAvg.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "U pk")
                                sAvg.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "U dc")
                                sAvg.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "U cf")
                                sAvg.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "I rms")
                                sAvg.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "I pk")
                                sAvg.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "I dc")
                                sAvg.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "I cf")
                                sAvg.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "U fund")
                                sAvg.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "I fund")
                                sAvg.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "U angle")
                                sAvg.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "I angle")
                                sAvg.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            // The thirteenth field of the block is read and dropped, so the next
                            // present channel's block starts at the right position.
                            aFile.Read(b, 0, 4);
                        }
                    }
                }
                else if (uType == 0xA1000060)
                {
                    // Same layout as the Avg record above, but the timestamp and value go to dtMax
                    // and sMax.
                    aFile.Read(dtb, 0, 8);
                    Int64 i64Temp = BitConverter.ToInt64(dtb, 0);
                    dt1 = dt1.AddMilliseconds(i64Temp);
                    if (!Form_main.bSetTimezone)
                    {
                        dt1 = dt1.ToLocalTime();
                    }
                    else
                    {
                        dt1 = dt1.AddHours(Form_main.dTimeZone);
                    }
                    // Max timestamps later become the X axis span and the time base for all three
                    // traces.
                    dtMax.Add(dt1);
                    for (int j = 0; j < 4; j++)
                    {
                        if (frm_pqa2Folder.bChlExit[j])
                        {
                            // Field order here is the same as in the Avg block, so the same
                            // strItem picks the same field.
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "U rms")
                                sMax.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "U pk")
                                sMax.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "U dc")
                                sMax.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "U cf")
                                sMax.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "I rms")
                                sMax.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "I pk")
                                sMax.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "I dc")
                                sMax.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "I cf")
                                sMax.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "U fund")
                                sMax.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "I fund")
                                sMax.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "U angle")
                                sMax.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "I angle")
                                sMax.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            // The trailing thirteenth field is skipped here as in the Avg block.
                            aFile.Read(b, 0, 4);
                        }
                    }
                }
                else if (uType == 0xA10000A0)
                {
                    // Same layout again, with results going to dtMin and sMin.
                    aFile.Read(dtb, 0, 8);
                    Int64 i64Temp = BitConverter.ToInt64(dtb, 0);
                    dt1 = dt1.AddMilliseconds(i64Temp);
                    if (!Form_main.bSetTimezone)
                    {
                        dt1 = dt1.ToLocalTime();
                    }
                    else
                    {
                        dt1 = dt1.AddHours(Form_main.dTimeZone);
                    }
                    // dtMin is filled but not read later in this method; all traces take their
                    // time base from dtMax.
                    dtMin.Add(dt1);
                    for (int j = 0; j < 4; j++)
                    {
                        if (frm_pqa2Folder.bChlExit[j])
                        {
                            // The fields are read and tested in the same order as in the other
                            // blocks.
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "U rms")
                                sMin.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "U pk")
                                sMin.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "U dc")
                                sMin.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "U cf")
                                sMin.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "I rms")
                                sMin.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "I pk")
                                sMin.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "I dc")
                                sMin.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "I cf")
                                sMin.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "U fund")
                                sMin.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "I fund")
                                sMin.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "U angle")
                                sMin.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "I angle")
                                sMin.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            // The thirteenth field is dropped so the next channel's block stays
                            // aligned.
                            aFile.Read(b, 0, 4);
                        }
                    }
                }
                else if (uType == 0xA2000020)
                {
                    // In this second family of codes, one extra 4-byte field sits between the
                    // timestamp and the first channel block. Otherwise the record matches the
                    // first family, and this code feeds the Avg lists.
                    aFile.Read(dtb, 0, 8);
                    Int64 i64Temp = BitConverter.ToInt64(dtb, 0);
                    dt1 = dt1.AddMilliseconds(i64Temp);
                    if (!Form_main.bSetTimezone)
                    {
                        dt1 = dt1.ToLocalTime();
                    }
                    else
                    {
                        dt1 = dt1.AddHours(Form_main.dTimeZone);
                    }
                    dtAvg.Add(dt1);
                    // Reads and drops the extra 4-byte field so the first channel block starts in
                    // the right place.
                    aFile.Read(b, 0, 4);
                    for (int j = 0; j < 4; j++)
                    {
                        if (frm_pqa2Folder.bChlExit[j])
                        {
                            // From here on, the per-channel blocks are read exactly as in the
                            // first family.
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "U rms")
                                sAvg.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "U pk")
                                sAvg.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "U dc")
                                sAvg.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "U cf")
                                sAvg.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "I rms")
                                sAvg.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "I pk")
                                sAvg.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "I dc")
                                sAvg.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "I cf")
                                sAvg.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "U fund")
                                sAvg.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "I fund")
                                sAvg.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "U angle")
                                sAvg.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "I angle")
                                sAvg.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            // The trailing field of the block is discarded.
                            aFile.Read(b, 0, 4);
                        }
                    }
                }
                else if (uType == 0xA20000A0)
                {
                    // This is the second-family record that feeds the Min lists. Like the other
                    // codes in this family, it has the extra 4-byte field after the timestamp.
                    aFile.Read(dtb, 0, 8);
                    Int64 i64Temp = BitConverter.ToInt64(dtb, 0);
                    dt1 = dt1.AddMilliseconds(i64Temp);
                    if (!Form_main.bSetTimezone)
                    {
                        dt1 = dt1.ToLocalTime();
                    }
                    else
                    {
                        dt1 = dt1.AddHours(Form_main.dTimeZone);
                    }
                    dtMin.Add(dt1);
                    // The extra field is skipped before the channel blocks.
                    aFile.Read(b, 0, 4);
                    for (int j = 0; j < 4; j++)
                    {
                        if (frm_pqa2Folder.bChlExit[j])
                        {
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "U rms")
                                sMin.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "U pk")
                                sMin.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "U dc")
                                sMin.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "U cf")
                                sMin.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "I rms")
                                sMin.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "I pk")
                                sMin.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "I dc")
                                sMin.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "I cf")
                                sMin.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "U fund")
                                sMin.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "I fund")
                                sMin.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "U angle")
                                sMin.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "I angle")
                                sMin.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            // The trailing field of the block is discarded.
                            aFile.Read(b, 0, 4);
                        }
                    }
                }
                else if (uType == 0xA2000060)
                {
                    // This is the second-family record that feeds the Max lists. Its timestamps
                    // join those from the first-family Max records in one dtMax list.
                    aFile.Read(dtb, 0, 8);
                    Int64 i64Temp = BitConverter.ToInt64(dtb, 0);
                    dt1 = dt1.AddMilliseconds(i64Temp);
                    if (!Form_main.bSetTimezone)
                    {
                        dt1 = dt1.ToLocalTime();
                    }
                    else
                    {
                        dt1 = dt1.AddHours(Form_main.dTimeZone);
                    }
                    dtMax.Add(dt1);
                    // The extra field is skipped before the channel blocks.
                    aFile.Read(b, 0, 4);
                    for (int j = 0; j < 4; j++)
                    {
                        if (frm_pqa2Folder.bChlExit[j])
                        {
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "U rms")
                                sMax.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "U pk")
                                sMax.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "U dc")
                                sMax.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "U cf")
                                sMax.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "I rms")
                                sMax.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "I pk")
                                sMax.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "I dc")
                                sMax.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "I cf")
                                sMax.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "U fund")
                                sMax.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "I fund")
                               sMax.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "U angle")
                               sMax.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            aFile.Read(b, 0, 4);
                            if (j == nType && strItem == "I angle")
                                sMax.Add((float.Parse(BitConverter.ToSingle(b, 0).ToString())));
                            // The trailing field of the block is discarded.
                            aFile.Read(b, 0, 4);
                        }
                    }
                }
            }
            // The chart is drawn only when Avg values exist, even if only Min or Max traces were
            // requested. Returning here, before BeginUpdate, leaves no update open. It also keeps
            // sAvg.Max() and sAvg.Min() below from running on an empty list, which would throw.
            if (sAvg.Count == 0)
            {
                lightningChartUltimate1.Visible = false;
                return;
            }
            lightningChartUltimate1.Visible = true;
            // Batches the changes below until EndUpdate. Y axes and sample series from the
            // previous chart are removed, while the existing first X axis is reused and
            // reconfigured.
            lightningChartUltimate1.BeginUpdate();
            lightningChartUltimate1.ViewXY.YAxes.Clear();
            lightningChartUltimate1.ViewXY.SampleDataSeries.Clear();
            lightningChartUltimate1.Title.Color = Color.Black;
            if (frm_pqa2Folder.bShow12 && strItem.Contains("U"))
            {
                if (nType == 0)
                {
                    lightningChartUltimate1.Title.Text = "L12";
                }
                else if (nType == 1)
                {
                    lightningChartUltimate1.Title.Text = "L23";
                }
                else if (nType == 2)
                {
                    lightningChartUltimate1.Title.Text = "L31";
                }
                // This is a separate if rather than an else if, but only one value of nType can
                // match, so the outcome is the same.
                if (nType == 3)
                {
                    lightningChartUltimate1.Title.Text = "N";
                }
            }
            else
            {
                if (nType == 0)
                {
                    lightningChartUltimate1.Title.Text = "L1";
                }
                else if (nType == 1)
                {
                    lightningChartUltimate1.Title.Text = "L2";
                }
                else if (nType == 2)
                {
                    lightningChartUltimate1.Title.Text = "L3";
                }
                if (nType == 3)
                {
                    lightningChartUltimate1.Title.Text = "N";
                }
            }
            // The X range spans from the first to the last Max-record time, or Avg-record time when
            // there are no Max records. The Avg and Min traces are drawn against this same span.
            if (dtMax.Count == 0) dtMax = dtAvg;
            // At least one timestamp exists here. If Max records existed, dtMax is non-empty.
            // Otherwise it now refers to dtAvg, which holds at least as many entries as the
            // non-empty sAvg. So indexing the first and last entries is valid.
            Int32 i32Count = dtMax.Count();
            //X axis
            AxisX xAxis = lightningChartUltimate1.ViewXY.XAxes[0];
            // In DateTime mode, axis positions are produced by DateTimeToAxisValue, and
            // LabelsTimeFormat renders them as a date line above a time line.
            xAxis.ValueType = Arction.WinForms.Charting.AxisValueType.DateTime;
            xAxis.AutoFormatLabels = false;
            xAxis.LabelsTimeFormat = "yyyy/MM/dd\nHH:mm:ss";
            // DateTimeToAxisValue measures from this origin year, so the origin is set before any
            // conversion below, including the series start stamps.
            xAxis.DateOriginYear = dtMax[0].Year;
            xAxis.Title.Visible = false;
            xAxis.LabelsColor = Color.Black;
            xAxis.MajorGrid.Color = Color.DarkGray;
            xAxis.MajorGrid.Pattern = Arction.WinForms.Charting.LinePattern.Dot;
            xAxis.LabelsFont = new System.Drawing.Font(new FontFamily("Arial"), 9.5f, FontStyle.Regular);
            // The axis runs from the first to the last timestamp in list order. A single timestamp
            // makes Minimum and Maximum equal.
            xAxis.Maximum = xAxis.DateTimeToAxisValue(dtMax[i32Count - 1]);
            xAxis.Minimum = xAxis.DateTimeToAxisValue(dtMax[0]);
            // With scrolling off, the axis keeps the fixed range set just above.
            xAxis.ScrollMode = Arction.WinForms.Charting.XAxisScrollMode.None;
            // Y axis
            AxisY yAxis = new AxisY(lightningChartUltimate1.ViewXY);
            // The axis title follows strItem. Only the twelve names that can yield values get
            // here, since any other name returns earlier.
            if (strItem == "U rms")
            {
                yAxis.Title.Text = "Urms(V)";
            }
            else if (strItem == "U pk")
            {
                yAxis.Title.Text = "Upk(V)";
            }
            else if (strItem == "U dc")
            {
                yAxis.Title.Text = "UDC(V)";
            }
            else if (strItem == "U cf")
            {
                yAxis.Title.Text = "UCF";
            }
            else if (strItem == "U fund")
            {
                yAxis.Title.Text = "Ufund(V)";
            }
            else if (strItem == "U angle")
            {
                yAxis.Title.Text = "U angle(°)";
            }
            else if (strItem == "I rms")
            {
                yAxis.Title.Text = "Irms(A)";
            }
            else if (strItem == "I pk")
            {
                yAxis.Title.Text = "Upk(A)";
            }
            else if (strItem == "I dc")
            {
                yAxis.Title.Text = "IDC(A)";
            }
            else if (strItem == "I cf")
            {
                yAxis.Title.Text = "ICF";
            }
            else if (strItem == "I fund")
            {
                yAxis.Title.Text = "Ifund(A)";
            }
            else if (strItem == "I angle")
            {
                yAxis.Title.Text = "I angle(°)";
            }
            // The Y axis title and grid are styled to match the X axis colours and label font.
            yAxis.Title.Font = new Font(new FontFamily("Times"), 10, FontStyle.Bold);
            yAxis.Title.Shadow.Style = Arction.WinForms.Charting.TextShadowStyle.Off;
            yAxis.Title.Color = Color.Black;
            yAxis.LabelsColor = Color.Black;
            yAxis.MajorGrid.Color = Color.DarkGray;
            yAxis.MajorGrid.Pattern = Arction.WinForms.Charting.LinePattern.Dot;
            yAxis.LabelsFont = new System.Drawing.Font(new FontFamily("Arial"), 9.5f, FontStyle.Regular);
            // Scratch value for the angle adjustments below.
            Single sTemp;
            // Angle traces are unwrapped so a phase passing ±180° draws as a continuous line. The
            // first sample is moved by one 360° step if it lies outside -180 to 180. Each later
            // sample is moved by 360° when it jumps more than 180° from the already adjusted
            // previous one. For example, 170 then -175 differ by -345, so -175 becomes 185; a
            // following -170 then becomes 190. Values can therefore drift past ±180 while the
            // phase keeps turning.
            if ((flagMinMax & 0x1) == 0x1)
            {
                if (strItem == "U angle" || strItem == "I angle")
                {
                    if (sAvg[0] > 180)
                    {
                        sTemp = sAvg[0] - 360;
                        sAvg[0] = sTemp;
                    }
                    else if (sAvg[0] < -180)
                    {
                        sTemp = sAvg[0] + 360;
                        sAvg[0] = sTemp;
                    }
                    for (int i = 1; i < sAvg.Count; i++)
                    {
                        if (sAvg[i] - sAvg[i - 1] > 180)
                        {
                            sTemp = sAvg[i] - 360;
                            sAvg[i] = sTemp;
                        }
                        else if (sAvg[i] - sAvg[i - 1] < -180)
                        {
                            sTemp = sAvg[i] + 360;
                            sAvg[i] = sTemp;
                        }
                    }
                }
            }
            // The same unwrapping is applied to the Min values when the Min trace is selected.
            if ((flagMinMax & 0x10) == 0x10)
            {
                if (strItem == "U angle" || strItem == "I angle")
                {
                    if (sMin[0] > 180)
                    {
                        sTemp = sMin[0] - 360;
                        sMin[0] = sTemp;
                    }
                    else if (sMin[0] < -180)
                    {
                        sTemp = sMin[0] + 360;
                        sMin[0] = sTemp;
                    }
                    for (int i = 1; i < sMin.Count; i++)
                    {
                        if (sMin[i] - sMin[i - 1] > 180)
                        {
                            sTemp = sMin[i] - 360;
                            sMin[i] = sTemp;
                        }
                        else if (sMin[i] - sMin[i - 1] < -180)
                        {
                            sTemp = sMin[i] + 360;
                            sMin[i] = sTemp;
                        }
                    }
                }
            }
            // The same unwrapping is applied to the Max values when the Max trace is selected. It
            // runs after the angles are read and before the extremes below, so the range fits the
            // adjusted values.
            if ((flagMinMax & 0x100) == 0x100)
            {
                if (strItem == "U angle" || strItem == "I angle")
                {
                    if (sMax[0] > 180)
                    {
                        sTemp = sMax[0] - 360;
                        sMax[0] = sTemp;
                    }
                    else if (sMax[0] < -180)
                    {
                        sTemp = sMax[0] + 360;
                        sMax[0] = sTemp;
                    }
                    for (int i = 1; i < sMax.Count; i++)
                    {
                        if (sMax[i] - sMax[i - 1] > 180)
                        {
                            sTemp = sMax[i] - 360;
                            sMax[i] = sTemp;
                        }
                        else if (sMax[i] - sMax[i - 1] < -180)
                        {
                            sTemp = sMax[i] + 360;
                            sMax[i] = sTemp;
                        }
                    }
                }
            }
            // Index 1 is Max, 2 is Min and 3 is Avg. When the Min or Max list is empty,
            // DefaultIfEmpty substitutes the Avg extreme, so Max() and Min() do not throw. For
            // example, with no Min records and an Avg peak of 230.5, Max2 is 230.5.
            Single Max3 = sAvg.Max();
            Single Max2 = sMin.DefaultIfEmpty(Max3).Max();
            Single Max1 = sMax.DefaultIfEmpty(Max3).Max();
            Single Min3 = sAvg.Min();
            Single Min2 = sMin.DefaultIfEmpty(Min3).Min();
            Single Min1 = sMax.DefaultIfEmpty(Min3).Min();
            // If flagMinMax has none of the three trace bits set, both stay 0 and the range falls
            // to the fixed ±0.1 case.
            Single Max = 0;
            Single Min = 0;
            // Each hex digit of flagMinMax selects one trace: 0x1 is Avg (sAvg), 0x10 is Min
            // (sMin) and 0x100 is Max (sMax). The combinations are tested from widest to
            // narrowest, so the range covers exactly the traces that will be drawn.
            if ((flagMinMax & 0x111) == 0x111)
            {
                // All three traces are selected, so the range covers the extremes of Max, Min and
                // Avg together.
                Max = Math.Max(Math.Max(Max1, Max2), Max3);
                Min = Math.Min(Math.Min(Min1, Min2), Min3);
            }
            else if ((flagMinMax & 0x110) == 0x110)
            {
                // Max and Min are selected without Avg.
                Max = Math.Max(Max1, Max2);
                Min = Math.Min(Min1, Min2);
            }
            else if ((flagMinMax & 0x101) == 0x101)
            {
                Max = Math.Max(Max1, Max3);
                Min = Math.Min(Min1, Min3);
            }
            else if ((flagMinMax & 0x11) == 0x11)
            {
                Max = Math.Max(Max2, Max3);
                Min = Math.Min(Min2, Min3);
            }
            else if ((flagMinMax & 0x100) == 0x100)
            {
                // The single-trace branches are reached only when no two trace bits are set
                // together.
                Max = Max1;
                Min = Min1;
            }
            else if ((flagMinMax & 0x10) == 0x10)
            {
                Max = Max2;
                Min = Min2;
            }
            else if ((flagMinMax & 0x1) == 0x1)
            {
                Max = Max3;
                Min = Min3;
            }
            // All three cases pad the data range. Both-zero data gets ±0.1, because padding from a
            // zero spread and zero magnitude would give an empty range. A spread under 5% of the
            // mean magnitude is padded by 10% of the larger magnitude: Min 229 and Max 231 give a
            // spread of 2, which is below 11.5, so the axis runs from 205.9 to 254.1. A single
            // value of 5 gives 4.5 to 5.5. Otherwise half the spread is added on each side: 0 to
            // 10 becomes -5 to 15.
            if (Min == 0 && Max == 0)
            {
                yAxis.SetRange(-0.1, 0.1);
            }
            else if(Math.Abs(Max - Min)< Math.Abs((Max + Min)/2)*0.05)
            {
                yAxis.SetRange(Min - Math.Max(Math.Abs(Max), Math.Abs(Min)) * 0.1, Max + Math.Max(Math.Abs(Max), Math.Abs(Min)) * 0.1);
            }
            else
            {
                yAxis.SetRange(Min - (Max - Min) / 2, Max + (Max - Min) / 2);
            }
                // The series created below are bound to this same yAxis object, so it is added
                // once, after its range is set.
                lightningChartUltimate1.ViewXY.YAxes.Add(yAxis);//将该轴添加到容器中
            // The Max trace is drawn in red from sMax.
            if ((flagMinMax & 0x100) == 0x100)
            {
                // Every series is placed as evenly spaced samples rather than at each record's own
                // time. Sample n is drawn at the first Max timestamp plus n times the gap between
                // the first two Max timestamps. For example, a 10 s gap gives 0.1 Hz, and the
                // fourth sample sits 30 s after the start.
                SampleDataSeries lineSeries0 = new SampleDataSeries(lightningChartUltimate1.ViewXY, xAxis, yAxis);
                lineSeries0.PointsVisible = false;
                lineSeries0.LineStyle.Color = Color.Red;
                lineSeries0.LineStyle.Width = 2;
                lineSeries0.Title.Visible = false;
                lineSeries0.Title.Text = "Max";
                lineSeries0.Title.Color = lineSeries0.LineStyle.Color;
                lineSeries0.ShowInLegendBox = true;
                lineSeries0.MouseInteraction = false;
                lineSeries0.MouseHighlight = Arction.WinForms.Charting.MouseOverHighlight.Blink;
                lineSeries0.LimitYToStackSegment = true;
                lineSeries0.SampleFormat = Arction.WinForms.Charting.SampleFormat.SingleFloat;
                // ToArray passes the values after any angle unwrapping above.
                lineSeries0.SamplesSingle = sMax.ToArray();
                // The start stamp is in axis units and depends on DateOriginYear, which was set
                // earlier.
                lineSeries0.FirstSampleTimeStamp = xAxis.DateTimeToAxisValue(dtMax[0]);
                // With a single timestamp no gap can be measured, so SamplingFrequency is not set
                // here.
                if (dtMax.Count > 1)
                {
                    lineSeries0.SamplingFrequency = 1 / ((dtMax[1] - dtMax[0]).TotalSeconds);//设定频率
                }
                lightningChartUltimate1.ViewXY.SampleDataSeries.Add(lineSeries0);
            }
            // The Avg trace is drawn in green from sAvg.
            if ((flagMinMax & 0x1) == 0x1)
            {
                // The Avg trace takes the same start and spacing from dtMax as the Max trace. Its
                // sample count can differ from the number of Max timestamps.
                SampleDataSeries lineSeries1 = new SampleDataSeries(lightningChartUltimate1.ViewXY, xAxis, yAxis);
                lineSeries1.PointsVisible = false;
                lineSeries1.LineStyle.Color = Color.Green;
                lineSeries1.LineStyle.Width = 2;
                lineSeries1.Title.Visible = false;
                lineSeries1.Title.Text = "Avg";
                lineSeries1.Title.Color = lineSeries1.LineStyle.Color;
                lineSeries1.ShowInLegendBox = true;
                lineSeries1.MouseInteraction = false;
                lineSeries1.MouseHighlight = Arction.WinForms.Charting.MouseOverHighlight.Blink;
                lineSeries1.LimitYToStackSegment = true;
                lineSeries1.SampleFormat = Arction.WinForms.Charting.SampleFormat.SingleFloat;
                // These are the Avg values after angle unwrapping, when the item is an angle.
                lineSeries1.SamplesSingle = sAvg.ToArray();
                lineSeries1.FirstSampleTimeStamp = xAxis.DateTimeToAxisValue(dtMax[0]);
                if (dtMax.Count > 1)
                {
                    // The spacing comes from dtMax, so Avg samples are spread at the Max record
                    // interval.
                    lineSeries1.SamplingFrequency = 1 / ((dtMax[1] - dtMax[0]).TotalSeconds);//设定频率
                }
                lightningChartUltimate1.ViewXY.SampleDataSeries.Add(lineSeries1);
            }
            // The Min trace is drawn in blue from sMin.
            if ((flagMinMax & 0x10) == 0x10)
            {
                // The Min trace is bound to the same X and Y axes as the other traces.
                SampleDataSeries lineSeries2 = new SampleDataSeries(lightningChartUltimate1.ViewXY, xAxis, yAxis);
                lineSeries2.PointsVisible = false;
                lineSeries2.LineStyle.Color = Color.Blue;
                lineSeries2.LineStyle.Width = 2;
                lineSeries2.Title.Visible = false;
                lineSeries2.Title.Text = "Min";
                lineSeries2.Title.Color = lineSeries2.LineStyle.Color;
                lineSeries2.ShowInLegendBox = true;
                lineSeries2.MouseInteraction = false;
                lineSeries2.MouseHighlight = Arction.WinForms.Charting.MouseOverHighlight.Blink;
                lineSeries2.LimitYToStackSegment = true;
                lineSeries2.SampleFormat = Arction.WinForms.Charting.SampleFormat.SingleFloat;
                // These are the Min values after angle unwrapping, when the item is an angle.
                lineSeries2.SamplesSingle = sMin.ToArray();
                // Like the other traces, the Min trace starts at the first Max timestamp.
                lineSeries2.FirstSampleTimeStamp = xAxis.DateTimeToAxisValue(dtMax[0]);
                if (dtMax.Count > 1)
                {
                    // The spacing comes from dtMax, not from the Min record times in dtMin.
                    lineSeries2.SamplingFrequency = 1 / ((dtMax[1] - dtMax[0]).TotalSeconds);//设定频率
                }
                lightningChartUltimate1.ViewXY.SampleDataSeries.Add(lineSeries2);
            }

            // This closes the BeginUpdate opened after the empty-data check, so every path that
            // reaches BeginUpdate ends here.
            lightningChartUltimate1.EndUpdate();
        }
    }
}
