/*
 * Holds the report form's shared data tables, sets its control captions on load, offers exact-name
 * tests for workbook sheet entries, and builds a report through a WrExcel instance. CopyAndWrite
 * gives that instance the period type, the two numeric text-box values and the USV table. It then
 * runs two analyses over either one day or seven days starting at the picker date. Finally it
 * calls BaseDataWrite to write from srcPath to destPath.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.SuperGrid;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Packaging;


namespace PQA
{
    public partial class Form_ExcelSetting : Form
    {
        #region 内部变量
        /// <summary>
        /// Nullable, so it can hold a third state besides success and failure; it starts as false.
        /// </summary>
        public bool? doseDataDone = false;//数据处理是否成功
        //自定义数据
        public DataTable dtUSV = null;//主要信息表
        public DataTable dtI = null;//主要信息表
        public DataTable dtFlicker = null;//主要信息表
        public DataTable dtDIP = null;//主要信息表
        public DataTable dtSuperHar;//超标详细
        public DataTable dtRapidChange;//第四张sheet
        private delegate void OnClose();
        private delegate void funHandle(int nValue);
        #endregion
        #region 初始化
        public Form_ExcelSetting()
        {
            InitializeComponent();
        }
        private void Form_ExcelSetting_Load(object sender, EventArgs e)
        {
            // Every caption is looked up by index in the shared string table, so text changes
            // belong in that table rather than here.
            this.Text = ClassCommon.STAND_GLOBLE_Strings[1049];
            this.Close.Text = ClassCommon.STAND_GLOBLE_Strings[956];
            this.Group2.Text = ClassCommon.STAND_GLOBLE_Strings[1050];
            this.generateBtn.Text = ClassCommon.STAND_GLOBLE_Strings[1051];
            this.Group3.Text = ClassCommon.STAND_GLOBLE_Strings[1058];
            this.Group4.Text = ClassCommon.STAND_GLOBLE_Strings[1059];
            this.Group5.Text = ClassCommon.STAND_GLOBLE_Strings[1060];
            this.groupBox1.Text = ClassCommon.STAND_GLOBLE_Strings[1061];
            this.Group6.Text = ClassCommon.STAND_GLOBLE_Strings[1062];
            this.groupBox2.Text = ClassCommon.STAND_GLOBLE_Strings[1567];
            this.groupBox5.Text = ClassCommon.STAND_GLOBLE_Strings[1568];


            this.label11.Text = ClassCommon.STAND_GLOBLE_Strings[999];
            this.label5.Text = ClassCommon.STAND_GLOBLE_Strings[1052];
            this.label6.Text = ClassCommon.STAND_GLOBLE_Strings[1053];
            this.label7.Text = ClassCommon.STAND_GLOBLE_Strings[1054];
            this.label8.Text = ClassCommon.STAND_GLOBLE_Strings[1055];
            this.label9.Text = ClassCommon.STAND_GLOBLE_Strings[1056];
            this.label10.Text = ClassCommon.STAND_GLOBLE_Strings[1057];
            this.comboBox4.Items.Add(ClassCommon.STAND_GLOBLE_Strings[971]);
            this.comboBox4.Items.Add(ClassCommon.STAND_GLOBLE_Strings[1063]);
            this.comboBox4.Items.Add(ClassCommon.STAND_GLOBLE_Strings[1064]);
            this.comboBox4.Items.Add(ClassCommon.STAND_GLOBLE_Strings[1065]);
            // Selects the third of the four items just added, so adding or reordering items
            // changes the default.
            comboBox4.SelectedIndex = 2;
        }
        #endregion
        #region 按钮事件
       
        #endregion
        #region 工作表查找
        private static bool IsHarmonicCurrentSheet(Sheet s)
        {
            // Exact, case-sensitive comparison with the sheet's display name; a renamed or
            // translated sheet will not match.
            return (string)s.Name == "谐波电流";
        }
        private static bool IsInterharmonicSheet(Sheet s)
        {
            return (string)s.Name == "间谐波";
        }
        #endregion
        #region 复制excel文件
        void CopyAndWrite(string srcPath, string destPath, DateTime date, int nType)
        {
            string RMS = ClassCommon.STAND_GLOBLE_Strings[604];//30ms;
            string NoRMS = ClassCommon.STAND_GLOBLE_Strings[752];//非30ms
            using (WrExcel wr = new WrExcel(this))
            {
                //电压电流幅度，范围
                wr.G_nType = nType;//统计周期：0：日 1：周 2：自定义
                // int.Parse throws FormatException if either text box holds non-numeric text,
                // which ends the method before any analysis or writing.
                wr.nPreForTime = int.Parse(textBox1.Text);
                wr.nAddForTime = int.Parse(textBox2.Text);
                wr.dtUsvAll = dtUSV;
                // When days is 0 the window is the picker's date from 00:00:00 to 23:59:59.
                // Otherwise it runs from that date's midnight to 23:59:59 six days later, a
                // seven-day span: a Monday start ends on the following Sunday.
                if (days == 0)//按天
                {
                    wr.USVDataAnalysis(DateTime.Parse(dateTimePicker3.Value.ToString("yyyy-MM-dd 00:00:00")), DateTime.Parse(dateTimePicker3.Value.ToString("yyyy-MM-dd 23:59:59")),
                       int.Parse(textBox1.Text), int.Parse(textBox2.Text));
                    //谐波畸变率（谐波电压部分）
                    wr.SuperHarmonicDataAnalysis(DateTime.Parse(dateTimePicker3.Value.ToString("yyyy-MM-dd 00:00:00")), DateTime.Parse(dateTimePicker3.Value.ToString("yyyy-MM-dd 23:59:59")),
                       int.Parse(textBox1.Text), int.Parse(textBox2.Text));
                }
                else//按周
                {

                    wr.USVDataAnalysis(DateTime.Parse(dateTimePicker3.Value.ToString("yyyy-MM-dd 00:00:00")), DateTime.Parse(dateTimePicker3.Value.AddDays(6).ToString("yyyy-MM-dd 23:59:59")),
                       int.Parse(textBox1.Text), int.Parse(textBox2.Text));
                    //谐波畸变率
                    wr.SuperHarmonicDataAnalysis(DateTime.Parse(dateTimePicker3.Value.ToString("yyyy-MM-dd 00:00:00")), DateTime.Parse(dateTimePicker3.Value.AddDays(6).ToString("yyyy-MM-dd 23:59:59")),
                       int.Parse(textBox1.Text), int.Parse(textBox2.Text));
                }


                // Runs after both analyses inside the same using block, so wr is disposed only
                // after this write returns or throws.
                wr.BaseDataWrite(srcPath, destPath, date, this.textBox1.Text, this.textBox2.Text, this.txtHoliday.Text);

            }
        }
        #endregion
    }
}
