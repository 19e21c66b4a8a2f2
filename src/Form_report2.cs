/*
 * Builds a Word power-quality report through a two-page wizard. On load it reads three evaluation
 * criteria from the INI file. Analyzer then reduces one of two sources into the dataAnalyzer
 * summary: a folder of logger CSV files, or a Common.pqa2 binary file with its harmonic files. The
 * summary holds peak power, average power factor, per-phase voltage, current and THD, current
 * unbalance and the recording interval. Next checks the criteria and turns the comparisons into
 * three summary sentences, then asks for a save path; SaveReport stores the criteria and starts a
 * background thread that fills the template's bookmarks with Aspose.Words while a modal progress
 * dialog runs on the UI thread. The flag field tracks the wizard page and is stepped back whenever
 * saving is cancelled or fails.
 */
#region

using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Aspose.Words;
using System.Globalization;
using System.IO;
using System.Collections.Generic;
using System.Linq;

#endregion

namespace PQA
{
    //2018 06 15 Report2
    public partial class Form_report2 : Form
    {
        private DataTable mydt = new DataTable("logger_data");

        /// <summary>
        /// Wizard step: 0 shows the criteria page (groupPanel1), 1 the report-details page
        /// (groupPanel2), and 2 means a report is being written. Next raises it and Back lowers it.
        /// Every path that does not finish a report (criteria that do not parse, a cancelled
        /// dialog, a failed write) steps it back, so it stays in line with the visible page.
        /// </summary>
        private int flag; // progress bar 표시 wizard
        /// <summary>
        /// Created in Form_report2_Load from Form_main.strDir plus MyConfig.INI. buttonNext_Click
        /// and SaveReport use it afterwards, so they depend on Load having run first.
        /// </summary>
        private IniFiles ini; // ini 설정파일

        // 평가기준
        private float fIUnbalance; // 전류불평형 기준
        /// <summary>
        /// fIUnbalance, fPF and fRemark are read from the Report2 INI section in Load only to fill
        /// textBoxX1 to textBoxX3. The comparisons in buttonNext_Click and the report itself read
        /// the text boxes, so edits there take effect without touching these fields.
        /// </summary>
        private float fPF; // 역률 기준
        private float fRemark; // 전력 기준

        /// <summary>
        /// One progress dialog for the life of the form. ShowProgressBar shows it modally on the UI
        /// thread, and ThreadFun reports progress to it through myHandle.
        /// </summary>
        private Form_progress progressForm = new Form_progress();
        /// <summary>
        /// Target .docx path, set from the save dialog or by SaveReport and read by ThreadFun when
        /// it saves the document.
        /// </summary>
        private string strSaveFileName; // Report 저장 경로

        /// <summary>
        /// Points at progressForm.SetProgressValue once ThreadFun starts. The report thread calls
        /// it through Invoke, so the value is set on the UI thread.
        /// </summary>
        private funHandle myHandle;

        /// <summary>
        /// Source of the binary-folder data. Analyzer reads its strFolderPath, channel-presence
        /// flags, listDS_General and harmonic reference lists, and Load reads the start and end
        /// times in its pqa2data.
        /// </summary>
        private Form_pqa2Folder frm_pqa2Folder;
        /// <summary>
        /// True only when the form is built from Form_pqa2Folder. It selects the binary-file branch
        /// in Analyzer and the PQA-2200 model name in Load; the Form_logger constructor leaves it
        /// false.
        /// </summary>
        private bool bFolderData;

        /// <summary>
        /// startTime and endTime come from Form_logger and are shown as the data period in CSV mode
        /// only.
        /// </summary>
        private DateTime startTime;
        private DateTime endTime;
        /// <summary>
        /// Selects the model name in Load and, for every power file, which CSV column holds the
        /// value: column 1 when true, column 2 otherwise.
        /// </summary>
        private bool b2300;
        /// <summary>
        /// Directory of the logger CSV files. File names are appended to it by plain concatenation,
        /// so it is expected to end with a path separator.
        /// </summary>
        private string folderPath;
        /// <summary>
        /// End-time fallback for folder mode. Analyzer sets it from the last U, I RMS record, and
        /// Load uses it when pqa2data.strEndTime is null. Load declares a local of the same name,
        /// so it reaches this field as this.strEndTime.
        /// </summary>
        private string strEndTime = "";

        /// <summary>
        /// Everything the report needs. Analyzer gathers it, and Load and buttonNext_Click complete
        /// it before ThreadFun writes it into the template.
        /// </summary>
        struct DataAnalyzer
        {
            /// <summary>
            /// fP is the peak power. The CSV branch scales every unit file to kW, and the binary
            /// branch divides its raw maximum by 1000, the factor the CSV branch uses for W files.
            /// fPF is the average power factor as a percentage, since both branches multiply the
            /// mean by 100.
            /// </summary>
            public float fP, fPF;
            /// <summary>
            /// Three-element arrays indexed by phase 0 to 2, allocated at the start of Analyzer.
            /// Entries that no input fills stay 0.
            /// </summary>
            public float[] fVoltage, fVTHD;
            public float[] fCurrent, fITHD;
            /// <summary>
            /// Average current unbalance percentage. It is compared with the textBoxX1 criterion
            /// and written to the INEG bookmark.
            /// </summary>
            public float fINEG;
            /// <summary>
            /// Recording interval in whole seconds, from the gap between the first two samples. It
            /// stays 0 when fewer than two are found, and the report then writes 0sec.
            /// </summary>
            public int interval;

            /// <summary>
            /// Three summary sentences built in buttonNext_Click. The array itself is allocated at
            /// the end of Load, after Analyzer has run.
            /// </summary>
            public string[] strSummary;
            /// <summary>
            /// Model name written to the Model bookmark, set in Load from b2300 or bFolderData.
            /// </summary>
            public string strModel;
        }
        /// <summary>
        /// Kept by value in a field, so assignments such as dataAnalyzer.fP = ... change the stored
        /// struct in place. Copying it into a local first would detach the changes from what
        /// ThreadFun reads.
        /// </summary>
        private DataAnalyzer dataAnalyzer;

        /// <summary>
        /// OnClose wraps DoClose and funHandle wraps SetProgressValue, so both can be passed to
        /// Control.Invoke from the report thread.
        /// </summary>
        private delegate void OnClose();
        private delegate void funHandle(int nValue);

        /// <summary>
        /// CSV mode: copies the logged period, the model flag and the CSV folder from the logger
        /// form. Nothing is read from disk until Load.
        /// </summary>
        public Form_report2(Form_logger form)
        {
            InitializeComponent();
            this.startTime = form.startTime;
            this.endTime = form.endTime;
            this.b2300 = form.b2300;
            this.folderPath = form.folderPath;
        }

        /// <summary>
        /// Binary-folder mode: keeps the folder form, whose data Analyzer and Load read when this
        /// form loads.
        /// </summary>
        public Form_report2(Form_pqa2Folder form)
        {
            InitializeComponent();
            this.bFolderData = true;
            frm_pqa2Folder = form;
        }

        /// <summary>
        /// Prepares page 1 with the saved criteria, runs Analyzer, then fills page 2 with the
        /// period, the duration and the print date. Analyzer must run before the end time is read,
        /// because in folder mode it may supply that time through this.strEndTime.
        /// </summary>
        private void Form_report2_Load(object sender, EventArgs e)
        {
            // Start on the criteria page; Back has nowhere to go yet.
            groupPanel1.Visible = true;
            groupPanel2.Visible = false;
            buttonBack.Enabled = false;

            // 평가기준 불러오기
            ini = new IniFiles(Form_main.strDir + "\\MyConfig.INI"); // 환경설정 파일명 (MyConfig)
            // With an INI file the saved criteria are shown. Otherwise the defaults 30, 90 and 150
            // are both written to the Report2 section and shown.
            if (ini.ExistINIFile())
            {
                // Each value is parsed with Convert.ToSingle in the current culture, so a stored
                // value that does not parse throws here.
                fIUnbalance = Convert.ToSingle(ini.ReadString("Report2", "CurrentUnbalance", "30"));
                fPF = Convert.ToSingle(ini.ReadString("Report2", "PowerFactor", "90"));
                fRemark = Convert.ToSingle(ini.ReadString("Report2", "Remark", "150"));

                textBoxX1.Text = fIUnbalance.ToString();
                textBoxX2.Text = fPF.ToString();
                textBoxX3.Text = fRemark.ToString();
            }
            else
            {
                // The defaults are stored so that later reports start from the same values.
                ini.WriteString("Report2", "CurrentUnbalance", "30");
                ini.WriteString("Report2", "PowerFactor", "90");
                ini.WriteString("Report2", "Remark", "150");

                textBoxX1.Text = "30";
                textBoxX2.Text = "90";
                textBoxX3.Text = "150";
            }

            // Fills dataAnalyzer from the CSV folder or the pqa2 files. It returns early and
            // leaves zeros when the CSV folder is missing or the folder form holds no general
            // data.
            Analyzer();

            string strStartTime, strEndTime;

            // In CSV mode the model follows b2300, and the period is the one handed over by the
            // logger form.
            if (!bFolderData)
            {
                if (b2300)
                {
                    dataAnalyzer.strModel = "PQA-2300";
                }
                else
                {
                    dataAnalyzer.strModel = "PQA-2100";
                }

                // In a custom format '/' stands for the current culture's date separator, so this
                // text depends on the culture. DateTime.Parse below reads it back in the same
                // culture.
                strStartTime = startTime.ToString("yyyy/MM/dd HH:mm:ss");
                strEndTime = endTime.ToString("yyyy/MM/dd HH:mm:ss");
            }
            else
            {
                // Folder mode takes the period as text from the folder form's pqa2data.
                dataAnalyzer.strModel = "PQA-2200";
                strStartTime = frm_pqa2Folder.pqa2data.strStartTime;
                // A missing end time falls back to the last U, I RMS timestamp that Analyzer
                // found.
                if (frm_pqa2Folder.pqa2data.strEndTime == null)
                    strEndTime = this.strEndTime;
                else
                    strEndTime = frm_pqa2Folder.pqa2data.strEndTime;
            }

            textBoxX4.Text = strStartTime;
            textBoxX5.Text = strEndTime;

            // 데이터 저장기간 (Day, Hours, Min 계산)
            DateTime dt1 = System.DateTime.Parse(strStartTime);
            System.DateTime dt2 = System.DateTime.Parse(strEndTime);
            string str = null;
            // Both instants become tick-based TimeSpans so they can be subtracted. Duration makes
            // the result non-negative, so an end earlier than the start still gives a positive
            // length.
            System.TimeSpan ti1 = new System.TimeSpan(dt1.Ticks);
            System.TimeSpan ti2 = new System.TimeSpan(dt2.Ticks);

            System.TimeSpan diff = ti1.Subtract(ti2).Duration();
            // Days are not wrapped, but the other parts are. For example, a start at 10:00:00 and
            // an end two days later at 12:30:15 gives 2d 2h 30m 15s.
            str = diff.Days + "d " + diff.Hours + "h " + diff.Minutes + "m " + diff.Seconds + "s";

            textBoxX6.Text = str;

            // 출력 날짜 & 시간
            string[] str2 = strEndTime.Split(' '); // str2[0]: Date, str2[1]: Time

            // The print date and time default to the end of the data. Splitting on ' ' expects one
            // space between date and time, and str2[1] throws when there is none.
            dateTimeInput1.Text = str2[0];
            dateTimeInput2.Text = str2[1];

            // Allocated after Analyzer. buttonNext_Click fills the three entries before the report
            // uses them.
            dataAnalyzer.strSummary = new string[3];
        }

