/*
 * Loads an Inrush.pqa2 file from a folder and shows its events three ways: as a grid, as RMS trend
 * charts and as waveform captures. Form_inrushFolder_Load walks a chain of chunk headers in the
 * file. From them it fills the nominal frequency, the channel-presence flags, the per-channel
 * scale factors, a list of EventTrend records and a list of EventWave captures, and every later
 * method reads this shared state. After loading, DrawList fills the List tab. Changing tabs moves
 * one LightningChart onto the Trend or Wave panel and redraws it through DrawEventTrend or
 * EventWaveChoose. The navigation buttons, the public zoom and pan methods and the mouse-move
 * readout all act on whichever series set was drawn last.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.SeriesXY;
using Arction.WinForms.Charting.Annotations;
using data_struct;

namespace PQA
{
    public class Form_inrushFolder : Form
    {
        /// <summary>
        /// Leaves strFolderPath empty and skips the Language setup the other constructor does.
        /// </summary>
        public Form_inrushFolder()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The path is stored before InitializeComponent and is read later by
        /// Form_inrushFolder_Load to find Inrush.pqa2. Language.CreateFormInfo is called only when
        /// Language.bExistEnXml is false; in the opposite case, Load calls Language.RefreshLanguage
        /// instead.
        /// </summary>
        public Form_inrushFolder(string folderPath)
        {
            strFolderPath = folderPath;
            InitializeComponent();
            if (!Language.bExistEnXml)
            {
                Language.CreateFormInfo(this);
            }
          
        }
        /// <summary>
        /// Created in Form_inrushFolder_Load rather than in InitializeComponent. It is moved
        /// between panelEx12 (Trend) and panelEx14 (Wave) by setting Parent, and the mouse-move
        /// handler checks that Parent to choose how it reads the cursor.
        /// </summary>
        LightningChartUltimate lightningChartUltimate1;
        /// <summary>
        /// Bound in Load to Form_main.progressForm.SetProgressValue and run through this.Invoke, so
        /// the progress update runs on this form's UI thread.
        /// </summary>
        private funHandle myHandle;
        private delegate void funHandle(int nValue);

        /// <summary>
        /// One record from an events chunk. Rows 2*i of rms and rms2 hold the voltage samples of
        /// phase i, and rows 2*i+1 hold its current samples. rms_nEveryCHl and rms2_nEveryCHl give
        /// the number of samples in each row. rms2 stays null when rms_len2 is 0.
        /// </summary>
        public struct EventTrend
        {
            /// <summary>
            /// Phase code as written in the file; DrawList shows 0 to 3 as L1, L2, L3 and N, and
            /// any other value as an empty cell.
            /// </summary>
            public int phase;
            public data_struct.EVENT_TYPE type;
            public bool isEnd;
            public float level;
            /// <summary>
            /// Both times are stored as formatted strings ("yyyy/MM/dd HH:mm:ss.fff") after the
            /// time-zone shift, and DrawList parses them back to compute the duration.
            /// </summary>
            public string startTime;
            public string endTime;
            /// <summary>
            /// Byte lengths taken from the file. Each record in them is 12 bytes: an 8-byte
            /// millisecond timestamp followed by a 4-byte float.
            /// </summary>
            public int rms_len;
            public int rms_nEveryCHl;
            public EventRms[,] rms;
            public int rms_len2;
            public int rms2_nEveryCHl;
            public EventRms[,] rms2;
        }
        /// <summary>
        /// One trend sample: its shifted timestamp and the raw float value read from the file.
        /// </summary>
        public struct EventRms
        {
            public DateTime dt;
            public float value;
        }
        /// <summary>
        /// One waveform capture. wave always has four entries, indexed like bChlExit; entries for
        /// absent channels keep null arrays.
        /// </summary>
        public struct EventWave
        {
            public DateTime time;
            public chlWave[] wave;
        }
        /// <summary>
        /// Raw 16-bit samples for one channel. EventWaveChoose scales them by chlFactorU and
        /// chlFactorI before plotting.
        /// </summary>
        public struct chlWave
        {
            public short[] waveU;
            public short[] waveI;
        }

        //PQA2
        public enum Pqa2DBType : uint
        {
            /// <summary>
            /// Chunk type codes matched against the type field of each chunk header in
            /// Form_inrushFolder_Load; chunks with any other code are skipped.
            /// </summary>
            A2_PT_SYSTEM = 0xA2000010,
            A2_PT_CHANNEL_FACTOR = 0xA2000011,
            A2_PT_EVENTS_SYS = 0xA2010083,
            A2_PT_EVENTS_WAVE = 0xA200002A,
        }
        /// <summary>
        /// Set from the system chunk. While it stays 0, both drawing methods fall back to a
        /// sampling rate of 1.0.
        /// </summary>
        private float fFnom = 0;
        //基本变量	
        private List<EventTrend> listEventTrend = new List<EventTrend>();
        /// <summary>
        /// Filled in file order. nIndexEventWave indexes into it, and buttonX3 and buttonX4 keep
        /// that index inside 0..Count-1.
        /// </summary>
        private List<EventWave> listEventWave = new List<EventWave>();

        /// <summary>
        /// Pixel point at the centre of the X range and the first Y range, recomputed after each
        /// draw and used as the anchor by the four zoom methods.
        /// </summary>
        private PointInt pCenter;	//center position of chart
        /// <summary>
        /// Index of the event shown on the Trend tab. It starts at 0 and is kept in range by
        /// buttonPrevious and buttonNext.
        /// </summary>
        private int nIndexEvent;
        private int nIndexEventWave;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Indexes 0 to 2 are phases L1 to L3 and index 3 is N, matching the phase labels used in
        /// the drawing code. These flags are set only from the Join line of the system chunk, so
        /// that chunk must come before any event or wave chunk for those chunks to be sized
        /// correctly.
        /// </summary>
        private bool[] bChlExit = new bool[4];		//all channel
        /// <summary>
        /// Filled from the channel-factor chunk in file order: four voltage factors, then four
        /// current factors, then four energy factors.
        /// </summary>
        private float[] chlFactorU = new float[4];
        private float[] chlFactorI = new float[4];
        private float[] chlFactorEnergy = new float[4];
        private string strFolderPath = "";

        /// <summary>
        /// Raised at the end of Load, and only when at least one event was read.
        /// </summary>
        public delegate void UpdateMain();
        public event UpdateMain updateMain;
        /// <summary>
        /// Builds the chart, parses the file, then sets up the List tab and the navigation buttons.
        /// Parsing runs synchronously inside the Load event.
        /// </summary>
        private void Form_inrushFolder_Load(object sender, EventArgs e)
        {
            if (Language.bExistEnXml)
            {
                Language.RefreshLanguage(this);
            }
            // The background uses a linear gradient between two fixed colours; the fixed margins
            // and AutoAdjustMargins = false keep the plot area from moving when axes change.
            lightningChartUltimate1 = new LightningChartUltimate();
            lightningChartUltimate1.Dock = DockStyle.Fill;
            lightningChartUltimate1.Title.Text = "";
            lightningChartUltimate1.Background = new Arction.WinForms.Charting.Fill() { Color = Color.FromArgb(234, 234, 234), GradientColor = Color.FromArgb(243, 234, 163), GradientFill = GradientFill.Linear };
            lightningChartUltimate1.ViewXY.GraphBackground = new Arction.WinForms.Charting.Fill() { Color = Color.FromArgb(234, 234, 234), GradientFill = GradientFill.Solid };
            lightningChartUltimate1.RenderOptions.FontsQuality = FontsRenderingQuality.High;
            lightningChartUltimate1.ViewXY.Margins = new Padding(80, 35, 30, 45);
            lightningChartUltimate1.ViewXY.AxisLayout.AutoAdjustMargins = false;
            lightningChartUltimate1.ViewXY.AxisLayout.YAxisAutoPlacement = YAxisAutoPlacement.AllLeft;
            lightningChartUltimate1.ViewXY.AxisLayout.XAxisAutoPlacement = XAxisAutoPlacement.AllBottom;
            lightningChartUltimate1.ViewXY.LegendBoxes[0].Visible = true;
            lightningChartUltimate1.ViewXY.LegendBoxes[0].Position = LegendBoxPositionXY.LeftBottom;
            lightningChartUltimate1.ViewXY.LegendBoxes[0].Offset.SetValues(0, -5);
            lightningChartUltimate1.ViewXY.LegendBoxes[0].Fill = new Arction.WinForms.Charting.Fill() { Color = Color.White, Style = RectFillStyle.ColorOnly, GradientFill = GradientFill.Solid };
            lightningChartUltimate1.ViewXY.LegendBoxes[0].SeriesTitleColor = Color.Black;
            lightningChartUltimate1.ViewXY.LegendBoxes[0].CheckBoxColor = Color.Black;
            lightningChartUltimate1.ViewXY.LegendBoxes[0].CheckMarkColor = Color.DarkBlue;
            lightningChartUltimate1.ViewXY.LegendBoxes[0].MouseHighlight = MouseOverHighlight.None;
            lightningChartUltimate1.ViewXY.LegendBoxes[0].HighlightSeriesOnTitle = false;
            // All mouse buttons and the wheel are turned off, so the chart zooms only through the
            // toolbar methods and pans only after MoveLine.
            lightningChartUltimate1.ViewXY.ZoomPanOptions.LeftMouseButtonAction = MouseButtonAction.None;
            lightningChartUltimate1.ViewXY.ZoomPanOptions.MiddleMouseButtonAction = MouseButtonAction.None;
            lightningChartUltimate1.ViewXY.ZoomPanOptions.RightMouseButtonAction = MouseButtonAction.None;
            lightningChartUltimate1.ViewXY.ZoomPanOptions.MouseWheelZooming = MouseWheelZooming.Off;
            // Keeps axis zooming enabled so the ZoomByFactor calls in the toolbar methods have an
            // effect on the axes.
            lightningChartUltimate1.ViewXY.YAxes[0].ZoomingEnabled = true;
            lightningChartUltimate1.ViewXY.XAxes[0].ZoomingEnabled = true;

            //HihlightPoints
            AnnotationXY highlightPoint = new AnnotationXY(lightningChartUltimate1.ViewXY, lightningChartUltimate1.ViewXY.XAxes[0], lightningChartUltimate1.ViewXY.YAxes[0]);
            // Annotation 0 is the hover box for the upper (voltage) axis. With relative
            // coordinates and an offset of (0, 40), the box sits 40 pixels away from the point it
            // targets.
            highlightPoint.LocationCoordinateSystem = CoordinateSystem.RelativeCoordinatesToTarget;
            highlightPoint.Style = AnnotationStyle.Rectangle;
            highlightPoint.BorderLineStyle.Color = Color.DarkGray;
            highlightPoint.BorderLineStyle.Width = 1;
            highlightPoint.BorderVisible = false;
            highlightPoint.MouseInteraction = false;
            highlightPoint.Visible = true;
            highlightPoint.LocationRelativeOffset = new PointFloatXY(0, 40);
            highlightPoint.Fill.Color = Color.White;
            highlightPoint.Fill.GradientColor = lightningChartUltimate1.ViewXY.GraphBackground.Color;
            // ClipInsideGraph is false and KeepVisible is true, so the box can stay shown when the
            // hovered point is near the edge of the graph.
            highlightPoint.ClipInsideGraph = false;
            highlightPoint.RenderBehindAxes = true;
            highlightPoint.KeepVisible = true;
            lightningChartUltimate1.ViewXY.Annotations.Add(highlightPoint);
            // The handler reads SampleDataSeries[0] first, so it returns at once until a trend or
            // wave has been drawn.
            lightningChartUltimate1.MouseMove += lightningChartUltimate1_MouseMove;
            //power quality meter init
            myHandle = new funHandle(Form_main.progressForm.SetProgressValue);
            {
                // The file name is fixed; only the folder comes from the constructor. The finally
                // block below disposes the stream whether parsing ends normally or by an
                // exception.
                FileStream file = new FileStream(strFolderPath + "\\Inrush.pqa2", FileMode.Open, FileAccess.Read);
                try
                {
                    uint type, mark, chunklen;
                    byte[] bytes = new byte[4];
                    // The first chunk header is read at offset 0x0018. Each header is three
                    // little-endian uint32 values: the offset of the next chunk, the chunk type
                    // and the payload length.
                    uint pos = 0x0018;
                    long FileLen = file.Length;
                    // cnt becomes the number of trend rows per event (voltage and current for each
                    // phase L1–L3 present). It stays 0 until a Join line has been parsed.
                    int cnt = 0;
                    byte[] bPos = new byte[8];
                    // The walk ends on the 0xFFFFFFFF end marker, on an offset at or past the end
                    // of the file, or when a header read returns no bytes.
                    while (pos != 0xFFFFFFFF && pos < FileLen)
                    {
                        // dt is reset to the Unix epoch on every pass. The wave case adds its
                        // offset to this fresh value, while the event case resets it itself before
                        // each later timestamp.
                        DateTime dt = new DateTime(1970, 1, 1);
                        file.Seek(pos, SeekOrigin.Begin);
                        int count0 = file.Read(bytes, 0, 4);
                        if (count0 == 0)
                        {
                            break;
                        }

                        // pos is replaced by the next chunk's offset before the payload is read.
                        // Because of this, a case can stop anywhere in its payload, and the next
                        // pass still seeks straight to the following chunk.
                        pos = System.BitConverter.ToUInt32(bytes, 0);
                        count0 = file.Read(bytes, 0, 4);
                        if (count0 == 0)
                        {
                            break;
                        }

                        type = System.BitConverter.ToUInt32(bytes, 0);
                        count0 = file.Read(bytes, 0, 4);
                        if (count0 == 0)
                        {
                            break;
                        }

                        chunklen = System.BitConverter.ToUInt32(bytes, 0);
                        //system info
                        switch (type)
                        {
                            case (uint)Pqa2DBType.A2_PT_SYSTEM:
                                // A payload longer than the rest of the file is skipped. The break
                                // only leaves the switch, so the loop moves on to the next offset.
                                if (chunklen > FileLen - file.Position)
                                {
                                    break;
                                }
                                byte[] sysInfo = new byte[chunklen];
                                file.Read(sysInfo, 0, (int)chunklen);
                                // The payload is decoded as text in the system's default code page
                                // and split into lines on '\n'.
                                string[] sInfo = System.Text.Encoding.Default.GetString(sysInfo).Split('\n');
                                for (int i = 0; i < sInfo.Length; i++)
                                {
                                    if (sInfo[i].Contains(@"Fnom"))
                                    {
                                        // Takes the text from index 6 to the end and trims any 'H'
                                        // and 'z' characters from both ends. For example, a line
                                        // whose text from index 6 on is "50Hz" gives fFnom = 50.
                                        string sFnom = sInfo[i].Substring(6, sInfo[i].Length - 6);
                                        fFnom = System.Convert.ToSingle(sFnom.Trim('H', 'z'));
                                    }
                                    else if (sInfo[i].Contains("Join"))
                                    {
                                        // Takes the text from index 6 up to the first '_' and
                                        // reads it as an integer join code.
                                        string s = sInfo[i].Substring(6, sInfo[i].IndexOf('_') - 6);
                                        int join = System.Convert.ToInt32(s);
                                        // Join codes 1, 7 and 9 mark all four channels; 2, 4, 8
                                        // and 10 mark L1 to L3; 3 marks L1 and N; 5 marks L1, L2
                                        // and N; 6 marks L1 only. Any other code marks nothing.
                                        // Flags are only ever set to true, never cleared.
                                        switch (join)
                                        {
                                            case 1:
                                            case 7:
                                            case 9:
                                                bChlExit[0]
                                                = bChlExit[1]
                                                = bChlExit[2]
                                                = bChlExit[3]
                                                = true;
                                                break;
                                            case 2:
                                            case 4:
                                            case 8:
                                            case 10:
                                                bChlExit[0]
                                                = bChlExit[1]
                                                = bChlExit[2]
                                                = true;
                                                break;
                                            case 3:
                                                bChlExit[0]
                                                = bChlExit[3]
                                                = true;
                                                break;
                                            case 5:
                                                bChlExit[0]
                                                = bChlExit[1]
                                                = bChlExit[3]
                                                = true;
                                                break;
                                            case 6:
                                                bChlExit[0] = true;
                                                break;
                                        }
                                        // Only L1 to L3 are counted, and the result is doubled for
                                        // the voltage and current rows. For example, join code 5
                                        // (L1, L2, N) gives cnt = 2 * 2 = 4; N is present but has
                                        // no trend rows.
                                        if (bChlExit[0]) cnt++;
                                        if (bChlExit[1]) cnt++;
                                        if (bChlExit[2]) cnt++;
                                        cnt = cnt * 2;
                                    }
                                }
                                break;
                            case (uint)Pqa2DBType.A2_PT_CHANNEL_FACTOR:
                                for (int i = 0; i < 4; i++)
                                {
                                    file.Read(bytes, 0, 4);
                                    chlFactorU[i] = System.BitConverter.ToSingle(bytes, 0);
                                }
                                for (int i = 0; i < 4; i++)
                                {
                                    file.Read(bytes, 0, 4);
                                    chlFactorI[i] = System.BitConverter.ToSingle(bytes, 0);
                                }
                                for (int i = 0; i < 4; i++)
                                {
                                    file.Read(bytes, 0, 4);
                                    chlFactorEnergy[i] = System.BitConverter.ToSingle(bytes, 0);
                                }
                                break;
                            //events info
                            case (uint)Pqa2DBType.A2_PT_EVENTS_SYS:
                                // Any exception while reading an event shows its message, drops
                                // that event and moves on to the next chunk.
                                try
                                {
                                    EventTrend item_evt = new EventTrend();
                                    //phase 相为0,1,2 为A,B,C 3为N相，全相为255
                                    file.Read(bytes, 0, 4);//phase
                                    // Fields are read in a fixed order: phase, type, end flag and
                                    // level (4 bytes each), then the start and end times (8 bytes
                                    // each), then the two RMS arrays.
                                    item_evt.phase = System.BitConverter.ToInt32(bytes, 0);
                                    //type
                                    file.Read(bytes, 0, 4);//type
                                    item_evt.type = (EVENT_TYPE)System.BitConverter.ToInt32(bytes, 0);//type
                                    //end flag
                                    file.Read(bytes, 0, 4);//isEnd
                                    int flag = System.BitConverter.ToInt32(bytes, 0);
                                    // Any nonzero int counts as ended; only ended events get an
                                    // end time and duration in DrawList.
                                    item_evt.isEnd = Convert.ToBoolean(flag);
                                    //level
                                    file.Read(bytes, 0, 4);
                                    item_evt.level = System.BitConverter.ToSingle(bytes, 0);
                                    //start time
                                    file.Read(bPos, 0, 8);
                                    long l = System.BitConverter.ToInt64(bPos, 0);
                                    // Timestamps are milliseconds since 1970-01-01. When
                                    // Form_main.bSetTimezone is false, ToLocalTime converts the
                                    // value as UTC to local time. Otherwise Form_main.dTimeZone
                                    // hours are added as a fixed offset.
                                    dt = dt.AddMilliseconds(l);
                                    if (!Form_main.bSetTimezone)
                                    {
                                        dt = dt.ToLocalTime();
                                    }
                                    else
                                    {
                                        dt = dt.AddHours(Form_main.dTimeZone);
                                    }
                                    item_evt.startTime = dt.ToString("yyyy/MM/dd HH:mm:ss.fff");
                                    //end time
                                    file.Read(bPos, 0, 8);
                                    l = System.BitConverter.ToInt64(bPos, 0);
                                    dt = new DateTime(1970, 1, 1);
                                    dt = dt.AddMilliseconds(l);
                                    if (!Form_main.bSetTimezone)
                                    {
                                        dt = dt.ToLocalTime();
                                    }
                                    else
                                    {
                                        dt = dt.AddHours(Form_main.dTimeZone);
                                    }
                                    item_evt.endTime = dt.ToString("yyyy/MM/dd HH:mm:ss.fff");
                                    //rms array
                                    file.Read(bytes, 0, 4);//rms array
                                    item_evt.rms_len = System.BitConverter.ToInt32(bytes, 0);
                                    // A negative length, or one past the end of the file, leaves
                                    // the switch before listEventTrend.Add, so the event is
                                    // dropped.
                                    if (item_evt.rms_len < 0 || item_evt.rms_len > FileLen - file.Position)
                                    {
                                        break;
                                    }
                                    // Each record is 12 bytes, and the records are split evenly
                                    // over the cnt rows. For example, rms_len = 7200 gives 600
                                    // records; with cnt = 6 each row gets 100 samples.
                                    int nHigh = item_evt.rms_len / 12;
                                    item_evt.rms_nEveryCHl = nHigh / cnt;
                                    // Integer division drops any leftover records. Because pos has
                                    // already been taken from the header, the leftover bytes are
                                    // never read.
                                    item_evt.rms = new EventRms[cnt, item_evt.rms_nEveryCHl];
                                    // For each phase present, all of its voltage samples are read
                                    // first and then all of its current samples. Absent phases
                                    // take no rows and no bytes. The row index 2*i assumes the
                                    // present phases begin at L1.
                                    for (int i = 0; i < 3; i++)
                                    {
                                        if (bChlExit[i])
                                        {
                                            //U
                                            for (int k = 0; k < item_evt.rms_nEveryCHl; k++)
                                            {
                                                file.Read(bPos, 0, 8);
                                                l = System.BitConverter.ToInt64(bPos, 0);
                                                dt = new DateTime(1970, 1, 1);
                                                dt = dt.AddMilliseconds(l);
                                                if (!Form_main.bSetTimezone)
                                                {
                                                    dt = dt.ToLocalTime();
                                                }
                                                else
                                                {
                                                    dt = dt.AddHours(Form_main.dTimeZone);
                                                }
                                                // Row 2*i holds voltage; the same timestamp
                                                // conversion as above is applied to every sample.
                                                item_evt.rms[2 * i, k].dt = dt;
                                                file.Read(bytes, 0, 4);
                                                item_evt.rms[2 * i, k].value = System.BitConverter.ToSingle(bytes, 0);
                                            }
                                            //I
                                            for (int k = 0; k < item_evt.rms_nEveryCHl; k++)
                                            {
                                                file.Read(bPos, 0, 8);
                                                l = System.BitConverter.ToInt64(bPos, 0);
                                                dt = new DateTime(1970, 1, 1);
                                                dt = dt.AddMilliseconds(l);
                                                if (!Form_main.bSetTimezone)
                                                {
                                                    dt = dt.ToLocalTime();
                                                }
                                                else
                                                {
                                                    dt = dt.AddHours(Form_main.dTimeZone);
                                                }
                                                // Row 2*i+1 holds the current samples of the same
                                                // phase.
                                                item_evt.rms[2 * i + 1, k].dt = dt;
                                                file.Read(bytes, 0, 4);
                                                item_evt.rms[2 * i + 1, k].value = System.BitConverter.ToSingle(bytes, 0);
                                            }
                                        }
                                    }
                                    //rms2 array
                                    file.Read(bytes, 0, 4);//rms array
                                    // Second part of the trend. It uses the same layout and checks
                                    // as the first part but may be absent.
                                    item_evt.rms_len2 = System.BitConverter.ToInt32(bytes, 0);
                                    if (item_evt.rms_len2 < 0 || item_evt.rms_len2 > FileLen - file.Position)
                                    {
                                        break;
                                    }
                                    // With a zero length, rms2 stays null and rms2_nEveryCHl stays
                                    // 0. EventChoose and the navigation buttons then keep Part2
                                    // disabled, so DrawEventTrend(2) is never reached for this
                                    // event.
                                    if (item_evt.rms_len2 != 0)
                                    {
                                        nHigh = item_evt.rms_len2 / 12;
                                        item_evt.rms2_nEveryCHl = nHigh / cnt;
                                        item_evt.rms2 = new EventRms[cnt, item_evt.rms2_nEveryCHl];
                                        for (int i = 0; i < 3; i++)
                                        {
                                            if (bChlExit[i])
                                            {
                                                //U
                                                for (int k = 0; k < item_evt.rms2_nEveryCHl; k++)
                                                {
                                                    file.Read(bPos, 0, 8);
                                                    l = System.BitConverter.ToInt64(bPos, 0);
                                                    dt = new DateTime(1970, 1, 1);
                                                    dt = dt.AddMilliseconds(l);
                                                    if (!Form_main.bSetTimezone)
                                                    {
                                                        dt = dt.ToLocalTime();
                                                    }
                                                    else
                                                    {
                                                        dt = dt.AddHours(Form_main.dTimeZone);
                                                    }
                                                    item_evt.rms2[2 * i, k].dt = dt;
                                                    file.Read(bytes, 0, 4);
                                                    item_evt.rms2[2 * i, k].value = System.BitConverter.ToSingle(bytes, 0);
                                                }
                                                //I
                                                for (int k = 0; k < item_evt.rms2_nEveryCHl; k++)
                                                {
                                                    file.Read(bPos, 0, 8);
                                                    l = System.BitConverter.ToInt64(bPos, 0);
                                                    dt = new DateTime(1970, 1, 1);
                                                    dt = dt.AddMilliseconds(l);
                                                    if (!Form_main.bSetTimezone)
                                                    {
                                                        dt = dt.ToLocalTime();
                                                    }
                                                    else
                                                    {
                                                        dt = dt.AddHours(Form_main.dTimeZone);
                                                    }
                                                    item_evt.rms2[2 * i + 1, k].dt = dt;
                                                    file.Read(bytes, 0, 4);
                                                    item_evt.rms2[2 * i + 1, k].value = System.BitConverter.ToSingle(bytes, 0);
                                                }
                                            }
                                        }
                                    }
                                    // Reached only when both length checks passed, so every stored
                                    // event has a full first part.
                                    listEventTrend.Add(item_evt);
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message);
                                    break;
                                }
                                break;
                            case (uint)Pqa2DBType.A2_PT_EVENTS_WAVE:
                                // The payload must at least hold the 8-byte timestamp and must fit
                                // in the rest of the file.
                                if (chunklen < 8 || chunklen > FileLen - file.Position)
                                {
                                    break;
                                }
                                EventWave item_wave = new EventWave();
                                file.Read(bPos, 0, 8);
                                // Unlike the event chunk, this timestamp is a double count of
                                // milliseconds since the epoch. It is added to the dt value reset
                                // at the top of the loop.
                                double d = System.BitConverter.ToDouble(bPos, 0);
                                dt = dt.AddMilliseconds(d);
                                if (!Form_main.bSetTimezone)
                                {
                                    dt = dt.ToLocalTime();
                                }
                                else
                                {
                                    dt = dt.AddHours(Form_main.dTimeZone);
                                }
                                item_wave.time = dt;
                                // This count includes N (index 3), unlike cnt above.
                                int count = 0;
                                for (int i = 0; i < 4; i++)
                                {
                                    if (bChlExit[i]) count++;
                                }
                                // With no channel flags set yet, the capture is skipped.
                                if (count == 0)
                                {
                                    break;
                                }
                                int nCntOneChl = ((int)chunklen - 8) / count / 2 / 2;
                                item_wave.wave = new chlWave[4];
                                for (int i = 0; i < 4; i++)
                                {
                                    if (bChlExit[i])
                                    {
                                        item_wave.wave[i].waveU = new short[nCntOneChl];
                                        item_wave.wave[i].waveI = new short[nCntOneChl];
                                        byte[] dt_bytes = new byte[2];
                                        for (int k = 0; k < nCntOneChl; k++)
                                        {
                                            file.Read(dt_bytes, 0, 2);
                                            item_wave.wave[i].waveU[k] = System.BitConverter.ToInt16(dt_bytes, 0);
                                        }
                                        for (int k = 0; k < nCntOneChl; k++)
                                        {
                                            file.Read(dt_bytes, 0, 2);
                                            item_wave.wave[i].waveI[k] = System.BitConverter.ToInt16(dt_bytes, 0);
                                        }
                                    }
                                }
                                listEventWave.Add(item_wave);
                                break;
                        }

                    }
                }
                finally
                {
                    if (file != null)
                    {
                        file.Dispose();
                    }
                }
            }
            // Reports completion (100) to the shared progress form once the file has been walked.
            this.Invoke(myHandle, new object[] { 100 });
            // With no events, the whole tab control is hidden and Load returns before DrawList and
            // updateMain.
            if (listEventTrend.Count == 0)
            {
                this.superTabControl2.Visible = false;
                MessageBox.Show("No valid data!");
                return;
            }
            if (listEventTrend.Count > 0)
            {
                // nIndexEvent starts at 0, so Previous starts disabled, and Next is enabled only
                // when there is a second event.
                DrawList(); buttonPrevious.Enabled = false;
                if (listEventTrend.Count > 1)
                {
                    buttonNext.Enabled = true;
                }
                else
                {
                    buttonNext.Enabled = false;
                }
                // buttonX4 and buttonX3 are the previous and next buttons of the Wave tab. The
                // Wave tab is hidden when the file held no captures.
                if (listEventWave.Count > 0)
                {
                    buttonX4.Enabled = false;
                    if (listEventWave.Count > 1)
                    {
                        buttonX3.Enabled = true;
                    }
                    else
                    {
                        buttonX3.Enabled = false;
                    }
                }
                else
                {
                    superTabItem_EventWave.Visible = false;
                }              
            }
            updateMain?.Invoke();
        }

        /// <summary>
        /// Hover readout: finds the series sample nearest the cursor and shows its time and
        /// value in an annotation near that point.
        /// </summary>
        void lightningChartUltimate1_MouseMove(object sender, MouseEventArgs e)
        {
            // PointCount of series 0 is checked first, which also needs at least one series to
            // exist, so nothing happens before the first draw.
            if (lightningChartUltimate1.ViewXY.SampleDataSeries[0].PointCount == 0)
            {
                return;
            }
            double[] stackValues = new double[8];
            double stackPosition = 0;
            double axisValue;
            int sampleIndex;
            double stackV = stackValues[0];
            int match = 0;
            var majorTicks = lightningChartUltimate1.ViewXY.YAxes[0].GetMajorTicks();
            double height = lightningChartUltimate1.Height;
            // axisValue is the cursor's Y position converted to a data value on the upper axis.
            lightningChartUltimate1.ViewXY.YAxes[0].CoordToValue(e.Y, out axisValue);
            int nIndex = 0;
            // On the Trend and Wave panels there are two stacked Y axes. A cursor below half the
            // chart height is read against axis 1 (current) instead of axis 0 (voltage).
            if (lightningChartUltimate1.Parent == panelEx12 || lightningChartUltimate1.Parent == panelEx14)
            {
                if (e.Y > height / 2)
                {
                    lightningChartUltimate1.ViewXY.YAxes[1].CoordToValue(e.Y, out axisValue);
                    majorTicks = lightningChartUltimate1.ViewXY.YAxes[1].GetMajorTicks();
                    nIndex = 1;
                }
            }
            for (int index = 0; index < lightningChartUltimate1.ViewXY.SampleDataSeries.Count; index++)
            {
                if (nIndex == 1 && index % 2 == 0) continue;
                if (nIndex == 0 && index % 2 == 1) continue;
                lightningChartUltimate1.ViewXY.SampleDataSeries[index].SolveNearestSampleByCoord(e.X, e.Y, out stackPosition, out stackValues[index], out sampleIndex);
                // Keeps the series whose nearest sample is closest in value to the cursor. Because
                // the test uses <=, a tie goes to the later index.
                if (Math.Abs(stackValues[index] - axisValue) <= Math.Abs(stackV - axisValue))
                {
                    stackV = stackValues[index];
                    match = index;
                }

            }
            double diff = 0;
            // diff is the spacing between major ticks. It stays 0 when there are two or fewer
            // ticks, and then the box hides unless the match is exact.
            if (majorTicks.Length > 2)
            {
                diff = majorTicks[1] - majorTicks[0];
            }
            // The box hides when the best match is more than a fifth of a tick step from the
            // cursor. For example, with ticks at 0, 50 and 100 the tolerance is 10.
            if (Math.Abs(stackV - axisValue) > diff / 5)
            {
                lightningChartUltimate1.ViewXY.Annotations[0].Visible = false;
                if (lightningChartUltimate1.ViewXY.Annotations.Count > 1)
                {
                    lightningChartUltimate1.ViewXY.Annotations[1].Visible = false;
                }

                return;
            }
            AnnotationXY ann;
            // Annotation 0 serves the upper axis and annotation 1 the lower axis; only one of them
            // is shown at a time.
            if (nIndex == 0)
            {
                lightningChartUltimate1.ViewXY.Annotations[0].Visible = true;
                if (lightningChartUltimate1.ViewXY.Annotations.Count > 1)
                {
                    lightningChartUltimate1.ViewXY.Annotations[1].Visible = false;
                }
                ann = lightningChartUltimate1.ViewXY.Annotations[0];
            }
            else
            {
                lightningChartUltimate1.ViewXY.Annotations[0].Visible = false;
                lightningChartUltimate1.ViewXY.Annotations[1].Visible = true;
                ann = lightningChartUltimate1.ViewXY.Annotations[1];
            }
            lightningChartUltimate1.BeginUpdate();
            // The box takes the Y axis of the matched series, so its target value is placed on the
            // right stacked segment.
            ann.AssignYAxisIndex = lightningChartUltimate1.ViewXY.SampleDataSeries[match].AssignYAxisIndex;
            ann.LocationRelativeOffset = new PointFloatXY(0, 40);
            ann.TargetAxisValues.X = stackPosition;
            ann.TargetAxisValues.Y = stackV;
            // On the Trend and Wave panels the time text includes milliseconds; on any other
            // parent it is shown to the second.
            if (lightningChartUltimate1.Parent == panelEx12 || lightningChartUltimate1.Parent == panelEx14)
            {
                ann.Text = lightningChartUltimate1.ViewXY.XAxes[0].AxisValueToDateTime(stackPosition).ToString("yyyy/MM/dd HH:mm:ss:fff") + " " + stackV.ToString("0.000");
            }
            else
            {
                ann.Text = lightningChartUltimate1.ViewXY.XAxes[0].AxisValueToDateTime(stackPosition).ToString("yyyy/MM/dd HH:mm:ss") + " " + stackV.ToString("0.000");
            }

            ann.Visible = true;
            lightningChartUltimate1.EndUpdate();
        }
        #region Func for graph display
        /// <summary>
        /// Adds six unsortable columns, then one row per event in list order. Cell indexes 0 to 5
        /// follow the column order set here. It is called once from Load; a second call would add
        /// the columns again.
        /// </summary>
        void DrawList()
        {
            //Header
            DevComponents.DotNetBar.SuperGrid.GridColumn column;

            column = new DevComponents.DotNetBar.SuperGrid.GridColumn();//设置列名
            column.Name = "Type";
            column.HeaderText = "Type";
            column.ColumnSortMode = DevComponents.DotNetBar.SuperGrid.ColumnSortMode.None;
            this.superGridControl1.PrimaryGrid.Columns.Add(column);

            column = new DevComponents.DotNetBar.SuperGrid.GridColumn();//设置列名
            column.Name = "Phase";
            column.HeaderText = "Phase";
            column.ColumnSortMode = DevComponents.DotNetBar.SuperGrid.ColumnSortMode.None;
            this.superGridControl1.PrimaryGrid.Columns.Add(column);

            column = new DevComponents.DotNetBar.SuperGrid.GridColumn();//设置列名
            column.Name = "Start_time";
            column.HeaderText = "Start time";
            column.ColumnSortMode = DevComponents.DotNetBar.SuperGrid.ColumnSortMode.None;
            this.superGridControl1.PrimaryGrid.Columns.Add(column);

            column = new DevComponents.DotNetBar.SuperGrid.GridColumn();//设置列名
            column.Name = "End_time";
            column.HeaderText = "End time";
            column.ColumnSortMode = DevComponents.DotNetBar.SuperGrid.ColumnSortMode.None;
            this.superGridControl1.PrimaryGrid.Columns.Add(column);

            column = new DevComponents.DotNetBar.SuperGrid.GridColumn();//设置列名
            column.Name = "Duration_time";
            column.HeaderText = "Duration";
            column.ColumnSortMode = DevComponents.DotNetBar.SuperGrid.ColumnSortMode.None;
            this.superGridControl1.PrimaryGrid.Columns.Add(column);

            column = new DevComponents.DotNetBar.SuperGrid.GridColumn();//设置列名
            column.Name = "value";
            column.HeaderText = "Value";
            column.ColumnSortMode = DevComponents.DotNetBar.SuperGrid.ColumnSortMode.None;
            this.superGridControl1.PrimaryGrid.Columns.Add(column);

            // Fill mode stretches the six columns across the grid's width.
            this.superGridControl1.PrimaryGrid.ColumnAutoSizeMode = ColumnAutoSizeMode.Fill;
            string stype = "";
            string sunit = "";
            for (int i = 0; i < listEventTrend.Count; i++)
            {
                // The type code picks a label and a unit. 0 is THD; codes 1 to 24 are harmonics 2
                // to 25 (code + 1); 25 to 33 are RMS, Flicker, Dips, Swells, Interrupt, RVC,
                // Unbalance, Frequency and Inrush. Any other code gets an empty label.
                int id = Convert.ToInt32(listEventTrend[i].type);
                switch (id)
                {
                    case 0:
                        stype = "THD";
                        sunit = "%";
                        break;
                    case 1:
                        stype = "Harm-2";
                        sunit = "%";
                        break;
                    case 2:
                        stype = "Harm-3";
                        sunit = "%";
                        break;
                    case 3:
                        stype = "Harm-4";
                        sunit = "%";
                        break;
                    case 4:
                        stype = "Harm-5";
                        sunit = "%";
                        break;
                    case 5:
                        stype = "Harm-6";
                        sunit = "%";
                        break;
                    case 6:
                        stype = "Harm-7";
                        sunit = "%";
                        break;
                    case 7:
                        stype = "Harm-8";
                        sunit = "%";
                        break;
                    case 8:
                        stype = "Harm-9";
                        sunit = "%";
                        break;
                    case 9:
                        stype = "Harm-10";
                        sunit = "%";
                        break;
                    case 10:
                        stype = "Harm-11";
                        sunit = "%";
                        break;
                    case 11:
                        stype = "Harm-12";
                        sunit = "%";
                        break;
                    case 12:
                        stype = "Harm-13";
                        sunit = "%";
                        break;
                    case 13:
                        stype = "Harm-14";
                        sunit = "%";
                        break;
                    case 14:
                        stype = "Harm-15";
                        sunit = "%";
                        break;
                    case 15:
                        stype = "Harm-16";
                        sunit = "%";
                        break;
                    case 16:
                        stype = "Harm-17";
                        sunit = "%";
                        break;
                    case 17:
                        stype = "Harm-18";
                        sunit = "%";
                        break;
                    case 18:
                        stype = "Harm-19";
                        sunit = "%";
                        break;
                    case 19:
                        stype = "Harm-20";
                        sunit = "%";
                        break;
                    case 20:
                        stype = "Harm-21";
                        sunit = "%";
                        break;
                    case 21:
                        stype = "Harm-22";
                        sunit = "%";
                        break;
                    case 22:
                        stype = "Harm-23";
                        sunit = "%";
                        break;
                    case 23:
                        stype = "Harm-24";
                        sunit = "%";
                        break;
                    case 24:
                        stype = "Harm-25";
                        sunit = "%";
                        break;
                    case 25:
                        stype = "RMS";
                        sunit = "V";
                        break;
                    case 26:
                        stype = "Flicker";
                        sunit = "";
                        break;
                    case 27:
                        stype = "Dips";
                        sunit = "V";
                        break;
                    case 28:
                        stype = "Swells";
                        sunit = "V";
                        break;
                    case 29:
                        stype = "Interrupt";
                        sunit = "V";
                        break;
                    case 30:
                        stype = "RVC";
                        sunit = "V";
                        break;
                    case 31:
                        stype = "Unbalance";
                        sunit = "%";
                        break;
                    case 32:
                        stype = "Frequency";
                        sunit = "Hz";
                        break;
                    case 33:
                        stype = "Inrush";
                        sunit = "A";
                        break;
                    default:
                        stype = "";
                        break;
                }
                DevComponents.DotNetBar.SuperGrid.GridRow row = superGridControl1.PrimaryGrid.NewRow();
                row[0].Value = stype;
                string sphase;
                // 0 to 3 map to L1, L2, L3 and N; any other code, for example 255, leaves the cell
                // empty.
                switch (listEventTrend[i].phase)
                {
                    case 0:
                        sphase = "L1";
                        break;
                    case 1:
                        sphase = "L2";
                        break;
                    case 2:
                        sphase = "L3";
                        break;
                    case 3:
                        sphase = "N";
                        break;
                    default:
                        sphase = "";
                        break;
                }
                row[1].Value = sphase;
                row[2].Value = listEventTrend[i].startTime;
                // Events not flagged as ended leave the end time and duration cells empty.
                if (listEventTrend[i].isEnd)
                {
                    row[3].Value = listEventTrend[i].endTime;
                    System.Globalization.DateTimeFormatInfo dtFormat = new System.Globalization.DateTimeFormatInfo();
                    dtFormat.ShortDatePattern = "yyyy/MM/dd hh:mm:ss";
                    // The two stored time strings are parsed back to DateTime, and their
                    // difference gives the duration.
                    DateTime time1 = Convert.ToDateTime(listEventTrend[i].startTime, dtFormat);
                    DateTime time2 = Convert.ToDateTime(listEventTrend[i].endTime, dtFormat);
                    TimeSpan duration = time2 - time1;
                    // Only the largest nonzero unit and the smaller ones are shown. For example,
                    // 12:00:00.000 to 12:01:02.345 gives 0 days and 0 hours, so the result is "1m
                    // 2.345s".
                    if (duration.Days > 0)
                    {
                        row[4].Value = duration.Days + "d " + duration.Hours + "h " + duration.Minutes + "m " + duration.Seconds + "." + duration.Milliseconds.ToString("000") + "s";
                    }
                    else
                        if (duration.Hours > 0)
                        {
                            row[4].Value = duration.Hours + "h " + duration.Minutes + "m " + duration.Seconds + "." + duration.Milliseconds.ToString("000") + "s";
                        }
                        else
                            if (duration.Minutes > 0)
                            {
                                row[4].Value = duration.Minutes + "m " + duration.Seconds + "." + duration.Milliseconds.ToString("000") + "s";
                            }
                            else
                            {
                                row[4].Value = duration.Seconds + "." + duration.Milliseconds.ToString("000") + "s";
                            }


                }
                // The level is shown with three decimals followed by the unit chosen by the type
                // switch.
                row[5].Value = listEventTrend[i].level.ToString("F3") + " " + sunit;
                this.superGridControl1.PrimaryGrid.Rows.Add(row);
            }
        }
        /// <summary>
        /// Moves the chart onto the Trend panel before drawing, which also makes the mouse-move
        /// handler read two stacked axes.
        /// </summary>
        private void Event_TabItemChanged()
        {
            lightningChartUltimate1.Parent = panelEx12;
            EventChoose();	//process for EventChoose event
        }
        /// <summary>
        /// Shows the first part of the current event and sets the Part buttons to match. Part1 is
        /// disabled because it is the part now shown, and Part2 is enabled only when the event has
        /// a second part.
        /// </summary>
        private void EventChoose()
        {
            //检查数据
            if (listEventTrend.Count == 0)
            {
                lightningChartUltimate1.Visible = false;
                return;
            }
            else
            {
                lightningChartUltimate1.Visible = true;
            }
            if (listEventTrend[nIndexEvent].rms_len2 == 0)
            {
                buttonX1.Enabled = false;
                buttonX2.Enabled = false;
            }
            else
            {
                buttonX1.Enabled = false;
                buttonX2.Enabled = true;
            }

            DrawEventTrend(1);
        }

        /// <summary>
        /// n = 1 draws the event's rms arrays and n = 2 draws its rms2 arrays. Axes and series are
        /// cleared and rebuilt inside one BeginUpdate/EndUpdate pair, and only L1 to L3 are drawn.
        /// </summary>
        private void DrawEventTrend(int n)
        {
            lightningChartUltimate1.BeginUpdate();
            lightningChartUltimate1.ViewXY.YAxes.Clear();
            lightningChartUltimate1.ViewXY.SampleDataSeries.Clear();
            lightningChartUltimate1.ViewXY.PointLineSeries.Clear();

            //设置X坐标轴
            AxisX axisX = lightningChartUltimate1.ViewXY.XAxes[0];
            axisX.ValueType = AxisValueType.DateTime;
            axisX.AutoFormatLabels = false;
            axisX.AutoDivSpacing = false;
            // Automatic division spacing is off and MajorDiv is fixed; date-time labels show
            // milliseconds on a second line.
            axisX.MajorDiv = 0.001;
            axisX.KeepDivCountOnRangeChange = false;
            axisX.LabelsTimeFormat = @"yyyy/MM/dd" + "\n" + "HH:mm:ss:fff";
            axisX.Title.Visible = false;
            axisX.LabelsColor = Color.Black;
            axisX.MajorGrid.Color = Color.DarkGray;
            axisX.MajorGrid.Pattern = LinePattern.DotRound2;
            axisX.LabelsFont = new Font(new FontFamily("Arial"), 9.5f, FontStyle.Regular);
            axisX.ScrollMode = XAxisScrollMode.None;

            //设置Y坐标轴
            lightningChartUltimate1.ViewXY.AxisLayout.YAxesLayout = YAxesLayout.Stacked;
            AxisY axisY = new AxisY(lightningChartUltimate1.ViewXY);
            axisY.Title.Text = "U(V)";
            axisY.Title.Font = new Font(new FontFamily("Times"), 10, FontStyle.Bold);//设置文本类型,大小和样式
            axisY.Title.Shadow.Style = TextShadowStyle.Off;
            axisY.Title.Color = Color.Black;
            axisY.LabelsColor = Color.Black;
            axisY.MajorGrid.Color = Color.DarkGray;
            axisY.MajorGrid.Pattern = LinePattern.DotRound2;
            axisY.LabelsFont = new Font(new FontFamily("Arial"), 9.5f, FontStyle.Regular);
            lightningChartUltimate1.ViewXY.YAxes.Add(axisY);

            AxisY axisY2 = new AxisY(lightningChartUltimate1.ViewXY);
            axisY2.Title.Text = "I(A)";
            axisY2.Title.Font = new Font(new FontFamily("Times"), 10, FontStyle.Bold);//设置文本类型,大小和样式
            axisY2.Title.Shadow.Style = TextShadowStyle.Off;
            axisY2.Title.Color = Color.Black;
            axisY2.LabelsColor = Color.Black;
            axisY2.MajorGrid.Color = Color.DarkGray;
            axisY2.MajorGrid.Pattern = LinePattern.DotRound2;
            axisY2.LabelsFont = new Font(new FontFamily("Arial"), 9.5f, FontStyle.Regular);
            lightningChartUltimate1.ViewXY.YAxes.Add(axisY2);

            // A second hover annotation is added only once, while just the one from Load exists.
            // It is bound to the current axis and becomes Annotations[1].
            if (lightningChartUltimate1.ViewXY.Annotations.Count == 1)
            {
                AnnotationXY highlightPoint = new AnnotationXY(lightningChartUltimate1.ViewXY, lightningChartUltimate1.ViewXY.XAxes[0], lightningChartUltimate1.ViewXY.YAxes[1]);
                highlightPoint.LocationCoordinateSystem = CoordinateSystem.RelativeCoordinatesToTarget;
                highlightPoint.Style = AnnotationStyle.Rectangle;
                highlightPoint.BorderLineStyle.Color = Color.DarkGray;
                highlightPoint.BorderLineStyle.Width = 1;
                highlightPoint.BorderVisible = false;
                highlightPoint.MouseInteraction = false;
                highlightPoint.Visible = true;
                highlightPoint.LocationRelativeOffset = new PointFloatXY(0, 40);
                highlightPoint.Fill.Color = Color.White;
                highlightPoint.Fill.GradientColor = lightningChartUltimate1.ViewXY.GraphBackground.Color;
                highlightPoint.KeepVisible = true;
                lightningChartUltimate1.ViewXY.Annotations.Add(highlightPoint);
            }
            //计算采样频率
            double dSamplingRate = 1.0;
            // The trend rate is twice the rounded nominal frequency: 100 samples per second for 50
            // Hz and 120 for 60 Hz, a 10 ms or 8.33 ms spacing. A nominal frequency of 49.9 also
            // rounds to 50.
            if (Math.Round(fFnom) == 50)
            {
                dSamplingRate = 100.0;
            }
            else if (Math.Round(fFnom) == 60)
            {
                dSamplingRate = 120.0;
            }
            // One start time is shared by all series. It comes from the first sample of row 0 of
            // the chosen part, so every row is drawn from that instant at a fixed rate rather than
            // from its own timestamps.
            double dStartTime = 0;

            //显示波形
            System.Drawing.Color[] ck = new System.Drawing.Color[] { Form_main.colorLine[0], Form_main.colorLine[1], Form_main.colorLine[2] };
            // Both the line colour and the title number follow the channel index, so L1 to L3 keep
            // the same colour on both axes.
            for (int ch = 0; ch < 3; ch++)
            {
                if (bChlExit[ch])
                {
                    float[] WaveU = new float[1];
                    float[] WaveI = new float[1];

                    if (n == 1)
                    {
                        dStartTime = axisX.DateTimeToAxisValue(listEventTrend[nIndexEvent].rms[0, 0].dt);
                        WaveU = new float[listEventTrend[nIndexEvent].rms_nEveryCHl];
                        for (int i = 0; i < listEventTrend[nIndexEvent].rms_nEveryCHl; i++)
                        {
                            WaveU[i] = listEventTrend[nIndexEvent].rms[2 * ch, i].value;
                        }
                    }
                    else if (n == 2)
                    {
                        dStartTime = axisX.DateTimeToAxisValue(listEventTrend[nIndexEvent].rms2[0, 0].dt);
                        WaveU = new float[listEventTrend[nIndexEvent].rms2_nEveryCHl];
                        for (int i = 0; i < listEventTrend[nIndexEvent].rms2_nEveryCHl; i++)
                        {
                            WaveU[i] = listEventTrend[nIndexEvent].rms2[2 * ch, i].value;
                        }
                    }

                    if (n == 1)
                    {
                        WaveI = new float[listEventTrend[nIndexEvent].rms_nEveryCHl];
                        for (int i = 0; i < listEventTrend[nIndexEvent].rms_nEveryCHl; i++)
                        {
                            WaveI[i] = listEventTrend[nIndexEvent].rms[2 * ch + 1, i].value;
                        }
                    }
                    else if (n == 2)
                    {
                        WaveI = new float[listEventTrend[nIndexEvent].rms2_nEveryCHl];
                        for (int i = 0; i < listEventTrend[nIndexEvent].rms2_nEveryCHl; i++)
                        {
                            WaveI[i] = listEventTrend[nIndexEvent].rms2[2 * ch + 1, i].value;
                        }
                    }

                    SampleDataSeries sampleDataSeries1 = new SampleDataSeries(lightningChartUltimate1.ViewXY, axisX, axisY);//绑定坐标轴
                    sampleDataSeries1.PointsVisible = false;
                    sampleDataSeries1.LineStyle.Color = ck[ch];
                    sampleDataSeries1.LineStyle.Width = 2;
                    sampleDataSeries1.Title.Visible = false;
                    sampleDataSeries1.Title.Text = "U_L" + (ch + 1);
                    sampleDataSeries1.Title.Color = sampleDataSeries1.LineStyle.Color;
                    sampleDataSeries1.ShowInLegendBox = true;
                    sampleDataSeries1.MouseInteraction = false;
                    sampleDataSeries1.MouseHighlight = MouseOverHighlight.Blink;
                    // LimitYToStackSegment keeps each series drawn inside its own stacked axis
                    // segment.
                    sampleDataSeries1.LimitYToStackSegment = true;
                    sampleDataSeries1.SampleFormat = SampleFormat.SingleFloat;
                    sampleDataSeries1.SamplesSingle = WaveU;
                    sampleDataSeries1.FirstSampleTimeStamp = dStartTime;
                    sampleDataSeries1.SamplingFrequency = dSamplingRate;
                    lightningChartUltimate1.ViewXY.SampleDataSeries.Add(sampleDataSeries1);

                    SampleDataSeries sampleDataSeries2 = new SampleDataSeries(lightningChartUltimate1.ViewXY, axisX, axisY2);//绑定坐标轴
                    sampleDataSeries2.PointsVisible = false;
                    sampleDataSeries2.LineStyle.Color = ck[ch];
                    sampleDataSeries2.LineStyle.Width = 2;
                    sampleDataSeries2.Title.Visible = false;
                    sampleDataSeries2.Title.Text = "I_L" + (ch + 1);
                    sampleDataSeries2.Title.Color = sampleDataSeries2.LineStyle.Color;
                    sampleDataSeries2.ShowInLegendBox = true;
                    sampleDataSeries2.MouseInteraction = false;
                    sampleDataSeries2.MouseHighlight = MouseOverHighlight.Blink;
                    sampleDataSeries2.LimitYToStackSegment = true;
                    sampleDataSeries2.SampleFormat = SampleFormat.SingleFloat;
                    sampleDataSeries2.SamplesSingle = WaveI;
                    sampleDataSeries2.FirstSampleTimeStamp = dStartTime;
                    sampleDataSeries2.SamplingFrequency = dSamplingRate;
                    lightningChartUltimate1.ViewXY.SampleDataSeries.Add(sampleDataSeries2);
                }
            }

            // ZoomToFit sets the axis ranges to the new data; pCenter is computed only after
            // EndUpdate so it uses those fitted ranges.
            lightningChartUltimate1.ViewXY.ZoomToFit();

            this.lightningChartUltimate1.EndUpdate();

            //缩放用中心点；
            pCenter.X = (int)lightningChartUltimate1.ViewXY.XAxes[0].ValueToCoord((axisX.Maximum - axisX.Minimum) / 2 + axisX.Minimum, true);
            pCenter.Y = (int)lightningChartUltimate1.ViewXY.YAxes[0].ValueToCoord((axisY.Maximum - axisY.Minimum) / 2 + axisY.Minimum, true);

        }
        #endregion Func for graph display
        /// <summary>
        /// Only the Trend and Wave tabs redraw; selecting the List tab leaves the chart where it
        /// is.
        /// </summary>
        private void superTabControl2_SelectedTabChanged(object sender, DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs e)
        {
            {
                if (superTabControl2.SelectedTab == superTabItem_Trend)
                {
                    Event_TabItemChanged();
                }
                else if (superTabControl2.SelectedTab == superTabItem_EventWave)
                {
                    EventWave_TabItemChanged();
                }
            }
        }
        /// <summary>
        /// Moves the chart onto the Wave panel and draws the capture at nIndexEventWave.
        /// </summary>
        private void EventWave_TabItemChanged()
        {
            lightningChartUltimate1.Parent = panelEx14;
            EventWaveChoose(nIndexEventWave);	//process for EventChoose event
        }

        /// <summary>
        /// Draws capture n for all present channels, including N, on the same stacked voltage and
        /// current axes as the trend view. n must be a valid index into listEventWave.
        /// </summary>
        private void EventWaveChoose(int n)
        {
            lightningChartUltimate1.BeginUpdate();
            lightningChartUltimate1.ViewXY.YAxes.Clear();
            lightningChartUltimate1.ViewXY.SampleDataSeries.Clear();
            lightningChartUltimate1.ViewXY.PointLineSeries.Clear();
            //读取波形数据
            float[][] WaveU = new float[4][];
            float[][] WaveI = new float[4][];
            // Each present channel gets a 2048-sample buffer of scaled values. Absent channels
            // keep null arrays, which are never assigned to a series.
            for (int ch = 0; ch < 4; ch++)
            {
                if (bChlExit[ch])
                {
                    WaveU[ch] = new float[2048];
                    WaveI[ch] = new float[2048];
                    // Captures longer than 2048 samples are cut to 2048, and shorter ones leave
                    // the rest of the buffer at 0.
                    int nSamples = Math.Min(2048, listEventWave[n].wave[ch].waveU.Length);
                    for (int i = 0; i < nSamples; i++)
                    {
                        // Raw 16-bit samples are multiplied by that channel's voltage or current
                        // factor from the channel-factor chunk.
                        WaveU[ch][i] = listEventWave[n].wave[ch].waveU[i] * chlFactorU[ch];
                        WaveI[ch][i] = listEventWave[n].wave[ch].waveI[i] * chlFactorI[ch];
                    }
                }
            }
            double dSamplingRate = 1.0;
            // For an exact 50 Hz nominal frequency, 50 * 409.6 = 20480 samples per second. For 60
            // Hz, 60 / 1.2 * 409.6 also gives 20480, so both settings give the same rate.
            if (Math.Round(fFnom) == 50)
            {
                dSamplingRate = fFnom * 409.6;
            }
            else if (Math.Round(fFnom) == 60)
            {
                dSamplingRate = fFnom / 1.2 * 409.6;
            }

            //设置X坐标轴
            AxisX axisX = lightningChartUltimate1.ViewXY.XAxes[0];
            axisX.ValueType = AxisValueType.DateTime;
            axisX.AutoFormatLabels = false;
            axisX.AutoDivSpacing = false;
            axisX.MajorDiv = 0.001;
            axisX.KeepDivCountOnRangeChange = false;
            axisX.LabelsTimeFormat = @"yyyy/MM/dd" + "\n" + "HH:mm:ss:fff";
            DateTime dt = listEventWave[n].time;
            // DateOriginYear is set to the capture's year before any DateTime is converted to an
            // axis value below.
            axisX.DateOriginYear = dt.Year;
            axisX.Title.Visible = false;
            axisX.LabelsColor = Color.Black;
            axisX.MajorGrid.Color = Color.DarkGray;
            axisX.MajorGrid.Pattern = LinePattern.DotRound2;
            axisX.LabelsFont = new Font(new FontFamily("Arial"), 9.5f, FontStyle.Regular);
            axisX.Minimum = axisX.DateTimeToAxisValue(listEventWave[n].time);
            // The X range covers 2048 samples: 2048000 / 20480 = 100 ms after the capture time.
            // ZoomToFit further down sets the final range from the data.
            axisX.Maximum = axisX.DateTimeToAxisValue(dt.AddMilliseconds(2048000 / dSamplingRate));
            axisX.ScrollMode = XAxisScrollMode.None;

            //设置Y坐标轴
            lightningChartUltimate1.ViewXY.AxisLayout.YAxesLayout = YAxesLayout.Stacked;
            AxisY axisY = new AxisY(lightningChartUltimate1.ViewXY);
            axisY.Title.Text = "U(V)";
            axisY.Title.Font = new Font(new FontFamily("Times"), 10, FontStyle.Bold);//设置文本类型,大小和样式
            axisY.Title.Shadow.Style = TextShadowStyle.Off;
            axisY.Title.Color = Color.Black;
            axisY.LabelsColor = Color.Black;
            axisY.MajorGrid.Color = Color.DarkGray;
            axisY.MajorGrid.Pattern = LinePattern.DotRound2;
            axisY.LabelsFont = new Font(new FontFamily("Arial"), 9.5f, FontStyle.Regular);
            lightningChartUltimate1.ViewXY.YAxes.Add(axisY);

            AxisY axisY2 = new AxisY(lightningChartUltimate1.ViewXY);
            axisY2.Title.Text = "I(A)";
            axisY2.Title.Font = new Font(new FontFamily("Times"), 10, FontStyle.Bold);//设置文本类型,大小和样式
            axisY2.Title.Shadow.Style = TextShadowStyle.Off;
            axisY2.Title.Color = Color.Black;
            axisY2.LabelsColor = Color.Black;
            axisY2.MajorGrid.Color = Color.DarkGray;
            axisY2.MajorGrid.Pattern = LinePattern.DotRound2;
            axisY2.LabelsFont = new Font(new FontFamily("Arial"), 9.5f, FontStyle.Regular);
            lightningChartUltimate1.ViewXY.YAxes.Add(axisY2);

            // Same one-time second annotation as in DrawEventTrend, so Annotations[1] exists for
            // current-axis readouts.
            if (lightningChartUltimate1.ViewXY.Annotations.Count == 1)
            {
                AnnotationXY highlightPoint = new AnnotationXY(lightningChartUltimate1.ViewXY, lightningChartUltimate1.ViewXY.XAxes[0], lightningChartUltimate1.ViewXY.YAxes[1]);
                highlightPoint.LocationCoordinateSystem = CoordinateSystem.RelativeCoordinatesToTarget;
                highlightPoint.Style = AnnotationStyle.Rectangle;
                highlightPoint.BorderLineStyle.Color = Color.DarkGray;
                highlightPoint.BorderLineStyle.Width = 1;
                highlightPoint.BorderVisible = false;
                highlightPoint.MouseInteraction = false;
                highlightPoint.Visible = true;
                highlightPoint.LocationRelativeOffset = new PointFloatXY(0, 40);
                highlightPoint.Fill.Color = Color.White;
                highlightPoint.Fill.GradientColor = lightningChartUltimate1.ViewXY.GraphBackground.Color;
                highlightPoint.KeepVisible = true;
                lightningChartUltimate1.ViewXY.Annotations.Add(highlightPoint);
            }
            System.Drawing.Color[] ck = new System.Drawing.Color[] { Form_main.colorLine[0], Form_main.colorLine[1], Form_main.colorLine[2], Form_main.colorLine[3] };
            string[] sphase = { "L1", "L2", "L3", "N" };
            for (int ch = 0; ch < 4; ch++)
            {
                if (bChlExit[ch])
                {
                    SampleDataSeries sampleDataSeries1 = new SampleDataSeries(lightningChartUltimate1.ViewXY, axisX, axisY);//绑定坐标轴
                    sampleDataSeries1.PointsVisible = false;
                    sampleDataSeries1.LineStyle.Color = ck[ch];
                    sampleDataSeries1.LineStyle.Width = 2;
                    sampleDataSeries1.Title.Visible = false;
                    sampleDataSeries1.Title.Text = "U_" + sphase[ch];
                    sampleDataSeries1.Title.Color = sampleDataSeries1.LineStyle.Color;
                    sampleDataSeries1.ShowInLegendBox = true;
                    sampleDataSeries1.MouseInteraction = false;
                    sampleDataSeries1.MouseHighlight = MouseOverHighlight.Blink;
                    sampleDataSeries1.LimitYToStackSegment = true;
                    sampleDataSeries1.SampleFormat = SampleFormat.SingleFloat;
                    sampleDataSeries1.SamplesSingle = WaveU[ch];
                    sampleDataSeries1.FirstSampleTimeStamp = axisX.DateTimeToAxisValue(listEventWave[n].time);
                    sampleDataSeries1.SamplingFrequency = dSamplingRate;
                    lightningChartUltimate1.ViewXY.SampleDataSeries.Add(sampleDataSeries1);

                    SampleDataSeries sampleDataSeries2 = new SampleDataSeries(lightningChartUltimate1.ViewXY, axisX, axisY2);//绑定坐标轴
                    sampleDataSeries2.PointsVisible = false;
                    sampleDataSeries2.LineStyle.Color = ck[ch];
                    sampleDataSeries2.LineStyle.Width = 2;
                    sampleDataSeries2.Title.Visible = false;
                    sampleDataSeries2.Title.Text = "I_" + sphase[ch];
                    sampleDataSeries2.Title.Color = sampleDataSeries2.LineStyle.Color;
                    sampleDataSeries2.ShowInLegendBox = true;
                    sampleDataSeries2.MouseInteraction = false;
                    sampleDataSeries2.MouseHighlight = MouseOverHighlight.Blink;
                    sampleDataSeries2.LimitYToStackSegment = true;
                    sampleDataSeries2.SampleFormat = SampleFormat.SingleFloat;
                    sampleDataSeries2.SamplesSingle = WaveI[ch];
                    sampleDataSeries2.FirstSampleTimeStamp = axisX.DateTimeToAxisValue(listEventWave[n].time);
                    sampleDataSeries2.SamplingFrequency = dSamplingRate;
                    lightningChartUltimate1.ViewXY.SampleDataSeries.Add(sampleDataSeries2);
                }
            }

            lightningChartUltimate1.ViewXY.ZoomToFit();

            this.lightningChartUltimate1.EndUpdate();

            // pCenter is recomputed for the capture view so the zoom methods anchor on its centre.
            pCenter.X = (int)lightningChartUltimate1.ViewXY.XAxes[0].ValueToCoord((axisX.Maximum - axisX.Minimum) / 2 + axisX.Minimum, true);
            pCenter.Y = (int)lightningChartUltimate1.ViewXY.YAxes[0].ValueToCoord((axisY.Maximum - axisY.Minimum) / 2 + axisY.Minimum, true);
        }
        #region Previous Next
        /// <summary>
        /// Called only while Previous is enabled, that is while nIndexEvent &gt; 0, so the
        /// decrement stays in range. Returning to a previous event always shows its first part.
        /// </summary>
        private void buttonPrevious_Click(object sender, EventArgs e)
        {
            nIndexEvent--;
            buttonNext.Enabled = true;			//next page button continues to usefull
            if (nIndexEvent == 0)
            {
                buttonPrevious.Enabled = false;        //previous page button becomes unusefull
            }
            if (listEventTrend[nIndexEvent].rms_len2 == 0)
            {
                buttonX1.Enabled = false;
                buttonX2.Enabled = false;
            }
            else
            {
                buttonX1.Enabled = false;
                buttonX2.Enabled = true;
            }

            //Redraw waveform graph and tabulation
            DrawEventTrend(1);
        }
        /// <summary>
        /// Called only while Next is enabled, so nIndexEvent + 1 is still a valid index; Next is
        /// disabled once the last event is reached.
        /// </summary>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            buttonPrevious.Enabled = true;		//previous page button becomes usefull

            nIndexEvent++;	//set current page number

            if (nIndexEvent == listEventTrend.Count - 1)
            {
                buttonNext.Enabled = false;     //next page button becomes unusefull
            }
            if (listEventTrend[nIndexEvent].rms_len2 == 0)
            {
                buttonX1.Enabled = false;
                buttonX2.Enabled = false;
            }
            else
            {
                buttonX1.Enabled = false;
                buttonX2.Enabled = true;
            }
            //Redraw waveform graph and tabulation
            DrawEventTrend(1);
        }
        /// <summary>
        /// Part1 and Part2 switch between the first and second trend parts of the current event;
        /// the button for the part being shown is disabled.
        /// </summary>
        private void buttonX1_Click(object sender, EventArgs e)
        {
            buttonX1.Enabled = false;
            buttonX2.Enabled = true;
            DrawEventTrend(1);
        }

        /// <summary>
        /// Enabled only when the current event's rms_len2 is nonzero, so rms2 exists when
        /// DrawEventTrend(2) runs.
        /// </summary>
        private void buttonX2_Click(object sender, EventArgs e)
        {
            buttonX1.Enabled = true;
            buttonX2.Enabled = false;
            DrawEventTrend(2);
        }
        /// <summary>
        /// Wave-tab previous button; it is disabled at index 0 so the decrement stays in range.
        /// </summary>
        private void buttonX4_Click(object sender, EventArgs e)
        {
            buttonX3.Enabled = true;
            nIndexEventWave--;
            if (nIndexEventWave == 0)
            {
                buttonX4.Enabled = false;        //previous page button becomes unusefull
            }
            //Redraw waveform graph and tabulation
            EventWaveChoose(nIndexEventWave);      //process for EventChoose event
        }

        /// <summary>
        /// Wave-tab next button; it is disabled once nIndexEventWave reaches the last capture.
        /// </summary>
        private void buttonX3_Click(object sender, EventArgs e)
        {
            buttonX4.Enabled = true;		//previous page button becomes usefull

            nIndexEventWave++;	//set current page number

            if (nIndexEventWave == listEventWave.Count - 1)
            {
                buttonX3.Enabled = false;     //next page button becomes unusefull
            }

            //Redraw waveform graph and tabulation
            EventWaveChoose(nIndexEventWave);
        }
        #endregion
        #region 工具条
        public void XZoomIn()
        {
            // Zooms about pCenter, the centre fixed at the last trend or wave draw; factor 2 zooms in and
            // 0.5 zooms out, X only.
            lightningChartUltimate1.ViewXY.ZoomByFactor(pCenter, 2, true, false, true);
        }

        /// <summary>
        /// X only, by a factor of 0.5, about the same pCenter.
        /// </summary>
        public void XZoomOut()
        {
            lightningChartUltimate1.ViewXY.ZoomByFactor(pCenter, 0.5, true, false, true);
        }
        /// <summary>
        /// Y only, by factor 2 about pCenter. The voltage and current axes are stacked, so each is
        /// affected according to the chart's own handling of ZoomByFactor.
        /// </summary>
        public void YZoomIn()
        {
            lightningChartUltimate1.ViewXY.ZoomByFactor(pCenter, 2, false, true, true);
        }


        public void YZoomOut()
        {
            lightningChartUltimate1.ViewXY.ZoomByFactor(pCenter, 0.5, false, true, true);
        }

        /// <summary>
        /// Gives the left mouse button a pan action. Turning off the chart's internal cursor
        /// changes keeps the hand cursor shown while dragging.
        /// </summary>
        public void MoveLine()
        {
            lightningChartUltimate1.ViewXY.ZoomPanOptions.LeftMouseButtonAction = MouseButtonAction.Pan;
            lightningChartUltimate1.Options.AllowInternalMouseCursorChange = false;
            lightningChartUltimate1.Cursor = Arction.WinForms.Charting.MouseCursors.Hand;
        }
        /// <summary>
        /// Removes the pan action and restores the default cursor; the internal-cursor option set
        /// by MoveLine stays off.
        /// </summary>
        public void Arrow()
        {
            lightningChartUltimate1.ViewXY.ZoomPanOptions.LeftMouseButtonAction = MouseButtonAction.None;
            lightningChartUltimate1.Cursor = Arction.WinForms.Charting.MouseCursors.Default;
        }



        /// <summary>
        /// Redraws the shown capture, or else the current event's part 1 trend, which resets zoom
        /// and pan through ZoomToFit.
        /// </summary>
        public void Adaptive()
        {
            // On the Wave tab the current capture is redrawn; in every other case the trend view
            // is reset through EventChoose.
            if (superTabControl2.SelectedTab == superTabItem_EventWave) { EventWaveChoose(nIndexEventWave); return; }
            EventChoose();
        }
        #endregion


        #region UI
        /// <summary>
        /// Disposes the designer container when disposing; the chart created in Load is a child
        /// control of one of the panels when it has been placed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three tabs in order: List (the grid), Trend (panelEx12 with the event and Part
        /// buttons) and Wave (panelEx14 with its own previous and next buttons). It also wires the
        /// tab-change, button and Load handlers. The chart is not created here.
        /// </summary>
        private void InitializeComponent()
        {
            this.superTabControl2 = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel16 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superGridControl1 = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.superTabItem2 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel17 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panelEx12 = new DevComponents.DotNetBar.PanelEx();
            this.expandablePanel12 = new DevComponents.DotNetBar.ExpandablePanel();
            this.groupPanel19 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX2 = new DevComponents.DotNetBar.ButtonX();
            this.buttonNext = new DevComponents.DotNetBar.ButtonX();
            this.buttonPrevious = new DevComponents.DotNetBar.ButtonX();
            this.superTabItem_Trend = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel18 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabControlPanel14 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panelEx14 = new DevComponents.DotNetBar.PanelEx();
            this.expandablePanel14 = new DevComponents.DotNetBar.ExpandablePanel();
            this.buttonX3 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX4 = new DevComponents.DotNetBar.ButtonX();
            this.superTabItem_EventWave = new DevComponents.DotNetBar.SuperTabItem();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl2)).BeginInit();
            this.superTabControl2.SuspendLayout();
            this.superTabControlPanel16.SuspendLayout();
            this.superTabControlPanel17.SuspendLayout();
            this.expandablePanel12.SuspendLayout();
            this.groupPanel19.SuspendLayout();
            this.superTabControlPanel18.SuspendLayout();
            this.superTabControlPanel14.SuspendLayout();
            this.expandablePanel14.SuspendLayout();
            this.SuspendLayout();
            // 
            // superTabControl2
            // 
            this.superTabControl2.ControlBox.CloseBox.Name = "";
            this.superTabControl2.ControlBox.MenuBox.Name = "";
            this.superTabControl2.ControlBox.Name = "";
            this.superTabControl2.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {this.superTabControl2.ControlBox.MenuBox,
        this.superTabControl2.ControlBox.CloseBox});
            this.superTabControl2.Controls.Add(this.superTabControlPanel18);
            this.superTabControl2.Controls.Add(this.superTabControlPanel17);
            this.superTabControl2.Controls.Add(this.superTabControlPanel16);
            this.superTabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControl2.Location = new System.Drawing.Point(0, 0);
            this.superTabControl2.Name = "superTabControl2";
            this.superTabControl2.ReorderTabsEnabled = true;
            this.superTabControl2.SelectedTabFont = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold);
            this.superTabControl2.SelectedTabIndex = 0;
            this.superTabControl2.Size = new System.Drawing.Size(952, 600);
            this.superTabControl2.TabFont = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.superTabControl2.TabIndex = 24;
            this.superTabControl2.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabItem2,
            this.superTabItem_Trend,
            this.superTabItem_EventWave});
            this.superTabControl2.Text = "superTabControl2";
            this.superTabControl2.SelectedTabChanged += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs>(this.superTabControl2_SelectedTabChanged);
            // 
            // superTabControlPanel16
            // 
            this.superTabControlPanel16.Controls.Add(this.superGridControl1);
            this.superTabControlPanel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel16.Location = new System.Drawing.Point(0, 27);
            this.superTabControlPanel16.Name = "superTabControlPanel16";
            this.superTabControlPanel16.Size = new System.Drawing.Size(952, 573);
            this.superTabControlPanel16.TabIndex = 1;
            this.superTabControlPanel16.TabItem = this.superTabItem2;
            // 
            // superGridControl1
            // 
            this.superGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superGridControl1.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.superGridControl1.Location = new System.Drawing.Point(0, 0);
            this.superGridControl1.Name = "superGridControl1";
            this.superGridControl1.Size = new System.Drawing.Size(952, 573);
            this.superGridControl1.TabIndex = 23;
            this.superGridControl1.Text = "superGridControl1";
            // 
            // superTabItem2
            // 
            this.superTabItem2.AttachedControl = this.superTabControlPanel16;
            this.superTabItem2.GlobalItem = false;
            this.superTabItem2.Name = "superTabItem2";
            this.superTabItem2.Text = "List";
            // 
            // superTabControlPanel17
            // 
            this.superTabControlPanel17.Controls.Add(this.panelEx12);
            this.superTabControlPanel17.Controls.Add(this.expandablePanel12);
            this.superTabControlPanel17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel17.Location = new System.Drawing.Point(0, 27);
            this.superTabControlPanel17.Name = "superTabControlPanel17";
            this.superTabControlPanel17.Size = new System.Drawing.Size(952, 573);
            this.superTabControlPanel17.TabIndex = 0;
            this.superTabControlPanel17.TabItem = this.superTabItem_Trend;
            // 
            // panelEx12
            // 
            this.panelEx12.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx12.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx12.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx12.Location = new System.Drawing.Point(134, 0);
            this.panelEx12.Name = "panelEx12";
            this.panelEx12.Size = new System.Drawing.Size(818, 573);
            this.panelEx12.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx12.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx12.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx12.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx12.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx12.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx12.Style.GradientAngle = 90;
            this.panelEx12.TabIndex = 32;
            // 
            // expandablePanel12
            // 
            this.expandablePanel12.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel12.CollapseDirection = DevComponents.DotNetBar.eCollapseDirection.TopToBottom;
            this.expandablePanel12.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel12.Controls.Add(this.groupPanel19);
            this.expandablePanel12.Controls.Add(this.buttonNext);
            this.expandablePanel12.Controls.Add(this.buttonPrevious);
            this.expandablePanel12.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanel12.Dock = System.Windows.Forms.DockStyle.Left;
            this.expandablePanel12.HideControlsWhenCollapsed = true;
            this.expandablePanel12.Location = new System.Drawing.Point(0, 0);
            this.expandablePanel12.Name = "expandablePanel12";
            this.expandablePanel12.Size = new System.Drawing.Size(134, 573);
            this.expandablePanel12.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel12.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel12.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel12.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel12.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanel12.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel12.Style.GradientAngle = 90;
            this.expandablePanel12.TabIndex = 31;
            this.expandablePanel12.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel12.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel12.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel12.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RoundCorner;
            this.expandablePanel12.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel12.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel12.TitleStyle.GradientAngle = 90;
            this.expandablePanel12.TitleText = "Option";
            
            // 
            // groupPanel19
            // 
            this.groupPanel19.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel19.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel19.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel19.Controls.Add(this.buttonX1);
            this.groupPanel19.Controls.Add(this.buttonX2);
            this.groupPanel19.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel19.Location = new System.Drawing.Point(20, 195);
            this.groupPanel19.Name = "groupPanel19";
            this.groupPanel19.Size = new System.Drawing.Size(97, 123);
            // 
            // 
            // 
            this.groupPanel19.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel19.Style.BackColorGradientAngle = 90;
            this.groupPanel19.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel19.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel19.Style.BorderBottomWidth = 1;
            this.groupPanel19.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel19.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel19.Style.BorderLeftWidth = 1;
            this.groupPanel19.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel19.Style.BorderRightWidth = 1;
            this.groupPanel19.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel19.Style.BorderTopWidth = 1;
            this.groupPanel19.Style.CornerDiameter = 4;
            this.groupPanel19.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel19.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel19.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel19.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel19.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel19.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel19.TabIndex = 34;
            this.groupPanel19.Text = "Current Event";
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.PaleGreenWithBorder;
            this.buttonX1.Location = new System.Drawing.Point(14, 21);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(63, 26);
            this.buttonX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX1.TabIndex = 31;
            this.buttonX1.Text = "Part1";
            this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // buttonX2
            // 
            this.buttonX2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX2.ColorTable = DevComponents.DotNetBar.eButtonColor.PaleGreenWithBorder;
            this.buttonX2.Location = new System.Drawing.Point(14, 53);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Size = new System.Drawing.Size(63, 26);
            this.buttonX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX2.TabIndex = 31;
            this.buttonX2.Text = "Part2";
            this.buttonX2.Click += new System.EventHandler(this.buttonX2_Click);
            // 
            // buttonNext
            // 
            this.buttonNext.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonNext.ColorTable = DevComponents.DotNetBar.eButtonColor.PaleGreenWithBorder;
            this.buttonNext.Location = new System.Drawing.Point(37, 133);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(63, 26);
            this.buttonNext.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonNext.TabIndex = 31;
            this.buttonNext.Text = "Next";
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // buttonPrevious
            // 
            this.buttonPrevious.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonPrevious.ColorTable = DevComponents.DotNetBar.eButtonColor.PaleGreenWithBorder;
            this.buttonPrevious.Location = new System.Drawing.Point(37, 78);
            this.buttonPrevious.Name = "buttonPrevious";
            this.buttonPrevious.Size = new System.Drawing.Size(63, 26);
            this.buttonPrevious.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonPrevious.TabIndex = 31;
            this.buttonPrevious.Text = "previous";
            this.buttonPrevious.Click += new System.EventHandler(this.buttonPrevious_Click);
            // 
            // superTabItem_Trend
            // 
            this.superTabItem_Trend.AttachedControl = this.superTabControlPanel17;
            this.superTabItem_Trend.GlobalItem = false;
            this.superTabItem_Trend.Name = "superTabItem_Trend";
            this.superTabItem_Trend.Text = "Trend";
            // 
            // superTabControlPanel18
            // 
            this.superTabControlPanel18.Controls.Add(this.superTabControlPanel14);
            this.superTabControlPanel18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel18.Location = new System.Drawing.Point(0, 27);
            this.superTabControlPanel18.Name = "superTabControlPanel18";
            this.superTabControlPanel18.Size = new System.Drawing.Size(952, 573);
            this.superTabControlPanel18.TabIndex = 0;
            this.superTabControlPanel18.TabItem = this.superTabItem_EventWave;
            // 
            // superTabControlPanel14
            // 
            this.superTabControlPanel14.Controls.Add(this.panelEx14);
            this.superTabControlPanel14.Controls.Add(this.expandablePanel14);
            this.superTabControlPanel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel14.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanel14.Name = "superTabControlPanel14";
            this.superTabControlPanel14.Size = new System.Drawing.Size(952, 573);
            this.superTabControlPanel14.TabIndex = 39;
            // 
            // panelEx14
            // 
            this.panelEx14.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx14.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx14.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx14.Location = new System.Drawing.Point(134, 0);
            this.panelEx14.Name = "panelEx14";
            this.panelEx14.Size = new System.Drawing.Size(818, 573);
            this.panelEx14.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx14.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx14.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx14.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx14.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx14.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx14.Style.GradientAngle = 90;
            this.panelEx14.TabIndex = 32;
            // 
            // expandablePanel14
            // 
            this.expandablePanel14.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel14.CollapseDirection = DevComponents.DotNetBar.eCollapseDirection.TopToBottom;
            this.expandablePanel14.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel14.Controls.Add(this.buttonX3);
            this.expandablePanel14.Controls.Add(this.buttonX4);
            this.expandablePanel14.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanel14.Dock = System.Windows.Forms.DockStyle.Left;
            this.expandablePanel14.HideControlsWhenCollapsed = true;
            this.expandablePanel14.Location = new System.Drawing.Point(0, 0);
            this.expandablePanel14.Name = "expandablePanel14";
            this.expandablePanel14.Size = new System.Drawing.Size(134, 573);
            this.expandablePanel14.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel14.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel14.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel14.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel14.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanel14.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel14.Style.GradientAngle = 90;
            this.expandablePanel14.TabIndex = 31;
            this.expandablePanel14.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel14.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel14.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel14.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RoundCorner;
            this.expandablePanel14.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel14.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel14.TitleStyle.GradientAngle = 90;
            this.expandablePanel14.TitleText = "Option";
            // 
            // buttonX3
            // 
            this.buttonX3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX3.ColorTable = DevComponents.DotNetBar.eButtonColor.PaleGreenWithBorder;
            this.buttonX3.Location = new System.Drawing.Point(37, 177);
            this.buttonX3.Name = "buttonX3";
            this.buttonX3.Size = new System.Drawing.Size(63, 26);
            this.buttonX3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX3.TabIndex = 31;
            this.buttonX3.Text = "Next";
            this.buttonX3.Click += new System.EventHandler(this.buttonX3_Click);
            // 
            // buttonX4
            // 
            this.buttonX4.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX4.ColorTable = DevComponents.DotNetBar.eButtonColor.PaleGreenWithBorder;
            this.buttonX4.Location = new System.Drawing.Point(37, 122);
            this.buttonX4.Name = "buttonX4";
            this.buttonX4.Size = new System.Drawing.Size(63, 26);
            this.buttonX4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX4.TabIndex = 31;
            this.buttonX4.Text = "previous";
            this.buttonX4.Click += new System.EventHandler(this.buttonX4_Click);
            // 
            // superTabItem_EventWave
            // 
            this.superTabItem_EventWave.AttachedControl = this.superTabControlPanel18;
            this.superTabItem_EventWave.GlobalItem = false;
            this.superTabItem_EventWave.Name = "superTabItem_EventWave";
            this.superTabItem_EventWave.Text = "Wave";
            // 
            // Form_inrushFolder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(952, 600);
            this.Controls.Add(this.superTabControl2);
            this.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "Form_inrushFolder";
            this.Text = "Form_inrushFolder";
            this.Load += new System.EventHandler(this.Form_inrushFolder_Load);
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl2)).EndInit();
            this.superTabControl2.ResumeLayout(false);
            this.superTabControlPanel16.ResumeLayout(false);
            this.superTabControlPanel17.ResumeLayout(false);
            this.expandablePanel12.ResumeLayout(false);
            this.groupPanel19.ResumeLayout(false);
            this.superTabControlPanel18.ResumeLayout(false);
            this.superTabControlPanel14.ResumeLayout(false);
            this.expandablePanel14.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Controls created by InitializeComponent. panelEx12 and panelEx14 host the shared chart,
        /// and the handlers compare the chart's Parent against these two panels to know which view
        /// is active.
        /// </summary>
        private DevComponents.DotNetBar.SuperTabControl superTabControl2;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel17;
        private DevComponents.DotNetBar.PanelEx panelEx12;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel12;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel19;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.ButtonX buttonX2;
        private DevComponents.DotNetBar.ButtonX buttonNext;
        private DevComponents.DotNetBar.ButtonX buttonPrevious;
        private DevComponents.DotNetBar.SuperTabItem superTabItem_Trend;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel16;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl superGridControl1;
        private DevComponents.DotNetBar.SuperTabItem superTabItem2;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel18;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel14;
        private DevComponents.DotNetBar.PanelEx panelEx14;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel14;
        private DevComponents.DotNetBar.ButtonX buttonX3;
        private DevComponents.DotNetBar.ButtonX buttonX4;
        private DevComponents.DotNetBar.SuperTabItem superTabItem_EventWave;
        #endregion
    }
}
