/*
 * Collects site and report details for data recorded in a folder, then writes an Excel report on a
 * background thread. The constructor copies flags and nominal values from the folder form. On
 * load, the form reads PT/CT ratios and the wiring code from the setup text, and reads record
 * timestamps from Common.pqa2 to fill in the measured period. The create button checks the numeric
 * fields, asks for a target file (remembering its directory in an INI file), then CreateReport
 * copies the inputs into fields and starts the worker. WriteExcel places one value into a
 * worksheet cell, keeping rows and cells in reference order and reusing shared strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml;
using Row = DocumentFormat.OpenXml.Spreadsheet.Row;
using Column = DocumentFormat.OpenXml.Spreadsheet.Column;
using System.IO;
using System.Threading;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using System.Runtime.InteropServices;

namespace PQA
{
    public partial class Form_ExcelSetting : Form
    {
        float NominalVoltage, nominalFreq;
        int nHarmT;
        bool bShow12, bSinglephase;
        string promptInfo1 = "Please input Measured Sample Information!";
        string promptInfo2 = "The template file is missing!";
        /// <summary>
        /// Site texts and the PT/CT ratios; CreateReport and the load handler fill them, so the
        /// worker thread reads these fields instead of the controls.
        /// </summary>
        string strLocation = "", strLine = "", strDate = "", strCompany= "", strCondition ="", strPT="", strCT="";
        bool bFolderData;
        Form_pqa2Folder frm_pqa2Folder;
        /// <summary>
        /// Copied from the folder form; bPower is true when either of its two power flags is set.
        /// </summary>
        bool bCommon, bPower, bEnergy;
        string strSaveFileName;
        /// <summary>
        /// Number of records in Common.pqa2 whose type carried a timestamp during load.
        /// </summary>
        int nCommon = 0;
        float minCapacity,userCapacity,equipmentCapacity,benchmarkCapacity;
        
        private Form_progress progressForm = new Form_progress();
        funHandle myHandle;
        private delegate void OnClose();
        /// <summary>
        /// Takes a progress value; ShowProgressBar binds it to the progress form's
        /// SetProgressValue.
        /// </summary>
        private delegate void funHandle(int nValue);

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnCreateReport;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel6;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX13;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX12;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX7;
        private DevComponents.DotNetBar.LabelX labelX13;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX10;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX8;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX9;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel5;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX3;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX2;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX4;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX1;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX6;
        
        public Form_ExcelSetting(Form_pqa2Folder form)
        {
            InitializeComponent();
            // Form info is generated only when no English language XML exists; otherwise the load
            // handler refreshes the texts from it.
            if (!Language.bExistEnXml)
            {
                Language.CreateFormInfo(this);
            }
            // Tells the load handler to read setup text and timestamps from the folder form.
            this.bFolderData = true;
            frm_pqa2Folder = form;
            this.bCommon = form.bCommon;
            this.bPower = form.bPower1 || form.bPowerT;
            this.bEnergy = form.bEnergy;
            NominalVoltage = form.fUnom;
            nominalFreq = form.fFnom;
            this.bShow12 = form.bShow12;
        }

        #region 分位数Percentiles
        /// <summary>
        /// Interpolates between two neighbouring items of sample at rank n * percent, using
        /// whole-number part i and fraction f: sample[i-1] + (sample[i] - sample[i-1]) * f. For
        /// example, n = 10 and percent = 0.95 give rank 9.5, so the result is halfway between
        /// sample[8] and sample[9]. The item order is used as given. The rank must be at least 1,
        /// and i must stay below the list's count; a single sample is returned as is.
        /// </summary>
        private float Percentiles(float percent, List<float> sample, int n)
        {
            int i = 0;
            float ra = 0, finalresult = 0;
            if (n == 1)
            {
                return sample[0];
            }
            else
            {
                ra = n * percent;
                i = (int)ra;//取整
                finalresult = ra - i;//取小数部分   
                return sample[i - 1] + (sample[i] - sample[i - 1]) * finalresult;
            }
        }
        #endregion

        #region 窗体加载
        private void Form_ExcelSetting_Load(object sender, EventArgs e)
        {
            if (Language.bExistEnXml)
            {
                Language.RefreshLanguage(this);
            }
            if (this.bFolderData)
            {
                // The setup text holds one entry per line; only lines containing "Ratio" or "Join"
                // are used.
                string[] strText = frm_pqa2Folder.pqa2data.strSetup.Split('\n');
                for (int i = 0; i < strText.Length; i++)//新的PQA文件是带信息读取的
                {
                    if (strText[i].Contains("Ratio"))
                    {
                        // After a seven-character prefix, the line holds the PT ratio, then ';',
                        // then the CT ratio.
                        string str1 = strText[i].Substring(7, strText[i].Length - 7);//Ratio text中有两个值 PT值；CT值。需要获取预设值
                        string[] strRatio = new string[2];
                        strRatio = str1.Split(';');
                        textBoxX9.Text = strRatio[0];
                        strPT = textBoxX9.Text;
                        textBoxX9.Enabled = false;     //默认不可更改比例
                        textBoxX10.Text = strRatio[1];
                        strCT = textBoxX10.Text;
                        textBoxX10.Enabled = false;
                    }
                    else if (strText[i].Contains("Join"))
                    {
                        // The wiring code is the single character at index 6; code 3 marks the
                        // data as single-phase.
                        string strJoin = strText[i].Substring(6, 1);
                        int nJoin = Convert.ToInt32(strJoin);
                        if (nJoin == 3)
                        {
                            bSinglephase = true;
                        }
                    }
                }
                string strCommonPath = frm_pqa2Folder.strFolderPath + '\\' + "Common.pqa2";
                FileStream fs = new FileStream(strCommonPath, FileMode.Open, FileAccess.Read);
                List<DateTime> dt = new List<DateTime>();
                for (int i = 0; i < frm_pqa2Folder.listDS_General.Count; i++)
                {
                    DateTime startTime = new DateTime(1970, 1, 1);
                    uint uiType = frm_pqa2Folder.listDS_General[i].byType;
                    // Each record's offset comes from listDS_General; the timestamp sits 12 bytes
                    // past that offset.
                    fs.Seek(frm_pqa2Folder.listDS_General[i].byCurrent, System.IO.SeekOrigin.Begin);
                    fs.Seek(12, System.IO.SeekOrigin.Current);
                    byte[] bTime = new byte[8];
                    // Only these two record types carry a timestamp. It is read as a 64-bit count
                    // of milliseconds since the Unix epoch.
                    if (uiType == 0xA1000020 || uiType == 0xA2000020)
                    {
                        fs.Read(bTime, 0, 8);
                        long llTime = BitConverter.ToInt64(bTime, 0);
                        startTime = startTime.AddMilliseconds(llTime);
                        // Without a user time zone, the time is converted to local time; otherwise
                        // it is shifted by the fixed offset in hours.
                        if (Form_main.bSetTimezone == false)
                        {
                            startTime = startTime.ToLocalTime();
                        }
                        else
                        {
                            startTime = startTime.AddHours(Form_main.dTimeZone);
                        }
                        dt.Add(startTime);
                    }
                }
                 nCommon = dt.Count;
                string strStart = frm_pqa2Folder.pqa2data.strStartTime;
                // When the data has no end time, the last timestamp read from Common.pqa2 serves
                // as the end of the period.
                string strEnd = (frm_pqa2Folder.pqa2data.strEndTime == null) ? dt[dt.Count - 1].ToString("yyyy/MM/dd HH:mm:ss") : frm_pqa2Folder.pqa2data.strEndTime;
                textBoxX6.Text = strStart + " - " + strEnd;
                textBoxX6.Enabled = false;
                textBoxX7.Text = NominalVoltage.ToString();
            }
        }
        #endregion
     
        #region 导出Excel
        private void btnCreateReport_Click(object sender, EventArgs e)
        {
            // Only voltage and the three capacity fields are required, as numbers; the site text
            // fields may stay empty.
            if (!float.TryParse(this.textBoxX7.Text, out _) || !float.TryParse(this.textBoxX8.Text, out _) || !float.TryParse(this.textBoxX12.Text, out _) || !float.TryParse(this.textBoxX13.Text, out _))
            {
                MessageBox.Show(this.promptInfo1);
            }
            else
            {
                DateTime now = DateTime.Now;
                DateTime dtFormat = now.ToLocalTime();
                string strTime = dtFormat.ToString("yyyy-MM-dd HH-mm-ss");
                // The six parts are year, month, day, hour, minute and second, whatever the
                // culture's date separator.
                string[] sArray = strTime.Split(new char[4] { '/', ' ', ':', '-' });
                for (int i = 0; i < sArray.Length; i++)
                {
                    if (sArray[i].Length < 2)
                    {
                        sArray[i] = "0" + sArray[i];
                    }
                }

                // Gives a name of the form PQA Report_Logger_yyyyMMdd_HHmmss.xlsx.
                string filename = "PQA Report_Logger_" + sArray[0] + sArray[1] + sArray[2] + "_" + sArray[3] + sArray[4] + sArray[5] + ".xlsx";

                SaveFileDialog savedialog = new SaveFileDialog();
                savedialog.Filter = "Excel File(*.xlsx)|*.xlsx";

                IniFiles ini = new IniFiles(Form_main.strDir + "\\MyConfig.INI");
                string strSavefilePath = "";
                if (ini.ExistINIFile())
                {
                    strSavefilePath = ini.ReadString("DirectoryPath", "SaveFilePath", "");
                }

                savedialog.RestoreDirectory = false;
                savedialog.InitialDirectory = strSavefilePath;//默认目录为上次保存的文件路径，只要保存一次信息，下次保存的时候就会默认上次的目录。
                savedialog.FileName = filename;
                if (savedialog.ShowDialog() == DialogResult.OK)
                {
                    strSaveFileName = savedialog.FileName;
                    // Directory part including the trailing backslash. It is written back to the
                    // INI only when it differs from the stored one, so the next dialog opens
                    // there.
                    string strSaveFilePath = savedialog.FileName.Substring(0, strSaveFileName.LastIndexOf("\\") + 1);
                    if (strSavefilePath != strSaveFilePath)
                    {
                        ini.WriteString("DirectoryPath", "SaveFilePath", strSaveFilePath);
                    }
                    CreateReport(savedialog.FileName);
                }
            }
        }

        /// <summary>Writes the workbook to the file chosen in the save dialog.</summary>
        public void CreateReport(string strFileName)
        {
            strSaveFileName = strFileName;
            strLocation = textBoxX1.Text;
            strLine = textBoxX4.Text;
            strDate = textBoxX6.Text;
            strCompany = textBoxX2.Text;
            strCondition = textBoxX3.Text;

            // btnCreateReport_Click has checked that the four fields hold numbers.
            NominalVoltage = Convert.ToSingle(textBoxX7.Text);
            minCapacity = Convert.ToSingle(textBoxX8.Text);
            userCapacity = Convert.ToSingle(textBoxX12.Text);
            equipmentCapacity = Convert.ToSingle(textBoxX13.Text);
            // The report is built on a background thread in TheadFunOpenXML, using the values just
            // stored, so the form stays responsive.
            Thread threadopenxml = new Thread(new ThreadStart(TheadFunOpenXML));
            threadopenxml.IsBackground = true;
            threadopenxml.Start();
        }

        void ShowProgressBar()
        {
            progressForm.StartPosition = FormStartPosition.CenterParent;
            // myHandle must be set before ShowDialog, because ShowDialog blocks this thread until
            // the progress form closes.
            myHandle = new funHandle(progressForm.SetProgressValue);
            progressForm.ShowDialog();
        }
        #endregion

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void DoClose()
        {
            Close();
        }

        /// <summary>
        /// Puts text into the cell at column and row of the sheet: as a number when kind is 1 and
        /// the text is a finite number, else as a shared string.
        /// </summary>
        private void WriteExcel(WorksheetPart worksheetPart, string column, uint row, string text, int kind)
        {
            SheetData sheetData = worksheetPart.Worksheet.GetFirstChild<SheetData>();
            // Rows are matched by RowIndex. A missing row is inserted before the first row with a
            // higher index, or appended when there is none, so rows stay in ascending order.
            Row line = sheetData.Elements<Row>().FirstOrDefault(r => r.RowIndex == row);
            if (line == null)
            {
                line = sheetData.InsertBefore(new Row { RowIndex = row }, sheetData.Elements<Row>().FirstOrDefault(r => r.RowIndex > row));
            }
            string reference = column + row;
            Cell cell = line.Elements<Cell>().FirstOrDefault(c => c.CellReference == reference);
            if (cell == null)
            {
                // The new cell goes before the first cell whose reference is longer, or of equal
                // length and ordinally greater. This keeps column order where "B5" precedes "AA5".
                // For example, C3 added to a row holding A3 and AA3 lands before AA3.
                Cell next = line.Elements<Cell>().FirstOrDefault(c => c.CellReference.Value.Length > reference.Length || (c.CellReference.Value.Length == reference.Length && string.CompareOrdinal(c.CellReference.Value, reference) > 0));
                cell = line.InsertBefore(new Cell { CellReference = reference }, next);
            }
            // Kind 1 text is stored as a number only if it parses with the invariant culture and
            // is finite; any other text falls through to the shared string path.
            if (kind == 1 && double.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double number) && !double.IsInfinity(number) && !double.IsNaN(number))
            {
                cell.CellValue = new CellValue(text);
                cell.DataType = new EnumValue<CellValues>(CellValues.Number);
                return;
            }
            // Requires the parent workbook to already have a shared string table part.
            SharedStringTable table = worksheetPart.GetParentParts().OfType<WorkbookPart>().First().SharedStringTablePart.SharedStringTable;
            // Index of the first shared string with the same text. If no string matches, the index
            // equals the item count, and the text is appended at exactly that position. For
            // example, with three items and no match, the index is 3 and the new item becomes item
            // 3.
            int index = table.Elements<SharedStringItem>().TakeWhile(item => item.InnerText != text).Count();
            if (index == table.Elements<SharedStringItem>().Count())
            {
                table.AppendChild(new SharedStringItem(new Text(text)));
            }
            cell.CellValue = new CellValue(index.ToString());
            cell.DataType = new EnumValue<CellValues>(CellValues.SharedString);
        }
    }
}