        /// <summary>
        /// Indices of the four per-channel blocks in a pqa2 record. chl0 to chl2 feed the three
        /// phases, and chl3 is the block that power and power-factor values are taken from.
        /// </summary>
        private const int chl0 = 0, chl1 = 1, chl2 = 2, chl3 = 3;

        // pqa2 레코드 타입
        private const uint TYPE_RMS = 0xA1000061;
        /// <summary>
        /// These 0xA1 codes are matched against the second word of each record header in Analyzer.
        /// A record of any type not handled there is stepped over by following its next-record
        /// offset.
        /// </summary>
        private const uint TYPE_RMS_TS = 0xA1000021;
        private const uint TYPE_AVG1_CYCLE = 0xA100002B;
        private const uint TYPE_AVG1_ALARM = 0xA100002E;
        private const uint TYPE_EVT_100MS = 0xA100002C;
        private const uint TYPE_EVT_ALARM = 0xA100002F;
        private const uint TYPE_UI_RMS_TS = 0xA1000020;
        private const uint TYPE_UNBALANCE_TS = 0xA1000023;
        private const uint TYPE_U_HARMONIC_TS = 0xA1000030;
        private const uint TYPE_I_HARMONIC_TS = 0xA1000031;

        /// <summary>
        /// Event forms. Each shares its low bytes with a 0xA1 code, and Analyzer reads one extra
        /// 4-byte word after its timestamp before the same body.
        /// </summary>
        private const uint TYPE_RMS_EVENT = 0xA2000061;
        private const uint TYPE_RMS_TS_EVENT = 0xA2000021;
        private const uint TYPE_AVG1_EVENT = 0xA200002B;
        private const uint TYPE_EVT_100MS_EVENT = 0xA200002C;
        private const uint TYPE_UI_RMS_TS_EVENT = 0xA2000020;
        private const uint TYPE_UNBALANCE_TS_EVENT = 0xA2000023;
        private const uint TYPE_U_HARMONIC_EVENT = 0xA2000030;
        private const uint TYPE_I_HARMONIC_EVENT = 0xA2000031;

        // 데이터 읽어들여 분석

