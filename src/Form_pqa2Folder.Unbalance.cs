/*
 * Reads unbalance records from the folder's Common.pqa2 file and plots one chosen quantity on
 * lightningChartUltimate1 as up to three lines: max, min and average. Both event handlers funnel
 * into UnbalanceChoose. It turns three check boxes into a bit mask, opens the file and hands the
 * stream to DealUnbalanceData. That method seeks to each record listed in listDS_Unbanlance,
 * decodes its timestamp and ten floats, and keeps only the float that matches the combo box text.
 * It then rebuilds the chart's axes and series, applying the form-level zoomFactorY, xMin, xMax,
 * yMaxInitial, yMinInitial and pCenter state.
 */
using System;   //for string passing, convert
using System.Collections.Generic;  //for list
using System.Linq;  //for linq
using System.Windows.Forms;

using System.IO;//for file operations
using System.Reflection; //for get informations
using System.Diagnostics;//for call other programs
using System.Resources; //for language change
using System.Security.Principal;  //for privilege checking
using System.Drawing;
using System.Drawing.Drawing2D; //for background of leftwindow

using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Annotations;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.SeriesXY;
using Arction.WinForms.Charting.Views.ViewXY;

namespace PQA
{
    public partial class Form_pqa2Folder : Form
    {
        /// <summary>
        /// Each change of the selected quantity re-reads the file and rebuilds the chart from
        /// scratch. No decoded data is cached between calls.
        /// </summary>
        private void comboBoxEx_Unbalance_SelectedIndexChanged(object sender, EventArgs e)
        {
            UnbalanceChoose();
        }

        /// <summary>
        /// Any toggle of a max/min/avg check box takes the same full reload path as a quantity
        /// change, because both the Y range and the series set depend on the mask.
        /// </summary>
        private void checkBoxMaxMinUnbalance_CheckedChanged(object sender, EventArgs e)
        {
            UnbalanceChoose();
        }

        /// <summary>
        /// Expects an item to be selected in comboBoxEx_Unbalance. Its text must be one of the ten
        /// labels compared in DealUnbalanceData, otherwise no values are collected and the chart is
        /// hidden.
        /// </summary>
        private void UnbalanceChoose()
        {
            string strItem = comboBoxEx_Unbalance.SelectedItem.ToString();
            // Each check box owns one hex digit of the mask. checkBoxX64 gives 0x100 and drives
            // the red "Max" series, checkBoxX65 gives 0x10 for "Min", and checkBoxX66 gives 0x01
            // for "Avg". With all three checked the mask is 0x111; with only the first and last it
            // is 0x101.
            UInt32 flagMinMax = 0;
            if (checkBoxX64.Checked == true)
            {
                flagMinMax += 0x100;
            }
            if (checkBoxX65.Checked == true)
            {
                flagMinMax += 0x10;
            }
            if (checkBoxX66.Checked == true)
            {
                flagMinMax += 0x01;
            }
            // The file stays open only for the using block, so all parsing and chart building in
            // DealUnbalanceData runs while the stream is open. The stream is disposed even if that
            // method throws.
            string fileName = strFolderPath + "\\" + "Common.pqa2";
            using (FileStream aFile = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                DealUnbalanceData(aFile, strItem, flagMinMax);
            }
        }

