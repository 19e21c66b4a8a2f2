/*
 * Converts recorded .pqa2 measurement files into CSV files, one file for each selected group:
 * Freq(10s), Common, Pst, Plt, and the voltage and current harmonic and interharmonic ranges.
 * ThreadFun runs these sections in that fixed order. Each section builds a header line from the
 * form's checkboxes and the channel flags in frm_pqa2Folder. It then reads binary records, either
 * through offset lists collected earlier (listDS_Freq, listDS_Flicker) or by following the
 * next-record link in each record header, and writes rows. Values from grouped records are held
 * until the closing record of the group arrives. Form_main's time-zone settings shape every
 * timestamp, and a progress value is sent to the form's UI thread after each section.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Text;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace PQA
{
    public partial class Form_ChooseToCSV : Form {

        /// <summary>
        /// Runs the whole export in one pass: each selected CSV is written in turn from its .pqa2
        /// source, with fixed progress milestones in between. UI calls go through Invoke and
        /// BeginInvoke, while reads and writes happen on the calling thread.
        /// </summary>
        private void ThreadFun()
        {
            // F3 and the timestamp format are written with invariant formatting, so decimals
            // always use a point. A culture that uses a comma would split each number across two
            // CSV fields.
            Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;//设置线程的区域为系统的固定区域（美国区域），以保证toString时的字符串形式
            Object missingValue = System.Reflection.Missing.Value;
            UInt32 itemTag;

            // The delegate only wraps ShowProgressBar. Nothing is shown until BeginInvoke below
            // hands it to the thread that owns this form.
            MethodInvoker mi = new MethodInvoker(this.ShowProgressBar);
            // BeginInvoke only posts the call, so the export starts without waiting for the bar to
            // appear. The handle is set first: the progress calls queue behind ShowProgressBar.
            myHandle = new funHandle(progressForm.SetProgressValue);
            // This call and the handle setup both come before the try block. The catch at the end
            // of the method therefore covers only the export sections, not a failure here.
            this.BeginInvoke(mi);

            // One try block spans every section. An exception that leaves a section skips every
            // later file and milestone and goes to the catch at the end. Common.csv is the only
            // section with its own catch, so its errors let the run continue.
            try
            {

            // Tag of the record being handled. The indexed loops take it from the list entry, and
            // the chained harmonic walks read it from the record header. It is shared by all
            // sections and overwritten for every record.
            UInt32 byMsgType;
            // Raw millisecond count read by the Common branches that open or extend a row. It is
            // turned into a DateTime right after each read, together with the epoch and the zone
            // setting.
            Int64 certainTime;
            // Reused scratch buffers. byTime (8 bytes) takes both 8-byte timestamps and 4-byte
            // header words; a 4-byte read fills only its first half, and ToUInt32 reads from
            // offset 0. byNextMsgType holds each 4-byte value.
            byte[] byNextMsgType = new byte[4];
            byte[] byTime = new byte[8];

            // Channel names by index 0 to 3. str0 gives the line-to-line names used for voltage
            // columns when bShow12 is set. Index 3 is N in both, so the fourth channel's label
            // never changes.
            string[] str = { "L1", "L2", "L3", "N" };
            string[] str0 = { "L12", "L23", "L31", "N" };

            #region Freq(10s)
            // Freq(10s).csv is created even when checkBoxFreq10 is cleared. In that case it holds
            // only the Time header, because every data branch below also tests the checkbox.
            StreamWriter sw = new StreamWriter(strSavePath + "\\Freq(10s).csv", false);
            // Builds only the header line of Freq(10s).csv. Data rows are collected in sbData, so
            // the two never mix.
            StringBuilder sb = new StringBuilder();
            // Every field, header or data, is followed by a comma, so each line ends with one.
            // Header and data lines therefore have the same number of fields.
            sb.Append("Time").Append(",");
            #region head for Freq(10s)
            // The labels AVG, MAX and MIN match the data only through record order. The opening
            // tag's value is appended first, then the middle tag's, then the closing tag's.
            if (checkBoxFreq10.Checked)
            {
                // With the box set, the header reads Time,Freq(10s) AVG,Freq(10s) MAX,Freq(10s)
                // MIN, with a trailing comma. A complete data row also has four fields, each
                // followed by a comma.
                sb.Append("Freq(10s) AVG").Append(",").Append("Freq(10s) MAX").Append(",").Append("Freq(10s) MIN").Append(",");
            }
            #endregion
            // The header goes out before any record is read, so it is always the first line of the
            // file, even when no data row follows.
            sw.WriteLine(sb);
            // Holds one data row across the three records of a group. It is emptied only after a
            // closing record writes it, so an opening record with no closing partner leaves its
            // fields waiting here.
            StringBuilder sbData = new StringBuilder();
            // This section does not walk the record chain. It visits the offsets and tags already
            // collected in listDS_Freq.
            FileStream fsData = new FileStream(frm_pqa2Folder.strFolderPath + "\\Common.pqa2", FileMode.Open, FileAccess.Read);
            // Each list entry gives the record's byte offset (byCurrent) and its tag (byType), so
            // the tag here comes from the list rather than the file. Records are visited in list
            // order, and an empty list leaves the file with only its header.
            for (int i = 0; i < frm_pqa2Folder.listDS_Freq.Count; i++)
            {
                // Recreated for every record so the millisecond count is added to the epoch and
                // not to the previous record's time.
                DateTime dataCheckTime = new DateTime(1970, 1, 1);
                // The tag picks the branch below. A tag that matches none of them, or any tag
                // while checkBoxFreq10 is clear, is passed over without reading past the header.
                byMsgType = frm_pqa2Folder.listDS_Freq[i].byType;
                // Absolute seek to the record start, so where the previous record left the stream
                // never matters.
                fsData.Seek(frm_pqa2Folder.listDS_Freq[i].byCurrent, SeekOrigin.Begin);
                // Skips the 12-byte header (next offset, tag, unused word) to land on the
                // timestamp.
                fsData.Seek(12, SeekOrigin.Current);
                //Freq(10s)
                if (byMsgType == (UInt32)2701131816 && checkBoxFreq10.Checked)
                {
                    // The timestamp is a little-endian Int64 count of milliseconds since the
                    // epoch, taken as UTC.
                    fsData.Read(byTime, 0, 8);
                    Int64 timer = BitConverter.ToInt64(byTime, 0);
                    // A stored value of 1,000 gives one second past midnight on the epoch day. A
                    // value outside the range a DateTime can hold makes AddMilliseconds throw, and
                    // the export then ends through the outer catch.
                    dataCheckTime = dataCheckTime.AddMilliseconds(timer);
                    // With no manual zone set, ToLocalTime treats this Unspecified-kind value as
                    // UTC and applies the machine's zone rules, including daylight saving.
                    // Otherwise dTimeZone hours are added as a fixed offset. For example, a stored
                    // 3,600,000 is 01:00:00.000, and with dTimeZone = 8 it becomes 09:00:00.000; a
                    // value of 5.5 would add 5 h 30 min.
                    if (!Form_main.bSetTimezone)
                    {
                        dataCheckTime = dataCheckTime.ToLocalTime();
                    }
                    else
                    {
                        dataCheckTime = dataCheckTime.AddHours(Form_main.dTimeZone);
                    }
                    // 23 characters plus the comma. For example, 2,500 ms past a whole minute
                    // prints as …:02.500.
                    sbData.Append(dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(",");
                    // In this family the float follows the timestamp directly, 20 bytes after the
                    // record offset: 12 header bytes plus 8 timestamp bytes.
                    fsData.Read(byNextMsgType, 0, 4);
                    // F3 rounds to three decimals, so 49.9876 prints as 49.988.
                    sbData.Append(BitConverter.ToSingle(byNextMsgType, 0).ToString("F3")).Append(",");
                }
                else if (byMsgType == (UInt32)2701131875 && checkBoxFreq10.Checked)
                {
                    // Middle record of the triple: its timestamp is skipped and only its value is
                    // appended to the open row.
                    fsData.Read(byTime, 0, 8);
                    // The value sits at the same place as in the opening record, 20 bytes after
                    // the record offset. It is appended after the opening value, so it lands under
                    // Freq(10s) MAX.
                    fsData.Read(byNextMsgType, 0, 4);
                    sbData.Append(BitConverter.ToSingle(byNextMsgType, 0).ToString("F3")).Append(",");
                }
                else if (byMsgType == (UInt32)2701131939 && checkBoxFreq10.Checked)
                {
                    // The closing record's timestamp is read only to move the stream on. It is
                    // never compared with the opening record's time, so a closing record from
                    // another instant would still finish the open row.
                    fsData.Read(byTime, 0, 8);
                    fsData.Read(byNextMsgType, 0, 4);
                    sbData.Append(BitConverter.ToSingle(byNextMsgType, 0).ToString("F3")).Append(",");
                    // Only the closing record writes the line. A row goes out only when its triple
                    // is complete; an incomplete triple's fields stay in sbData and end up at the
                    // front of the next line.
                    sw.WriteLine(sbData);
                    // Clear sets the length back to zero, so the next opening record starts a new
                    // line rather than extending this one.
                    sbData.Clear();
                }
                else if (byMsgType == (UInt32)2717909032 && checkBoxFreq10.Checked)
                {
                    // Same row-building rules for this record family, which has an extra 4-byte
                    // field after the timestamp.
                    fsData.Read(byTime, 0, 8);
                    // Same epoch and zone handling as the first family's opening record. Only the
                    // byte layout after the timestamp differs.
                    Int64 timer = BitConverter.ToInt64(byTime, 0);
                    dataCheckTime = dataCheckTime.AddMilliseconds(timer);
                    if (!Form_main.bSetTimezone)
                    {
                        dataCheckTime = dataCheckTime.ToLocalTime();
                    }
                    else
                    {
                        dataCheckTime = dataCheckTime.AddHours(Form_main.dTimeZone);
                    }
                    sbData.Append(dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(",");
                    fsData.Read(byNextMsgType, 0, 4);
                    // The first read at the line above drops the extra 4-byte field; this read
                    // holds the value.
                    fsData.Read(byNextMsgType, 0, 4);
                    sbData.Append(BitConverter.ToSingle(byNextMsgType, 0).ToString("F3")).Append(",");
                }
                else if (byMsgType == (UInt32)2717909091 && checkBoxFreq10.Checked)
                {
                    // In this family the value sits 24 bytes after the record offset: 12 header
                    // bytes, 8 timestamp bytes, then the 4-byte extra field, which the first of
                    // the two reads below consumes.
                    fsData.Read(byTime, 0, 8);
                    fsData.Read(byNextMsgType, 0, 4);
                    fsData.Read(byNextMsgType, 0, 4);
                    sbData.Append(BitConverter.ToSingle(byNextMsgType, 0).ToString("F3")).Append(",");
                }
                else if (byMsgType == (UInt32)2717909155 && checkBoxFreq10.Checked)
                {
                    // Closing record of the second family, with the same 24-byte lead-in as its
                    // middle record. Its value is the third one appended to the row.
                    fsData.Read(byTime, 0, 8);
                    fsData.Read(byNextMsgType, 0, 4);
                    fsData.Read(byNextMsgType, 0, 4);
                    sbData.Append(BitConverter.ToSingle(byNextMsgType, 0).ToString("F3")).Append(",");
                    // Closes the row for this family, the same as the other family's third record.
                    sw.WriteLine(sbData);
                    sbData.Clear();
                }
            }
            // Both streams are closed before the next section opens Common.pqa2 again.
            fsData.Dispose();
            // Disposing the writer also flushes its buffer. Until then the last rows of
            // Freq(10s).csv may still be held in memory.
            sw.Dispose();
            #endregion
            // Progress milestones are fixed values, sent whether or not the section wrote
            // anything. Invoke waits until the handler has run on the form's UI thread.
            this.Invoke(myHandle, 5);

            #region Common
            #region check the channel check
            // Array order matters: the index into each array is also the position of the value in
            // its record and the position of the label in strU, strP, strE or strSeq. Reordering
            // one without the others mislabels the columns.
            CheckBoxX[] cbxRM = { checkBoxUrms, checkBoxUpk, checkBoxUdc, checkBoxUcf, checkBoxIrms, checkBoxIpk, checkBoxIdc, checkBoxIcf, checkBoxUfund, checkBoxIfund, checkBoxUangle, checkBoxIangle };
            // Seven power checkboxes. Records with seven values per channel use all seven indices
            // directly. Records with six values skip index 3, as their closing branches show.
            CheckBoxX[] cbxPower = { checkBoxP, checkBoxS, checkBoxQ, checkBoxQT, checkBoxPF, checkBoxCos, checkBoxTan };
            // One checkbox for each energy double in a power channel's block: index 0 to 2, both
            // in this array and in the record.
            CheckBoxX[] cbxEnergy = { checkBoxEnergyP, checkBoxEnergyS, checkBoxEnergyQ };
            // Ten sequence checkboxes. They match the ten floats of a sequence record and the
            // labels in strSeq one to one, so the same index serves the header, the gate and the
            // value.
            CheckBoxX[] cbxSequence = { checkBoxUpos, checkBoxUneg, checkBoxUn, checkBoxUzero, checkBoxUz, checkBoxIpos, checkBoxIneg, checkBoxIn, checkBoxIzero, checkBoxIz };
            #endregion
            // Common.csv is created only when at least one of its quantities is selected. Unlike
            // Freq(10s).csv, no file is written otherwise.
            if (checkBoxFreq.Checked || cbxRM[0].Checked || cbxRM[1].Checked || cbxRM[2].Checked || cbxRM[3].Checked || cbxRM[4].Checked || cbxRM[5].Checked || cbxRM[6].Checked || cbxRM[7].Checked || cbxRM[8].Checked || cbxRM[9].Checked || cbxRM[10].Checked || cbxRM[11].Checked
                || cbxPower[0].Checked || cbxPower[1].Checked || cbxPower[2].Checked || cbxPower[3].Checked || cbxPower[4].Checked || cbxPower[5].Checked || cbxPower[6].Checked
                || cbxEnergy[0].Checked || cbxEnergy[1].Checked || cbxEnergy[2].Checked
                || cbxSequence[0].Checked || cbxSequence[1].Checked || cbxSequence[2].Checked || cbxSequence[3].Checked || cbxSequence[4].Checked || cbxSequence[5].Checked || cbxSequence[6].Checked || cbxSequence[7].Checked || cbxSequence[8].Checked || cbxSequence[9].Checked)
            {
                // false overwrites any existing file. The writer's default encoding is UTF-8
                // without a byte-order mark, which carries the Φ in the power labels.
                StreamWriter swCommon = new StreamWriter(strSavePath + "\\Common.csv", false);
                // Collects the Common.csv header line, which is written once before any record is
                // read.
                StringBuilder sbCommon = new StringBuilder();
                #region head for Common
                // Time is the first column. Every data row opens with the 23-character timestamp
                // of its instant, followed by a comma.
                sbCommon.Append("Time").Append(",");
                // Frequency columns come right after Time. The frequency branches fill the same
                // position when they open an instant's row.
                if (checkBoxFreq.Checked)
                {
                    sbCommon.Append("Freq AVG").Append(",").Append("Freq MAX").Append(",").Append("Freq MIN").Append(",");
                }
                // Label order matches cbxRM and the 12-float order of the RMS records.
                string[] strU = { "Urms", "Upk", "Udc", "Ucf", "Irms", "Ipk", "Idc", "Icf", "Ufund", "Ifund", "Uangle", "Iangle" };
                // Quantity is the outer loop and channel the inner one. With Urms and Irms
                // selected, channels 0 and 1 present and bShow12 clear, the order is Urms L1 AVG,
                // MAX, MIN, Urms L2 AVG, MAX, MIN, then the same for Irms. The closing RMS
                // branches append their values with this same nesting.
                for (int i = 0; i < 12; i++)
                {
                    if (cbxRM[i].Checked)
                    {
                        // All four channel slots are tried for every selected quantity, and only
                        // those flagged in bChlExit get columns. The same flags decide which
                        // 52-byte blocks the RMS branches read, so the header and the data share
                        // one channel set.
                        for (int j = 0; j < 4; j++)
                        {
                            if (frm_pqa2Folder.bChlExit[j])
                            {
                                // bShow12 only changes label text. The test is repeated for every
                                // channel but does not depend on j.
                                if (frm_pqa2Folder.bShow12)
                                {
                                    // Only the voltage quantities (strU indices 0 to 3, 8 and 10)
                                    // switch to line-to-line names under bShow12. Current columns
                                    // keep L1 to N. Only the labels change, not the values.
                                    if (i == 0 || i == 1 || i == 2 || i == 3 || i == 8 || i == 10)
                                    {
                                        sbCommon.Append(strU[i] + " " + str0[j] + " AVG").Append(",").Append(strU[i] + " " + str0[j] + " MAX").Append(",").Append(strU[i] + " " + str0[j] + " MIN").Append(",");
                                        // Skips the L1 to N append below, so each channel gets
                                        // exactly one group of three labels.
                                        continue;
                                    }
                                }
                                // Default label form, for example Irms L2 MAX. Current quantities
                                // always take this path, and voltage quantities do too when
                                // bShow12 is clear.
                                sbCommon.Append(strU[i] + " " + str[j] + " AVG").Append(",").Append(strU[i] + " " + str[j] + " MAX").Append(",").Append(strU[i] + " " + str[j] + " MIN").Append(",");
                            }
                        }
                    }
                }
                // Labels for the seven power quantities, aligned by index with cbxPower. Q1 and Q
                // are separate labels at indices 2 and 3.
                string[] strP = { "P", "S", "Q1", "Q", "PF", "cosΦ", "tanΦ" };
                // Power columns use bChlExitOfPower instead of bChlExit. In that set, index 3 is
                // the combined channel and is labelled All rather than N.
                for (int i = 0; i < 7; i++)
                {
                    if (cbxPower[i].Checked)
                    {
                        for (int j = 0; j < 4; j++)
                        {
                            // Only flagged power channels get columns. This matches the power data
                            // branches, which read and write values only for those channels.
                            if (frm_pqa2Folder.bChlExitOfPower[j])
                            {
                                // Power channel index 3 is labelled All, whatever bShow12 is set
                                // to.
                                if (j == 3)
                                {
                                    sbCommon.Append(strP[i] + " All AVG").Append(",").Append(strP[i] + " All MAX").Append(",").Append(strP[i] + " All MIN").Append(",");
                                }
                                else
                                {
                                    if (frm_pqa2Folder.bShow12)
                                    {
                                        // Line-to-line names for channels 0 to 2 when bShow12 is
                                        // set, for example P L23 AVG.
                                        sbCommon.Append(strP[i] + " " + str0[j] + " AVG").Append(",").Append(strP[i] + " " + str0[j] + " MAX").Append(",").Append(strP[i] + " " + str0[j] + " MIN").Append(",");
                                    }
                                    else
                                    {
                                        // Default names, for example PF L1 MIN.
                                        sbCommon.Append(strP[i] + " " + str[j] + " AVG").Append(",").Append(strP[i] + " " + str[j] + " MAX").Append(",").Append(strP[i] + " " + str[j] + " MIN").Append(",");
                                    }
                                }
                            }
                        }
                    }
                }
                // Energy labels, aligned by index with cbxEnergy and with the three doubles in
                // each power channel's block.
                string[] strE = { "EnergyP", "EnergyS", "EnergyQ" };
                // Same quantity-outer, channel-inner nesting as the power header. With EnergyP and
                // EnergyQ selected and all four power channels flagged, eight columns are added:
                // EnergyP for L1, L2, L3 and All, then EnergyQ for the same four.
                for (int i = 0; i < 3; i++)
                {
                    if (cbxEnergy[i].Checked)
                    {
                        for (int j = 0; j < 4; j++)
                        {
                            if (frm_pqa2Folder.bChlExitOfPower[j])
                            {
                                if (j == 3)
                                {
                                    // Energy gets one column per channel, with no AVG, MAX or MIN,
                                    // to match the single energy record.
                                    sbCommon.Append(strE[i] + " All").Append(",");
                                }
                                else
                                {
                                    if (frm_pqa2Folder.bShow12)
                                    {
                                        // Line-to-line energy label, for example EnergyS L31.
                                        sbCommon.Append(strE[i] + " " + str0[j]).Append(",");
                                    }
                                    else
                                    {
                                        sbCommon.Append(strE[i] + " " + str[j]).Append(",");
                                    }
                                }
                            }
                        }
                    }
                }
                // Sequence labels, in the order the ten values are stored in a sequence record.
                string[] strSeq = { "Upos", "Uneg", "Un", "Uzero", "Uz", "Ipos", "Ineg", "In", "Izero", "Iz" };
                // A selected sequence quantity always adds three columns, whatever the channel
                // flags are, because a sequence record holds one set of values.
                for (int i = 0; i < 10; i++)
                {
                    if (cbxSequence[i].Checked)
                    {
                        // Sequence components are not per channel, so each selected one adds
                        // exactly three columns.
                        sbCommon.Append(strSeq[i] + " AVG").Append(",").Append(strSeq[i] + " MAX").Append(",").Append(strSeq[i] + " MIN").Append(",");
                    }
                }
                // The whole header line goes out in one call, before the data walk starts.
                swCommon.WriteLine(sbCommon);
                #endregion
                #region data for Common file
                // Opens Common.pqa2 again with its position at the start. This stream is
                // independent of the one the Freq(10s) section has already disposed.
                FileStream fsCommon = new FileStream(frm_pqa2Folder.strFolderPath + "\\Common.pqa2", FileMode.Open, FileAccess.Read);
                // Never reassigned, so it stays 0xFFFFFFFF. It serves as the end-of-chain marker
                // that each next-record offset is compared with.
                UInt32 itemNextAddr = 0xFFFFFFFF;
                // The walk starts at byte 24. For example, if the header at 24 holds the next
                // offset 300, the second pass seeks to 300. A header that holds 0xFFFFFFFF ends
                // the walk after its own record has been handled.
                UInt32 itemCurrAddr = (UInt32)24;
                // File length used as a bound. A next offset at or past it ends the loop, so a
                // link pointing beyond the data is not followed.
                long itemSize = fsCommon.Length;
                // The pending row for one instant. When it is not empty, its first 23 characters
                // are the timestamp text that later records are compared with.
                StringBuilder sbCommonData = new StringBuilder();
                // These arrays are kept across loop iterations. AVG and MAX records only store
                // into them, and the closing MIN record reads all three, so they must outlive a
                // single record. The first index is the channel (0 to 3); the second is the value
                // position inside the record.
                float[,] data = new float[4, 12];
                // maxdata has the same [channel, value position] shape as data. The MAX record of
                // an RMS triple fills it.
                float[,] maxdata = new float[4, 12];
                // mindata is filled by the closing RMS record, which then writes the columns from
                // all three arrays.
                float[,] mindata = new float[4, 12];
                // Sized for seven values per power channel. The 6-value records fill columns 0 to
                // 5 only, and the 7-value records fill all seven.
                float[,] pdata = new float[4, 7];
                float[,] maxpdata = new float[4, 7];
                float[,] minpdata = new float[4, 7];
                // Doubles, to match the 8-byte energy values. There is no MAX or MIN counterpart,
                // because energy arrives in a single record.
                double[,] edata = new double[4, 3];
                // Sequence values have only one dimension, since a sequence record has no
                // per-channel blocks.
                float[] sdata = new float[10];
                float[] maxsdata = new float[10];
                float[] minsdata = new float[10];
                // Any exception while reading ends Common.csv, shows its message, and lets the
                // export go on with the flicker files. finally closes both streams either way.
                try
                {
                    // Records in this file form a chain. The first 4 bytes of every header hold
                    // the offset of the next record, so the walk jumps from offset to offset
                    // instead of adding up record sizes. The walk stops on the offset 0xFFFFFFFF,
                    // on an offset at or past the file length, or when a header read returns no
                    // bytes. Data records start at byte 24; the bytes before that are not read
                    // here.
                    while (itemCurrAddr != itemNextAddr && itemCurrAddr < itemSize)
                    {
                        // A fresh epoch value for each record. Branches that do not use a
                        // timestamp leave it unused.
                        DateTime dataCheckTime = new DateTime(1970, 1, 1);
                        // Absolute seek to the current record. After the first read below,
                        // itemCurrAddr no longer refers to this record.
                        fsCommon.Seek(itemCurrAddr, SeekOrigin.Begin);
                        // Zero bytes read means the stream is at its end, and the walk stops even
                        // if the previous link pointed here.
                        int num = fsCommon.Read(byTime, 0, 4);
                        if (num == 0)
                        {
                            break;
                        }
                        // After this line itemCurrAddr already holds the next record's offset. The
                        // rest of this iteration keeps reading from the current stream position,
                        // which is right after this header word, and does not use itemCurrAddr.
                        itemCurrAddr = BitConverter.ToUInt32(byTime, 0);
                        // Second header word: the tag that selects a branch below.
                        num = fsCommon.Read(byTime, 0, 4);
                        if (num == 0)
                        {
                            break;
                        }
                        // A tag that matches no branch, or one whose group has nothing selected,
                        // leaves the rest of the record unread. The next pass seeks straight to
                        // the linked offset, so unread payload bytes never shift later reads.
                        itemTag = BitConverter.ToUInt32(byTime, 0);
                        // The third header word is read only to step past it; its value is never
                        // used. So every payload starts 12 bytes after its record offset. This is
                        // the same 12 that the indexed Freq(10s), Pst and Plt loops skip with
                        // Seek.
                        num = fsCommon.Read(byTime, 0, 4);
                        if (num == 0)
                        {
                            break;
                        }
                        #region The data for Freq
                        // Opening frequency record of the first family. As in Freq(10s), the value
                        // follows the timestamp, 20 bytes after the record offset.
                        if (itemTag == (UInt32)2701131817 && checkBoxFreq.Checked)//Freq
                        {
                            fsCommon.Read(byTime, 0, 8);
                            Int64 timer = BitConverter.ToInt64(byTime, 0);
                            dataCheckTime = dataCheckTime.AddMilliseconds(timer);
                            if (!Form_main.bSetTimezone)
                            {
                                dataCheckTime = dataCheckTime.ToLocalTime();
                            }
                            else
                            {
                                dataCheckTime = dataCheckTime.AddHours(Form_main.dTimeZone);
                            }
                            //若上一时间与当前时间不一致，则将数据进行写入
                            if (sbCommonData.Length > 19 && dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff") != sbCommonData.ToString(0, 23))
                            {
                                // The pending row belongs to an earlier instant, so it is written
                                // first. For example, a pending row stamped …:00.000 and this
                                // record at …:03.000 give different text, so the row is written
                                // and cleared.
                                swCommon.WriteLine(sbCommonData);
                                // After Clear the row is empty, and the append below makes this
                                // record's timestamp its first field.
                                sbCommonData.Clear();
                            }

                            // This branch has no empty-row check. It always appends a timestamp,
                            // even when the pending row already carries the same one. The other
                            // groups only add their timestamp when a row starts or the instant
                            // changes, so the frequency record is expected to open each instant.
                            sbCommonData.Append(dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(",");
                            // Value of the opening frequency record. It is appended right after
                            // the timestamp, so it lands under Freq AVG.
                            fsCommon.Read(byNextMsgType, 0, 4);
                            sbCommonData.Append(BitConverter.ToSingle(byNextMsgType, 0).ToString("F3")).Append(",");
                        }
                        else if (itemTag == (UInt32)2701131876 && checkBoxFreq.Checked)
                        {
                            // Middle frequency record: its timestamp is skipped and its value is
                            // appended to the open row, under Freq MAX.
                            fsCommon.Read(byTime, 0, 8);
                            fsCommon.Read(byNextMsgType, 0, 4);
                            sbCommonData.Append(BitConverter.ToSingle(byNextMsgType, 0).ToString("F3")).Append(",");
                        }
                        else if (itemTag == (UInt32)2701131940 && checkBoxFreq.Checked)
                        {
                            // Closing frequency record. Unlike in Freq(10s).csv it does not end
                            // the line. The row stays open for the other groups of the same
                            // instant.
                            fsCommon.Read(byTime, 0, 8);
                            fsCommon.Read(byNextMsgType, 0, 4);
                            sbCommonData.Append(BitConverter.ToSingle(byNextMsgType, 0).ToString("F3")).Append(",");
                        }
                        //Call the data  for RMS
                        else if (itemTag == (UInt32)2701131808)
                        {
                            // The RMS branches act only when at least one of the twelve RMS boxes
                            // is set. Otherwise the payload stays unread, and data, maxdata and
                            // mindata keep their earlier values.
                            if (cbxRM[0].Checked || cbxRM[1].Checked || cbxRM[2].Checked || cbxRM[3].Checked || cbxRM[4].Checked || cbxRM[5].Checked || cbxRM[6].Checked || cbxRM[7].Checked || cbxRM[8].Checked || cbxRM[9].Checked || cbxRM[10].Checked || cbxRM[11].Checked)
                            {
                                // Timestamp at 12 bytes past the record offset. It is read here
                                // because an RMS record can open a row when frequency is not being
                                // exported.
                                fsCommon.Read(byTime, 0, 8);
                                certainTime = BitConverter.ToInt64(byTime, 0);
                                dataCheckTime = dataCheckTime.AddMilliseconds(certainTime);
                                if (!Form_main.bSetTimezone)
                                {
                                    dataCheckTime = dataCheckTime.ToLocalTime();
                                }
                                else
                                {
                                    dataCheckTime = dataCheckTime.AddHours(Form_main.dTimeZone);
                                }
                                // Whichever group arrives first for an instant starts the row with
                                // its timestamp; later groups with the same timestamp only add
                                // columns. Columns are appended in the order records appear in the
                                // file. They therefore line up with the header only when each
                                // instant's groups are stored in the header's order: frequency,
                                // RMS, power, energy, sequence.
                                if (sbCommonData.Length == 0)
                                {
                                    // The pending row is empty, so this record opens the instant
                                    // and its time becomes the row's first field.
                                    sbCommonData.Append(dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(",");
                                }
                                else if (sbCommonData.Length > 19 && dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff") != sbCommonData.ToString(0, 23))
                                {
                                    // A different instant writes out the pending row and starts a
                                    // new one with this record's time. For the same instant
                                    // nothing is added here; the values join the existing row when
                                    // the MIN record arrives.
                                    swCommon.WriteLine(sbCommonData);
                                    sbCommonData.Clear();
                                    // From here on the new row starts with this record's time. Any
                                    // group, not only frequency, can therefore open a row.
                                    sbCommonData.Append(dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(",");
                                }
                                // RMS layout for each channel flagged in bChlExit: 12 floats in
                                // strU order, then one more 4-byte value, 52 bytes in all. Absent
                                // channels take no bytes, so the flags must match what was
                                // recorded, or every later value in the record is read from the
                                // wrong place. Four present channels make 208 bytes.
                                for (int i = 0; i < 4; i++)
                                {
                                    // Absent channels are skipped without reading. With channels 0
                                    // and 2 flagged, channel 2's block starts 52 bytes after
                                    // channel 0's.
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        for (int j = 0; j < 12; j++)
                                        {
                                            fsCommon.Read(byNextMsgType, 0, 4);
                                            // data[i, j] holds value j of channel i. j follows
                                            // strU order, so data[i, 0] is the value written under
                                            // the Urms label.
                                            data[i, j] = BitConverter.ToSingle(byNextMsgType, 0);
                                        }

                                        // Consumes the 13th 4-byte value of the channel block
                                        // without storing it, so the next channel's read starts on
                                        // its first float.
                                        fsCommon.Read(byNextMsgType, 0, 4);
                                    }
                                }
                            }
                        }
                        else if (itemTag == (UInt32)2701131872)
                        {
                            // MAX record of the RMS triple. It is gated by the same twelve boxes
                            // as the AVG record, so the three records of a triple are either all
                            // read or all left alone.
                            if (cbxRM[0].Checked || cbxRM[1].Checked || cbxRM[2].Checked || cbxRM[3].Checked || cbxRM[4].Checked || cbxRM[5].Checked || cbxRM[6].Checked || cbxRM[7].Checked || cbxRM[8].Checked || cbxRM[9].Checked || cbxRM[10].Checked || cbxRM[11].Checked)
                            {
                                // A MAX record keeps only its values. Its 8-byte timestamp is
                                // stepped over because the row time comes from the AVG record that
                                // came before it.
                                fsCommon.Read(byTime, 0, 8);
                                // Channel blocks are walked with the same flags as in the AVG
                                // record. A different flag set would move every value.
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        for (int j = 0; j < 12; j++)
                                        {
                                            fsCommon.Read(byNextMsgType, 0, 4);
                                            maxdata[i, j] = BitConverter.ToSingle(byNextMsgType, 0);
                                        }

                                        // The 13th value of each block is dropped here too, which
                                        // keeps the 52-byte stride.
                                        fsCommon.Read(byNextMsgType, 0, 4);
                                    }
                                }
                            }
                        }
                        else if (itemTag == (UInt32)2701131936)
                        {
                            // Closing RMS record. Both its reading and its writing depend on at
                            // least one RMS box being set.
                            if (cbxRM[0].Checked || cbxRM[1].Checked || cbxRM[2].Checked || cbxRM[3].Checked || cbxRM[4].Checked || cbxRM[5].Checked || cbxRM[6].Checked || cbxRM[7].Checked || cbxRM[8].Checked || cbxRM[9].Checked || cbxRM[10].Checked || cbxRM[11].Checked)
                            {
                                // Same 52-byte-per-channel layout as the AVG and MAX records. Only
                                // the destination array differs.
                                fsCommon.Read(byTime, 0, 8);
                                // The MIN values are read before any column is written. When the
                                // records arrive in AVG, MAX, MIN order, the row therefore gets
                                // all three from one triple.
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        for (int j = 0; j < 12; j++)
                                        {
                                            fsCommon.Read(byNextMsgType, 0, 4);
                                            mindata[i, j] = BitConverter.ToSingle(byNextMsgType, 0);
                                        }

                                        fsCommon.Read(byNextMsgType, 0, 4);
                                    }
                                }
                                // The MIN record closes the AVG/MAX/MIN triple, so this is where
                                // the columns are written, using the AVG and MAX arrays filled by
                                // the two previous records. Those arrays live outside the loop. If
                                // a triple is incomplete, values left over from the previous
                                // instant go out instead. The loop runs quantity first, then
                                // channel, which gives AVG, MAX, MIN per pair in the same order as
                                // the header loop.
                                for (int k = 0; k < 12; k++)
                                {
                                    // Only selected quantities are written, although all twelve
                                    // values per channel were read. With only Irms set, data[i,
                                    // 4], maxdata[i, 4] and mindata[i, 4] are the only values
                                    // used.
                                    if (cbxRM[k].Checked)
                                    {
                                        for (int i = 0; i < 4; i++)
                                        {
                                            if (frm_pqa2Folder.bChlExit[i])
                                            {
                                                // F3 under the invariant culture: 230.1234 prints as
                                                // 230.123 and -0.5 prints as -0.500.
                                                sbCommonData.Append(data[i, k].ToString("F3")).Append(",");
                                                sbCommonData.Append(maxdata[i, k].ToString("F3")).Append(",");
                                                sbCommonData.Append(mindata[i, k].ToString("F3")).Append(",");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                        #region The data for Power
                        else if (itemTag == (UInt32)2701131809)
                        {
                            // Power record with six values per channel. Any of the seven power
                            // boxes enables the read, although the closing branch of this family
                            // tests only six of them when writing.
                            if (cbxPower[0].Checked || cbxPower[1].Checked || cbxPower[2].Checked || cbxPower[3].Checked || cbxPower[4].Checked || cbxPower[5].Checked || cbxPower[6].Checked)
                            {
                                // Timestamp at 12 bytes past the record offset. Like the RMS AVG
                                // record, this record can open a row or write out the pending one.
                                fsCommon.Read(byTime, 0, 8);
                                certainTime = BitConverter.ToInt64(byTime, 0);
                                dataCheckTime = dataCheckTime.AddMilliseconds(certainTime);
                                if (!Form_main.bSetTimezone)
                                {
                                    dataCheckTime = dataCheckTime.ToLocalTime();
                                }
                                else
                                {
                                    dataCheckTime = dataCheckTime.AddHours(Form_main.dTimeZone);
                                }
                                if (sbCommonData.Length == 0)
                                {
                                    sbCommonData.Append(dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(",");
                                }
                                else if (sbCommonData.Length > 19 && dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff") != sbCommonData.ToString(0, 23))
                                {
                                    swCommon.WriteLine(sbCommonData);
                                    sbCommonData.Clear();
                                    sbCommonData.Append(dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(",");
                                }
                                // This record family holds 6 floats for each channel flagged in
                                // bChlExitOfPower, 24 bytes per channel. Index 3 of those flags is
                                // the combined channel that the header labels All. As with RMS,
                                // unflagged channels take no bytes.
                                for (int i = 0; i < 4; i++)
                                {
                                    // Power channels are walked with bChlExitOfPower. The combined
                                    // channel at index 3 takes up a block only when it is flagged.
                                    if (frm_pqa2Folder.bChlExitOfPower[i])
                                    {
                                        for (int j = 0; j < 6; j++)
                                        {
                                            fsCommon.Read(byNextMsgType, 0, 4);
                                            // Writes pdata[i, 0] to pdata[i, 5]. Column 6 keeps
                                            // whatever an earlier 7-value record left there, and
                                            // the closing branch of this family never reads it.
                                            pdata[i, j] = BitConverter.ToSingle(byNextMsgType, 0);
                                        }
                                    }
                                }
                            }
                        }
                        else if (itemTag == (UInt32)2701131873)
                        {
                            if (cbxPower[0].Checked || cbxPower[1].Checked || cbxPower[2].Checked || cbxPower[3].Checked || cbxPower[4].Checked || cbxPower[5].Checked || cbxPower[6].Checked)
                            {
                                // MAX record of the 6-value family: its timestamp is stepped over
                                // and only its values are kept.
                                fsCommon.Read(byTime, 0, 8);
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExitOfPower[i])
                                    {
                                        for (int j = 0; j < 6; j++)
                                        {
                                            fsCommon.Read(byNextMsgType, 0, 4);
                                            // Same [channel, stored position] layout as pdata.
                                            maxpdata[i, j] = BitConverter.ToSingle(byNextMsgType, 0);
                                        }
                                    }
                                }
                            }
                        }
                        else if (itemTag == (UInt32)2701131937)
                        {
                            if (cbxPower[0].Checked || cbxPower[1].Checked || cbxPower[2].Checked || cbxPower[3].Checked || cbxPower[4].Checked || cbxPower[5].Checked || cbxPower[6].Checked)
                            {
                                // Closing record of the 6-value family. Its values are read before
                                // the power columns are written.
                                fsCommon.Read(byTime, 0, 8);
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExitOfPower[i])
                                    {
                                        for (int j = 0; j < 6; j++)
                                        {
                                            fsCommon.Read(byNextMsgType, 0, 4);
                                            minpdata[i, j] = BitConverter.ToSingle(byNextMsgType, 0);
                                        }
                                    }
                                }
                                for (int k = 0; k < 6; k++)
                                {
                                    // The 6 stored values map to checkboxes 0, 1, 2, 4, 5 and 6,
                                    // skipping index 3 (checkBoxQT, header Q). For k = 3 the test
                                    // reads cbxPower[4] (PF), and for k = 5 it reads cbxPower[6]
                                    // (tanΦ). Values are still taken from pdata[i, k], so k is the
                                    // stored position, not the checkbox index.
                                    if ((k < 3 && cbxPower[k].Checked) || (k >= 3 && cbxPower[k + 1].Checked))
                                    {
                                        // Channel is the inner loop, as in the power header, so
                                        // each power channel gets three adjacent columns for one
                                        // quantity.
                                        for (int i = 0; i < 4; i++)
                                        {
                                            if (frm_pqa2Folder.bChlExitOfPower[i])
                                            {
                                                // AVG, MAX and MIN for one stored position and
                                                // channel, in the header's order.
                                                sbCommonData.Append(pdata[i, k].ToString("F3")).Append(",");
                                                sbCommonData.Append(maxpdata[i, k].ToString("F3")).Append(",");
                                                sbCommonData.Append(minpdata[i, k].ToString("F3")).Append(",");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (itemTag == (UInt32)2701131819 || itemTag == (UInt32)2701131822)
                        {
                            // Both tags are read with the same 7-value layout, 28 bytes per power
                            // channel, one value per cbxPower entry in array order. Four flagged
                            // channels make 112 bytes.
                            if (cbxPower[0].Checked || cbxPower[1].Checked || cbxPower[2].Checked || cbxPower[3].Checked || cbxPower[4].Checked || cbxPower[5].Checked || cbxPower[6].Checked)
                            {
                                // Timestamp at 12 bytes past the record offset, handled the same
                                // way as in the other opening records.
                                fsCommon.Read(byTime, 0, 8);
                                certainTime = BitConverter.ToInt64(byTime, 0);
                                dataCheckTime = dataCheckTime.AddMilliseconds(certainTime);
                                if (!Form_main.bSetTimezone)
                                {
                                    dataCheckTime = dataCheckTime.ToLocalTime();
                                }
                                else
                                {
                                    dataCheckTime = dataCheckTime.AddHours(Form_main.dTimeZone);
                                }
                                if (sbCommonData.Length == 0)
                                {
                                    sbCommonData.Append(dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(",");
                                }
                                else if (sbCommonData.Length > 19 && dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff") != sbCommonData.ToString(0, 23))
                                {
                                    swCommon.WriteLine(sbCommonData);
                                    sbCommonData.Clear();
                                    sbCommonData.Append(dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(",");
                                }
                                // Seven values per flagged power channel. With four flagged
                                // channels the branch reads 12 + 8 + 112 = 132 bytes from the
                                // record start.
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExitOfPower[i])
                                    {
                                        for (int j = 0; j < 7; j++)
                                        {
                                            fsCommon.Read(byNextMsgType, 0, 4);
                                            // Overwrites all seven columns of pdata for each
                                            // flagged channel.
                                            pdata[i, j] = BitConverter.ToSingle(byNextMsgType, 0);
                                        }
                                    }
                                }
                            }
                        }
                        else if (itemTag == (UInt32)2701131820 || itemTag == (UInt32)2701131823)
                        {
                            // MAX record of the 7-value family, accepted under either of its two
                            // tags.
                            if (cbxPower[0].Checked || cbxPower[1].Checked || cbxPower[2].Checked || cbxPower[3].Checked || cbxPower[4].Checked || cbxPower[5].Checked || cbxPower[6].Checked)
                            {
                                // Timestamp stepped over; the row time comes from the opening
                                // record.
                                fsCommon.Read(byTime, 0, 8);
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExitOfPower[i])
                                    {
                                        for (int j = 0; j < 7; j++)
                                        {
                                            fsCommon.Read(byNextMsgType, 0, 4);
                                            maxpdata[i, j] = BitConverter.ToSingle(byNextMsgType, 0);
                                        }
                                    }
                                }
                            }
                        }
                        else if (itemTag == (UInt32)2701131821 || itemTag == (UInt32)2701131833)
                        {
                            // Closing record of the 7-value family, accepted under either of its
                            // two tags.
                            if (cbxPower[0].Checked || cbxPower[1].Checked || cbxPower[2].Checked || cbxPower[3].Checked || cbxPower[4].Checked || cbxPower[5].Checked || cbxPower[6].Checked)
                            {
                                fsCommon.Read(byTime, 0, 8);
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExitOfPower[i])
                                    {
                                        for (int j = 0; j < 7; j++)
                                        {
                                            fsCommon.Read(byNextMsgType, 0, 4);
                                            minpdata[i, j] = BitConverter.ToSingle(byNextMsgType, 0);
                                        }
                                    }
                                }
                                // With 7 stored values the checkbox index and the value index are
                                // the same, unlike the 6-value family, which needs the shifted
                                // mapping.
                                for (int k = 0; k < 7; k++)
                                {
                                    // Example: with P and PF set and channels L1 and All flagged,
                                    // this writes P L1 AVG, MAX, MIN, P All AVG, MAX, MIN, then
                                    // the same for PF, twelve fields in all.
                                    if (cbxPower[k].Checked)
                                    {
                                        for (int i = 0; i < 4; i++)
                                        {
                                            if (frm_pqa2Folder.bChlExitOfPower[i])
                                            {
                                                sbCommonData.Append(pdata[i, k].ToString("F3")).Append(",");
                                                sbCommonData.Append(maxpdata[i, k].ToString("F3")).Append(",");
                                                sbCommonData.Append(minpdata[i, k].ToString("F3")).Append(",");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                        #region The data for Energy
                        else if (itemTag == (UInt32)2701131810 || itemTag == (UInt32)2701131834)
                        {
                            // Energy record under either of two tags. A single record supplies
                            // both the row time and the values.
                            if (cbxEnergy[0].Checked || cbxEnergy[1].Checked || cbxEnergy[2].Checked)
                            {
                                // Timestamp at 12 bytes past the record offset. An energy record
                                // opens a row or writes out the pending one, like the other
                                // opening records.
                                fsCommon.Read(byTime, 0, 8);
                                certainTime = BitConverter.ToInt64(byTime, 0);
                                dataCheckTime = dataCheckTime.AddMilliseconds(certainTime);
                                if (!Form_main.bSetTimezone)
                                {
                                    dataCheckTime = dataCheckTime.ToLocalTime();
                                }
                                else
                                {
                                    dataCheckTime = dataCheckTime.AddHours(Form_main.dTimeZone);
                                }
                                if (sbCommonData.Length == 0)
                                {
                                    sbCommonData.Append(dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(",");
                                }
                                else if (sbCommonData.Length > 19 && dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff") != sbCommonData.ToString(0, 23))
                                {
                                    swCommon.WriteLine(sbCommonData);
                                    sbCommonData.Clear();
                                    sbCommonData.Append(dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(",");
                                }
                                // Energy values are 8-byte doubles, three per power channel, 24
                                // bytes each. They are read and kept as double; narrowing them to
                                // float would drop digits of large accumulated totals before F3
                                // formatting.
                                byte[] byDouble = new byte[8];
                                // With four flagged power channels this reads 4 × 24 = 96 bytes of
                                // doubles after the 20-byte lead-in.
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExitOfPower[i])
                                    {
                                        for (int j = 0; j < 3; j++)
                                        {
                                            // Eight bytes per value, read into this branch's own
                                            // buffer.
                                            fsCommon.Read(byDouble, 0, 8);
                                            edata[i, j] = BitConverter.ToDouble(byDouble, 0);
                                        }
                                    }
                                }
                                // Energy has no MAX or MIN record. Its columns, one per selected
                                // quantity and power channel, are written as soon as this single
                                // record is read.
                                for (int k = 0; k < 3; k++)
                                {
                                    if (cbxEnergy[k].Checked)
                                    {
                                        for (int i = 0; i < 4; i++)
                                        {
                                            if (frm_pqa2Folder.bChlExitOfPower[i])
                                            {
                                                // F3 on a double: 12345.6789 prints as 12345.679,
                                                // keeping every integer digit of a large total.
                                                sbCommonData.Append(edata[i, k].ToString("F3")).Append(",");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                        #region The data for Sequency
                        else if (itemTag == (UInt32)2701131811)
                        {
                            // Opening sequence record. Any one of the ten sequence boxes enables
                            // all three records of the triple.
                            if (cbxSequence[0].Checked || cbxSequence[1].Checked || cbxSequence[2].Checked || cbxSequence[3].Checked || cbxSequence[4].Checked || cbxSequence[5].Checked || cbxSequence[6].Checked || cbxSequence[7].Checked || cbxSequence[8].Checked || cbxSequence[9].Checked)
                            {
                                // Timestamp at 12 bytes past the record offset. The ten values
                                // follow at offsets 20 to 59.
                                fsCommon.Read(byTime, 0, 8);
                                certainTime = BitConverter.ToInt64(byTime, 0);
                                dataCheckTime = dataCheckTime.AddMilliseconds(certainTime);
                                if (!Form_main.bSetTimezone)
                                {
                                    dataCheckTime = dataCheckTime.ToLocalTime();
                                }
                                else
                                {
                                    dataCheckTime = dataCheckTime.AddHours(Form_main.dTimeZone);
                                }
                                if (sbCommonData.Length == 0)
                                {
                                    sbCommonData.Append(dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(",");
                                }
                                else if (sbCommonData.Length > 19 && dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff") != sbCommonData.ToString(0, 23))
                                {
                                    swCommon.WriteLine(sbCommonData);
                                    sbCommonData.Clear();
                                    sbCommonData.Append(dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(",");
                                }
                                // Sequence components are 10 floats with no per-channel blocks,
                                // stored in strSeq order, so index i selects both the checkbox and
                                // the value. The record is always 40 bytes.
                                for (int i = 0; i < 10; i++)
                                {
                                    fsCommon.Read(byNextMsgType, 0, 4);
                                    // All ten values are stored even when only some boxes are set.
                                    // The closing record picks out the selected ones.
                                    sdata[i] = BitConverter.ToSingle(byNextMsgType, 0);
                                }
                            }
                        }
                        else if (itemTag == (UInt32)2701131874)
                        {
                            if (cbxSequence[0].Checked || cbxSequence[1].Checked || cbxSequence[2].Checked || cbxSequence[3].Checked || cbxSequence[4].Checked || cbxSequence[5].Checked || cbxSequence[6].Checked || cbxSequence[7].Checked || cbxSequence[8].Checked || cbxSequence[9].Checked)
                            {
                                // MAX sequence record; its timestamp is stepped over.
                                fsCommon.Read(byTime, 0, 8);
                                for (int i = 0; i < 10; i++)
                                {
                                    fsCommon.Read(byNextMsgType, 0, 4);
                                    // maxsdata[i] pairs with sdata[i] and minsdata[i] by position.
                                    maxsdata[i] = BitConverter.ToSingle(byNextMsgType, 0);
                                }
                            }
                        }
                        else if (itemTag == (UInt32)2701131938)
                        {
                            if (cbxSequence[0].Checked || cbxSequence[1].Checked || cbxSequence[2].Checked || cbxSequence[3].Checked || cbxSequence[4].Checked || cbxSequence[5].Checked || cbxSequence[6].Checked || cbxSequence[7].Checked || cbxSequence[8].Checked || cbxSequence[9].Checked)
                            {
                                // MIN sequence record. Its values are read before the row columns
                                // are appended.
                                fsCommon.Read(byTime, 0, 8);
                                for (int i = 0; i < 10; i++)
                                {
                                    fsCommon.Read(byNextMsgType, 0, 4);
                                    minsdata[i] = BitConverter.ToSingle(byNextMsgType, 0);
                                }
                                // Closes the sequence triple. sdata and maxsdata hold the values
                                // from the AVG and MAX records read before this one.
                                for (int i = 0; i < 10; i++)
                                {
                                    if (cbxSequence[i].Checked)
                                    {
                                        // Example: with only Uneg set, three fields follow:
                                        // sdata[1], maxsdata[1] and minsdata[1].
                                        sbCommonData.Append(sdata[i].ToString("F3")).Append(",");
                                        sbCommonData.Append(maxsdata[i].ToString("F3")).Append(",");
                                        sbCommonData.Append(minsdata[i].ToString("F3")).Append(",");
                                    }
                                }
                            }
                        }
                        #endregion
                        #region The data for Freq
                        else if (itemTag == (UInt32)2717909033 && checkBoxFreq.Checked)//Freq
                        {
                            // Opening frequency record of the second family. Its layout adds a
                            // 4-byte field after the timestamp, so the value sits 24 bytes after
                            // the record offset.
                            fsCommon.Read(byTime, 0, 8);
                            Int64 timer = BitConverter.ToInt64(byTime, 0);
                            dataCheckTime = dataCheckTime.AddMilliseconds(timer);
                            if (!Form_main.bSetTimezone)
                            {
                                dataCheckTime = dataCheckTime.ToLocalTime();
                            }
                            else
                            {
                                dataCheckTime = dataCheckTime.AddHours(Form_main.dTimeZone);
                            }
                            // This record family carries an extra 4-byte field after the
                            // timestamp. It is read into byTime and dropped, so the value read
                            // next comes from the right offset. Every branch of this family skips
                            // the field the same way, either like this or with a second read into
                            // byNextMsgType.
                            fsCommon.Read(byTime, 0, 4);
                            //若上一时间与当前时间不一致，则将数据进行写入
                            if (sbCommonData.Length > 19 && dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff") != sbCommonData.ToString(0, 23))
                            {
                                // A change of instant writes out the pending row before this
                                // record opens its own, as in the first family's frequency branch.
                                swCommon.WriteLine(sbCommonData);
                                sbCommonData.Clear();
                            }
                            sbCommonData.Append(dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(",");
                            fsCommon.Read(byNextMsgType, 0, 4);
                            sbCommonData.Append(BitConverter.ToSingle(byNextMsgType, 0).ToString("F3")).Append(",");
                        }
                        else if (itemTag == (UInt32)2717909092 && checkBoxFreq.Checked)
                        {
                            // Middle frequency record of the second family, with the same 24-byte
                            // lead-in as its opening record.
                            fsCommon.Read(byTime, 0, 8);
                            // The first read drops the extra 4-byte field of this family; the
                            // second read holds the value that is written.
                            fsCommon.Read(byNextMsgType, 0, 4);
                            fsCommon.Read(byNextMsgType, 0, 4);
                            sbCommonData.Append(BitConverter.ToSingle(byNextMsgType, 0).ToString("F3")).Append(",");
                        }
                        else if (itemTag == (UInt32)2717909156 && checkBoxFreq.Checked)
                        {
                            // Closing frequency record of the second family. As in the first
                            // family, the line stays open for the remaining groups of the instant.
                            fsCommon.Read(byTime, 0, 8);
                            fsCommon.Read(byNextMsgType, 0, 4);
                            fsCommon.Read(byNextMsgType, 0, 4);
                            sbCommonData.Append(BitConverter.ToSingle(byNextMsgType, 0).ToString("F3")).Append(",");
                        }
                        //Call the data  for RMS
                        else if (itemTag == (UInt32)2717909024)
                        {
                            // RMS opening record of the second family. The gate and the 52-byte
                            // channel blocks are the same, but the blocks start 24 bytes after the
                            // record offset.
                            if (cbxRM[0].Checked || cbxRM[1].Checked || cbxRM[2].Checked || cbxRM[3].Checked || cbxRM[4].Checked || cbxRM[5].Checked || cbxRM[6].Checked || cbxRM[7].Checked || cbxRM[8].Checked || cbxRM[9].Checked || cbxRM[10].Checked || cbxRM[11].Checked)
                            {
                                // The timestamp is read first. The extra field is dropped only
                                // after the time has been taken from byTime.
                                fsCommon.Read(byTime, 0, 8);
                                certainTime = BitConverter.ToInt64(byTime, 0);
                                dataCheckTime = dataCheckTime.AddMilliseconds(certainTime);
                                if (!Form_main.bSetTimezone)
                                {
                                    dataCheckTime = dataCheckTime.ToLocalTime();
                                }
                                else
                                {
                                    dataCheckTime = dataCheckTime.AddHours(Form_main.dTimeZone);
                                }
                                // Extra 4-byte field of this family; without this read the
                                // 12-value channel blocks below would start 4 bytes early.
                                fsCommon.Read(byTime, 0, 4);
                                // Same rule as every other opening record: open the row if it is
                                // empty, or write it out if the instant has changed.
                                if (sbCommonData.Length == 0)
                                {
                                    sbCommonData.Append(dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(",");
                                }
                                else if (sbCommonData.Length > 19 && dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff") != sbCommonData.ToString(0, 23))
                                {
                                    swCommon.WriteLine(sbCommonData);
                                    sbCommonData.Clear();
                                    sbCommonData.Append(dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(",");
                                }
                                // With four flagged channels this branch reads 24 + 208 = 232
                                // bytes from the record start.
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        for (int j = 0; j < 12; j++)
                                        {
                                            fsCommon.Read(byNextMsgType, 0, 4);
                                            data[i, j] = BitConverter.ToSingle(byNextMsgType, 0);
                                        }

                                        fsCommon.Read(byNextMsgType, 0, 4);
                                    }
                                }
                            }
                        }
                        else if (itemTag == (UInt32)2717909088)
                        {
                            // MAX RMS record of the second family.
                            if (cbxRM[0].Checked || cbxRM[1].Checked || cbxRM[2].Checked || cbxRM[3].Checked || cbxRM[4].Checked || cbxRM[5].Checked || cbxRM[6].Checked || cbxRM[7].Checked || cbxRM[8].Checked || cbxRM[9].Checked || cbxRM[10].Checked || cbxRM[11].Checked)
                            {
                                fsCommon.Read(byTime, 0, 8);
                                // The timestamp and the extra 4-byte field are both skipped; the
                                // MAX values follow.
                                fsCommon.Read(byTime, 0, 4);
                                // Same channel walk as the first family's MAX branch, starting 4
                                // bytes later.
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        for (int j = 0; j < 12; j++)
                                        {
                                            fsCommon.Read(byNextMsgType, 0, 4);
                                            maxdata[i, j] = BitConverter.ToSingle(byNextMsgType, 0);
                                        }

                                        fsCommon.Read(byNextMsgType, 0, 4);
                                    }
                                }
                            }
                        }
                        else if (itemTag == (UInt32)2717909152)
                        {
                            // Closing RMS record of the second family.
                            if (cbxRM[0].Checked || cbxRM[1].Checked || cbxRM[2].Checked || cbxRM[3].Checked || cbxRM[4].Checked || cbxRM[5].Checked || cbxRM[6].Checked || cbxRM[7].Checked || cbxRM[8].Checked || cbxRM[9].Checked || cbxRM[10].Checked || cbxRM[11].Checked)
                            {
                                // The timestamp and the extra field are both dropped: 12 bytes
                                // after the header.
                                fsCommon.Read(byTime, 0, 8);
                                fsCommon.Read(byTime, 0, 4);
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        for (int j = 0; j < 12; j++)
                                        {
                                            fsCommon.Read(byNextMsgType, 0, 4);
                                            mindata[i, j] = BitConverter.ToSingle(byNextMsgType, 0);
                                        }

                                        fsCommon.Read(byNextMsgType, 0, 4);
                                    }
                                }
                                // Closes the RMS triple for this family. The column order matches
                                // the other family's MIN branch, so both families produce the same
                                // layout for one header.
                                for (int k = 0; k < 12; k++)
                                {
                                    if (cbxRM[k].Checked)
                                    {
                                        for (int i = 0; i < 4; i++)
                                        {
                                            if (frm_pqa2Folder.bChlExit[i])
                                            {
                                                // Values come from the shared data and maxdata
                                                // arrays. An AVG or MAX record of either family
                                                // fills what this branch writes.
                                                sbCommonData.Append(data[i, k].ToString("F3")).Append(",");
                                                sbCommonData.Append(maxdata[i, k].ToString("F3")).Append(",");
                                                sbCommonData.Append(mindata[i, k].ToString("F3")).Append(",");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                        #region The data for Power
                        else if (itemTag == (UInt32)2717909025)
                        {
                            // 6-value power record of the second family. Its lead-in is 4 bytes
                            // longer than the first family's.
                            if (cbxPower[0].Checked || cbxPower[1].Checked || cbxPower[2].Checked || cbxPower[3].Checked || cbxPower[4].Checked || cbxPower[5].Checked || cbxPower[6].Checked)
                            {
                                // Timestamp at 12 bytes past the record offset, read before the
                                // extra field.
                                fsCommon.Read(byTime, 0, 8);
                                certainTime = BitConverter.ToInt64(byTime, 0);
                                dataCheckTime = dataCheckTime.AddMilliseconds(certainTime);
                                if (!Form_main.bSetTimezone)
                                {
                                    dataCheckTime = dataCheckTime.ToLocalTime();
                                }
                                else
                                {
                                    dataCheckTime = dataCheckTime.AddHours(Form_main.dTimeZone);
                                }
                                // Extra 4-byte field, dropped before the 6-value power blocks.
                                fsCommon.Read(byTime, 0, 4);
                                if (sbCommonData.Length == 0)
                                {
                                    sbCommonData.Append(dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(",");
                                }
                                else if (sbCommonData.Length > 19 && dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff") != sbCommonData.ToString(0, 23))
                                {
                                    swCommon.WriteLine(sbCommonData);
                                    sbCommonData.Clear();
                                    sbCommonData.Append(dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(",");
                                }
                                // With four flagged power channels this reads 96 bytes after the
                                // 24-byte lead-in.
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExitOfPower[i])
                                    {
                                        for (int j = 0; j < 6; j++)
                                        {
                                            fsCommon.Read(byNextMsgType, 0, 4);
                                            pdata[i, j] = BitConverter.ToSingle(byNextMsgType, 0);
                                        }
                                    }
                                }
                            }
                        }
                        else if (itemTag == (UInt32)2717909089)
                        {
                            // MAX record of the second 6-value power family.
                            if (cbxPower[0].Checked || cbxPower[1].Checked || cbxPower[2].Checked || cbxPower[3].Checked || cbxPower[4].Checked || cbxPower[5].Checked || cbxPower[6].Checked)
                            {
                                // The timestamp and the extra field are both skipped, which makes
                                // a 24-byte lead-in counting the header.
                                fsCommon.Read(byTime, 0, 8);
                                fsCommon.Read(byTime, 0, 4);
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExitOfPower[i])
                                    {
                                        for (int j = 0; j < 6; j++)
                                        {
                                            fsCommon.Read(byNextMsgType, 0, 4);
                                            maxpdata[i, j] = BitConverter.ToSingle(byNextMsgType, 0);
                                        }
                                    }
                                }
                            }
                        }
                        else if (itemTag == (UInt32)2717909153)
                        {
                            // Closing record of the second 6-value power family.
                            if (cbxPower[0].Checked || cbxPower[1].Checked || cbxPower[2].Checked || cbxPower[3].Checked || cbxPower[4].Checked || cbxPower[5].Checked || cbxPower[6].Checked)
                            {
                                fsCommon.Read(byTime, 0, 8);
                                fsCommon.Read(byTime, 0, 4);
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExitOfPower[i])
                                    {
                                        for (int j = 0; j < 6; j++)
                                        {
                                            fsCommon.Read(byNextMsgType, 0, 4);
                                            minpdata[i, j] = BitConverter.ToSingle(byNextMsgType, 0);
                                        }
                                    }
                                }
                                for (int k = 0; k < 6; k++)
                                {
                                    // Same 6-to-7 checkbox mapping as in the other family: stored
                                    // positions 3, 4 and 5 are gated by cbxPower[4], [5] and [6].
                                    if ((k < 3 && cbxPower[k].Checked) || (k >= 3 && cbxPower[k + 1].Checked))
                                    {
                                        for (int i = 0; i < 4; i++)
                                        {
                                            if (frm_pqa2Folder.bChlExitOfPower[i])
                                            {
                                                // Same three-value group for each stored position
                                                // and channel as in the first family's closing
                                                // branch.
                                                sbCommonData.Append(pdata[i, k].ToString("F3")).Append(",");
                                                sbCommonData.Append(maxpdata[i, k].ToString("F3")).Append(",");
                                                sbCommonData.Append(minpdata[i, k].ToString("F3")).Append(",");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (itemTag == (UInt32)2717909035)
                        {
                            // 7-value power record of the second family. It has one tag, where the
                            // first family accepts two.
                            if (cbxPower[0].Checked || cbxPower[1].Checked || cbxPower[2].Checked || cbxPower[3].Checked || cbxPower[4].Checked || cbxPower[5].Checked || cbxPower[6].Checked)
                            {
                                fsCommon.Read(byTime, 0, 8);
                                certainTime = BitConverter.ToInt64(byTime, 0);
                                dataCheckTime = dataCheckTime.AddMilliseconds(certainTime);
                                if (!Form_main.bSetTimezone)
                                {
                                    dataCheckTime = dataCheckTime.ToLocalTime();
                                }
                                else
                                {
                                    dataCheckTime = dataCheckTime.AddHours(Form_main.dTimeZone);
                                }
                                // Extra 4-byte field, dropped before the 7-value power blocks.
                                fsCommon.Read(byTime, 0, 4);
                                if (sbCommonData.Length == 0)
                                {
                                    sbCommonData.Append(dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(",");
                                }
                                else if (sbCommonData.Length > 19 && dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff") != sbCommonData.ToString(0, 23))
                                {
                                    swCommon.WriteLine(sbCommonData);
                                    sbCommonData.Clear();
                                    sbCommonData.Append(dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(",");
                                }
                                // Seven values per flagged power channel after the 24-byte
                                // lead-in. Four channels make 24 + 112 = 136 bytes.
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExitOfPower[i])
                                    {
                                        for (int j = 0; j < 7; j++)
                                        {
                                            fsCommon.Read(byNextMsgType, 0, 4);
                                            pdata[i, j] = BitConverter.ToSingle(byNextMsgType, 0);
                                        }
                                    }
                                }
                            }
                        }
                        else if (itemTag == (UInt32)2717909036)
                        {
                            // MAX record of the second 7-value power family.
                            if (cbxPower[0].Checked || cbxPower[1].Checked || cbxPower[2].Checked || cbxPower[3].Checked || cbxPower[4].Checked || cbxPower[5].Checked || cbxPower[6].Checked)
                            {
                                fsCommon.Read(byTime, 0, 8);
                                fsCommon.Read(byTime, 0, 4);
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExitOfPower[i])
                                    {
                                        for (int j = 0; j < 7; j++)
                                        {
                                            fsCommon.Read(byNextMsgType, 0, 4);
                                            maxpdata[i, j] = BitConverter.ToSingle(byNextMsgType, 0);
                                        }
                                    }
                                }
                            }
                        }
                        else if (itemTag == (UInt32)2717909037)
                        {
                            // Closing record of the second 7-value power family. Its columns use
                            // the full seven-box mapping.
                            if (cbxPower[0].Checked || cbxPower[1].Checked || cbxPower[2].Checked || cbxPower[3].Checked || cbxPower[4].Checked || cbxPower[5].Checked || cbxPower[6].Checked)
                            {
                                fsCommon.Read(byTime, 0, 8);
                                fsCommon.Read(byTime, 0, 4);
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExitOfPower[i])
                                    {
                                        for (int j = 0; j < 7; j++)
                                        {
                                            fsCommon.Read(byNextMsgType, 0, 4);
                                            minpdata[i, j] = BitConverter.ToSingle(byNextMsgType, 0);
                                        }
                                    }
                                }
                                // Here the checkbox index equals the stored position, so the value
                                // stored at position 3 is written under the Q columns that
                                // checkBoxQT adds to the header.
                                for (int k = 0; k < 7; k++)
                                {
                                    if (cbxPower[k].Checked)
                                    {
                                        for (int i = 0; i < 4; i++)
                                        {
                                            if (frm_pqa2Folder.bChlExitOfPower[i])
                                            {
                                                sbCommonData.Append(pdata[i, k].ToString("F3")).Append(",");
                                                sbCommonData.Append(maxpdata[i, k].ToString("F3")).Append(",");
                                                sbCommonData.Append(minpdata[i, k].ToString("F3")).Append(",");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                        #region The data for Energy
                        else if (itemTag == (UInt32)2717909026 || itemTag == (UInt32)2717909038)
                        {
                            // Energy record of the second family, under either of two tags.
                            if (cbxEnergy[0].Checked || cbxEnergy[1].Checked || cbxEnergy[2].Checked)
                            {
                                fsCommon.Read(byTime, 0, 8);
                                certainTime = BitConverter.ToInt64(byTime, 0);
                                dataCheckTime = dataCheckTime.AddMilliseconds(certainTime);
                                if (!Form_main.bSetTimezone)
                                {
                                    dataCheckTime = dataCheckTime.ToLocalTime();
                                }
                                else
                                {
                                    dataCheckTime = dataCheckTime.AddHours(Form_main.dTimeZone);
                                }
                                // Extra 4-byte field, dropped before the 8-byte energy doubles.
                                fsCommon.Read(byTime, 0, 4);
                                if (sbCommonData.Length == 0)
                                {
                                    sbCommonData.Append(dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(",");
                                }
                                else if (sbCommonData.Length > 19 && dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff") != sbCommonData.ToString(0, 23))
                                {
                                    swCommon.WriteLine(sbCommonData);
                                    sbCommonData.Clear();
                                    sbCommonData.Append(dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(",");
                                }
                                // Buffer for the 8-byte doubles, created for each record.
                                byte[] byDouble = new byte[8];
                                // Three doubles per flagged power channel after the 24-byte
                                // lead-in.
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExitOfPower[i])
                                    {
                                        for (int j = 0; j < 3; j++)
                                        {
                                            fsCommon.Read(byDouble, 0, 8);
                                            edata[i, j] = BitConverter.ToDouble(byDouble, 0);
                                        }
                                    }
                                }
                                // Energy columns are written at once, in the same quantity-outer,
                                // channel-inner order as the header.
                                for (int k = 0; k < 3; k++)
                                {
                                    if (cbxEnergy[k].Checked)
                                    {
                                        for (int i = 0; i < 4; i++)
                                        {
                                            if (frm_pqa2Folder.bChlExitOfPower[i])
                                            {
                                                sbCommonData.Append(edata[i, k].ToString("F3")).Append(",");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                        #region The data for Sequency
                        else if (itemTag == (UInt32)2717909027)
                        {
                            // Opening sequence record of the second family. Its values start 24
                            // bytes after the record offset.
                            if (cbxSequence[0].Checked || cbxSequence[1].Checked || cbxSequence[2].Checked || cbxSequence[3].Checked || cbxSequence[4].Checked || cbxSequence[5].Checked || cbxSequence[6].Checked || cbxSequence[7].Checked || cbxSequence[8].Checked || cbxSequence[9].Checked)
                            {
                                fsCommon.Read(byTime, 0, 8);
                                certainTime = BitConverter.ToInt64(byTime, 0);
                                dataCheckTime = dataCheckTime.AddMilliseconds(certainTime);
                                if (!Form_main.bSetTimezone)
                                {
                                    dataCheckTime = dataCheckTime.ToLocalTime();
                                }
                                else
                                {
                                    dataCheckTime = dataCheckTime.AddHours(Form_main.dTimeZone);
                                }
                                // Extra 4-byte field, dropped before the 10 sequence floats.
                                fsCommon.Read(byTime, 0, 4);
                                if (sbCommonData.Length == 0)
                                {
                                    sbCommonData.Append(dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(",");
                                }
                                else if (sbCommonData.Length > 19 && dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff") != sbCommonData.ToString(0, 23))
                                {
                                    swCommon.WriteLine(sbCommonData);
                                    sbCommonData.Clear();
                                    sbCommonData.Append(dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(",");
                                }
                                // All ten values are stored, whichever boxes are set.
                                for (int i = 0; i < 10; i++)
                                {
                                    fsCommon.Read(byNextMsgType, 0, 4);
                                    sdata[i] = BitConverter.ToSingle(byNextMsgType, 0);
                                }
                            }
                        }
                        else if (itemTag == (UInt32)2717909090)
                        {
                            // MAX sequence record of the second family.
                            if (cbxSequence[0].Checked || cbxSequence[1].Checked || cbxSequence[2].Checked || cbxSequence[3].Checked || cbxSequence[4].Checked || cbxSequence[5].Checked || cbxSequence[6].Checked || cbxSequence[7].Checked || cbxSequence[8].Checked || cbxSequence[9].Checked)
                            {
                                fsCommon.Read(byTime, 0, 8);
                                fsCommon.Read(byTime, 0, 4);
                                for (int i = 0; i < 10; i++)
                                {
                                    fsCommon.Read(byNextMsgType, 0, 4);
                                    maxsdata[i] = BitConverter.ToSingle(byNextMsgType, 0);
                                }
                            }
                        }
                        else if (itemTag == (UInt32)2717909154)
                        {
                            // Closing sequence record of the second family.
                            if (cbxSequence[0].Checked || cbxSequence[1].Checked || cbxSequence[2].Checked || cbxSequence[3].Checked || cbxSequence[4].Checked || cbxSequence[5].Checked || cbxSequence[6].Checked || cbxSequence[7].Checked || cbxSequence[8].Checked || cbxSequence[9].Checked)
                            {
                                fsCommon.Read(byTime, 0, 8);
                                fsCommon.Read(byTime, 0, 4);
                                for (int i = 0; i < 10; i++)
                                {
                                    fsCommon.Read(byNextMsgType, 0, 4);
                                    minsdata[i] = BitConverter.ToSingle(byNextMsgType, 0);
                                }
                                for (int i = 0; i < 10; i++)
                                {
                                    // Only the selected positions are written, in strSeq order,
                                    // three fields each.
                                    if (cbxSequence[i].Checked)
                                    {
                                        sbCommonData.Append(sdata[i].ToString("F3")).Append(",");
                                        sbCommonData.Append(maxsdata[i].ToString("F3")).Append(",");
                                        sbCommonData.Append(minsdata[i].ToString("F3")).Append(",");
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                    // The last instant's row has no later timestamp to close it.
                    if (sbCommonData.Length > 0)
                    {
                        swCommon.WriteLine(sbCommonData);
                    }
                }
                catch (Exception e)
                {
                    // The message is shown and the method continues, so the later files are still
                    // produced after a Common error.
                    MessageBox.Show(e.Message);
                }
                finally
                {
                    // Closing the input stream releases the file before the Pst section opens it
                    // again.
                    fsCommon.Dispose();
                    // Disposing the writer flushes Common.csv, including any rows written before
                    // an error caught above.
                    swCommon.Dispose();
                }
                #endregion
            }
            // Milestone sent even when Common.csv was skipped or stopped by an error.
            this.Invoke(myHandle, 30);
            #endregion

            #region Pst
            // Pst.csv is created only when its box is set. The inner test at the header repeats
            // this condition and is always true there.
            if (checkBoxPst.Checked)
            {
                // false overwrites any Pst.csv already in the target folder.
                StreamWriter swPst = new StreamWriter(strSavePath + "\\Pst.csv", false);
                StringBuilder sbPst = new StringBuilder();
                #region head for Pst
                sbPst.Append("Time").Append(",");
                if (checkBoxPst.Checked)
                {
                    // Flicker headers cover channels 0 to 2 only, the three values a flicker
                    // record carries.
                    for (int i = 0; i < 3; i++)
                    {
                        // Only channels 0 to 2 are tried. The fourth channel flag is never
                        // consulted for flicker.
                        if (frm_pqa2Folder.bChlExit[i])
                        {
                            if (frm_pqa2Folder.bShow12)
                            {
                                // Line-to-line name when bShow12 is set, for example Pst L12.
                                sbPst.Append("Pst " + str0[i]).Append(",");
                            }
                            else
                            {
                                sbPst.Append("Pst " + str[i]).Append(",");
                            }
                        }
                    }
                }
                // The header is written before any flicker record is read.
                swPst.WriteLine(sbPst);
                #endregion
                #region data for Pst file
                // Row builder for one Pst record, cleared after each line.
                StringBuilder sbPstData = new StringBuilder();
                // A separate stream for this section: Common.pqa2 is opened again here, with its
                // position at the start.
                FileStream fsPst = new FileStream(frm_pqa2Folder.strFolderPath + "\\Common.pqa2", FileMode.Open, FileAccess.Read);
                // Pst and Plt both iterate listDS_Flicker and each keeps only its own tags, so the
                // list is read twice. Every Pst record becomes one line, with no merging by
                // timestamp.
                for (int i = 0; i < frm_pqa2Folder.listDS_Flicker.Count; i++)
                {
                    // A fresh epoch value for each record.
                    DateTime dataCheckTime = new DateTime(1970, 1, 1);
                    // Tag from the list entry. Entries with Plt tags fall through every branch
                    // here and are skipped.
                    byMsgType = frm_pqa2Folder.listDS_Flicker[i].byType;
                    fsPst.Seek(frm_pqa2Folder.listDS_Flicker[i].byCurrent, SeekOrigin.Begin);
                    // Moves past the 12-byte header to the timestamp.
                    fsPst.Seek(12, SeekOrigin.Current);
                    // First Pst family: a timestamp and then three floats, 32 bytes from the
                    // record start.
                    if (byMsgType == (UInt32)2701131814)
                    {
                        fsPst.Read(byTime, 0, 8);
                        Int64 timer = BitConverter.ToInt64(byTime, 0);
                        dataCheckTime = dataCheckTime.AddMilliseconds(timer);
                        if (!Form_main.bSetTimezone)
                        {
                            dataCheckTime = dataCheckTime.ToLocalTime();
                        }
                        else
                        {
                            dataCheckTime = dataCheckTime.AddHours(Form_main.dTimeZone);
                        }
                        // The row starts with the time text, for example …:10:00.000, followed by
                        // up to three values.
                        sbPstData.Append(dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(",");
                        // A flicker record always carries three values, one for each of channels 0
                        // to 2. Each value is read before the channel check, so absent channels
                        // are consumed but not written. The N channel never has a flicker column,
                        // which matches the three-column header.
                        for (int i2 = 0; i2 < 3; i2++)
                        {
                            // Each value is read before the channel test so the stream stays
                            // aligned. With only channels 0 and 2 flagged, the second value is
                            // read and dropped.
                            fsPst.Read(byNextMsgType, 0, 4);
                            if (frm_pqa2Folder.bChlExit[i2])
                            {
                                sbPstData.Append(BitConverter.ToSingle(byNextMsgType, 0).ToString("F3")).Append(",");
                            }
                        }
                        // One line per record: a flicker record is self-contained, with no MAX or
                        // MIN partner.
                        swPst.WriteLine(sbPstData);
                        // Cleared so the next record starts its own line.
                        sbPstData.Clear();
                    }
                    else if (byMsgType == (UInt32)2717909030)
                    {
                        // Second Pst family: timestamp, extra field and three floats, 36 bytes
                        // from the record start.
                        fsPst.Read(byTime, 0, 8);
                        Int64 timer = BitConverter.ToInt64(byTime, 0);
                        dataCheckTime = dataCheckTime.AddMilliseconds(timer);
                        if (!Form_main.bSetTimezone)
                        {
                            dataCheckTime = dataCheckTime.ToLocalTime();
                        }
                        else
                        {
                            dataCheckTime = dataCheckTime.AddHours(Form_main.dTimeZone);
                        }
                        sbPstData.Append(dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(",");
                        // This tag carries an extra 4-byte field after the timestamp. It is
                        // dropped so the three flicker values are read from their own offsets.
                        fsPst.Read(byNextMsgType, 0, 4);
                        for (int i2 = 0; i2 < 3; i2++)
                        {
                            fsPst.Read(byNextMsgType, 0, 4);
                            if (frm_pqa2Folder.bChlExit[i2])
                            {
                                sbPstData.Append(BitConverter.ToSingle(byNextMsgType, 0).ToString("F3")).Append(",");
                            }
                        }
                        swPst.WriteLine(sbPstData);
                        sbPstData.Clear();
                    }
                }
                // Both streams are closed before the Plt section opens Common.pqa2 again.
                fsPst.Dispose();
                swPst.Dispose();
                #endregion
            }
            // This milestone is sent whether or not Pst.csv was chosen.
            this.Invoke(myHandle, 35);
            #endregion

            #region Plt
            // Plt.csv is created only when its box is set. The inner test at the header repeats
            // this condition.
            if (checkBoxPlt.Checked)
            {
                // false overwrites any Plt.csv already in the target folder.
                StreamWriter swPlt = new StreamWriter(strSavePath + "\\Plt.csv", false);
                StringBuilder sbPlt = new StringBuilder();
                #region head for Plt
                sbPlt.Append("Time").Append(",");
                if (checkBoxPlt.Checked)
                {
                    // Three channel slots, as for Pst. The header and the data use the same
                    // bChlExit test.
                    for (int i = 0; i < 3; i++)
                    {
                        if (frm_pqa2Folder.bChlExit[i])
                        {
                            if (frm_pqa2Folder.bShow12)
                            {
                                // For example, Plt L31 when bShow12 is set.
                                sbPlt.Append("Plt " + str0[i]).Append(",");
                            }
                            else
                            {
                                sbPlt.Append("Plt " + str[i]).Append(",");
                            }
                        }
                    }
                }
                // The header line is written before the data walk.
                swPlt.WriteLine(sbPlt);
                #endregion
                #region data for Plt file
                StringBuilder sbPltData = new StringBuilder();
                // A fresh stream on Common.pqa2 for the Plt pass over listDS_Flicker.
                FileStream fsPlt = new FileStream(frm_pqa2Folder.strFolderPath + "\\Common.pqa2", FileMode.Open, FileAccess.Read);
                // Same indexed walk as Pst, keeping only the Plt tags.
                for (int i = 0; i < frm_pqa2Folder.listDS_Flicker.Count; i++)
                {
                    DateTime dataCheckTime = new DateTime(1970, 1, 1);
                    // Entries carrying Pst tags match no branch here and are skipped.
                    byMsgType = frm_pqa2Folder.listDS_Flicker[i].byType;
                    fsPlt.Seek(frm_pqa2Folder.listDS_Flicker[i].byCurrent, SeekOrigin.Begin);
                    fsPlt.Seek(12, SeekOrigin.Current);
                    // First Plt family: a timestamp and then three floats.
                    if (byMsgType == (UInt32)2701131815)
                    {
                        fsPlt.Read(byTime, 0, 8);
                        Int64 timer = BitConverter.ToInt64(byTime, 0);
                        dataCheckTime = dataCheckTime.AddMilliseconds(timer);
                        if (!Form_main.bSetTimezone)
                        {
                            dataCheckTime = dataCheckTime.ToLocalTime();
                        }
                        else
                        {
                            dataCheckTime = dataCheckTime.AddHours(Form_main.dTimeZone);
                        }
                        sbPltData.Append(dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(",");
                        for (int i2 = 0; i2 < 3; i2++)
                        {
                            // Reading the value before the channel test keeps the three-value
                            // stride.
                            fsPlt.Read(byNextMsgType, 0, 4);
                            if (frm_pqa2Folder.bChlExit[i2])
                            {
                                sbPltData.Append(BitConverter.ToSingle(byNextMsgType, 0).ToString("F3")).Append(",");
                            }
                        }
                        // One line per Plt record, written as soon as its three values are read.
                        swPlt.WriteLine(sbPltData);
                        sbPltData.Clear();
                    }
                    else if (byMsgType == (UInt32)2717909031)
                    {
                        // Second Plt family, which has the extra 4-byte field.
                        fsPlt.Read(byTime, 0, 8);
                        Int64 timer = BitConverter.ToInt64(byTime, 0);
                        dataCheckTime = dataCheckTime.AddMilliseconds(timer);
                        if (!Form_main.bSetTimezone)
                        {
                            dataCheckTime = dataCheckTime.ToLocalTime();
                        }
                        else
                        {
                            dataCheckTime = dataCheckTime.AddHours(Form_main.dTimeZone);
                        }
                        sbPltData.Append(dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(",");
                        // Extra 4-byte field of this tag, dropped before the three Plt values, as
                        // in the matching Pst branch.
                        fsPlt.Read(byNextMsgType, 0, 4);
                        for (int i2 = 0; i2 < 3; i2++)
                        {
                            fsPlt.Read(byNextMsgType, 0, 4);
                            if (frm_pqa2Folder.bChlExit[i2])
                            {
                                sbPltData.Append(BitConverter.ToSingle(byNextMsgType, 0).ToString("F3")).Append(",");
                            }
                        }
                        swPlt.WriteLine(sbPltData);
                        sbPltData.Clear();
                    }
                }
                // The input file is released before the harmonic sections open their own files.
                fsPlt.Dispose();
                // Disposing flushes Plt.csv.
                swPlt.Dispose();
                #endregion
            }
            #endregion
            // Milestone after the flicker files.
            this.Invoke(myHandle, 40);

            #region VHarm(1-50)
            // Read once for every harmonic section and before any checkbox test, so
            // dataAvg1HarmListU must hold at least one list even when no harmonic file is chosen.
            // Channel 0's count sets the row limit for all eight harmonic files.
            int dataAvgLength = frm_pqa2Folder.dataAvg1HarmListU[0].Count;//取得平均数据长度
            // VHarm(1-50).csv is created when either box is set. dataAvgLength has already been
            // read above, even when this section is skipped.
            if (checkBoxVTHD.Checked || checkBoxVHarm50.Checked)
            {
                // Created only when THD or harmonics 1 to 50 are selected. The THD and harmonic
                // groups share one file, and each group appears only if its own box is set.
                StreamWriter swVHarm50 = new StreamWriter(strSavePath + "\\VHarm(1-50).csv", false);
                // Header builder for VHarm(1-50).csv.
                StringBuilder sbU50 = new StringBuilder();
                #region head for VHarm(1-50)
                sbU50.Append("Time").Append(",");
                // Order 0 is the THD group and orders 1 to 50 are harmonics. With both boxes set
                // and four channels, each channel gets 3 + 6 + 49 × 9 = 450 columns, or 1800 value
                // columns after Time.
                for (int i = 0; i < 51; i++)
                {
                    // Order 0 stands for the THD group, which is added only when checkBoxVTHD is
                    // set.
                    if (i == 0 && checkBoxVTHD.Checked)
                    {
                        for (int i2 = 0; i2 < 4; i2++)
                        {
                            if (frm_pqa2Folder.bChlExit[i2])
                            {
                                if (frm_pqa2Folder.bShow12)
                                {
                                    // THD and harmonic columns carry a percent label because their
                                    // values are divided by the per-row reference value when the
                                    // data is written.
                                    sbU50.Append("VTHD " + str0[i2] + " AVG(%f)").Append(",").Append("VTHD " + str0[i2] + " MAX(%f)").Append(",").Append("VTHD " + str0[i2] + " MIN(%f)").Append(",");
                                }
                                else
                                {
                                    // Default THD label, for example VTHD L1 AVG(%f).
                                    sbU50.Append("VTHD " + str[i2] + " AVG(%f)").Append(",").Append("VTHD " + str[i2] + " MAX(%f)").Append(",").Append("VTHD " + str[i2] + " MIN(%f)").Append(",");
                                }
                            }
                        }
                    }
                    else if (i != 0 && checkBoxVHarm50.Checked)
                    {
                        // Orders 1 to 50, added only when checkBoxVHarm50 is set. The THD group is
                        // added separately above.
                        for (int i2 = 0; i2 < 4; i2++)
                        {
                            if (frm_pqa2Folder.bChlExit[i2])
                            {
                                if (frm_pqa2Folder.bShow12)
                                {
                                    // The fundamental gets no percent columns, matching the data
                                    // loop, which writes only its RMS values.
                                    if (i == 1)
                                    {
                                        // Fundamental: three RMS columns and then three angle
                                        // columns, six per channel.
                                        sbU50.Append("VHarm " + str0[i2] + " " + i + "'th AVG(RMS)").Append(",").Append("VHarm " + str0[i2] + " " + i + "'th MAX(RMS)").Append(",").Append("VHarm " + str0[i2] + " " + i + "'th MIN(RMS)").Append(",");
                                        sbU50.Append("VHarm " + str0[i2] + " " + i + "'th AVG(Angle)").Append(",").Append("VHarm " + str0[i2] + " " + i + "'th MAX(Angle)").Append(",").Append("VHarm " + str0[i2] + " " + i + "'th MIN(Angle)").Append(",");
                                    }
                                    else
                                    {
                                        // Orders 2 to 50: AVG RMS, AVG %, MAX RMS, MAX %, MIN RMS,
                                        // MIN %, the same interleaving the data loop writes.
                                        sbU50.Append("VHarm " + str0[i2] + " " + i + "'th AVG(RMS)").Append(",").Append("VHarm " + str0[i2] + " " + i + "'th AVG(%f)").Append(",").Append("VHarm " + str0[i2] + " " + i + "'th MAX(RMS)").Append(",").Append("VHarm " + str0[i2] + " " + i + "'th MAX(%f)").Append(",").Append("VHarm " + str0[i2] + " " + i + "'th MIN(RMS)").Append(",").Append("VHarm " + str0[i2] + " " + i + "'th MIN(%f)").Append(",");
                                        // Three angle labels follow for every order.
                                        sbU50.Append("VHarm " + str0[i2] + " " + i + "'th AVG(Angle)").Append(",").Append("VHarm " + str0[i2] + " " + i + "'th MAX(Angle)").Append(",").Append("VHarm " + str0[i2] + " " + i + "'th MIN(Angle)").Append(",");
                                    }
                                }
                                else
                                {
                                    if (i == 1)
                                    {
                                        sbU50.Append("VHarm " + str[i2] + " " + i + "'th AVG(RMS)").Append(",").Append("VHarm " + str[i2] + " " + i + "'th MAX(RMS)").Append(",").Append("VHarm " + str[i2] + " " + i + "'th MIN(RMS)").Append(",");
                                        sbU50.Append("VHarm " + str[i2] + " " + i + "'th AVG(Angle)").Append(",").Append("VHarm " + str[i2] + " " + i + "'th MAX(Angle)").Append(",").Append("VHarm " + str[i2] + " " + i + "'th MIN(Angle)").Append(",");
                                    }
                                    else
                                    {
                                        // Default-name harmonic label, for example VHarm L2 3'th
                                        // AVG(RMS).
                                        sbU50.Append("VHarm " + str[i2] + " " + i + "'th AVG(RMS)").Append(",").Append("VHarm " + str[i2] + " " + i + "'th AVG(%f)").Append(",").Append("VHarm " + str[i2] + " " + i + "'th MAX(RMS)").Append(",").Append("VHarm " + str[i2] + " " + i + "'th MAX(%f)").Append(",").Append("VHarm " + str[i2] + " " + i + "'th MIN(RMS)").Append(",").Append("VHarm " + str[i2] + " " + i + "'th MIN(%f)").Append(",");
                                        sbU50.Append("VHarm " + str[i2] + " " + i + "'th AVG(Angle)").Append(",").Append("VHarm " + str[i2] + " " + i + "'th MAX(Angle)").Append(",").Append("VHarm " + str[i2] + " " + i + "'th MIN(Angle)").Append(",");
                                    }
                                }
                            }
                        }
                    }
                }
                // The header is written before the source file is opened.
                swVHarm50.WriteLine(sbU50);
                #endregion
                #region data for VHarm(1-50)
                // These arrays are kept across records. The AVG and MAX records fill them, and the
                // MIN record writes the row from all three.
                float[] sumRMS = new float[4];
                // maxRMS and minRMS hold each channel's leading value from the MAX and MIN
                // records. Together with sumRMS they feed the THD columns.
                float[] maxRMS = new float[4];
                float[] minRMS = new float[4];
                // Indexed [channel, order − 1]: dataHarm[i, 0] is the fundamental and dataHarm[i,
                // 49] is order 50.
                structHarm[,] dataHarm = new structHarm[4, 50];
                structHarm[,] maxdataHarm = new structHarm[4, 50];
                structHarm[,] mindataHarm = new structHarm[4, 50];
                StringBuilder sbU50Data = new StringBuilder();
                // Number of rows written so far, which is also the index into the reference lists
                // for the next row.
                int item = 0;
                // FileMode.Open throws if the file is missing. That exception comes before the
                // inner try, so it ends the export through the outer catch.
                FileStream fsDataU50 = new FileStream(frm_pqa2Folder.strFolderPath + "\\U Harmonic(1-50).pqa2", FileMode.Open, FileAccess.Read);
                // An exception reaches ThreadFun's catch after finally closes the input file.
                try
                {
                    List<DateTime> timeU50 = new List<DateTime>();
                    // End-of-chain marker, never reassigned.
                    UInt32 itemNextAddr = 0xFFFFFFFF;
                    // Records start at byte 24, as in Common.pqa2.
                    UInt32 itemCurrAddr = (UInt32)24;
                    // File length, used as a bound for the chain walk.
                    long itemSize = fsDataU50.Length;
                    Form_pqa2Folder.DataStruct u50;
                    // The same chained walk as in Common.pqa2: next-record offset, tag, an unused
                    // word, then the payload.
                    while (itemCurrAddr != itemNextAddr && itemCurrAddr < itemSize)
                    {
                        // item counts the rows already written and indexes the per-row reference
                        // values. Stopping when it reaches dataAvgLength keeps
                        // dataAvg1HarmListU[0][item] inside its list. Any records left after that
                        // point are not exported.
                        if (item == dataAvgLength)
                        {
                            break;
                        }
                        // A fresh epoch value for each record.
                        DateTime dataCheckTime = new DateTime(1970, 1, 1);
                        u50.byCurrent = itemCurrAddr;
                        // Absolute seek to this record; its first word is the link to the next
                        // one.
                        fsDataU50.Seek(itemCurrAddr, SeekOrigin.Begin);
                        int num = fsDataU50.Read(byTime, 0, 4);
                        if (num == 0)
                        {
                            break;
                        }
                        // From here on itemCurrAddr refers to the next record.
                        itemCurrAddr = BitConverter.ToUInt32(byTime, 0);
                        num = fsDataU50.Read(byTime, 0, 4);
                        if (num == 0)
                        {
                            break;
                        }
                        // Tag that chooses the branch. Unknown tags leave the record unread.
                        byMsgType = BitConverter.ToUInt32(byTime, 0);
                        u50.byType = byMsgType;
                        // Third header word, read only to reach the timestamp.
                        num = fsDataU50.Read(byTime, 0, 4);
                        if (num == 0)
                        {
                            break;
                        }
                        // The AVG record opens a row: the timestamp is written now, and the values
                        // wait in the arrays until the MIN record arrives.
                        if (byMsgType == (UInt32)2701131824)
                        {
                            // The row's time comes from this record. The MAX and MIN records'
                            // times are not used.
                            fsDataU50.Read(byTime, 0, 8);
                            Int64 timer = BitConverter.ToInt64(byTime, 0);
                            dataCheckTime = dataCheckTime.AddMilliseconds(timer);
                            if (!Form_main.bSetTimezone)
                            {
                                dataCheckTime = dataCheckTime.ToLocalTime();
                            }
                            else
                            {
                                dataCheckTime = dataCheckTime.AddHours(Form_main.dTimeZone);
                            }
                            // The row's time is appended at once. If no MIN record follows, the
                            // text stays in sbU50Data and ends up at the front of a later line.
                            sbU50Data.Append(dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(",");
                            // With four flagged channels this record carries 4 × 404 = 1616 bytes
                            // of channel data after the 20-byte lead-in.
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    // Layout for each channel flagged in bChlExit: one float
                                    // stored in sumRMS, then 50 (rms, angle) float pairs for
                                    // harmonics 1 to 50. That is 101 floats, or 404 bytes, per
                                    // channel. Absent channels take no bytes.
                                    fsDataU50.Read(byNextMsgType, 0, 4);
                                    // Leading value of the channel block, used only for the THD
                                    // columns.
                                    sumRMS[i] = BitConverter.ToSingle(byNextMsgType, 0);
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataU50.Read(byNextMsgType, 0, 4);
                                        // In each pair the first float is the RMS value and the
                                        // second is the angle.
                                        dataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                        fsDataU50.Read(byNextMsgType, 0, 4);
                                        dataHarm[i, i2].angle = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                        }
                        else if (byMsgType == (UInt32)2701131877)
                        {
                            // A MAX record's timestamp is stepped over; only its values are kept.
                            fsDataU50.Read(byTime, 0, 8);
                            // Same 404-byte channel stride as in the AVG record.
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    fsDataU50.Read(byNextMsgType, 0, 4);
                                    // Leading value of the MAX block, which feeds the THD MAX
                                    // column.
                                    maxRMS[i] = BitConverter.ToSingle(byNextMsgType, 0);
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataU50.Read(byNextMsgType, 0, 4);
                                        maxdataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                        fsDataU50.Read(byNextMsgType, 0, 4);
                                        maxdataHarm[i, i2].angle = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                        }
                        else if (byMsgType == (UInt32)2701131941)
                        {
                            // MIN record: its values are read first, then the whole row is written
                            // from the three arrays.
                            fsDataU50.Read(byTime, 0, 8);
                            // Same stride again. The MIN values are complete before any column is
                            // built.
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    fsDataU50.Read(byNextMsgType, 0, 4);
                                    // Leading value of the MIN block, which feeds the THD MIN
                                    // column.
                                    minRMS[i] = BitConverter.ToSingle(byNextMsgType, 0);
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataU50.Read(byNextMsgType, 0, 4);
                                        mindataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                        fsDataU50.Read(byNextMsgType, 0, 4);
                                        mindataHarm[i, i2].angle = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                            // k = 0 is the THD group and k = 1 to 50 are harmonic orders, so the
                            // arrays are read at k - 1. The loop order (order first, then channel)
                            // is the same as the header loop, which keeps every value under its
                            // label.
                            for (int k = 0; k < 51; k++)
                            {
                                // The THD group, only when its box is set. It comes before all
                                // harmonic orders, as in the header.
                                if (k == 0 && checkBoxVTHD.Checked)
                                {
                                    for (int i = 0; i < 4; i++)
                                    {
                                        if (frm_pqa2Folder.bChlExit[i])
                                        {
                                            // THD is sumRMS divided by this row's reference value
                                            // for the channel, times 100. For example, 11.5
                                            // against 230 gives 5.000. The same reference is used
                                            // for AVG, MAX and MIN. The division is in float, so a
                                            // zero reference yields an infinity or NaN text
                                            // instead of an exception.
                                            sbU50Data.Append((sumRMS[i] / frm_pqa2Folder.dataAvg1HarmListU[i][item] * 100.0f).ToString("F3")).Append(",");
                                            // Same reference as the AVG column; for example, 12.0
                                            // against 240 gives 5.000.
                                            sbU50Data.Append((maxRMS[i] / frm_pqa2Folder.dataAvg1HarmListU[i][item] * 100.0f).ToString("F3")).Append(",");
                                            sbU50Data.Append((minRMS[i] / frm_pqa2Folder.dataAvg1HarmListU[i][item] * 100.0f).ToString("F3")).Append(",");
                                        }
                                    }
                                }
                                else if (k != 0 && checkBoxVHarm50.Checked)
                                {
                                    // Harmonic orders 1 to 50, only when their box is set.
                                    for (int i = 0; i < 4; i++)
                                    {
                                        if (frm_pqa2Folder.bChlExit[i])
                                        {
                                            // The fundamental gets RMS columns only, three per
                                            // channel, plus its three angle columns, matching the
                                            // header's shorter group for order 1.
                                            if (k == 1)
                                            {
                                                // Fundamental: raw RMS values only.
                                                sbU50Data.Append(dataHarm[i, k - 1].rms.ToString("F3")).Append(",");
                                                sbU50Data.Append(maxdataHarm[i, k - 1].rms.ToString("F3")).Append(",");
                                                sbU50Data.Append(mindataHarm[i, k - 1].rms.ToString("F3")).Append(",");
                                            }
                                            else
                                            {
                                                // From order 2 up, RMS and percent are interleaved:
                                                // AVG RMS, AVG %, MAX RMS, MAX %, MIN RMS, MIN %. A
                                                // harmonic of 2.3 against a reference of 230 gives
                                                // 2.300 and 1.000. Angles follow as three more
                                                // columns, so each order has 9 columns per channel.
                                                sbU50Data.Append(dataHarm[i, k - 1].rms.ToString("F3")).Append(",");
                                                // Percent of the reference, computed as rms /
                                                // reference × 100.
                                                sbU50Data.Append((dataHarm[i, k - 1].rms / frm_pqa2Folder.dataAvg1HarmListU[i][item] * 100.0f).ToString("F3")).Append(",");
                                                sbU50Data.Append(maxdataHarm[i, k - 1].rms.ToString("F3")).Append(",");
                                                sbU50Data.Append((maxdataHarm[i, k - 1].rms / frm_pqa2Folder.dataAvg1HarmListU[i][item] * 100.0f).ToString("F3")).Append(",");
                                                sbU50Data.Append(mindataHarm[i, k - 1].rms.ToString("F3")).Append(",");
                                                sbU50Data.Append((mindataHarm[i, k - 1].rms / frm_pqa2Folder.dataAvg1HarmListU[i][item] * 100.0f).ToString("F3")).Append(",");
                                            }
                                            // Angles are written as stored, with no scaling.
                                            sbU50Data.Append(dataHarm[i, k - 1].angle.ToString("F3")).Append(",");
                                            sbU50Data.Append(maxdataHarm[i, k - 1].angle.ToString("F3")).Append(",");
                                            sbU50Data.Append(mindataHarm[i, k - 1].angle.ToString("F3")).Append(",");
                                        }
                                    }
                                }
                            }
                            // Incremented only after a whole row is built, so every percentage in
                            // the row uses the same reference entry and the next row moves on to
                            // the next one. Rows are written only here, when a MIN record closes a
                            // triple.
                            item++;
                            // The complete row, from the AVG record's time through the last angle,
                            // is written in one call.
                            swVHarm50.WriteLine(sbU50Data);
                            // The builder is empty again, so the next AVG record's time becomes
                            // the first field of the next line.
                            sbU50Data.Clear();
                        }
                        else if (byMsgType == (UInt32)2717909040)
                        {
                            // Opening record of the second family. The time is taken before the
                            // extra field is dropped.
                            fsDataU50.Read(byTime, 0, 8);
                            Int64 timer = BitConverter.ToInt64(byTime, 0);
                            dataCheckTime = dataCheckTime.AddMilliseconds(timer);
                            if (!Form_main.bSetTimezone)
                            {
                                dataCheckTime = dataCheckTime.ToLocalTime();
                            }
                            else
                            {
                                dataCheckTime = dataCheckTime.AddHours(Form_main.dTimeZone);
                            }
                            sbU50Data.Append(dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(",");
                            // Extra 4-byte field of this family, dropped before the 404-byte
                            // channel blocks.
                            fsDataU50.Read(byNextMsgType, 0, 4);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    fsDataU50.Read(byNextMsgType, 0, 4);
                                    // Same 404-byte blocks as in the first family, starting 4
                                    // bytes later.
                                    sumRMS[i] = BitConverter.ToSingle(byNextMsgType, 0);
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataU50.Read(byNextMsgType, 0, 4);
                                        dataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                        fsDataU50.Read(byNextMsgType, 0, 4);
                                        dataHarm[i, i2].angle = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                        }
                        else if (byMsgType == (UInt32)2717909093)
                        {
                            // MAX record of the second family.
                            fsDataU50.Read(byTime, 0, 8);
                            // Skips the extra 4-byte field so the MAX channel blocks start on
                            // their leading sum value.
                            fsDataU50.Read(byNextMsgType, 0, 4);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    fsDataU50.Read(byNextMsgType, 0, 4);
                                    maxRMS[i] = BitConverter.ToSingle(byNextMsgType, 0);
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataU50.Read(byNextMsgType, 0, 4);
                                        maxdataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                        fsDataU50.Read(byNextMsgType, 0, 4);
                                        maxdataHarm[i, i2].angle = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                        }
                        else if (byMsgType == (UInt32)2717909157)
                        {
                            // MIN record of the second family: timestamp, extra field, then the
                            // channel blocks.
                            fsDataU50.Read(byTime, 0, 8);
                            // Drops the extra field so the first block starts on its leading
                            // value.
                            fsDataU50.Read(byNextMsgType, 0, 4);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    fsDataU50.Read(byNextMsgType, 0, 4);
                                    minRMS[i] = BitConverter.ToSingle(byNextMsgType, 0);
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataU50.Read(byNextMsgType, 0, 4);
                                        mindataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                        fsDataU50.Read(byNextMsgType, 0, 4);
                                        mindataHarm[i, i2].angle = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                            // Same column order and formulas as the other family's MIN branch, so
                            // one header serves both record families.
                            for (int k = 0; k < 51; k++)
                            {
                                if (k == 0 && checkBoxVTHD.Checked)
                                {
                                    for (int i = 0; i < 4; i++)
                                    {
                                        if (frm_pqa2Folder.bChlExit[i])
                                        {
                                            sbU50Data.Append((sumRMS[i] / frm_pqa2Folder.dataAvg1HarmListU[i][item] * 100.0f).ToString("F3")).Append(",");
                                            sbU50Data.Append((maxRMS[i] / frm_pqa2Folder.dataAvg1HarmListU[i][item] * 100.0f).ToString("F3")).Append(",");
                                            sbU50Data.Append((minRMS[i] / frm_pqa2Folder.dataAvg1HarmListU[i][item] * 100.0f).ToString("F3")).Append(",");
                                        }
                                    }
                                }
                                else if (k != 0 && checkBoxVHarm50.Checked)
                                {
                                    for (int i = 0; i < 4; i++)
                                    {
                                        if (frm_pqa2Folder.bChlExit[i])
                                        {
                                            if (k == 1)
                                            {
                                                sbU50Data.Append(dataHarm[i, k - 1].rms.ToString("F3")).Append(",");
                                                sbU50Data.Append(maxdataHarm[i, k - 1].rms.ToString("F3")).Append(",");
                                                sbU50Data.Append(mindataHarm[i, k - 1].rms.ToString("F3")).Append(",");
                                            }
                                            else
                                            {
                                                sbU50Data.Append(dataHarm[i, k - 1].rms.ToString("F3")).Append(",");
                                                sbU50Data.Append((dataHarm[i, k - 1].rms / frm_pqa2Folder.dataAvg1HarmListU[i][item] * 100.0f).ToString("F3")).Append(",");
                                                sbU50Data.Append(maxdataHarm[i, k - 1].rms.ToString("F3")).Append(",");
                                                sbU50Data.Append((maxdataHarm[i, k - 1].rms / frm_pqa2Folder.dataAvg1HarmListU[i][item] * 100.0f).ToString("F3")).Append(",");
                                                sbU50Data.Append(mindataHarm[i, k - 1].rms.ToString("F3")).Append(",");
                                                sbU50Data.Append((mindataHarm[i, k - 1].rms / frm_pqa2Folder.dataAvg1HarmListU[i][item] * 100.0f).ToString("F3")).Append(",");
                                            }
                                            sbU50Data.Append(dataHarm[i, k - 1].angle.ToString("F3")).Append(",");
                                            sbU50Data.Append(maxdataHarm[i, k - 1].angle.ToString("F3")).Append(",");
                                            sbU50Data.Append(mindataHarm[i, k - 1].angle.ToString("F3")).Append(",");
                                        }
                                    }
                                }
                            }
                            // The row is counted after it is built. When item reaches
                            // dataAvgLength, the next pass stops the walk.
                            item++;
                            swVHarm50.WriteLine(sbU50Data);
                            sbU50Data.Clear();
                        }
                    }
                }
                finally
                {
                    // Releases U Harmonic(1-50).pqa2 whether the walk ended normally or through an
                    // exception.
                    fsDataU50.Dispose();
                }
                // Reached only if the walk above finished without an exception.
                swVHarm50.Dispose();
                #endregion
            }
            #endregion
            // Milestone after the voltage 1–50 file.
            this.Invoke(myHandle, 45);

            #region IHarm(1-50)
            // Created only when ITHD or current harmonics 1 to 50 are selected. Each group appears
            // only if its own box is set.
            if (checkBoxITHD.Checked || checkBoxIHarm50.Checked)
            {
                // false overwrites any IHarm(1-50).csv already in the target folder.
                StreamWriter swIHarm50 = new StreamWriter(strSavePath + "\\IHarm(1-50).csv", false);
                StringBuilder sbI50 = new StringBuilder();
                #region head for IHarm(1-50)
                sbI50.Append("Time").Append(",");
                // Order 0 is ITHD and orders 1 to 50 are the current harmonics. With both boxes
                // set, each channel gets 3 + 6 + 49 × 6 = 303 columns, or 1212 for four channels.
                for (int i = 0; i < 51; i++)
                {
                    if (i == 0 && checkBoxITHD.Checked)
                    {
                        for (int i2 = 0; i2 < 4; i2++)
                        {
                            if (frm_pqa2Folder.bChlExit[i2])
                            {
                                // ITHD labels always use the L1 to N names; bShow12 renames
                                // voltage columns only.
                                sbI50.Append("ITHD " + str[i2] + " AVG(%f)").Append(",").Append("ITHD " + str[i2] + " MAX(%f)").Append(",").Append("ITHD " + str[i2] + " MIN(%f)").Append(",");
                            }
                        }
                    }
                    else if (i != 0 && checkBoxIHarm50.Checked)
                    {
                        for (int i2 = 0; i2 < 4; i2++)
                        {
                            if (frm_pqa2Folder.bChlExit[i2])
                            {
                                if (i == 1)
                                {
                                    // Fundamental: three RMS labels and three angle labels, as in
                                    // the voltage file.
                                    sbI50.Append("IHarm " + str[i2] + " " + i + "'th AVG(RMS)").Append(",").Append("IHarm " + str[i2] + " " + i + "'th MAX(RMS)").Append(",").Append("IHarm " + str[i2] + " " + i + "'th MIN(RMS)").Append(",");
                                    sbI50.Append("IHarm " + str[i2] + " " + i + "'th AVG(Angle)").Append(",").Append("IHarm " + str[i2] + " " + i + "'th MAX(Angle)").Append(",").Append("IHarm " + str[i2] + " " + i + "'th MIN(Angle)").Append(",");
                                }
                                else
                                {
                                    //将按照直接显示RMS值，而不显示百分比
                                    if (Language.ReadDefaultLanguage() == "zh")
                                    {
                                        // Under zh the three value labels say RMS, and the data
                                        // loop then writes raw values.
                                        sbI50.Append("IHarm " + str[i2] + " " + i + "'th AVG(RMS)").Append(",").Append("IHarm " + str[i2] + " " + i + "'th MAX(RMS)").Append(",").Append("IHarm " + str[i2] + " " + i + "'th MIN(RMS)").Append(",");
                                    }
                                    else
                                    {
                                        // Outside the zh setting, each order from 2 up gets three
                                        // percent columns per channel instead of the voltage
                                        // file's six RMS-and-percent columns. The data loop uses
                                        // the same language test, so labels and values match.
                                        sbI50.Append("IHarm " + str[i2] + " " + i + "'th AVG(%f)").Append(",").Append("IHarm " + str[i2] + " " + i + "'th MAX(%f)").Append(",").Append("IHarm " + str[i2] + " " + i + "'th MIN(%f)").Append(",");
                                    }
                                    
                                    // Three angle labels follow the value labels for each order
                                    // from 2 up.
                                    sbI50.Append("IHarm " + str[i2] + " " + i + "'th AVG(Angle)").Append(",").Append("IHarm " + str[i2] + " " + i + "'th MAX(Angle)").Append(",").Append("IHarm " + str[i2] + " " + i + "'th MIN(Angle)").Append(",");
                                }
                            }
                        }
                    }
                }
                // The header is written before the source file is opened.
                swIHarm50.WriteLine(sbI50);
                #endregion
                #region data for IHarm(1-50) 
                // Same triple buffering as the voltage file. Layout and percentages differ only in
                // the reference list and the language test.
                float[] sumRMS = new float[4];
                float[] maxRMS = new float[4];
                float[] minRMS = new float[4];
                // Indexed [channel, order − 1], as in the voltage 1–50 section. These arrays are
                // separate from the voltage ones.
                structHarm[,] dataHarm = new structHarm[4, 50];
                structHarm[,] maxdataHarm = new structHarm[4, 50];
                structHarm[,] mindataHarm = new structHarm[4, 50];
                StringBuilder sbI50Data = new StringBuilder();
                // Rows written so far, which is also the index into dataAvg1HarmListI for the next
                // row.
                int item = 0;
                // A missing file makes this constructor throw, and the export ends through the
                // outer catch.
                FileStream fsDataI50 = new FileStream(frm_pqa2Folder.strFolderPath + "\\I Harmonic(1-50).pqa2", FileMode.Open, FileAccess.Read);
                try
                {
                    List<DateTime> timeI50 = new List<DateTime>();
                    UInt32 itemNextAddr = 0xFFFFFFFF;
                    UInt32 itemCurrAddr = (UInt32)24;
                    long itemSize = fsDataI50.Length;
                    Form_pqa2Folder.DataStruct i50;
                    // Same chain walk as in the voltage 1–50 section.
                    while (itemCurrAddr != itemNextAddr && itemCurrAddr < itemSize)
                    {
                        // Row limit shared with every other harmonic file.
                        if (item == dataAvgLength)
                        {
                            break;
                        }
                        DateTime dataCheckTime = new DateTime(1970, 1, 1);
                        i50.byCurrent = itemCurrAddr;
                        fsDataI50.Seek(itemCurrAddr, SeekOrigin.Begin);
                        int num = fsDataI50.Read(byTime, 0, 4);
                        if (num == 0)
                        {
                            break;
                        }
                        // itemCurrAddr now holds the next record's offset.
                        itemCurrAddr = BitConverter.ToUInt32(byTime, 0);
                        num = fsDataI50.Read(byTime, 0, 4);
                        if (num == 0)
                        {
                            break;
                        }
                        // Tag that picks the branch.
                        byMsgType = BitConverter.ToUInt32(byTime, 0);
                        i50.byType = byMsgType;
                        num = fsDataI50.Read(byTime, 0, 4);
                        if (num == 0)
                        {
                            break;
                        }
                        // Same 404-byte channel layout as VHarm(1-50): a leading sum float, then
                        // 50 (rms, angle) pairs.
                        if (byMsgType == (UInt32)2701131825)
                        {
                            // The row's time comes from the opening record.
                            fsDataI50.Read(byTime, 0, 8);
                            Int64 timer = BitConverter.ToInt64(byTime, 0);
                            dataCheckTime = dataCheckTime.AddMilliseconds(timer);
                            if (!Form_main.bSetTimezone)
                            {
                                dataCheckTime = dataCheckTime.ToLocalTime();
                            }
                            else
                            {
                                dataCheckTime = dataCheckTime.AddHours(Form_main.dTimeZone);
                            }
                            // The time text is appended now; the values follow when the MIN record
                            // arrives.
                            sbI50Data.Append(dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(",");
                            // Four flagged channels make 4 × 404 = 1616 bytes after the 20-byte
                            // lead-in.
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    fsDataI50.Read(byNextMsgType, 0, 4);
                                    // Leading value, used only in the ITHD columns.
                                    sumRMS[i] = BitConverter.ToSingle(byNextMsgType, 0);
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataI50.Read(byNextMsgType, 0, 4);
                                        dataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                        fsDataI50.Read(byNextMsgType, 0, 4);
                                        dataHarm[i, i2].angle = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                        }
                        else if (byMsgType == (UInt32)2701131878)
                        {
                            // MAX record: timestamp skipped, values stored.
                            fsDataI50.Read(byTime, 0, 8);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    fsDataI50.Read(byNextMsgType, 0, 4);
                                    maxRMS[i] = BitConverter.ToSingle(byNextMsgType, 0);
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataI50.Read(byNextMsgType, 0, 4);
                                        maxdataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                        fsDataI50.Read(byNextMsgType, 0, 4);
                                        maxdataHarm[i, i2].angle = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                        }
                        else if (byMsgType == (UInt32)2701131942)
                        {
                            // MIN record: its values are read, then the row is built.
                            fsDataI50.Read(byTime, 0, 8);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    fsDataI50.Read(byNextMsgType, 0, 4);
                                    minRMS[i] = BitConverter.ToSingle(byNextMsgType, 0);
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataI50.Read(byNextMsgType, 0, 4);
                                        mindataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                        fsDataI50.Read(byNextMsgType, 0, 4);
                                        mindataHarm[i, i2].angle = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                            // Order 0 is ITHD and orders 1 to 50 read the arrays at k - 1, in the
                            // same order as the header loop.
                            for (int k = 0; k < 51; k++)
                            {
                                if (k == 0 && checkBoxITHD.Checked)
                                {
                                    for (int i = 0; i < 4; i++)
                                    {
                                        if (frm_pqa2Folder.bChlExit[i])
                                        {
                                            // Current percentages use dataAvg1HarmListI as the
                                            // reference, but the row limit still comes from the
                                            // voltage list's count in dataAvgLength.
                                            sbI50Data.Append((sumRMS[i] / frm_pqa2Folder.dataAvg1HarmListI[i][item] * 100.0f).ToString("F3")).Append(",");
                                            sbI50Data.Append((maxRMS[i] / frm_pqa2Folder.dataAvg1HarmListI[i][item] * 100.0f).ToString("F3")).Append(",");
                                            sbI50Data.Append((minRMS[i] / frm_pqa2Folder.dataAvg1HarmListI[i][item] * 100.0f).ToString("F3")).Append(",");
                                        }
                                    }
                                }
                                else if (k != 0 && checkBoxIHarm50.Checked)
                                {
                                    for (int i = 0; i < 4; i++)
                                    {
                                        if (frm_pqa2Folder.bChlExit[i])
                                        {
                                            if (k == 1)
                                            {
                                                // Fundamental: raw RMS values, with no division.
                                                sbI50Data.Append(dataHarm[i, k - 1].rms.ToString("F3")).Append(",");
                                                sbI50Data.Append(maxdataHarm[i, k - 1].rms.ToString("F3")).Append(",");
                                                sbI50Data.Append(mindataHarm[i, k - 1].rms.ToString("F3")).Append(",");
                                            }
                                            else
                                            {
                                                //将按照直接显示RMS值，而不显示百分比
                                                if (Language.ReadDefaultLanguage() == "zh")
                                                {
                                                    // The zh setting writes the stored RMS values as
                                                    // they are, with no division.
                                                    sbI50Data.Append(dataHarm[i, k - 1].rms.ToString("F3")).Append(",");
                                                    sbI50Data.Append(maxdataHarm[i, k - 1].rms.ToString("F3")).Append(",");
                                                    sbI50Data.Append(mindataHarm[i, k - 1].rms.ToString("F3")).Append(",");
                                                }
                                                else
                                                {
                                                    // The percent form divides by the current reference
                                                    // for this channel and row. For example, 0.6 against
                                                    // 12 gives 5.000.
                                                    sbI50Data.Append((dataHarm[i, k - 1].rms / frm_pqa2Folder.dataAvg1HarmListI[i][item] * 100.0f).ToString("F3")).Append(",");
                                                    // MAX and MIN use the same reference as AVG.
                                                    sbI50Data.Append((maxdataHarm[i, k - 1].rms / frm_pqa2Folder.dataAvg1HarmListI[i][item] * 100.0f).ToString("F3")).Append(",");
                                                    sbI50Data.Append((mindataHarm[i, k - 1].rms / frm_pqa2Folder.dataAvg1HarmListI[i][item] * 100.0f).ToString("F3")).Append(",");
                                                }                                                  
                                            }
                                            // Angles follow, written as stored.
                                            sbI50Data.Append(dataHarm[i, k - 1].angle.ToString("F3")).Append(",");
                                            sbI50Data.Append(maxdataHarm[i, k - 1].angle.ToString("F3")).Append(",");
                                            sbI50Data.Append(mindataHarm[i, k - 1].angle.ToString("F3")).Append(",");
                                        }
                                    }
                                }
                            }
                            // Same row counting as the voltage file: one increment per written
                            // row, after all its values are built.
                            item++;
                            // The full row is written in one call.
                            swIHarm50.WriteLine(sbI50Data);
                            sbI50Data.Clear();
                        }
                        else if (byMsgType == (UInt32)2717909041)
                        {
                            // Opening record of the second family.
                            fsDataI50.Read(byTime, 0, 8);
                            Int64 timer = BitConverter.ToInt64(byTime, 0);
                            dataCheckTime = dataCheckTime.AddMilliseconds(timer);
                            if (!Form_main.bSetTimezone)
                            {
                                dataCheckTime = dataCheckTime.ToLocalTime();
                            }
                            else
                            {
                                dataCheckTime = dataCheckTime.AddHours(Form_main.dTimeZone);
                            }
                            sbI50Data.Append(dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(",");
                            // Extra 4-byte field of this family, dropped before the 404-byte
                            // channel blocks.
                            fsDataI50.Read(byNextMsgType, 0, 4);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    fsDataI50.Read(byNextMsgType, 0, 4);
                                    sumRMS[i] = BitConverter.ToSingle(byNextMsgType, 0);
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataI50.Read(byNextMsgType, 0, 4);
                                        dataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                        fsDataI50.Read(byNextMsgType, 0, 4);
                                        dataHarm[i, i2].angle = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                        }
                        else if (byMsgType == (UInt32)2717909094)
                        {
                            fsDataI50.Read(byTime, 0, 8);
                            // Skips the extra 4-byte field so the MAX blocks start on their
                            // leading sum value.
                            fsDataI50.Read(byNextMsgType, 0, 4);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    fsDataI50.Read(byNextMsgType, 0, 4);
                                    // Leading MAX value, used for the ITHD MAX column.
                                    maxRMS[i] = BitConverter.ToSingle(byNextMsgType, 0);
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataI50.Read(byNextMsgType, 0, 4);
                                        maxdataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                        fsDataI50.Read(byNextMsgType, 0, 4);
                                        maxdataHarm[i, i2].angle = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                        }
                        else if (byMsgType == (UInt32)2717909158)
                        {
                            // MIN record of the second family. The extra field is dropped by the
                            // next read.
                            fsDataI50.Read(byTime, 0, 8);
                            fsDataI50.Read(byNextMsgType, 0, 4);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    fsDataI50.Read(byNextMsgType, 0, 4);
                                    minRMS[i] = BitConverter.ToSingle(byNextMsgType, 0);
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataI50.Read(byNextMsgType, 0, 4);
                                        mindataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                        fsDataI50.Read(byNextMsgType, 0, 4);
                                        mindataHarm[i, i2].angle = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                            for (int k = 0; k < 51; k++)
                            {
                                if (k == 0 && checkBoxITHD.Checked)
                                {
                                    for (int i = 0; i < 4; i++)
                                    {
                                        if (frm_pqa2Folder.bChlExit[i])
                                        {
                                            // ITHD as a percentage of this row's current
                                            // reference.
                                            sbI50Data.Append((sumRMS[i] / frm_pqa2Folder.dataAvg1HarmListI[i][item] * 100.0f).ToString("F3")).Append(",");
                                            sbI50Data.Append((maxRMS[i] / frm_pqa2Folder.dataAvg1HarmListI[i][item] * 100.0f).ToString("F3")).Append(",");
                                            sbI50Data.Append((minRMS[i] / frm_pqa2Folder.dataAvg1HarmListI[i][item] * 100.0f).ToString("F3")).Append(",");
                                        }
                                    }
                                }
                                else if (k != 0 && checkBoxIHarm50.Checked)
                                {
                                    for (int i = 0; i < 4; i++)
                                    {
                                        if (frm_pqa2Folder.bChlExit[i])
                                        {
                                            if (k == 1)
                                            {
                                                sbI50Data.Append(dataHarm[i, k - 1].rms.ToString("F3")).Append(",");
                                                sbI50Data.Append(maxdataHarm[i, k - 1].rms.ToString("F3")).Append(",");
                                                sbI50Data.Append(mindataHarm[i, k - 1].rms.ToString("F3")).Append(",");
                                            }
                                            else
                                            {
                                                //将按照直接显示RMS值，而不显示百分比
                                                if (Language.ReadDefaultLanguage() == "zh")
                                                {
                                                    sbI50Data.Append(dataHarm[i, k - 1].rms.ToString("F3")).Append(",");
                                                    sbI50Data.Append(maxdataHarm[i, k - 1].rms.ToString("F3")).Append(",");
                                                    sbI50Data.Append(mindataHarm[i, k - 1].rms.ToString("F3")).Append(",");
                                                }
                                                else
                                                {
                                                    sbI50Data.Append((dataHarm[i, k - 1].rms / frm_pqa2Folder.dataAvg1HarmListI[i][item] * 100.0f).ToString("F3")).Append(",");
                                                    sbI50Data.Append((maxdataHarm[i, k - 1].rms / frm_pqa2Folder.dataAvg1HarmListI[i][item] * 100.0f).ToString("F3")).Append(",");
                                                    sbI50Data.Append((mindataHarm[i, k - 1].rms / frm_pqa2Folder.dataAvg1HarmListI[i][item] * 100.0f).ToString("F3")).Append(",");
                                                }
                                            }
                                            sbI50Data.Append(dataHarm[i, k - 1].angle.ToString("F3")).Append(",");
                                            sbI50Data.Append(maxdataHarm[i, k - 1].angle.ToString("F3")).Append(",");
                                            sbI50Data.Append(mindataHarm[i, k - 1].angle.ToString("F3")).Append(",");
                                        }
                                    }
                                }
                            }
                            // The row is counted once, after its last field.
                            item++;
                            swIHarm50.WriteLine(sbI50Data);
                            sbI50Data.Clear();
                        }
                    }
                }
                finally
                {
                    // Releases I Harmonic(1-50).pqa2 on any exit from the walk.
                    fsDataI50.Dispose();
                }
                swIHarm50.Dispose();
                #endregion
            }
            #endregion
            // Milestone after the current 1–50 file.
            this.Invoke(myHandle, 50);

            #region VHarm(51-100)
            // No THD option here, so the header and data have no order-0 group.
            if (checkBoxVHarm100.Checked)
            {
                // false overwrites any VHarm(51-100).csv already in the target folder.
                StreamWriter swVHarm100 = new StreamWriter(strSavePath + "\\VHarm(51-100).csv", false);
                StringBuilder sbU100 = new StringBuilder();
                #region head for VHarm(51-100)
                sbU100.Append("Time").Append(",");
                // Column labels run from 51 to 100, while the data arrays are indexed 0 to 49.
                // Index k in the data loop is harmonic order k + 51.
                for (int i = 51; i < 101; i++)
                {
                    // Channel is the inner loop within each order, matching the nesting of the
                    // data loop.
                    for (int i2 = 0; i2 < 4; i2++)
                    {
                        if (frm_pqa2Folder.bChlExit[i2])
                        {
                            if (frm_pqa2Folder.bShow12)
                            {
                                // Nine labels per channel and order: six RMS and percent labels,
                                // then three angles.
                                sbU100.Append("VHarm " + str0[i2] + " " + i + "'th AVG(RMS)").Append(",").Append("VHarm " + str0[i2] + " " + i + "'th AVG(%f)").Append(",").Append("VHarm " + str0[i2] + " " + i + "'th MAX(RMS)").Append(",").Append("VHarm " + str0[i2] + " " + i + "'th MAX(%f)").Append(",").Append("VHarm " + str0[i2] + " " + i + "'th MIN(RMS)").Append(",").Append("VHarm " + str0[i2] + " " + i + "'th MIN(%f)").Append(",");
                                sbU100.Append("VHarm " + str0[i2] + " " + i + "'th AVG(Angle)").Append(",").Append("VHarm " + str0[i2] + " " + i + "'th MAX(Angle)").Append(",").Append("VHarm " + str0[i2] + " " + i + "'th MIN(Angle)").Append(",");

                            }
                            else
                            {
                                sbU100.Append("VHarm " + str[i2] + " " + i + "'th AVG(RMS)").Append(",").Append("VHarm " + str[i2] + " " + i + "'th AVG(%f)").Append(",").Append("VHarm " + str[i2] + " " + i + "'th MAX(RMS)").Append(",").Append("VHarm " + str[i2] + " " + i + "'th MAX(%f)").Append(",").Append("VHarm " + str[i2] + " " + i + "'th MIN(RMS)").Append(",").Append("VHarm " + str[i2] + " " + i + "'th MIN(%f)").Append(",");
                                sbU100.Append("VHarm " + str[i2] + " " + i + "'th AVG(Angle)").Append(",").Append("VHarm " + str[i2] + " " + i + "'th MAX(Angle)").Append(",").Append("VHarm " + str[i2] + " " + i + "'th MIN(Angle)").Append(",");
                            }
                        }
                    }
                }
                // The header is written before the data.
                swVHarm100.WriteLine(sbU100);
                #endregion
                #region data for VHarm(51-100) 
                // Indexed [channel, k], where k is harmonic order k + 51. There are no sum arrays
                // because these records carry no leading value.
                structHarm[,] dataHarm = new structHarm[4, 50];
                structHarm[,] maxdataHarm = new structHarm[4, 50];
                structHarm[,] mindataHarm = new structHarm[4, 50];
                StringBuilder sbU100Data = new StringBuilder();
                // Rows written so far, which is also the index into dataAvg1HarmListU, the same
                // list the 1–50 file uses.
                int item = 0;
                // A missing file ends the export through the outer catch.
                FileStream fsDataU100 = new FileStream(frm_pqa2Folder.strFolderPath + "\\U Harmonic(51-100).pqa2", FileMode.Open, FileAccess.Read);
                try
                {
                    List<DateTime> timeU100 = new List<DateTime>();
                    UInt32 itemNextAddr = 0xFFFFFFFF;
                    UInt32 itemCurrAddr = (UInt32)24;
                    long itemSize = fsDataU100.Length;
                    Form_pqa2Folder.DataStruct u100;
                    // Chain walk, the same as in the other harmonic files.
                    while (itemCurrAddr != itemNextAddr && itemCurrAddr < itemSize)
                    {
                        if (item == dataAvgLength)
                        {
                            break;
                        }
                        DateTime dataCheckTime = new DateTime(1970, 1, 1);
                        u100.byCurrent = itemCurrAddr;
                        fsDataU100.Seek(itemCurrAddr, SeekOrigin.Begin);
                        int num = fsDataU100.Read(byTime, 0, 4);
                        if (num == 0)
                        {
                            break;
                        }
                        itemCurrAddr = BitConverter.ToUInt32(byTime, 0);
                        num = fsDataU100.Read(byTime, 0, 4);
                        if (num == 0)
                        {
                            break;
                        }
                        byMsgType = BitConverter.ToUInt32(byTime, 0);
                        u100.byType = byMsgType;
                        num = fsDataU100.Read(byTime, 0, 4);
                        if (num == 0)
                        {
                            break;
                        }
                        // Opening record of the first family: a timestamp, then 400-byte channel
                        // blocks.
                        if (byMsgType == (UInt32)2701131826)
                        {
                            // The row's time comes from the opening record.
                            fsDataU100.Read(byTime, 0, 8);
                            Int64 timer = BitConverter.ToInt64(byTime, 0);
                            dataCheckTime = dataCheckTime.AddMilliseconds(timer);
                            if (!Form_main.bSetTimezone)
                            {
                                dataCheckTime = dataCheckTime.ToLocalTime();
                            }
                            else
                            {
                                dataCheckTime = dataCheckTime.AddHours(Form_main.dTimeZone);
                            }
                            sbU100Data.Append(dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(",");
                            // Four flagged channels make 1600 bytes after the 20-byte lead-in.
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    // This file has no leading sum value: each flagged channel
                                    // holds 50 (rms, angle) pairs, or 400 bytes.
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataU100.Read(byNextMsgType, 0, 4);
                                        dataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                        fsDataU100.Read(byNextMsgType, 0, 4);
                                        dataHarm[i, i2].angle = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                        }
                        else if (byMsgType == (UInt32)2701131879)
                        {
                            // MAX record: timestamp skipped.
                            fsDataU100.Read(byTime, 0, 8);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataU100.Read(byNextMsgType, 0, 4);
                                        maxdataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                        fsDataU100.Read(byNextMsgType, 0, 4);
                                        maxdataHarm[i, i2].angle = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                        }
                        else if (byMsgType == (UInt32)2701131943)
                        {
                            // MIN record: its values are read, then the row is built.
                            fsDataU100.Read(byTime, 0, 8);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataU100.Read(byNextMsgType, 0, 4);
                                        mindataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                        fsDataU100.Read(byNextMsgType, 0, 4);
                                        mindataHarm[i, i2].angle = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                            // Every order gets 9 columns per channel, RMS and percent interleaved
                            // and then the angles, with no THD or fundamental special case. With
                            // four channels that is 1800 value columns.
                            for (int k = 0; k < 50; k++)
                            {
                                // Channel is the inner loop, as in the header.
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        // The raw RMS value comes first, then its percentage.
                                        sbU100Data.Append(dataHarm[i, k].rms.ToString("F3")).Append(",");
                                        // Percent against the same voltage reference as
                                        // VHarm(1-50). For example, 0.23 against 230 gives 0.100.
                                        sbU100Data.Append((dataHarm[i, k].rms / frm_pqa2Folder.dataAvg1HarmListU[i][item] * 100.0f).ToString("F3")).Append(",");
                                        sbU100Data.Append(maxdataHarm[i, k].rms.ToString("F3")).Append(",");
                                        sbU100Data.Append((maxdataHarm[i, k].rms / frm_pqa2Folder.dataAvg1HarmListU[i][item] * 100.0f).ToString("F3")).Append(",");
                                        sbU100Data.Append(mindataHarm[i, k].rms.ToString("F3")).Append(",");
                                        sbU100Data.Append((mindataHarm[i, k].rms / frm_pqa2Folder.dataAvg1HarmListU[i][item] * 100.0f).ToString("F3")).Append(",");
                                        // Angles are written as stored.
                                        sbU100Data.Append(dataHarm[i, k].angle.ToString("F3")).Append(",");
                                        sbU100Data.Append(maxdataHarm[i, k].angle.ToString("F3")).Append(",");
                                        sbU100Data.Append(mindataHarm[i, k].angle.ToString("F3")).Append(",");
                                    }
                                }
                            }
                            // One row per closing MIN record. The reference index moves on only
                            // after the whole row is built.
                            item++;
                            // The full row is written in one call.
                            swVHarm100.WriteLine(sbU100Data);
                            sbU100Data.Clear();
                        }
                        else if (byMsgType == (UInt32)2717909042)
                        {
                            // Opening record of the second family.
                            fsDataU100.Read(byTime, 0, 8);
                            Int64 timer = BitConverter.ToInt64(byTime, 0);
                            dataCheckTime = dataCheckTime.AddMilliseconds(timer);
                            if (!Form_main.bSetTimezone)
                            {
                                dataCheckTime = dataCheckTime.ToLocalTime();
                            }
                            else
                            {
                                dataCheckTime = dataCheckTime.AddHours(Form_main.dTimeZone);
                            }
                            sbU100Data.Append(dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(",");
                            // Extra 4-byte field of this family, dropped before the 400-byte
                            // channel blocks.
                            fsDataU100.Read(byNextMsgType, 0, 4);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataU100.Read(byNextMsgType, 0, 4);
                                        dataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                        fsDataU100.Read(byNextMsgType, 0, 4);
                                        dataHarm[i, i2].angle = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                        }
                        else if (byMsgType == (UInt32)2717909095)
                        {
                            // MAX record of the second family; its timestamp is skipped first.
                            fsDataU100.Read(byTime, 0, 8);
                            // Skips the extra 4-byte field so the MAX pairs are read from their
                            // own offsets.
                            fsDataU100.Read(byNextMsgType, 0, 4);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataU100.Read(byNextMsgType, 0, 4);
                                        maxdataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                        fsDataU100.Read(byNextMsgType, 0, 4);
                                        maxdataHarm[i, i2].angle = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                        }
                        else if (byMsgType == (UInt32)2717909159)
                        {
                            // MIN record of the second family.
                            fsDataU100.Read(byTime, 0, 8);
                            // Drops the extra field before the blocks.
                            fsDataU100.Read(byNextMsgType, 0, 4);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataU100.Read(byNextMsgType, 0, 4);
                                        mindataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                        fsDataU100.Read(byNextMsgType, 0, 4);
                                        mindataHarm[i, i2].angle = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                            for (int k = 0; k < 50; k++)
                            {
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        sbU100Data.Append(dataHarm[i, k].rms.ToString("F3")).Append(",");
                                        sbU100Data.Append((dataHarm[i, k].rms / frm_pqa2Folder.dataAvg1HarmListU[i][item] * 100.0f).ToString("F3")).Append(",");
                                        sbU100Data.Append(maxdataHarm[i, k].rms.ToString("F3")).Append(",");
                                        sbU100Data.Append((maxdataHarm[i, k].rms / frm_pqa2Folder.dataAvg1HarmListU[i][item] * 100.0f).ToString("F3")).Append(",");
                                        sbU100Data.Append(mindataHarm[i, k].rms.ToString("F3")).Append(",");
                                        sbU100Data.Append((mindataHarm[i, k].rms / frm_pqa2Folder.dataAvg1HarmListU[i][item] * 100.0f).ToString("F3")).Append(",");
                                        sbU100Data.Append(dataHarm[i, k].angle.ToString("F3")).Append(",");
                                        sbU100Data.Append(maxdataHarm[i, k].angle.ToString("F3")).Append(",");
                                        sbU100Data.Append(mindataHarm[i, k].angle.ToString("F3")).Append(",");
                                    }
                                }
                            }
                            item++;
                            swVHarm100.WriteLine(sbU100Data);
                            sbU100Data.Clear();
                        }
                    }
                }
                finally
                {
                    // Releases U Harmonic(51-100).pqa2 on any exit from the walk.
                    fsDataU100.Dispose();
                }
                // Flushes and closes VHarm(51-100).csv.
                swVHarm100.Dispose();
                #endregion
            }
            #endregion
            // Milestone after the voltage 51–100 file.
            this.Invoke(myHandle, 55);

            #region IHarm(51-100)
            // Created only when current harmonics 51 to 100 are selected.
            if (checkBoxIHarm100.Checked)
            {
                // false overwrites any IHarm(51-100).csv already in the target folder.
                StreamWriter swIHarm100 = new StreamWriter(strSavePath + "\\IHarm(51-100).csv", false);
                StringBuilder sbI100 = new StringBuilder();
                #region head for IHarm(51-100)
                sbI100.Append("Time").Append(",");
                // Labels 51 to 100 against data index 0 to 49. Each order has 6 columns per
                // channel: three values in the form the language setting selects, then three
                // angles.
                for (int i = 51; i < 101; i++)
                {
                    for (int i2 = 0; i2 < 4; i2++)
                    {
                        if (frm_pqa2Folder.bChlExit[i2])
                        {
                            //将按照直接显示RMS值，而不显示百分比
                            if (Language.ReadDefaultLanguage() == "zh")
                            {
                                // Under zh: three RMS value labels per channel and order.
                                sbI100.Append("IHarm " + str[i2] + " " + i + "'th AVG(RMS)").Append(",").Append("IHarm " + str[i2] + " " + i + "'th MAX(RMS)").Append(",").Append("IHarm " + str[i2] + " " + i + "'th MIN(RMS)").Append(",");
                            }
                            else
                            {
                                // Otherwise three percent labels. The data loop makes the same
                                // choice.
                                sbI100.Append("IHarm " + str[i2] + " " + i + "'th AVG(%f)").Append(",").Append("IHarm " + str[i2] + " " + i + "'th MAX(%f)").Append(",").Append("IHarm " + str[i2] + " " + i + "'th MIN(%f)").Append(",");
                            }
                            
                            // Angle labels for every order.
                            sbI100.Append("IHarm " + str[i2] + " " + i + "'th AVG(Angle)").Append(",").Append("IHarm " + str[i2] + " " + i + "'th MAX(Angle)").Append(",").Append("IHarm " + str[i2] + " " + i + "'th MIN(Angle)").Append(",");
                        }
                    }
                }
                // The header is written before the data.
                swIHarm100.WriteLine(sbI100);
                #endregion
                #region data for IHarm(51-100)
                // Indexed [channel, k], where k stands for order k + 51.
                structHarm[,] dataHarm = new structHarm[4, 50];
                structHarm[,] maxdataHarm = new structHarm[4, 50];
                structHarm[,] mindataHarm = new structHarm[4, 50];
                StringBuilder sbI100Data = new StringBuilder();
                // Rows written so far, which is also the index into dataAvg1HarmListI.
                int item = 0;
                // A missing file ends the export through the outer catch.
                FileStream fsDataI100 = new FileStream(frm_pqa2Folder.strFolderPath + "\\I Harmonic(51-100).pqa2", FileMode.Open, FileAccess.Read);
                try
                {
                    List<DateTime> timeI100 = new List<DateTime>();
                    UInt32 itemNextAddr = 0xFFFFFFFF;
                    UInt32 itemCurrAddr = (UInt32)24;
                    long itemSize = fsDataI100.Length;
                    Form_pqa2Folder.DataStruct i100;
                    while (itemCurrAddr != itemNextAddr && itemCurrAddr < itemSize)
                    {
                        if (item == dataAvgLength)
                        {
                            break;
                        }
                        DateTime dataCheckTime = new DateTime(1970, 1, 1);
                        i100.byCurrent = itemCurrAddr;
                        fsDataI100.Seek(itemCurrAddr, SeekOrigin.Begin);
                        int num = fsDataI100.Read(byTime, 0, 4);
                        if (num == 0)
                        {
                            break;
                        }
                        itemCurrAddr = BitConverter.ToUInt32(byTime, 0);
                        num = fsDataI100.Read(byTime, 0, 4);
                        if (num == 0)
                        {
                            break;
                        }
                        byMsgType = BitConverter.ToUInt32(byTime, 0);
                        i100.byType = byMsgType;
                        num = fsDataI100.Read(byTime, 0, 4);
                        if (num == 0)
                        {
                            break;
                        }
                        // Opening record of the first family.
                        if (byMsgType == (UInt32)2701131827)
                        {
                            fsDataI100.Read(byTime, 0, 8);
                            Int64 timer = BitConverter.ToInt64(byTime, 0);
                            dataCheckTime = dataCheckTime.AddMilliseconds(timer);
                            if (!Form_main.bSetTimezone)
                            {
                                dataCheckTime = dataCheckTime.ToLocalTime();
                            }
                            else
                            {
                                dataCheckTime = dataCheckTime.AddHours(Form_main.dTimeZone);
                            }
                            // The row's time is appended at once.
                            sbI100Data.Append(dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(",");
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    // Same 400-byte channel layout as the voltage 51–100 file,
                                    // with no leading sum value.
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataI100.Read(byNextMsgType, 0, 4);
                                        dataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                        fsDataI100.Read(byNextMsgType, 0, 4);
                                        dataHarm[i, i2].angle = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                        }
                        else if (byMsgType == (UInt32)2701131880)
                        {
                            // MAX record: timestamp skipped.
                            fsDataI100.Read(byTime, 0, 8);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataI100.Read(byNextMsgType, 0, 4);
                                        maxdataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                        fsDataI100.Read(byNextMsgType, 0, 4);
                                        maxdataHarm[i, i2].angle = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                        }
                        else if (byMsgType == (UInt32)2701131944)
                        {
                            // MIN record.
                            fsDataI100.Read(byTime, 0, 8);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataI100.Read(byNextMsgType, 0, 4);
                                        mindataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                        fsDataI100.Read(byNextMsgType, 0, 4);
                                        mindataHarm[i, i2].angle = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                            // The language test here must match the header's, otherwise percent
                            // values sit under RMS labels or the other way round.
                            for (int k = 0; k < 50; k++)
                            {
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        //将按照直接显示RMS值，而不显示百分比
                                        if (Language.ReadDefaultLanguage() == "zh")
                                        {
                                            // Raw RMS values under zh.
                                            sbI100Data.Append(dataHarm[i, k].rms.ToString("F3")).Append(",");
                                            sbI100Data.Append(maxdataHarm[i, k].rms.ToString("F3")).Append(",");
                                            sbI100Data.Append(mindataHarm[i, k].rms.ToString("F3")).Append(",");
                                        }
                                        else
                                        {
                                            // Percent against dataAvg1HarmListI for this channel
                                            // and row.
                                            sbI100Data.Append((dataHarm[i, k].rms / frm_pqa2Folder.dataAvg1HarmListI[i][item] * 100.0f).ToString("F3")).Append(",");
                                            sbI100Data.Append((maxdataHarm[i, k].rms / frm_pqa2Folder.dataAvg1HarmListI[i][item] * 100.0f).ToString("F3")).Append(",");
                                            sbI100Data.Append((mindataHarm[i, k].rms / frm_pqa2Folder.dataAvg1HarmListI[i][item] * 100.0f).ToString("F3")).Append(",");
                                        }
                                        // Angles are written as stored.
                                        sbI100Data.Append(dataHarm[i, k].angle.ToString("F3")).Append(",");
                                        sbI100Data.Append(maxdataHarm[i, k].angle.ToString("F3")).Append(",");
                                        sbI100Data.Append(mindataHarm[i, k].angle.ToString("F3")).Append(",");
                                    }
                                }
                            }
                            // One row per closing MIN record. The reference index moves on only
                            // after the whole row is built.
                            item++;
                            swIHarm100.WriteLine(sbI100Data);
                            sbI100Data.Clear();
                        }
                        else if (byMsgType == (UInt32)2717909043)
                        {
                            // Opening record of the second family.
                            fsDataI100.Read(byTime, 0, 8);
                            Int64 timer = BitConverter.ToInt64(byTime, 0);
                            dataCheckTime = dataCheckTime.AddMilliseconds(timer);
                            if (!Form_main.bSetTimezone)
                            {
                                dataCheckTime = dataCheckTime.ToLocalTime();
                            }
                            else
                            {
                                dataCheckTime = dataCheckTime.AddHours(Form_main.dTimeZone);
                            }
                            sbI100Data.Append(dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(",");
                            // Extra 4-byte field of this family, dropped before the 400-byte
                            // channel blocks.
                            fsDataI100.Read(byNextMsgType, 0, 4);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataI100.Read(byNextMsgType, 0, 4);
                                        dataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                        fsDataI100.Read(byNextMsgType, 0, 4);
                                        dataHarm[i, i2].angle = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                        }
                        else if (byMsgType == (UInt32)2717909096)
                        {
                            fsDataI100.Read(byTime, 0, 8);
                            // Skips the extra 4-byte field so the MAX pairs are read from their
                            // own offsets.
                            fsDataI100.Read(byNextMsgType, 0, 4);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataI100.Read(byNextMsgType, 0, 4);
                                        maxdataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                        fsDataI100.Read(byNextMsgType, 0, 4);
                                        maxdataHarm[i, i2].angle = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                        }
                        else if (byMsgType == (UInt32)2717909160)
                        {
                            // MIN record of the second family.
                            fsDataI100.Read(byTime, 0, 8);
                            // Drops the extra field.
                            fsDataI100.Read(byNextMsgType, 0, 4);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataI100.Read(byNextMsgType, 0, 4);
                                        mindataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                        fsDataI100.Read(byNextMsgType, 0, 4);
                                        mindataHarm[i, i2].angle = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                            for (int k = 0; k < 50; k++)
                            {
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        //将按照直接显示RMS值，而不显示百分比
                                        if (Language.ReadDefaultLanguage() == "zh")
                                        {
                                            sbI100Data.Append(dataHarm[i, k].rms.ToString("F3")).Append(",");
                                            sbI100Data.Append(maxdataHarm[i, k].rms.ToString("F3")).Append(",");
                                            sbI100Data.Append(mindataHarm[i, k].rms.ToString("F3")).Append(",");
                                        }
                                        else
                                        {
                                            sbI100Data.Append((dataHarm[i, k].rms / frm_pqa2Folder.dataAvg1HarmListI[i][item] * 100.0f).ToString("F3")).Append(",");
                                            sbI100Data.Append((maxdataHarm[i, k].rms / frm_pqa2Folder.dataAvg1HarmListI[i][item] * 100.0f).ToString("F3")).Append(",");
                                            sbI100Data.Append((mindataHarm[i, k].rms / frm_pqa2Folder.dataAvg1HarmListI[i][item] * 100.0f).ToString("F3")).Append(",");
                                        }
                                        sbI100Data.Append(dataHarm[i, k].angle.ToString("F3")).Append(",");
                                        sbI100Data.Append(maxdataHarm[i, k].angle.ToString("F3")).Append(",");
                                        sbI100Data.Append(mindataHarm[i, k].angle.ToString("F3")).Append(",");
                                    }
                                }
                            }
                            item++;
                            swIHarm100.WriteLine(sbI100Data);
                            sbI100Data.Clear();
                        }
                    }
                }
                finally
                {
                    // Releases I Harmonic(51-100).pqa2 on any exit from the walk.
                    fsDataI100.Dispose();
                }
                // Flushes and closes IHarm(51-100).csv.
                swIHarm100.Dispose();
                #endregion
            }
            #endregion
            // Milestone after the current 51–100 file.
            this.Invoke(myHandle, 60);

            #region VInHarm(0-49)
            // Interharmonic files have no angle columns and no RMS columns, only percentages.
            if (checkBoxVInHarm49.Checked)
            {
                // false overwrites any VInHarm(0-49).csv already in the target folder.
                StreamWriter swVInHarm49 = new StreamWriter(strSavePath + "\\VInHarm(0-49).csv", false);
                StringBuilder sbVIn49 = new StringBuilder();
                #region head for VinHarm(0-49)
                sbVIn49.Append("Time").Append(",");
                // Interharmonic labels run 0 to 49, the same as the data index, with three percent
                // columns per channel and order: 150 per channel.
                for (int i = 0; i < 50; i++)
                {
                    for (int i2 = 0; i2 < 4; i2++)
                    {
                        if (frm_pqa2Folder.bChlExit[i2])
                        {
                            // bShow12 changes only the labels.
                            if (frm_pqa2Folder.bShow12)
                            {
                                // For example, VInHarm L12 5'th AVG(%f).
                                sbVIn49.Append("VInHarm " + str0[i2] + " " + i + "'th AVG(%f)").Append(",").Append("VInHarm " + str0[i2] + " " + i + "'th MAX(%f)").Append(",").Append("VInHarm " + str0[i2] + " " + i + "'th MIN(%f)").Append(",");
                            }
                            else
                            {
                                sbVIn49.Append("VInHarm " + str[i2] + " " + i + "'th AVG(%f)").Append(",").Append("VInHarm " + str[i2] + " " + i + "'th MAX(%f)").Append(",").Append("VInHarm " + str[i2] + " " + i + "'th MIN(%f)").Append(",");
                            }
                        }
                    }
                }
                // The header is written before the data.
                swVInHarm49.WriteLine(sbVIn49);
                #endregion
                #region data for VinHarm(0-49)
                // Interharmonic sections use only the rms field.
                structHarm[,] dataHarm = new structHarm[4, 50];
                structHarm[,] maxdataHarm = new structHarm[4, 50];
                structHarm[,] mindataHarm = new structHarm[4, 50];
                StringBuilder sbVIn49Data = new StringBuilder();
                // Rows written so far, which is also the index into dataAvg1HarmListU.
                int item = 0;
                // A missing file ends the export through the outer catch.
                FileStream fsDataVIn49 = new FileStream(frm_pqa2Folder.strFolderPath + "\\U inHarmonic(0-49).pqa2", FileMode.Open, FileAccess.Read);
                try
                {
                    List<DateTime> timeVIn49 = new List<DateTime>();
                    UInt32 itemNextAddr = 0xFFFFFFFF;
                    UInt32 itemCurrAddr = (UInt32)24;
                    long itemSize = fsDataVIn49.Length;
                    Form_pqa2Folder.DataStruct VIn49;
                    // Same chain walk as in the harmonic files.
                    while (itemCurrAddr != itemNextAddr && itemCurrAddr < itemSize)
                    {
                        if (item == dataAvgLength)
                        {
                            break;
                        }
                        DateTime dataCheckTime = new DateTime(1970, 1, 1);
                        VIn49.byCurrent = itemCurrAddr;
                        fsDataVIn49.Seek(itemCurrAddr, SeekOrigin.Begin);
                        int num = fsDataVIn49.Read(byTime, 0, 4);
                        if (num == 0)
                        {
                            break;
                        }
                        itemCurrAddr = BitConverter.ToUInt32(byTime, 0);
                        num = fsDataVIn49.Read(byTime, 0, 4);
                        if (num == 0)
                        {
                            break;
                        }
                        byMsgType = BitConverter.ToUInt32(byTime, 0);
                        VIn49.byType = byMsgType;
                        num = fsDataVIn49.Read(byTime, 0, 4);
                        if (num == 0)
                        {
                            break;
                        }
                        // Opening record: a timestamp, then 200-byte channel blocks.
                        if (byMsgType == (UInt32)2701131828)
                        {
                            fsDataVIn49.Read(byTime, 0, 8);
                            Int64 timer = BitConverter.ToInt64(byTime, 0);
                            dataCheckTime = dataCheckTime.AddMilliseconds(timer);
                            if (!Form_main.bSetTimezone)
                            {
                                dataCheckTime = dataCheckTime.ToLocalTime();
                            }
                            else
                            {
                                dataCheckTime = dataCheckTime.AddHours(Form_main.dTimeZone);
                            }
                            sbVIn49Data.Append(dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(",");
                            // Four flagged channels make 800 bytes after the 20-byte lead-in.
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    // Each flagged channel holds 50 single floats with no angles,
                                    // 200 bytes per channel. They are stored in the rms field, and
                                    // the angle field stays unused.
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataVIn49.Read(byNextMsgType, 0, 4);
                                        dataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                        }
                        else if (byMsgType == (UInt32)2701131881)
                        {
                            // MAX record: timestamp skipped.
                            fsDataVIn49.Read(byTime, 0, 8);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataVIn49.Read(byNextMsgType, 0, 4);
                                        maxdataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                        }
                        else if (byMsgType == (UInt32)2701131945)
                        {
                            // MIN record: its values are read, then the row is built.
                            fsDataVIn49.Read(byTime, 0, 8);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataVIn49.Read(byNextMsgType, 0, 4);
                                        mindataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                            // Order is the outer loop and channel the inner one, with three
                            // percent fields each: 150 per channel.
                            for (int k = 0; k < 50; k++)
                            {
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        // Interharmonics are written only as percentages of the
                                        // voltage reference. For example, 0.46 against 230 gives
                                        // 0.200.
                                        sbVIn49Data.Append((dataHarm[i, k].rms / frm_pqa2Folder.dataAvg1HarmListU[i][item] * 100.0f).ToString("F3")).Append(",");
                                        // MAX and MIN use the same reference for this row as AVG.
                                        sbVIn49Data.Append((maxdataHarm[i, k].rms / frm_pqa2Folder.dataAvg1HarmListU[i][item] * 100.0f).ToString("F3")).Append(",");
                                        sbVIn49Data.Append((mindataHarm[i, k].rms / frm_pqa2Folder.dataAvg1HarmListU[i][item] * 100.0f).ToString("F3")).Append(",");
                                    }
                                }
                            }
                            // One row per closing MIN record. The reference index moves on only
                            // after the whole row is built.
                            item++;
                            // The full row is written in one call.
                            swVInHarm49.WriteLine(sbVIn49Data);
                            sbVIn49Data.Clear();
                        }
                        else if (byMsgType == (UInt32)2717909044)
                        {
                            // Opening record of the second family.
                            fsDataVIn49.Read(byTime, 0, 8);
                            Int64 timer = BitConverter.ToInt64(byTime, 0);
                            dataCheckTime = dataCheckTime.AddMilliseconds(timer);
                            if (!Form_main.bSetTimezone)
                            {
                                dataCheckTime = dataCheckTime.ToLocalTime();
                            }
                            else
                            {
                                dataCheckTime = dataCheckTime.AddHours(Form_main.dTimeZone);
                            }
                            sbVIn49Data.Append(dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(",");
                            // Extra 4-byte field of this family, dropped before the 200-byte
                            // channel blocks.
                            fsDataVIn49.Read(byNextMsgType, 0, 4);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataVIn49.Read(byNextMsgType, 0, 4);
                                        dataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                        }
                        else if (byMsgType == (UInt32)2717909097)
                        {
                            // MAX record of the second family; its timestamp is skipped first.
                            fsDataVIn49.Read(byTime, 0, 8);
                            // Skips the extra 4-byte field so the MAX floats are read from their
                            // own offsets.
                            fsDataVIn49.Read(byNextMsgType, 0, 4);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataVIn49.Read(byNextMsgType, 0, 4);
                                        maxdataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                        }
                        else if (byMsgType == (UInt32)2717909161)
                        {
                            // MIN record of the second family.
                            fsDataVIn49.Read(byTime, 0, 8);
                            // Drops the extra field.
                            fsDataVIn49.Read(byNextMsgType, 0, 4);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataVIn49.Read(byNextMsgType, 0, 4);
                                        mindataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                            for (int k = 0; k < 50; k++)
                            {
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        sbVIn49Data.Append((dataHarm[i, k].rms / frm_pqa2Folder.dataAvg1HarmListU[i][item] * 100.0f).ToString("F3")).Append(",");
                                        sbVIn49Data.Append((maxdataHarm[i, k].rms / frm_pqa2Folder.dataAvg1HarmListU[i][item] * 100.0f).ToString("F3")).Append(",");
                                        sbVIn49Data.Append((mindataHarm[i, k].rms / frm_pqa2Folder.dataAvg1HarmListU[i][item] * 100.0f).ToString("F3")).Append(",");
                                    }
                                }
                            }
                            item++;
                            swVInHarm49.WriteLine(sbVIn49Data);
                            sbVIn49Data.Clear();
                        }
                    }
                }
                finally
                {
                    // Releases U inHarmonic(0-49).pqa2 on any exit from the walk.
                    fsDataVIn49.Dispose();
                }
                // Flushes and closes VInHarm(0-49).csv.
                swVInHarm49.Dispose();
                #endregion
            }
            #endregion
            // Milestone after the voltage interharmonic 0–49 file.
            this.Invoke(myHandle, 65);

            #region IInHarm(0-49)
            // Created only when current interharmonics 0 to 49 are selected.
            if (checkBoxIInHarm49.Checked)
            {
                // false overwrites any IInHarm(0-49).csv already in the target folder.
                StreamWriter swIInHarm49 = new StreamWriter(strSavePath + "\\IInHarm(0-49).csv", false);
                StringBuilder sbIIn49 = new StringBuilder();
                #region head for IInHarm(0-49)
                sbIIn49.Append("Time").Append(",");
                for (int i = 0; i < 50; i++)
                {
                    for (int i2 = 0; i2 < 4; i2++)
                    {
                        // The channel flags gate the labels the same way they gate the data.
                        if (frm_pqa2Folder.bChlExit[i2])
                        {
                            // Current interharmonic labels always use the L1 to N names, and the
                            // values are always percentages, with no language test.
                            sbIIn49.Append("IInHarm " + str[i2] + " " + i + "'th AVG(%f)").Append(",").Append("IInHarm " + str[i2] + " " + i + "'th MAX(%f)").Append(",").Append("IInHarm " + str[i2] + " " + i + "'th MIN(%f)").Append(",");
                        }
                    }
                }
                // The header is written before the data.
                swIInHarm49.WriteLine(sbIIn49);
                #endregion
                #region data for IInHarm(0-49)
                // Only the rms fields are used.
                structHarm[,] dataHarm = new structHarm[4, 50];
                structHarm[,] maxdataHarm = new structHarm[4, 50];
                structHarm[,] mindataHarm = new structHarm[4, 50];
                StringBuilder sbIIn49Data = new StringBuilder();
                // Rows written so far, which is also the index into dataAvg1HarmListI.
                int item = 0;
                // A missing file ends the export through the outer catch.
                FileStream fsDataIIn49 = new FileStream(frm_pqa2Folder.strFolderPath + "\\I inHarmonic(0-49).pqa2", FileMode.Open, FileAccess.Read);
                try
                {
                    List<DateTime> timeIIn49 = new List<DateTime>();
                    UInt32 itemNextAddr = 0xFFFFFFFF;
                    UInt32 itemCurrAddr = (UInt32)24;
                    long itemSize = fsDataIIn49.Length;
                    Form_pqa2Folder.DataStruct IIn49;
                    while (itemCurrAddr != itemNextAddr && itemCurrAddr < itemSize)
                    {
                        if (item == dataAvgLength)
                        {
                            break;
                        }
                        DateTime dataCheckTime = new DateTime(1970, 1, 1);
                        IIn49.byCurrent = itemCurrAddr;
                        fsDataIIn49.Seek(itemCurrAddr, SeekOrigin.Begin);
                        int num = fsDataIIn49.Read(byTime, 0, 4);
                        if (num == 0)
                        {
                            break;
                        }
                        itemCurrAddr = BitConverter.ToUInt32(byTime, 0);
                        num = fsDataIIn49.Read(byTime, 0, 4);
                        if (num == 0)
                        {
                            break;
                        }
                        byMsgType = BitConverter.ToUInt32(byTime, 0);
                        IIn49.byType = byMsgType;
                        num = fsDataIIn49.Read(byTime, 0, 4);
                        if (num == 0)
                        {
                            break;
                        }
                        // Opening record of the first family.
                        if (byMsgType == (UInt32)2701131829)
                        {
                            fsDataIIn49.Read(byTime, 0, 8);
                            Int64 timer = BitConverter.ToInt64(byTime, 0);
                            dataCheckTime = dataCheckTime.AddMilliseconds(timer);
                            if (!Form_main.bSetTimezone)
                            {
                                dataCheckTime = dataCheckTime.ToLocalTime();
                            }
                            else
                            {
                                dataCheckTime = dataCheckTime.AddHours(Form_main.dTimeZone);
                            }
                            sbIIn49Data.Append(dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(",");
                            // 800 bytes with four channels.
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataIIn49.Read(byNextMsgType, 0, 4);
                                        // 50 floats per flagged channel, no angles, 200 bytes,
                                        // stored in the rms field.
                                        dataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                        }
                        else if (byMsgType == (UInt32)2701131882)
                        {
                            // MAX record: timestamp skipped.
                            fsDataIIn49.Read(byTime, 0, 8);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataIIn49.Read(byNextMsgType, 0, 4);
                                        maxdataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                        }
                        else if (byMsgType == (UInt32)2701131946)
                        {
                            // MIN record.
                            fsDataIIn49.Read(byTime, 0, 8);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataIIn49.Read(byNextMsgType, 0, 4);
                                        mindataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                            for (int k = 0; k < 50; k++)
                            {
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        // Percent against dataAvg1HarmListI for this channel and
                                        // row.
                                        sbIIn49Data.Append((dataHarm[i, k].rms / frm_pqa2Folder.dataAvg1HarmListI[i][item] * 100.0f).ToString("F3")).Append(",");
                                        // MAX and MIN use the same reference as AVG.
                                        sbIIn49Data.Append((maxdataHarm[i, k].rms / frm_pqa2Folder.dataAvg1HarmListI[i][item] * 100.0f).ToString("F3")).Append(",");
                                        sbIIn49Data.Append((mindataHarm[i, k].rms / frm_pqa2Folder.dataAvg1HarmListI[i][item] * 100.0f).ToString("F3")).Append(",");
                                    }
                                }
                            }
                            // The row is counted once, after its last field.
                            item++;
                            swIInHarm49.WriteLine(sbIIn49Data);
                            sbIIn49Data.Clear();
                        }
                        else if (byMsgType == (UInt32)2717909045)
                        {
                            // Opening record of the second family.
                            fsDataIIn49.Read(byTime, 0, 8);
                            Int64 timer = BitConverter.ToInt64(byTime, 0);
                            dataCheckTime = dataCheckTime.AddMilliseconds(timer);
                            if (!Form_main.bSetTimezone)
                            {
                                dataCheckTime = dataCheckTime.ToLocalTime();
                            }
                            else
                            {
                                dataCheckTime = dataCheckTime.AddHours(Form_main.dTimeZone);
                            }
                            sbIIn49Data.Append(dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(",");
                            // Extra 4-byte field of this family, dropped before the 200-byte
                            // channel blocks.
                            fsDataIIn49.Read(byNextMsgType, 0, 4);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataIIn49.Read(byNextMsgType, 0, 4);
                                        dataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                        }
                        else if (byMsgType == (UInt32)2717909098)
                        {
                            // MAX record of the second family: timestamp, extra field, then the
                            // blocks.
                            fsDataIIn49.Read(byTime, 0, 8);
                            // Drops the extra field.
                            fsDataIIn49.Read(byNextMsgType, 0, 4);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataIIn49.Read(byNextMsgType, 0, 4);
                                        maxdataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                        }
                        else if (byMsgType == (UInt32)2717909162)
                        {
                            // MIN record of the second family.
                            fsDataIIn49.Read(byTime, 0, 8);
                            // Drops the extra field.
                            fsDataIIn49.Read(byNextMsgType, 0, 4);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataIIn49.Read(byNextMsgType, 0, 4);
                                        mindataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                            for (int k = 0; k < 50; k++)
                            {
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        sbIIn49Data.Append((dataHarm[i, k].rms / frm_pqa2Folder.dataAvg1HarmListI[i][item] * 100.0f).ToString("F3")).Append(",");
                                        sbIIn49Data.Append((maxdataHarm[i, k].rms / frm_pqa2Folder.dataAvg1HarmListI[i][item] * 100.0f).ToString("F3")).Append(",");
                                        sbIIn49Data.Append((mindataHarm[i, k].rms / frm_pqa2Folder.dataAvg1HarmListI[i][item] * 100.0f).ToString("F3")).Append(",");
                                    }
                                }
                            }
                            item++;
                            swIInHarm49.WriteLine(sbIIn49Data);
                            sbIIn49Data.Clear();
                        }
                    }
                }
                finally
                {
                    fsDataIIn49.Dispose();
                }
                // Flushes and closes IInHarm(0-49).csv.
                swIInHarm49.Dispose();
                #endregion
            }
            #endregion
            // Milestone after the current interharmonic 0–49 file.
            this.Invoke(myHandle, 70);

            #region VharmInHarm(50-99)
            // Created only when voltage interharmonics 50 to 99 are selected.
            if (checkBoxVInHarm99.Checked)
            {
                // false overwrites any VInHarm(50-99).csv already in the target folder.
                StreamWriter swVInHarm99 = new StreamWriter(strSavePath + "\\VInHarm(50-99).csv", false);
                StringBuilder sbVIn99 = new StringBuilder();
                #region head for VinHarm(50-99)
                sbVIn99.Append("Time").Append(",");
                // Labels 50 to 99 against data index 0 to 49, so index k is interharmonic order k
                // + 50.
                for (int i = 50; i < 100; i++)
                {
                    for (int i2 = 0; i2 < 4; i2++)
                    {
                        if (frm_pqa2Folder.bChlExit[i2])
                        {
                            if (frm_pqa2Folder.bShow12)
                            {
                                // For example, VInHarm L23 72'th MAX(%f).
                                sbVIn99.Append("VInHarm " + str0[i2] + " " + i + "'th AVG(%f)").Append(",").Append("VInHarm " +str0[i2] + " " + i + "'th MAX(%f)").Append(",").Append("VInHarm " +str0[i2] + " " + i + "'th MIN(%f)").Append(",");
                            }
                            else
                            {
                                sbVIn99.Append("VInHarm " + str[i2] + " " + i + "'th AVG(%f)").Append(",").Append("VInHarm " +str[i2] + " " + i + "'th MAX(%f)").Append(",").Append("VInHarm " +str[i2] + " " + i + "'th MIN(%f)").Append(",");
                            }
                        }
                    }
                }
                // The header is written before the data.
                swVInHarm99.WriteLine(sbVIn99);
                #endregion
                #region data for VinHarm(50-99)
                // Indexed [channel, k], where k stands for order k + 50; only the rms fields are
                // used.
                structHarm[,] dataHarm = new structHarm[4, 50];
                structHarm[,] maxdataHarm = new structHarm[4, 50];
                structHarm[,] mindataHarm = new structHarm[4, 50];
                StringBuilder sbVIn99Data = new StringBuilder();
                // Rows written so far, which is also the index into dataAvg1HarmListU.
                int item = 0;
                // A missing file ends the export through the outer catch.
                FileStream fsDataVIn99 = new FileStream(frm_pqa2Folder.strFolderPath + "\\U inHarmonic(50-99).pqa2", FileMode.Open, FileAccess.Read);
                try
                {
                    List<DateTime> timeVIn99 = new List<DateTime>();
                    UInt32 itemNextAddr = 0xFFFFFFFF;
                    UInt32 itemCurrAddr = (UInt32)24;
                    long itemSize = fsDataVIn99.Length;
                    Form_pqa2Folder.DataStruct VIn99;
                    while (itemCurrAddr != itemNextAddr && itemCurrAddr < itemSize)
                    {
                        if (item == dataAvgLength)
                        {
                            break;
                        }
                        DateTime dataCheckTime = new DateTime(1970, 1, 1);
                        VIn99.byCurrent = itemCurrAddr;
                        fsDataVIn99.Seek(itemCurrAddr, SeekOrigin.Begin);
                        int num = fsDataVIn99.Read(byTime, 0, 4);
                        if (num == 0)
                        {
                            break;
                        }
                        itemCurrAddr = BitConverter.ToUInt32(byTime, 0);
                        num = fsDataVIn99.Read(byTime, 0, 4);
                        if (num == 0)
                        {
                            break;
                        }
                        byMsgType = BitConverter.ToUInt32(byTime, 0);
                        VIn99.byType = byMsgType;
                        num = fsDataVIn99.Read(byTime, 0, 4);
                        if (num == 0)
                        {
                            break;
                        }
                        // Opening record of the first family.
                        if (byMsgType == (UInt32)2701131830)
                        {
                            fsDataVIn99.Read(byTime, 0, 8);
                            Int64 timer = BitConverter.ToInt64(byTime, 0);
                            dataCheckTime = dataCheckTime.AddMilliseconds(timer);
                            if (!Form_main.bSetTimezone)
                            {
                                dataCheckTime = dataCheckTime.ToLocalTime();
                            }
                            else
                            {
                                dataCheckTime = dataCheckTime.AddHours(Form_main.dTimeZone);
                            }
                            sbVIn99Data.Append(dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(",");
                            // 800 bytes with four channels.
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        // Same 200-byte channel layout as VInHarm(0-49).
                                        fsDataVIn99.Read(byNextMsgType, 0, 4);
                                        dataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                        }
                        else if (byMsgType == (UInt32)2701131883)
                        {
                            // MAX record: timestamp skipped.
                            fsDataVIn99.Read(byTime, 0, 8);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataVIn99.Read(byNextMsgType, 0, 4);
                                        maxdataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                        }
                        else if (byMsgType == (UInt32)2701131947)
                        {
                            // MIN record.
                            fsDataVIn99.Read(byTime, 0, 8);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataVIn99.Read(byNextMsgType, 0, 4);
                                        mindataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                            for (int k = 0; k < 50; k++)
                            {
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        // Percent against the voltage reference, the same as for
                                        // orders 0 to 49.
                                        sbVIn99Data.Append((dataHarm[i, k].rms / frm_pqa2Folder.dataAvg1HarmListU[i][item] * 100.0f).ToString("F3")).Append(",");
                                        sbVIn99Data.Append((maxdataHarm[i, k].rms / frm_pqa2Folder.dataAvg1HarmListU[i][item] * 100.0f).ToString("F3")).Append(",");
                                        sbVIn99Data.Append((mindataHarm[i, k].rms / frm_pqa2Folder.dataAvg1HarmListU[i][item] * 100.0f).ToString("F3")).Append(",");
                                    }
                                }
                            }
                            // The row is counted once, after its last field.
                            item++;
                            swVInHarm99.WriteLine(sbVIn99Data);
                            sbVIn99Data.Clear();
                        }
                        else if (byMsgType == (UInt32)2717909046)
                        {
                            // Opening record of the second family.
                            fsDataVIn99.Read(byTime, 0, 8);
                            Int64 timer = BitConverter.ToInt64(byTime, 0);
                            dataCheckTime = dataCheckTime.AddMilliseconds(timer);
                            if (!Form_main.bSetTimezone)
                            {
                                dataCheckTime = dataCheckTime.ToLocalTime();
                            }
                            else
                            {
                                dataCheckTime = dataCheckTime.AddHours(Form_main.dTimeZone);
                            }
                            sbVIn99Data.Append(dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(",");
                            // Extra 4-byte field of this family, dropped before the channel
                            // blocks.
                            fsDataVIn99.Read(byNextMsgType, 0, 4);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataVIn99.Read(byNextMsgType, 0, 4);
                                        dataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                        }
                        else if (byMsgType == (UInt32)2717909099)
                        {
                            // MAX record of the second family.
                            fsDataVIn99.Read(byTime, 0, 8);
                            // Drops the extra field.
                            fsDataVIn99.Read(byNextMsgType, 0, 4);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataVIn99.Read(byNextMsgType, 0, 4);
                                        maxdataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                        }
                        else if (byMsgType == (UInt32)2717909163)
                        {
                            // MIN record of the second family.
                            fsDataVIn99.Read(byTime, 0, 8);
                            // Drops the extra field.
                            fsDataVIn99.Read(byNextMsgType, 0, 4);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataVIn99.Read(byNextMsgType, 0, 4);
                                        mindataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                            for (int k = 0; k < 50; k++)
                            {
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        sbVIn99Data.Append((dataHarm[i, k].rms / frm_pqa2Folder.dataAvg1HarmListU[i][item] * 100.0f).ToString("F3")).Append(",");
                                        sbVIn99Data.Append((maxdataHarm[i, k].rms / frm_pqa2Folder.dataAvg1HarmListU[i][item] * 100.0f).ToString("F3")).Append(",");
                                        sbVIn99Data.Append((mindataHarm[i, k].rms / frm_pqa2Folder.dataAvg1HarmListU[i][item] * 100.0f).ToString("F3")).Append(",");
                                    }
                                }
                            }
                            item++;
                            swVInHarm99.WriteLine(sbVIn99Data);
                            sbVIn99Data.Clear();
                        }
                    }
                }
                finally
                {
                    // Releases U inHarmonic(50-99).pqa2 on any exit from the walk.
                    fsDataVIn99.Dispose();
                }
                // Flushes and closes VInHarm(50-99).csv.
                swVInHarm99.Dispose();
                #endregion
            }
            #endregion
            // Milestone after the voltage interharmonic 50–99 file.
            this.Invoke(myHandle, 75);

            #region IInHarm(50-99)
            // Created only when current interharmonics 50 to 99 are selected.
            if (checkBoxIInHarm99.Checked)
            {
                // false overwrites any IInHarm(50-99).csv already in the target folder.
                StreamWriter swIInHarm99 = new StreamWriter(strSavePath + "\\IInHarm(50-99).csv", false);
                StringBuilder sbIIn99 = new StringBuilder();
                #region head for IInHarm(50-99)
                sbIIn99.Append("Time").Append(",");
                // Labels 50 to 99 against data index 0 to 49; three percent columns per channel
                // and order.
                for (int i = 50; i < 100; i++)
                {
                    for (int i2 = 0; i2 < 4; i2++)
                    {
                        if (frm_pqa2Folder.bChlExit[i2])
                        {
                            // For example, IInHarm L3 61'th MIN(%f).
                            sbIIn99.Append("IInHarm " + str[i2] + " " + i + "'th AVG(%f)").Append(",").Append("IInHarm " +str[i2] + " " + i + "'th MAX(%f)").Append(",").Append("IInHarm " +str[i2] + " " + i + "'th MIN(%f)").Append(",");
                        }
                    }
                }
                // The header is written before the data.
                swIInHarm99.WriteLine(sbIIn99);
                #endregion
                #region data for IInHarm(50-99)
                // Indexed [channel, k], where k stands for order k + 50; only the rms fields are
                // used.
                structHarm[,] dataHarm = new structHarm[4, 50];
                structHarm[,] maxdataHarm = new structHarm[4, 50];
                structHarm[,] mindataHarm = new structHarm[4, 50];
                StringBuilder sbIIn99Data = new StringBuilder();
                // Rows written so far, which is also the index into dataAvg1HarmListI.
                int item = 0;
                // A missing file ends the export through the outer catch.
                FileStream fsDataIIn99 = new FileStream(frm_pqa2Folder.strFolderPath + "\\I inHarmonic(50-99).pqa2", FileMode.Open, FileAccess.Read);
                try
                {
                    List<DateTime> timeIIn99 = new List<DateTime>();
                    UInt32 itemNextAddr = 0xFFFFFFFF;
                    UInt32 itemCurrAddr = (UInt32)24;
                    long itemSize = fsDataIIn99.Length;
                    Form_pqa2Folder.DataStruct IIn99;
                    while (itemCurrAddr != itemNextAddr && itemCurrAddr < itemSize)
                    {
                        if (item == dataAvgLength)
                        {
                            break;
                        }
                        DateTime dataCheckTime = new DateTime(1970, 1, 1);
                        IIn99.byCurrent = itemCurrAddr;
                        fsDataIIn99.Seek(itemCurrAddr, SeekOrigin.Begin);
                        int num = fsDataIIn99.Read(byTime, 0, 4);
                        if (num == 0)
                        {
                            break;
                        }
                        itemCurrAddr = BitConverter.ToUInt32(byTime, 0);
                        num = fsDataIIn99.Read(byTime, 0, 4);
                        if (num == 0)
                        {
                            break;
                        }
                        byMsgType = BitConverter.ToUInt32(byTime, 0);
                        IIn99.byType = byMsgType;
                        num = fsDataIIn99.Read(byTime, 0, 4);
                        if (num == 0)
                        {
                            break;
                        }
                        // Opening record of the first family.
                        if (byMsgType == (UInt32)2701131831)
                        {
                            fsDataIIn99.Read(byTime, 0, 8);
                            Int64 timer = BitConverter.ToInt64(byTime, 0);
                            dataCheckTime = dataCheckTime.AddMilliseconds(timer);
                            if (!Form_main.bSetTimezone)
                            {
                                dataCheckTime = dataCheckTime.ToLocalTime();
                            }
                            else
                            {
                                dataCheckTime = dataCheckTime.AddHours(Form_main.dTimeZone);
                            }
                            sbIIn99Data.Append(dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(",");
                            // 800 bytes with four channels.
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataIIn99.Read(byNextMsgType, 0, 4);
                                        dataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                        }
                        else if (byMsgType == (UInt32)2701131884)
                        {
                            // MAX record: timestamp skipped.
                            fsDataIIn99.Read(byTime, 0, 8);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataIIn99.Read(byNextMsgType, 0, 4);
                                        maxdataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                        }
                        else if (byMsgType == (UInt32)2701131948)
                        {
                            // MIN record.
                            fsDataIIn99.Read(byTime, 0, 8);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataIIn99.Read(byNextMsgType, 0, 4);
                                        mindataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                            for (int k = 0; k < 50; k++)
                            {
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        // Percent against dataAvg1HarmListI for this channel and
                                        // row.
                                        sbIIn99Data.Append((dataHarm[i, k].rms / frm_pqa2Folder.dataAvg1HarmListI[i][item] * 100.0f).ToString("F3")).Append(",");
                                        sbIIn99Data.Append((maxdataHarm[i, k].rms / frm_pqa2Folder.dataAvg1HarmListI[i][item] * 100.0f).ToString("F3")).Append(",");
                                        sbIIn99Data.Append((mindataHarm[i, k].rms / frm_pqa2Folder.dataAvg1HarmListI[i][item] * 100.0f).ToString("F3")).Append(",");
                                    }
                                }
                            }
                            // The row is counted once, after its last field.
                            item++;
                            swIInHarm99.WriteLine(sbIIn99Data);
                            sbIIn99Data.Clear();
                        }
                        else if (byMsgType == (UInt32)2717909047)
                        {
                            // Opening record of the second family.
                            fsDataIIn99.Read(byTime, 0, 8);
                            Int64 timer = BitConverter.ToInt64(byTime, 0);
                            dataCheckTime = dataCheckTime.AddMilliseconds(timer);
                            if (!Form_main.bSetTimezone)
                            {
                                dataCheckTime = dataCheckTime.ToLocalTime();
                            }
                            else
                            {
                                dataCheckTime = dataCheckTime.AddHours(Form_main.dTimeZone);
                            }
                            sbIIn99Data.Append(dataCheckTime.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(",");
                            // Extra 4-byte field of this family, dropped before the channel
                            // blocks.
                            fsDataIIn99.Read(byNextMsgType, 0, 4);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataIIn99.Read(byNextMsgType, 0, 4);
                                        dataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                        }
                        else if (byMsgType == (UInt32)2717909100)
                        {
                            // MAX record of the second family.
                            fsDataIIn99.Read(byTime, 0, 8);
                            // Drops the extra field.
                            fsDataIIn99.Read(byNextMsgType, 0, 4);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataIIn99.Read(byNextMsgType, 0, 4);
                                        maxdataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                        }
                        else if (byMsgType == (UInt32)2717909164)
                        {
                            // MIN record of the second family.
                            fsDataIIn99.Read(byTime, 0, 8);
                            // Drops the extra field.
                            fsDataIIn99.Read(byNextMsgType, 0, 4);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    for (int i2 = 0; i2 < 50; i2++)
                                    {
                                        fsDataIIn99.Read(byNextMsgType, 0, 4);
                                        mindataHarm[i, i2].rms = BitConverter.ToSingle(byNextMsgType, 0);
                                    }
                                }
                            }
                            for (int k = 0; k < 50; k++)
                            {
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        sbIIn99Data.Append((dataHarm[i, k].rms / frm_pqa2Folder.dataAvg1HarmListI[i][item] * 100.0f).ToString("F3")).Append(",");
                                        sbIIn99Data.Append((maxdataHarm[i, k].rms / frm_pqa2Folder.dataAvg1HarmListI[i][item] * 100.0f).ToString("F3")).Append(",");
                                        sbIIn99Data.Append((mindataHarm[i, k].rms / frm_pqa2Folder.dataAvg1HarmListI[i][item] * 100.0f).ToString("F3")).Append(",");
                                    }
                                }
                            }
                            item++;
                            swIInHarm99.WriteLine(sbIIn99Data);
                            sbIIn99Data.Clear();
                        }
                    }
                }
                finally
                {
                    fsDataIIn99.Dispose();
                }
                // Flushes and closes IInHarm(50-99).csv.
                swIInHarm99.Dispose();
                #endregion
            }
            #endregion
            // Final milestone, sent once every selected file has been written.
            this.Invoke(myHandle, 100);
            }
            catch (Exception ex)
            {
                // A file that can't be written, such as one still open elsewhere, ends the export.
                this.Invoke((MethodInvoker)delegate
                {
                    // Runs on the form's UI thread through Invoke, so the progress form is closed
                    // there before the message appears.
                    progressForm.Close();
                    // The export form is the owner, so the message box stays in front of it.
                    MessageBox.Show(this, ex.Message);
                });
            }
        }
    }
}
