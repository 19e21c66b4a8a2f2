/*
 * Reads a binary power-quality log file, collects its per-interval measurements and event records
 * into lists, and shows them in a results grid and chart on this form. The file is a chain of
 * chunks that starts at offset 24. Each chunk header gives the offset of the next chunk, a type
 * tag and a size, and DealData follows that chain and branches on the tag. The load handler builds
 * the grid columns, resets the channel flags, and then calls DealData, DealDataToGrid and
 * DrawBarGraph in that order, so the grid and chart see lists that were just filled. The report
 * button saves the chart to a bitmap file and opens a report dialog that gets this form and the
 * standard type it was built with.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.SeriesXY;
using Steema.TeeChart;
using Steema.TeeChart.Export;
using Steema.TeeChart.Styles;
using Series = Steema.TeeChart.Styles.Series;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
namespace PQA
{
   public partial class Form_GOST : Form
    {
        /// <summary>
        /// Set to true by DealData whenever an event chunk is parsed; DealData never clears it.
        /// </summary>
        public bool bEvent;
        private System.ComponentModel.IContainer components;
        private PanelEx panelEx1;
        private ButtonX btnCreateReport;
        private PanelEx panelEx2;
        private SuperGridControl superGridControl1;
        private ExpandableSplitter expandableSplitter1;
        private TChart tChart1;
        public DataTable mydt = new DataTable("logger_data");
        private string promptInfo1 = "Param";
        private string promptInfo2 = "Result";
        private string promptInfo3 = "Limiti";
        private string promptInfo4 = "P%@Lim";
        private string promptInfo5 = "Min";
        private string promptInfo6 = "Max";
        /// <summary>
        /// Only the outer dimension of these jagged arrays is allocated here; every inner array
        /// stays null until something assigns it.
        /// </summary>
        private float[][] fVRMS = new float[3][];
        private float[][] fVTHD = new float[3][];
        private float[][] fV1Harm = new float[40][];
        private float[][] fV2Harm = new float[40][];
        private float[][] fV3Harm = new float[40][];
        private float[][] fPst = new float[3][];
        private float[][] fPlt = new float[3][];
        private float[][] fV1InterHarm = new float[40][];
        private float[][] fV2InterHarm = new float[40][];
        private float[][] fV3InterHarm = new float[40][];
        private float fFREQ95Pass;
        private float fFREQ100Pass;
        private float fVNEG95Pass;
        private float fVNEG100Pass;
        private float fVZERO95Pass;
        private float fVZERO100Pass;
        private List<float> fEnFREQ = new List<float>();
        private List<float> fEnV1RMS = new List<float>();
        private List<float> fEnV2RMS = new List<float>();
        private List<float> fEnV3RMS = new List<float>();
        private List<float> fEnVNEG = new List<float>();
        private List<float> fEnVZERO = new List<float>();
        private List<float> fEnV1THD = new List<float>();
        private List<float> fEnV2THD = new List<float>();
        private List<float> fEnV3THD = new List<float>();
        private List<List<float>> fEnV1Harm = new List<List<float>>();
        private List<List<float>> fEnV2Harm = new List<List<float>>();
        private List<List<float>> fEnV3Harm = new List<List<float>>();
        private float[] fVRMS95Pass = new float[3];
        private float[] fVRMS100Pass = new float[3];
        private float[] fPlt95Pass = new float[3];
        private float[] fVTHD95Pass = new float[3];
        private float[] fVTHD100Pass = new float[3];
        private float[] fVHarm95Pass = new float[3];
        private float[] fVHarm100Pass = new float[3];
        private float[] fPst100Pass = new float[3];
        private float[] fPlt100Pass = new float[3];
        public float[] fVTHD95NoPass = new float[3];
        public float[] fVTHD100NoPass = new float[3];
        /// <summary>
        /// Counts frequency records that carry an exclude flag of exactly 1. It is only ever
        /// incremented, never reset.
        /// </summary>
        public int nExcluded;
        /// <summary>
        /// Filled by DealData with one entry per event chunk, in file order, and cleared at the
        /// start of each DealData call.
        /// </summary>
        public List<Form_pqa2.Event> listEvent = new List<Form_pqa2.Event>();
        public PassValue passValue = new PassValue();
        private List<Form_pqa2.Row> listRow = new List<Form_pqa2.Row>();
        /// <summary>
        /// Per-interval series filled by DealData, one value per matching measurement chunk that
        /// passes the exclude filter. The three phase lists of a group (Urms, Pst, Plt, THD) always
        /// grow together, so within a group they have equal counts.
        /// </summary>
        public List<float> listFreq = new List<float>();
        public List<float> listUrms1 = new List<float>();
        public List<float> listUrms2 = new List<float>();
        public List<float> listUrms3 = new List<float>();
        public List<float> listPst1 = new List<float>();
        public List<float> listPst2 = new List<float>();
        public List<float> listPst3 = new List<float>();
        public List<float> listPlt1 = new List<float>();
        public List<float> listPlt2 = new List<float>();
        public List<float> listPlt3 = new List<float>();
        public List<float> listUneg = new List<float>();
        public List<float> listUzero = new List<float>();
        /// <summary>
        /// THD lists stay parallel with listHarm: for each accepted harmonic chunk, all three THD
        /// lists and listHarm gain exactly one entry, so index k in each refers to the same record.
        /// </summary>
        public List<float> listTHD1 = new List<float>();
        public List<float> listTHD2 = new List<float>();
        public List<float> listTHD3 = new List<float>();
        /// <summary>
        /// Each entry holds three arrays of 49 values, one array per phase, read from a harmonic
        /// chunk after that phase's leading THD value.
        /// </summary>
        public List<Form_pqa2.harmStruct> listHarm = new List<Form_pqa2.harmStruct>();
        /// <summary>
        /// Each entry holds three arrays of 50 values, one per phase. Unlike listHarm, these chunks
        /// have no separate leading value per phase.
        /// </summary>
        public List<Form_pqa2.harmStruct> listInHarm = new List<Form_pqa2.harmStruct>();
        public EN50160Value en50160Value = new EN50160Value();
        /// <summary>
        /// Four flags that DealData sets from the digit on the setup text's "Join" line. Entries
        /// are only ever set to true there, which is why Form_GOST_Load clears them first.
        /// </summary>
        public bool[] bChlExit = new bool[4];
        /// <summary>
        /// Cleared alongside bChlExit in Form_GOST_Load.
        /// </summary>
        public bool[] bUnbalance = new bool[4];
        public NoPassValue noPassValue = new NoPassValue();
        private VHarmonic vHarmonic;
        private VInterHarmonic vInterHarmonic = new VInterHarmonic();
        public Form_pqa2 formPqa2;
        /// <summary>
        /// Receives the text and time fields decoded by DealData: strInst, strSetup, strStartTime
        /// and strEndTime.
        /// </summary>
        private Form_pqa2.pqa2Data pqa2data = new Form_pqa2.pqa2Data();
        /// <summary>
        /// Each typeN table has 39 entries, indexed the same way as its matching typeN "100" table.
        /// </summary>
        private float[] type1Value95 = new float[] { 2, 5, 1, 6, 0.5f, 5, 0.5f, 1.5f, 0.5f, 
                                                    3.5f, 0.2f, 3, 0.2f, 0.3f, 0.2f, 2, 0.2f, 1.5f, 0.2f, 0.2f, 0.2f, 1.5f, 0.2f,
                                                    1.5f, 0.2f, 0.2f, 0.2f, 1.5f, 0.2f, 1.5f, 0.2f, 0.2f, 0.2f, 1.5f, 0.2f, 1.5f, 
                                                    0.2f, 0.2f, 0.2f};
        
        /// <summary>
        /// Every entry is 1.5 times the entry at the same index in type1Value95. For example, 2
        /// becomes 3, 5 becomes 7.5 and 0.2 becomes 0.3. The same 1.5 ratio holds between each
        /// typeNValue95 table and its typeNValue100 table.
        /// </summary>
        private float[] type1Value100 = new float[] { 3, 7.5f, 1.5f, 9, 0.75f, 7.5f, 0.75f, 2.25f, 0.75f, 5.25f,
                                                   0.3f, 4.5f, 0.3f, 0.45f, 0.3f, 3, 0.3f, 2.25f, 0.3f, 0.3f, 0.3f, 
                                                   2.25f, 0.3f, 2.25f, 0.3f, 0.3f, 0.3f, 2.25f, 0.3f, 2.25f, 0.3f, 0.3f, 0.3f, 2.25f, 
                                                   0.3f, 2.25f, 0.3f, 0.3f, 0.3f };
        
        /// <summary>
        /// Also 39 entries; type2Value100 below is this table scaled by 1.5 (for example, 0.7
        /// becomes 1.05).
        /// </summary>
        private float[] type2Value95 = new float[] { 1.5f, 3, 0.7f, 4, 0.3f, 3, 0.3f, 1, 0.3f, 2,
                                                    0.2f, 2, 0.2f, 0.3f, 0.2f, 1.5f, 0.2f, 1, 0.2f, 0.2f, 0.2f, 1, 0.2f, 1, 0.2f, 0.2f, 0.2f, 
                                                    1, 0.2f, 1, 0.2f, 0.2f, 0.2f, 1, 0.2f, 1, 0.2f, 0.2f, 0.2f };
        
        private float[] type2Value100 = new float[] { 2.25f, 4.5f, 1.05f, 6, 0.45f, 4.5f, 0.45f, 1.5f, 0.45f, 3, 0.3f,
                                                    3, 0.3f, 0.45f, 0.3f, 2.25f, 0.3f, 1.5f, 0.3f, 0.3f, 0.3f, 1.5f, 0.3f, 1.5f, 0.3f, 0.3f, 0.3f, 
                                                    1.5f, 0.3f, 1.5f, 0.3f, 0.3f, 0.3f, 1.5f, 0.3f, 1.5f, 0.3f, 0.3f, 0.3f };
        
        /// <summary>
        /// Also 39 entries; type3Value100 is this table scaled by 1.5 (for example, 2.5 becomes
        /// 3.75).
        /// </summary>
        private float[] type3Value95 = new float[] { 1, 3, 0.5f, 3, 0.3f, 2.5f, 0.5f, 1, 0.3f, 2, 0.2f, 1.5f, 0.2f, 0.3f, 0.2f,
                                                   1, 0.2f, 1, 0.2f, 0.2f, 0.2f, 1, 0.2f, 1, 0.2f, 0.2f, 0.2f, 1, 0.2f, 1, 0.2f, 0.2f, 0.2f, 
                                                   1, 0.2f, 1, 0.2f, 0.2f, 0.2f };
        
        private float[] type3Value100 = new float[] { 1.5f, 4.5f, 0.75f, 4.5f, 0.45f, 3.75f, 0.75f, 1.5f, 0.45f, 3, 0.3f, 
                                                    2.25f, 0.3f, 0.45f, 0.3f, 1.5f, 0.3f,  1.5f, 0.3f, 0.3f, 0.3f, 
                                                    1.5f, 0.3f, 1.5f, 0.3f, 0.3f, 0.3f, 1.5f, 0.3f, 1.5f, 0.3f, 0.3f, 0.3f, 
                                                    1.5f, 0.3f, 1.5f, 0.3f, 0.3f, 0.3f };
        
        /// <summary>
        /// Also 39 entries; type4Value100 is this table scaled by 1.5 (for example, 0.4 becomes
        /// 0.6).
        /// </summary>
        private float[] type4Value95 = new float[] { 0.5f, 1.5f,  0.3f, 1.5f, 0.2f, 1, 0.2f, 0.4f, 0.2f, 1, 0.2f, 0.7f, 0.2f,
                                                    0.2f, 0.2f, 0.5f, 0.2f, 0.4f, 0.2f, 0.2f, 0.2f, 0.4f, 0.2f, 0.4f, 0.2f,
                                                    0.2f, 0.2f, 0.4f, 0.2f, 0.4f, 0.2f, 0.2f, 0.2f, 0.4f, 0.2f, 0.4f, 
                                                    0.2f, 0.2f, 0.2f };

        private float[] type4Value100 = new float[] { 0.75f, 2.25f, 0.45f, 2.25f, 0.3f, 1.5f, 0.3f, 0.6f, 0.3f,
                                                    1.5f, 0.3f, 1.05f, 0.3f, 0.3f, 0.3f, 0.75f, 0.3f, 0.6f, 0.3f, 0.3f, 0.3f,
                                                    0.6f, 0.3f, 0.6f, 0.3f, 0.3f, 0.3f, 0.6f, 0.3f, 0.6f, 0.3f,
                                                    0.3f, 0.3f, 0.6f, 0.3f, 0.6f, 0.3f, 0.3f, 0.3f };

        /// <summary>
        /// Has 24 entries, fewer than the 39 of the typeN tables. Its first ten values equal the
        /// first ten of type1Value95; from the eleventh entry on it uses 0.5 where type1Value95 has
        /// 0.2.
        /// </summary>
        private float[] fValueEN50160 = new float[] { 2, 5, 1, 6, 0.5f, 5, 0.5f, 1.5f, 0.5f, 3.5f, 0.5f, 3,
                                                     0.5f, 0.5f, 0.5f, 2, 0.5f, 1.5f, 0.5f, 0.5f, 0.5f, 1.5f, 0.5f, 1.5f };
        /// <summary>
        /// Keeps the parent form, which DealData needs for the log file name and the exclude
        /// checkbox state, and the standard type, which is later passed unchanged to
        /// Form_GOSTReport.
        /// </summary>
        public Form_GOST(Form_pqa2 form, int type)
        {
            InitializeComponent();
            formPqa2 = form;
            standardType = type;
        }
        /// <summary>
        /// Set once by the constructor and only read when the report form is created.
        /// </summary>
        private int standardType;
        /// <summary>
        /// Saves the chart image and then opens the report dialog modally, so this form waits until
        /// the report window is closed.
        /// </summary>
        private void btnCreateReport_Click(object sender, EventArgs e)
        {
            // The bitmap is written under Form_main.strDir with the fixed name 1.bmp, so each
            // report click overwrites the previous image.
            string image = Form_main.strDir + "\\1.bmp";
            // The first save uses the exporter's current size. The second save, after the size is
            // set to 700 by 500, writes to the same path, so the file left on disk is the 700 by
            // 500 image.
            tChart1.Export.Image.Bitmap.Save(image);
            BitmapFormat bm = tChart1.Export.Image.Bitmap;
            bm.Height = 500;
            bm.Width = 700;
            bm.Save(image);
            // Passes this form itself, so the report can reach its public fields, such as the
            // measurement lists, listEvent, nExcluded and the pass values.
            Form_GOSTReport frm = new Form_GOSTReport(this, standardType);
            frm.ShowDialog();
        }
        /// <summary>
        /// Builds the grid, then loads and displays the data. The order of steps matters, because
        /// the last three calls depend on the flags being reset and the lists being filled.
        /// </summary>
        private void Form_GOST_Load(object sender, EventArgs e)
        {
            // Language.RefreshLanguage runs only when Language.bExistEnXml is true, and it runs
            // before the columns are built, so the header texts below are read after it.
            if (Language.bExistEnXml)
            {
                Language.RefreshLanguage(this);
            }
            // Grid cells use Arial at the form's own font size, so the grid scales with the form
            // font.
            superGridControl1.DefaultVisualStyles.CellStyles.Default.Font = new Font("Arial", Font.Size);

            // Six columns are added in a fixed order. Cells are later addressed by index, for
            // example row[0] for the parameter name, so adding or reordering columns shifts those
            // indexes. Sorting is turned off on each column so rows keep their insertion order.
            GridColumn col = new GridColumn();
            col.Name = "Param";
            col.HeaderText = promptInfo1;
            col.ColumnSortMode = ColumnSortMode.None;
            superGridControl1.PrimaryGrid.Columns.Add(col);

            col = new GridColumn();
            col.Name = "Result";
            col.HeaderText = promptInfo2;
            col.ColumnSortMode = ColumnSortMode.None;
            superGridControl1.PrimaryGrid.Columns.Add(col);

            col = new GridColumn();
            col.Name = "Limiti";
            col.HeaderText = promptInfo3;
            col.ColumnSortMode = ColumnSortMode.None;
            superGridControl1.PrimaryGrid.Columns.Add(col);

            col = new GridColumn();
            col.Name = "P%@Lim";
            col.HeaderText = promptInfo4;
            col.ColumnSortMode = ColumnSortMode.None;
            superGridControl1.PrimaryGrid.Columns.Add(col);

            col = new GridColumn();
            col.Name = "Min";
            col.HeaderText = promptInfo5;
            col.ColumnSortMode = ColumnSortMode.None;
            superGridControl1.PrimaryGrid.Columns.Add(col);

            col = new GridColumn();
            col.Name = "Max";
            col.HeaderText = promptInfo6;
            col.ColumnSortMode = ColumnSortMode.None;
            superGridControl1.PrimaryGrid.Columns.Add(col);
            // Columns size themselves to fit every cell, including rows added after this point.
            superGridControl1.PrimaryGrid.ColumnAutoSizeMode = ColumnAutoSizeMode.AllCells;
            GridRow row;
            int i;
            // The first row holds only the label "Global" in column 0; its other cells are left
            // empty here.
            row = this.superGridControl1.PrimaryGrid.NewRow();
            row[0].Value = "Global";
            this.superGridControl1.PrimaryGrid.Rows.Add(row);

            // bChlExit and bUnbalance must be cleared before DealData, because DealData only ever
            // sets bChlExit entries to true and never back to false.
            for (i = 0; i < 4; i++)
            {
                bChlExit[i] = false;
                bUnbalance[i] = false;
            }
            // DealData fills the lists and flags; DealDataToGrid and DrawBarGraph run afterwards
            // so they work on fully parsed data.
            DealData();
            DealDataToGrid();
            DrawBarGraph();
        }

        /// <summary>
        /// Walks the chunk chain of formPqa2.strFileName and sorts each chunk's payload into the
        /// lists, pqa2data, listEvent and bChlExit by its type tag. Tags come in pairs, 0xA1… and
        /// 0xA2…. The 0xA2 measurement forms carry an exclude flag that can keep a record out of
        /// the lists when formPqa2.bCheckedFlag is set.
        /// </summary>
        private void DealData()
        {
           // Every list is cleared first, so calling DealData again rebuilds the data instead of
           // appending to it. nExcluded and bEvent are not reset here.
           listFreq.Clear();
           listUrms1.Clear();
           listUrms2.Clear();
           listUrms3.Clear();
           listPst1.Clear();
           listPst2.Clear();
           listPst3.Clear();
           listPlt1.Clear();
           listPlt2.Clear();
           listPlt3.Clear();
           listUneg.Clear();
           listUzero.Clear();
           listTHD1.Clear();
           listTHD2.Clear();
           listTHD3.Clear();
           listHarm.Clear();
           listInHarm.Clear();
           listEvent.Clear();
           float data1, data2, data3, data4, data5, data6, data7, data8, data9, data10;
           float data11, data13, data14, data16, data17;
           float data21, data22, data36, data37, data42;
           long lngVar;
           
           // Opens the file read-only; the using block closes it even if parsing throws, for
           // example on a malformed Join line.
           using (System.IO.FileStream logFile = new System.IO.FileStream(formPqa2.strFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                uint lngSize;
                byte[] TmpBuffers = new byte[4];
                uint timeCurrent, timeCurrent1;
                // A next-chunk offset equal to 0xFFFFFFFF marks the end of the chain.
                uint nParseStarus = 0xFFFFFFFF;
                // The first chunk header starts at byte 24; the bytes before it are not read.
                timeCurrent = 24;
                long nLength = logFile.Length;
                Form_pqa2.DataStruct chunkInfo = new Form_pqa2.DataStruct();
                // Parsing stops when the next offset is the end marker or lies at or beyond the
                // end of the file. For example, with a 1000-byte file, a next offset of 1000 ends
                // the loop without a seek.
                while ((nParseStarus != timeCurrent) && ((long)timeCurrent < nLength))
                {
                    // time1 is reset to the 1970-01-01 epoch on every pass, so each time chunk
                    // adds its offset to a fresh base.
                    DateTime time1 = new DateTime(1970, 1, 1);
                    byte[] Buffers = new byte[8];
                    // Records where the current chunk starts before timeCurrent is overwritten
                    // with the next offset.
                    chunkInfo.byCurrent = timeCurrent;
                    // Every chunk is reached by seeking to the offset stored in the previous
                    // header. The position after a payload does not matter, so the branches below
                    // can read less than lngSize bytes without throwing the chain off.
                    logFile.Seek((long)timeCurrent, System.IO.SeekOrigin.Begin);
                    int nTemps = logFile.Read(TmpBuffers, 0, 4);
                    // A header read that returns no bytes ends parsing, as at end of file.
                    if (nTemps == 0)
                    {
                        break;
                    }
                    // The first header word is the absolute offset of the next chunk, and it
                    // drives both the loop condition and the next seek.
                    timeCurrent = BitConverter.ToUInt32(TmpBuffers, 0);
                    nTemps = logFile.Read(TmpBuffers, 0, 4);
                    if (nTemps == 0)
                    {
                        break;
                    }
                    // The second header word is the type tag that selects one of the branches
                    // below. Chunks with unknown tags are skipped: only their header is read.
                    timeCurrent1 = BitConverter.ToUInt32(TmpBuffers, 0);
                    chunkInfo.byType = timeCurrent1;
                    nTemps = logFile.Read(TmpBuffers, 0, 4);
                    if (nTemps == 0)
                    {
                        break;
                    }
                    // The third header word is the payload length. Only the two text chunk
                    // branches use it.
                    lngSize = BitConverter.ToUInt32(TmpBuffers, 0);
                    // Text chunk: the whole payload is decoded into pqa2data.strInst.
                    if ((timeCurrent1 == 0xA1000001) || (timeCurrent1 == 0xA2000001))
                    {
                        // If the stated length runs past the end of the file, parsing stops
                        // instead of allocating and reading a too-long buffer. For example, with
                        // 100 bytes left and lngSize 120, the loop breaks.
                        if ((long)lngSize > nLength - logFile.Position)
                        {
                            break;
                        }
                        byte[] dataInt = new byte[lngSize];
                        logFile.Read(dataInt, 0, (int)lngSize);
                        // Encoding.Default is the system's default code page on .NET Framework, so
                        // non-ASCII text decodes according to the machine's settings.
                        pqa2data.strInst = System.Text.Encoding.Default.GetString(dataInt);
                    }
                    else if ((timeCurrent1 == 0xA1000010) || (timeCurrent1 == 0xA2000010))
                    {
                        if ((long)lngSize > nLength - logFile.Position)
                        {
                            break;
                        }
                        byte[] dataInt = new byte[lngSize];
                        logFile.Read(dataInt, 0, (int)lngSize);
                        pqa2data.strSetup = System.Text.Encoding.Default.GetString(dataInt);
                        // Setup text chunk: the text is split into lines on '\n', so any '\r'
                        // stays at the end of each line.
                        string[] setup = pqa2data.strSetup.Split('\n');
                        for (int i = 0; i < setup.Length; i++)
                        {
                            // Any line containing "Join" is parsed. If several lines match, each
                            // one adds its own flags, since flags are only set and never cleared.
                            if (setup[i].Contains("Join"))
                            {
                                // Takes the single character at index 6 of the line. A line
                                // shorter than seven characters makes Substring throw, and a
                                // non-digit character makes Convert.ToInt32 throw a
                                // FormatException.
                                string strJoin = setup[i].Substring(6, 1);
                                // Maps the digit to the bChlExit entries that become true. For
                                // example, '5' sets entries 0, 1 and 3, and '6' sets only entry 0.
                                // The digit '0' matches no case and leaves the flags unchanged.
                                switch (Convert.ToInt32(strJoin))
                                {
                                    case 1:
                                    case 7:
                                    case 9:
                                        bChlExit[0] = true;
                                        bChlExit[1] = true;
                                        bChlExit[2] = true;
                                        bChlExit[3] = true;
                                        break;
                                    case 2:
                                    case 4:
                                    case 8:
                                    case 10:
                                        bChlExit[0] = true;
                                        bChlExit[1] = true;
                                        bChlExit[2] = true;
                                        break;
                                    case 3:
                                        bChlExit[0] = true;
                                        bChlExit[3] = true;
                                        break;
                                    case 5:
                                        bChlExit[0] = true;
                                        bChlExit[1] = true;
                                        bChlExit[3] = true;
                                        break;
                                    case 6:
                                        bChlExit[0] = true;
                                        break;
                                }
                            }


                        }
                    }
                    else if ((timeCurrent1 == 0xA1000018) || (timeCurrent1 == 0xA2000018))
                    {
                        // Start time chunk: the payload begins with a signed 32-bit count of
                        // seconds since 1970-01-01.
                        byte[] chunkTime = new byte[4];
                        logFile.Read(chunkTime, 0, 4);
                        lngVar = BitConverter.ToInt32(chunkTime, 0);
                        // For example, lngVar = 86400 gives 1970/01/02 00:00:00. With bSetTimezone
                        // set and dTimeZone = 8, the result becomes 1970/01/02 08:00:00.
                        time1 = time1.AddSeconds(lngVar);
                        // Without a user time zone, ToLocalTime treats the Unspecified-kind epoch
                        // value as UTC and converts it with the machine's zone. Otherwise the
                        // fixed offset in Form_main.dTimeZone is added in hours.
                        if (!Form_main.bSetTimezone)
                        {
                            time1 = time1.ToLocalTime();
                        }
                        else
                        {
                            time1 = time1.AddHours(Form_main.dTimeZone);
                        }
                        // Stored as text to second precision; milliseconds are not kept for the
                        // start and end times.
                        pqa2data.strStartTime = time1.ToString("yyyy/MM/dd HH:mm:ss");
                    }
                    else if ((timeCurrent1 == 0xA1000019) || (timeCurrent1 == 0xA2000019))
                    {
                        // End time chunk: same layout and time zone handling as the start time
                        // chunk, stored in pqa2data.strEndTime.
                        byte[] chunkTime = new byte[4];
                        logFile.Read(chunkTime, 0, 4);
                        lngVar = BitConverter.ToInt32(chunkTime, 0);
                        time1 = time1.AddSeconds(lngVar);
                        if (!Form_main.bSetTimezone)
                        {
                            time1 = time1.ToLocalTime();
                        }
                        else
                        {
                            time1 = time1.AddHours(Form_main.dTimeZone);
                        }
                        pqa2data.strEndTime = time1.ToString("yyyy/MM/dd HH:mm:ss");
                    }
                    else if ((timeCurrent1 == 0xA1010080) || (timeCurrent1 == 0xA2010080))
                    {
                        // Event payload layout, read in order: 32-bit phase, 32-bit event type,
                        // 32-bit end flag, 32-bit float level, then two 64-bit millisecond counts
                        // since 1970 for the start and the end.
                        logFile.Read(TmpBuffers, 0, 4);
                        Form_pqa2.Event evt;
                        evt.phase = BitConverter.ToInt32(TmpBuffers, 0);
                        logFile.Read(TmpBuffers, 0, 4);
                        evt.type = (data_struct.EVENT_TYPE)BitConverter.ToInt32(TmpBuffers, 0);
                        logFile.Read(TmpBuffers, 0, 4);
                        int nIsEnd = BitConverter.ToInt32(TmpBuffers, 0);
                        // Any nonzero value gives true; only 0 gives false.
                        evt.isEnd = Convert.ToBoolean(nIsEnd);
                        logFile.Read(TmpBuffers, 0, 4);
                        evt.level = BitConverter.ToSingle(TmpBuffers, 0);
                        logFile.Read(Buffers, 0, 8);
                        long lngTime = BitConverter.ToInt64(Buffers, 0);
                        // Uses time1 as reset at the top of the loop, so the start time is the
                        // epoch plus lngTime milliseconds.
                        time1 = time1.AddMilliseconds(lngTime);
                        if (!Form_main.bSetTimezone)
                        {
                            time1 = time1.ToLocalTime();
                        }
                        else
                        {
                            time1 = time1.AddHours(Form_main.dTimeZone);
                        }
                        evt.startTime = time1.ToString("yyyy/MM/dd HH:mm:ss.fff");
                        logFile.Read(Buffers, 0, 8);
                        lngTime = BitConverter.ToInt64(Buffers, 0);
                        // time1 already holds the shifted start time, so it must be reset to the
                        // epoch before the end milliseconds are added. Without this, the end time
                        // would be the start time plus the end offset.
                        time1 = new DateTime(1970, 1, 1);
                        time1 = time1.AddMilliseconds(lngTime);
                        if (!Form_main.bSetTimezone)
                        {
                            time1 = time1.ToLocalTime();
                        }
                        else
                        {
                            time1 = time1.AddHours(Form_main.dTimeZone);
                        }
                        evt.endTime = time1.ToString("yyyy/MM/dd HH:mm:ss.fff");
                        // The event struct is copied into the list, so later changes to evt on the
                        // next pass do not affect stored entries.
                        listEvent.Add(evt);
                        bEvent = true;
                    }
                    else if ((timeCurrent1 == 0xA1010000) || (timeCurrent1 == 0xA1010001) || (timeCurrent1 == 0xA1010002) || (timeCurrent1 == 0xA1010003) || (timeCurrent1 == 0xA1010004) || (timeCurrent1 == 0xA1010005) || (timeCurrent1 == 0xA1010006))
                    {
                        // The 0xA101 measurement payloads start with a 4-byte word that is read
                        // and discarded.
                        logFile.Read(TmpBuffers, 0, 4);
                        if (timeCurrent1 == 0xA1010000)
                        {
                            logFile.Read(TmpBuffers, 0, 4);
                            data4 = BitConverter.ToSingle(TmpBuffers, 0);
                            listFreq.Add(data4);
                        }
                        else if (timeCurrent1 == 0xA1010001)
                        {
                            logFile.Read(TmpBuffers, 0, 4);
                            data1 = BitConverter.ToSingle(TmpBuffers, 0);
                            logFile.Read(TmpBuffers, 0, 4);
                            data2 = BitConverter.ToSingle(TmpBuffers, 0);
                            logFile.Read(TmpBuffers, 0, 4);
                            data3 = BitConverter.ToSingle(TmpBuffers, 0);
                            listUrms1.Add(data1);
                            listUrms2.Add(data2);
                            listUrms3.Add(data3);
                        }
                        else if(timeCurrent1 == 0xA1010002)
                        {
                            logFile.Read(TmpBuffers, 0, 4);
                            data4 = BitConverter.ToSingle(TmpBuffers, 0);
                            logFile.Read(TmpBuffers, 0, 4);
                            data5 = BitConverter.ToSingle(TmpBuffers, 0);
                            logFile.Read(TmpBuffers, 0, 4);
                            data6 = BitConverter.ToSingle(TmpBuffers, 0);
                            listPst1.Add(data4);
                            listPst2.Add(data5);
                            listPst3.Add(data6);
                        }
                        else if (timeCurrent1 == 0xA1010003)
                        {
                            logFile.Read(TmpBuffers, 0, 4);
                            data7 = BitConverter.ToSingle(TmpBuffers, 0);
                            logFile.Read(TmpBuffers, 0, 4);
                            data8 = BitConverter.ToSingle(TmpBuffers, 0);
                            logFile.Read(TmpBuffers, 0, 4);
                            data9 = BitConverter.ToSingle(TmpBuffers, 0);
                            listPlt1.Add(data7);
                            listPlt2.Add(data8);
                            listPlt3.Add(data9);
                        }
                        else if (timeCurrent1 == 0xA1010004)
                        {
                            logFile.Read(TmpBuffers, 0, 4);
                            data36 = BitConverter.ToSingle(TmpBuffers, 0);
                            logFile.Read(TmpBuffers, 0, 4);
                            data37 = BitConverter.ToSingle(TmpBuffers, 0);
                            listUneg.Add(data36);
                            listUzero.Add(data37);
                        }
                        else if (timeCurrent1 == 0xA1010005)
                        {
                            // Harmonic payload, per phase in order 1, 2, 3: one leading float that
                            // goes into listTHDn, then 49 floats that go into harm.fHarm[phase].
                            // That makes 150 floats, 600 bytes, after the skipped word.
                            Form_pqa2.harmStruct harm;
                            harm.fHarm = new float[3][];
                            logFile.Read(TmpBuffers, 0, 4);
                            data10 = BitConverter.ToSingle(TmpBuffers, 0);
                            harm.fHarm[0] = new float[49];
                            for (int i = 0; i < 49; i++)
                            {
                                logFile.Read(TmpBuffers, 0, 4);
                                data11 = BitConverter.ToSingle(TmpBuffers, 0);
                                harm.fHarm[0][i] = data11;
                            }
                            logFile.Read(TmpBuffers, 0, 4);
                            data13 = BitConverter.ToSingle(TmpBuffers, 0);
                            harm.fHarm[1] = new float[49];
                            for (int j = 0; j < 49; j++)
                            {
                                logFile.Read(TmpBuffers, 0, 4);
                                data14 = BitConverter.ToSingle(TmpBuffers, 0);
                                harm.fHarm[1][j] = data14;
                            }
                            logFile.Read(TmpBuffers, 0, 4);
                            data16 = BitConverter.ToSingle(TmpBuffers, 0);
                            harm.fHarm[2] = new float[49];
                            for (int j = 0; j < 49; j++)
                            {
                                logFile.Read(TmpBuffers, 0, 4);
                                data17 = BitConverter.ToSingle(TmpBuffers, 0);
                                harm.fHarm[2][j] = data17;
                            }
                            // The three THD lists and listHarm each gain one entry per harmonic
                            // chunk, which keeps them index-aligned.
                            listTHD1.Add(data10);
                            listTHD2.Add(data13);
                            listTHD3.Add(data16);
                            listHarm.Add(harm);
                        }
                        else if (timeCurrent1 == 0xA1010006)
                        {
                            // Interharmonic payload: three blocks of 50 floats, one block per
                            // phase, with no leading value per phase.
                            Form_pqa2.harmStruct harm;
                            harm.fHarm = new float[3][];
                            float data;
                            data = 0;
                            harm.fHarm[0] = new float[50];
                            for (int i = 0; i < 50; i++)
                            {
                                logFile.Read(TmpBuffers, 0, 4);
                                data = BitConverter.ToSingle(TmpBuffers, 0);
                                harm.fHarm[0][i] = data;
                            }
                            harm.fHarm[1] = new float[50];
                            for (int j = 0; j < 50; j++)
                            {
                                logFile.Read(TmpBuffers, 0, 4);
                                data = BitConverter.ToSingle(TmpBuffers, 0);
                                harm.fHarm[1][j] = data;
                            }
                            harm.fHarm[2] = new float[50];
                            for (int j = 0; j < 50; j++)
                            {
                                logFile.Read(TmpBuffers, 0, 4);
                                data = BitConverter.ToSingle(TmpBuffers, 0);
                                harm.fHarm[2][j] = data;
                            }
                            listInHarm.Add(harm);
                        }
                    }
                    else if ((timeCurrent1 == 0xA2010000) || (timeCurrent1 == 0xA2010001) || (timeCurrent1 == 0xA2010002) || (timeCurrent1 == 0xA2010003) || (timeCurrent1 == 0xA2010004) || (timeCurrent1 == 0xA2010005) || (timeCurrent1 == 0xA2010006))
                    {
                        // The 0xA201 forms have the same skipped first word, followed by a 32-bit
                        // exclude flag; the rest of each payload matches its 0xA101 counterpart.
                        logFile.Read(TmpBuffers, 0, 4);
                        logFile.Read(TmpBuffers, 0, 4);
                        int nExcludeFlag = BitConverter.ToInt32(TmpBuffers, 0);
                        if (timeCurrent1 == 0xA2010000)
                        {
                            if (nExcludeFlag == 1)
                            {
                                // Only frequency records update nExcluded, and only when the flag
                                // is exactly 1. A flagged record is counted even when it is still
                                // added because bCheckedFlag is off.
                                nExcluded++;
                            }
                            logFile.Read(TmpBuffers, 0, 4);
                            data4 = BitConverter.ToSingle(TmpBuffers, 0);
                            // This condition reduces to "bCheckedFlag is off, or the flag is 0".
                            // With the checkbox on, any nonzero flag, not just 1, keeps the value
                            // out of the list.
                            if (!formPqa2.bCheckedFlag || (formPqa2.bCheckedFlag && nExcludeFlag == 0))
                            {
                                listFreq.Add(data4);
                            }
                        }
                        else if (timeCurrent1 == 0xA2010001)
                        {
                            logFile.Read(TmpBuffers, 0, 4);
                            data1 = BitConverter.ToSingle(TmpBuffers, 0);
                            logFile.Read(TmpBuffers, 0, 4);
                            data2 = BitConverter.ToSingle(TmpBuffers, 0);
                            logFile.Read(TmpBuffers, 0, 4);
                            data3 = BitConverter.ToSingle(TmpBuffers, 0);
                            // The same filter is applied to all three phase values at once, so the
                            // three Urms lists stay equal in length.
                            if (!formPqa2.bCheckedFlag || (formPqa2.bCheckedFlag && nExcludeFlag == 0))
                            {
                                listUrms1.Add(data1);
                                listUrms2.Add(data2);
                                listUrms3.Add(data3);
                            }
                        }
                        else if (timeCurrent1 == 0xA2010002)
                        {
                            logFile.Read(TmpBuffers, 0, 4);
                            data4 = BitConverter.ToSingle(TmpBuffers, 0);
                            logFile.Read(TmpBuffers, 0, 4);
                            data5 = BitConverter.ToSingle(TmpBuffers, 0);
                            logFile.Read(TmpBuffers, 0, 4);
                            data6 = BitConverter.ToSingle(TmpBuffers, 0);
                            // The same filter, applied to all three Pst values together.
                            if (!formPqa2.bCheckedFlag || (formPqa2.bCheckedFlag && nExcludeFlag == 0))
                            {
                                listPst1.Add(data4);
                                listPst2.Add(data5);
                                listPst3.Add(data6);
                            }
                        }
                        else if (timeCurrent1 == 0xA2010003)
                        {
                            logFile.Read(TmpBuffers, 0, 4);
                            data7 = BitConverter.ToSingle(TmpBuffers, 0);
                            logFile.Read(TmpBuffers, 0, 4);
                            data8 = BitConverter.ToSingle(TmpBuffers, 0);
                            logFile.Read(TmpBuffers, 0, 4);
                            data9 = BitConverter.ToSingle(TmpBuffers, 0);
                            // The same filter, applied to all three Plt values together.
                            if (!formPqa2.bCheckedFlag || (formPqa2.bCheckedFlag && nExcludeFlag == 0))
                            {
                                listPlt1.Add(data7);
                                listPlt2.Add(data8);
                                listPlt3.Add(data9);
                            }
                        }
                        else if (timeCurrent1 == 0xA2010004)
                        {
                            logFile.Read(TmpBuffers, 0, 4);
                            data36 = BitConverter.ToSingle(TmpBuffers, 0);
                            logFile.Read(TmpBuffers, 0, 4);
                            data37 = BitConverter.ToSingle(TmpBuffers, 0);
                            // The negative and zero values are kept or dropped as a pair, so
                            // listUneg and listUzero stay aligned.
                            if (!formPqa2.bCheckedFlag || (formPqa2.bCheckedFlag && nExcludeFlag == 0))
                            {
                                listUneg.Add(data36);
                                listUzero.Add(data37);
                            }
                        }
                        else if (timeCurrent1 == 0xA2010005)
                        {
                            // Same 600-byte layout as the 0xA1010005 harmonic chunk. The whole
                            // payload is read before the filter decides whether to keep it.
                            Form_pqa2.harmStruct harm;
                            harm.fHarm = new float[3][];
                            logFile.Read(TmpBuffers, 0, 4);
                            data10 = BitConverter.ToSingle(TmpBuffers, 0);
                            harm.fHarm[0] = new float[49];
                            for (int i = 0; i < 49; i++)
                            {
                                logFile.Read(TmpBuffers, 0, 4);
                                data11 = BitConverter.ToSingle(TmpBuffers, 0);
                                harm.fHarm[0][i] = data11;
                            }
                            logFile.Read(TmpBuffers, 0, 4);
                            data13 = BitConverter.ToSingle(TmpBuffers, 0);
                            harm.fHarm[1] = new float[49];
                            for (int j = 0; j < 49; j++)
                            {
                                logFile.Read(TmpBuffers, 0, 4);
                                data14 = BitConverter.ToSingle(TmpBuffers, 0);
                                harm.fHarm[1][j] = data14;
                            }
                            logFile.Read(TmpBuffers, 0, 4);
                            data16 = BitConverter.ToSingle(TmpBuffers, 0);
                            harm.fHarm[2] = new float[49];
                            for (int j = 0; j < 49; j++)
                            {
                                logFile.Read(TmpBuffers, 0, 4);
                                data17 = BitConverter.ToSingle(TmpBuffers, 0);
                                harm.fHarm[2][j] = data17;
                            }
                            // THD values and the harmonic arrays are kept or dropped together,
                            // preserving the index alignment between listTHDn and listHarm.
                            if (!formPqa2.bCheckedFlag || (formPqa2.bCheckedFlag && nExcludeFlag == 0))
                            {
                                listTHD1.Add(data10);
                                listTHD2.Add(data13);
                                listTHD3.Add(data16);
                                listHarm.Add(harm);
                            }
                        }
                        else if (timeCurrent1 == 0xA2010006)
                        {
                            // Same three blocks of 50 floats as the 0xA1010006 interharmonic
                            // chunk; only the exclude filter is added.
                            Form_pqa2.harmStruct harm;
                            harm.fHarm = new float[3][];
                            harm.fHarm[0] = new float[50];
                            for (int i = 0; i < 50; i++)
                            {
                                logFile.Read(TmpBuffers, 0, 4);
                                data21 = BitConverter.ToSingle(TmpBuffers, 0);
                                harm.fHarm[0][i] = data21;
                            }
                            harm.fHarm[1] = new float[50];
                            for (int j = 0; j < 50; j++)
                            {
                                logFile.Read(TmpBuffers, 0, 4);
                                data22 = BitConverter.ToSingle(TmpBuffers, 0);
                                harm.fHarm[1][j] = data22;
                            }
                            harm.fHarm[2] = new float[50];
                            for (int j = 0; j < 50; j++)
                            {
                                logFile.Read(TmpBuffers, 0, 4);
                                data42 = BitConverter.ToSingle(TmpBuffers, 0);
                                harm.fHarm[2][j] = data42;
                            }
                            // An excluded interharmonic record leaves no trace: it is not counted
                            // and not stored.
                            if (!formPqa2.bCheckedFlag || (formPqa2.bCheckedFlag && nExcludeFlag == 0))
                            {
                                listInHarm.Add(harm);
                            }
                        }
                    }
                }
            }
        }
    }
}