        private void Analyzer()
        {
            // The arrays are created fresh on every call, before either branch can return early,
            // so ThreadFun can always index them.
            dataAnalyzer.fVoltage = new float[3];
            dataAnalyzer.fVTHD = new float[3];
            dataAnalyzer.fCurrent = new float[3];
            dataAnalyzer.fITHD = new float[3];

            uint type;

            // CSV branch: each file in folderPath is matched by name to one measurement and
            // reduced to a maximum or an average of its values.
            if (!bFolderData)
            {
                // fAvgPower and nCount serve as sum and count for every averaged file and are
                // reset at the start of each one.
                float fAvgPower = 0;
                int nCount = 0;
                // Starts at negative infinity so the first parsed row always replaces it. If no
                // power file is found, fP keeps its default of 0.
                float fMaxPower = float.NegativeInfinity;
                string strLineData;

                System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(folderPath);
                if (!di.Exists)
                {
                    // A missing folder leaves every result at 0, and a report can still be written
                    // with those values.
                    return;
                }

                string[] str;

                // The recording interval is the time between the first two rows of a CSV file,
                // each of which starts with its time.
                string[] rows = di.GetFiles("*.csv").Select(f => File.ReadLines(f.FullName).Take(2).ToArray()).FirstOrDefault(r => r.Length == 2);
                // Only the first CSV file with at least two lines is used. For example, rows
                // starting 10:00:00 and 10:01:00 give 60; the cast drops fractions, so a
                // half-second gap gives 0.
                if (rows != null)
                    dataAnalyzer.interval = (int)(DateTime.Parse(rows[1].Split(',')[0]) - DateTime.Parse(rows[0].Split(',')[0])).TotalSeconds;

                // Each file is tested against the name patterns in order and feeds at most one
                // result; the first matching branch wins.
                foreach (FileSystemInfo fsi in di.GetFileSystemInfos())
                {
                    // Entries that are not files, such as subdirectories, are skipped.
                    FileInfo fi = fsi as FileInfo;
                    if (null == fi)
                        continue;

                    string filename = fi.Name;

                    // For power files, the unit in the name sets the factor to kW. For example, a
                    // peak of 2500000 in a P(mW) file gives 2.5, and a peak of 2.5 in a P(MW) file
                    // gives 2500. String.Contains is case-sensitive, so mW and MW select different
                    // branches.
                    if (filename.Contains("P(mW) ALL"))
                    {
                        // Every line is parsed as data, so a field that Convert.ToSingle cannot
                        // read throws out of Analyzer.
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(folderPath + filename))
                        {
                            while ((strLineData = sr.ReadLine()) != null)
                            {
                                str = strLineData.Split(',');

                                // The column is 1 for b2300 and 2 otherwise; a row with fewer
                                // fields throws IndexOutOfRangeException.
                                if (b2300)
                                    fMaxPower = Math.Max(Convert.ToSingle(str[1]), fMaxPower);
                                else
                                    fMaxPower = Math.Max(Convert.ToSingle(str[2]), fMaxPower);
                            }
                        }
                        dataAnalyzer.fP = fMaxPower / 1000000f;
                    }
                    else if (filename.Contains("P(W) ALL"))
                    {
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(folderPath + filename))
                        {
                            while ((strLineData = sr.ReadLine()) != null)
                            {
                                str = strLineData.Split(',');

                                if (b2300)
                                    fMaxPower = Math.Max(Convert.ToSingle(str[1]), fMaxPower);
                                else
                                    fMaxPower = Math.Max(Convert.ToSingle(str[2]), fMaxPower);
                            }
                        }
                        dataAnalyzer.fP = fMaxPower / 1000f;
                    }
                    else if (filename.Contains("P(kW) ALL"))
                    {
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(folderPath + filename))
                        {
                            while ((strLineData = sr.ReadLine()) != null)
                            {
                                str = strLineData.Split(',');

                                if (b2300)
                                    fMaxPower = Math.Max(Convert.ToSingle(str[1]), fMaxPower);
                                else
                                    fMaxPower = Math.Max(Convert.ToSingle(str[2]), fMaxPower);
                            }
                        }
                        // Values are already in kW.
                        dataAnalyzer.fP = fMaxPower;
                    }
                    else if (filename.Contains("P(MW) ALL"))
                    {
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(folderPath + filename))
                        {
                            while ((strLineData = sr.ReadLine()) != null)
                            {
                                str = strLineData.Split(',');

                                if (b2300)
                                    fMaxPower = Math.Max(Convert.ToSingle(str[1]), fMaxPower);
                                else
                                    fMaxPower = Math.Max(Convert.ToSingle(str[2]), fMaxPower);
                            }
                        }
                        dataAnalyzer.fP = fMaxPower * 1000f;
                    }
                    else if (filename.Contains("P(GW) ALL"))
                    {
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(folderPath + filename))
                        {
                            while ((strLineData = sr.ReadLine()) != null)
                            {
                                str = strLineData.Split(',');

                                if (b2300)
                                    fMaxPower = Math.Max(Convert.ToSingle(str[1]), fMaxPower);
                                else
                                    fMaxPower = Math.Max(Convert.ToSingle(str[2]), fMaxPower);
                            }
                        }
                        dataAnalyzer.fP = fMaxPower * 1000000f;
                    }
                    else if (filename.Contains("TPF ALL"))
                    {
                        // A name containing TPF ALL also contains PF ALL, so this test must come
                        // first to catch it; both branches compute the same average.
                        fAvgPower = 0;
                        nCount = 0;
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(folderPath + filename))
                        {
                            while ((strLineData = sr.ReadLine()) != null)
                            {
                                str = strLineData.Split(',');
                                fAvgPower += Convert.ToSingle(str[1]);
                                ++nCount;
                            }
                        }
                        // Column 1 is averaged and turned into a percentage; for example, samples
                        // 0.92 and 0.88 give 90. With no lines nCount is 0, and the float division
                        // gives NaN rather than throwing.
                        dataAnalyzer.fPF = fAvgPower / nCount * 100f;
                    }
                    else if (filename.Contains("PF ALL"))
                    {
                        fAvgPower = 0;
                        nCount = 0;
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(folderPath + filename))
                        {
                            while ((strLineData = sr.ReadLine()) != null)
                            {
                                str = strLineData.Split(',');
                                fAvgPower += Convert.ToSingle(str[1]);
                                ++nCount;
                            }
                        }
                        dataAnalyzer.fPF = fAvgPower / nCount * 100f;
                    }
                    else if (filename.Contains("VRMS(mV) L1"))
                    {
                        // Voltage files are averaged from column 1 and scaled to volts. mV is
                        // divided by 1000, while kV and MV are multiplied by 1000 and 1000000. L1,
                        // L2 and L3 go to fVoltage[0], [1] and [2].
                        fAvgPower = 0;
                        nCount = 0;
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(folderPath + filename))
                        {
                            while ((strLineData = sr.ReadLine()) != null)
                            {
                                str = strLineData.Split(',');
                                fAvgPower += Convert.ToSingle(str[1]);
                                ++nCount;
                            }
                        }
                        // For example, readings of 230000 and 232000 mV average to 231000 and give
                        // 231 V.
                        dataAnalyzer.fVoltage[0] = fAvgPower / nCount / 1000f;
                    }
                    else if (filename.Contains("VRMS(V) L1"))
                    {
                        fAvgPower = 0;
                        nCount = 0;
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(folderPath + filename))
                        {
                            while ((strLineData = sr.ReadLine()) != null)
                            {
                                str = strLineData.Split(',');
                                fAvgPower += Convert.ToSingle(str[1]);
                                ++nCount;
                            }
                        }
                        dataAnalyzer.fVoltage[0] = fAvgPower / nCount;
                    }
                    else if (filename.Contains("VRMS(kV) L1"))
                    {
                        fAvgPower = 0;
                        nCount = 0;
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(folderPath + filename))
                        {
                            while ((strLineData = sr.ReadLine()) != null)
                            {
                                str = strLineData.Split(',');
                                fAvgPower += Convert.ToSingle(str[1]);
                                ++nCount;
                            }
                        }
                        dataAnalyzer.fVoltage[0] = fAvgPower / nCount * 1000f;
                    }
                    else if (filename.Contains("VRMS(MV) L1"))
                    {
                        fAvgPower = 0;
                        nCount = 0;
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(folderPath + filename))
                        {
                            while ((strLineData = sr.ReadLine()) != null)
                            {
                                str = strLineData.Split(',');
                                fAvgPower += Convert.ToSingle(str[1]);
                                ++nCount;
                            }
                        }
                        dataAnalyzer.fVoltage[0] = fAvgPower / nCount * 1000000f;
                    }
                    else if (filename.Contains("VRMS(mV) L2"))
                    {
                        fAvgPower = 0;
                        nCount = 0;
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(folderPath + filename))
                        {
                            while ((strLineData = sr.ReadLine()) != null)
                            {
                                str = strLineData.Split(',');
                                fAvgPower += Convert.ToSingle(str[1]);
                                ++nCount;
                            }
                        }
                        dataAnalyzer.fVoltage[1] = fAvgPower / nCount / 1000f;
                    }
                    else if (filename.Contains("VRMS(V) L2"))
                    {
                        fAvgPower = 0;
                        nCount = 0;
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(folderPath + filename))
                        {
                            while ((strLineData = sr.ReadLine()) != null)
                            {
                                str = strLineData.Split(',');
                                fAvgPower += Convert.ToSingle(str[1]);
                                ++nCount;
                            }
                        }
                        dataAnalyzer.fVoltage[1] = fAvgPower / nCount;
                    }
                    else if (filename.Contains("VRMS(kV) L2"))
                    {
                        fAvgPower = 0;
                        nCount = 0;
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(folderPath + filename))
                        {
                            while ((strLineData = sr.ReadLine()) != null)
                            {
                                str = strLineData.Split(',');
                                fAvgPower += Convert.ToSingle(str[1]);
                                ++nCount;
                            }
                        }
                        dataAnalyzer.fVoltage[1] = fAvgPower / nCount * 1000f;
                    }
                    else if (filename.Contains("VRMS(MV) L2"))
                    {
                        fAvgPower = 0;
                        nCount = 0;
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(folderPath + filename))
                        {
                            while ((strLineData = sr.ReadLine()) != null)
                            {
                                str = strLineData.Split(',');
                                fAvgPower += Convert.ToSingle(str[1]);
                                ++nCount;
                            }
                        }
                        dataAnalyzer.fVoltage[1] = fAvgPower / nCount * 1000000f;
                    }
                    else if (filename.Contains("VRMS(mV) L3"))
                    {
                        fAvgPower = 0;
                        nCount = 0;
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(folderPath + filename))
                        {
                            while ((strLineData = sr.ReadLine()) != null)
                            {
                                str = strLineData.Split(',');
                                fAvgPower += Convert.ToSingle(str[1]);
                                ++nCount;
                            }
                        }
                        dataAnalyzer.fVoltage[2] = fAvgPower / nCount / 1000f;
                    }
                    else if (filename.Contains("VRMS(V) L3"))
                    {
                        fAvgPower = 0;
                        nCount = 0;
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(folderPath + filename))
                        {
                            while ((strLineData = sr.ReadLine()) != null)
                            {
                                str = strLineData.Split(',');
                                fAvgPower += Convert.ToSingle(str[1]);
                                ++nCount;
                            }
                        }
                        dataAnalyzer.fVoltage[2] = fAvgPower / nCount;
                    }
                    else if (filename.Contains("VRMS(kV) L3"))
                    {
                        fAvgPower = 0;
                        nCount = 0;
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(folderPath + filename))
                        {
                            while ((strLineData = sr.ReadLine()) != null)
                            {
                                str = strLineData.Split(',');
                                fAvgPower += Convert.ToSingle(str[1]);
                                ++nCount;
                            }
                        }
                        dataAnalyzer.fVoltage[2] = fAvgPower / nCount * 1000f;
                    }
                    else if (filename.Contains("VRMS(MV) L3"))
                    {
                        fAvgPower = 0;
                        nCount = 0;
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(folderPath + filename))
                        {
                            while ((strLineData = sr.ReadLine()) != null)
                            {
                                str = strLineData.Split(',');
                                fAvgPower += Convert.ToSingle(str[1]);
                                ++nCount;
                            }
                        }
                        dataAnalyzer.fVoltage[2] = fAvgPower / nCount * 1000000f;
                    }
                    else if (filename.Contains("VTHD L1"))
                    {
                        // THD files are averaged as they are, with no unit factor.
                        fAvgPower = 0;
                        nCount = 0;
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(folderPath + filename))
                        {
                            while ((strLineData = sr.ReadLine()) != null)
                            {
                                str = strLineData.Split(',');
                                fAvgPower += Convert.ToSingle(str[1]);
                                ++nCount;
                            }
                        }
                        dataAnalyzer.fVTHD[0] = fAvgPower / nCount;
                    }
                    else if (filename.Contains("VTHD L2"))
                    {
                        fAvgPower = 0;
                        nCount = 0;
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(folderPath + filename))
                        {
                            while ((strLineData = sr.ReadLine()) != null)
                            {
                                str = strLineData.Split(',');
                                fAvgPower += Convert.ToSingle(str[1]);
                                ++nCount;
                            }
                        }
                        dataAnalyzer.fVTHD[1] = fAvgPower / nCount;
                    }
                    else if (filename.Contains("VTHD L3"))
                    {
                        fAvgPower = 0;
                        nCount = 0;
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(folderPath + filename))
                        {
                            while ((strLineData = sr.ReadLine()) != null)
                            {
                                str = strLineData.Split(',');
                                fAvgPower += Convert.ToSingle(str[1]);
                                ++nCount;
                            }
                        }
                        dataAnalyzer.fVTHD[2] = fAvgPower / nCount;
                    }
                    else if (filename.Contains("IRMS(mA) L1"))
                    {
                        // Current files follow the voltage pattern: they are averaged from column
                        // 1 and scaled to amperes, so an average of 12500 mA gives 12.5.
                        fAvgPower = 0;
                        nCount = 0;
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(folderPath + filename))
                        {
                            while ((strLineData = sr.ReadLine()) != null)
                            {
                                str = strLineData.Split(',');
                                fAvgPower += Convert.ToSingle(str[1]);
                                ++nCount;
                            }
                        }
                        dataAnalyzer.fCurrent[0] = fAvgPower / nCount / 1000f;
                    }
                    else if (filename.Contains("IRMS(A) L1"))
                    {
                        fAvgPower = 0;
                        nCount = 0;
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(folderPath + filename))
                        {
                            while ((strLineData = sr.ReadLine()) != null)
                            {
                                str = strLineData.Split(',');
                                fAvgPower += Convert.ToSingle(str[1]);
                                ++nCount;
                            }
                        }
                        dataAnalyzer.fCurrent[0] = fAvgPower / nCount;
                    }
                    else if (filename.Contains("IRMS(kA) L1"))
                    {
                        fAvgPower = 0;
                        nCount = 0;
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(folderPath + filename))
                        {
                            while ((strLineData = sr.ReadLine()) != null)
                            {
                                str = strLineData.Split(',');
                                fAvgPower += Convert.ToSingle(str[1]);
                                ++nCount;
                            }
                        }
                        dataAnalyzer.fCurrent[0] = fAvgPower / nCount * 1000f;
                    }
                    else if (filename.Contains("IRMS(MA) L1"))
                    {
                        fAvgPower = 0;
                        nCount = 0;
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(folderPath + filename))
                        {
                            while ((strLineData = sr.ReadLine()) != null)
                            {
                                str = strLineData.Split(',');
                                fAvgPower += Convert.ToSingle(str[1]);
                                ++nCount;
                            }
                        }
                         dataAnalyzer.fCurrent[0] = fAvgPower / nCount * 1000000f;
                    }
                    else if (filename.Contains("IRMS(mA) L2"))
                    {
                        fAvgPower = 0;
                        nCount = 0;
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(folderPath + filename))
                        {
                            while ((strLineData = sr.ReadLine()) != null)
                            {
                                str = strLineData.Split(',');
                                fAvgPower += Convert.ToSingle(str[1]);
                                ++nCount;
                            }
                        }
                        dataAnalyzer.fCurrent[1] = fAvgPower / nCount / 1000f;
                    }
                    else if (filename.Contains("IRMS(A) L2"))
                    {
                        fAvgPower = 0;
                        nCount = 0;
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(folderPath + filename))
                        {
                            while ((strLineData = sr.ReadLine()) != null)
                            {
                                str = strLineData.Split(',');
                                fAvgPower += Convert.ToSingle(str[1]);
                                ++nCount;
                            }
                        }
                        dataAnalyzer.fCurrent[1] = fAvgPower / nCount;
                    }
                    else if (filename.Contains("IRMS(kA) L2"))
                    {
                        fAvgPower = 0;
                        nCount = 0;
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(folderPath + filename))
                        {
                            while ((strLineData = sr.ReadLine()) != null)
                            {
                                str = strLineData.Split(',');
                                fAvgPower += Convert.ToSingle(str[1]);
                                ++nCount;
                            }
                        }
                        dataAnalyzer.fCurrent[1] = fAvgPower / nCount * 1000f;
                    }
                    else if (filename.Contains("IRMS(MA) L2"))
                    {
                        fAvgPower = 0;
                        nCount = 0;
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(folderPath + filename))
                        {
                            while ((strLineData = sr.ReadLine()) != null)
                            {
                                str = strLineData.Split(',');
                                fAvgPower += Convert.ToSingle(str[1]);
                                ++nCount;
                            }
                        }
                        dataAnalyzer.fCurrent[1] = fAvgPower / nCount * 1000000f;
                    }
                    else if (filename.Contains("IRMS(mA) L3"))
                    {
                        fAvgPower = 0;
                        nCount = 0;
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(folderPath + filename))
                        {
                            while ((strLineData = sr.ReadLine()) != null)
                            {
                                str = strLineData.Split(',');
                                fAvgPower += Convert.ToSingle(str[1]);
                                ++nCount;
                            }
                        }
                        dataAnalyzer.fCurrent[2] = fAvgPower / nCount / 1000f;
                    }
                    else if (filename.Contains("IRMS(A) L3"))
                    {
                        fAvgPower = 0;
                        nCount = 0;
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(folderPath + filename))
                        {
                            while ((strLineData = sr.ReadLine()) != null)
                            {
                                str = strLineData.Split(',');
                                fAvgPower += Convert.ToSingle(str[1]);
                                ++nCount;
                            }
                        }
                        dataAnalyzer.fCurrent[2] = fAvgPower / nCount;
                    }
                    else if (filename.Contains("IRMS(kA) L3"))
                    {
                        fAvgPower = 0;
                        nCount = 0;
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(folderPath + filename))
                        {
                            while ((strLineData = sr.ReadLine()) != null)
                            {
                                str = strLineData.Split(',');
                                fAvgPower += Convert.ToSingle(str[1]);
                                ++nCount;
                            }
                        }
                        dataAnalyzer.fCurrent[2] = fAvgPower / nCount * 1000f;
                    }
                    else if (filename.Contains("IRMS(MA) L3"))
                    {
                        fAvgPower = 0;
                        nCount = 0;
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(folderPath + filename))
                        {
                            while ((strLineData = sr.ReadLine()) != null)
                            {
                                str = strLineData.Split(',');
                                fAvgPower += Convert.ToSingle(str[1]);
                                ++nCount;
                            }
                        }
                        dataAnalyzer.fCurrent[2] = fAvgPower / nCount * 1000000f;
                    }
                    else if (filename.Contains("ITHD L1"))
                    {
                        // ITHD L1 to L3 fill fITHD[0] to [2] without scaling.
                        fAvgPower = 0;
                        nCount = 0;
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(folderPath + filename))
                        {
                            while ((strLineData = sr.ReadLine()) != null)
                            {
                                str = strLineData.Split(',');
                                fAvgPower += Convert.ToSingle(str[1]);
                                ++nCount;
                            }
                        }
                        dataAnalyzer.fITHD[0] = fAvgPower / nCount;
                    }
                    else if (filename.Contains("ITHD L2"))
                    {
                        fAvgPower = 0;
                        nCount = 0;
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(folderPath + filename))
                        {
                            while ((strLineData = sr.ReadLine()) != null)
                            {
                                str = strLineData.Split(',');
                                fAvgPower += Convert.ToSingle(str[1]);
                                ++nCount;
                            }
                        }
                        dataAnalyzer.fITHD[1] = fAvgPower / nCount;
                    }
                    else if (filename.Contains("ITHD L3"))
                    {
                        fAvgPower = 0;
                        nCount = 0;
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(folderPath + filename))
                        {
                            while ((strLineData = sr.ReadLine()) != null)
                            {
                                str = strLineData.Split(',');
                                fAvgPower += Convert.ToSingle(str[1]);
                                ++nCount;
                            }
                        }
                        dataAnalyzer.fITHD[2] = fAvgPower / nCount;
                    }
                    else if (filename.Contains("INEG"))
                    {
                        // Any name containing INEG gives the current unbalance value, averaged
                        // unscaled and later compared with the percentage criterion in textBoxX1.
                        fAvgPower = 0;
                        nCount = 0;
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(folderPath + filename))
                        {
                            while ((strLineData = sr.ReadLine()) != null)
                            {
                                str = strLineData.Split(',');
                                fAvgPower += Convert.ToSingle(str[1]);
                                ++nCount;
                            }
                        }
                        dataAnalyzer.fINEG = fAvgPower / nCount;
                    }
                }
            }
            else // folder load
            {
                // Binary branch: an empty listDS_General on the folder form means there is no
                // data, and every result stays 0.
                if (frm_pqa2Folder.listDS_General.Count == 0)
                {
                    return;
                }

                // The divisions after the loop assign these sums. fSumPF feeds fPF. fSumRms,
                // fUnbPfCount and fUnbRmsCount collect the phase 1 to 3 voltages. fPfCount,
                // fPowerCount and fChangeCount collect the phase 1 to 3 currents. fSumN_RMS feeds
                // fINEG.
                float fSumPF = 0;
                float fSumRms = 0;
                float fSumN_RMS = 0;
                float fPfCount = 0;
                float fUnbPfCount = 0;
                float fUnbRmsCount = 0;
                float fPowerCount = 0;
                float fChangeCount = 0;

                // Each list stores one timestamp per record of its kind and serves as the divisor
                // for the matching average: listDtTS_PF for power factor, listDtTS_N_RMS for
                // voltage and current, and listDtTS_RMS for unbalance.
                List<DateTime> listDtTS_RMS = new List<DateTime>();
                List<DateTime> listDtTS_PF = new List<DateTime>();
                List<DateTime> listDtTS_N_RMS = new List<DateTime>();
                // Starts at negative infinity so any power value replaces it. With no power
                // records it stays infinite, and the capacity check in buttonNext_Click reports it
                // as within the limit.
                dataAnalyzer.fP = float.NegativeInfinity;

                // Common.pqa2 is a chain of records. Each record begins with the file offset of
                // the next record, a type word and one more word, followed by a body whose layout
                // depends on the type.
                using (FileStream fsData = new FileStream(frm_pqa2Folder.strFolderPath + @"\Common.pqa2", FileMode.Open, FileAccess.Read))
                {
                    // header1 is the end-of-chain marker; header2 holds the offset of the record
                    // to read, starting at 0x18, where the first record begins.
                    uint header1 = 0xFFFFFFFF;
                    uint header2 = 0x18;
                    uint Reset;
                    long Length = fsData.Length;

                    Form_pqa2Folder.DataStruct dataStruct = new Form_pqa2Folder.DataStruct();
                    byte[] bBuf_4byte = new byte[4];
                    byte[] bBuf_8byte = new byte[8];

                    // The scan stops at the end marker, at an offset past the file end, or, below,
                    // when a header word cannot be read.
                    while ((header2 != header1) && (header2 < Length))
                    {
                        // Record times are milliseconds since the Unix epoch, added to this base.
                        DateTime EventStartDate = new DateTime(1970, 1, 1);
                        dataStruct.byCurrent = header2;

                        // Seeking to the record's own offset on each pass means a body reader that
                        // consumes too few or too many bytes cannot shift the start of the next
                        // record.
                        fsData.Seek(header2, SeekOrigin.Begin);

                        // Read returns 0 only at end of file, which ends the scan.
                        Reset = (uint)fsData.Read(bBuf_4byte, 0, 4);
                        if (Reset == 0)
                        { break; }

                        // Offset of the next record, which is also what the loop condition tests.
                        header2 = BitConverter.ToUInt32(bBuf_4byte, 0);

                        Reset = (uint)fsData.Read(bBuf_4byte, 0, 4);
                        if (Reset == 0)
                        { break; }

                        // Selects the body layout below; types not listed fall through and are
                        // skipped by the next seek.
                        type = BitConverter.ToUInt32(bBuf_4byte, 0);
                        dataStruct.byType = type;

                        // Third header word, read and not used.
                        Reset = (uint)fsData.Read(bBuf_4byte, 0, 4);
                        if (Reset == 0)
                        { break; }

                        // RMS record: an 8-byte time, then six floats for each channel whose power
                        // flag is set. Only the first float of the chl3 block is used, as a
                        // candidate for peak power.
                        if (type == TYPE_RMS) // RMS
                        {
                            fsData.Read(bBuf_8byte, 0, 8);
                            for (int ch = chl0; ch <= chl3; ch++)
                            {
                                // Absent channels have no bytes in the record, so this flag
                                // decides how much is read and must match the file.
                                if (frm_pqa2Folder.bChlExitOfPower[ch])
                                {
                                    fsData.Read(bBuf_4byte, 0, 4);

                                    if (ch == chl3)
                                        dataAnalyzer.fP = Math.Max(BitConverter.ToSingle(bBuf_4byte, 0), dataAnalyzer.fP);

                                    fsData.Read(bBuf_4byte, 0, 4); // Vrms TWA;
                                    fsData.Read(bBuf_4byte, 0, 4); // Irms TWA;
                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                }
                            }
                        }
                        else if (type == TYPE_RMS_TS) // RMS TS
                        {
                            fsData.Read(bBuf_8byte, 0, 8);
                            long tmLTime = BitConverter.ToInt64(bBuf_8byte, 0);
                            // tmLTime is signed milliseconds from the epoch; for example, 3600000
                            // is one hour after it, before the time-zone step.
                            EventStartDate = EventStartDate.AddMilliseconds(tmLTime);

                            // The time is converted to local time, or shifted by
                            // Form_main.dTimeZone hours when a time zone has been set there.
                            if (!Form_main.bSetTimezone)
                            {
                                EventStartDate = EventStartDate.ToLocalTime();
                            }
                            else
                            {
                                EventStartDate = EventStartDate.AddHours(Form_main.dTimeZone);
                            }

                            // Every RMS TS record counts toward the power-factor average, even
                            // when chl3 is absent and adds nothing to fSumPF.
                            listDtTS_PF.Add(EventStartDate);

                            for (int ch = chl0; ch <= chl3; ch++)
                            {
                                if (frm_pqa2Folder.bChlExitOfPower[ch])
                                {
                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);

                                    // The fourth float of the chl3 block is the power-factor
                                    // sample; the two reads after it finish the six-float block.
                                    if (ch == chl3)
                                        fSumPF += BitConverter.ToSingle(bBuf_4byte, 0);

                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                }
                            }
                        }
                        else if ((type == TYPE_AVG1_CYCLE) || (type == TYPE_AVG1_ALARM)) // 1 Cycle & Alarm 1 cycles
                        {
                            // Same layout as RMS TS, except that each channel block has seven
                            // floats and the power-factor sample is the fifth. Alarm records are
                            // read the same way.
                            fsData.Read(bBuf_8byte, 0, 8);
                            long tmLTime = BitConverter.ToInt64(bBuf_8byte, 0);
                            EventStartDate = EventStartDate.AddMilliseconds(tmLTime);

                            if (!Form_main.bSetTimezone)
                            {
                                EventStartDate = EventStartDate.ToLocalTime();
                            }
                            else
                            {
                                EventStartDate = EventStartDate.AddHours(Form_main.dTimeZone);
                            }

                            listDtTS_PF.Add(EventStartDate);

                            for (int ch = chl0; ch <= chl3; ch++)
                            {
                                if (frm_pqa2Folder.bChlExitOfPower[ch])
                                {
                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);

                                    if (ch == chl3)
                                        fSumPF += BitConverter.ToSingle(bBuf_4byte, 0);

                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                }
                            }
                        }
                        else if ((type == TYPE_EVT_100MS) || (type == TYPE_EVT_ALARM)) // Evt 100ms & Alarm Event
                        {
                            // Event and alarm 100 ms records: the time is skipped, seven floats
                            // are read per powered channel, and the first float of chl3 is taken
                            // as a peak-power candidate.
                            fsData.Read(bBuf_8byte, 0, 8);

                            for (int ch = chl0; ch <= chl3; ch++)
                            {
                                if (frm_pqa2Folder.bChlExitOfPower[ch])
                                {
                                    fsData.Read(bBuf_4byte, 0, 4);

                                    if (ch == chl3)
                                        dataAnalyzer.fP = Math.Max(BitConverter.ToSingle(bBuf_4byte, 0), dataAnalyzer.fP);

                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                }
                            }
                        }
                        else if (type == TYPE_UI_RMS_TS) // U, I RMS TS
                        {
                            // U, I RMS TS: fourteen floats for each channel present in bChlExit.
                            // For chl0 to chl2, float 1 goes to the voltage sums and float 5 to
                            // the current sums; the chl3 block is read and dropped.
                            fsData.Read(bBuf_8byte, 0, 8);
                            long tmLTime = BitConverter.ToInt64(bBuf_8byte, 0);
                            EventStartDate = EventStartDate.AddMilliseconds(tmLTime);

                            if (!Form_main.bSetTimezone)
                            {
                                EventStartDate = EventStartDate.ToLocalTime();
                            }
                            else
                            {
                                EventStartDate = EventStartDate.AddHours(Form_main.dTimeZone);
                            }

                            // These timestamps divide the voltage and current sums. They also give
                            // the interval and, in folder mode, the end time.
                            listDtTS_N_RMS.Add(EventStartDate);

                            for (int ch = chl0; ch <= chl3; ch++)
                            {
                                // Uses bChlExit, the measurement-channel flags, rather than the
                                // bChlExitOfPower flags that the power records use.
                                if (frm_pqa2Folder.bChlExit[ch])
                                {
                                    fsData.Read(bBuf_4byte, 0, 4);

                                    // First float of each block, summed per phase into the three
                                    // voltage accumulators.
                                    if (ch == chl0)
                                        fSumRms += BitConverter.ToSingle(bBuf_4byte, 0);
                                    else if (ch == chl1)
                                        fUnbPfCount += BitConverter.ToSingle(bBuf_4byte, 0);
                                    else if (ch == chl2)
                                        fUnbRmsCount += BitConverter.ToSingle(bBuf_4byte, 0);

                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);

                                    // Fifth float of each block, summed per phase into the three
                                    // current accumulators.
                                    if (ch == chl0)
                                        fPfCount += BitConverter.ToSingle(bBuf_4byte, 0);
                                    else if (ch == chl1)
                                        fPowerCount += BitConverter.ToSingle(bBuf_4byte, 0);
                                    else if (ch == chl2)
                                        fChangeCount += BitConverter.ToSingle(bBuf_4byte, 0);

                                    // Eight more reads complete the fourteen-float block.
                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                }
                            }
                        }
                        else if (type == TYPE_UNBALANCE_TS) // Unbalance TS
                        {
                            // Unbalance TS has a single block rather than one per channel, so no
                            // channel flag is checked.
                            fsData.Read(bBuf_8byte, 0, 8);
                            long tmLTime = BitConverter.ToInt64(bBuf_8byte, 0);
                            EventStartDate = EventStartDate.AddMilliseconds(tmLTime);

                            if (!Form_main.bSetTimezone)
                            {
                                EventStartDate = EventStartDate.ToLocalTime();
                            }
                            else
                            {
                                EventStartDate = EventStartDate.AddHours(Form_main.dTimeZone);
                            }

                            // Counts the unbalance samples that divide fSumN_RMS.
                            listDtTS_RMS.Add(EventStartDate);

                            // The Unbalance TS body after the timestamp is 10 floats with no
                            // per-channel loop: Upos, Uneg, Un%, Uzero, Uz%, Ipos, Ineg, In%,
                            // Izero, Iz%. Only the 8th, In%, the last of these eight reads, is
                            // summed into fSumN_RMS.
                            fsData.Read(bBuf_4byte, 0, 4);
                            fsData.Read(bBuf_4byte, 0, 4);
                            fsData.Read(bBuf_4byte, 0, 4);
                            fsData.Read(bBuf_4byte, 0, 4);
                            fsData.Read(bBuf_4byte, 0, 4);
                            fsData.Read(bBuf_4byte, 0, 4);
                            fsData.Read(bBuf_4byte, 0, 4);
                            fsData.Read(bBuf_4byte, 0, 4);

                            fSumN_RMS += BitConverter.ToSingle(bBuf_4byte, 0);

                            fsData.Read(bBuf_4byte, 0, 4);
                            fsData.Read(bBuf_4byte, 0, 4);
                        }
                        else if (type == TYPE_RMS_EVENT) // RMS Event
                        {
                            // RMS Event: the time and the extra event word are skipped, then each
                            // powered channel's six floats are read as in RMS.
                            fsData.Read(bBuf_8byte, 0, 8);
                            // Extra event word, not used.
                            fsData.Read(bBuf_4byte, 0, 4);

                            for (int ch = chl0; ch <= chl3; ch++)
                            {
                                if (frm_pqa2Folder.bChlExitOfPower[ch])
                                {
                                    fsData.Read(bBuf_4byte, 0, 4);

                                    if (ch == chl3)
                                        dataAnalyzer.fP = Math.Max(BitConverter.ToSingle(bBuf_4byte, 0), dataAnalyzer.fP);

                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                }
                            }
                        }
                        else if (type == TYPE_RMS_TS_EVENT) // RMS TS Event
                        {
                            // Event form of RMS TS; after the extra word, the blocks and the
                            // power-factor sample match RMS TS.
                            fsData.Read(bBuf_8byte, 0, 8);
                            long tmLTime = BitConverter.ToInt64(bBuf_8byte, 0);
                            EventStartDate = EventStartDate.AddMilliseconds(tmLTime);

                            if (!Form_main.bSetTimezone)
                            {
                                EventStartDate = EventStartDate.ToLocalTime();
                            }
                            else
                            {
                                EventStartDate = EventStartDate.AddHours(Form_main.dTimeZone);
                            }

                            listDtTS_PF.Add(EventStartDate);

                            // Extra event word, not used.
                            fsData.Read(bBuf_4byte, 0, 4);

                            for (int ch = chl0; ch <= chl3; ch++)
                            {
                                if (frm_pqa2Folder.bChlExitOfPower[ch])
                                {
                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);

                                    if (ch == chl3)
                                        fSumPF += BitConverter.ToSingle(bBuf_4byte, 0);

                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                }
                            }
                        }
                        else if (type == TYPE_AVG1_EVENT) // 1 Cycle Event
                        {
                            // Event form of the 1-cycle record, with the extra word after the
                            // time; the power-factor sample is again the fifth float of chl3.
                            fsData.Read(bBuf_8byte, 0, 8);
                            long tmLTime = BitConverter.ToInt64(bBuf_8byte, 0);
                            EventStartDate = EventStartDate.AddMilliseconds(tmLTime);

                            if (!Form_main.bSetTimezone)
                            {
                                EventStartDate = EventStartDate.ToLocalTime();
                            }
                            else
                            {
                                EventStartDate = EventStartDate.AddHours(Form_main.dTimeZone);
                            }

                            listDtTS_PF.Add(EventStartDate);

                            fsData.Read(bBuf_4byte, 0, 4);

                            for (int ch = chl0; ch <= chl3; ch++)
                            {
                                if (frm_pqa2Folder.bChlExitOfPower[ch])
                                {
                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);

                                    if (ch == chl3)
                                        fSumPF += BitConverter.ToSingle(bBuf_4byte, 0);

                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                }
                            }
                        }
                        else if (type == TYPE_EVT_100MS_EVENT) // Evt 100ms Event
                        {
                            // Event form of Evt 100ms: the time and the extra word are skipped,
                            // then the seven-float blocks follow.
                            fsData.Read(bBuf_8byte, 0, 8);
                            fsData.Read(bBuf_4byte, 0, 4);

                            for (int ch = chl0; ch <= chl3; ch++)
                            {
                                if (frm_pqa2Folder.bChlExitOfPower[ch])
                                {
                                    fsData.Read(bBuf_4byte, 0, 4);

                                    if (ch == chl3)
                                        dataAnalyzer.fP = Math.Max(BitConverter.ToSingle(bBuf_4byte, 0), dataAnalyzer.fP);

                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                }
                            }
                        }
                        else if (type == TYPE_UI_RMS_TS_EVENT) // U, I RMS TS Event
                        {
                            // Event form of U, I RMS TS; after the extra word, the fourteen-float
                            // blocks and the sums are the same.
                            fsData.Read(bBuf_8byte, 0, 8);
                            long tmLTime = BitConverter.ToInt64(bBuf_8byte, 0);
                            EventStartDate = EventStartDate.AddMilliseconds(tmLTime);

                            if (!Form_main.bSetTimezone)
                            {
                                EventStartDate = EventStartDate.ToLocalTime();
                            }
                            else
                            {
                                EventStartDate = EventStartDate.AddHours(Form_main.dTimeZone);
                            }

                            listDtTS_N_RMS.Add(EventStartDate);

                            // Extra event word, not used.
                            fsData.Read(bBuf_4byte, 0, 4);

                            for (int ch = chl0; ch <= chl3; ch++)
                            {
                                if (frm_pqa2Folder.bChlExit[ch])
                                {
                                    fsData.Read(bBuf_4byte, 0, 4);

                                    if (ch == chl0)
                                        fSumRms += BitConverter.ToSingle(bBuf_4byte, 0);
                                    else if (ch == chl1)
                                        fUnbPfCount += BitConverter.ToSingle(bBuf_4byte, 0);
                                    else if (ch == chl2)
                                        fUnbRmsCount += BitConverter.ToSingle(bBuf_4byte, 0);

                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);

                                    if (ch == chl0)
                                        fPfCount += BitConverter.ToSingle(bBuf_4byte, 0);
                                    else if (ch == chl1)
                                        fPowerCount += BitConverter.ToSingle(bBuf_4byte, 0);
                                    else if (ch == chl2)
                                        fChangeCount += BitConverter.ToSingle(bBuf_4byte, 0);

                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                    fsData.Read(bBuf_4byte, 0, 4);
                                }
                            }
                        }
                        else if (type == TYPE_UNBALANCE_TS_EVENT) // Unbalance TS Event
                        {
                            // Event form of Unbalance TS; its extra word is the first of the nine
                            // reads below.
                            fsData.Read(bBuf_8byte, 0, 8);
                            long tmLTime = BitConverter.ToInt64(bBuf_8byte, 0);
                            EventStartDate = EventStartDate.AddMilliseconds(tmLTime);

                            if (!Form_main.bSetTimezone)
                            {
                                EventStartDate = EventStartDate.ToLocalTime();
                            }
                            else
                            {
                                EventStartDate = EventStartDate.AddHours(Form_main.dTimeZone);
                            }

                            listDtTS_RMS.Add(EventStartDate);

                            // The first of these nine reads is the extra event field. The summed
                            // value is therefore the same 8th float, In%, as in the plain
                            // Unbalance TS record.
                            fsData.Read(bBuf_4byte, 0, 4);
                            fsData.Read(bBuf_4byte, 0, 4);
                            fsData.Read(bBuf_4byte, 0, 4);
                            fsData.Read(bBuf_4byte, 0, 4);
                            fsData.Read(bBuf_4byte, 0, 4);
                            fsData.Read(bBuf_4byte, 0, 4);
                            fsData.Read(bBuf_4byte, 0, 4);
                            fsData.Read(bBuf_4byte, 0, 4);
                            fsData.Read(bBuf_4byte, 0, 4);

                            fSumN_RMS += BitConverter.ToSingle(bBuf_4byte, 0);

                            fsData.Read(bBuf_4byte, 0, 4);
                            fsData.Read(bBuf_4byte, 0, 4);
                        }
                    }
                }

                // The end time is the last U, I RMS timestamp. With no such record the index is
                // -1, and ArgumentOutOfRangeException is thrown.
                strEndTime = listDtTS_N_RMS[(listDtTS_N_RMS.Count - 1)].ToString("yyyy/MM/dd HH:mm:ss");
                // The recording interval is the time between its first two U, I RMS records.
                if (listDtTS_N_RMS.Count > 1)
                    dataAnalyzer.interval = (int)(listDtTS_N_RMS[1] - listDtTS_N_RMS[0]).TotalSeconds;
                // Divided by 1000, the factor the CSV branch uses for W files, so fP is compared
                // on the same kW scale.
                dataAnalyzer.fP = dataAnalyzer.fP / 1000;
                // Average of the chl3 samples as a percentage. With no power-factor records the
                // count is 0 and the result is NaN.
                dataAnalyzer.fPF = fSumPF / listDtTS_PF.Count * 100f;
                // Each phase sum is divided by the number of U, I RMS records.
                dataAnalyzer.fVoltage[0] = fSumRms / listDtTS_N_RMS.Count;
                dataAnalyzer.fVoltage[1] = fUnbPfCount / listDtTS_N_RMS.Count;
                dataAnalyzer.fVoltage[2] = fUnbRmsCount / listDtTS_N_RMS.Count;
                dataAnalyzer.fCurrent[0] = fPfCount / listDtTS_N_RMS.Count;
                dataAnalyzer.fCurrent[1] = fPowerCount / listDtTS_N_RMS.Count;
                dataAnalyzer.fCurrent[2] = fChangeCount / listDtTS_N_RMS.Count;
                // Mean of the In% field over all unbalance records.
                dataAnalyzer.fINEG = fSumN_RMS / listDtTS_RMS.Count;

                // V THD
                {
                    // Voltage THD comes from a separate harmonics file with the same record chain.
                    // When the file is missing, fVTHD stays 0.
                    string strFilePath = frm_pqa2Folder.strFolderPath + @"\U Harmonic(1-50).pqa2";
                    if (File.Exists(strFilePath))
                    {
                        // ch1 to ch3 sum the per-record THD percentages for phases 1 to 3.
                        float ch1 = 0, ch2 = 0, ch3 = 0;
                        List<DateTime> listDtTS_Avg_U_RMS = new List<DateTime>();
                        // Index of the current harmonic record, counting TS and event records
                        // together. It selects the matching reference value in dataAvg1HarmListU,
                        // so that list needs an entry for every record read here.
                        int harmonicCount = 0;

                        using (FileStream fsAvg_U = new FileStream(strFilePath, FileMode.Open, FileAccess.Read))
                        {
                            uint theader1 = 0xFFFFFFFF;
                            uint theader2 = 0x18;
                            uint Reset2;
                            long Length2 = fsAvg_U.Length;

                            Form_pqa2Folder.DataStruct dsAvg_U = new Form_pqa2Folder.DataStruct();

                            // if have file volume under 4G
                            byte[] bBuf_4byte = new byte[4];
                            byte[] bBuf_8byte = new byte[8];

                            // Same chain walk as for Common.pqa2.
                            while ((theader2 != theader1) && (theader2 < Length2))
                            {
                                DateTime EventStartDate = new DateTime(1970, 1, 1);
                                dsAvg_U.byCurrent = theader2;

                                fsAvg_U.Seek(theader2, SeekOrigin.Begin);

                                Reset2 = (uint)fsAvg_U.Read(bBuf_4byte, 0, 4);
                                if (Reset2 == 0)
                                { break; }

                                theader2 = BitConverter.ToUInt32(bBuf_4byte, 0);

                                Reset2 = (uint)fsAvg_U.Read(bBuf_4byte, 0, 4);
                                if (Reset2 == 0)
                                { break; }

                                type = BitConverter.ToUInt32(bBuf_4byte, 0);
                                dsAvg_U.byType = type;

                                Reset2 = (uint)fsAvg_U.Read(bBuf_4byte, 0, 4);
                                if (Reset2 == 0)
                                { break; }

                                // Harmonic TS record: the time, then, for each present channel,
                                // one leading float followed by 100 more floats.
                                if (type == TYPE_U_HARMONIC_TS)
                                {
                                    fsAvg_U.Read(bBuf_8byte, 0, 8);

                                    long tmLTime = BitConverter.ToInt64(bBuf_8byte, 0);
                                    EventStartDate = EventStartDate.AddMilliseconds(tmLTime);

                                    if (!Form_main.bSetTimezone)
                                    {
                                        EventStartDate = EventStartDate.ToLocalTime();
                                    }
                                    else
                                    {
                                        EventStartDate = EventStartDate.AddHours(Form_main.dTimeZone);
                                    }

                                    listDtTS_Avg_U_RMS.Add(EventStartDate);

                                    for (int ch = chl0; ch <= chl3; ch++)
                                    {
                                        if (frm_pqa2Folder.bChlExit[ch])
                                        {
                                            fsAvg_U.Read(bBuf_4byte, 0, 4);

                                            // The record's first float is taken as a percentage of
                                            // the reference value for the same channel and record;
                                            // for example, 6.9 against 230 gives 3.0. A reference
                                            // of 0 gives infinity or NaN.
                                            if (ch == chl0)
                                                ch1 += BitConverter.ToSingle(bBuf_4byte, 0) / frm_pqa2Folder.dataAvg1HarmListU[ch][harmonicCount] * 100;

                                            else if (ch == chl1)
                                                ch2 += BitConverter.ToSingle(bBuf_4byte, 0) / frm_pqa2Folder.dataAvg1HarmListU[ch][harmonicCount] * 100;

                                            else if (ch == chl2)
                                                ch3 += BitConverter.ToSingle(bBuf_4byte, 0) / frm_pqa2Folder.dataAvg1HarmListU[ch][harmonicCount] * 100;

                                            // The rest of the channel block, 50 pairs of floats,
                                            // is skipped.
                                            for (int i = 0; i < 50; ++i)
                                            {
                                                fsAvg_U.Read(bBuf_4byte, 0, 4);
                                                fsAvg_U.Read(bBuf_4byte, 0, 4);
                                            }
                                        }
                                    }
                                    // Advances once per record, not once per channel.
                                    ++harmonicCount;
                                }
                                else if (type == TYPE_U_HARMONIC_EVENT)
                                {
                                    fsAvg_U.Read(bBuf_8byte, 0, 8);

                                    long tmLTime = BitConverter.ToInt64(bBuf_8byte, 0);
                                    EventStartDate = EventStartDate.AddMilliseconds(tmLTime);

                                    if (!Form_main.bSetTimezone)
                                    {
                                        EventStartDate = EventStartDate.ToLocalTime();
                                    }
                                    else
                                    {
                                        EventStartDate = EventStartDate.AddHours(Form_main.dTimeZone);
                                    }

                                    listDtTS_Avg_U_RMS.Add(EventStartDate);

                                    // Extra event word, skipped as in Common.pqa2.
                                    fsAvg_U.Read(bBuf_4byte, 0, 4);

                                    for (int ch = chl0; ch <= chl3; ch++)
                                    {
                                        if (frm_pqa2Folder.bChlExit[ch])
                                        {
                                            fsAvg_U.Read(bBuf_4byte, 0, 4);

                                            if (ch == chl0)
                                                ch1 += BitConverter.ToSingle(bBuf_4byte, 0) / frm_pqa2Folder.dataAvg1HarmListU[ch][harmonicCount] * 100;

                                            else if (ch == chl1)
                                                ch2 += BitConverter.ToSingle(bBuf_4byte, 0) / frm_pqa2Folder.dataAvg1HarmListU[ch][harmonicCount] * 100;

                                            else if (ch == chl2)
                                                ch3 += BitConverter.ToSingle(bBuf_4byte, 0) / frm_pqa2Folder.dataAvg1HarmListU[ch][harmonicCount] * 100;

                                            for (int i = 0; i < 50; ++i)
                                            {
                                                fsAvg_U.Read(bBuf_4byte, 0, 4);
                                                fsAvg_U.Read(bBuf_4byte, 0, 4);
                                            }
                                        }
                                    }
                                    ++harmonicCount;
                                }
                            }
                            // Averages over all harmonic records; a file that has none gives NaN.
                            dataAnalyzer.fVTHD[0] = ch1 / listDtTS_Avg_U_RMS.Count ;
                            dataAnalyzer.fVTHD[1] = ch2 / listDtTS_Avg_U_RMS.Count;
                            dataAnalyzer.fVTHD[2] = ch3 / listDtTS_Avg_U_RMS.Count;
                        }
                    }
                }

                // I THD
                {
                    string strFilePath = frm_pqa2Folder.strFolderPath + @"\I Harmonic(1-50).pqa2";
                    if (File.Exists(strFilePath))
                    {
                        float ch4 = 0, ch5 = 0, ch6 = 0;
                        List<DateTime> listDtTS_Avg_I_RMS = new List<DateTime>();
                        int harmonicCount = 0;

                        using (FileStream fsAvg_I = new FileStream(strFilePath, FileMode.Open, FileAccess.Read))
                        {
                            uint ttheader1 = 0xFFFFFFFF;
                            uint ttheader2 = 0x18;
                            uint Reset2;
                            long Length2 = fsAvg_I.Length;

                            Form_pqa2Folder.DataStruct dsAvg_I = new Form_pqa2Folder.DataStruct();

                            // if have file volume under 4G
                            byte[] bBuf_4byte = new byte[4];
                            byte[] bBuf_8byte = new byte[8];

                            while ((ttheader2 != ttheader1) && (ttheader2 < Length2))
                            {
                                DateTime EventStartDate = new DateTime(1970, 1, 1);
                                dsAvg_I.byCurrent = ttheader2;

                                fsAvg_I.Seek(ttheader2, SeekOrigin.Begin);

                                Reset2 = (uint)fsAvg_I.Read(bBuf_4byte, 0, 4);
                                if (Reset2 == 0)
                                { break; }

                                ttheader2 = BitConverter.ToUInt32(bBuf_4byte, 0);

                                Reset2 = (uint)fsAvg_I.Read(bBuf_4byte, 0, 4);
                                if (Reset2 == 0)
                                { break; }

                                type = BitConverter.ToUInt32(bBuf_4byte, 0);
                                dsAvg_I.byType = type;

                                Reset2 = (uint)fsAvg_I.Read(bBuf_4byte, 0, 4);
                                if (Reset2 == 0)
                                { break; }

                                if (type == TYPE_I_HARMONIC_TS)
                                {
                                    fsAvg_I.Read(bBuf_8byte, 0, 8);

                                    long tmLTime = BitConverter.ToInt64(bBuf_8byte, 0);
                                    EventStartDate = EventStartDate.AddMilliseconds(tmLTime);

                                    if (!Form_main.bSetTimezone)
                                    {
                                        EventStartDate = EventStartDate.ToLocalTime();
                                    }
                                    else
                                    {
                                        EventStartDate = EventStartDate.AddHours(Form_main.dTimeZone);
                                    }

                                    listDtTS_Avg_I_RMS.Add(EventStartDate);

                                    for (int ch = chl0; ch <= chl3; ch++)
                                    {
                                        if (frm_pqa2Folder.bChlExit[ch])
                                        {
                                            fsAvg_I.Read(bBuf_4byte, 0, 4);

                                            // For example, a first float of 1.5 against a
                                            // reference of 10 adds 15 to ch4.
                                            if (ch == chl0)
                                                ch4 += BitConverter.ToSingle(bBuf_4byte, 0) / frm_pqa2Folder.dataAvg1HarmListI[ch][harmonicCount] * 100;

                                            else if (ch == chl1)
                                                ch5 += BitConverter.ToSingle(bBuf_4byte, 0) / frm_pqa2Folder.dataAvg1HarmListI[ch][harmonicCount] * 100;

                                            else if (ch == chl2)
                                                ch6 += BitConverter.ToSingle(bBuf_4byte, 0) / frm_pqa2Folder.dataAvg1HarmListI[ch][harmonicCount] * 100;

                                            for (int i = 0; i < 50; ++i)
                                            {
                                                fsAvg_I.Read(bBuf_4byte, 0, 4);
                                                fsAvg_I.Read(bBuf_4byte, 0, 4);
                                            }
                                        }
                                    }
                                    // One step per record, so dataAvg1HarmListI must hold as many
                                    // entries per channel as there are records read.
                                    ++harmonicCount;
                                }
                                else if (type == TYPE_I_HARMONIC_EVENT)
                                {
                                    fsAvg_I.Read(bBuf_8byte, 0, 8);

                                    long tmLTime = BitConverter.ToInt64(bBuf_8byte, 0);
                                    EventStartDate = EventStartDate.AddMilliseconds(tmLTime);

                                    if (!Form_main.bSetTimezone)
                                    {
                                        EventStartDate = EventStartDate.ToLocalTime();
                                    }
                                    else
                                    {
                                        EventStartDate = EventStartDate.AddHours(Form_main.dTimeZone);
                                    }

                                    listDtTS_Avg_I_RMS.Add(EventStartDate);

                                    fsAvg_I.Read(bBuf_4byte, 0, 4);

                                    for (int ch = chl0; ch <= chl3; ch++)
                                    {
                                        if (frm_pqa2Folder.bChlExit[ch])
                                        {
                                            fsAvg_I.Read(bBuf_4byte, 0, 4);

                                            if (ch == chl0)
                                                ch4 += BitConverter.ToSingle(bBuf_4byte, 0) / frm_pqa2Folder.dataAvg1HarmListI[ch][harmonicCount] * 100;

                                            else if (ch == chl1)
                                                ch5 += BitConverter.ToSingle(bBuf_4byte, 0) / frm_pqa2Folder.dataAvg1HarmListI[ch][harmonicCount] * 100;

                                            else if (ch == chl2)
                                                ch6 += BitConverter.ToSingle(bBuf_4byte, 0) / frm_pqa2Folder.dataAvg1HarmListI[ch][harmonicCount] * 100;

                                            for (int i = 0; i < 50; ++i)
                                            {
                                                fsAvg_I.Read(bBuf_4byte, 0, 4);
                                                fsAvg_I.Read(bBuf_4byte, 0, 4);
                                            }
                                        }
                                    }
                                    ++harmonicCount;
                                }
                            }
                            // As for voltage, a file with no harmonic records gives NaN.
                            dataAnalyzer.fITHD[0] = ch4 / listDtTS_Avg_I_RMS.Count;
                            dataAnalyzer.fITHD[1] = ch5 / listDtTS_Avg_I_RMS.Count;
                            dataAnalyzer.fITHD[2] = ch6 / listDtTS_Avg_I_RMS.Count;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Back is enabled only once page 2 is reached, so flag drops from 1 to 0 and the criteria
        /// page returns. Entries on page 2 are kept.
        /// </summary>
        private void buttonBack_Click(object sender, EventArgs e)
        {
            --flag;
            if (flag == 0)
            {
                buttonBack.Enabled = false;
                buttonNext.Text = "다음";

                groupPanel1.Visible = true;
                groupPanel2.Visible = false;
            }
        }

        /// <summary>
        /// Steps the wizard. From page 1 it validates the criteria and builds the summary shown on
        /// page 2; from page 2 it picks the output file and starts the report.
        /// </summary>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            // flag is raised first and lowered again on each path that does not advance.
            ++flag;
            if (flag == 1)
            {
                // The three criteria are compared as numbers, so the page stays until they are.
                if (!double.TryParse(textBoxX1.Text, out _) || !double.TryParse(textBoxX2.Text, out _) || !double.TryParse(textBoxX3.Text, out _))
                {
                    --flag;
                    return;
                }
                buttonBack.Enabled = true;
                buttonNext.Text = "리포트 출력";

                groupPanel1.Visible = false;
                groupPanel2.Visible = true;

                // A value above the unbalance limit is marked caution (요주의), otherwise suitable
                // (적합); for example, 35.2 against 30 gives “35.20%” and caution. NaN compares
                // false and is marked suitable.
                if (dataAnalyzer.fINEG > Convert.ToDouble(textBoxX1.Text))
                {
                    dataAnalyzer.strSummary[0] = @"3상 전류 불평형율(%)는 “" + dataAnalyzer.fINEG.ToString("F2") + @"%”로“요주의”";
                }
                else
                {
                    dataAnalyzer.strSummary[0] = @"3상 전류 불평형율(%)는 “" + dataAnalyzer.fINEG.ToString("F2") + @"%”로“적합”";
                }

                // For power factor the test is reversed: a value below the limit is caution, so
                // 85.00 against 90 is caution.
                if (dataAnalyzer.fPF < Convert.ToDouble(textBoxX2.Text))
                {
                    dataAnalyzer.strSummary[1] = @"역율은 “" + dataAnalyzer.fPF.ToString("F2") + @"%”로 “요주의”";
                }
                else
                {
                    dataAnalyzer.strSummary[1] = @"역율은 “" + dataAnalyzer.fPF.ToString("F2") + @"%”로 “적합”";
                }

                // Peak power above the capacity figure in textBoxX3 is caution. Only the verdict,
                // not the value, goes into this sentence.
                if (dataAnalyzer.fP > Convert.ToDouble(textBoxX3.Text))
                {
                    dataAnalyzer.strSummary[2] = @"전력은 최대전력(kW)이 설비용량(변압기용량)기준 초과 이므로 “요주의”";
                }
                else
                {
                    dataAnalyzer.strSummary[2] = @"전력은 최대전력(kW)이 설비용량(변압기용량)기준 이내이므로 “적합”";
                }

                // The report takes the sentences from strSummary, so this box only displays them.
                textBoxX11.Text = "1. " + dataAnalyzer.strSummary[0] + "\r\n" +
                                 "2. " + dataAnalyzer.strSummary[1] + "\r\n" +
                                 "3. " + dataAnalyzer.strSummary[2];
            }
            else if (flag == 2) // Report File 생성
            {
                // Page 2 to report: builds a default file name from the current time, asks where
                // to save, then hands the path to SaveReport.
                System.DateTime currentTime = System.DateTime.Now;
                DateTime dt;
                string str;
                string[] str2;
                int slength;

                // 시스템 시간 추출
                dt = currentTime.ToLocalTime();
                // The six parts are year, month, day, hour, minute and second, whatever the
                // culture's date separator.
                str = dt.ToString("yyyy-MM-dd HH-mm-ss");
                str2 = str.Split('/', ' ', ':', '-');

                for (slength = 0; slength < str2.Length; ++slength)
                {
                    if (str2[slength].Length < 2)
                        str2[slength] = "0" + str2[slength];
                }

                // For example Report2_20180506_030405.docx.
                string reportFileName = "Report2_" + str2[0] + str2[1] + str2[2] + "_" + str2[3] + str2[4] + str2[5] + ".docx";

                // report file name // add 190405
                SaveFileDialog saveDialog = new SaveFileDialog();
                saveDialog.Filter = @"Word File(*.docx)|*.docx";
                string strSaveFilePath = "";

                // The last folder used is kept in the INI under DirectoryPath/SaveFilePath and
                // used as the dialog's starting folder.
                if (ini.ExistINIFile())
                {
                    strSaveFilePath = ini.ReadString("DirectoryPath", "SaveFilePath", "");
                }

                saveDialog.RestoreDirectory = false;
                saveDialog.InitialDirectory = strSaveFilePath;
                saveDialog.FileName = reportFileName;

                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    strSaveFileName = saveDialog.FileName;
                    // Keeps everything up to and including the last backslash of the chosen path,
                    // and writes it back only when it differs from the stored folder.
                    string strpath = saveDialog.FileName.Substring(0, (strSaveFileName.LastIndexOf(@"\") + 1));
                    if (strSaveFilePath != strpath)
                    {
                        ini.WriteString("DirectoryPath", "SaveFilePath", strpath);
                    }
                }
                else
                {
                    // Cancelling returns flag to 1, so the next click on Next asks again.
                    --flag;
                    return;
                }

                SaveReport(strSaveFileName);
            }
        }

        /// <summary>Writes the report to fileName, as the save dialog does once it has a name.</summary>
        public void SaveReport(string fileName)
        {
            // Sets the path that ThreadFun saves to, so the file can be named without the dialog.
            strSaveFileName = fileName;
            // The criteria are saved only when a report is started. Going back, cancelling or
            // closing keeps the previous INI values.
            ini.WriteString("Report2", "CurrentUnbalance", textBoxX1.Text);
            ini.WriteString("Report2", "PowerFactor", textBoxX2.Text);
            ini.WriteString("Report2", "Remark", textBoxX3.Text);

            // A background thread, so the report job does not keep the process alive; the UI
            // thread meanwhile runs the progress dialog.
            Thread newThread = new Thread(ThreadFun) { IsBackground = true };
            newThread.Start();
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            Close(); // 폼 닫기 
        }

        /// <summary>
        /// Runs on the UI thread; the progress the report thread sends meanwhile is shown by the
        /// modal dialog's loop.
        /// </summary>
        private void ShowProgressBar()
        {
            progressForm.StartPosition = FormStartPosition.CenterParent;
            progressForm.ShowDialog();
        }

        /// <summary>
        /// Target of the OnClose delegate, so that the report thread can close this form on the UI
        /// thread after saving.
        /// </summary>
        private void DoClose()
        {
            Close();
        }

        /// <summary>
        /// Report thread: shows progress, fills the template bookmarks from dataAnalyzer and the
        /// page-2 controls, saves to strSaveFileName, then closes the form. Any exception returns
        /// the wizard to page 2 with a message.
        /// </summary>
        private void ThreadFun()
        {
            // The invariant culture makes the F2 and F3 numbers written below use a period as the
            // decimal mark on this thread, whatever the UI culture.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

            // Set before the dialog is posted, so that the progress sent below never finds it null;
            // the UI thread shows the dialog before it runs the progress posted after it.
            myHandle = progressForm.SetProgressValue;
            MethodInvoker x = ShowProgressBar;
            BeginInvoke(x);

            try
            {

            // The template must sit beside the executable; a missing file throws and is reported
            // by the catch below.
            string strTemplate = Application.StartupPath + @"\report2Template.docx";

            Document doc = new Document(strTemplate);

            DocumentBuilder builder = new DocumentBuilder(doc);

            // 100% 까지의 진행상황 표시
            // progress bar 번호를 직접 넣음
            for (int i = 1; i < 100; i++)
            {
                // Progress 1 to 99 is sent before any bookmark is filled, so the bar shows nearly
                // full while the document is still being written and saved. Each Invoke waits for
                // the UI thread.
                Invoke(myHandle, i);
            }

            // 출력 날짜 & 시간 입력
            builder.MoveToBookmark("PrintDate");
            // Each pair moves the builder to a named bookmark of the template and writes text
            // there, so the names must match those in report2Template.docx.
            builder.Write(dateTimeInput1.Text + " " + dateTimeInput2.Text);

            // 데이터 저장기간 입력
            builder.MoveToBookmark("Duration");
            // Data period written as start~end.
            builder.Write(textBoxX4.Text + "~" + textBoxX5.Text);

            // 회사명 입력
            builder.MoveToBookmark("Company");
            // Company, location and reporter come from textBoxX8, textBoxX9 and textBoxX7, in that
            // order.
            builder.Write(textBoxX8.Text);

            // 측정장소 입력
            builder.MoveToBookmark("Location");
            builder.Write(textBoxX9.Text);

            // 작성자 입력
            builder.MoveToBookmark("Reporter");
            builder.Write(textBoxX7.Text);

            // 저장 간격 입력
            if(dataAnalyzer.interval > 1)
            {
                // Uses the plural unit for more than one second: 60 gives 60secs, while 0 and 1
                // give 0sec and 1sec.
                builder.MoveToBookmark("Interval");
                builder.Write(dataAnalyzer.interval.ToString() + "secs");
            }
            else
            {
                builder.MoveToBookmark("Interval");
                builder.Write(dataAnalyzer.interval.ToString() + "sec");
            }

            // 모델명
            builder.MoveToBookmark("Model");
            builder.Write(dataAnalyzer.strModel);

            // 설비용량
            builder.MoveToBookmark("Remark");
            // The Remark bookmark gets the capacity criterion text, not a measured value.
            builder.Write(textBoxX3.Text);

            // 최대전력입력
            builder.MoveToBookmark("MaxPower");
            // Peak power with three decimals, so 2.5 is written as 2.500.
            builder.Write(dataAnalyzer.fP.ToString("F3"));

            // 역률 입력
            builder.MoveToBookmark("PF");
            builder.Write(dataAnalyzer.fPF.ToString("F2"));

            // 평균 전압 입력
            builder.MoveToBookmark("V1");
            // Per-phase averages: voltages and THDs with two decimals, currents with three.
            builder.Write(dataAnalyzer.fVoltage[0].ToString("F2"));
            builder.MoveToBookmark("V2");
            builder.Write(dataAnalyzer.fVoltage[1].ToString("F2"));
            builder.MoveToBookmark("V3");
            builder.Write(dataAnalyzer.fVoltage[2].ToString("F2"));

            // 전압 THD 입력
            builder.MoveToBookmark("VTHD1");
            builder.Write(dataAnalyzer.fVTHD[0].ToString("F2"));
            builder.MoveToBookmark("VTHD2");
            builder.Write(dataAnalyzer.fVTHD[1].ToString("F2"));
            builder.MoveToBookmark("VTHD3");
            builder.Write(dataAnalyzer.fVTHD[2].ToString("F2"));

            // 평균 전류 입력
            builder.MoveToBookmark("I1");
            builder.Write(dataAnalyzer.fCurrent[0].ToString("F3"));
            builder.MoveToBookmark("I2");
            builder.Write(dataAnalyzer.fCurrent[1].ToString("F3"));
            builder.MoveToBookmark("I3");
            builder.Write(dataAnalyzer.fCurrent[2].ToString("F3"));

            // 전류 THD 입력
            builder.MoveToBookmark("ITHD1");
            builder.Write(dataAnalyzer.fITHD[0].ToString("F2"));
            builder.MoveToBookmark("ITHD2");
            builder.Write(dataAnalyzer.fITHD[1].ToString("F2"));
            builder.MoveToBookmark("ITHD3");
            builder.Write(dataAnalyzer.fITHD[2].ToString("F2"));

            // 3상 전류 INEG 입력
            builder.MoveToBookmark("INEG");
            // The same value the first summary sentence judged against textBoxX1.
            builder.Write(dataAnalyzer.fINEG.ToString("F2"));

            // 종합의견
            builder.MoveToBookmark("Summary1");
            // The three sentences built when page 2 was opened.
            builder.Write(dataAnalyzer.strSummary[0]);
            builder.MoveToBookmark("Summary2");
            builder.Write(dataAnalyzer.strSummary[1]);
            builder.MoveToBookmark("Summary3");
            builder.Write(dataAnalyzer.strSummary[2]);

            // 평가기준
            builder.MoveToBookmark("INEGValue1");
            // Each percentage criterion fills two bookmarks; the capacity criterion went to Remark
            // above.
            builder.Write(textBoxX1.Text + "%");
            builder.MoveToBookmark("INEGValue2");
            builder.Write(textBoxX1.Text + "%");

            builder.MoveToBookmark("PFValue1");
            builder.Write(textBoxX2.Text + "%");
            builder.MoveToBookmark("PFValue2");
            builder.Write(textBoxX2.Text + "%");

            // 저장
            doc.Save(strSaveFileName, SaveFormat.Docx);

            // Completes the bar after the file is saved, then closes the report form on the UI
            // thread.
            Invoke(myHandle, 100);
            Invoke(new OnClose(DoClose));
            }
            catch (Exception ex)
            {
                // Closes the progress dialog and returns to page 2 so the save can be tried again.
                Invoke((MethodInvoker)delegate
                {
                    // Ends the modal progress dialog, so ShowProgressBar returns.
                    progressForm.Close();
                    // flag goes from 2 back to 1, matching page 2, which is still shown.
                    --flag;
                    // Shows the exception text in a message box owned by this form.
                    MessageBox.Show(this, ex.Message);
                });
            }
        }
    }
}