        /// <summary>
        /// Works in two phases. First it decodes records into separate time and value lists for
        /// avg, min and max records. Then it draws those lists with axes and series chosen by
        /// flagMinMax. Three record type values fill the avg lists, three fill the min lists and
        /// three fill the max lists. Any other byType is skipped without reading.
        /// </summary>
        private void DealUnbalanceData(FileStream aFile, string strItem, UInt32 flagMinMax)
        {
            UInt32 flag;
            List<DateTime> listDateTimeAvg = new List<DateTime>();
            List<DateTime> listDateTimeMax = new List<DateTime>();
            List<DateTime> listDateTimeMin = new List<DateTime>();
            List<float> listValueMax = new List<float>();
            List<float> listValueMin = new List<float>();
            List<float> listValueAvg = new List<float>();
            DateTime dtTemp;
            int i;
            // Each listDS_Unbanlance entry supplies a byte offset (byCurrent) and a record type
            // (byType). Records are read in list order, so the order of that list sets the order
            // of points on the time axis.
            for (i = 0; i < listDS_Unbanlance.Count; i++)
            {
                // The timestamp is counted from the Unix epoch. The DateTime is created with Kind
                // Unspecified, which ToLocalTime treats as UTC when converting.
                dtTemp = new DateTime(1970, 1, 1);
                flag = listDS_Unbanlance[i].byType;
                // Absolute seek to the record start, then a relative skip, so the next read begins
                // at the 8-byte timestamp whatever position the previous record left behind.
                aFile.Seek(listDS_Unbanlance[i].byCurrent, SeekOrigin.Begin); //skip pre-bytes
                aFile.Seek(12, SeekOrigin.Current); //skip pre-bytes DataFlagSection(4) + Data Flag(4) + byData(4)

                // Both buffers are reused for every field of the record, so each Read overwrites
                // the previous field.
                byte[] fourbytes = new byte[sizeof(float)];    //4 bytes
                byte[] dateTime = new byte[sizeof(Int64)];   //8 bytes
                // Records with this type go to the avg lists. Their layout is one Int64 timestamp
                // followed by exactly ten floats.
                if (flag == 0xA1000023)
                {
                    aFile.Read(dateTime, 0, sizeof(Int64));
                    // Example: a stored value of 86400000 ms adds one day, giving 1970-01-02 00:00
                    // before any time zone adjustment.
                    Int64 i64temp = BitConverter.ToInt64(dateTime, 0);

                    dtTemp = dtTemp.AddMilliseconds(i64temp); //milisecond
                    // With no explicit zone set, the machine's zone is applied. Otherwise the
                    // configured offset in hours is added, so a dTimeZone of 8 turns 00:00 into
                    // 08:00.
                    if (Form_main.bSetTimezone == false)
                    {
                        dtTemp = dtTemp.ToLocalTime(); //计算机所在地时间
                    }
                    else
                    {
                        dtTemp = dtTemp.AddHours(Form_main.dTimeZone);
                    }
                    // The timestamp is added for every record of this type, even when no value
                    // below matches strItem. The time lists can therefore grow while the value
                    // lists stay empty.
                    listDateTimeAvg.Add(dtTemp);

                    // Every one of the ten floats is read whether or not it is kept, which keeps
                    // the stream aligned to the field order: Upos, Uneg, Un%, Uzero, Uz%, Ipos,
                    // Ineg, In%, Izero, Iz%. Dropping any read would shift all later fields.
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Upos(V)")
                    {
                        // The float is converted to text and parsed back before storing, so the
                        // stored value goes through the current culture's number formatting.
                        listValueAvg.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    } 
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Uneg(V)")
                    {
                        listValueAvg.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Un%")
                    {
                        listValueAvg.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }

                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Uzero(V)")
                    {
                        listValueAvg.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Uz%")
                    {
                        listValueAvg.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }

                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Ipos(A)")
                    {
                        listValueAvg.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Ineg(A)")
                    {
                        listValueAvg.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "In%")
                    {
                        listValueAvg.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }

                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Izero(A)")
                    {
                        listValueAvg.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Iz%")
                    {
                        listValueAvg.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }
                }
                else if (flag == 0xA10000A2)
                {
                    // Same layout as the avg record above, but the timestamp and selected value go
                    // to the min lists.
                    aFile.Read(dateTime, 0, sizeof(Int64));
                    Int64 i64temp = BitConverter.ToInt64(dateTime, 0);

                    dtTemp = dtTemp.AddMilliseconds(i64temp); //milisecond
                    if (Form_main.bSetTimezone == false)
                    {
                        dtTemp = dtTemp.ToLocalTime(); //计算机所在地时间
                    }
                    else
                    {
                        dtTemp = dtTemp.AddHours(Form_main.dTimeZone);
                    }
                    listDateTimeMin.Add(dtTemp);

                    // Same ten-field sequence and the same rule that every field is read to keep
                    // the position correct.
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Upos(V)")
                    {
                        listValueMin.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Uneg(V)")
                    {
                        listValueMin.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));

                    }
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Un%")
                    {
                        listValueMin.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));

                    }
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Uzero(V)")
                    {
                        listValueMin.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));

                    }
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Uz%")
                    {
                        listValueMin.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));

                    }
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Ipos(A)")
                    {
                        listValueMin.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Ineg(A)")
                    {
                        listValueMin.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "In%")
                    {
                        listValueMin.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Izero(A)")
                    {
                        listValueMin.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Iz%")
                    {
                        listValueMin.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));

                    }
                }
                else if (flag == 0xA1000062)
                {
                    // Same layout again, with the timestamp and selected value going to the max
                    // lists.
                    aFile.Read(dateTime, 0, sizeof(Int64));
                    Int64 i64temp = BitConverter.ToInt64(dateTime, 0);

                    dtTemp = dtTemp.AddMilliseconds(i64temp); //milisecond
                    if (Form_main.bSetTimezone == false)
                    {
                        dtTemp = dtTemp.ToLocalTime(); //计算机所在地时间
                    }
                    else
                    {
                        dtTemp = dtTemp.AddHours(Form_main.dTimeZone);
                    }
                    listDateTimeMax.Add(dtTemp);

                    // Field order matches the other record types, so the same strItem label picks
                    // the same slot.
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Upos(V)")
                    {
                        listValueMax.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Uneg(V)")
                    {
                        listValueMax.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Un%")
                    {
                        listValueMax.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }

                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Uzero(V)")
                    {
                        listValueMax.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Uz%")
                    {
                        listValueMax.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }

                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Ipos(A)")
                    {
                        listValueMax.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Ineg(A)")
                    {
                        listValueMax.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "In%")
                    {
                        listValueMax.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Izero(A)")
                    {
                        listValueMax.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Iz%")
                    {
                        listValueMax.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }
                }
                else if (flag == 0xA2000023)
                {
                    // Records of this second type family also feed the avg lists, but carry one
                    // extra float ahead of the ten named fields.
                    aFile.Read(dateTime, 0, sizeof(Int64));
                    Int64 i64temp = BitConverter.ToInt64(dateTime, 0);

                    dtTemp = dtTemp.AddMilliseconds(i64temp); //milisecond
                    if (Form_main.bSetTimezone == false)
                    {
                        dtTemp = dtTemp.ToLocalTime(); //计算机所在地时间
                    }
                    else
                    {
                        dtTemp = dtTemp.AddHours(Form_main.dTimeZone);
                    }
                    listDateTimeAvg.Add(dtTemp);

                    // The first read consumes the leading extra float, and the second read
                    // overwrites the buffer with Upos. Removing either read would misalign every
                    // field after it.
                    aFile.Read(fourbytes, 0, sizeof(float));
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Upos(V)")
                    {
                        listValueAvg.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Uneg(V)")
                    {
                        listValueAvg.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Un%")
                    {
                        listValueAvg.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }

                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Uzero(V)")
                    {
                        listValueAvg.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Uz%")
                    {
                        listValueAvg.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }

                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Ipos(A)")
                    {
                        listValueAvg.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Ineg(A)")
                    {
                        listValueAvg.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "In%")
                    {
                        listValueAvg.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }

                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Izero(A)")
                    {
                        listValueAvg.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Iz%")
                    {
                        listValueAvg.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }
                }
                else if (flag == 0xA20000A2)
                {
                    // Second-family record feeding the min lists, with the same leading extra
                    // float as the avg variant.
                    aFile.Read(dateTime, 0, sizeof(Int64));
                    Int64 i64temp = BitConverter.ToInt64(dateTime, 0);

                    dtTemp = dtTemp.AddMilliseconds(i64temp); //milisecond
                    if (Form_main.bSetTimezone == false)
                    {
                        dtTemp = dtTemp.ToLocalTime(); //计算机所在地时间
                    }
                    else
                    {
                        dtTemp = dtTemp.AddHours(Form_main.dTimeZone);
                    }
                    listDateTimeMin.Add(dtTemp);

                    // The extra float is read and discarded here as well, so Upos comes from the
                    // second read.
                    aFile.Read(fourbytes, 0, sizeof(float));
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Upos(V)")
                    {
                        listValueMin.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Uneg(V)")
                    {
                        listValueMin.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Un%")
                    {
                        listValueMin.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }

                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Uzero(V)")
                    {
                        listValueMin.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Uz%")
                    {
                        listValueMin.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }

                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Ipos(A)")
                    {
                        listValueMin.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Ineg(A)")
                    {
                        listValueMin.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "In%")
                    {
                        listValueMin.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }

                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Izero(A)")
                    {
                        listValueMin.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Iz%")
                    {
                        listValueMin.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }
                }
                else if (flag == 0xA2000062)
                {
                    // Second-family record feeding the max lists, again with one discarded float
                    // before the ten fields.
                    aFile.Read(dateTime, 0, sizeof(Int64));
                    Int64 i64temp = BitConverter.ToInt64(dateTime, 0);

                    dtTemp = dtTemp.AddMilliseconds(i64temp); //milisecond
                    if (Form_main.bSetTimezone == false)
                    {
                        dtTemp = dtTemp.ToLocalTime(); //计算机所在地时间
                    }
                    else
                    {
                        dtTemp = dtTemp.AddHours(Form_main.dTimeZone);
                    }
                    listDateTimeMax.Add(dtTemp);

                    // Two reads back to back: the first value is dropped and the second is Upos.
                    aFile.Read(fourbytes, 0, sizeof(float));
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Upos(V)")
                    {
                        listValueMax.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Uneg(V)")
                    {
                        listValueMax.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Un%")
                    {
                        listValueMax.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }

                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Uzero(V)")
                    {
                        listValueMax.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Uz%")
                    {
                        listValueMax.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }

                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Ipos(A)")
                    {
                        listValueMax.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Ineg(A)")
                    {
                        listValueMax.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "In%")
                    {
                        listValueMax.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Izero(A)")
                    {
                        listValueMax.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }
                    aFile.Read(fourbytes, 0, sizeof(float));
                    if (strItem == "Iz%")
                    {
                        listValueMax.Add(float.Parse(BitConverter.ToSingle(fourbytes, 0).ToString()));
                    }
                }
            }

            // Only the avg values decide whether anything is drawn. The code below also needs
            // listValueMax, listValueMin and listDateTimeMax to be non-empty, since it calls
            // Max/Min on them and indexes listDateTimeMax[0].
            if (listValueAvg.Count == 0)
            {
                lightningChartUltimate1.Visible = false;
                return;
            }
            else
            {
                // Equal first two max timestamps are taken to mean that every record appears twice
                // in a row, and each list keeps only its even indexes. Example with six entries
                // t0,t0,t1,t1,t2,t2: the loop copies index 2 to 1 and index 4 to 2, then
                // RemoveRange(3,3) leaves t0,t1,t2. Each list is halved by its own count.
                // listDateTimeMin and listDateTimeAvg are left as read because only
                // listDateTimeMax supplies time stamps below.
                if (listDateTimeMax.Count > 1 && listDateTimeMax[1] == listDateTimeMax[0])
                {
                    for (i = 1; i < listDateTimeMax.Count() / 2; i++)
                    {
                        listDateTimeMax[i] = listDateTimeMax[2 * i];
                        listValueMax[i] = listValueMax[2 * i];
                        listValueMin[i] = listValueMin[2 * i];
                        listValueAvg[i] = listValueAvg[2 * i];
                    }
                    listDateTimeMax.RemoveRange(listDateTimeMax.Count() / 2, listDateTimeMax.Count() / 2);
                    listValueMax.RemoveRange(listValueMax.Count() / 2, listValueMax.Count() / 2);
                    listValueMin.RemoveRange(listValueMin.Count() / 2, listValueMin.Count() / 2);
                    listValueAvg.RemoveRange(listValueAvg.Count() / 2, listValueAvg.Count() / 2);
                }

                // BeginUpdate batches all changes until EndUpdate. Clearing the Y axes and series
                // first stops repeated reloads from stacking old axes and lines.
                lightningChartUltimate1.Visible = true; //检查到有数据，即显示chart
                lightningChartUltimate1.BeginUpdate();
                lightningChartUltimate1.ViewXY.YAxes.Clear();
                lightningChartUltimate1.ViewXY.SampleDataSeries.Clear();
                lightningChartUltimate1.ViewXY.PointLineSeries.Clear();

                #region AxisX
                AxisX xAxis;
                // The X axis and all three series take their times from listDateTimeMax only, so
                // the min and avg lines line up with time only if their lists have the same length
                // and spacing.
                int len = listDateTimeMax.Count();
                xAxis = lightningChartUltimate1.ViewXY.XAxes[0];
                xAxis.ValueType = AxisValueType.DateTime;
                xAxis.AutoFormatLabels = false; //自制标签
                xAxis.LabelsTimeFormat = "yyyy/MM/dd\nHH:mm:ss"; //标签时间格式
                // Fixing the origin year to the first sample's year sets the base for the
                // DateTimeToAxisValue conversions below. This is why it is assigned before Minimum
                // and Maximum.
                xAxis.DateOriginYear = listDateTimeMax[0].Year; //固定原点年份

                xAxis.Title.Visible = false;
                xAxis.LabelsColor = Color.Black;
                xAxis.MajorGrid.Color = Color.DarkGray;
                xAxis.MajorGrid.Pattern = LinePattern.Dot;
                xAxis.LabelsFont = new Font(new FontFamily("Arial"), 9.5f, FontStyle.Regular);

                // The full data span is set here, but SetRange(xMin, xMax) near the end of the
                // method replaces it with the stored range.
                xAxis.Minimum = xAxis.DateTimeToAxisValue(listDateTimeMax[0]);
                xAxis.Maximum = xAxis.DateTimeToAxisValue(listDateTimeMax[len - 1]);
                //x 轴滚动模式
                xAxis.ScrollMode = XAxisScrollMode.None;
                #endregion

                #region AxisY
                // A fresh Y axis is built on every call because the previous one was removed by
                // YAxes.Clear above.
                AxisY yAxis1 = new AxisY(lightningChartUltimate1.ViewXY);

                yAxis1.Title.Text = strItem;
                yAxis1.Title.Font = new Font(new FontFamily("Times"), 10, FontStyle.Bold);
                yAxis1.Title.Shadow.Style = TextShadowStyle.Off;
                yAxis1.Title.Color = Color.Black;

                yAxis1.LabelsColor = Color.Black;
                yAxis1.MajorGrid.Color = Color.DarkGray;
                yAxis1.MajorGrid.Pattern = LinePattern.Dot;
                yAxis1.LabelsFont = new Font(new FontFamily("Arial"), 9.5f, FontStyle.Regular);
                #endregion

                //计算所有图的最大最小值
                float max1, max2, max3;
                float min1, min2, min3;
                float maximum, minimum;
                // Both start at 0. If no check box is set, the mask is 0, no branch below matches,
                // and the zero case picks the fixed range -0.1 to 0.1.
                maximum = 0;
                minimum = 0;

                // Extremes are computed for all three lists whatever the mask is. The cascade
                // below then decides which of them count toward the Y range.
                max1 = listValueMax.Max();
                max2 = listValueMin.Max();
                max3 = listValueAvg.Max();
                min2 = listValueMin.Min();
                min3 = listValueAvg.Min();
                min1 = listValueMax.Min();

                // The tests run from three bits down to one, so the first match is the exact
                // combination of checked series. Example: mask 0x101 fails 0x111 and 0x110, then
                // matches 0x101 and uses the max and avg extremes.
                if ((flagMinMax & 0x111) == 0x111)
                {
                    maximum = Math.Max(Math.Max(max1, max2), max3);
                    minimum = Math.Min(Math.Min(min1, min2), min3);
                }
                else if ((flagMinMax & 0x110) == 0x110)
                {
                    maximum = Math.Max(max1, max2);
                    minimum = Math.Min(min1, min2);
                }
                else if ((flagMinMax & 0x101) == 0x101)
                {
                    maximum = Math.Max(max1, max3);
                    minimum = Math.Min(min1, min3);
                }
                else if ((flagMinMax & 0x011) == 0x011)
                {
                    maximum = Math.Max(max2, max3);
                    minimum = Math.Min(min2, min3);
                }
                else if ((flagMinMax & 0x100) == 0x100)
                {
                    maximum = max1;
                    minimum = min1;
                }
                else if ((flagMinMax & 0x010) == 0x010)
                {
                    maximum = max2;
                    minimum = min2;
                }
                else if ((flagMinMax & 0x001) == 0x001)
                {
                    maximum = max3;
                    minimum = min3;
                }

                // Picks the Y padding. All-zero data gets a fixed small band. A spread under 5% of
                // the midpoint's size is padded by 10% of the largest magnitude: min 229 and max
                // 231 give 205.9 to 254.1. Otherwise half the spread is added on each side: min 1
                // and max 3 give 0 to 4.
                if (minimum == 0 && maximum == 0)
                {
                    yAxis1.SetRange(-0.1, 0.1);
                }
                else if (Math.Abs(maximum - minimum) < Math.Abs((maximum + minimum) / 2) * 0.05)
                {
                    yAxis1.SetRange(minimum - Math.Max(Math.Abs(maximum), Math.Abs(minimum)) * 0.1, maximum + Math.Max(Math.Abs(maximum), Math.Abs(minimum)) * 0.1);
                }
                else
                {
                    yAxis1.SetRange(minimum - (maximum - minimum) / 2, maximum + (maximum - minimum) / 2);
                }
                lightningChartUltimate1.ViewXY.YAxes.Add(yAxis1);
                // The padded, unzoomed range is stored in these fields before zoomFactorY is
                // applied, so later code can rebuild zoom from the same base.
                yMaxInitial = yAxis1.Maximum;
                yMinInitial = yAxis1.Minimum;
                //预存数据，需要时读取，并保证初始范围都是未放缩的。
                yAxis1.RangeChanged += new AxisBase.RangeChangedEventHandler(yAxis1_RangeChanged);
                // Zooms around the centre of the initial range: the new span is zoomFactorY times
                // the old span, with the midpoint kept. Example: initial range 0 to 4 with factor
                // 0.5 gives max (0.5*4+4)/2 = 3 and min 3-2 = 1, so the range is 1 to 3. The
                // RangeChanged handler is already attached, so this SetRange raises it.
                double yMaxToSet = (zoomFactorY * (yMaxInitial - yMinInitial) + yMaxInitial + yMinInitial) / 2;
                double yMinToSet = yMaxToSet - zoomFactorY * (yMaxInitial - yMinInitial);
                yAxis1.SetRange(yMinToSet, yMaxToSet);

                // One series per set mask bit. All series share xAxis and yAxis1, and each gets
                // its own color and title for the legend.
                if ((flagMinMax & 0x100) == 0x100)
                {
                    #region Power_Max_Q
                    SampleDataSeries s1 = new SampleDataSeries(lightningChartUltimate1.ViewXY, xAxis, yAxis1);
                    s1.PointsVisible = false;
                    s1.LineStyle.Color = Color.Red;
                    s1.LineStyle.Width = 2;
                    s1.Title.Visible = false;
                    s1.Title.Text = "Max";
                    s1.Title.Color = s1.LineStyle.Color;

                    s1.ShowInLegendBox = true;
                    s1.MouseInteraction = false;
                    s1.MouseHighlight = MouseOverHighlight.Blink;
                    s1.LimitYToStackSegment = true;

                    s1.SampleFormat = SampleFormat.SingleFloat;
                    // The samples are handed over as an array built from the list, so the later
                    // RemoveRange or list changes on the next reload do not alter this series.
                    s1.SamplesSingle = listValueMax.ToArray();
                    // The series is drawn as evenly spaced samples. It starts at the first max
                    // timestamp and uses the gap between the first two max timestamps as the
                    // sample period. A 600 s gap gives 1/600 Hz. With one sample the frequency is
                    // left at the series default.
                    s1.FirstSampleTimeStamp = xAxis.DateTimeToAxisValue(listDateTimeMax[0]);

                    if (listDateTimeMax.Count > 1)
                        s1.SamplingFrequency = 1 / (listDateTimeMax[1] - listDateTimeMax[0]).TotalSeconds;

                    lightningChartUltimate1.ViewXY.SampleDataSeries.Add(s1);
                    #endregion
                }
                if ((flagMinMax & 0x010) == 0x010)
                {
                    #region Power_Min_Q
                    // Blue "Min" series, timed from the max timestamps like the others.
                    SampleDataSeries s2 = new SampleDataSeries(lightningChartUltimate1.ViewXY, xAxis, yAxis1);
                    s2.PointsVisible = false;
                    s2.LineStyle.Color = Color.Blue;
                    s2.LineStyle.Width = 2;
                    s2.Title.Visible = false;
                    s2.Title.Text = "Min";
                    s2.Title.Color = s2.LineStyle.Color;

                    s2.ShowInLegendBox = true;
                    s2.MouseInteraction = false;
                    s2.MouseHighlight = MouseOverHighlight.Blink;
                    s2.LimitYToStackSegment = true;

                    s2.SampleFormat = SampleFormat.SingleFloat;
                    // listValueMin was halved together with the max list when duplicates were
                    // found, so its sample count matches the time base only if it held the same
                    // number of entries.
                    s2.SamplesSingle = listValueMin.ToArray();
                    s2.FirstSampleTimeStamp = xAxis.DateTimeToAxisValue(listDateTimeMax[0]);

                    if (listDateTimeMax.Count > 1)
                        s2.SamplingFrequency = 1 / (listDateTimeMax[1] - listDateTimeMax[0]).TotalSeconds;
                    lightningChartUltimate1.ViewXY.SampleDataSeries.Add(s2);
                    #endregion
                }
                if ((flagMinMax & 0x001) == 0x001)
                {
                    #region Power_Avg_Q
                    // Green "Avg" series, again placed on the max timestamps with the same start
                    // and period.
                    SampleDataSeries s3 = new SampleDataSeries(lightningChartUltimate1.ViewXY, xAxis, yAxis1);
                    s3.PointsVisible = false;
                    s3.LineStyle.Color = Color.Green;
                    s3.LineStyle.Width = 2;
                    s3.Title.Visible = false;
                    s3.Title.Text = "Avg";
                    s3.Title.Color = s3.LineStyle.Color;

                    s3.ShowInLegendBox = true;
                    s3.MouseInteraction = false;
                    s3.MouseHighlight = MouseOverHighlight.Blink;
                    s3.LimitYToStackSegment = true;

                    s3.SampleFormat = SampleFormat.SingleFloat;
                    s3.SamplesSingle = listValueAvg.ToArray();
                    s3.FirstSampleTimeStamp = xAxis.DateTimeToAxisValue(listDateTimeMax[0]);

                    if (listDateTimeMax.Count > 1)
                        s3.SamplingFrequency = 1 / (listDateTimeMax[1] - listDateTimeMax[0]).TotalSeconds;
                    lightningChartUltimate1.ViewXY.SampleDataSeries.Add(s3);
                    #endregion
                }

                // Replaces the full-data X range set earlier with the values held in xMin and
                // xMax, so the visible time window comes from those fields rather than from this
                // file's data.
                xAxis.SetRange(xMin, xMax);
                
                // EndUpdate applies all batched changes. The pixel centre is computed after it so
                // that ValueToCoord works on the finished axis layout.
                lightningChartUltimate1.EndUpdate();

                //计算中心点，用于放大缩小，以中心点为准
                pCenter.X = (int)lightningChartUltimate1.ViewXY.XAxes[0].ValueToCoord((xAxis.Maximum - xAxis.Minimum) / 2 + xAxis.Minimum, true);
                // The centre is the pixel position of each axis's midpoint value. It is recomputed
                // on every reload because the Y range depends on the selected quantity and the
                // zoom factor.
                pCenter.Y = (int)lightningChartUltimate1.ViewXY.YAxes[0].ValueToCoord((yAxis1.Maximum - yAxis1.Minimum) / 2 + yAxis1.Minimum, true);
            }
        }

        /// <summary>
        /// Passes the energy combo box change to EnergyChoose, with no unbalance data involved.
        /// </summary>
        private void comboBoxEx_Energy_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnergyChoose();
        }
    }
}
