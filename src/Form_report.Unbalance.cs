/*
 * Builds the unbalance trend chart for a report. It walks the record index in
 * frm_pqa2Folder.listDS_Unbanlance, seeks to each record in the open file, and decodes a
 * millisecond timestamp followed by ten floats. From each record it keeps only the float whose
 * position matches strItem, adding it to an average, maximum or minimum list chosen by the
 * record's byType. It then sizes the Y axis from the series that flagMinMax selects. Finally it
 * rebuilds the chart between BeginUpdate and EndUpdate, adding one evenly sampled series per
 * selected statistic.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using System.Runtime.InteropServices;
using DevComponents.DotNetBar.SuperGrid;
using System.IO;
using ZedGraph;
using DevComponents.Editors;

namespace PQA
{
    public partial class Form_report : System.Windows.Forms.Form
    {
        /// <summary>
        /// 处理不平衡度数据，将图形反应在显示界面
        /// </summary>
        /// <param name="aFile">文件流</param>
        /// <param name="strItem">字符</param>
        /// <param name="flagMinMax">0x0001:avg  0x0010:min  0x0100:max  0x0011:avg+min  0x0101:avg+max  0x0110:min+max  0x0111:avg+min+max</param>
        private void DealUnbalanceData(FileStream aFile, string strItem, uint flagMinMax)
        {

            // Record tag for the current index entry; it decides which list pair receives the
            // record and whether an extra 4-byte field comes before the values.
            uint byType;
            // Timestamp lists: dtTmp1 is filled by the average-type records, dtTmp2 by the 0x..62
            // records and dtTmp3 by the 0x..A2 records; only dtTmp1 and dtTmp2 are read later, for
            // the X axis.
            List<DateTime> dtTmp1 = new List<DateTime>();
            List<DateTime> dtTmp2 = new List<DateTime>();
            List<DateTime> dtTmp3 = new List<DateTime>();

            // Value lists that become the chart series; each is only appended to when strItem
            // equals one of the ten names tested below, so a name that matches none leaves all
            // three empty.
            List<float> fTmpAvg = new List<float>();
            List<float> fTmpMin = new List<float>();
            List<float> fTmpMax = new List<float>();

            // Records are read in index order, so each list keeps that order and the X axis treats
            // the first and last entries of a list as its ends.
            for (int i = 0; i < frm_pqa2Folder.listDS_Unbanlance.Count; i++)
            {
                // Timestamps are stored as milliseconds from this 1970-01-01 origin; a fresh
                // origin is made each pass so one record's offset never carries into the next.
                DateTime dTmp = new DateTime(1970, 1, 1);

                byType = frm_pqa2Folder.listDS_Unbanlance[i].byType;
                // byCurrent is an absolute file offset, so a record can be read whatever position
                // the previous read left behind.
                aFile.Seek(frm_pqa2Folder.listDS_Unbanlance[i].byCurrent, SeekOrigin.Begin);
                // The 12 bytes after the record start are skipped unread in every record type.
                aFile.Seek(12, SeekOrigin.Current);
                byte[] tmpByte = new byte[4];
                byte[] tmpByte1 = new byte[8];
                // In the A1 record layout the 8-byte timestamp is followed directly by ten 4-byte
                // floats in the fixed order Upos(V), Uneg(V), Un%, Uzero(V), Uz%, Ipos(A),
                // Ineg(A), In%, Izero(A), Iz%.
                if (byType == 0xA1000023)
                {
                    // BitConverter uses the machine's byte order, so the stored Int64 is read in
                    // that order.
                    aFile.Read(tmpByte1, 0, 8);
                    Int64 tmpms = BitConverter.ToInt64(tmpByte1, 0);

                    dTmp = dTmp.AddMilliseconds(tmpms);

                    // Without a user time zone, ToLocalTime treats the Unspecified-kind value as
                    // UTC and converts it with the system's zone; otherwise Form_main.dTimeZone
                    // hours are added, e.g. 8 moves 00:00 to 08:00.
                    if (!Form_main.bSetTimezone)
                        dTmp = dTmp.ToLocalTime();
                    else
                        dTmp = dTmp.AddHours(Form_main.dTimeZone);


                    dtTmp1.Add(dTmp);

                    // Every one of the ten fields is read whether or not it is wanted, because
                    // each read advances the stream to the next field; skipping a read would shift
                    // all later fields.
                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Upos(V)")
                        fTmpAvg.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Uneg(V)")
                        fTmpAvg.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Un%")
                        fTmpAvg.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Uzero(V)")
                        fTmpAvg.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Uz%")
                        fTmpAvg.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Ipos(A)")
                        fTmpAvg.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Ineg(A)")
                        fTmpAvg.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "In%")
                        fTmpAvg.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Izero(A)")
                        fTmpAvg.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Iz%")
                        fTmpAvg.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));
                }
                else if (byType == 0xA1000062)
                {
                    // Same layout as the average record, but its timestamp and selected value go
                    // to dtTmp2 and fTmpMax.
                    aFile.Read(tmpByte1, 0, 8);
                    Int64 tmpms = BitConverter.ToInt64(tmpByte1, 0);
                    dTmp = dTmp.AddMilliseconds(tmpms);

                    if (!Form_main.bSetTimezone)
                        dTmp = dTmp.ToLocalTime();
                    else
                        dTmp = dTmp.AddHours(Form_main.dTimeZone);

                    dtTmp2.Add(dTmp);

                    aFile.Read(tmpByte, 0, 4);//MAX
                    if (strItem == "Upos(V)")
                        fTmpMax.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Uneg(V)")
                        fTmpMax.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Un%")
                        fTmpMax.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Uzero(V)")
                        fTmpMax.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Uz%")
                        fTmpMax.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Ipos(A)")
                        fTmpMax.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Ineg(A)")
                        fTmpMax.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "In%")
                        fTmpMax.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Izero(A)")
                        fTmpMax.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Iz%")
                        fTmpMax.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));
                }
                else if (byType == 0xA10000A2)
                {
                    // Same layout again, with the timestamp going to dtTmp3 and the selected value
                    // to fTmpMin.
                    aFile.Read(tmpByte1, 0, 8);
                    Int64 tmpms = BitConverter.ToInt64(tmpByte1, 0);
                    dTmp = dTmp.AddMilliseconds(tmpms);
                    if (!Form_main.bSetTimezone)
                        dTmp = dTmp.ToLocalTime();
                    else
                        dTmp = dTmp.AddHours(Form_main.dTimeZone);

                    dtTmp3.Add(dTmp);

                    aFile.Read(tmpByte, 0, 4);//MIN
                    if (strItem == "Upos(V)")
                        fTmpMin.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Uneg(V)")
                        fTmpMin.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Un%")
                        fTmpMin.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Uzero(V)")
                        fTmpMin.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Uz%")
                        fTmpMin.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Ipos(A)")
                        fTmpMin.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Ineg(A)")
                        fTmpMin.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "In%")
                        fTmpMin.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Izero(A)")
                        fTmpMin.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Iz%")
                        fTmpMin.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));
                }
                else if (byType == 0xA2000023)
                {
                    // A2 average record: after the timestamp comes one extra 4-byte field before
                    // the same ten floats, in the same order as in the A1 layout.
                    aFile.Read(tmpByte1, 0, 8);
                    Int64 tmpms = BitConverter.ToInt64(tmpByte1, 0);
                    dTmp = dTmp.AddMilliseconds(tmpms);

                    if (!Form_main.bSetTimezone)
                        dTmp = dTmp.ToLocalTime();
                    else
                        dTmp = dTmp.AddHours(Form_main.dTimeZone);

                    dtTmp1.Add(dTmp);

                    // The extra field is read and discarded only to step past it, so the ten reads
                    // that follow line up with the A1 order.
                    aFile.Read(tmpByte, 0, 4);

                    aFile.Read(tmpByte, 0, 4);//AVG
                    if (strItem == "Upos(V)")
                        fTmpAvg.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Uneg(V)")
                        fTmpAvg.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Un%")
                        fTmpAvg.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Uzero(V)")
                        fTmpAvg.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Uz%")
                        fTmpAvg.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Ipos(A)")
                        fTmpAvg.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Ineg(A)")
                        fTmpAvg.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "In%")
                        fTmpAvg.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Izero(A)")
                        fTmpAvg.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Iz%")
                        fTmpAvg.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));
                }
                else if (byType == 0xA2000062)
                {
                    // A2 counterpart of the 0xA1000062 record, with the same extra leading field;
                    // values go to dtTmp2 and fTmpMax.
                    aFile.Read(tmpByte1, 0, 8);
                    Int64 tmpms = BitConverter.ToInt64(tmpByte1, 0);
                    dTmp = dTmp.AddMilliseconds(tmpms);

                    if (!Form_main.bSetTimezone)
                        dTmp = dTmp.ToLocalTime();
                    else
                        dTmp = dTmp.AddHours(Form_main.dTimeZone);

                    dtTmp2.Add(dTmp);


                    // Discards the extra leading field of the A2 layout.
                    aFile.Read(tmpByte, 0, 4);

                    aFile.Read(tmpByte, 0, 4);//MAX
                    if (strItem == "Upos(V)")
                        fTmpMax.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Uneg(V)")
                        fTmpMax.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Un%")
                        fTmpMax.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Uzero(V)")
                        fTmpMax.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Uz%")
                        fTmpMax.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Ipos(A)")
                        fTmpMax.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Ineg(A)")
                        fTmpMax.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "In%")
                        fTmpMax.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Izero(A)")
                        fTmpMax.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Iz%")
                        fTmpMax.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));
                }
                else if (byType == 0xA20000A2)
                {
                    // A2 counterpart of the 0xA10000A2 record; values go to dtTmp3 and fTmpMin.
                    aFile.Read(tmpByte1, 0, 8);
                    Int64 tmpms = BitConverter.ToInt64(tmpByte1, 0);
                    dTmp = dTmp.AddMilliseconds(tmpms);

                    if (!Form_main.bSetTimezone)
                        dTmp = dTmp.ToLocalTime();
                    else
                        dTmp = dTmp.AddHours(Form_main.dTimeZone);

                    dtTmp3.Add(dTmp);

                    // Discards the extra leading field of the A2 layout.
                    aFile.Read(tmpByte, 0, 4);

                    aFile.Read(tmpByte, 0, 4);//MIN
                    if (strItem == "Upos(V)")
                        fTmpMin.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Uneg(V)")
                        fTmpMin.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Un%")
                        fTmpMin.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Uzero(V)")
                        fTmpMin.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Uz%")
                        fTmpMin.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Ipos(A)")
                        fTmpMin.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Ineg(A)")
                        fTmpMin.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "In%")
                        fTmpMin.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Izero(A)")
                        fTmpMin.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));

                    aFile.Read(tmpByte, 0, 4);
                    if (strItem == "Iz%")
                        fTmpMin.Add(float.Parse(BitConverter.ToSingle(tmpByte, 0).ToString()));
                }
            }

            // The average list gates the whole chart: with no average values (no average records,
            // or strItem matched no field) the chart is hidden and left unchanged, even if max or
            // min values were read.
            if (fTmpAvg.Count == 0)
            {
                this.lightningChartUltimate1.Visible = false;
                return;
            }
            this.lightningChartUltimate1.Visible = true;

            // The early return above comes before BeginUpdate, so every BeginUpdate here is paired
            // with the EndUpdate at the end.
            this.lightningChartUltimate1.BeginUpdate();
            this.lightningChartUltimate1.ViewXY.YAxes.Clear();
            this.lightningChartUltimate1.ViewXY.SampleDataSeries.Clear();
            this.lightningChartUltimate1.Title.Text = "";

            Arction.WinForms.Charting.Axes.AxisX axisXTmp;

            // When no 0x..62 records were found, the average timestamps serve as the time base for
            // every series; min timestamps in dtTmp3 are never used.
            if (dtTmp2.Count == 0)
                dtTmp2 = dtTmp1;
            int iCount1 = dtTmp2.Count();

            // dtTmp2 is non-empty here whenever the average list is, provided the 0x..62 records
            // (if any) and the average records carried the same field, so indexing its first and
            // last entries is in range.
            axisXTmp = this.lightningChartUltimate1.ViewXY.XAxes[0];
            axisXTmp.ValueType = Arction.WinForms.Charting.AxisValueType.DateTime;
            axisXTmp.AutoFormatLabels = false;
            axisXTmp.LabelsTimeFormat = "yyyy/MM/dd\nHH:mm:ss";
            // The axis origin year is taken from the first sample, and DateTimeToAxisValue below
            // converts dates relative to the axis settings made here.
            axisXTmp.DateOriginYear = dtTmp2[0].Year;
            axisXTmp.Title.Visible = false;
            axisXTmp.LabelsColor = System.Drawing.Color.Black;
            axisXTmp.MajorGrid.Color = System.Drawing.Color.DarkGray;
            axisXTmp.MajorGrid.Pattern = Arction.WinForms.Charting.LinePattern.Dot;
            axisXTmp.LabelsFont = new Font("Arial", 9.5f, System.Drawing.FontStyle.Regular);
            // The X range runs exactly from the first to the last timestamp of the time base, with
            // scrolling turned off so the view stays fixed.
            axisXTmp.Maximum = axisXTmp.DateTimeToAxisValue(dtTmp2[iCount1 - 1]);
            axisXTmp.Minimum = axisXTmp.DateTimeToAxisValue(dtTmp2[0]);
            axisXTmp.ScrollMode = Arction.WinForms.Charting.XAxisScrollMode.None;

            // A new Y axis is built on each call, after the old ones were cleared, and is titled
            // with the selected item name.
            Arction.WinForms.Charting.Axes.AxisY axisYTmp = new Arction.WinForms.Charting.Axes.AxisY(this.lightningChartUltimate1.ViewXY);
            axisYTmp.Title.Text = strItem;
            axisYTmp.Title.Font = new Font("Times", 10f, FontStyle.Bold);
            axisYTmp.Title.Shadow.Style = Arction.WinForms.Charting.TextShadowStyle.Off;
            axisYTmp.Title.Color = System.Drawing.Color.Black;
            axisYTmp.LabelsColor = System.Drawing.Color.Black;
            axisYTmp.MajorGrid.Color = System.Drawing.Color.DarkGray;
            axisYTmp.MajorGrid.Pattern = Arction.WinForms.Charting.LinePattern.Dot;
            axisYTmp.LabelsFont = new Font("Arial", 9.5f, System.Drawing.FontStyle.Regular);

            // Extremes of each list: top3/down3 come from the averages, top1/down1 from fTmpMax,
            // and top2/down2 from fTmpMin.
            float top3 = fTmpAvg.Max();
            // DefaultIfEmpty makes an empty max or min list fall back to the average extreme, so
            // Max() and Min() never throw and an empty list never widens the range.
            float top1 = fTmpMax.DefaultIfEmpty(top3).Max();
            float top2 = fTmpMin.DefaultIfEmpty(top3).Max();
            float down3 = fTmpAvg.Min();
            float down1 = fTmpMax.DefaultIfEmpty(down3).Min();
            float down2 = fTmpMin.DefaultIfEmpty(down3).Min();

            // These stay 0 when flagMinMax has none of the three bits 0x0001, 0x0010, 0x0100 set,
            // which leads to the ±0.1 range below.
            float top4 = 0;
            float down4 = 0;

            // Branches run from the widest selection down to single series, so a combination is
            // matched before any single bit it contains; this first branch needs all three bits.
            if (((flagMinMax & 0x0001) == 0x0001) && ((flagMinMax & 0x0111) == 0x0111))
            {
                top4 = Math.Max(Math.Max(top1, top2), top3);
                down4 = Math.Min(Math.Min(down1, down2), down3);
            }
            else if ((flagMinMax & 0x0110) == 0x0110)
            {
                // Min and max only, without the average.
                top4 = Math.Max(top1, top2);
                down4 = Math.Min(down1, down2);
            }
            else if (((flagMinMax & 0x0001) == 0x0001) && ((flagMinMax & 0x0101) == 0x0101))
            {
                // Average and max only.
                top4 = Math.Max(top1, top3);
                down4 = Math.Min(down1, down3);
            }
            else if ((flagMinMax & 0x0011) == 0x0011)
            {
                // Average and min only.
                top4 = Math.Max(top2, top3);
                down4 = Math.Min(down2, down3);
            }
            else if ((flagMinMax & 0x0100) == 0x0100)
            {
                // Only the max bit is set, so only the max series' extremes count.
                top4 = top1;
                down4 = down1;
            }
            else if ((flagMinMax & 0x0010) == 0x0010)
            {
                // Only the min bit is set.
                top4 = top2;
                down4 = down2;
            }
            else if ((flagMinMax & 0x0001) == 0x0001)
            {
                // Only the average bit is set.
                top4 = top3;
                down4 = down3;
            }

            // An all-zero range is widened to -0.1..0.1 so the axis does not collapse to zero
            // height.
            if ((down4 == 0) && (top4 == 0))
                axisYTmp.SetRange(-0.1, 0.1);
            else if (Math.Abs(top4 - down4) < Math.Abs((top4 + down4) / 2) * 0.05)
            {
                // A narrow band (spread under 5% of the midpoint's magnitude) is padded by 10% of
                // the larger magnitude: top 230.5, bottom 229.5 gives spread 1, which is under
                // 11.5, so padding 23.05 yields 206.45..253.55.
                axisYTmp.SetRange(down4 - (Math.Max(Math.Abs(top4), Math.Abs(down4)))*0.1, top4 + (Math.Max(Math.Abs(top4), Math.Abs(down4)))*0.1);
            }
            else
                axisYTmp.SetRange((double)(down4 - (top4 - down4) / 2) , (double)(top4 + (top4 - down4) / 2));

            // The axis is added only after its range is set, and all series below attach to it.
            this.lightningChartUltimate1.ViewXY.YAxes.Add(axisYTmp);

            Arction.WinForms.Charting.SeriesXY.SampleDataSeries dsTmp;

            // Each selected statistic becomes its own series; max is red, average green and min
            // blue, and the titles are hidden but they still appear in the legend.
            if (((flagMinMax & 0x0100) == 0x0100)/*Max*/)
            {
                dsTmp = new Arction.WinForms.Charting.SeriesXY.SampleDataSeries(this.lightningChartUltimate1.ViewXY, axisXTmp, axisYTmp);
                dsTmp.PointsVisible = false;
                dsTmp.LineStyle.Color = Color.Red;
                dsTmp.LineStyle.Width = 2;
                dsTmp.Title.Visible = false;
                dsTmp.Title.Text = "Max";
                dsTmp.Title.Color = dsTmp.LineStyle.Color;
                dsTmp.ShowInLegendBox = true;
                dsTmp.MouseInteraction = false;
                dsTmp.MouseHighlight = Arction.WinForms.Charting.MouseOverHighlight.Blink;
                dsTmp.LimitYToStackSegment = true;
                dsTmp.SampleFormat = Arction.WinForms.Charting.SampleFormat.SingleFloat;
                // Sample series have no per-point times, so values are placed by index from the
                // first timestamp at a fixed rate.
                dsTmp.SamplesSingle = fTmpMax.ToArray();
                // All three series start at the first time-base timestamp, even a min series whose
                // own records were timed in dtTmp3.
                dsTmp.FirstSampleTimeStamp = axisXTmp.DateTimeToAxisValue(dtTmp2[0]);
                // The rate comes only from the first two timestamps, e.g. 600 s apart gives 1/600
                // Hz, so gaps later in the data are not shown; with a single sample the series
                // keeps its default frequency.
                if (dtTmp2.Count > 1)
                    dsTmp.SamplingFrequency = 1 / (dtTmp2[1] - dtTmp2[0]).TotalSeconds;
                this.lightningChartUltimate1.ViewXY.SampleDataSeries.Add(dsTmp);
            }
            // The average series is built the same way, from fTmpAvg, which is known to be
            // non-empty at this point.
            if ((flagMinMax & 0x0001) == 0x0001)/*Avg*/
            {

                dsTmp = new Arction.WinForms.Charting.SeriesXY.SampleDataSeries(this.lightningChartUltimate1.ViewXY, axisXTmp, axisYTmp);
                dsTmp.PointsVisible = false;
                dsTmp.LineStyle.Color = Color.Green;
                dsTmp.LineStyle.Width = 2;
                dsTmp.Title.Visible = false;
                dsTmp.Title.Text = "Avg";
                dsTmp.Title.Color = dsTmp.LineStyle.Color;
                dsTmp.ShowInLegendBox = true;
                dsTmp.MouseInteraction = false;
                dsTmp.MouseHighlight = Arction.WinForms.Charting.MouseOverHighlight.Blink;
                dsTmp.LimitYToStackSegment = true;
                dsTmp.SampleFormat = Arction.WinForms.Charting.SampleFormat.SingleFloat;
                dsTmp.SamplesSingle = fTmpAvg.ToArray();
                dsTmp.FirstSampleTimeStamp = axisXTmp.DateTimeToAxisValue(dtTmp2[0]);
                if (dtTmp2.Count > 1)
                    dsTmp.SamplingFrequency = 1 / (dtTmp2[1] - dtTmp2[0]).TotalSeconds;
                this.lightningChartUltimate1.ViewXY.SampleDataSeries.Add(dsTmp);
            }
            // The min series uses fTmpMin but is spaced on the time base taken from dtTmp2 or
            // dtTmp1.
            if ((flagMinMax & 0x0010) == 0x0010)/*Min*/
            {
                dsTmp = new Arction.WinForms.Charting.SeriesXY.SampleDataSeries(this.lightningChartUltimate1.ViewXY, axisXTmp, axisYTmp);
                dsTmp.PointsVisible = false;
                dsTmp.LineStyle.Color = Color.Blue;
                dsTmp.LineStyle.Width = 2;
                dsTmp.Title.Visible = false;
                dsTmp.Title.Text = "Min";
                dsTmp.Title.Color = dsTmp.LineStyle.Color;
                dsTmp.ShowInLegendBox = true;
                dsTmp.MouseInteraction = false;
                dsTmp.MouseHighlight = Arction.WinForms.Charting.MouseOverHighlight.Blink;
                dsTmp.LimitYToStackSegment = true;
                dsTmp.SampleFormat = Arction.WinForms.Charting.SampleFormat.SingleFloat;
                dsTmp.SamplesSingle = fTmpMin.ToArray();
                dsTmp.FirstSampleTimeStamp = axisXTmp.DateTimeToAxisValue(dtTmp2[0]);
                if (dtTmp2.Count > 1)
                    dsTmp.SamplingFrequency = 1 / (dtTmp2[1] - dtTmp2[0]).TotalSeconds;
                this.lightningChartUltimate1.ViewXY.SampleDataSeries.Add(dsTmp);
            }

            // Ends the batched update begun before the axes and series were cleared, so the chart
            // redraws once with the new axes and series.
            this.lightningChartUltimate1.EndUpdate();
        }

        /// <summary>
        /// Disposes the components container only when called with disposing set and the container
        /// exists, then lets the base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
