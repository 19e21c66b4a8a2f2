/*
 * Builds a power-quality report on a worker thread. It copies the Excel template over the target
 * file, opens the copy with the Open XML SDK and fills named sheets one after another. Data comes
 * from binary record files in the chosen folder. Each file is walked record by record into
 * per-phase lists and running extremes, which are reduced to maximum, minimum, average and 95th
 * percentile, with pass or fail marks against limits. The voltage harmonic file must be read
 * before the interharmonic file, whose values are divided by the fundamentals it collects.
 * Progress reaches the UI through Invoke, and the form is closed at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing.Spreadsheet;
using DocumentFormat.OpenXml.Spreadsheet;
using System.Collections;
using DocumentFormat.OpenXml.Packaging;

using Drawing = DocumentFormat.OpenXml.Drawing;
namespace PQA
{
    public partial class Form_ExcelSetting : Form
    {
        //文件夹模式
        private void TheadFunOpenXML()
        {
            // Forces '.' as the decimal separator and '-' as the negative sign on this thread.
            // Every ToString("f3") written to the sheet, every float.Parse of those strings in the
            // pass checks, and every Contains('-') sign test depends on this. Without it, a
            // comma-decimal culture would put commas in the cells, and the parse-back checks would
            // misread them.
            Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;

            // BeginInvoke queues the progress display on the UI thread and does not wait for it.
            // The handle is set first: the progress calls queue behind ShowProgressBar.
            MethodInvoker h = new MethodInvoker(ShowProgressBar);
            // The field is set here, before any progress call. Each later progress step copies
            // this.myHandle into a local and passes a fixed value: 30 inside the Common.pqa2 block
            // when that file exists, then 40, 60, 80 and 100. The values sent therefore only rise,
            // and the order of the sections decides how far the display has moved when a section
            // throws.
            myHandle = new funHandle(progressForm.SetProgressValue);
            // BeginInvoke and the later Invoke calls need the form's window handle to exist.
            // Calling them before the handle is created throws InvalidOperationException, so this
            // method must only start after the form has been shown.
            this.BeginInvoke(h);

            // The template is found beside the running executable, under a fixed file name. After
            // the copy below, nothing in this method reads the template again.
            string strPath_excel = Application.StartupPath + "\\ExcelTemplate.xlsx";
   
            // The template is copied over strSaveFileName, and overwrite = true replaces an
            // earlier report of the same name. Without a template, the method shows a message,
            // closes the form and returns before any file is opened.
            if (File.Exists(strPath_excel))
            {
                // A workbook still open elsewhere can't be replaced: the message and the close
                // are those of a missing template.
                try
                {
                    // strSaveFileName is both the copy target and the package opened further down.
                    // The report is built inside the copy, so the template file itself is only
                    // ever read.
                    File.Copy(strPath_excel, strSaveFileName, true);
                }
                catch (Exception ex)
                {
                    // MessageBox.Show blocks this worker thread until the box is dismissed, so the
                    // close request on the next line waits for the user.
                    MessageBox.Show(ex.Message);
                    // Returning here skips the package block entirely: no workbook is opened, and
                    // no progress value beyond the initial display is ever sent.
                    this.Invoke(new OnClose(DoClose));
                    return;
                }
            }
            else
            {
                // This runs on the worker thread. The close request is sent with Invoke, which
                // runs DoClose on the UI thread and waits for it.
                MessageBox.Show(promptInfo2); 
                this.Invoke(new OnClose(DoClose));
                return;
            }
            // The package is opened for editing. Disposing it at the end of this block writes the
            // changes into strSaveFileName.
            using (SpreadsheetDocument xlPackage = SpreadsheetDocument.Open(strSaveFileName, true))
            {
                // Assigned on both branches below. After the null check that follows, this
                // variable is not referenced again in this method.
                SharedStringTablePart shareStringPart;
                // Reuses the workbook's shared string part, or adds one if there is none. The
                // check below also gives it a root table, so a SharedStringTable exists before any
                // cell is written.
                if (xlPackage.WorkbookPart.GetPartsOfType<SharedStringTablePart>().Count() > 0)
                {
                    // The parts collection is enumerated twice, once for Count and once for First.
                    // If the workbook held several shared string parts, only the first would be
                    // used.
                    shareStringPart = xlPackage.WorkbookPart.GetPartsOfType<SharedStringTablePart>().First();
                }
                else
                {
                    // AddNewPart relates a fresh part to the workbook part. A new part has no root
                    // element yet, which is one reason for the null check that follows.
                    shareStringPart = xlPackage.WorkbookPart.AddNewPart<SharedStringTablePart>();
                }

                // An existing part can also lack its root element, so the check runs on both paths
                // and not only after AddNewPart.
                if (shareStringPart.SharedStringTable == null)
                {
                    shareStringPart.SharedStringTable = new SharedStringTable();
                }
                //首先获取额定电压和基准容量
                if ((NominalVoltage > 0 && NominalVoltage <= 1000))
                {
                    // benchmarkCapacity is a field, and the bands below assign it by
                    // NominalVoltage. If NominalVoltage is 0 or negative, no band matches and the
                    // field keeps whatever it already held. For example, 400 V falls in this first
                    // band and gives 10.
                    benchmarkCapacity = 10;
                }
                else if ((NominalVoltage > 1000 && NominalVoltage <= 6000))
                {
                    // The first band's upper test is inclusive, so 1,000 V still gives 10, while
                    // 1,001 V reaches this band and gives 100.
                    benchmarkCapacity = 100;
                }
                else if (NominalVoltage > 6000 && NominalVoltage <= 10000)
                {
                    // This band gives the same 100 as the one above it, so 6,000 V and 10,000 V
                    // print the same capacity. The split still matters for the harmonic current
                    // limits, which use separate standardR rows for these two ranges.
                    benchmarkCapacity =100;
                }
                else if (NominalVoltage > 10000 && NominalVoltage <= 35000)
                {
                    // For example, 35,000 V gives 250 here, while 35,001 V moves to the next band
                    // and gives 500.
                    benchmarkCapacity = 250;
                }
                else if (NominalVoltage > 35000 && NominalVoltage <= 66000)
                {
                    // 66,000 V is still 500; 66,001 V moves to 750.
                    benchmarkCapacity = 500;
                }
                else if (NominalVoltage > 66000 && NominalVoltage <= 110000)
                {
                    // 110,000 V is the top of this band. Only values strictly above it reach the
                    // last band.
                    benchmarkCapacity = 750;
                }
                else if (NominalVoltage > 110000)
                {
                    // The result is printed on every sheet as the value followed by " MVA". It
                    // also divides minCapacity in the harmonic current limits further down.
                    benchmarkCapacity = 2000;
                }
                // Sp1 and worksheetPart are reused for every sheet. Each section reassigns them,
                // fills its sheet and saves it before the next section looks up its own sheet.
                IEnumerable<Sheet> Sp1;
                WorksheetPart worksheetPart;

                // byte4 and byte8 are shared read buffers for all four data files. Each Read
                // overwrites them, so a value must be converted before the next read into the same
                // buffer.
                byte[] byte4 = new byte[4];
                byte[] byte8 = new byte[8];
                // Scratch value shared by every branch and every file. Each use assigns it just
                // before the comparison or Add that reads it.
                float chlData = 0; //某一通道的数据
                // Collects one converted timestamp per time-data record of Common.pqa2.
                List<DateTime> timeList = new List<DateTime>();
                #region
                // timeFeqA–C are declared outside the Common.pqa2 block but are filled and read
                // only inside it. They take float 10 of each channel block in the time-data
                // records.
                List<float> timeFeqA = new List<float>();
                List<float> timeFeqB = new List<float>();
                List<float> timeFeqC = new List<float>();
                List<float> maxAmpeA = new List<float>();
                List<float> maxAmpeB = new List<float>();
                List<float> maxAmpeC = new List<float>();
                List<float> residualVoltA = new List<float>();
                List<float> residualVoltB = new List<float>();
                List<float> residualVoltC = new List<float>();
                // Setting Capacity only presizes the lists; they still grow past nCommon. Lists
                // for channels that are not flagged keep the default capacity.
                if (bCommon)
                {
                    // Setting Capacity on the still-empty list only reserves room. A negative
                    // nCommon would throw ArgumentOutOfRangeException here, since Capacity may not
                    // go below Count.
                    timeList.Capacity = nCommon;
                    // bChlExit is indexed from 0 to 3 elsewhere in this method, so it must hold at
                    // least four entries. Only entries 0 to 2 matter for these three groups of
                    // lists.
                    if (frm_pqa2Folder.bChlExit[0])
                    {
                        timeFeqA.Capacity = nCommon;
                        maxAmpeA.Capacity = nCommon;
                        residualVoltA.Capacity = nCommon;
                    }
                    // Each flag is tested on its own here, unlike the else-if chain in the Common
                    // block below, so every flagged phase gets its lists presized.
                    if (frm_pqa2Folder.bChlExit[1])
                    {
                        timeFeqB.Capacity = nCommon;
                        maxAmpeB.Capacity = nCommon;
                        residualVoltB.Capacity = nCommon;
                    }
                    if (frm_pqa2Folder.bChlExit[2])
                    {
                        timeFeqC.Capacity = nCommon;
                        maxAmpeC.Capacity = nCommon;
                        residualVoltC.Capacity = nCommon;
                    }
                }
                #endregion
                #region 共同项目
                // If Common.pqa2 is missing, this whole block is skipped: the frequency, deviation
                // and power sheets get neither their header nor their values.
                string strPath_pqd = frm_pqa2Folder.strFolderPath + "\\" + "Common.pqa2";
                // File.Exists returns false instead of throwing when a path can't be checked. A
                // folder that can't be read is therefore handled the same way as a missing file.
                if (File.Exists(strPath_pqd))
                {

                    // The stream is opened read-only, and this file is walked only once, unlike
                    // the harmonic files further down, which are walked once per phase.
                    FileStream fsr_pqd = new FileStream(strPath_pqd, FileMode.Open, FileAccess.Read);

                    #region 共用变量
                    // Receives the first float after the timestamp of both timeFeq codes. It
                    // supplies the average and the 95th percentile on sheet 3.2.2.1.
                    List<float> VA_Freq_90 = new List<float>();
                    // Filled from the VA90 and VB90 records and summarised on sheet 3.2.2.2. That
                    // sheet takes its maximum and minimum from separate extreme records.
                    List<float> VAB_Freq_87 = new List<float>();
                    // VCA_Freq_87, IA_Freq_87 and IB_Freq_87 are filled by the VA1/VB1 records for
                    // phases 0, 1 and 2 in that order. They are shown in rows 12–14 of sheet
                    // 3.2.2.3.
                    List<float> VCA_Freq_87 = new List<float>();
                    List<float> IA_Freq_87 = new List<float>();
                    List<float> IB_Freq_87 = new List<float>();
                    // IC_Freq_87, VAB_Freq_1 and VBC_Freq_1 come from the unbalance records for
                    // phases 0–2 and fill rows 15–17 of sheet 3.2.2.3.
                    List<float> IC_Freq_87 = new List<float>();
                    List<float> VAB_Freq_1 = new List<float>();
                    List<float> VBC_Freq_1 = new List<float>();
                    // The *_Trans_780 lists take float 1 of each channel block in the time-data
                    // records. They supply the raw-volt averages and the percent deviations on the
                    // voltage deviation sheet.
                    List<float> VA_Trans_780 = new List<float>();
                    List<float> VB_Trans_780 = new List<float>();
                    List<float> VC_Trans_780 = new List<float>();
                    // The *_Trans_782 lists take float 5 of the same channel blocks.
                    List<float> VAB_Trans_782 = new List<float>();
                    List<float> VBC_Trans_782 = new List<float>();
                    List<float> VCA_Trans_782 = new List<float>();
                    // residualA–C stay empty while the file is read. They are filled afterwards
                    // with one percent deviation per *_Trans_780 sample.
                    List<float> residualA = new List<float>();
                    List<float> residualB = new List<float>();
                    List<float> residualC = new List<float>();
                    // The presizing below is chained with else if, so only the first flagged phase
                    // gets reserved capacity; the other lists grow as needed. Capacity affects
                    // allocation only, never the values stored.
                    if (bCommon)
                    {
                        if (frm_pqa2Folder.bChlExit[0])
                        {
                            VA_Trans_780.Capacity = nCommon;
                            VAB_Trans_782.Capacity = nCommon;
                            residualA.Capacity = nCommon;
                        }
                        else if (frm_pqa2Folder.bChlExit[1])
                        {
                            VB_Trans_780.Capacity = nCommon;
                            VBC_Trans_782.Capacity = nCommon;
                            residualB.Capacity = nCommon;
                        }
                        else if (frm_pqa2Folder.bChlExit[2])
                        {
                            VC_Trans_780.Capacity = nCommon;
                            VCA_Trans_782.Capacity = nCommon;
                            residualC.Capacity = nCommon;
                        }
                    }

                    // The power lists are labelled A, B, C and T (total), matching bChlExitOfPower
                    // entries 0 to 3 in the power branches.
                    List<float> PF_A = new List<float>();
                    List<float> PF_B = new List<float>();
                    List<float> PF_C = new List<float>();
                    List<float> PF_T = new List<float>();
                    List<float> P_A = new List<float>();
                    List<float> P_B = new List<float>();
                    List<float> P_C = new List<float>();
                    List<float> P_T = new List<float>();
                    List<float> S_A = new List<float>();
                    List<float> S_B = new List<float>();
                    List<float> S_C = new List<float>();
                    List<float> S_T = new List<float>();
                    List<float> Q_A = new List<float>();
                    List<float> Q_B = new List<float>();
                    List<float> Q_C = new List<float>();
                    List<float> Q_T = new List<float>();
                    // bPower only controls the presizing. The power records are parsed whenever
                    // they occur, and bChlExitOfPower decides which lists they fill.
                    if (bPower)
                    {
                        if (frm_pqa2Folder.bChlExitOfPower[0])
                        {
                            P_A.Capacity = nCommon;
                            S_A.Capacity = nCommon;
                            Q_A.Capacity = nCommon;
                            PF_A.Capacity = nCommon;
                        }
                        else if (frm_pqa2Folder.bChlExitOfPower[1])
                        {
                            P_B.Capacity = nCommon;
                            S_B.Capacity = nCommon;
                            Q_B.Capacity = nCommon;
                            PF_B.Capacity = nCommon;
                        }
                        else if (frm_pqa2Folder.bChlExitOfPower[2])
                        {
                            P_C.Capacity = nCommon;
                            S_C.Capacity = nCommon;
                            Q_C.Capacity = nCommon;
                            PF_C.Capacity = nCommon;
                        }
                        else if (frm_pqa2Folder.bChlExitOfPower[3])
                        {
                            P_T.Capacity = nCommon;
                            S_T.Capacity = nCommon;
                            Q_T.Capacity = nCommon;
                            PF_T.Capacity = nCommon;
                        }
                    }

                    // Each extreme starts at the opposite infinity, so the first value read always
                    // replaces it. If no matching record appears, the infinity survives and is
                    // written into the sheet as text, e.g. "-Infinity" under the invariant
                    // culture.
                    float maxV_Freq_90_A = float.NegativeInfinity;
                    float minV_Freq_90_A = float.PositiveInfinity;
                    float maxF_Freq_87_A = float.NegativeInfinity;
                    float minF_Freq_87_A = float.PositiveInfinity;
                    float maxV_Trans_780_A = float.NegativeInfinity;
                    float minV_Trans_780_A = float.PositiveInfinity;
                    float maxV_Trans_780_B = float.NegativeInfinity;
                    float minV_Trans_780_B = float.PositiveInfinity;
                    float maxV_Trans_780_C = float.NegativeInfinity;
                    float minV_Trans_780_C = float.PositiveInfinity;
                    float maxVolt_A = float.NegativeInfinity;
                    float minVolt_A = float.PositiveInfinity;
                    float maxVolt_B = float.NegativeInfinity;
                    float minVolt_B = float.PositiveInfinity;
                    float maxVolt_C = float.NegativeInfinity;
                    float minVolt_C = float.PositiveInfinity;
                    float maxAux_A = float.NegativeInfinity;
                    float minAux_A = float.PositiveInfinity;
                    float maxAux_B = float.NegativeInfinity;
                    float minAux_B = float.PositiveInfinity;
                    float maxAux_C = float.NegativeInfinity;
                    float minAux_C = float.PositiveInfinity;
                    float maxPF_A = float.NegativeInfinity;
                    float minPF_A = float.PositiveInfinity;
                    float maxPF_B = float.NegativeInfinity;
                    float minPF_B = float.PositiveInfinity;
                    float maxPF_C = float.NegativeInfinity;
                    float minPF_C = float.PositiveInfinity;
                    float maxPF_T = float.NegativeInfinity;
                    float minPF_T = float.PositiveInfinity;
                    float maxP_A = float.NegativeInfinity;
                    float minP_A = float.PositiveInfinity;
                    float maxP_B = float.NegativeInfinity;
                    float minP_B = float.PositiveInfinity;
                    float maxP_C = float.NegativeInfinity;
                    float minP_C = float.PositiveInfinity;
                    float maxP_T = float.NegativeInfinity;
                    float minP_T = float.PositiveInfinity;
                    float maxS_A = float.NegativeInfinity;
                    float minS_A = float.PositiveInfinity;
                    float maxS_B = float.NegativeInfinity;
                    float minS_B = float.PositiveInfinity;
                    float maxS_C = float.NegativeInfinity;
                    float minS_C = float.PositiveInfinity;
                    float maxS_T = float.NegativeInfinity;
                    float minS_T = float.PositiveInfinity;
                    float maxQ_A = float.NegativeInfinity;
                    float minQ_A = float.PositiveInfinity;
                    float maxQ_B = float.NegativeInfinity;
                    float minQ_B = float.PositiveInfinity;
                    float maxQ_C = float.NegativeInfinity;
                    float minQ_C = float.PositiveInfinity;
                    float maxQ_T = float.NegativeInfinity;
                    float minQ_T = float.PositiveInfinity;
                    // Declared at this level so every sheet section in the Common.pqa2 block can
                    // share them. Each section overwrites them before use.
                    int Count_90 = 0;
                    int Count_1 = 0;
                    // Record codes are matched as-is. Each A code has a B partner whose records
                    // carry one extra 4-byte field after the timestamp, as the reads in each B
                    // branch show.
                    const uint code_timeFeqA = 2701131816;
                    const uint code_timeFeqB = 2717909032;
                    const uint code_residualA = 2701131875;
                    const uint code_residualB = 2717909091;
                    const uint code_maxAmpeA = 2701131939;
                    const uint code_maxAmpeB = 2717909155;
                    const uint code_VA90 = 2701131811;
                    const uint code_VB90 = 2717909027;
                    const uint code_freqA2 = 2701131874;
                    const uint code_freqB2 = 2717909090;
                    const uint code_freqC2 = 2701131938;
                    const uint code_freqD2 = 2717909154;
                    const uint code_VA1 = 2701131814;
                    const uint code_VB1 = 2717909030;
                    const uint code_unbalanceA = 2701131815;
                    const uint code_unbalanceB = 2717909031;
                    const uint code_dataTimeA = 2701131808;
                    const uint code_dataTimeB = 2717909024;
                    const uint code_transientA = 2701131872;
                    const uint code_transientB = 2717909088;
                    const uint code_transientC = 2701131936;
                    const uint code_transientD = 2717909152;
                    #endregion

                    // uint.MaxValue as the next offset marks the end of the chain.
                    uint hdrCd = uint.MaxValue;
                    // The first record header starts at byte 24.
                    uint lenOfHdr = 24;

                    // The length is read once before the walk. Each next offset is compared with
                    // this figure, so bytes appended to the file during the walk are not followed.
                    long pqdLen = fsr_pqd.Length;
                    // Walks a chain of records. Each record starts with three uint32 fields, read
                    // with BitConverter in the machine's byte order: the absolute offset of the
                    // next record, a record code, and a size. The first header sits at byte 24.
                    // The walk stops when the next offset equals uint.MaxValue, reaches or passes
                    // the file length, or a header read returns no bytes. For example, in a
                    // 1,000-byte file, a record whose next offset is 1,000 ends the loop after
                    // that record.
                    while (lenOfHdr != hdrCd && lenOfHdr < (ulong)pqdLen)
                    {
                        // dt is reset for every record, because timestamps are added to it as
                        // milliseconds.
                        DateTime dt = new DateTime(1970, 1, 1);
                        // Every pass seeks to the absolute offset taken from the previous header.
                        // A branch may therefore read fewer bytes than its record holds, and an
                        // unknown code reads nothing past the header, without disturbing the next
                        // record. This seek is also why the trailing reads inside the branches
                        // only move the position and have no lasting effect.
                        fsr_pqd.Seek(lenOfHdr, SeekOrigin.Begin);
                        // Read returns the number of bytes copied. 0 means the stream was already
                        // at its end, and the walk stops.
                        int againLength = fsr_pqd.Read(byte4, 0, 4);
                        if (againLength == 0)break;
                        // From here on, lenOfHdr holds the offset of the following record, not a
                        // length. The loop condition checks it before the next seek. The value is
                        // compared as unsigned against the file length.
                        lenOfHdr = BitConverter.ToUInt32(byte4, 0);
                        // The record code follows the next-offset field. The same check stops the
                        // walk if the file ends between header fields.
                        againLength = fsr_pqd.Read(byte4, 0, 4);
                        if (againLength == 0) break;
                        // codeNum picks the branch below. A code that matches none of them is
                        // skipped entirely by the seek at the top of the loop.
                        uint codeNum = BitConverter.ToUInt32(byte4, 0);
                        // After this third field the position is 12 bytes past the record start,
                        // and every branch begins there with the 8-byte timestamp.
                        againLength = fsr_pqd.Read(byte4, 0, 4);
                        if (againLength == 0) break;
                        uint dataSize = BitConverter.ToUInt32(byte4, 0);
                        // For example, a record whose header starts at byte 1,000 has its
                        // timestamp at bytes 1,012–1,019 and the value used here at bytes
                        // 1,020–1,023.
                        if (codeNum == code_timeFeqA)
                        {
                            // The timestamp is read only to step past it; this branch does not
                            // convert it.
                            fsr_pqd.Read(byte8, 0, 8);
                            fsr_pqd.Read(byte4, 0, 4);
                            VA_Freq_90.Add(BitConverter.ToSingle(byte4, 0));
                        }
                        else if (codeNum == code_timeFeqB)
                        {
                            // The B code of each A/B pair carries one extra 4-byte field after the
                            // 8-byte timestamp. That is why the value here is the second 4-byte
                            // read, where the A branch above uses the first. The same one-field
                            // shift appears in every A/B pair below.
                            fsr_pqd.Read(byte8, 0, 8);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            VA_Freq_90.Add(BitConverter.ToSingle(byte4, 0));
                        }
                        else if (codeNum == code_residualA)
                        {
                            fsr_pqd.Read(byte8, 0, 8);
                            fsr_pqd.Read(byte4, 0, 4);
                            chlData = BitConverter.ToSingle(byte4, 0);
                            // The test is strictly greater-than, so an equal value leaves the
                            // stored maximum as it is. A NaN never compares greater and is passed
                            // over.
                            if (chlData > maxV_Freq_90_A)
                            {
                                maxV_Freq_90_A = chlData;
                            }
                        }
                        else if (codeNum == code_residualB)
                        {
                            // In this B form the first 4-byte read takes the extra field and the
                            // second takes the value. The A branch above uses the first read.
                            fsr_pqd.Read(byte8, 0, 8);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            chlData = BitConverter.ToSingle(byte4, 0);
                            if (chlData > maxV_Freq_90_A)
                            {
                                maxV_Freq_90_A = chlData;
                            }
                        }
                        else if (codeNum == code_maxAmpeA)
                        {
                            // These records feed only the running minimum minV_Freq_90_A.
                            fsr_pqd.Read(byte8, 0, 8);
                            fsr_pqd.Read(byte4, 0, 4);
                            chlData = BitConverter.ToSingle(byte4, 0);
                            if (chlData < minV_Freq_90_A)
                            {
                                minV_Freq_90_A = chlData;
                            }
                        }
                        else if (codeNum == code_maxAmpeB)
                        {
                            // Same one-field shift as the other B codes: the value is the second
                            // 4-byte read after the timestamp.
                            fsr_pqd.Read(byte8, 0, 8);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            chlData = BitConverter.ToSingle(byte4, 0);
                            if (chlData < minV_Freq_90_A)
                            {
                                minV_Freq_90_A = chlData;
                            }
                        }
                        else if (codeNum == code_VA90)
                        {
                            // The 3rd float after the timestamp goes to VAB_Freq_87. The seven
                            // reads after it only move the position.
                            fsr_pqd.Read(byte8, 0, 8);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            VAB_Freq_87.Add(BitConverter.ToSingle(byte4, 0));
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                        }
                        else if (codeNum == code_VB90)
                        {
                            // In the B form the value is the fourth read after the timestamp, one
                            // field later than in the A branch, because the first 4-byte read is
                            // the extra field.
                            fsr_pqd.Read(byte8, 0, 8);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            VAB_Freq_87.Add(BitConverter.ToSingle(byte4, 0));
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                        }
                        else if (codeNum == code_freqA2)
                        {
                            fsr_pqd.Read(byte8, 0, 8);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            chlData = BitConverter.ToSingle(byte4, 0);
                            // Only the third float decides here; the floats before and after it
                            // are read past.
                            if (chlData > maxF_Freq_87_A)
                            {
                                maxF_Freq_87_A = chlData;
                            }
                            // These seven reads leave the position at the end of the record's
                            // floats. The seek at the top of the loop resets the position anyway.
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);

                        }
                        else if (codeNum == code_freqB2)
                        {
                            // B form of the branch above: four reads, the fourth holding the same
                            // float as the A branch's third.
                            fsr_pqd.Read(byte8, 0, 8);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            chlData = BitConverter.ToSingle(byte4, 0);
                            if (chlData > maxF_Freq_87_A)
                            {
                                maxF_Freq_87_A = chlData;
                            }
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);

                        }
                        else if (codeNum == code_freqC2)
                        {
                            fsr_pqd.Read(byte8, 0, 8);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            // The 3rd float after the timestamp updates minF_Freq_87_A.
                            chlData = BitConverter.ToSingle(byte4, 0);
                            if (chlData < minF_Freq_87_A)
                            {
                                minF_Freq_87_A = chlData;
                            }
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);

                        }
                        else if (codeNum == code_freqD2)
                        {
                            // B form of the minimum branch; the extra field moves the value to the
                            // fourth read.
                            fsr_pqd.Read(byte8, 0, 8);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            chlData = BitConverter.ToSingle(byte4, 0);
                            if (chlData < minF_Freq_87_A)
                            {
                                minF_Freq_87_A = chlData;
                            }
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);
                            fsr_pqd.Read(byte4, 0, 4);

                        }
                        else if (codeNum == code_VA1)
                        {
                            // This record holds one float per flagged phase among the first three,
                            // so its width depends on the flags. For example, with flags true,
                            // false, true, the first float goes to VCA_Freq_87 and the second to
                            // IB_Freq_87, and IA_Freq_87 gets nothing.
                            fsr_pqd.Read(byte8, 0, 8);
                            // The loop stops at 3, unlike the four-channel loops of the time-data
                            // records, so a fourth flag never adds a read in this record type.
                            for (int i = 0; i < 3; i++)
                            {
                                // A phase whose flag is false reads nothing. The next flagged
                                // phase then takes the next float in the record.
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    fsr_pqd.Read(byte4, 0, 4);
                                    if (i == 0)
                                    {
                                        VCA_Freq_87.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    else if (i == 1)
                                    {
                                        IA_Freq_87.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    else if (i == 2)
                                    {
                                        IB_Freq_87.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                }
                            }
                        }
                        else if (codeNum == code_VB1)
                        {
                            // The B form reads its extra field first. The routing to lists is the
                            // same as in the A branch.
                            fsr_pqd.Read(byte8, 0, 8);
                            fsr_pqd.Read(byte4, 0, 4);
                            for (int i = 0; i < 3; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    fsr_pqd.Read(byte4, 0, 4);
                                    if (i == 0)
                                    {
                                        VCA_Freq_87.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    else if (i == 1)
                                    {
                                        IA_Freq_87.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    else if (i == 2)
                                    {
                                        IB_Freq_87.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                }
                            }
                        }
                        else if (codeNum == code_unbalanceA)
                        {
                            // Same flag-driven layout as the VA1 branch, routed to IC_Freq_87,
                            // VAB_Freq_1 and VBC_Freq_1 for phases 0, 1 and 2.
                            fsr_pqd.Read(byte8, 0, 8);
                            for (int i = 0; i < 3; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    fsr_pqd.Read(byte4, 0, 4);
                                    if (i == 0)
                                    {
                                        IC_Freq_87.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    else if (i == 1)
                                    {
                                        VAB_Freq_1.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    else if (i == 2)
                                    {
                                        VBC_Freq_1.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                }
                            }
                        }
                        else if (codeNum == code_unbalanceB)
                        {
                            // B form of the branch above, with the extra field read before the
                            // per-phase floats.
                            fsr_pqd.Read(byte8, 0, 8);
                            fsr_pqd.Read(byte4, 0, 4);
                            for (int i = 0; i < 3; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    fsr_pqd.Read(byte4, 0, 4);
                                    if (i == 0)
                                    {
                                        IC_Freq_87.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    else if (i == 1)
                                    {
                                        VAB_Freq_1.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    else if (i == 2)
                                    {
                                        VBC_Freq_1.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                }
                            }
                        }
                        else if (codeNum == code_dataTimeA)
                        {
                            // After the timestamp this record holds a 13-float block for each
                            // flagged channel of the four. The branch stores floats 1, 5 and 10
                            // for channels 0–2.
                            fsr_pqd.Read(byte8, 0, 8);
                            // The timestamp is milliseconds after the epoch set in dt.
                            long ul = BitConverter.ToInt64(byte8, 0);
                            dt = dt.AddMilliseconds(ul);
                            // Without a chosen time zone, ToLocalTime treats this Unspecified-kind
                            // value as UTC and converts it with the computer's zone. Otherwise the
                            // fixed dTimeZone offset in hours is added; for example, 3,600,000 ms
                            // with dTimeZone 8 gives 09:00 on the epoch day.
                            if (!Form_main.bSetTimezone)
                            {
                                // ToLocalTime uses the computer's own zone settings, so the same
                                // file can give different times on computers set to different
                                // zones.
                                dt = dt.ToLocalTime();
                            }
                            else
                            {
                                // dTimeZone is added as hours. For example, with dTimeZone 2, a
                                // timestamp of 1,000 ms gives 02:00:01 on the epoch day.
                                dt = dt.AddHours(Form_main.dTimeZone);
                            }
                            // Each time-data record, A or B form, adds one entry here. Each
                            // flagged phase among 0–2 adds one entry per record to its
                            // *_Trans_780, *_Trans_782 and timeFeq lists, so those counts match
                            // timeList.
                            timeList.Add(dt);
                            // The loop runs to i < 4, so bChlExit must have at least four entries.
                            // Channel 3's block is read to keep the position right, but none of
                            // its values is stored.
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    // The code reads 13 floats (52 bytes) for each channel flagged
                                    // in bChlExit. The 1st float goes to the *_Trans_780 list, the
                                    // 5th to the *_Trans_782 list, and the 10th to timeFeq. The
                                    // last three are passed over. A channel whose flag is false
                                    // has no block read, so the flags must describe the recording;
                                    // if they don't, every later channel picks up the wrong
                                    // floats.
                                    fsr_pqd.Read(byte4, 0, 4);
                                    if (i == 0)
                                    {
                                        VA_Trans_780.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    else if (i == 1)
                                    {
                                        VB_Trans_780.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    else if (i == 2)
                                    {
                                        VC_Trans_780.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    // The first three of these reads step past floats 2–4, and the
                                    // fourth leaves float 5 in byte4 for the routing below.
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    if (i == 0)
                                    {
                                        VAB_Trans_782.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    else if (i == 1)
                                    {
                                        VBC_Trans_782.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    else if (i == 2)
                                    {
                                        VCA_Trans_782.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    // These five reads go from float 6 to float 10 and leave float
                                    // 10 in byte4.
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    if (i == 0)
                                    {
                                        timeFeqA.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    else if (i == 1)
                                    {
                                        timeFeqB.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    else if (i == 2)
                                    {
                                        timeFeqC.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    // Without these three reads, the next flagged channel would
                                    // start 12 bytes early and every later value in the record
                                    // would go to the wrong list.
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                }
                            }
                        }
                        else if (codeNum == code_dataTimeB)
                        {
                            // Identical to the A branch apart from one extra 4-byte field after
                            // the timestamp, which is read and dropped below.
                            fsr_pqd.Read(byte8, 0, 8);
                            long ul = BitConverter.ToInt64(byte8, 0);
                            dt = dt.AddMilliseconds(ul);
                            if (!Form_main.bSetTimezone)
                            {
                                dt = dt.ToLocalTime();
                            }
                            else
                            {
                                dt = dt.AddHours(Form_main.dTimeZone);
                            }
                            timeList.Add(dt);
                            // The B form's extra field is dropped here, so the channel blocks line
                            // up as in the A form.
                            fsr_pqd.Read(byte4, 0, 4);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    fsr_pqd.Read(byte4, 0, 4);
                                    if (i == 0)
                                    {
                                        VA_Trans_780.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    else if (i == 1)
                                    {
                                        VB_Trans_780.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    else if (i == 2)
                                    {
                                        VC_Trans_780.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    if (i == 0)
                                    {
                                        VAB_Trans_782.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    else if (i == 1)
                                    {
                                        VBC_Trans_782.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    else if (i == 2)
                                    {
                                        VCA_Trans_782.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    if (i == 0)
                                    {
                                        timeFeqA.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    else if (i == 1)
                                    {
                                        timeFeqB.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    else if (i == 2)
                                    {
                                        timeFeqC.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                }
                            }

                        }
                        else if (codeNum == code_transientA)
                        {
                            // Uses the same 13-float channel layout as the time-data records. The
                            // 1st float updates maxVolt_*, the 5th maxAux_* and the 10th
                            // maxV_Trans_780_*. The C and D codes use the same positions for the
                            // minima.
                            fsr_pqd.Read(byte8, 0, 8);
                            // Walks four channels like the time-data records. Channel 3's block is
                            // read to keep the position right, but no extreme is kept for it.
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    fsr_pqd.Read(byte4, 0, 4);
                                    if (i == 0)
                                    {
                                        chlData = BitConverter.ToSingle(byte4, 0);
                                        if (chlData > maxVolt_A)
                                        {
                                            maxVolt_A = chlData;
                                        }
                                    }
                                    else if (i == 1)
                                    {
                                        chlData = BitConverter.ToSingle(byte4, 0);
                                        if (chlData > maxVolt_B)
                                        {
                                            maxVolt_B = chlData;
                                        }
                                    }
                                    else if (i == 2)
                                    {
                                        chlData = BitConverter.ToSingle(byte4, 0);
                                        if (chlData > maxVolt_C)
                                        {
                                            maxVolt_C = chlData;
                                        }
                                    }
                                    // These four reads move from float 1 to float 5 of the channel
                                    // block.
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    if (i == 0)
                                    {
                                        chlData = BitConverter.ToSingle(byte4, 0);
                                        if (chlData > maxAux_A)
                                        {
                                            maxAux_A = chlData;
                                        }
                                    }
                                    else if (i == 1)
                                    {
                                        chlData = BitConverter.ToSingle(byte4, 0);
                                        if (chlData > maxAux_B)
                                        {
                                            maxAux_B = chlData;
                                        }
                                    }
                                    else if (i == 2)
                                    {
                                        chlData = BitConverter.ToSingle(byte4, 0);
                                        if (chlData > maxAux_C)
                                        {
                                            maxAux_C = chlData;
                                        }
                                    }
                                    // These five reads move on to float 10.
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    if (i == 0)
                                    {
                                        chlData = BitConverter.ToSingle(byte4, 0);
                                        if (chlData > maxV_Trans_780_A)
                                        {
                                            maxV_Trans_780_A = chlData;
                                        }
                                    }
                                    else if (i == 1)
                                    {
                                        chlData = BitConverter.ToSingle(byte4, 0);
                                        if (chlData > maxV_Trans_780_B)
                                        {
                                            maxV_Trans_780_B = chlData;
                                        }
                                    }
                                    else if (i == 2)
                                    {
                                        chlData = BitConverter.ToSingle(byte4, 0);
                                        if (chlData > maxV_Trans_780_C)
                                        {
                                            maxV_Trans_780_C = chlData;
                                        }
                                    }
                                    // Floats 11–13 are read past so the next channel starts on its
                                    // own block.
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                }
                            }

                        }
                        else if (codeNum == code_transientB)
                        {
                            // The B form drops its extra field before the channel blocks.
                            fsr_pqd.Read(byte8, 0, 8);
                            fsr_pqd.Read(byte4, 0, 4);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    fsr_pqd.Read(byte4, 0, 4);
                                    if (i == 0)
                                    {
                                        chlData = BitConverter.ToSingle(byte4, 0);
                                        if (chlData > maxVolt_A)
                                        {
                                            maxVolt_A = chlData;
                                        }
                                    }
                                    else if (i == 1)
                                    {
                                        chlData = BitConverter.ToSingle(byte4, 0);
                                        if (chlData > maxVolt_B)
                                        {
                                            maxVolt_B = chlData;
                                        }
                                    }
                                    else if (i == 2)
                                    {
                                        chlData = BitConverter.ToSingle(byte4, 0);
                                        if (chlData > maxVolt_C)
                                        {
                                            maxVolt_C = chlData;
                                        }
                                    }
                                    // Same four-read step to float 5 as in the A branch.
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    if (i == 0)
                                    {
                                        chlData = BitConverter.ToSingle(byte4, 0);
                                        if (chlData > maxAux_A)
                                        {
                                            maxAux_A = chlData;
                                        }
                                    }
                                    else if (i == 1)
                                    {
                                        chlData = BitConverter.ToSingle(byte4, 0);
                                        if (chlData > maxAux_B)
                                        {
                                            maxAux_B = chlData;
                                        }
                                    }
                                    else if (i == 2)
                                    {
                                        chlData = BitConverter.ToSingle(byte4, 0);
                                        if (chlData > maxAux_C)
                                        {
                                            maxAux_C = chlData;
                                        }
                                    }
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    if (i == 0)
                                    {
                                        chlData = BitConverter.ToSingle(byte4, 0);
                                        if (chlData > maxV_Trans_780_A)
                                        {
                                            maxV_Trans_780_A = chlData;
                                        }
                                    }
                                    else if (i == 1)
                                    {
                                        chlData = BitConverter.ToSingle(byte4, 0);
                                        if (chlData > maxV_Trans_780_B)
                                        {
                                            maxV_Trans_780_B = chlData;
                                        }
                                    }
                                    else if (i == 2)
                                    {
                                        chlData = BitConverter.ToSingle(byte4, 0);
                                        if (chlData > maxV_Trans_780_C)
                                        {
                                            maxV_Trans_780_C = chlData;
                                        }
                                    }
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                }
                            }
                        }
                        else if (codeNum == code_transientC)
                        {
                            // Same positions as the transient A/B branches, feeding minVolt_*,
                            // minAux_* and minV_Trans_780_* instead.
                            fsr_pqd.Read(byte8, 0, 8);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    fsr_pqd.Read(byte4, 0, 4);
                                    if (i == 0)
                                    {
                                        chlData = BitConverter.ToSingle(byte4, 0);
                                        if (chlData < minVolt_A)
                                        {
                                            minVolt_A = chlData;
                                        }
                                    }
                                    else if (i == 1)
                                    {
                                        chlData = BitConverter.ToSingle(byte4, 0);
                                        if (chlData < minVolt_B)
                                        {
                                            minVolt_B = chlData;
                                        }
                                    }
                                    else if (i == 2)
                                    {
                                        chlData = BitConverter.ToSingle(byte4, 0);
                                        if (chlData < minVolt_C)
                                        {
                                            minVolt_C = chlData;
                                        }
                                    }
                                    // Four reads to float 5, which updates minAux_*.
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    if (i == 0)
                                    {
                                        chlData = BitConverter.ToSingle(byte4, 0);
                                        if (chlData < minAux_A)
                                        {
                                            minAux_A = chlData;
                                        }
                                    }
                                    else if (i == 1)
                                    {
                                        chlData = BitConverter.ToSingle(byte4, 0);
                                        if (chlData < minAux_B)
                                        {
                                            minAux_B = chlData;
                                        }
                                    }
                                    else if (i == 2)
                                    {
                                        chlData = BitConverter.ToSingle(byte4, 0);
                                        if (chlData < minAux_C)
                                        {
                                            minAux_C = chlData;
                                        }
                                    }
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    if (i == 0)
                                    {
                                        chlData = BitConverter.ToSingle(byte4, 0);
                                        if (chlData < minV_Trans_780_A)
                                        {
                                            minV_Trans_780_A = chlData;
                                        }
                                    }
                                    else if (i == 1)
                                    {
                                        chlData = BitConverter.ToSingle(byte4, 0);
                                        if (chlData < minV_Trans_780_B)
                                        {
                                            minV_Trans_780_B = chlData;
                                        }
                                    }
                                    else if (i == 2)
                                    {
                                        chlData = BitConverter.ToSingle(byte4, 0);
                                        if (chlData < minV_Trans_780_C)
                                        {
                                            minV_Trans_780_C = chlData;
                                        }
                                    }
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                }
                            }
                        }
                        else if (codeNum == code_transientD)
                        {
                            // B form of the minimum branch; the extra field is read and dropped.
                            fsr_pqd.Read(byte8, 0, 8);
                            fsr_pqd.Read(byte4, 0, 4);
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExit[i])
                                {
                                    fsr_pqd.Read(byte4, 0, 4);
                                    if (i == 0)
                                    {
                                        chlData = BitConverter.ToSingle(byte4, 0);
                                        if (chlData < minVolt_A)
                                        {
                                            minVolt_A = chlData;
                                        }
                                    }
                                    else if (i == 1)
                                    {
                                        chlData = BitConverter.ToSingle(byte4, 0);
                                        if (chlData < minVolt_B)
                                        {
                                            minVolt_B = chlData;
                                        }
                                    }
                                    else if (i == 2)
                                    {
                                        chlData = BitConverter.ToSingle(byte4, 0);
                                        if (chlData < minVolt_C)
                                        {
                                            minVolt_C = chlData;
                                        }
                                    }
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    if (i == 0)
                                    {
                                        chlData = BitConverter.ToSingle(byte4, 0);
                                        if (chlData < minAux_A)
                                        {
                                            minAux_A = chlData;
                                        }
                                    }
                                    else if (i == 1)
                                    {
                                        chlData = BitConverter.ToSingle(byte4, 0);
                                        if (chlData < minAux_B)
                                        {
                                            minAux_B = chlData;
                                        }
                                    }
                                    else if (i == 2)
                                    {
                                        chlData = BitConverter.ToSingle(byte4, 0);
                                        if (chlData < minAux_C)
                                        {
                                            minAux_C = chlData;
                                        }
                                    }
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    if (i == 0)
                                    {
                                        chlData = BitConverter.ToSingle(byte4, 0);
                                        if (chlData < minV_Trans_780_A)
                                        {
                                            minV_Trans_780_A = chlData;
                                        }
                                    }
                                    else if (i == 1)
                                    {
                                        chlData = BitConverter.ToSingle(byte4, 0);
                                        if (chlData < minV_Trans_780_B)
                                        {
                                            minV_Trans_780_B = chlData;
                                        }
                                    }
                                    else if (i == 2)
                                    {
                                        chlData = BitConverter.ToSingle(byte4, 0);
                                        if (chlData < minV_Trans_780_C)
                                        {
                                            minV_Trans_780_C = chlData;
                                        }
                                    }
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                }
                            }
                        }
                        else if (codeNum == 2701131809 || codeNum == 2717909025)
                        {
                            // Power records of this code family hold 6 floats for each channel
                            // flagged in bChlExitOfPower: P, S, Q, PF, then two that are read
                            // past. Index 3 is the total column (P_T, S_T, …). The flags here come
                            // from bChlExitOfPower, not bChlExit.
                            fsr_pqd.Read(byte8, 0, 8);
                            // Only the second code of this pair carries the extra field. After it,
                            // both codes share the same channel loop.
                            if (codeNum == 2717909025)
                            {
                                fsr_pqd.Read(byte4, 0, 4);
                            }
                            // Index 3 is read on every pass, so bChlExitOfPower must hold at least
                            // four entries.
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExitOfPower[i])
                                {
                                    // Float 1 of each 24-byte channel block is P, then S, Q and PF
                                    // follow in order.
                                    fsr_pqd.Read(byte4, 0, 4);
                                    if (i == 0)
                                    {
                                        P_A.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    else if (i == 1)
                                    {
                                        P_B.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    else if (i == 2)
                                    {
                                        P_C.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    else if (i == 3)
                                    {
                                        P_T.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    fsr_pqd.Read(byte4, 0, 4);
                                    if (i == 0)
                                    {
                                        S_A.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    else if (i == 1)
                                    {
                                        S_B.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    else if (i == 2)
                                    {
                                        S_C.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    else if (i == 3)
                                    {
                                        S_T.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    fsr_pqd.Read(byte4, 0, 4);
                                    if (i == 0)
                                    {
                                        Q_A.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    else if (i == 1)
                                    {
                                        Q_B.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    else if (i == 2)
                                    {
                                        Q_C.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    else if (i == 3)
                                    {
                                        Q_T.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    fsr_pqd.Read(byte4, 0, 4);
                                    if (i == 0)
                                    {
                                        PF_A.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    else if (i == 1)
                                    {
                                        PF_B.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    else if (i == 2)
                                    {
                                        PF_C.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    else if (i == 3)
                                    {
                                        PF_T.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    // Floats 5 and 6 of each channel block are read past so the
                                    // next channel's block starts in the right place.
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                }
                            }
                        }
                        else if (codeNum == 2701131873 || codeNum == 2717909089)
                        {
                            // Uses the 6-float power layout of the codes above and feeds only the
                            // running maxima of P, S, Q and PF.
                            fsr_pqd.Read(byte8, 0, 8);
                            // The maximum records follow the same pair rule: only the second code
                            // has the extra field.
                            if (codeNum == 2717909089)
                            {
                                fsr_pqd.Read(byte4, 0, 4);
                            }
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExitOfPower[i])
                                {
                                    fsr_pqd.Read(byte4, 0, 4);
                                    chlData = BitConverter.ToSingle(byte4, 0);
                                    // The index test comes first, so each chain can update at most
                                    // one extreme, and only for the channel being read.
                                    if (i == 0 && chlData > maxP_A) { maxP_A = chlData; }
                                    else if (i == 1 && chlData > maxP_B) { maxP_B = chlData; }
                                    else if (i == 2 && chlData > maxP_C) { maxP_C = chlData; }
                                    else if (i == 3 && chlData > maxP_T) { maxP_T = chlData; }
                                    fsr_pqd.Read(byte4, 0, 4);
                                    chlData = BitConverter.ToSingle(byte4, 0);
                                    if (i == 0 && chlData > maxS_A) { maxS_A = chlData; }
                                    else if (i == 1 && chlData > maxS_B) { maxS_B = chlData; }
                                    else if (i == 2 && chlData > maxS_C) { maxS_C = chlData; }
                                    else if (i == 3 && chlData > maxS_T) { maxS_T = chlData; }
                                    fsr_pqd.Read(byte4, 0, 4);
                                    chlData = BitConverter.ToSingle(byte4, 0);
                                    if (i == 0 && chlData > maxQ_A) { maxQ_A = chlData; }
                                    else if (i == 1 && chlData > maxQ_B) { maxQ_B = chlData; }
                                    else if (i == 2 && chlData > maxQ_C) { maxQ_C = chlData; }
                                    else if (i == 3 && chlData > maxQ_T) { maxQ_T = chlData; }
                                    fsr_pqd.Read(byte4, 0, 4);
                                    chlData = BitConverter.ToSingle(byte4, 0);
                                    if (i == 0 && chlData > maxPF_A) { maxPF_A = chlData; }
                                    else if (i == 1 && chlData > maxPF_B) { maxPF_B = chlData; }
                                    else if (i == 2 && chlData > maxPF_C) { maxPF_C = chlData; }
                                    else if (i == 3 && chlData > maxPF_T) { maxPF_T = chlData; }
                                    // The two trailing floats of the channel block are read past
                                    // here as well.
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                }
                            }
                        }
                        else if (codeNum == 2701131937 || codeNum == 2717909153)
                        {
                            // Uses the same 6-float layout and feeds only the running minima.
                            fsr_pqd.Read(byte8, 0, 8);
                            // Minimum records of the 6-float family; again only the second code
                            // reads the extra field.
                            if (codeNum == 2717909153)
                            {
                                fsr_pqd.Read(byte4, 0, 4);
                            }
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExitOfPower[i])
                                {
                                    fsr_pqd.Read(byte4, 0, 4);
                                    chlData = BitConverter.ToSingle(byte4, 0);
                                    // A NaN fails every less-than test, so it never becomes a
                                    // minimum.
                                    if (i == 0 && chlData < minP_A) { minP_A = chlData; }
                                    else if (i == 1 && chlData < minP_B) { minP_B = chlData; }
                                    else if (i == 2 && chlData < minP_C) { minP_C = chlData; }
                                    else if (i == 3 && chlData < minP_T) { minP_T = chlData; }
                                    fsr_pqd.Read(byte4, 0, 4);
                                    chlData = BitConverter.ToSingle(byte4, 0);
                                    if (i == 0 && chlData < minS_A) { minS_A = chlData; }
                                    else if (i == 1 && chlData < minS_B) { minS_B = chlData; }
                                    else if (i == 2 && chlData < minS_C) { minS_C = chlData; }
                                    else if (i == 3 && chlData < minS_T) { minS_T = chlData; }
                                    fsr_pqd.Read(byte4, 0, 4);
                                    chlData = BitConverter.ToSingle(byte4, 0);
                                    if (i == 0 && chlData < minQ_A) { minQ_A = chlData; }
                                    else if (i == 1 && chlData < minQ_B) { minQ_B = chlData; }
                                    else if (i == 2 && chlData < minQ_C) { minQ_C = chlData; }
                                    else if (i == 3 && chlData < minQ_T) { minQ_T = chlData; }
                                    fsr_pqd.Read(byte4, 0, 4);
                                    chlData = BitConverter.ToSingle(byte4, 0);
                                    if (i == 0 && chlData < minPF_A) { minPF_A = chlData; }
                                    else if (i == 1 && chlData < minPF_B) { minPF_B = chlData; }
                                    else if (i == 2 && chlData < minPF_C) { minPF_C = chlData; }
                                    else if (i == 3 && chlData < minPF_T) { minPF_T = chlData; }
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                }
                            }
                        }
                        else if (codeNum == 2701131819 || codeNum == 2701131822 || codeNum == 2717909035)
                        {
                            // In this code family an extra float follows Q, so PF is the 5th of 7
                            // floats per channel rather than the 4th. Both families still append
                            // to the same P/S/Q/PF lists, so a file holding both kinds mixes them
                            // into one series.
                            fsr_pqd.Read(byte8, 0, 8);
                            // Three codes share this branch, and only the last of them reads the
                            // extra field.
                            if (codeNum == 2717909035)
                            {
                                fsr_pqd.Read(byte4, 0, 4);
                            }
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExitOfPower[i])
                                {
                                    fsr_pqd.Read(byte4, 0, 4);
                                    if (i == 0)
                                    {
                                        P_A.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    else if (i == 1)
                                    {
                                        P_B.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    else if (i == 2)
                                    {
                                        P_C.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    else if (i == 3)
                                    {
                                        P_T.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    fsr_pqd.Read(byte4, 0, 4);
                                    if (i == 0)
                                    {
                                        S_A.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    else if (i == 1)
                                    {
                                        S_B.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    else if (i == 2)
                                    {
                                        S_C.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    else if (i == 3)
                                    {
                                        S_T.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    fsr_pqd.Read(byte4, 0, 4);
                                    if (i == 0)
                                    {
                                        Q_A.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    else if (i == 1)
                                    {
                                        Q_B.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    else if (i == 2)
                                    {
                                        Q_C.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    else if (i == 3)
                                    {
                                        Q_T.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    // The first read takes float 4, the extra one after Q, and the
                                    // second leaves PF, float 5, in byte4.
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    if (i == 0)
                                    {
                                        PF_A.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    else if (i == 1)
                                    {
                                        PF_B.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    else if (i == 2)
                                    {
                                        PF_C.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    else if (i == 3)
                                    {
                                        PF_T.Add(BitConverter.ToSingle(byte4, 0));
                                    }
                                    // Floats 6 and 7 are read past, completing the 28-byte channel
                                    // block of this family.
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                }
                            }
                        }
                        else if (codeNum == 2701131820 || codeNum == 2701131823 || codeNum == 2717909036)
                        {
                            // Uses the 7-float layout, with PF as the 5th float, and feeds the
                            // maxima.
                            fsr_pqd.Read(byte8, 0, 8);
                            // Same extra-field rule as the data branch: only the third code listed
                            // carries it.
                            if (codeNum == 2717909036)
                            {
                                fsr_pqd.Read(byte4, 0, 4);
                            }
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExitOfPower[i])
                                {
                                    fsr_pqd.Read(byte4, 0, 4);
                                    chlData = BitConverter.ToSingle(byte4, 0);
                                    if (i == 0 && chlData > maxP_A) { maxP_A = chlData; }
                                    else if (i == 1 && chlData > maxP_B) { maxP_B = chlData; }
                                    else if (i == 2 && chlData > maxP_C) { maxP_C = chlData; }
                                    else if (i == 3 && chlData > maxP_T) { maxP_T = chlData; }
                                    fsr_pqd.Read(byte4, 0, 4);
                                    chlData = BitConverter.ToSingle(byte4, 0);
                                    if (i == 0 && chlData > maxS_A) { maxS_A = chlData; }
                                    else if (i == 1 && chlData > maxS_B) { maxS_B = chlData; }
                                    else if (i == 2 && chlData > maxS_C) { maxS_C = chlData; }
                                    else if (i == 3 && chlData > maxS_T) { maxS_T = chlData; }
                                    fsr_pqd.Read(byte4, 0, 4);
                                    chlData = BitConverter.ToSingle(byte4, 0);
                                    if (i == 0 && chlData > maxQ_A) { maxQ_A = chlData; }
                                    else if (i == 1 && chlData > maxQ_B) { maxQ_B = chlData; }
                                    else if (i == 2 && chlData > maxQ_C) { maxQ_C = chlData; }
                                    else if (i == 3 && chlData > maxQ_T) { maxQ_T = chlData; }
                                    // Float 4 is read past; the second read brings PF.
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    chlData = BitConverter.ToSingle(byte4, 0);
                                    if (i == 0 && chlData > maxPF_A) { maxPF_A = chlData; }
                                    else if (i == 1 && chlData > maxPF_B) { maxPF_B = chlData; }
                                    else if (i == 2 && chlData > maxPF_C) { maxPF_C = chlData; }
                                    else if (i == 3 && chlData > maxPF_T) { maxPF_T = chlData; }
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                }
                            }
                        }
                        else if (codeNum == 2701131821 || codeNum == 2701131833 || codeNum == 2717909037)
                        {
                            // Uses the 7-float layout, with PF as the 5th float, and feeds the
                            // minima.
                            fsr_pqd.Read(byte8, 0, 8);
                            // Minimum records of the 7-float family; only the last code listed
                            // reads the extra field.
                            if (codeNum == 2717909037)
                            {
                                fsr_pqd.Read(byte4, 0, 4);
                            }
                            for (int i = 0; i < 4; i++)
                            {
                                if (frm_pqa2Folder.bChlExitOfPower[i])
                                {
                                    fsr_pqd.Read(byte4, 0, 4);
                                    chlData = BitConverter.ToSingle(byte4, 0);
                                    if (i == 0 && chlData < minP_A) { minP_A = chlData; }
                                    else if (i == 1 && chlData < minP_B) { minP_B = chlData; }
                                    else if (i == 2 && chlData < minP_C) { minP_C = chlData; }
                                    else if (i == 3 && chlData < minP_T) { minP_T = chlData; }
                                    fsr_pqd.Read(byte4, 0, 4);
                                    chlData = BitConverter.ToSingle(byte4, 0);
                                    if (i == 0 && chlData < minS_A) { minS_A = chlData; }
                                    else if (i == 1 && chlData < minS_B) { minS_B = chlData; }
                                    else if (i == 2 && chlData < minS_C) { minS_C = chlData; }
                                    else if (i == 3 && chlData < minS_T) { minS_T = chlData; }
                                    fsr_pqd.Read(byte4, 0, 4);
                                    chlData = BitConverter.ToSingle(byte4, 0);
                                    if (i == 0 && chlData < minQ_A) { minQ_A = chlData; }
                                    else if (i == 1 && chlData < minQ_B) { minQ_B = chlData; }
                                    else if (i == 2 && chlData < minQ_C) { minQ_C = chlData; }
                                    else if (i == 3 && chlData < minQ_T) { minQ_T = chlData; }
                                    // As in the other 7-float branches, PF is the value left by
                                    // the second of these two reads.
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                    chlData = BitConverter.ToSingle(byte4, 0);
                                    if (i == 0 && chlData < minPF_A) { minPF_A = chlData; }
                                    else if (i == 1 && chlData < minPF_B) { minPF_B = chlData; }
                                    else if (i == 2 && chlData < minPF_C) { minPF_C = chlData; }
                                    else if (i == 3 && chlData < minPF_T) { minPF_T = chlData; }
                                    fsr_pqd.Read(byte4, 0, 4);
                                    fsr_pqd.Read(byte4, 0, 4);
                                }
                            }
                        }
                    }
                    #region 电压频率
                    // A 5 ms pause on the worker thread before the first progress update.
                    System.Threading.Thread.Sleep(5);
                    // This local shares its name with the field it copies. Inside this block,
                    // myHandle means the local.
                    funHandle myHandle = this.myHandle;
                    // Invoke blocks this worker thread until the UI thread has handled the
                    // progress value.
                    this.Invoke(myHandle, 30);

                    // Slots used by the sections below: [0] maximum, [1] average, [2] minimum, [3]
                    // P95, [4] limit, [5] and [6] counts, [7] status, [8] in-limit ratio. The
                    // array is shared, so a slot keeps its last value until overwritten.
                    string[] maxminAveP95 = new string[9];

                    // The template must contain a sheet with exactly this name. First() throws
                    // InvalidOperationException if it does not.
                    Sp1 = xlPackage.WorkbookPart.Workbook.GetFirstChild<Sheets>().Elements<Sheet>().Where(s => s.Name == "3.2.2.1 电压频率");
                    // The cast assumes the sheet's relationship points at a worksheet part. A
                    // chartsheet with the same name would make it throw InvalidCastException.
                    worksheetPart = (WorksheetPart)xlPackage.WorkbookPart.GetPartById(Sp1.First().Id);

                    // Every sheet starts with the same header block: location, date, line, nominal
                    // voltage, PT, CT and the four capacities, placed in the template's own cells.
                    // Text is written with the last argument 2 and figures with 1 throughout.
                    WriteExcel(worksheetPart, "C", 4, strLocation, 2);
                    WriteExcel(worksheetPart, "I", 4, strDate, 2);
                    WriteExcel(worksheetPart, "C", 5, strLine, 2);
                    WriteExcel(worksheetPart, "C", 6, NominalVoltage.ToString() + " V", 2);
                    WriteExcel(worksheetPart, "I", 6, strPT, 2);
                    WriteExcel(worksheetPart, "M", 6, strCT, 2);
                    // benchmarkCapacity comes from the voltage bands at the top. The other three
                    // capacities are fields that this method does not set.
                    WriteExcel(worksheetPart, "C", 7, benchmarkCapacity.ToString() + " MVA", 2);
                    WriteExcel(worksheetPart, "I", 7, minCapacity.ToString() + " MVA", 2);
                    WriteExcel(worksheetPart, "C", 8, userCapacity.ToString() + " MVA", 2);
                    WriteExcel(worksheetPart, "I", 8, equipmentCapacity.ToString() + " MVA", 2);
                    // The row of the company cell differs from sheet to sheet and follows each
                    // template.
                    WriteExcel(worksheetPart, "K", 15, "测试单位：" + strCompany, 2);
                    // Row 9 takes strCondition on every sheet, always in column C.
                    WriteExcel(worksheetPart, "C", 9, strCondition, 2);
                    // Count_90 and Count_1 are reused as the sample count and the out-of-range
                    // count for whichever list is being handled.
                    Count_90 = VA_Freq_90.Count;
                    // With no timeFeq records, rows 12 and 13 and the status are left as the
                    // template has them, and only the header is written.
                    if (Count_90 > 0)
                    {
                        // Sorted in place before Average and before the sorted list goes to
                        // Percentiles.
                        VA_Freq_90.Sort();
                        // Enumerable.Average over float values returns a float and throws
                        // InvalidOperationException on an empty list, which the Count_90 > 0 guard
                        // prevents.
                        float ave = VA_Freq_90.Average();
                        // The third argument is the list's own count. Every P95 in this method is
                        // computed with the same call shape, on a list sorted just before.
                        float P95 = Percentiles(0.95f, VA_Freq_90, Count_90);
                        // C12 and E12 come from the residual and maxAmpe extremes rather than from
                        // VA_Freq_90, so they are not bounded by the list's own values.
                        WriteExcel(worksheetPart, "C", 12, maxV_Freq_90_A.ToString("F3"), 1);
                        WriteExcel(worksheetPart, "E", 12, minV_Freq_90_A.ToString("F3"), 1);
                        WriteExcel(worksheetPart, "G", 12, ave.ToString("F3"), 1);
                        WriteExcel(worksheetPart, "I", 12, P95.ToString("F3"), 1);



                        // Differences from nominalFreq, using the same four figures as row 12.
                        WriteExcel(worksheetPart, "C", 13, (maxV_Freq_90_A - nominalFreq).ToString("F3"), 1);
                        // Row 13 can be negative. For example, a minimum of 49.900 with
                        // nominalFreq 50 prints -0.100.
                        WriteExcel(worksheetPart, "E", 13, (minV_Freq_90_A - nominalFreq).ToString("F3"), 1);
                        WriteExcel(worksheetPart, "G", 13, (ave - nominalFreq).ToString("F3"), 1);
                        // Lower-case f3 and upper-case F3 give the same fixed-point text with
                        // three decimals.
                        WriteExcel(worksheetPart, "I", 13, (P95 - nominalFreq).ToString("f3"), 1);
                        // Pass when the 95th percentile is within 0.2 of nominalFreq. For example,
                        // with nominal 50, a P95 of 50.15 is 0.15 away and passes; 49.75 is 0.25
                        // away and fails. This check uses the unrounded float.
                        if (Math.Abs(P95 - nominalFreq) <= 0.2)
                        {
                            // Only M12 carries the status, written as text with the last argument
                            // 2.
                            WriteExcel(worksheetPart, "M", 12, "通过", 2);
                        }
                        else
                        {
                            WriteExcel(worksheetPart, "M", 12, "不通过", 2);
                        }

                    }
                    // Save writes this sheet's tree back into its part before worksheetPart is
                    // pointed at the next sheet.
                    worksheetPart.Worksheet.Save();

                    #endregion                    
                    #region 电压频率
                    // Looked up by exact name again. Each section fetches its own sheet, so the
                    // order of sheets inside the template does not matter.
                    Sp1 = xlPackage.WorkbookPart.Workbook.GetFirstChild<Sheets>().Elements<Sheet>().Where(s => s.Name == "3.2.2.2 电压频率");
                    worksheetPart = (WorksheetPart)xlPackage.WorkbookPart.GetPartById(Sp1.First().Id);

                    WriteExcel(worksheetPart, "C", 4, strLocation, 2);
                    WriteExcel(worksheetPart, "I", 4, strDate, 2);
                    WriteExcel(worksheetPart, "C", 5, strLine, 2);
                    WriteExcel(worksheetPart, "C", 6, NominalVoltage.ToString() + " V", 2);
                    WriteExcel(worksheetPart, "I", 6, strPT, 2);
                    WriteExcel(worksheetPart, "M", 6, strCT, 2);
                    WriteExcel(worksheetPart, "C", 7, benchmarkCapacity.ToString() + " MVA", 2);
                    WriteExcel(worksheetPart, "I", 7, minCapacity.ToString() + " MVA", 2);
                    WriteExcel(worksheetPart, "C", 8, userCapacity.ToString() + " MVA", 2);
                    WriteExcel(worksheetPart, "I", 8, equipmentCapacity.ToString() + " MVA", 2);
                    WriteExcel(worksheetPart, "K", 16, "测试单位：" + strCompany, 2);
                    WriteExcel(worksheetPart, "C", 9, strCondition, 2);
                    // VAB_Freq_87 gives the sample count here. When no VA90/VB90 record was read,
                    // this sheet gets only its header.
                    Count_90 = VAB_Freq_87.Count;
                    if (Count_90 > 0)
                    {
                        // Sorted in place before the average and the percentile calls.
                        VAB_Freq_87.Sort();
                        // Max and min come from the separate extreme records; average and P95 come
                        // from the VAB_Freq_87 list.
                        maxminAveP95[0] = maxF_Freq_87_A.ToString("f3");
                        // The average and P95 use list samples only, while slots [0] and [2] hold
                        // the separate extremes. The max and min columns can therefore show values
                        // that no list sample reached.
                        maxminAveP95[1] = VAB_Freq_87.Average().ToString("f3");
                        maxminAveP95[2] = minF_Freq_87_A.ToString("f3");
                        maxminAveP95[3] = Percentiles(0.95f, VAB_Freq_87, Count_90).ToString("f3");
                        // "2/4" labels the two limits tested below.
                        maxminAveP95[4] = "2/4";
                        maxminAveP95[5] = Count_90.ToString();
                        Count_1 = 0;
                        for (int i = 0; i < Count_90; i++)
                        {
                            if (VAB_Freq_87[i] < 0 && VAB_Freq_87[i] > 2)
                            {
                                Count_1++;
                            }
                        }
                        maxminAveP95[6] = Count_1.ToString();
                        // Pass needs P95 ≤ 2 and a maximum ≤ 4. For example, a P95 of 1.8 with a
                        // maximum of 4.2 fails.
                        if (Percentiles(0.95f, VAB_Freq_87, Count_90) <= 2 && maxF_Freq_87_A <= 4)
                        {
                            maxminAveP95[7] = "通过";
                        }
                        else
                        {
                            maxminAveP95[7] = "不通过";
                        }

                        // The columns run maximum, minimum, average, P95, so slot [2] is written
                        // before slot [1]. The same column order holds on the other sheets.
                        WriteExcel(worksheetPart, "C", 12, maxminAveP95[0], 1);
                        WriteExcel(worksheetPart, "E", 12, maxminAveP95[2], 1);
                        WriteExcel(worksheetPart, "G", 12, maxminAveP95[1], 1);
                        WriteExcel(worksheetPart, "I", 12, maxminAveP95[3], 1);
                        WriteExcel(worksheetPart, "M", 12, maxminAveP95[7], 2);

                    }
                    worksheetPart.Worksheet.Save();

                    #endregion
                    #region 电压频率
                    Sp1 = xlPackage.WorkbookPart.Workbook.GetFirstChild<Sheets>().Elements<Sheet>().Where(s => s.Name == "3.2.2.3 电压频率");
                    worksheetPart = (WorksheetPart)xlPackage.WorkbookPart.GetPartById(Sp1.First().Id);

                    WriteExcel(worksheetPart, "C", 4, strLocation, 2);
                    WriteExcel(worksheetPart, "I", 4, strDate, 2);
                    WriteExcel(worksheetPart, "C", 5, strLine, 2);
                    WriteExcel(worksheetPart, "C", 6, NominalVoltage.ToString() + " V", 2);
                    WriteExcel(worksheetPart, "I", 6, strPT, 2);
                    WriteExcel(worksheetPart, "M", 6, strCT, 2);
                    WriteExcel(worksheetPart, "C", 7, benchmarkCapacity.ToString() + " MVA", 2);
                    WriteExcel(worksheetPart, "I", 7, minCapacity.ToString() + " MVA", 2);
                    WriteExcel(worksheetPart, "C", 8, userCapacity.ToString() + " MVA", 2);
                    WriteExcel(worksheetPart, "I", 8, equipmentCapacity.ToString() + " MVA", 2);
                    WriteExcel(worksheetPart, "K", 19, "测试单位：" + strCompany, 2);
                    WriteExcel(worksheetPart, "C", 9, strCondition, 2);
                    // Rows 12–17 take VCA_Freq_87, IA_Freq_87, IB_Freq_87, IC_Freq_87, VAB_Freq_1
                    // and VBC_Freq_1 in that order. Each row's max and min come from its own list.
                    Count_90 = VCA_Freq_87.Count;
                    if (Count_90 > 0)
                    {
                        VCA_Freq_87.Sort();
                        // After Sort, Max and Min equal the last and first entries; here they are
                        // computed again by enumeration.
                        maxminAveP95[0] = VCA_Freq_87.Max().ToString("f3");
                        maxminAveP95[1] = VCA_Freq_87.Average().ToString("f3");
                        maxminAveP95[2] = VCA_Freq_87.Min().ToString("f3");
                        maxminAveP95[3] = Percentiles(0.95f, VCA_Freq_87, Count_90).ToString("f3");
                        // The limit is 1 up to and including 110,000 V, and 0.8 above.
                        if (NominalVoltage <= 110000)
                        {
                            // The limit is kept as a string so it can be written to column K and
                            // parsed back for the check.
                            maxminAveP95[4] = "1";
                        }
                        else
                        {
                            maxminAveP95[4] = "0.8";
                        }
                        maxminAveP95[5] = Count_90.ToString();
                        Count_1 = 0;
                        for (int i = 0; i < Count_90; i++)
                        {
                            if (VCA_Freq_87[i] > 1)
                            {
                                Count_1++;
                            }
                        }
                        maxminAveP95[6] = Count_1.ToString();
                        // The check compares the rounded strings, not the floats. A P95 of 1.0004
                        // prints as "1.000" and passes against "1"; 1.0006 prints as "1.001" and
                        // fails. The same parse-back rule is used for every limit check in this
                        // method.
                        if (float.Parse(maxminAveP95[3]) <= float.Parse(maxminAveP95[4]))
                        {
                            maxminAveP95[7] = "通过";
                        }
                        else
                        {
                            maxminAveP95[7] = "不通过";
                        }
                        // Row 12 layout: C maximum, E minimum, G average, I P95, K limit, M
                        // status. The following rows use the same columns.
                        WriteExcel(worksheetPart, "C", 12, maxminAveP95[0], 1);
                        WriteExcel(worksheetPart, "E", 12, maxminAveP95[2], 1);
                        WriteExcel(worksheetPart, "G", 12, maxminAveP95[1], 1);
                        WriteExcel(worksheetPart, "I", 12, maxminAveP95[3], 1);
                        WriteExcel(worksheetPart, "K", 12, maxminAveP95[4], 1);
                        WriteExcel(worksheetPart, "M", 12, maxminAveP95[7], 2);

                    }
                    // Each of the six rows repeats the same steps with its own list. A row whose
                    // list is empty is left as the template has it.
                    Count_90 = IA_Freq_87.Count;
                    if (Count_90 > 0)
                    {
                        IA_Freq_87.Sort();
                        maxminAveP95[0] = IA_Freq_87.Max().ToString("f3");
                        maxminAveP95[1] = IA_Freq_87.Average().ToString("f3");
                        maxminAveP95[2] = IA_Freq_87.Min().ToString("f3");
                        maxminAveP95[3] = Percentiles(0.95f, IA_Freq_87, Count_90).ToString("f3");
                        if (NominalVoltage <= 110000)
                        {
                            maxminAveP95[4] = "1";
                        }
                        else
                        {
                            maxminAveP95[4] = "0.8";
                        }
                        maxminAveP95[5] = Count_90.ToString();
                        Count_1 = 0;
                        for (int i = 0; i < Count_90; i++)
                        {
                            if (IA_Freq_87[i] > 1)
                            {
                                Count_1++;
                            }
                        }
                        maxminAveP95[6] = Count_1.ToString();
                        if (float.Parse(maxminAveP95[3]) <= float.Parse(maxminAveP95[4]))
                        {
                            maxminAveP95[7] = "通过";
                        }
                        else
                        {
                            maxminAveP95[7] = "不通过";
                        }
                        WriteExcel(worksheetPart, "C", 13, maxminAveP95[0], 1);
                        WriteExcel(worksheetPart, "E", 13, maxminAveP95[2], 1);
                        WriteExcel(worksheetPart, "G", 13, maxminAveP95[1], 1);
                        WriteExcel(worksheetPart, "I", 13, maxminAveP95[3], 1);
                        WriteExcel(worksheetPart, "K", 13, maxminAveP95[4], 1);
                        WriteExcel(worksheetPart, "M", 13, maxminAveP95[7], 2);
                    }
                    // Row 14 takes IB_Freq_87 with the same limit rule.
                    Count_90 = IB_Freq_87.Count;
                    if (Count_90 > 0)
                    {
                        IB_Freq_87.Sort();
                        maxminAveP95[0] = IB_Freq_87.Max().ToString("f3");
                        maxminAveP95[1] = IB_Freq_87.Average().ToString("f3");
                        maxminAveP95[2] = IB_Freq_87.Min().ToString("f3");
                        maxminAveP95[3] = Percentiles(0.95f, IB_Freq_87, Count_90).ToString("f3");
                        if (NominalVoltage <= 110000)
                        {
                            maxminAveP95[4] = "1";
                        }
                        else
                        {
                            maxminAveP95[4] = "0.8";
                        }
                        maxminAveP95[5] = Count_90.ToString();
                        Count_1 = 0;
                        for (int i = 0; i < Count_90; i++)
                        {
                            if (IB_Freq_87[i] > 1)
                            {
                                Count_1++;
                            }
                        }
                        maxminAveP95[6] = Count_1.ToString();
                        if (float.Parse(maxminAveP95[3]) <= float.Parse(maxminAveP95[4]))
                        {
                            maxminAveP95[7] = "通过";
                        }
                        else
                        {
                            maxminAveP95[7] = "不通过";
                        }
                        WriteExcel(worksheetPart, "C", 14, maxminAveP95[0], 1);
                        WriteExcel(worksheetPart, "E", 14, maxminAveP95[2], 1);
                        WriteExcel(worksheetPart, "G", 14, maxminAveP95[1], 1);
                        WriteExcel(worksheetPart, "I", 14, maxminAveP95[3], 1);
                        WriteExcel(worksheetPart, "K", 14, maxminAveP95[4], 1);
                        WriteExcel(worksheetPart, "M", 14, maxminAveP95[7], 2);
                    }
                    // Row 15 takes IC_Freq_87. This block sets neither slot [5] nor slot [6].
                    Count_90 = IC_Freq_87.Count;
                    if (Count_90 > 0)
                    {
                        IC_Freq_87.Sort();
                        maxminAveP95[0] = IC_Freq_87.Max().ToString("f3");
                        maxminAveP95[1] = IC_Freq_87.Average().ToString("f3");
                        maxminAveP95[2] = IC_Freq_87.Min().ToString("f3");
                        maxminAveP95[3] = Percentiles(0.95f, IC_Freq_87, Count_90).ToString("f3");
                        if (NominalVoltage <= 110000)
                        {
                            maxminAveP95[4] = "1";
                        }
                        else
                        {
                            maxminAveP95[4] = "0.8";
                        }
                        // maxminAveP95 is shared across the blocks, so any slot not set here keeps
                        // the value from the block above.
                        if (float.Parse(maxminAveP95[3]) <= float.Parse(maxminAveP95[4]))
                        {
                            maxminAveP95[7] = "通过";
                        }
                        else
                        {
                            maxminAveP95[7] = "不通过";
                        }

                        WriteExcel(worksheetPart, "C", 15, maxminAveP95[0], 1);
                        WriteExcel(worksheetPart, "E", 15, maxminAveP95[2], 1);
                        WriteExcel(worksheetPart, "G", 15, maxminAveP95[1], 1);
                        WriteExcel(worksheetPart, "I", 15, maxminAveP95[3], 1);
                        WriteExcel(worksheetPart, "K", 15, maxminAveP95[4], 1);
                        WriteExcel(worksheetPart, "M", 15, maxminAveP95[7], 2);
                    }
                    // Row 16 takes VAB_Freq_1.
                    Count_90 = VAB_Freq_1.Count;
                    if (Count_90 > 0)
                    {

                        VAB_Freq_1.Sort();
                        maxminAveP95[0] = VAB_Freq_1.Max().ToString("f3");
                        maxminAveP95[1] = VAB_Freq_1.Average().ToString("f3");
                        maxminAveP95[2] = VAB_Freq_1.Min().ToString("f3");
                        maxminAveP95[3] = Percentiles(0.95f, VAB_Freq_1, Count_90).ToString("f3");
                        if (NominalVoltage <= 110000)
                        {
                            maxminAveP95[4] = "1";
                        }
                        else
                        {
                            maxminAveP95[4] = "0.8";
                        }
                        Count_1 = 0;

                        if (float.Parse(maxminAveP95[3]) <= float.Parse(maxminAveP95[4]))
                        {
                            maxminAveP95[7] = "通过";
                        }
                        else
                        {
                            maxminAveP95[7] = "不通过";
                        }

                        WriteExcel(worksheetPart, "C", 16, maxminAveP95[0], 1);
                        WriteExcel(worksheetPart, "E", 16, maxminAveP95[2], 1);
                        WriteExcel(worksheetPart, "G", 16, maxminAveP95[1], 1);
                        WriteExcel(worksheetPart, "I", 16, maxminAveP95[3], 1);
                        WriteExcel(worksheetPart, "K", 16, maxminAveP95[4], 1);
                        WriteExcel(worksheetPart, "M", 16, maxminAveP95[7], 2);
                    }
                    // Row 17 takes VBC_Freq_1, the last row of this sheet.
                    Count_90 = VBC_Freq_1.Count;
                    if (Count_90 > 0)
                    {

                        VBC_Freq_1.Sort();
                        maxminAveP95[0] = VBC_Freq_1.Max().ToString("f3");
                        maxminAveP95[1] = VBC_Freq_1.Average().ToString("f3");
                        maxminAveP95[2] = VBC_Freq_1.Min().ToString("f3");
                        maxminAveP95[3] = Percentiles(0.95f, VBC_Freq_1, Count_90).ToString("f3");
                        if (NominalVoltage <= 110000)
                        {
                            maxminAveP95[4] = "1";
                        }
                        else
                        {
                            maxminAveP95[4] = "0.8";
                        }
                        maxminAveP95[5] = Count_90.ToString();

                        maxminAveP95[6] = Count_1.ToString();
                        if (float.Parse(maxminAveP95[3]) <= float.Parse(maxminAveP95[4]))
                        {
                            maxminAveP95[7] = "通过";
                        }
                        else
                        {
                            maxminAveP95[7] = "不通过";
                        }

                        WriteExcel(worksheetPart, "C", 17, maxminAveP95[0], 1);
                        WriteExcel(worksheetPart, "E", 17, maxminAveP95[2], 1);
                        WriteExcel(worksheetPart, "G", 17, maxminAveP95[1], 1);
                        WriteExcel(worksheetPart, "I", 17, maxminAveP95[3], 1);
                        WriteExcel(worksheetPart, "K", 17, maxminAveP95[4], 1);
                        WriteExcel(worksheetPart, "M", 17, maxminAveP95[7], 2);
                    }
                    // One Save covers all six rows written to sheet 3.2.2.3.
                    worksheetPart.Worksheet.Save();
                    #endregion
                    #region 电压变动
                    // This sheet gets the phase summaries of float 10 from the time-data records.
                    Sp1 = xlPackage.WorkbookPart.Workbook.GetFirstChild<Sheets>().Elements<Sheet>().Where(s => s.Name == "收集表1-电压变动和闪变");
                    worksheetPart = (WorksheetPart)xlPackage.WorkbookPart.GetPartById(Sp1.First().Id);

                    WriteExcel(worksheetPart, "C", 4, strLocation, 2);
                    // The right-hand header cells on this sheet are in column K, and the CT text
                    // is in P.
                    WriteExcel(worksheetPart, "K", 4, strDate, 2);
                    WriteExcel(worksheetPart, "C", 5, strLine, 2);
                    WriteExcel(worksheetPart, "C", 6, NominalVoltage.ToString() + " V", 2);
                    WriteExcel(worksheetPart, "K", 6, strPT, 2);
                    WriteExcel(worksheetPart, "P", 6, strCT, 2);
                    WriteExcel(worksheetPart, "C", 7, benchmarkCapacity.ToString() + " MVA", 2);
                    WriteExcel(worksheetPart, "K", 7, minCapacity.ToString() + " MVA", 2);
                    WriteExcel(worksheetPart, "C", 8, userCapacity.ToString() + " MVA", 2);
                    WriteExcel(worksheetPart, "K", 8, equipmentCapacity.ToString() + " MVA", 2);
                    WriteExcel(worksheetPart, "N", 39, "测试单位：" + strCompany, 2);
                    WriteExcel(worksheetPart, "C", 9, strCondition, 2);
                    // Phase A uses columns C–F, B uses H–K and C uses M–P. Average and P95 come
                    // from timeFeq; max and min come from the transient extremes at the same float
                    // position.
                    Count_90 = timeFeqA.Count;
                    if (Count_90 > 0)
                    {
                        // timeFeqA is sorted for the percentile call; the average does not need
                        // the sort.
                        timeFeqA.Sort();
                        maxminAveP95[0] = maxV_Trans_780_A.ToString("f3");
                        maxminAveP95[1] = timeFeqA.Average().ToString("f3");
                        maxminAveP95[2] = minV_Trans_780_A.ToString("f3");
                        maxminAveP95[3] = Percentiles(0.95f, timeFeqA, Count_90).ToString("f3");
                        // Phase A writes row 13 as C maximum, D minimum, E average, F P95.
                        WriteExcel(worksheetPart, "C", 13, maxminAveP95[0], 1);
                        WriteExcel(worksheetPart, "D", 13, maxminAveP95[2], 1);
                        WriteExcel(worksheetPart, "E", 13, maxminAveP95[1], 1);
                        WriteExcel(worksheetPart, "F", 13, maxminAveP95[3], 1);
                    }
                    // Phase B mirrors phase A in columns H–K. Its extremes come from channel 1 of
                    // the transient records.
                    Count_90 = timeFeqB.Count;
                    if (Count_90 > 0)
                    {
                        timeFeqB.Sort();
                        maxminAveP95[0] = maxV_Trans_780_B.ToString("f3");
                        maxminAveP95[1] = timeFeqB.Average().ToString("f3");
                        maxminAveP95[2] = minV_Trans_780_B.ToString("f3");
                        maxminAveP95[3] = Percentiles(0.95f, timeFeqB, Count_90).ToString("f3");
                        WriteExcel(worksheetPart, "H", 13, maxminAveP95[0], 1);
                        WriteExcel(worksheetPart, "I", 13, maxminAveP95[2], 1);
                        WriteExcel(worksheetPart, "J", 13, maxminAveP95[1], 1);
                        WriteExcel(worksheetPart, "K", 13, maxminAveP95[3], 1);
                    }
                    // Phase C fills M–P in the same order.
                    Count_90 = timeFeqC.Count;
                    if (Count_90 > 0)
                    {
                        timeFeqC.Sort();
                        maxminAveP95[0] = maxV_Trans_780_C.ToString("f3");
                        maxminAveP95[1] = timeFeqC.Average().ToString("f3");
                        maxminAveP95[2] = minV_Trans_780_C.ToString("f3");
                        maxminAveP95[3] = Percentiles(0.95f, timeFeqC, Count_90).ToString("f3");
                        WriteExcel(worksheetPart, "M", 13, maxminAveP95[0], 1);
                        WriteExcel(worksheetPart, "N", 13, maxminAveP95[2], 1);
                        WriteExcel(worksheetPart, "O", 13, maxminAveP95[1], 1);
                        WriteExcel(worksheetPart, "P", 13, maxminAveP95[3], 1);
                    }
                    worksheetPart.Worksheet.Save();

                    #endregion
                    #region 电压偏差
                    // Deviation sheet: raw volts in row 13, then signed percentages split by sign
                    // across two rows, a status cell and an in-limit ratio for each phase.
                    Sp1 = xlPackage.WorkbookPart.Workbook.GetFirstChild<Sheets>().Elements<Sheet>().Where(s => s.Name == "收集表2-电压偏差");
                    worksheetPart = (WorksheetPart)xlPackage.WorkbookPart.GetPartById(Sp1.First().Id);

                    WriteExcel(worksheetPart, "C", 4, strLocation, 2);
                    WriteExcel(worksheetPart, "I", 4, strDate, 2);
                    WriteExcel(worksheetPart, "C", 5, strLine, 2);
                    WriteExcel(worksheetPart, "C", 6, NominalVoltage.ToString() + " V", 2);
                    WriteExcel(worksheetPart, "I", 6, strPT, 2);
                    WriteExcel(worksheetPart, "M", 6, strCT, 2);
                    WriteExcel(worksheetPart, "C", 7, benchmarkCapacity.ToString() + " MVA", 2);
                    WriteExcel(worksheetPart, "I", 7, minCapacity.ToString() + " MVA", 2);
                    WriteExcel(worksheetPart, "C", 8, userCapacity.ToString() + " MVA", 2);
                    WriteExcel(worksheetPart, "I", 8, equipmentCapacity.ToString() + " MVA", 2);
                    WriteExcel(worksheetPart, "K", 21, "测试单位：" + strCompany, 2);
                    WriteExcel(worksheetPart, "C", 9, strCondition, 2);
                    // All three phase sections key on their *_Trans_780 list. An empty list leaves
                    // that phase's cells untouched.
                    Count_90 = VA_Trans_780.Count;
                    if (Count_90 > 0)
                    {
                        // Percent deviation is (V − Un) / Un × 100. For example, Un = 220 and
                        // maxVolt 235.4 give 7.000.
                        maxminAveP95[0] = ((maxVolt_A - NominalVoltage) / NominalVoltage * 100).ToString("f3");
                        // For example, an average of 224.4 with NominalVoltage 220 gives (4.4 /
                        // 220) × 100 = 2.000.
                        maxminAveP95[1] = ((VA_Trans_780.Average() - NominalVoltage) / NominalVoltage * 100).ToString("f3");
                        maxminAveP95[2] = ((minVolt_A - NominalVoltage) / NominalVoltage * 100).ToString("f3");
                        maxminAveP95[5] = Count_90.ToString();
                        Count_1 = 0;
                        for (int i = 0; i < Count_90; i++)
                        {
                            // residualA holds the deviation of each sample in percent, one entry
                            // per value in VA_Trans_780.
                            residualA.Add((VA_Trans_780[i] - NominalVoltage) / NominalVoltage * 100);
                        }

                        // The bands are 0 < Un ≤ 250, 250 < Un < 34,000 and Un ≥ 34,000. If Un is
                        // 0 or less, no band matches, and [7] and [8] keep whatever they held
                        // before.
                        if (NominalVoltage > 0 && NominalVoltage <= 250)
                        {
                            // bSinglephase is a field. It matters only in this lowest band.
                            if (bSinglephase)
                            {
                                // Single-phase supply at or below 250 V allows +7 / −10. The label
                                // goes into both O14 and O16, so it appears in whichever row
                                // layout bShow12 picks.
                                WriteExcel(worksheetPart, "O", 14, "7/-10", 2);
                                WriteExcel(worksheetPart, "O", 16, "7/-10", 2);
                                for (int i = 0; i < Count_90; i++)
                                {
                                    // The tests are strict, so a deviation of exactly +7 or −10
                                    // stays inside the limits.
                                    if (residualA[i] > 7 || residualA[i] < -10)
                                    {
                                        Count_1 = Count_1 + 1;
                                    }
                                }
                            }
                            else
                            {
                                WriteExcel(worksheetPart, "O", 14, "7/-7", 2);
                                WriteExcel(worksheetPart, "O", 16, "7/-7", 2);
                                for (int i = 0; i < Count_90; i++)
                                {
                                    // This band is symmetric: +7 and −7 themselves count as
                                    // inside.
                                    if (residualA[i] > 7 || residualA[i] < -7)
                                    {
                                        Count_1 = Count_1 + 1;
                                    }
                                }
                            }
                            // The share of samples within the limits, as a percentage. For
                            // example, 1,000 samples with 3 outside gives 99.700, which fails.
                            // Pass requires the parsed string to equal exactly 100, and rounding
                            // to three places happens first. With 300,000 samples and one outside,
                            // the ratio is 99.99967, which prints as 100.000 and passes.
                            maxminAveP95[8] = (((float)(Count_90 - Count_1)) / Count_90 * 100).ToString("f3");
                            if (float.Parse(maxminAveP95[8]) == 100)
                            {
                                maxminAveP95[7] = "通过";
                            }
                            else
                            {
                                maxminAveP95[7] = "不通过";
                            }
                        }
                        else if (NominalVoltage > 250 && NominalVoltage < 34000)
                        {

                            // Between 250 V and 34,000 V the band is ±7 whatever bSinglephase
                            // says. For example, with Un 10,000 a sample of 10,750 gives +7.5 and
                            // counts as outside.
                            WriteExcel(worksheetPart, "O", 14, "7/-7", 2);
                            WriteExcel(worksheetPart, "O", 16, "7/-7", 2);
                            for (int i = 0; i < Count_90; i++)
                            {
                                if (residualA[i] > 7 || residualA[i] < -7)
                                {
                                    Count_1 = Count_1 + 1;
                                }
                            }
                            // Same ratio rule as the lowest band: only exactly 100.000 after
                            // rounding passes.
                            maxminAveP95[8] = (((float)(Count_90 - Count_1)) / Count_90 * 100).ToString("f3");
                            if (float.Parse(maxminAveP95[8]) == 100)
                            {
                                maxminAveP95[7] = "通过";
                            }
                            else
                            {
                                maxminAveP95[7] = "不通过";
                            }
                        }
                        else if (NominalVoltage >= 34000)
                        {
                            // The limit label here is the combined width 10, written to both O14
                            // and O16 as in the other bands.
                            WriteExcel(worksheetPart, "O", 14, "10", 2);
                            WriteExcel(worksheetPart, "O", 16, "10", 2);
                            // At 34,000 V and above, the largest rise plus the largest drop must
                            // not exceed 10 (percent). For example, +6 and −5 give 11 and fail; +6
                            // and −3 give 9 and pass. A deviation of exactly 0 goes to the drop
                            // side but adds nothing.
                            float up = 0f, down = 0f;
                            for (int i = 0; i < Count_90; i++)
                            {
                                if (residualA[i] > 0)
                                {
                                    up = Math.Max(up, residualA[i]);
                                }
                                else
                                {
                                    down = Math.Max(down, Math.Abs(residualA[i]));
                                }
                            }
                            // Count_1 is not incremented in this band, so whenever samples exist
                            // this ratio comes out as 100.000.
                            maxminAveP95[8] = (((float)(Count_90 - Count_1)) / Count_90 * 100).ToString("f3");
                            if (up + down > 10)
                            {
                                maxminAveP95[7] = "不通过";
                            }
                            else
                            {
                                maxminAveP95[7] = "通过";
                            }
                        }


                        // Row 13 holds raw volts; the rows below hold percentages.
                        WriteExcel(worksheetPart, "C", 13, maxVolt_A.ToString("f3"), 1);
                        WriteExcel(worksheetPart, "D", 13, minVolt_A.ToString("f3"), 1);
                        // The average is computed again from VA_Trans_780, here in volts rather
                        // than as a percentage.
                        WriteExcel(worksheetPart, "E", 13, VA_Trans_780.Average().ToString("f3"), 1);


                        // bShow12 chooses rows 14/15 or rows 16/17. A non-negative deviation goes
                        // in the first row with "-" in the second; a negative one goes in the
                        // second row. The sign is found by looking for '-' in the formatted
                        // string.
                        if (!bShow12)
                        {
                            // For example, slot [0] holding "-3.250" puts "-" in C14 and -3.250 in
                            // C15, while "2.100" goes to C14 with "-" in C15.
                            if (maxminAveP95[0].Contains('-'))
                            {
                                WriteExcel(worksheetPart, "C", 14, "-", 2);
                                WriteExcel(worksheetPart, "C", 15, maxminAveP95[0], 1);
                            }
                            else
                            {
                                WriteExcel(worksheetPart, "C", 14, maxminAveP95[0], 1);
                                WriteExcel(worksheetPart, "C", 15, "-", 2);
                            }
                            // Slot [2], the minimum, follows the same sign rule in column D.
                            if (maxminAveP95[2].Contains('-'))
                            {
                                WriteExcel(worksheetPart, "D", 14, "-", 2);
                                WriteExcel(worksheetPart, "D", 15, maxminAveP95[2], 1);
                            }
                            else
                            {
                                WriteExcel(worksheetPart, "D", 14, maxminAveP95[2], 1);
                                WriteExcel(worksheetPart, "D", 15, "-", 2);
                            }
                            // Slot [1], the average, follows it in column E.
                            if (maxminAveP95[1].Contains('-'))
                            {
                                WriteExcel(worksheetPart, "E", 14, "-", 2);
                                WriteExcel(worksheetPart, "E", 15, maxminAveP95[1], 1);
                            }
                            else
                            {
                                WriteExcel(worksheetPart, "E", 14, maxminAveP95[1], 1);
                                WriteExcel(worksheetPart, "E", 15, "-", 2);
                            }
                        }
                        else
                        {
                            // The bShow12 layout uses rows 16 and 17 with the same sign rule.
                            if (maxminAveP95[0].Contains('-'))
                            {
                                WriteExcel(worksheetPart, "C", 16, "-", 2);
                                WriteExcel(worksheetPart, "C", 17, maxminAveP95[0], 1);
                            }
                            else
                            {
                                WriteExcel(worksheetPart, "C", 16, maxminAveP95[0], 1);
                                WriteExcel(worksheetPart, "C", 17, "-", 2);
                            }
                            if (maxminAveP95[2].Contains('-'))
                            {
                                WriteExcel(worksheetPart, "D", 16, "-", 2);
                                WriteExcel(worksheetPart, "D", 17, maxminAveP95[2], 1);
                            }
                            else
                            {
                                WriteExcel(worksheetPart, "D", 16, maxminAveP95[2], 1);
                                WriteExcel(worksheetPart, "D", 17, "-", 2);
                            }
                            if (maxminAveP95[1].Contains('-'))
                            {
                                WriteExcel(worksheetPart, "E", 16, "-", 2);
                                WriteExcel(worksheetPart, "E", 17, maxminAveP95[1], 1);
                            }
                            else
                            {
                                WriteExcel(worksheetPart, "E", 16, maxminAveP95[1], 1);
                                WriteExcel(worksheetPart, "E", 17, "-", 2);
                            }
                        }
                        // The pass/fail status goes in row 14 or 16, following the same layout
                        // choice.
                        if (!bShow12)
                        {
                            // Phase A's status goes to column F; phases B and C use J and N.
                            WriteExcel(worksheetPart, "F", 14, maxminAveP95[7], 2);
                        }
                        else
                        {
                            WriteExcel(worksheetPart, "F", 16, maxminAveP95[7], 2);
                        }
                        // The in-limit ratio goes in row 18 or 19.
                        if (!bShow12)
                        {
                            // C18 or C19 receives slot [8], the in-limit percentage.
                            WriteExcel(worksheetPart, "C", 18, maxminAveP95[8], 1);
                        }
                        else
                        {
                            WriteExcel(worksheetPart, "C", 19, maxminAveP95[8], 1);
                        }
                    }
                    // Phase B repeats the phase A steps with its own extremes and columns G–J.
                    Count_90 = VB_Trans_780.Count;
                    if (Count_90 > 0)
                    {
                        // For example, maxVolt_B 10,650 with NominalVoltage 10,000 gives 6.500.
                        maxminAveP95[0] = ((maxVolt_B - NominalVoltage) / NominalVoltage * 100).ToString("f3");
                        maxminAveP95[1] = ((VB_Trans_780.Average() - NominalVoltage) / NominalVoltage * 100).ToString("f3");
                        maxminAveP95[2] = ((minVolt_B - NominalVoltage) / NominalVoltage * 100).ToString("f3");

                        Count_1 = 0;
                        for (int i = 0; i < Count_90; i++)
                        {
                            // residualB is filled here, one entry per VB_Trans_780 sample.
                            residualB.Add((VB_Trans_780[i] - NominalVoltage) / NominalVoltage * 100);
                        }
                        // Phase B uses the same bands as phase A. Its limit label is kept in [4]
                        // and is not written to a cell.
                        if (NominalVoltage > 0 && NominalVoltage <= 250)
                        {
                            // Same single-phase choice as phase A. Here the label is kept in slot
                            // [4] and not written to a cell.
                            if (bSinglephase)
                            {
                                maxminAveP95[4] = "7/-10";
                                for (int i = 0; i < Count_90; i++)
                                {
                                    if (residualB[i] > 7 || residualB[i] < -10)
                                    {
                                        Count_1 = Count_1 + 1;
                                    }
                                }
                            }
                            else
                            {
                                maxminAveP95[4] = "7/-7";
                                for (int i = 0; i < Count_90; i++)
                                {
                                    if (residualB[i] > 7 || residualB[i] < -7)
                                    {
                                        Count_1 = Count_1 + 1;
                                    }
                                }
                            }
                            maxminAveP95[6] = Count_1.ToString();
                            // For example, 500 samples with 2 outside give 99.600 and fail.
                            maxminAveP95[8] = (((float)(Count_90 - Count_1)) / Count_90 * 100).ToString("f3");
                            if (float.Parse(maxminAveP95[8]) == 100)
                            {
                                maxminAveP95[7] = "通过";
                            }
                            else
                            {
                                maxminAveP95[7] = "不通过";
                            }
                        }
                        else if (NominalVoltage > 250 && NominalVoltage < 34000)
                        {
                            // Phase B's middle band, ±7 as for phase A.
                            maxminAveP95[4] = "7/-7";

                            for (int i = 0; i < Count_90; i++)
                            {
                                if (residualB[i] > 7 || residualB[i] < -7)
                                {
                                    Count_1 = Count_1 + 1;
                                }
                            }
                            maxminAveP95[6] = Count_1.ToString();
                            maxminAveP95[8] = (((float)(Count_90 - Count_1)) / Count_90 * 100).ToString("f3");
                            if (float.Parse(maxminAveP95[8]) == 100)
                            {
                                maxminAveP95[7] = "通过";
                            }
                            else
                            {
                                maxminAveP95[7] = "不通过";
                            }
                        }
                        else if (NominalVoltage >= 34000)
                        {
                            // For phase B in this band, samples beyond ±10 are also counted, and
                            // they lower the ratio. Pass or fail still depends only on up + down.
                            maxminAveP95[4] = "10";
                            float up = 0f, down = 0f;
                            for (int i = 0; i < Count_90; i++)
                            {
                                if (residualB[i] > 10 || residualB[i] < -10)
                                {
                                    Count_1 = Count_1 + 1;
                                }
                                if (residualB[i] > 0)
                                {
                                    up = Math.Max(up, residualB[i]);
                                }
                                else
                                {
                                    down = Math.Max(down, Math.Abs(residualB[i]));
                                }
                            }
                            // A sample beyond ±10 also pushes up or down above 10, so whenever
                            // this ratio is below 100 the status is 不通过.
                            maxminAveP95[8] = (((float)(Count_90 - Count_1)) / Count_90 * 100).ToString("f3");
                            if (up + down > 10)
                            {
                                maxminAveP95[7] = "不通过";
                            }
                            else
                            {
                                maxminAveP95[7] = "通过";
                            }
                        }
                        WriteExcel(worksheetPart, "G", 13, maxVolt_B.ToString("f3"), 1);
                        WriteExcel(worksheetPart, "H", 13, minVolt_B.ToString("f3"), 1);
                        WriteExcel(worksheetPart, "I", 13, VB_Trans_780.Average().ToString("f3"), 1);

                        if (!bShow12)
                        {
                            if (maxminAveP95[0].Contains('-'))
                            {
                                WriteExcel(worksheetPart, "G", 14, "-", 2);
                                WriteExcel(worksheetPart, "G", 15, maxminAveP95[0], 1);
                            }
                            else
                            {
                                WriteExcel(worksheetPart, "G", 14, maxminAveP95[0], 1);
                                WriteExcel(worksheetPart, "G", 15, "-", 2);
                            }
                            if (maxminAveP95[2].Contains('-'))
                            {
                                WriteExcel(worksheetPart, "H", 14, "-", 2);
                                WriteExcel(worksheetPart, "H", 15, maxminAveP95[2], 1);
                            }
                            else
                            {
                                WriteExcel(worksheetPart, "H", 14, maxminAveP95[2], 1);
                                WriteExcel(worksheetPart, "H", 15, "-", 2);
                            }
                            if (maxminAveP95[1].Contains('-'))
                            {
                                WriteExcel(worksheetPart, "I", 14, "-", 2);
                                WriteExcel(worksheetPart, "I", 15, maxminAveP95[1], 1);
                            }
                            else
                            {
                                WriteExcel(worksheetPart, "I", 14, maxminAveP95[1], 1);
                                WriteExcel(worksheetPart, "I", 15, "-", 2);
                            }
                        }
                        else
                        {
                            if (maxminAveP95[0].Contains('-'))
                            {
                                WriteExcel(worksheetPart, "G", 16, "-", 2);
                                WriteExcel(worksheetPart, "G", 17, maxminAveP95[0], 1);
                            }
                            else
                            {
                                WriteExcel(worksheetPart, "G", 16, maxminAveP95[0], 1);
                                WriteExcel(worksheetPart, "G", 17, "-", 2);
                            }
                            if (maxminAveP95[2].Contains('-'))
                            {
                                WriteExcel(worksheetPart, "H", 16, "-", 2);
                                WriteExcel(worksheetPart, "H", 17, maxminAveP95[2], 1);
                            }
                            else
                            {
                                WriteExcel(worksheetPart, "H", 16, maxminAveP95[2], 1);
                                WriteExcel(worksheetPart, "H", 17, "-", 2);
                            }
                            if (maxminAveP95[1].Contains('-'))
                            {
                                WriteExcel(worksheetPart, "I", 16, "-", 2);
                                WriteExcel(worksheetPart, "I", 17, maxminAveP95[1], 1);
                            }
                            else
                            {
                                WriteExcel(worksheetPart, "I", 16, maxminAveP95[1], 1);
                                WriteExcel(worksheetPart, "I", 17, "-", 2);
                            }
                        }
                        if (!bShow12)
                        {
                            // J14 or J16 takes phase B's status.
                            WriteExcel(worksheetPart, "J", 14, maxminAveP95[7], 2);
                        }
                        else
                        {
                            WriteExcel(worksheetPart, "J", 16, maxminAveP95[7], 2);
                        }
                        if (!bShow12)
                        {
                            // G18 or G19 takes phase B's in-limit ratio.
                            WriteExcel(worksheetPart, "G", 18, maxminAveP95[8], 1);
                        }
                        else
                        {
                            WriteExcel(worksheetPart, "G", 19, maxminAveP95[8], 1);
                        }
                    }
                    // Phase C follows the same steps in columns K–N.
                    Count_90 = VC_Trans_780.Count;
                    if (Count_90 > 0)
                    {
                        maxminAveP95[0] = ((maxVolt_C - NominalVoltage) / NominalVoltage * 100).ToString("f3");
                        maxminAveP95[1] = ((VC_Trans_780.Average() - NominalVoltage) / NominalVoltage * 100).ToString("f3");
                        // For example, minVolt_C 9,300 with NominalVoltage 10,000 gives -7.000
                        // here, which lands in the second row of the chosen pair.
                        maxminAveP95[2] = ((minVolt_C - NominalVoltage) / NominalVoltage * 100).ToString("f3");
                        Count_1 = 0;
                        for (int i = 0; i < Count_90; i++)
                        {
                            // residualC holds one percent deviation per VC_Trans_780 sample.
                            residualC.Add((VC_Trans_780[i] - NominalVoltage) / NominalVoltage * 100);
                        }
                        if (NominalVoltage > 0 && NominalVoltage <= 250)
                        {
                            if (bSinglephase)
                            {
                                maxminAveP95[4] = "7/-10";
                                for (int i = 0; i < Count_90; i++)
                                {
                                    if (residualC[i] > 7 || residualC[i] < -10)
                                    {
                                        Count_1 = Count_1 + 1;
                                    }
                                }
                            }
                            else
                            {
                                maxminAveP95[4] = "7/-7";
                                for (int i = 0; i < Count_90; i++)
                                {
                                    if (residualC[i] > 7 || residualC[i] < -7)
                                    {
                                        Count_1 = Count_1 + 1;
                                    }
                                }
                            }
                            maxminAveP95[8] = (((float)(Count_90 - Count_1)) / Count_90 * 100).ToString("f3");
                            if (float.Parse(maxminAveP95[8]) == 100)
                            {
                                maxminAveP95[7] = "通过";
                            }
                            else
                            {
                                maxminAveP95[7] = "不通过";
                            }
                        }
                        else if (NominalVoltage > 250 && NominalVoltage < 34000)
                        {
                            maxminAveP95[4] = "7/-7";

                            for (int i = 0; i < Count_90; i++)
                            {
                                if (residualC[i] > 7 || residualC[i] < -7)
                                {
                                    Count_1 = Count_1 + 1;
                                }
                            }
                            maxminAveP95[8] = (((float)(Count_90 - Count_1)) / Count_90 * 100).ToString("f3");
                            if (float.Parse(maxminAveP95[8]) == 100)
                            {
                                maxminAveP95[7] = "通过";
                            }
                            else
                            {
                                maxminAveP95[7] = "不通过";
                            }
                        }
                        else if (NominalVoltage >= 34000)
                        {
                            maxminAveP95[4] = "10";
                            float up = 0f, down = 0f;

                            // Only up and down are gathered; no sample is counted here.
                            for (int i = 0; i < Count_90; i++)
                            {
                                if (residualC[i] > 0)
                                {
                                    up = Math.Max(up, residualC[i]);
                                }
                                else
                                {
                                    down = Math.Max(down, Math.Abs(residualC[i]));
                                }
                            }
                            // Count_1 stays 0 in this branch, so the ratio is 100.000 whenever
                            // samples exist.
                            maxminAveP95[8] = (((float)(Count_90 - Count_1)) / Count_90 * 100).ToString("f3");
                            if (up + down > 10)
                            {
                                maxminAveP95[7] = "不通过";
                            }
                            else
                            {
                                maxminAveP95[7] = "通过";
                            }
                        }
                        // Row 13 columns K, L and M hold phase C's raw maximum, minimum and
                        // average.
                        WriteExcel(worksheetPart, "K", 13, maxVolt_C.ToString("f3"), 1);
                        WriteExcel(worksheetPart, "L", 13, minVolt_C.ToString("f3"), 1);
                        WriteExcel(worksheetPart, "M", 13, VC_Trans_780.Average().ToString("f3"), 1);


                        if (!bShow12)
                        {
                            if (maxminAveP95[0].Contains('-'))
                            {
                                // Two writes share this line; together they fill K14 and K15.
                                WriteExcel(worksheetPart, "K", 14, "-", 2); WriteExcel(worksheetPart, "K", 15, maxminAveP95[0], 1);
                            }
                            else
                            {
                                WriteExcel(worksheetPart, "K", 14, maxminAveP95[0], 1); WriteExcel(worksheetPart, "K", 15, "-", 2);
                            }
                            if (maxminAveP95[2].Contains('-'))
                            {
                                WriteExcel(worksheetPart, "L", 14, "-", 2);
                                WriteExcel(worksheetPart, "L", 15, maxminAveP95[2], 1);
                            }
                            else
                            {
                                WriteExcel(worksheetPart, "L", 14, maxminAveP95[2], 1);
                                WriteExcel(worksheetPart, "L", 15, "-", 2);
                            }
                            if (maxminAveP95[1].Contains('-'))
                            {
                                WriteExcel(worksheetPart, "M", 14, "-", 2);
                                WriteExcel(worksheetPart, "M", 15, maxminAveP95[1], 1);
                            }
                            else
                            {
                                WriteExcel(worksheetPart, "M", 14, maxminAveP95[1], 1); WriteExcel(worksheetPart, "M", 15, "-", 2);
                            }
                        }
                        else
                        {
                            if (maxminAveP95[0].Contains('-'))
                            {
                                WriteExcel(worksheetPart, "K", 16, "-", 2);
                                WriteExcel(worksheetPart, "K", 17, maxminAveP95[0], 1);
                            }
                            else
                            {
                                WriteExcel(worksheetPart, "K", 16, maxminAveP95[0], 1);
                                WriteExcel(worksheetPart, "K", 17, "-", 2);
                            }
                            if (maxminAveP95[2].Contains('-'))
                            {
                                WriteExcel(worksheetPart, "L", 16, "-", 2);
                                WriteExcel(worksheetPart, "L", 17, maxminAveP95[2], 1);
                            }
                            else
                            {
                                WriteExcel(worksheetPart, "L", 16, maxminAveP95[2], 1);
                                WriteExcel(worksheetPart, "L", 17, "-", 2);
                            }
                            if (maxminAveP95[1].Contains('-'))
                            {
                                WriteExcel(worksheetPart, "M", 16, "-", 2);
                                WriteExcel(worksheetPart, "M", 17, maxminAveP95[1], 1);
                            }
                            else
                            {
                                WriteExcel(worksheetPart, "M", 16, maxminAveP95[1], 1);
                                WriteExcel(worksheetPart, "M", 17, "-", 2);
                            }
                        }
                        if (!bShow12)
                        {
                            // N14 or N16 takes phase C's status.
                            WriteExcel(worksheetPart, "N", 14, maxminAveP95[7], 2);
                        }
                        else
                        {
                            WriteExcel(worksheetPart, "N", 16, maxminAveP95[7], 2);
                        }
                        if (!bShow12)
                        {
                            // K18 or K19 takes phase C's in-limit ratio.
                            WriteExcel(worksheetPart, "K", 18, maxminAveP95[8], 1);
                        }
                        else
                        {
                            WriteExcel(worksheetPart, "K", 19, maxminAveP95[8], 1);
                        }
                    }
                    // One Save covers all three phases of the deviation sheet.
                    worksheetPart.Worksheet.Save();
                    #endregion
                    #region 功率
                    // Power figures go on this sheet: P in row 13, S in 14, Q in 15 and PF in 16.
                    // Columns C–F are phase A, G–J B, K–N C and O–R the total.
                    Sp1 = xlPackage.WorkbookPart.Workbook.GetFirstChild<Sheets>().Elements<Sheet>().Where(s => s.Name == "收集表3-暂时过电压");

                    // A sheet with this name must exist in the template, or First throws.
                    worksheetPart = (WorksheetPart)xlPackage.WorkbookPart.GetPartById(Sp1.First().Id);

                    WriteExcel(worksheetPart, "C", 4, strLocation, 2);
                    // On this sheet the right-hand header cells are in column J, with CT in P.
                    WriteExcel(worksheetPart, "J", 4, strDate, 2);
                    WriteExcel(worksheetPart, "C", 5, strLine, 2);
                    WriteExcel(worksheetPart, "C", 6, NominalVoltage.ToString() + " V", 2);
                    WriteExcel(worksheetPart, "J", 6, strPT, 2);
                    WriteExcel(worksheetPart, "P", 6, strCT, 2);
                    WriteExcel(worksheetPart, "C", 7, benchmarkCapacity.ToString() + " MVA", 2);
                    WriteExcel(worksheetPart, "J", 7, minCapacity.ToString() + " MVA", 2);
                    WriteExcel(worksheetPart, "C", 8, userCapacity.ToString() + " MVA", 2);
                    WriteExcel(worksheetPart, "J", 8, equipmentCapacity.ToString() + " MVA", 2);
                    WriteExcel(worksheetPart, "N", 18, "测试单位：" + strCompany, 2);
                    WriteExcel(worksheetPart, "C", 9, strCondition, 2);
                    // PF is handled first, though it goes in row 16, because it needs no unit
                    // scaling.
                    Count_90 = PF_A.Count;
                    if (Count_90 > 0)
                    {
                        // PF_A is sorted for Percentiles. The max and min come from the maximum
                        // and minimum power records.
                        PF_A.Sort();
                        // Power factor is written without scaling.
                        maxminAveP95[0] = maxPF_A.ToString("f3");
                        maxminAveP95[1] = PF_A.Average().ToString("f3");
                        maxminAveP95[2] = minPF_A.ToString("f3");
                        maxminAveP95[3] = Percentiles(0.95f, PF_A, Count_90).ToString("f3");
                        // Row 16 columns C–F hold phase A's PF: maximum, minimum, average, P95.
                        WriteExcel(worksheetPart, "C", 16, maxminAveP95[0], 1);
                        WriteExcel(worksheetPart, "D", 16, maxminAveP95[2], 1);
                        WriteExcel(worksheetPart, "E", 16, maxminAveP95[1], 1);
                        WriteExcel(worksheetPart, "F", 16, maxminAveP95[3], 1);
                    }
                    Count_90 = PF_B.Count;
                    if (Count_90 > 0)
                    {
                        PF_B.Sort();
                        maxminAveP95[0] = maxPF_B.ToString("f3");
                        maxminAveP95[1] = PF_B.Average().ToString("f3");
                        maxminAveP95[2] = minPF_B.ToString("f3");
                        maxminAveP95[3] = Percentiles(0.95f, PF_B, Count_90).ToString("f3");
                        // Phase B's PF fills G–J.
                        WriteExcel(worksheetPart, "G", 16, maxminAveP95[0], 1);
                        WriteExcel(worksheetPart, "H", 16, maxminAveP95[2], 1);
                        WriteExcel(worksheetPart, "I", 16, maxminAveP95[1], 1);
                        WriteExcel(worksheetPart, "J", 16, maxminAveP95[3], 1);
                    }
                    Count_90 = PF_C.Count;
                    if (Count_90 > 0)
                    {
                        PF_C.Sort();
                        maxminAveP95[0] = maxPF_C.ToString("f3");
                        maxminAveP95[1] = PF_C.Average().ToString("f3");
                        maxminAveP95[2] = minPF_C.ToString("f3");
                        maxminAveP95[3] = Percentiles(0.95f, PF_C, Count_90).ToString("f3");
                        // Phase C's PF fills K–N.
                        WriteExcel(worksheetPart, "K", 16, maxminAveP95[0], 1);
                        WriteExcel(worksheetPart, "L", 16, maxminAveP95[2], 1);
                        WriteExcel(worksheetPart, "M", 16, maxminAveP95[1], 1);
                        WriteExcel(worksheetPart, "N", 16, maxminAveP95[3], 1);
                    }

                    Count_90 = PF_T.Count;
                    if (Count_90 > 0)
                    {
                        PF_T.Sort();
                        maxminAveP95[0] = maxPF_T.ToString("f3");
                        maxminAveP95[1] = PF_T.Average().ToString("f3");
                        maxminAveP95[2] = minPF_T.ToString("f3");
                        maxminAveP95[3] = Percentiles(0.95f, PF_T, Count_90).ToString("f3");
                        // The total PF fills O–R.
                        WriteExcel(worksheetPart, "O", 16, maxminAveP95[0], 1);
                        WriteExcel(worksheetPart, "P", 16, maxminAveP95[2], 1);
                        WriteExcel(worksheetPart, "Q", 16, maxminAveP95[1], 1);
                        WriteExcel(worksheetPart, "R", 16, maxminAveP95[3], 1);
                    }


                    #region

                    // times == 0 means no scale has been chosen yet. The first phase with samples
                    // picks the divisor from the absolute value of its maximum: under 1,000 gives
                    // 1 (W), under 1e6 gives 1,000 (kW), under 1e9 gives 1e6 (MW), and anything
                    // else gives 1e9 (GW). For example, maxP_A = −12,500 gives kW, so the cell
                    // shows −12.500. Every later phase uses the same divisor.
                    int times = 0;
                    string strUnit = "有功功率";
                    Count_90 = P_A.Count;

                    // The unit is chosen here only when P_A has samples. Otherwise the choice
                    // falls to the next phase that has samples.
                    if (Count_90 > 0)
                    {
                        // If no max record was read, maxP_A is still −Infinity. Its absolute value
                        // is +Infinity, so the GW branch is taken.
                        if (Math.Abs(maxP_A) < 1000)
                        {
                            // For example, maxP_A 850 picks W, so the values are written unscaled.
                            times = 1;
                            strUnit = strUnit + "(W)";
                        }
                        else if (Math.Abs(maxP_A) >= 1000 && Math.Abs(maxP_A) < 1000000)
                        {
                            // For example, maxP_A 250,000 gives kW and is written as 250.000.
                            times = 1000;
                            strUnit = strUnit + "(kW)";
                        }
                        else if (Math.Abs(maxP_A) >= 1000000 && Math.Abs(maxP_A) < 1000000000)
                        {
                            // For example, maxP_A 3,200,000 gives MW and is written as 3.200.
                            times = 1000000;
                            strUnit = strUnit + "(MW)";
                        }
                        else if (Math.Abs(maxP_A) >= 1000000000)
                        {
                            // A NaN maximum fails every test in this chain and leaves times at 0,
                            // so the divisions below give Infinity or NaN.
                            times = 1000000000;
                            strUnit = strUnit + "(GW)";
                        }

                        P_A.Sort();
                        // times is an int, so this is float division by the chosen divisor.
                        maxminAveP95[0] = (maxP_A / times).ToString("f3");
                        maxminAveP95[1] = (P_A.Average() / times).ToString("f3");
                        maxminAveP95[2] = (minP_A / times).ToString("f3");
                        maxminAveP95[3] = (Percentiles(0.95f, P_A, Count_90) / times).ToString("f3");
                        // A13 gets the P label with its unit. Later phases rewrite it only when
                        // they pick the divisor themselves.
                        WriteExcel(worksheetPart, "A", 13, strUnit, 2);
                        WriteExcel(worksheetPart, "C", 13, maxminAveP95[0], 1);
                        WriteExcel(worksheetPart, "D", 13, maxminAveP95[2], 1);
                        WriteExcel(worksheetPart, "E", 13, maxminAveP95[1], 1);
                        WriteExcel(worksheetPart, "F", 13, maxminAveP95[3], 1);
                    }

                    // Phase B shares times with phase A, so B's values use A's unit even when B's
                    // own maximum lies in a different range.
                    Count_90 = P_B.Count;
                    if (Count_90 > 0)
                    {
                        // The divisor is picked here only when phase A had no samples. The A13
                        // unit label is then written from this block.
                        if (times == 0)
                        {
                            if (Math.Abs(maxP_B) < 1000)
                            {
                                times = 1;
                                strUnit = strUnit + "(W)";

                            }
                            else if (Math.Abs(maxP_B) >= 1000 && Math.Abs(maxP_B) < 1000000)
                            {
                                times = 1000;
                                strUnit = strUnit + "(kW)";

                            }
                            else if (Math.Abs(maxP_B) >= 1000000 && Math.Abs(maxP_B) < 1000000000)
                            {
                                times = 1000000;
                                strUnit = strUnit + "(MW)";
                            }
                            else if (Math.Abs(maxP_B) >= 1000000000)
                            {
                                times = 1000000000;
                                strUnit = strUnit + "(GW)";
                            }
                            // Written here only on the branch that picked the divisor. When phase
                            // A picked it, A13 already holds the label.
                            WriteExcel(worksheetPart, "A", 13, strUnit, 2);
                        }


                        P_B.Sort();
                        maxminAveP95[0] = (maxP_B / times).ToString("f3");
                        maxminAveP95[1] = (P_B.Average() / times).ToString("f3");
                        maxminAveP95[2] = (minP_B / times).ToString("f3");
                        maxminAveP95[3] = (Percentiles(0.95f, P_B, Count_90) / times).ToString("f3");
                        // Phase B's P fills G–J of row 13.
                        WriteExcel(worksheetPart, "G", 13, maxminAveP95[0], 1);
                        WriteExcel(worksheetPart, "H", 13, maxminAveP95[2], 1);
                        WriteExcel(worksheetPart, "I", 13, maxminAveP95[1], 1);
                        WriteExcel(worksheetPart, "J", 13, maxminAveP95[3], 1);
                    }
                    Count_90 = P_C.Count;
                    if (Count_90 > 0)
                    {
                        if (times == 0)
                        {
                            if (Math.Abs(maxP_C) < 1000)
                            {
                                times = 1;
                                strUnit = strUnit + "(W)";

                            }
                            else if (Math.Abs(maxP_C) >= 1000 && Math.Abs(maxP_C) < 1000000)
                            {
                                times = 1000;
                                strUnit = strUnit + "(kW)";

                            }
                            else if (Math.Abs(maxP_C) >= 1000000 && Math.Abs(maxP_C) < 1000000000)
                            {
                                times = 1000000;
                                strUnit = strUnit + "(MW)";
                            }
                            else if (Math.Abs(maxP_C) >= 1000000000)
                            {
                                times = 1000000000;
                                strUnit = strUnit + "(GW)";
                            }
                            WriteExcel(worksheetPart, "A", 13, strUnit, 2);
                        }


                        P_C.Sort();
                        maxminAveP95[0] = (maxP_C / times).ToString("f3");
                        maxminAveP95[1] = (P_C.Average() / times).ToString("f3");
                        maxminAveP95[2] = (minP_C / times).ToString("f3");
                        maxminAveP95[3] = (Percentiles(0.95f, P_C, Count_90) / times).ToString("f3");
                        // Phase C's P fills K–N.
                        WriteExcel(worksheetPart, "K", 13, maxminAveP95[0], 1);
                        WriteExcel(worksheetPart, "L", 13, maxminAveP95[2], 1);
                        WriteExcel(worksheetPart, "M", 13, maxminAveP95[1], 1);
                        WriteExcel(worksheetPart, "N", 13, maxminAveP95[3], 1);
                    }
                    Count_90 = P_T.Count;
                    if (Count_90 > 0)
                    {
                        if (times == 0)
                        {
                            if (Math.Abs(maxP_T) < 1000)
                            {
                                times = 1;
                                strUnit = strUnit + "(W)";

                            }
                            else if (Math.Abs(maxP_T) >= 1000 && Math.Abs(maxP_T) < 1000000)
                            {
                                times = 1000;
                                strUnit = strUnit + "(kW)";

                            }
                            else if (Math.Abs(maxP_T) >= 1000000 && Math.Abs(maxP_T) < 1000000000)
                            {
                                times = 1000000;
                                strUnit = strUnit + "(MW)";
                            }
                            else if (Math.Abs(maxP_T) >= 1000000000)
                            {
                                times = 1000000000;
                                strUnit = strUnit + "(GW)";
                            }
                            WriteExcel(worksheetPart, "A", 13, strUnit, 2);
                        }


                        P_T.Sort();
                        maxminAveP95[0] = (maxP_T / times).ToString("f3");
                        maxminAveP95[1] = (P_T.Average() / times).ToString("f3");
                        maxminAveP95[2] = (minP_T / times).ToString("f3");
                        maxminAveP95[3] = (Percentiles(0.95f, P_T, Count_90) / times).ToString("f3");
                        // The total P fills O–R.
                        WriteExcel(worksheetPart, "O", 13, maxminAveP95[0], 1);
                        WriteExcel(worksheetPart, "P", 13, maxminAveP95[2], 1);
                        WriteExcel(worksheetPart, "Q", 13, maxminAveP95[1], 1);
                        WriteExcel(worksheetPart, "R", 13, maxminAveP95[3], 1);
                    }
                    #endregion
                    #region
                    // times is not reset, so S and Q are scaled by the divisor chosen for P. For
                    // example, a P maximum of 12,500 fixes kVA even if the largest S is 900. The
                    // divisor is picked from S only when P had no samples at all.
                    string strUnit1 = "视在功率";
                    // S_A picks the unit only when no P list had samples. Otherwise the label just
                    // follows the inherited times.
                    Count_90 = S_A.Count;

                    if (Count_90 > 0)
                    {

                        if (times == 0)
                        {
                            if (Math.Abs(maxS_A) < 1000)
                            {
                                times = 1;
                                strUnit1 = strUnit1 + "(VA)";
                            }
                            else if (Math.Abs(maxS_A) >= 1000 && Math.Abs(maxS_A) < 1000000)
                            {
                                times = 1000;
                                strUnit1 = strUnit1 + "(kVA)";
                            }
                            else if (Math.Abs(maxS_A) >= 1000000 && Math.Abs(maxS_A) < 1000000000)
                            {
                                times = 1000000;
                                strUnit1 = strUnit1 + "(MVA)";
                            }
                            else if (Math.Abs(maxS_A) >= 1000000000)
                            {
                                times = 1000000000;
                                strUnit1 = strUnit1 + "(GVA)";
                            }
                        }
                        else if (times == 1)
                        {
                            // When the divisor is inherited from P, the matching apparent-power
                            // suffix is added instead of computing a new scale.
                            strUnit1 = strUnit1 + "(VA)";
                        }
                        else if (times == 1000)
                        {
                            strUnit1 = strUnit1 + "(kVA)";
                        }
                        else if (times == 1000000)
                        {
                            strUnit1 = strUnit1 + "(MVA)";
                        }
                        else if (times == 1000000000)
                        {
                            strUnit1 = strUnit1 + "(GVA)";
                        }
                        S_A.Sort();
                        // For example, with times 1,000 inherited from P, maxS_A 12,345 is written
                        // as 12.345.
                        maxminAveP95[0] = (maxS_A / times).ToString("f3");
                        maxminAveP95[1] = (S_A.Average() / times).ToString("f3");
                        maxminAveP95[2] = (minS_A / times).ToString("f3");
                        maxminAveP95[3] = (Percentiles(0.95f, S_A, Count_90) / times).ToString("f3");
                        // A14 is written whenever S_A has samples, with whichever suffix was added
                        // above.
                        WriteExcel(worksheetPart, "A", 14, strUnit1, 2);
                        WriteExcel(worksheetPart, "C", 14, maxminAveP95[0], 1);
                        WriteExcel(worksheetPart, "D", 14, maxminAveP95[2], 1);
                        WriteExcel(worksheetPart, "E", 14, maxminAveP95[1], 1);
                        WriteExcel(worksheetPart, "F", 14, maxminAveP95[3], 1);
                    }
                    Count_90 = S_B.Count;
                    if (Count_90 > 0)
                    {
                        if (times == 0)
                        {
                            if (Math.Abs(maxS_B) < 1000)
                            {
                                times = 1;
                                strUnit1 = strUnit1 + "(VA)";
                            }
                            else if (Math.Abs(maxS_B) >= 1000 && Math.Abs(maxS_B) < 1000000)
                            {
                                times = 1000;
                                strUnit1 = strUnit1 + "(kVA)";
                            }
                            else if (Math.Abs(maxS_B) >= 1000000 && Math.Abs(maxS_B) < 1000000000)
                            {
                                times = 1000000;
                                strUnit1 = strUnit1 + "(MVA)";
                            }
                            else if (Math.Abs(maxS_B) >= 1000000000)
                            {
                                times = 1000000000;
                                strUnit1 = strUnit1 + "(GVA)";
                            }
                            // When S_B picked the divisor itself, the label already carries the
                            // unit and is written to A14 here.
                            WriteExcel(worksheetPart, "A", 14, strUnit1, 2);
                        }
                        else
                        {
                            // A "(" in the label means a unit suffix is already there. This guard
                            // keeps the suffix from being appended a second time when several
                            // phases inherit the divisor.
                            if (!strUnit1.Contains("("))
                            {
                                if (times == 1)
                                {
                                    strUnit1 = strUnit1 + "(VA)";
                                }
                                else if (times == 1000)
                                {
                                    strUnit1 = strUnit1 + "(kVA)";
                                }
                                else if (times == 1000000)
                                {
                                    strUnit1 = strUnit1 + "(MVA)";
                                }
                                else if (times == 1000000000)
                                {
                                    strUnit1 = strUnit1 + "(GVA)";
                                }
                                // Written only when the guard added a suffix, so A14 is not
                                // rewritten after S_A has already filled it.
                                WriteExcel(worksheetPart, "A", 14, strUnit1, 2);
                            }
                        }

                        S_B.Sort();
                        maxminAveP95[0] = (maxS_B / times).ToString("f3");
                        maxminAveP95[1] = (S_B.Average() / times).ToString("f3");
                        maxminAveP95[2] = (minS_B / times).ToString("f3");
                        maxminAveP95[3] = (Percentiles(0.95f, S_B, Count_90) / times).ToString("f3");
                        // Phase B's S fills G–J of row 14.
                        WriteExcel(worksheetPart, "G", 14, maxminAveP95[0], 1);
                        WriteExcel(worksheetPart, "H", 14, maxminAveP95[2], 1);
                        WriteExcel(worksheetPart, "I", 14, maxminAveP95[1], 1);
                        WriteExcel(worksheetPart, "J", 14, maxminAveP95[3], 1);
                    }
                    Count_90 = S_C.Count;
                    if (Count_90 > 0)
                    {
                        if (times == 0)
                        {
                            if (Math.Abs(maxS_C) < 1000)
                            {
                                times = 1;
                                strUnit1 = strUnit1 + "(VA)";
                            }
                            else if (Math.Abs(maxS_C) >= 1000 && Math.Abs(maxS_C) < 1000000)
                            {
                                times = 1000;
                                strUnit1 = strUnit1 + "(kVA)";
                            }
                            else if (Math.Abs(maxS_C) >= 1000000 && Math.Abs(maxS_C) < 1000000000)
                            {
                                times = 1000000;
                                strUnit1 = strUnit1 + "(MVA)";
                            }
                            else if (Math.Abs(maxS_C) >= 1000000000)
                            {
                                times = 1000000000;
                                strUnit1 = strUnit1 + "(GVA)";
                            }
                            WriteExcel(worksheetPart, "A", 14, strUnit1, 2);
                        }
                        else
                        {
                            if (!strUnit1.Contains("("))
                            {
                                if (times == 1)
                                {
                                    strUnit1 = strUnit1 + "(VA)";
                                }
                                else if (times == 1000)
                                {
                                    strUnit1 = strUnit1 + "(kVA)";
                                }
                                else if (times == 1000000)
                                {
                                    strUnit1 = strUnit1 + "(MVA)";
                                }
                                else if (times == 1000000000)
                                {
                                    strUnit1 = strUnit1 + "(GVA)";
                                }
                                WriteExcel(worksheetPart, "A", 14, strUnit1, 2);
                            }
                        }
                        S_C.Sort();
                        maxminAveP95[0] = (maxS_C / times).ToString("f3");
                        maxminAveP95[1] = (S_C.Average() / times).ToString("f3");
                        maxminAveP95[2] = (minS_C / times).ToString("f3");
                        maxminAveP95[3] = (Percentiles(0.95f, S_C, Count_90) / times).ToString("f3");
                        // Phase C's S fills K–N.
                        WriteExcel(worksheetPart, "K", 14, maxminAveP95[0], 1);
                        WriteExcel(worksheetPart, "L", 14, maxminAveP95[2], 1);
                        WriteExcel(worksheetPart, "M", 14, maxminAveP95[1], 1);
                        WriteExcel(worksheetPart, "N", 14, maxminAveP95[3], 1);
                    }
                    Count_90 = S_T.Count;
                    if (Count_90 > 0)
                    {
                        if (times == 0)
                        {
                            if (Math.Abs(maxS_T) < 1000)
                            {
                                times = 1;
                                strUnit1 = strUnit1 + "(VA)";
                            }
                            else if (Math.Abs(maxS_T) >= 1000 && Math.Abs(maxS_T) < 1000000)
                            {
                                times = 1000;
                                strUnit1 = strUnit1 + "(kVA)";
                            }
                            else if (Math.Abs(maxS_T) >= 1000000 && Math.Abs(maxS_T) < 1000000000)
                            {
                                times = 1000000;
                                strUnit1 = strUnit1 + "(MVA)";
                            }
                            else if (Math.Abs(maxS_T) >= 1000000000)
                            {
                                times = 1000000000;
                                strUnit1 = strUnit1 + "(GVA)";
                            }
                            WriteExcel(worksheetPart, "A", 14, strUnit1, 2);
                        }
                        else
                        {
                            if (!strUnit1.Contains("("))
                            {
                                if (times == 1)
                                {
                                    strUnit1 = strUnit1 + "(VA)";
                                }
                                else if (times == 1000)
                                {
                                    strUnit1 = strUnit1 + "(kVA)";
                                }
                                else if (times == 1000000)
                                {
                                    strUnit1 = strUnit1 + "(MVA)";
                                }
                                else if (times == 1000000000)
                                {
                                    strUnit1 = strUnit1 + "(GVA)";
                                }
                                WriteExcel(worksheetPart, "A", 14, strUnit1, 2);
                            }
                        }
                        S_T.Sort();
                        maxminAveP95[0] = (maxS_T / times).ToString("f3");
                        maxminAveP95[1] = (S_T.Average() / times).ToString("f3");
                        maxminAveP95[2] = (minS_T / times).ToString("f3");
                        maxminAveP95[3] = (Percentiles(0.95f, S_T, Count_90) / times).ToString("f3");
                        // The total S fills O–R.
                        WriteExcel(worksheetPart, "O", 14, maxminAveP95[0], 1);
                        WriteExcel(worksheetPart, "P", 14, maxminAveP95[2], 1);
                        WriteExcel(worksheetPart, "Q", 14, maxminAveP95[1], 1);
                        WriteExcel(worksheetPart, "R", 14, maxminAveP95[3], 1);
                    }
                    #endregion
                    #region
                    // Reactive power follows the same rules, reusing the divisor set by P or S.
                    string strUnit2 = "无功功率";
                    // Q_A picks the divisor only when neither P nor S had samples. For example,
                    // maxQ_A 2,500,000 then gives MVar and is written as 2.500.
                    Count_90 = Q_A.Count;

                    if (Count_90 > 0)
                    {
                        if (times == 0)
                        {
                            if (Math.Abs(maxQ_A) < 1000)
                            {
                                times = 1;
                                strUnit2 = strUnit2 + "(Var)";
                            }
                            else if (Math.Abs(maxQ_A) >= 1000 && Math.Abs(maxQ_A) < 1000000)
                            {
                                times = 1000;
                                strUnit2 = strUnit2 + "(kVar)";
                            }
                            else if (Math.Abs(maxQ_A) >= 1000000 && Math.Abs(maxQ_A) < 1000000000)
                            {
                                times = 1000000;
                                strUnit2 = strUnit2 + "(MVar)";
                            }
                            else if (Math.Abs(maxQ_A) >= 1000000000)
                            {
                                times = 1000000000;
                                strUnit2 = strUnit2 + "(GVar)";
                            }
                        }
                        else if (times == 1)
                        {
                            // With an inherited divisor, only the reactive suffix is added; a
                            // divisor of 1 gives Var.
                            strUnit2 = strUnit2 + "(Var)";
                        }
                        else if (times == 1000)
                        {
                            strUnit2 = strUnit2 + "(kVar)";
                        }
                        else if (times == 1000000)
                        {
                            strUnit2 = strUnit2 + "(MVar)";
                        }
                        else if (times == 1000000000)
                        {
                            strUnit2 = strUnit2 + "(GVar)";
                        }
                        Q_A.Sort();
                        maxminAveP95[0] = (maxQ_A / times).ToString("f3");
                        maxminAveP95[1] = (Q_A.Average() / times).ToString("f3");
                        maxminAveP95[2] = (minQ_A / times).ToString("f3");
                        maxminAveP95[3] = (Percentiles(0.95f, Q_A, Count_90) / times).ToString("f3");
                        // A15 receives the Q label whenever Q_A has samples.
                        WriteExcel(worksheetPart, "A", 15, strUnit2, 2);
                        WriteExcel(worksheetPart, "C", 15, maxminAveP95[0], 1);
                        WriteExcel(worksheetPart, "D", 15, maxminAveP95[2], 1);
                        WriteExcel(worksheetPart, "E", 15, maxminAveP95[1], 1);
                        WriteExcel(worksheetPart, "F", 15, maxminAveP95[3], 1);
                    }
                    Count_90 = Q_B.Count;
                    if (Count_90 > 0)
                    {
                        if (times == 0)
                        {
                            if (Math.Abs(maxQ_B) < 1000)
                            {
                                times = 1;
                                strUnit2 = strUnit2 + "(Var)";
                            }
                            else if (Math.Abs(maxQ_B) >= 1000 && Math.Abs(maxQ_B) < 1000000)
                            {
                                times = 1000;
                                strUnit2 = strUnit2 + "(kVar)";
                            }
                            else if (Math.Abs(maxQ_B) >= 1000000 && Math.Abs(maxQ_B) < 1000000000)
                            {
                                times = 1000000;
                                strUnit2 = strUnit2 + "(MVar)";
                            }
                            else if (Math.Abs(maxQ_B) >= 1000000000)
                            {
                                times = 1000000000;
                                strUnit2 = strUnit2 + "(GVar)";
                            }
                            // The label is written here only when Q_B picked the divisor itself.
                            WriteExcel(worksheetPart, "A", 15, strUnit2, 2);
                        }
                        else
                        {
                            if (!strUnit2.Contains("("))
                            {
                                if (times == 1)
                                {
                                    strUnit2 = strUnit2 + "(Var)";
                                }
                                else if (times == 1000)
                                {
                                    strUnit2 = strUnit2 + "(kVar)";
                                }
                                else if (times == 1000000)
                                {
                                    strUnit2 = strUnit2 + "(MVar)";
                                }
                                else if (times == 1000000000)
                                {
                                    strUnit2 = strUnit2 + "(GVar)";
                                }
                                WriteExcel(worksheetPart, "A", 15, strUnit2, 2);
                            }
                        }

                        Q_B.Sort();
                        maxminAveP95[0] = (maxQ_B / times).ToString("f3");
                        maxminAveP95[1] = (Q_B.Average() / times).ToString("f3");
                        maxminAveP95[2] = (minQ_B / times).ToString("f3");
                        maxminAveP95[3] = (Percentiles(0.95f, Q_B, Count_90) / times).ToString("f3");
                        // Phase B's Q fills G–J of row 15.
                        WriteExcel(worksheetPart, "G", 15, maxminAveP95[0], 1);
                        WriteExcel(worksheetPart, "H", 15, maxminAveP95[2], 1);
                        WriteExcel(worksheetPart, "I", 15, maxminAveP95[1], 1);
                        WriteExcel(worksheetPart, "J", 15, maxminAveP95[3], 1);
                    }
                    Count_90 = Q_C.Count;
                    if (Count_90 > 0)
                    {
                        if (times == 0)
                        {
                            if (Math.Abs(maxQ_C) < 1000)
                            {
                                times = 1;
                                strUnit2 = strUnit2 + "(Var)";
                            }
                            else if (Math.Abs(maxQ_C) >= 1000 && Math.Abs(maxQ_C) < 1000000)
                            {
                                times = 1000;
                                strUnit2 = strUnit2 + "(kVar)";
                            }
                            else if (Math.Abs(maxQ_C) >= 1000000 && Math.Abs(maxQ_C) < 1000000000)
                            {
                                times = 1000000;
                                strUnit2 = strUnit2 + "(MVar)";
                            }
                            else if (Math.Abs(maxQ_C) >= 1000000000)
                            {
                                times = 1000000000;
                                strUnit2 = strUnit2 + "(GVar)";
                            }
                            WriteExcel(worksheetPart, "A", 15, strUnit2, 2);
                        }
                        else
                        {
                            if (!strUnit2.Contains("("))
                            {
                                if (times == 1)
                                {
                                    strUnit2 = strUnit2 + "(Var)";
                                }
                                else if (times == 1000)
                                {
                                    strUnit2 = strUnit2 + "(kVar)";
                                }
                                else if (times == 1000000)
                                {
                                    strUnit2 = strUnit2 + "(MVar)";
                                }
                                else if (times == 1000000000)
                                {
                                    strUnit2 = strUnit2 + "(GVar)";
                                }
                                WriteExcel(worksheetPart, "A", 15, strUnit2, 2);
                            }
                        }
                        Q_C.Sort();
                        maxminAveP95[0] = (maxQ_C / times).ToString("f3");
                        maxminAveP95[1] = (Q_C.Average() / times).ToString("f3");
                        maxminAveP95[2] = (minQ_C / times).ToString("f3");
                        maxminAveP95[3] = (Percentiles(0.95f, Q_C, Count_90) / times).ToString("f3");
                        // Phase C's Q fills K–N.
                        WriteExcel(worksheetPart, "K", 15, maxminAveP95[0], 1);
                        WriteExcel(worksheetPart, "L", 15, maxminAveP95[2], 1);
                        WriteExcel(worksheetPart, "M", 15, maxminAveP95[1], 1);
                        WriteExcel(worksheetPart, "N", 15, maxminAveP95[3], 1);
                    }
                    Count_90 = Q_T.Count;
                    if (Count_90 > 0)
                    {
                        if (times == 0)
                        {
                            if (Math.Abs(maxQ_T) < 1000)
                            {
                                times = 1;
                                strUnit2 = strUnit2 + "(Var)";
                            }
                            else if (Math.Abs(maxQ_T) >= 1000 && Math.Abs(maxQ_T) < 1000000)
                            {
                                times = 1000;
                                strUnit2 = strUnit2 + "(kVar)";
                            }
                            else if (Math.Abs(maxQ_T) >= 1000000 && Math.Abs(maxQ_T) < 1000000000)
                            {
                                times = 1000000;
                                strUnit2 = strUnit2 + "(MVar)";
                            }
                            else if (Math.Abs(maxQ_T) >= 1000000000)
                            {
                                times = 1000000000;
                                strUnit2 = strUnit2 + "(GVar)";
                            }
                            WriteExcel(worksheetPart, "A", 15, strUnit2, 2);
                        }
                        else
                        {
                            if (!strUnit2.Contains("("))
                            {
                                if (times == 1)
                                {
                                    strUnit2 = strUnit2 + "(Var)";
                                }
                                else if (times == 1000)
                                {
                                    strUnit2 = strUnit2 + "(kVar)";
                                }
                                else if (times == 1000000)
                                {
                                    strUnit2 = strUnit2 + "(MVar)";
                                }
                                else if (times == 1000000000)
                                {
                                    strUnit2 = strUnit2 + "(GVar)";
                                }
                                WriteExcel(worksheetPart, "A", 15, strUnit2, 2);
                            }
                        }
                        Q_T.Sort();
                        maxminAveP95[0] = (maxQ_T / times).ToString("f3");
                        maxminAveP95[1] = (Q_T.Average() / times).ToString("f3");
                        maxminAveP95[2] = (minQ_T / times).ToString("f3");
                        maxminAveP95[3] = (Percentiles(0.95f, Q_T, Count_90) / times).ToString("f3");
                        // The total Q fills O–R.
                        WriteExcel(worksheetPart, "O", 15, maxminAveP95[0], 1);
                        WriteExcel(worksheetPart, "P", 15, maxminAveP95[2], 1);
                        WriteExcel(worksheetPart, "Q", 15, maxminAveP95[1], 1);
                        WriteExcel(worksheetPart, "R", 15, maxminAveP95[3], 1);
                    }
                    #endregion
                    // Saved after rows 13–16 are written. The save is inside the Common.pqa2
                    // block, so without that file this sheet is neither filled nor saved.
                    worksheetPart.Worksheet.Save();
                    #endregion
                }
                #endregion

                // From here on the code runs whether or not Common.pqa2 existed.
                System.Threading.Thread.Sleep(5);
                // A new local name is needed here: a local named myHandle in this block would
                // clash with the one declared in the nested block above, which C# does not allow.
                funHandle myHandle1 = this.myHandle;
                // Sends 40, even when Common.pqa2 was missing and the 30 step never ran.
                this.Invoke(myHandle1, 40);

                // The harmonic lists are presized to the common sample count; this only affects
                // capacity.
                nHarmT = nCommon;
                List<float> VA_OTD_1 = new List<float>();
                // The fundamentals collected in these lists are read again by the interharmonic
                // section, which is why they are declared outside the harmonic file block.
                VA_OTD_1.Capacity = nHarmT;
                List<float> VB_OTD_1 = new List<float>();
                VB_OTD_1.Capacity = nHarmT;
                List<float> VC_OTD_1 = new List<float>();
                VC_OTD_1.Capacity = nHarmT;

                // This sheet is fetched and its header written before the file check, so it gets a
                // header even when the voltage harmonic file is absent.
                Sp1 = xlPackage.WorkbookPart.Workbook.GetFirstChild<Sheets>().Elements<Sheet>().Where(s => s.Name == "3.2.2.8 谐波(1-50)");

                worksheetPart = (WorksheetPart)xlPackage.WorkbookPart.GetPartById(Sp1.First().Id);
                WriteExcel(worksheetPart, "C", 4, strLocation, 2);
                WriteExcel(worksheetPart, "K", 4, strDate, 2);
                WriteExcel(worksheetPart, "C", 5, strLine, 2);
                WriteExcel(worksheetPart, "C", 6, NominalVoltage.ToString() + " V", 2);
                WriteExcel(worksheetPart, "K", 6, strPT, 2);
                WriteExcel(worksheetPart, "P", 6, strCT, 2);
                WriteExcel(worksheetPart, "C", 7, benchmarkCapacity.ToString() + " MVA", 2);
                WriteExcel(worksheetPart, "K", 7, minCapacity.ToString() + " MVA", 2);
                WriteExcel(worksheetPart, "C", 8, userCapacity.ToString() + " MVA", 2);
                WriteExcel(worksheetPart, "K", 8, equipmentCapacity.ToString() + " MVA", 2);
                // The company cell on this sheet is N40.
                WriteExcel(worksheetPart, "N", 40, "测试单位：" + strCompany, 2);
                WriteExcel(worksheetPart, "C", 9, strCondition, 2);
                
                
                
                string strPath_630 = frm_pqa2Folder.strFolderPath + "\\" + "U Harmonic(1-50).pqa2";
                if (File.Exists(strPath_630))
                {

                    // One stream serves all three passes. Each pass seeks back to byte 24, so the
                    // position left by the previous pass does not matter.
                    FileStream fsr_630 = new FileStream(strPath_630, FileMode.Open, FileAccess.Read);
                    // The fundamental extremes live outside the pass loop, and pass ii updates
                    // only its own pair; pass 1, for example, touches only maxValue_631 and
                    // minValue_631.
                    float maxValue_630 = float.NegativeInfinity;
                    float maxValue_631 = float.NegativeInfinity;
                    float maxValue_632 = float.NegativeInfinity;
                    float minValue_630 = float.PositiveInfinity;
                    float minValue_631 = float.PositiveInfinity;
                    float minValue_632 = float.PositiveInfinity;
                    // These names can be declared again because the earlier ones belonged to the
                    // Common.pqa2 block, which has already closed.
                    int Count_90 = 0;
                    int Count_1 = 0;
                    string[] maxminAveP95 = new string[9];
                    // The harmonic file is parsed three times, once per phase ii, and lenOfHdr
                    // restarts at 24 on each pass. On each pass only channel ii's values are kept;
                    // the other channels are read past to keep the offsets right.
                    for (int ii = 0; ii < 3; ii++)
                    {
                        // PN[0] stays empty: the j = 0 entry is the fundamental and goes to the
                        // fundamental list and p50 instead.
                        List<float> p50 = new List<float>();
                        // p50 is rebuilt on every pass, so it holds ratios for phase ii only.
                        p50.Capacity = nHarmT;
                        List<float>[] PN = new List<float>[50];
                        for (int kk = 0; kk < 50; kk++)
                        {
                            PN[kk] = new List<float>();
                            PN[kk].Capacity = nHarmT;
                        }
                        float p50MaxValue = float.NegativeInfinity;
                        float p50MinValue = float.PositiveInfinity;
                        // The per-order extremes are doubles, while the values compared are
                        // floats; each float widens to double for the comparison.
                        double[] PN_Max = Enumerable.Repeat(Double.NegativeInfinity, 50).ToArray();
                        double[] PN_Min = Enumerable.Repeat(Double.PositiveInfinity, 50).ToArray();
                        // These time lists are rebuilt on each pass: timeList0 gets the max
                        // records, timeList1 the min records and timeList2 the data records.
                        List<DateTime> timeList0 = new List<DateTime>();
                        List<DateTime> timeList1 = new List<DateTime>();
                        List<DateTime> timeList2 = new List<DateTime>();
                        // q0 counts fundamental records on this pass. q1 counts max records and q2
                        // counts min records. q1 and q2 index the fundamental list, so the n-th
                        // max or min record is scaled by the n-th fundamental value collected.
                        int q0 = -1;
                        int q1 = -1;
                        int q2 = -1;
                        uint hdrCd = uint.MaxValue;
                        uint lenOfHdr = 24;
                        long pqdLen = fsr_630.Length;
                        while (lenOfHdr != hdrCd && lenOfHdr < (ulong)pqdLen)
                        {
                            DateTime dt = new DateTime(1970, 1, 1);
                            fsr_630.Seek(lenOfHdr, SeekOrigin.Begin);
                            int againLength = fsr_630.Read(byte4, 0, 4);
                            if (againLength == 0) break;
                            lenOfHdr = BitConverter.ToUInt32(byte4, 0);
                            againLength = fsr_630.Read(byte4, 0, 4);
                            if (againLength == 0) break;
                            uint codeNum = BitConverter.ToUInt32(byte4, 0);
                            againLength = fsr_630.Read(byte4, 0, 4);
                            if (againLength == 0) break;
                            uint dataSize = BitConverter.ToUInt32(byte4, 0);
                            // a and b are allocated per record. a takes the first float of each
                            // pair and b the second.
                            byte[] a = new byte[4];
                            byte[] b = new byte[4];
                            #region 数据解析
                            if (codeNum == 2701131824)
                            {
                                // The timestamp conversion follows the same rules as in
                                // Common.pqa2.
                                fsr_630.Read(byte8, 0, 8);
                                long ul = BitConverter.ToInt64(byte8, 0);
                                dt = dt.AddMilliseconds(ul);
                                if (!Form_main.bSetTimezone)
                                {
                                    dt = dt.ToLocalTime();
                                }
                                else
                                {
                                    dt = dt.AddHours(Form_main.dTimeZone);
                                }
                                timeList2.Add(dt);
                                // Walks four channels. Only flagged channels have a block, and
                                // only channel ii's values are kept.
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        // For each flagged channel: one 4-byte value, then 50
                                        // pairs of 4-byte floats, 404 bytes in all. Only the first
                                        // float of each pair is used. j = 0 is the fundamental,
                                        // and every other entry is divided by it.
                                        fsr_630.Read(byte4, 0, 4);
                                        // fundValue is set only at j = 0, so within a channel
                                        // block the fundamental must come before the other 49
                                        // entries. Entries divided before it is set would be
                                        // divided by 0.
                                        float fundValue = 0;
                                        for (int j = 0; j < 50; j++)
                                        {
                                            // Both floats of every pair are read for every flagged
                                            // channel, whatever ii is. Skipping them would leave
                                            // the next channel's block out of step.
                                            fsr_630.Read(a, 0, 4);
                                            fsr_630.Read(b, 0, 4);
                                            // Only the pass whose ii equals this channel keeps
                                            // anything from the block.
                                            if (i == ii)
                                            {
                                                if (j == 0)
                                                {
                                                    // The fundamental is appended to VA/VB/VC_OTD_1 only
                                                    // on the pass whose ii matches the channel. Each
                                                    // list is therefore filled once, even though the
                                                    // file is read three times, and VB_OTD_1 gets its
                                                    // values on pass 1.
                                                    fundValue = BitConverter.ToSingle(a, 0);
                                                    if (i == 0)
                                                    {
                                                        VA_OTD_1.Add(fundValue);
                                                    }
                                                    else if (i == 1)
                                                    {
                                                        VB_OTD_1.Add(fundValue);
                                                    }
                                                    else if (i == 2)
                                                    {
                                                        VC_OTD_1.Add(fundValue);
                                                    }
                                                    // Values are stored as ratios to the fundamental and
                                                    // multiplied by 100 when written. For example, 6.9
                                                    // over a fundamental of 230 gives 0.03, which is
                                                    // shown as 3.000. A fundamental of 0 gives Infinity
                                                    // or NaN in float division, not an exception.
                                                    chlData = BitConverter.ToSingle(byte4, 0) / fundValue;
                                                    p50.Add(chlData);
                                                }
                                                else
                                                {
                                                    // For example, 4.6 over a fundamental of 230 gives
                                                    // 0.02, which is written as 2.000.
                                                    chlData = BitConverter.ToSingle(a, 0) / fundValue;
                                                    // PN[j] gets one ratio per data record, so every
                                                    // PN[j] on this pass ends with the same count as
                                                    // p50.
                                                    PN[j].Add(chlData);
                                                }
                                            }
                                        }
                                    }
                                }
                                // q0 advances once per data record, even when channel ii is not
                                // flagged.
                                q0++;
                            }
                            else if (codeNum == 2717909040)
                            {

                                // B form of the data record: the timestamp, the extra field, then
                                // the same per-channel blocks.
                                fsr_630.Read(byte8, 0, 8);
                                long ul = BitConverter.ToInt64(byte8, 0);
                                dt = dt.AddMilliseconds(ul);
                                if (!Form_main.bSetTimezone)
                                {
                                    dt = dt.ToLocalTime();
                                }
                                else
                                {
                                    dt = dt.AddHours(Form_main.dTimeZone);
                                }
                                // The extra field is read and dropped.
                                fsr_630.Read(byte4, 0, 4);
                                timeList2.Add(dt);
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        fsr_630.Read(byte4, 0, 4);
                                        float fundValue = 0;
                                        for (int j = 0; j < 50; j++)
                                        {
                                            fsr_630.Read(a, 0, 4);
                                            fsr_630.Read(b, 0, 4);
                                            if (i == ii)
                                            {
                                                if (j == 0)
                                                {
                                                    fundValue = BitConverter.ToSingle(a, 0);
                                                    if (i == 0)
                                                    {
                                                        VA_OTD_1.Add(fundValue);
                                                    }
                                                    else if (i == 1)
                                                    {
                                                        VB_OTD_1.Add(fundValue);
                                                    }
                                                    else if (i == 2)
                                                    {
                                                        VC_OTD_1.Add(fundValue);
                                                    }
                                                    chlData = BitConverter.ToSingle(byte4, 0) / fundValue;
                                                    p50.Add(chlData);
                                                }
                                                else
                                                {

                                                    chlData = BitConverter.ToSingle(a, 0) / fundValue;
                                                    PN[j].Add(chlData);
                                                }
                                            }
                                        }
                                    }
                                }
                                q0++;
                            }
                            else if (codeNum == 2701131877)
                            {
                                // Maximum record: each flagged channel has a leading value and 50
                                // pairs, read in the same way as the data record.
                                fsr_630.Read(byte8, 0, 8);
                                long ul = BitConverter.ToInt64(byte8, 0);
                                dt = dt.AddMilliseconds(ul);
                                if (!Form_main.bSetTimezone)
                                {
                                    dt = dt.ToLocalTime();
                                }
                                else
                                {
                                    dt = dt.AddHours(Form_main.dTimeZone);
                                }
                                timeList0.Add(dt);
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        fsr_630.Read(byte4, 0, 4);
                                        if (i == ii)
                                        {
                                            // q1 counts the max records seen on this pass. The
                                            // first max record divides by the first fundamental,
                                            // at index 0.
                                            q1++;
                                            if (i == 0)
                                            {
                                                // The q1-th fundamental value must already be in the
                                                // list when this record is reached. The List indexer
                                                // throws ArgumentOutOfRangeException when q1 is not
                                                // below its Count.
                                                chlData = BitConverter.ToSingle(byte4, 0) / VA_OTD_1[q1];
                                            }
                                            else if (i == 1)
                                            {
                                                chlData = BitConverter.ToSingle(byte4, 0) / VB_OTD_1[q1];
                                            }
                                            else if (i == 2)
                                            {
                                                chlData = BitConverter.ToSingle(byte4, 0) / VC_OTD_1[q1];
                                            }
                                            // The leading value's ratio feeds p50MaxValue, which
                                            // row 38 prints as the maximum.
                                            if (chlData > p50MaxValue)
                                            {
                                                p50MaxValue = chlData;
                                            }
                                        }
                                        // The pairs are read for every flagged channel to keep the
                                        // position aligned, as in the data record.
                                        for (int j = 0; j < 50; j++)
                                        {
                                            fsr_630.Read(a, 0, 4);
                                            fsr_630.Read(b, 0, 4);
                                            if (i == ii)
                                            {
                                                if (j == 0)
                                                {
                                                    if (i == 0)
                                                    {
                                                        // The j = 0 extreme is kept raw, not as a ratio. It
                                                        // feeds the fundamental row 13 below, together with
                                                        // the VA/VB/VC_OTD_1 lists.
                                                        chlData = BitConverter.ToSingle(a, 0);
                                                        if (chlData > maxValue_630)
                                                        {
                                                            maxValue_630 = chlData;
                                                        }
                                                    }
                                                    else if (i == 1)
                                                    {
                                                        chlData = BitConverter.ToSingle(a, 0);
                                                        if (chlData > maxValue_631)
                                                        {
                                                            maxValue_631 = chlData;
                                                        }
                                                    }
                                                    else if (i == 2)
                                                    {
                                                        chlData = BitConverter.ToSingle(a, 0);
                                                        if (chlData > maxValue_632)
                                                        {
                                                            maxValue_632 = chlData;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    if (i == 0)
                                                    {
                                                        // For example, a max-record value of 9.2 over a
                                                        // fundamental of 230 gives 0.04, later printed as
                                                        // 4.000.
                                                        chlData = BitConverter.ToSingle(a, 0) / VA_OTD_1[q1];
                                                    }
                                                    else if (i == 1)
                                                    {
                                                        chlData = BitConverter.ToSingle(a, 0) / VB_OTD_1[q1];
                                                    }
                                                    else if (i == 2)
                                                    {
                                                        chlData = BitConverter.ToSingle(a, 0) / VC_OTD_1[q1];
                                                    }
                                                    // PN_Max[j] keeps the largest ratio for order j over
                                                    // all max records of this pass.
                                                    if (chlData > PN_Max[j])
                                                    {
                                                        PN_Max[j] = chlData;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else if (codeNum == 2717909093)
                            {
                                // B form of the max record, with the extra field dropped after the
                                // timestamp.
                                fsr_630.Read(byte8, 0, 8);
                                long ul = BitConverter.ToInt64(byte8, 0);
                                dt = dt.AddMilliseconds(ul);
                                if (!Form_main.bSetTimezone)
                                {
                                    dt = dt.ToLocalTime();
                                }
                                else
                                {
                                    dt = dt.AddHours(Form_main.dTimeZone);
                                }
                                fsr_630.Read(byte4, 0, 4);
                                timeList0.Add(dt);
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        fsr_630.Read(byte4, 0, 4);
                                        if (i == ii)
                                        {
                                            q1++;
                                            if (i == 0)
                                            {
                                                chlData = BitConverter.ToSingle(byte4, 0) / VA_OTD_1[q1];
                                            }
                                            else if (i == 1)
                                            {
                                                chlData = BitConverter.ToSingle(byte4, 0) / VB_OTD_1[q1];
                                            }
                                            else if (i == 2)
                                            {
                                                chlData = BitConverter.ToSingle(byte4, 0) / VC_OTD_1[q1];
                                            }
                                            if (chlData > p50MaxValue)
                                            {
                                                p50MaxValue = chlData;
                                            }
                                        }
                                        for (int j = 0; j < 50; j++)
                                        {
                                            fsr_630.Read(a, 0, 4);
                                            fsr_630.Read(b, 0, 4);
                                            if (i == ii)
                                            {
                                                if (j == 0)
                                                {
                                                    if (i == 0)
                                                    {
                                                        chlData = BitConverter.ToSingle(a, 0);
                                                        if (chlData > maxValue_630)
                                                        {
                                                            maxValue_630 = chlData;
                                                        }
                                                    }
                                                    else if (i == 1)
                                                    {
                                                        chlData = BitConverter.ToSingle(a, 0);
                                                        if (chlData > maxValue_631)
                                                        {
                                                            maxValue_631 = chlData;
                                                        }
                                                    }
                                                    else if (i == 2)
                                                    {
                                                        chlData = BitConverter.ToSingle(a, 0);
                                                        if (chlData > maxValue_632)
                                                        {
                                                            maxValue_632 = chlData;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    if (i == 0)
                                                    {
                                                        chlData = BitConverter.ToSingle(a, 0) / VA_OTD_1[q1];

                                                    }
                                                    else if (i == 1)
                                                    {
                                                        chlData = BitConverter.ToSingle(a, 0) / VB_OTD_1[q1];

                                                    }
                                                    else if (i == 2)
                                                    {
                                                        chlData = BitConverter.ToSingle(a, 0) / VC_OTD_1[q1];

                                                    }
                                                    if (chlData > PN_Max[j])
                                                    {
                                                        PN_Max[j] = chlData;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else if (codeNum == 2701131941)
                            {
                                // Minimum record: same layout, feeding p50MinValue, the raw
                                // fundamental minima and PN_Min.
                                fsr_630.Read(byte8, 0, 8);
                                long ul = BitConverter.ToInt64(byte8, 0);
                                dt = dt.AddMilliseconds(ul);
                                if (!Form_main.bSetTimezone)
                                {
                                    dt = dt.ToLocalTime();
                                }
                                else
                                {
                                    dt = dt.AddHours(Form_main.dTimeZone);
                                }
                                timeList1.Add(dt);
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        fsr_630.Read(byte4, 0, 4);
                                        if (i == ii)
                                        {
                                            // q2 counts the min records on this pass and indexes
                                            // the fundamental list in the same way as q1.
                                            q2++;
                                            if (i == 0)
                                            {
                                                chlData = BitConverter.ToSingle(byte4, 0) / VA_OTD_1[q2];
                                            }
                                            else if (i == 1)
                                            {
                                                chlData = BitConverter.ToSingle(byte4, 0) / VB_OTD_1[q2];
                                            }
                                            else if (i == 2)
                                            {
                                                chlData = BitConverter.ToSingle(byte4, 0) / VC_OTD_1[q2];
                                            }
                                            // p50MinValue becomes the minimum printed in row 38.
                                            if (chlData < p50MinValue)
                                            {
                                                p50MinValue = chlData;
                                            }
                                        }
                                        for (int j = 0; j < 50; j++)
                                        {
                                            fsr_630.Read(a, 0, 4);
                                            fsr_630.Read(b, 0, 4);
                                            if (i == ii)
                                            {
                                                if (j == 0)
                                                {
                                                    if (i == 0)
                                                    {
                                                        chlData = BitConverter.ToSingle(a, 0);
                                                        if (chlData < minValue_630)
                                                        {
                                                            minValue_630 = chlData;
                                                        }
                                                    }
                                                    else if (i == 1)
                                                    {
                                                        chlData = BitConverter.ToSingle(a, 0);
                                                        if (chlData < minValue_631)
                                                        {
                                                            minValue_631 = chlData;
                                                        }
                                                    }
                                                    else if (i == 2)
                                                    {
                                                        chlData = BitConverter.ToSingle(a, 0);
                                                        if (chlData < minValue_632)
                                                        {
                                                            minValue_632 = chlData;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    if (i == 0)
                                                    {
                                                        chlData = BitConverter.ToSingle(a, 0) / VA_OTD_1[q2];
                                                    }
                                                    else if (i == 1)
                                                    {
                                                        chlData = BitConverter.ToSingle(a, 0) / VB_OTD_1[q2];
                                                    }
                                                    else if (i == 2)
                                                    {
                                                        chlData = BitConverter.ToSingle(a, 0) / VC_OTD_1[q2];
                                                    }
                                                    // PN_Min[j] keeps the smallest ratio for order j.
                                                    if (chlData < PN_Min[j])
                                                    {
                                                        PN_Min[j] = chlData;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else if (codeNum == 2717909157)
                            {
                                // B form of the min record.
                                fsr_630.Read(byte8, 0, 8);
                                long ul = BitConverter.ToInt64(byte8, 0);
                                dt = dt.AddMilliseconds(ul);
                                if (!Form_main.bSetTimezone)
                                {
                                    dt = dt.ToLocalTime();
                                }
                                else
                                {
                                    dt = dt.AddHours(Form_main.dTimeZone);
                                }
                                fsr_630.Read(byte4, 0, 4);
                                timeList1.Add(dt);
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        fsr_630.Read(byte4, 0, 4);
                                        if (i == ii)
                                        {
                                            q2++;
                                            if (i == 0)
                                            {
                                                chlData = BitConverter.ToSingle(byte4, 0) / VA_OTD_1[q2];
                                            }
                                            else if (i == 1)
                                            {
                                                chlData = BitConverter.ToSingle(byte4, 0) / VB_OTD_1[q2];
                                            }
                                            else if (i == 2)
                                            {
                                                chlData = BitConverter.ToSingle(byte4, 0) / VC_OTD_1[q2];
                                            }
                                            if (chlData < p50MinValue)
                                            {
                                                p50MinValue = chlData;
                                            }
                                        }
                                        for (int j = 0; j < 50; j++)
                                        {
                                            fsr_630.Read(a, 0, 4);
                                            fsr_630.Read(b, 0, 4);
                                            if (i == ii)
                                            {
                                                if (j == 0)
                                                {
                                                    if (i == 0)
                                                    {
                                                        chlData = BitConverter.ToSingle(a, 0);
                                                        if (chlData < minValue_630)
                                                        {
                                                            minValue_630 = chlData;
                                                        }
                                                    }
                                                    else if (i == 1)
                                                    {
                                                        chlData = BitConverter.ToSingle(a, 0);
                                                        if (chlData < minValue_631)
                                                        {
                                                            minValue_631 = chlData;
                                                        }
                                                    }
                                                    else if (i == 2)
                                                    {
                                                        chlData = BitConverter.ToSingle(a, 0);
                                                        if (chlData < minValue_632)
                                                        {
                                                            minValue_632 = chlData;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    if (i == 0)
                                                    {
                                                        chlData = BitConverter.ToSingle(a, 0) / VA_OTD_1[q2];
                                                    }
                                                    else if (i == 1)
                                                    {
                                                        chlData = BitConverter.ToSingle(a, 0) / VB_OTD_1[q2];
                                                    }
                                                    else if (i == 2)
                                                    {
                                                        chlData = BitConverter.ToSingle(a, 0) / VC_OTD_1[q2];
                                                    }
                                                    if (chlData < PN_Min[j])
                                                    {
                                                        PN_Min[j] = chlData;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            #endregion
                        }
                        // p50 holds ratios, written ×100 as percentages in row 38.
                        Count_90 = p50.Count;
                        // Row 38 is written only when the pass gathered data records. A phase with
                        // none keeps the template's row 38.
                        if (Count_90 > 0)
                        {
                            p50.Sort();
                            // For example, a p50MaxValue of 0.031 prints as 3.100. With no max
                            // record it is still −Infinity and prints as text.
                            maxminAveP95[0] = (p50MaxValue * 100).ToString("f3");
                            maxminAveP95[1] = (p50.Average() * 100).ToString("f3");
                            maxminAveP95[2] = (p50MinValue * 100).ToString("f3");
                            // p50 was sorted just above, in the form Percentiles receives it here.
                            maxminAveP95[3] = (Percentiles(0.95f, p50, Count_90) * 100).ToString("f3");
                            // Limits for the total: 5 up to 1,000 V, 4 up to 11,000 V, 3 up to
                            // 67,000 V and 2 above. [4] is set only for a positive NominalVoltage;
                            // float.Parse of a null slot throws ArgumentNullException.
                            if (NominalVoltage > 0 && NominalVoltage <= 1000)
                            {
                                // For example, 400 V sets the limit to 5, so a P95 of 4.800 passes
                                // and one of 5.200 fails.
                                maxminAveP95[4] = "5";
                            }
                            else if (NominalVoltage > 1000 && NominalVoltage <= 11000)
                            {
                                maxminAveP95[4] = "4";
                            }
                            else if (NominalVoltage > 11000 && NominalVoltage <= 67000)
                            {
                                maxminAveP95[4] = "3";
                            }
                            else if (NominalVoltage > 67000)
                            {
                                maxminAveP95[4] = "2";
                            }
                            if (float.Parse(maxminAveP95[3]) <= float.Parse(maxminAveP95[4]))
                            {
                                maxminAveP95[7] = "通过";
                            }
                            else
                            {
                                maxminAveP95[7] = "不通过";
                            }
                            // Columns are computed from character codes: 67 is 'C', and each phase
                            // takes five columns. ii = 0 gives C–G, ii = 1 gives H–L (72 'H' for
                            // max, 76 'L' for status), and ii = 2 gives M–Q. 82 is 'R', the limit
                            // column, which is written only on pass 0.
                            WriteExcel(worksheetPart, ((char)(67 + ii * 5)).ToString(), 38, maxminAveP95[0], 1);
                            WriteExcel(worksheetPart, ((char)(68 + ii * 5)).ToString(), 38, maxminAveP95[2], 1);
                            WriteExcel(worksheetPart, ((char)(69 + ii * 5)).ToString(), 38, maxminAveP95[1], 1);
                            WriteExcel(worksheetPart, ((char)(70 + ii * 5)).ToString(), 38, maxminAveP95[3], 1);
                            WriteExcel(worksheetPart, ((char)(71 + ii * 5)).ToString(), 38, maxminAveP95[7], 2);
                            if (ii == 0)
                            {
                                // The limit goes to column R once, on pass 0. The same limit
                                // applies to all three phases.
                                WriteExcel(worksheetPart, ((char)(82)).ToString(), 38, maxminAveP95[4], 1);
                            }
                        }
                        // PN[1].Count is used as the sample count for every order in the
                        // percentile call. Each record appends one value to every PN[j] of the
                        // current phase, so the counts match.
                        Count_90 = PN[1].Count;
                        if (Count_90 > 0)
                        {
                            // pn 1–24 go to rows 14–37 (13 + pn) with a limit and a status. pn
                            // 25–49 go to rows 44–68 (19 + pn) with max, min, average and P95
                            // only.
                            for (uint pn = 1; pn < 25; pn++)
                            {
                                PN[pn].Sort();
                                // PN_Max holds doubles; ×100 with f3 formatting gives the percent
                                // text. For example, 0.0125 prints as 1.250.
                                maxminAveP95[0] = (PN_Max[pn] * 100).ToString("f3");
                                maxminAveP95[1] = (PN[pn].Average() * 100).ToString("f3");
                                maxminAveP95[2] = (PN_Min[pn] * 100).ToString("f3");
                                maxminAveP95[3] = (Percentiles(0.95f, PN[pn], Count_90) * 100).ToString("f3");
                                Count_1 = 0;
                                if (NominalVoltage > 0 && NominalVoltage <= 1000)
                                {
                                    // pn counts from the fundamental at 0, so pn 1 is order 2 and
                                    // odd pn means an even order. Even orders get the lower limit:
                                    // at ≤ 1,000 V, order 2 is held to 2 and order 3 to 4.
                                    if (pn % 2 == 1)
                                    {
                                        maxminAveP95[4] = "2";
                                    }
                                    else
                                    {
                                        maxminAveP95[4] = "4";
                                    }
                                }
                                else if (NominalVoltage > 1000 && NominalVoltage <= 11000)
                                {
                                    if (pn % 2 == 1)
                                    {
                                        // Above 1,000 V and up to 11,000 V the limits are 1.6 for
                                        // odd pn and 3.2 for even pn; pn 4, order 5, gets 3.2.
                                        maxminAveP95[4] = "1.6";
                                    }
                                    else
                                    {
                                        maxminAveP95[4] = "3.2";
                                    }
                                }
                                else if (NominalVoltage > 11000 && NominalVoltage <= 67000)
                                {
                                    if (pn % 2 == 1)
                                    {
                                        // Up to 67,000 V the limits are 1.2 and 2.4.
                                        maxminAveP95[4] = "1.2";
                                    }
                                    else
                                    {
                                        maxminAveP95[4] = "2.4";
                                    }
                                }
                                else if (NominalVoltage > 67000)
                                {
                                    if (pn % 2 == 1)
                                    {
                                        // Above 67,000 V the limits are 0.8 and 1.6.
                                        maxminAveP95[4] = "0.8";
                                    }
                                    else
                                    {
                                        maxminAveP95[4] = "1.6";
                                    }
                                }

                                // The rounded P95 is compared with the parsed limit. For example,
                                // 1.6004 prints as 1.600 and passes a limit of 1.6.
                                if (float.Parse(maxminAveP95[3]) <= float.Parse(maxminAveP95[4]))
                                {
                                    // For these rows the status goes in slot [5], not in slot [7].
                                    maxminAveP95[5] = "通过";
                                }
                                else
                                {
                                    maxminAveP95[5] = "不通过";
                                }
                                maxminAveP95[6] = Count_1.ToString();
                                maxminAveP95[7] = (((float)(Count_90 - Count_1)) / Count_90 * 100).ToString("f3");
                                // pn 1 goes to row 14 and pn 24 to row 37, directly below the
                                // fundamental in row 13.
                                WriteExcel(worksheetPart, ((char)(67 + ii * 5)).ToString(), (uint)(13 + pn), maxminAveP95[0], 1);
                                WriteExcel(worksheetPart, ((char)(68 + ii * 5)).ToString(), (uint)(13 + pn), maxminAveP95[2], 1);
                                WriteExcel(worksheetPart, ((char)(69 + ii * 5)).ToString(), (uint)(13 + pn), maxminAveP95[1], 1);
                                WriteExcel(worksheetPart, ((char)(70 + ii * 5)).ToString(), (uint)(13 + pn), maxminAveP95[3], 1);
                                WriteExcel(worksheetPart, ((char)(71 + ii * 5)).ToString(), (uint)(13 + pn), maxminAveP95[5], 2);
                                if (ii == 0)
                                {
                                    // Column R gets each order's limit once, on pass 0.
                                    WriteExcel(worksheetPart, ((char)(82)).ToString(), (uint)(13 + pn), maxminAveP95[4], 1);
                                }
                            }
                            for (uint pn = 25; pn < 50; pn++)
                            {
                                // Orders pn 25–49 get figures only, with no limit or status.
                                PN[pn].Sort();
                                maxminAveP95[0] = (PN_Max[pn] * 100).ToString("f3");
                                maxminAveP95[1] = (PN[pn].Average() * 100).ToString("f3");
                                maxminAveP95[2] = (PN_Min[pn] * 100).ToString("f3");
                                maxminAveP95[3] = (Percentiles(0.95f, PN[pn], Count_90) * 100).ToString("f3");
                                Count_1 = 0;
                                // pn 25 lands in row 44 and pn 49 in row 68.
                                WriteExcel(worksheetPart, ((char)(67 + ii * 5)).ToString(), (uint)(19 + pn), maxminAveP95[0], 1);
                                WriteExcel(worksheetPart, ((char)(68 + ii * 5)).ToString(), (uint)(19 + pn), maxminAveP95[2], 1);
                                WriteExcel(worksheetPart, ((char)(69 + ii * 5)).ToString(), (uint)(19 + pn), maxminAveP95[1], 1);
                                WriteExcel(worksheetPart, ((char)(70 + ii * 5)).ToString(), (uint)(19 + pn), maxminAveP95[3], 1);
                            }

                        }
                    }
                    // Row 13 shows the fundamental: max and min are the raw extremes, and average
                    // and P95 come from the list; P95 from a sorted copy, since the interharmonic
                    // pass below reads the list by record number.
                    Count_90 = VA_OTD_1.Count;
                    // VA_OTD_1 is filled only on pass 0, and this block runs after all three
                    // passes, so each list is complete by now.
                    if (Count_90 > 0)
                    {
                        maxminAveP95[0] = maxValue_630.ToString("f3");
                        maxminAveP95[1] = VA_OTD_1.Average().ToString("f3");
                        maxminAveP95[2] = minValue_630.ToString("f3");
                        maxminAveP95[3] = Percentiles(0.95f, VA_OTD_1.OrderBy(v => v).ToList(), Count_90).ToString("f3");
                        // Row 13 for phase A: C maximum, D minimum, E average, F P95 of the
                        // fundamental, in its recorded units.
                        WriteExcel(worksheetPart, "C", 13, maxminAveP95[0], 1);
                        WriteExcel(worksheetPart, "D", 13, maxminAveP95[2], 1);
                        WriteExcel(worksheetPart, "E", 13, maxminAveP95[1], 1);
                        WriteExcel(worksheetPart, "F", 13, maxminAveP95[3], 1);
                    }
                    Count_90 = VB_OTD_1.Count;
                    if (Count_90 > 0)
                    {
                        maxminAveP95[0] = maxValue_631.ToString("f3");
                        maxminAveP95[1] = VB_OTD_1.Average().ToString("f3");
                        maxminAveP95[2] = minValue_631.ToString("f3");
                        maxminAveP95[3] = Percentiles(0.95f, VB_OTD_1.OrderBy(v => v).ToList(), Count_90).ToString("f3");
                        // Phase B's fundamental uses H–K, the first four of phase B's five
                        // harmonic columns.
                        WriteExcel(worksheetPart, "H", 13, maxminAveP95[0], 1);
                        WriteExcel(worksheetPart, "I", 13, maxminAveP95[2], 1);
                        WriteExcel(worksheetPart, "J", 13, maxminAveP95[1], 1);
                        WriteExcel(worksheetPart, "K", 13, maxminAveP95[3], 1);
                    }
                    Count_90 = VC_OTD_1.Count;
                    if (Count_90 > 0)
                    {
                        maxminAveP95[0] = maxValue_632.ToString("f3");
                        maxminAveP95[1] = VC_OTD_1.Average().ToString("f3");
                        maxminAveP95[2] = minValue_632.ToString("f3");
                        maxminAveP95[3] = Percentiles(0.95f, VC_OTD_1.OrderBy(v => v).ToList(), Count_90).ToString("f3");
                        // Phase C's fundamental uses M–P.
                        WriteExcel(worksheetPart, "M", 13, maxminAveP95[0], 1);
                        WriteExcel(worksheetPart, "N", 13, maxminAveP95[2], 1);
                        WriteExcel(worksheetPart, "O", 13, maxminAveP95[1], 1);
                        WriteExcel(worksheetPart, "P", 13, maxminAveP95[3], 1);
                    }
                }
                // Saves sheet 3.2.2.8. This runs even when the harmonic file was absent, keeping
                // the header written above.
                worksheetPart.Worksheet.Save();
                System.Threading.Thread.Sleep(5);
                funHandle myHandle2 = this.myHandle;
                // Third progress step: 60.
                this.Invoke(myHandle2, 60);
                
                
                // Current harmonic sheet. As with the voltage sheet, its header is written before
                // the file check.
                Sp1 = xlPackage.WorkbookPart.Workbook.GetFirstChild<Sheets>().Elements<Sheet>().Where(s => s.Name == "3.2.2.9 谐波(2-25)");

                worksheetPart = (WorksheetPart)xlPackage.WorkbookPart.GetPartById(Sp1.First().Id);
                WriteExcel(worksheetPart, "C", 4, strLocation, 2);
                WriteExcel(worksheetPart, "K", 4, strDate, 2);
                WriteExcel(worksheetPart, "C", 5, strLine, 2);
                WriteExcel(worksheetPart, "C", 6, NominalVoltage.ToString() + " V", 2);
                WriteExcel(worksheetPart, "K", 6, strPT, 2);
                WriteExcel(worksheetPart, "P", 6, strCT, 2);
                WriteExcel(worksheetPart, "C", 7, benchmarkCapacity.ToString() + " MVA", 2);
                WriteExcel(worksheetPart, "K", 7, minCapacity.ToString() + " MVA", 2);
                WriteExcel(worksheetPart, "C", 8, userCapacity.ToString() + " MVA", 2);
                WriteExcel(worksheetPart, "K", 8, equipmentCapacity.ToString() + " MVA", 2);
                // The company cell here is N39.
                WriteExcel(worksheetPart, "N", 39, "测试单位：" + strCompany, 2);
                WriteExcel(worksheetPart, "C", 9, strCondition, 2);
                // strPath_630 is reused for each harmonic file path in turn.
                strPath_630 = frm_pqa2Folder.strFolderPath + "\\" + "I Harmonic(1-50).pqa2";
                if (File.Exists(strPath_630))
                {

                    // A new stream for the current file, again walked once per phase.
                    FileStream fsr_630 = new FileStream(strPath_630, FileMode.Open, FileAccess.Read);
                    List<float> IA_OTD_1 = new List<float>();
                    // standardR has one row per voltage band, in the order of the branches below,
                    // and 24 columns for pn 1–24 (index pn − 1). standardRAP holds the matching
                    // exponent divisor for each pn.
                    float[,] standardR = { { 78,62, 39, 62, 26, 44, 19, 21, 16, 28, 13, 24, 11,12, 9.7f, 18, 8.6f, 16, 7.8f, 8.9f, 7.1f, 14, 6.5f, 12 },
                                           {43,34, 21, 34, 14, 24, 11, 11, 8.5f, 16, 7.1f, 13, 6.1f, 6.8f, 5.3f, 10, 4.7f, 9, 4.3f, 4.9f, 3.9f, 7.4f, 3.6f, 6.8f },
                                           {26, 20, 13, 20, 8.5f, 15, 6.4f, 6.8f, 5.1f, 9.3f, 4.3f, 7.9f, 3.7f, 4.1f, 3.2f, 6, 2.8f, 5.4f, 2.6f, 2.9f, 2.3f, 4.5f, 2.1f, 4.1f },
                                           { 15, 12, 7.7f, 12, 5.1f, 8.8f, 3.8f, 4.1f, 3.1f, 5.6f, 2.6f, 4.7f, 2.2f, 2.5f, 1.9f, 3.6f, 1.7f, 3.2f, 1.5f, 1.8f, 1.4f, 2.7f, 1.3f, 2.5f },
                                           { 16, 13, 8.1f, 13, 5.4f, 9.3f, 4.1f, 4.3f, 3.3f, 5.9f, 2.7f, 5, 2.3f, 2.6f, 2, 3.8f, 1.8f, 3.4f, 1.6f, 1.9f, 1.5f, 2.8f, 1.4f, 2.6f },
                                           { 12, 9.6f, 6, 9.6f, 4, 6.8f, 3, 3.2f, 2.4f, 4.3f, 2, 3.7f, 1.7f, 1.9f, 1.5f, 2.8f, 1.3f, 2.5f, 1.2f, 1.4f, 1.1f, 2.1f, 1, 1.9f }};
                    float[] standardRAP = { 2, 1.1f, 2, 1.2f, 2, 1.4f, 2, 2, 2, 1.8f, 2, 1.9f,2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2 };




                    // Three passes over the current file, one per phase, each restarting at byte
                    // 24.
                    for (int ii = 0; ii < 3; ii++)
                    {
                        // Fresh lists on each pass; unlike the voltage section, no capacity is
                        // reserved.
                        List<float>[] PN = new List<float>[50];
                        for (int kk = 0; kk < 50; kk++)
                        {
                            PN[kk] = new List<float>();

                        }
                        double[] PN_Max = Enumerable.Repeat(Double.NegativeInfinity, 50).ToArray();
                        double[] PN_Min = Enumerable.Repeat(Double.PositiveInfinity, 50).ToArray();
                        uint hdrCd = uint.MaxValue;
                        uint lenOfHdr = 24;
                        long pqdLen = fsr_630.Length;
                        while (lenOfHdr != hdrCd && lenOfHdr < (ulong)pqdLen)
                        {
                            DateTime dt = new DateTime(1970, 1, 1);
                            fsr_630.Seek(lenOfHdr, SeekOrigin.Begin);
                            int againLength = fsr_630.Read(byte4, 0, 4);
                            if (againLength == 0) break;
                            lenOfHdr = BitConverter.ToUInt32(byte4, 0);
                            againLength = fsr_630.Read(byte4, 0, 4);
                            if (againLength == 0) break;
                            uint codeNum = BitConverter.ToUInt32(byte4, 0);
                            againLength = fsr_630.Read(byte4, 0, 4);
                            if (againLength == 0) break;
                            uint dataSize = BitConverter.ToUInt32(byte4, 0);
                            byte[] a = new byte[4];
                            byte[] b = new byte[4];
                            #region
                            // Current harmonics are kept raw, not divided by a fundamental, so
                            // this sheet shows the recorded magnitudes rather than percentages.
                            if (codeNum == 2701131825)
                            {
                                // Data record: each flagged channel holds a leading value and 50
                                // pairs. Every order, j = 0 included, is stored raw in PN[j].
                                fsr_630.Read(byte8, 0, 8);//时间戳
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        fsr_630.Read(byte4, 0, 4);
                                        for (int j = 0; j < 50; j++)
                                        {
                                            fsr_630.Read(a, 0, 4);
                                            fsr_630.Read(b, 0, 4);
                                            if (i == ii)
                                            {
                                                chlData = BitConverter.ToSingle(a, 0);
                                                // PN[0] is filled here as well, which gives this
                                                // section its sample count.
                                                PN[j].Add(chlData);
                                            }
                                        }
                                    }
                                }
                            }
                            else if (codeNum == 2717909041)
                            {
                                fsr_630.Read(byte8, 0, 8);
                                // The extra field of the B code is read into a and then
                                // overwritten by the next read.
                                fsr_630.Read(a, 0, 4);
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        fsr_630.Read(byte4, 0, 4);
                                        for (int j = 0; j < 50; j++)
                                        {
                                            fsr_630.Read(a, 0, 4);
                                            fsr_630.Read(b, 0, 4);
                                            if (i == ii)
                                            {

                                                chlData = BitConverter.ToSingle(a, 0);
                                                PN[j].Add(chlData);
                                            }
                                        }
                                    }
                                }
                            }
                            else if (codeNum == 2701131878)
                            {
                                // Max record: only PN_Max changes. No fundamental is needed, since
                                // values stay raw.
                                fsr_630.Read(byte8, 0, 8);
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        fsr_630.Read(byte4, 0, 4);
                                        for (int j = 0; j < 50; j++)
                                        {
                                            fsr_630.Read(a, 0, 4);
                                            fsr_630.Read(b, 0, 4);
                                            if (i == ii)
                                            {
                                                chlData = BitConverter.ToSingle(a, 0);
                                                if (chlData > PN_Max[j])
                                                {
                                                    PN_Max[j] = chlData;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else if (codeNum == 2717909094)
                            {
                                fsr_630.Read(byte8, 0, 8);
                                // The B form's extra field, read into byte4 and dropped.
                                fsr_630.Read(byte4, 0, 4);
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        fsr_630.Read(byte4, 0, 4);
                                        for (int j = 0; j < 50; j++)
                                        {
                                            fsr_630.Read(a, 0, 4);
                                            fsr_630.Read(b, 0, 4);
                                            if (i == ii)
                                            {
                                                chlData = BitConverter.ToSingle(a, 0);
                                                if (chlData > PN_Max[j])
                                                {
                                                    PN_Max[j] = chlData;
                                                }

                                            }
                                        }
                                    }
                                }
                            }
                            else if (codeNum == 2701131942)
                            {
                                // Min record: only PN_Min changes.
                                fsr_630.Read(byte8, 0, 8);//时间戳
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        fsr_630.Read(byte4, 0, 4);
                                        for (int j = 0; j < 50; j++)
                                        {
                                            fsr_630.Read(a, 0, 4);
                                            fsr_630.Read(b, 0, 4);
                                            if (i == ii)
                                            {
                                                chlData = BitConverter.ToSingle(a, 0);
                                                if (chlData < PN_Min[j])
                                                {
                                                    PN_Min[j] = chlData;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else if (codeNum == 2717909158)
                            {
                                fsr_630.Read(byte8, 0, 8);
                                fsr_630.Read(byte4, 0, 4);
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        fsr_630.Read(byte4, 0, 4);
                                        for (int j = 0; j < 50; j++)
                                        {
                                            fsr_630.Read(a, 0, 4);
                                            fsr_630.Read(b, 0, 4);
                                            if (i == ii)
                                            {
                                                chlData = BitConverter.ToSingle(a, 0);
                                                if (chlData < PN_Min[j])
                                                {
                                                    PN_Min[j] = chlData;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            #endregion
                        }

                        // Declared per pass. The names are free here because the earlier Count_90
                        // and maxminAveP95 belonged to the voltage harmonic block, which has
                        // closed.
                        int Count_90 = 0;
                        string[] maxminAveP95 = new string[7];
                        // PN[0] (the fundamental entries) gives the sample count used for every
                        // order.
                        Count_90 = PN[0].Count;
                        if (Count_90 > 0)
                        {

                            for (uint pn = 1; pn < 25; pn++)
                            {
                                PN[pn].Sort();
                                // Raw values: no ×100 here, unlike on the voltage sheet.
                                maxminAveP95[0] = PN_Max[pn].ToString("f3");
                                maxminAveP95[1] = PN[pn].Average().ToString("f3");
                                maxminAveP95[2] = PN_Min[pn].ToString("f3");
                                maxminAveP95[3] = Percentiles(0.95f, PN[pn], Count_90).ToString("f3");
                                // Six bands select the standardR row. Their edges match the first
                                // five benchmarkCapacity bands, and everything above 66,000 V
                                // shares the last row.
                                if (NominalVoltage > 0 && NominalVoltage <= 1000)
                                {
                                    // Current limit = minCapacity / benchmarkCapacity ×
                                    // standardR[band, pn−1] × (userCapacity /
                                    // equipmentCapacity)^(1 / standardRAP[pn−1]). For example, at
                                    // 10,000 V, benchmarkCapacity is 100 and band row 2 applies.
                                    // With minCapacity 200 and userCapacity equal to
                                    // equipmentCapacity, order pn = 1 gives 2 × 26 × 1 = 52.000.
                                    maxminAveP95[4] = (minCapacity / benchmarkCapacity * standardR[0, pn - 1] * Math.Pow(userCapacity / equipmentCapacity, 1 / standardRAP[pn - 1])).ToString("F3");
                                }
                                else if (NominalVoltage > 1000 && NominalVoltage <= 6000)
                                {
                                    // 1,000–6,000 V uses standardR row 1.
                                    maxminAveP95[4] = (minCapacity / benchmarkCapacity * standardR[1, pn - 1] * Math.Pow(userCapacity / equipmentCapacity, 1 / standardRAP[pn - 1])).ToString("F3");
                                }
                                else if (NominalVoltage > 6000 && NominalVoltage <= 10000)
                                {
                                    maxminAveP95[4] = (minCapacity / benchmarkCapacity * standardR[2, pn - 1] * Math.Pow(userCapacity / equipmentCapacity, 1 / standardRAP[pn - 1])).ToString("F3");
                                }
                                else if (NominalVoltage > 10000 && NominalVoltage <= 35000)
                                {
                                    maxminAveP95[4] = (minCapacity / benchmarkCapacity * standardR[3, pn - 1] * Math.Pow(userCapacity / equipmentCapacity, 1 / standardRAP[pn - 1])).ToString("F3");
                                }
                                else if (NominalVoltage > 35000 && NominalVoltage <= 66000)
                                {
                                    maxminAveP95[4] = (minCapacity / benchmarkCapacity * standardR[4, pn - 1] * Math.Pow(userCapacity / equipmentCapacity, 1 / standardRAP[pn - 1])).ToString("F3");
                                }
                                else if (NominalVoltage > 66000)
                                {
                                    // Above 66,000 V uses row 5; 66,000 V itself uses row 4.
                                    maxminAveP95[4] = (minCapacity / benchmarkCapacity * standardR[5, pn - 1] * Math.Pow(userCapacity / equipmentCapacity, 1 / standardRAP[pn - 1])).ToString("F3");
                                }
                                // Pass when the rounded P95 does not exceed the rounded computed
                                // limit.
                                if (float.Parse(maxminAveP95[3]) <= float.Parse(maxminAveP95[4]))
                                {
                                    // The status goes to slot [5].
                                    maxminAveP95[5] = "通过";
                                }
                                else
                                {
                                    maxminAveP95[5] = "不通过";
                                }
                                // pn 1 lands in row 14 and pn 24 in row 37.
                                WriteExcel(worksheetPart, ((char)(67 + ii * 5)).ToString(), (uint)(13 + pn), maxminAveP95[0], 1);
                                WriteExcel(worksheetPart, ((char)(68 + ii * 5)).ToString(), (uint)(13 + pn), maxminAveP95[2], 1);
                                WriteExcel(worksheetPart, ((char)(69 + ii * 5)).ToString(), (uint)(13 + pn), maxminAveP95[1], 1);
                                WriteExcel(worksheetPart, ((char)(70 + ii * 5)).ToString(), (uint)(13 + pn), maxminAveP95[3], 1);
                                WriteExcel(worksheetPart, ((char)(71 + ii * 5)).ToString(), (uint)(13 + pn), maxminAveP95[5], 2);
                                if (ii == 0)
                                {
                                    // The computed limit goes to column R once, on pass 0, and the
                                    // phases share it.
                                    WriteExcel(worksheetPart, ((char)(82)).ToString(), (uint)(13 + pn), maxminAveP95[4], 1);
                                }
                            }
                            for (uint pn = 25; pn < 50; pn++)
                            {
                                PN[pn].Sort();
                                maxminAveP95[0] = PN_Max[pn].ToString("f3");
                                maxminAveP95[1] = PN[pn].Average().ToString("f3");
                                maxminAveP95[2] = PN_Min[pn].ToString("f3");
                                // Orders beyond pn 24 get figures only.
                                maxminAveP95[3] = Percentiles(0.95f, PN[pn], Count_90).ToString("f3");
                                // pn 25–49 go to rows 43–67 (18 + pn) on this sheet.
                                WriteExcel(worksheetPart, ((char)(67 + ii * 5)).ToString(), (uint)(18 + pn), maxminAveP95[0], 1);
                                WriteExcel(worksheetPart, ((char)(68 + ii * 5)).ToString(), (uint)(18 + pn), maxminAveP95[2], 1);
                                WriteExcel(worksheetPart, ((char)(69 + ii * 5)).ToString(), (uint)(18 + pn), maxminAveP95[1], 1);
                                WriteExcel(worksheetPart, ((char)(70 + ii * 5)).ToString(), (uint)(18 + pn), maxminAveP95[3], 1);
                            }
                        }
                    }
                }
                // Saves sheet 3.2.2.9.
                worksheetPart.Worksheet.Save();
                System.Threading.Thread.Sleep(5);
                funHandle myHandle3 = this.myHandle;
                // Fourth progress step: 80.
                this.Invoke(myHandle3, 80);
                // The interharmonic values are divided by the fundamentals gathered from the
                // voltage harmonic file. If that file was absent, VA/VB/VC_OTD_1 are empty, and
                // any index into them throws.
                strPath_630 = frm_pqa2Folder.strFolderPath + "\\" + "U inHarmonic(0-49).pqa2";
                if (File.Exists(strPath_630))
                {

                    // Interharmonic file, walked once per phase like the harmonic files.
                    FileStream fsr_630 = new FileStream(strPath_630, FileMode.Open, FileAccess.Read);
                    for (int ii = 0; ii < 3; ii++)
                    {
                        List<float>[] PN = new List<float>[50];
                        for (int kk = 0; kk < 50; kk++)
                        {
                            PN[kk] = new List<float>();

                        }
                        // These extremes are floats, where the harmonic sections use doubles. The
                        // values are written ×100 either way.
                        float[] PN_Max = Enumerable.Repeat(float.NegativeInfinity, 50).ToArray();
                        float[] PN_Min = Enumerable.Repeat(float.PositiveInfinity, 50).ToArray();
                        uint hdrCd = uint.MaxValue;
                        uint lenOfHdr = 24;
                        long pqdLen = fsr_630.Length;
                        // q0, q1 and q2 restart at −1 on each pass. Each one indexes the phase's
                        // fundamental list for its own kind of record.
                        int q0 = -1;
                        int q1 = -1;
                        int q2 = -1;
                        while (lenOfHdr != hdrCd && lenOfHdr < (ulong)pqdLen)
                        {
                            DateTime dt = new DateTime(1970, 1, 1);
                            fsr_630.Seek(lenOfHdr, SeekOrigin.Begin);
                            int againLength = fsr_630.Read(byte4, 0, 4);
                            if (againLength == 0) break;
                            lenOfHdr = BitConverter.ToUInt32(byte4, 0);
                            againLength = fsr_630.Read(byte4, 0, 4);
                            if (againLength == 0) break;
                            uint codeNum = BitConverter.ToUInt32(byte4, 0);
                            againLength = fsr_630.Read(byte4, 0, 4);
                            if (againLength == 0) break;
                            uint dataSize = BitConverter.ToUInt32(byte4, 0);
                            byte[] a = new byte[4];
                            #region
                            // Data record. q0 advances before the values are read, so the first
                            // data record on pass ii divides by fundamental index 0, and the third
                            // data record on pass 1 divides by VB_OTD_1[2].
                            if (codeNum == 2701131828)
                            {
                                // This file's channel blocks have no leading value; the 50 floats
                                // start right after the timestamp.
                                fsr_630.Read(byte8, 0, 8);
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        if (i == ii)
                                        {
                                            q0++;
                                        }
                                        // For each flagged channel this file holds 50 floats: no
                                        // leading value and no pairs, 200 bytes per channel. Each
                                        // value is divided by the phase's fundamental.
                                        for (int j = 0; j < 50; j++)
                                        {
                                            fsr_630.Read(a, 0, 4);
                                            if (i == ii)
                                            {
                                                if (i == 0)
                                                {
                                                    chlData = BitConverter.ToSingle(a, 0) / VA_OTD_1[q0];
                                                }
                                                else if (i == 1)
                                                {
                                                    chlData = BitConverter.ToSingle(a, 0) / VB_OTD_1[q0];
                                                }
                                                else if (i == 2)
                                                {
                                                    chlData = BitConverter.ToSingle(a, 0) / VC_OTD_1[q0];
                                                }
                                                // PN[j] gets one ratio per data record on this pass.
                                                PN[j].Add(chlData);
                                            }
                                        }
                                    }
                                }
                            }
                            else if (codeNum == 2717909044)
                            {
                                // B form: the extra field is read into a, then overwritten by the
                                // first value.
                                fsr_630.Read(byte8, 0, 8);
                                fsr_630.Read(a, 0, 4);
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        if (i == ii)
                                        {
                                            q0++;
                                        }
                                        for (int j = 0; j < 50; j++)
                                        {
                                            fsr_630.Read(a, 0, 4);
                                            if (i == ii)
                                            {
                                                if (i == 0)
                                                {
                                                    chlData = BitConverter.ToSingle(a, 0) / VA_OTD_1[q0];
                                                }
                                                else if (i == 1)
                                                {
                                                    chlData = BitConverter.ToSingle(a, 0) / VB_OTD_1[q0];
                                                }
                                                else if (i == 2)
                                                {
                                                    chlData = BitConverter.ToSingle(a, 0) / VC_OTD_1[q0];
                                                }
                                                PN[j].Add(chlData);
                                            }
                                        }
                                    }
                                }
                            }
                            else if (codeNum == 2701131881)
                            {
                                // Max record: same 50-float layout, with q1 indexing the
                                // fundamentals and PN_Max collecting the largest ratios.
                                fsr_630.Read(byte8, 0, 8);
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        if (i == ii)
                                        {
                                            // q1 advances only on the matching channel, once per
                                            // max record.
                                            q1++;
                                        }
                                        for (int j = 0; j < 50; j++)
                                        {
                                            fsr_630.Read(a, 0, 4);
                                            if (i == ii)
                                            {
                                                if (i == 0)
                                                {
                                                    chlData = BitConverter.ToSingle(a, 0) / VA_OTD_1[q1];
                                                }
                                                else if (i == 1)
                                                {
                                                    chlData = BitConverter.ToSingle(a, 0) / VB_OTD_1[q1];
                                                }
                                                else if (i == 2)
                                                {
                                                    chlData = BitConverter.ToSingle(a, 0) / VC_OTD_1[q1];
                                                }
                                                if (chlData > PN_Max[j])
                                                {
                                                    PN_Max[j] = chlData;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else if (codeNum == 2717909097)
                            {
                                // B form of the max record.
                                fsr_630.Read(byte8, 0, 8);
                                fsr_630.Read(a, 0, 4);
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        if (i == ii)
                                        {
                                            q1++;
                                        }
                                        for (int j = 0; j < 50; j++)
                                        {
                                            fsr_630.Read(a, 0, 4);
                                            if (i == ii)
                                            {
                                                if (i == 0)
                                                {
                                                    chlData = BitConverter.ToSingle(a, 0) / VA_OTD_1[q1];
                                                }
                                                else if (i == 1)
                                                {
                                                    chlData = BitConverter.ToSingle(a, 0) / VB_OTD_1[q1];
                                                }
                                                else if (i == 2)
                                                {
                                                    chlData = BitConverter.ToSingle(a, 0) / VC_OTD_1[q1];
                                                }
                                                if (chlData > PN_Max[j])
                                                {
                                                    PN_Max[j] = chlData;
                                                }

                                            }
                                        }
                                    }
                                }
                            }
                            else if (codeNum == 2701131945)
                            {
                                // Min record, with q2 indexing the fundamentals and PN_Min
                                // collecting the smallest ratios.
                                fsr_630.Read(byte8, 0, 8);//时间戳
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        if (i == ii)
                                        {
                                            q2++;
                                        }
                                        for (int j = 0; j < 50; j++)
                                        {
                                            fsr_630.Read(a, 0, 4);
                                            if (i == ii)
                                            {
                                                if (i == 0)
                                                {
                                                    chlData = BitConverter.ToSingle(a, 0) / VA_OTD_1[q2];
                                                }
                                                else if (i == 1)
                                                {
                                                    chlData = BitConverter.ToSingle(a, 0) / VB_OTD_1[q2];
                                                }
                                                else if (i == 2)
                                                {
                                                    chlData = BitConverter.ToSingle(a, 0) / VC_OTD_1[q2];
                                                }
                                                if (chlData < PN_Min[j])
                                                {
                                                    PN_Min[j] = chlData;
                                                }

                                            }
                                        }
                                    }
                                }
                            }
                            else if (codeNum == 2717909161)
                            {
                                // B form of the min record.
                                fsr_630.Read(byte8, 0, 8);
                                fsr_630.Read(a, 0, 4);
                                for (int i = 0; i < 4; i++)
                                {
                                    if (frm_pqa2Folder.bChlExit[i])
                                    {
                                        if (i == ii)
                                        {
                                            q2++;
                                        }
                                        for (int j = 0; j < 50; j++)
                                        {
                                            fsr_630.Read(a, 0, 4);
                                            if (i == ii)
                                            {
                                                if (i == 0)
                                                {
                                                    chlData = BitConverter.ToSingle(a, 0) / VA_OTD_1[q2];
                                                }
                                                else if (i == 1)
                                                {
                                                    chlData = BitConverter.ToSingle(a, 0) / VB_OTD_1[q2];
                                                }
                                                else if (i == 2)
                                                {
                                                    chlData = BitConverter.ToSingle(a, 0) / VC_OTD_1[q2];
                                                }
                                                if (chlData < PN_Min[j])
                                                {
                                                    PN_Min[j] = chlData;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            #endregion
                        }
                        int Count_90 = 0;
                        // Per-pass slots; the writes below use [0]–[5].
                        string[] maxminAveP95 = new string[8];
                        // The sheet is looked up, its header is rewritten and it is saved on each
                        // of the three phase passes. Only the columns for the current ii change
                        // from pass to pass.
                        Sp1 = xlPackage.WorkbookPart.Workbook.GetFirstChild<Sheets>().Elements<Sheet>().Where(s => s.Name == "3.2.2.6 不平衡度");

                        worksheetPart = (WorksheetPart)xlPackage.WorkbookPart.GetPartById(Sp1.First().Id);
                        WriteExcel(worksheetPart, "C", 4, strLocation, 2);
                        WriteExcel(worksheetPart, "K", 4, strDate, 2);
                        WriteExcel(worksheetPart, "C", 5, strLine, 2);
                        WriteExcel(worksheetPart, "C", 6, NominalVoltage.ToString() + " V", 2);
                        WriteExcel(worksheetPart, "K", 6, strPT, 2);
                        WriteExcel(worksheetPart, "P", 6, strCT, 2);
                        WriteExcel(worksheetPart, "C", 7, benchmarkCapacity.ToString() + " MVA", 2);
                        WriteExcel(worksheetPart, "K", 7, minCapacity.ToString() + " MVA", 2);
                        WriteExcel(worksheetPart, "C", 8, userCapacity.ToString() + " MVA", 2);
                        WriteExcel(worksheetPart, "K", 8, equipmentCapacity.ToString() + " MVA", 2);
                        // The company cell on this sheet is N30.
                        WriteExcel(worksheetPart, "N", 30, "测试单位：" + strCompany, 2);
                        WriteExcel(worksheetPart, "C", 9, strCondition, 2);
                        // Limit column R: R13 holds the pn = 1 limit, and R14–R28 hold pn 2–16.
                        // The values are 0.16 and 0.4 at or below 1,000 V, otherwise 0.13 and
                        // 0.32, the same figures the per-row check uses below.
                        if (NominalVoltage <= 1000)
                        {
                            
                            // R13 and R14–R28 are written on every pass, with the same values each
                            // time.
                            WriteExcel(worksheetPart, "R", 13, "0.16", 1);
                            for (uint i = 0; i < 15; i++)
                            {
                                // i runs from 0 to 14, giving rows 14 to 28.
                                WriteExcel(worksheetPart, "R", (uint)(14 + i), "0.4", 1);
                            } 
                        }
                        else
                        {
                            WriteExcel(worksheetPart, "R", 13, "0.13", 1);
                            
                            
                            for (uint i = 0; i < 15; i++)
                            {
                                WriteExcel(worksheetPart, "R", (uint)(14 + i), "0.32", 1);
                            }
                        }
                        // PN[0] supplies the count for every order, as in the current section.
                        Count_90 = PN[0].Count;
                        if (Count_90 > 0)
                        {
                            
                            // pn 1–16 go to rows 13–28 (12 + pn), as percentages of the
                            // fundamental.
                            for (uint pn = 1; pn < 17; pn++)
                            {
                                // Sorted before Percentiles, as everywhere else in this method.
                                PN[pn].Sort();
                                // For example, a PN_Max of 0.0021 prints as 0.210.
                                maxminAveP95[0] = (PN_Max[pn] * 100).ToString("f3");
                                maxminAveP95[1] = (PN[pn].Average() * 100).ToString("f3");
                                maxminAveP95[2] = (PN_Min[pn] * 100).ToString("f3");
                                maxminAveP95[3] = (Percentiles(0.95f, PN[pn], Count_90) * 100).ToString("f3");
                                if (NominalVoltage > 0 && NominalVoltage <= 1000)
                                {
                                    // Only pn = 1 takes the first limit.
                                    if (pn < 2)
                                    {
                                        maxminAveP95[4] = "0.16";
                                    }
                                    else
                                    {
                                        maxminAveP95[4] = "0.4";
                                    }
                                }
                                else if (NominalVoltage > 1000)
                                {
                                    // Above 1,000 V the limits are 0.13 and 0.32. If
                                    // NominalVoltage is 0 or less, neither branch matches and slot
                                    // [4] is still null on the first order, so float.Parse throws
                                    // ArgumentNullException.
                                    if (pn < 2)
                                    {
                                        maxminAveP95[4] = "0.13";
                                    }
                                    else
                                    {
                                        maxminAveP95[4] = "0.32";
                                    }
                                }
                                // For example, at 400 V a P95 printed as 0.350 passes at pn 3,
                                // where the limit is 0.4, but would fail at pn 1, where it is
                                // 0.16.
                                if (float.Parse(maxminAveP95[3]) <= float.Parse(maxminAveP95[4]))
                                {
                                    maxminAveP95[5] = "通过";
                                }
                                else
                                {
                                    maxminAveP95[5] = "不通过";
                                }

                                // pn 1 lands in row 13 and pn 16 in row 28, matching the limits in
                                // R13–R28.
                                WriteExcel(worksheetPart, ((char)(67 + ii * 5)).ToString(), (uint)(12 + pn), maxminAveP95[0], 1);
                                WriteExcel(worksheetPart, ((char)(68 + ii * 5)).ToString(), (uint)(12 + pn), maxminAveP95[2], 1);
                                WriteExcel(worksheetPart, ((char)(69 + ii * 5)).ToString(), (uint)(12 + pn), maxminAveP95[1], 1);
                                WriteExcel(worksheetPart, ((char)(70 + ii * 5)).ToString(), (uint)(12 + pn), maxminAveP95[3], 1);
                                WriteExcel(worksheetPart, ((char)(71 + ii * 5)).ToString(), (uint)(12 + pn), maxminAveP95[5], 2);

                            }
                        }
                        // Saved at the end of each pass.
                        worksheetPart.Worksheet.Save();
                    }
                }
                System.Threading.Thread.Sleep(5);
                funHandle myHandle4 = this.myHandle;
                // Final progress step: 100. Invoke waits for the UI to take it before the close
                // request.
                this.Invoke(myHandle4, 100);

                // This runs inside the using block, so the form is asked to close before the
                // package is disposed and written.
                this.Invoke(new OnClose(DoClose));
            }

        }
    }
}
