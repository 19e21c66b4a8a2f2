/*
 * Loads harmonic records from a binary measurement file and plots one chosen harmonic of one
 * channel as up to three time series on the LightningChart control. The file is walked as a chain
 * of records, each starting with a 32-bit offset to the next record and a 32-bit item id. Records
 * whose timestamps line up with the shared dtAvgCommonList timeline are kept. One 32-bit float is
 * picked from each kept record, and records are sorted into three lists by item id. flagMinMax
 * then chooses which of those lists set the Y range and are drawn. The X range comes from the
 * shared xMin/xMax fields, and the initial Y range and zoomFactorY are kept in fields used by the
 * Y-axis range handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ZedGraph;
using Arction.WinForms.Charting;

namespace PQA
{
    public partial class Form_pqa2Folder : Form
    {
        #region harmonic
        /// <summary>
        /// Reads strFileName and picks harmonic index nHarm (0–99) of channel nType (0–2) from each
        /// record. Ids 2717909053/2717909056 go to fList, 2717909054/2717909057 to fListF, and
        /// 2717909052/2717909055 to fListFS, with the second id of each pair holding indices 50–99.
        /// In flagMinMax each hex digit is a switch: 0x100 is fList ("Max"), 0x010 is fListF
        /// ("Min") and 0x001 is fListFS ("Avg"). It then rebuilds the chart's Y axis and series, or
        /// hides the chart when fListFS is empty.
        /// </summary>
        private void DealPHarmonic(string strFileName, int nHarm, int nType,UInt32 flagMinMax)
        {
            // Timestamps of accepted records, one list per group. Only dtList drives the X axis
            // and the sample timing of all three series.
            List<DateTime> dtList = new List<DateTime>();
            List<DateTime> dtListF = new List<DateTime>();
            List<DateTime> dtListFS = new List<DateTime>();
            // Picked values, one per accepted record, parallel to the matching timestamp list.
            List<float> fList = new List<float>();
            List<float> fListF = new List<float>();
            List<float> fListFS = new List<float>();
            // Per-group cursor into dtAvgCommonList: index 0 is the power group, 1 is fund and 2
            // is fund sign. A record is accepted only if its time equals
            // dtAvgCommonList[nCount[k]].
            int[] nCount = new int [3]{0,0,0};
            #region 20150624 open file
            FileStream fs = new FileStream(strFileName, FileMode.Open, FileAccess.Read);
            byte[] bytes8 = new byte[8];
            byte[] b = new byte[4];
            // Offset of the first record header; the chain walk starts here.
            UInt32 nArrayIndex = 24;

            uint itemId;

            try
            {

                // An offset of UInt32.MaxValue in a record header marks the end of the chain.
                uint sectionEnd = UInt32.MaxValue;
                uint currentPosition = nArrayIndex;

                long fileLength = fs.Length;

                // Stops at the end marker or at an offset past the file end. currentPosition
                // already holds the next record's offset while the current record's body is being
                // read.
                while (currentPosition != sectionEnd && currentPosition < fileLength)
                {
                    DateTime dt = new DateTime(1970, 1, 1);
                    // Each pass seeks to the record start, so bytes left unread in the previous
                    // record's body do not matter.
                    fs.Seek(currentPosition, SeekOrigin.Begin);
                    int readCount = fs.Read(b, 0, 4);
                    if (readCount == 0)//no data
                        break;

                    // First header word: offset of the next record. The stream itself stays at
                    // this record and goes on to the item id.
                    currentPosition = System.BitConverter.ToUInt32(b, 0);
                    readCount = fs.Read(b, 0, 4);
                    if (readCount == 0)//no data
                        break;

                    itemId = System.BitConverter.ToUInt32(b, 0);

                    readCount = fs.Read(b, 0, 4);
                    if (readCount == 0)//no data
                        break;

                    // Third header word, read only to move the stream on to the record body; its
                    // value is not used.
                    System.BitConverter.ToUInt32(b, 0);
                    float fDataTem = 0;
                    // Body layout for all six ids: an 8-byte millisecond timestamp, 4 skipped
                    // bytes, then 50 floats for each channel that exists.
                    if (itemId == 2717909053) //Harmonic power
                    {
                        fs.Read(bytes8, 0, 8);
                        Int64 nTimestamp = BitConverter.ToInt64(bytes8, 0);
                        // The timestamp counts milliseconds from 1970-01-01, e.g. 86,400,000 gives
                        // 1970-01-02 00:00.
                        dt = dt.AddMilliseconds(nTimestamp);
                        // A configured zone adds a fixed hour offset. Otherwise ToLocalTime treats
                        // the Unspecified-kind value as UTC and converts it with the machine's
                        // zone.
                        if (Form_main.bSetTimezone)
                        {
                            dt = dt.AddHours(Form_main.dTimeZone);
                        }
                        else
                        {
                            dt = dt.ToLocalTime();
                        }
                        // Skips the 4 bytes between the timestamp and the float block.
                        readCount = fs.Read(b, 0, 4);
                      
                        // The Count check keeps the index inside dtAvgCommonList. A record whose
                        // time differs from the expected common timestamp is skipped entirely,
                        // without reading its floats.
                        if (dtList.Count < dtAvgCommonList.Count && dt == dtAvgCommonList[nCount[0]])
                        {
                            dtList.Add(dt);
                            // Floats are stored channel by channel, and only channels flagged in
                            // bChlExit have a block. Every float of every present channel must be
                            // read so that the stream stays aligned on the wanted value.
                            for (int chl = 0; chl < 3; chl++)
                            {
                                if (bChlExit[chl])
                                {
                                    // h is the harmonic index of the float being read. For nHarm =
                                    // 3 and nType = 1 with all channels present, the kept float is
                                    // the 54th one after the skipped bytes (50 for channel 0, then
                                    // index 3).
                                    for (int h = 0; h < 50; h++)
                                    {
                                        readCount = fs.Read(b, 0, 4);
                                        if (chl == nType && nHarm == h)
                                        {
                                            fDataTem = BitConverter.ToSingle(b, 0);
                                            // The cursor advances only when a value is taken, so
                                            // it equals the number of values stored in fList.
                                            nCount[0]++;
                                            fList.Add(float.Parse(fDataTem.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                      
                                          
                    }
                    else if (itemId == 2717909054) //Harmonic fund
                    {
                        fs.Read(bytes8, 0, 8);
                        Int64 nTimestamp = BitConverter.ToInt64(bytes8, 0);
                        dt = dt.AddMilliseconds(nTimestamp);
                        if (Form_main.bSetTimezone)
                        {
                            dt = dt.AddHours(Form_main.dTimeZone);
                        }
                        else
                        {
                            dt = dt.ToLocalTime();
                        }
                        readCount = fs.Read(b, 0, 4);
                        // Same matching as the power group, using the fund cursor nCount[1] and
                        // its own timestamp list.
                        if (dtListF.Count < dtAvgCommonList.Count && dt == dtAvgCommonList[nCount[1]])
                        {
                            dtListF.Add(dt);
                            for (int chl = 0; chl < 3; chl++)
                            {
                                if (bChlExit[chl])
                                {
                                    for (int h = 0; h < 50; h++)
                                    {
                                        readCount = fs.Read(b, 0, 4);
                                        if (chl == nType && nHarm == h)
                                        {
                                            fDataTem = BitConverter.ToSingle(b, 0);
                                            nCount[1]++;
                                            fListF.Add(float.Parse(fDataTem.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                       
                       
                    }
                    else if (itemId == 2717909052) //Harmonic fund sign
                    {
                        fs.Read(bytes8, 0, 8);
                        Int64 nTimestamp = BitConverter.ToInt64(bytes8, 0);
                        dt = dt.AddMilliseconds(nTimestamp);
                        if (Form_main.bSetTimezone)
                        {
                            dt = dt.AddHours(Form_main.dTimeZone);
                        }
                        else
                        {
                            dt = dt.ToLocalTime();
                        }
                        readCount = fs.Read(b, 0, 4);
                        // Same matching for the fund-sign group, cursor nCount[2].
                        if (dtListFS.Count < dtAvgCommonList.Count && dt == dtAvgCommonList[nCount[2]])
                        {
                            dtListFS.Add(dt);
                            for (int chl = 0; chl < 3; chl++)
                            {
                                if (bChlExit[chl])
                                {
                                    for (int h = 0; h < 50; h++)
                                    {
                                        readCount = fs.Read(b, 0, 4);
                                        if (chl == nType && nHarm == h)
                                        {
                                            fDataTem = BitConverter.ToSingle(b, 0);
                                            nCount[2]++;
                                            fListFS.Add(float.Parse(fDataTem.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                       
                      
                        
                    }
                    else if (itemId == 2717909056) //Harmonic power 51-100
                    {
                        fs.Read(bytes8, 0, 8);
                        Int64 nTimestamp = BitConverter.ToInt64(bytes8, 0);
                        dt = dt.AddMilliseconds(nTimestamp);
                        if (Form_main.bSetTimezone)
                        {
                            dt = dt.AddHours(Form_main.dTimeZone);
                        }
                        else
                        {
                            dt = dt.ToLocalTime();
                        }
                        readCount = fs.Read(b, 0, 4);
                        // This record carries indices 50–99 but shares the timestamp list, cursor
                        // and value list with the 0–49 power record.
                        if (dtList.Count < dtAvgCommonList.Count && dt == dtAvgCommonList[nCount[0]])
                        {
                            dtList.Add(dt);
                            for (int chl = 0; chl < 3; chl++)
                            {
                                if (bChlExit[chl])
                                {
                                    // h starts at 50, so nHarm is matched as an absolute index;
                                    // nHarm = 60 picks the 11th float of the nType block.
                                    for (int h = 50; h < (2 * 50); h++)
                                    {
                                        readCount = fs.Read(b, 0, 4);
                                        if (chl == nType && nHarm == h)
                                        {
                                            fDataTem = BitConverter.ToSingle(b, 0);
                                            nCount[0]++;
                                            fList.Add(float.Parse(fDataTem.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                      
                       
                      
                    }
                    else if (itemId == 2717909057) //Harmonic fund 51-100
                    {
                        fs.Read(bytes8, 0, 8);
                        Int64 nTimestamp = BitConverter.ToInt64(bytes8, 0);
                        dt = dt.AddMilliseconds(nTimestamp);
                        if (Form_main.bSetTimezone)
                        {
                            dt = dt.AddHours(Form_main.dTimeZone);
                        }
                        else
                        {
                            dt = dt.ToLocalTime();
                        }
                        readCount = fs.Read(b, 0, 4);
                        // Upper-half fund record, feeding the same fListF and nCount[1] as the
                        // lower half.
                        if (dtListF.Count < dtAvgCommonList.Count && dt == dtAvgCommonList[nCount[1]])
                        {
                            dtListF.Add(dt);
                            for (int chl = 0; chl < 3; chl++)
                            {
                                if (bChlExit[chl])
                                {
                                    for (int h = 50; h < (2 * 50); h++)
                                    {
                                        readCount = fs.Read(b, 0, 4);
                                        if (chl == nType && nHarm == h)
                                        {
                                            fDataTem = BitConverter.ToSingle(b, 0);
                                            nCount[1]++;
                                            fListF.Add(float.Parse(fDataTem.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                       
                       
                    }
                    else if (itemId == 2717909055) //Harmonic fund sign 51-100
                    {
                        fs.Read(bytes8, 0, 8);
                        Int64 nTimestamp = BitConverter.ToInt64(bytes8, 0);
                        dt = dt.AddMilliseconds(nTimestamp);
                        if (Form_main.bSetTimezone)
                        {
                            dt = dt.AddHours(Form_main.dTimeZone);
                        }
                        else
                        {
                            dt = dt.ToLocalTime();
                        }
                        readCount = fs.Read(b, 0, 4);
                        // Upper-half fund-sign record, feeding fListFS and nCount[2].
                        if (dtListFS.Count < dtAvgCommonList.Count && dt == dtAvgCommonList[nCount[2]])
                        {
                            dtListFS.Add(dt);
                            for (int chl = 0; chl < 3; chl++)
                            {
                                if (bChlExit[chl])
                                {
                                    for (int h = 50; h < (2 * 50); h++)
                                    {
                                        readCount = fs.Read(b, 0, 4);
                                        if (chl == nType && nHarm == h)
                                        {
                                            fDataTem = BitConverter.ToSingle(b, 0);
                                            nCount[2]++;
                                            fListFS.Add(float.Parse(fDataTem.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                        
                        
                    }

                }
            }
            finally
            {
                // The stream is released whether the walk ends normally or a read throws.
                if (fs != null)
                {
                    fs.Dispose();
                }
            }
            #endregion
            // Without fund-sign values the chart is hidden and none of the plotting below runs.
            if (fListFS.Count == 0)
            {
                lightningChartUltimate1.Visible = false;
            }
            else
            {
                lightningChartUltimate1.Visible = true;
                #region 20150624 lightning chart
                // The batch of axis and series changes is bracketed by BeginUpdate/EndUpdate, and
                // the old Y axes and series are cleared so that repeated calls do not stack them
                // up.
                this.lightningChartUltimate1.BeginUpdate();

                // Remove existing axes, and create new
                lightningChartUltimate1.ViewXY.YAxes.Clear();
                
                // Clear existing SampleDataSeries
                lightningChartUltimate1.ViewXY.SampleDataSeries.Clear();

                // Clear existing PointLineSeriesses
                lightningChartUltimate1.ViewXY.PointLineSeries.Clear();
                

                // X Axis
                int xm = dtList.Count();
                Arction.WinForms.Charting.Axes.AxisX xAxis = lightningChartUltimate1.ViewXY.XAxes[0];
                xAxis.ValueType = Arction.WinForms.Charting.AxisValueType.DateTime;
                xAxis.AutoFormatLabels = false;
                xAxis.LabelsTimeFormat = "yyyy/MM/dd\nHH:mm:ss";
                // Axis values for DateTime are counted from this origin year, so it is set from
                // the first sample before any DateTimeToAxisValue call.
                xAxis.DateOriginYear = dtList[0].Year;
                xAxis.Title.Visible = false;
                xAxis.LabelsColor = System.Drawing.Color.Black;
                xAxis.MajorGrid.Color = System.Drawing.Color.DarkGray;
                xAxis.MajorGrid.Pattern = LinePattern.DotDotDotSpaced; //dash line
                xAxis.LabelsFont = new Font(new FontFamily("Arial"), 9.5f, FontStyle.Regular);
                // The data span is set here, and the later SetRange(xMin, xMax) replaces it.
                xAxis.Minimum = xAxis.DateTimeToAxisValue(dtList[0]);
                xAxis.Maximum = xAxis.DateTimeToAxisValue(dtList[xm - 1]);
                xAxis.ScrollMode = Arction.WinForms.Charting.XAxisScrollMode.None;



                // First Y Axis - on left side
                Arction.WinForms.Charting.Axes.AxisY mainYAxis = new Arction.WinForms.Charting.Axes.AxisY(lightningChartUltimate1.ViewXY);
                mainYAxis.Title.Text = "Harmonic Power(W)";
                mainYAxis.Title.Font = new Font(new FontFamily("Times"), 10, FontStyle.Bold);
                mainYAxis.Title.Shadow.Style = Arction.WinForms.Charting.TextShadowStyle.Off;
                mainYAxis.Title.Color = System.Drawing.Color.Black;
                // Axis Labels
                mainYAxis.LabelsColor = System.Drawing.Color.Black;
                mainYAxis.MajorGrid.Color = System.Drawing.Color.DarkGray;
                mainYAxis.MajorGrid.Pattern = LinePattern.DotDotDotSpaced;
                mainYAxis.LabelsFont = new Font(new FontFamily("Arial"), 9.5f, FontStyle.Regular);

                
                float fMaxF = fList.Max();
                float fMaxFS = fListF.Max();
                float fMaxFH = fListFS.Max();
                float fMinF = fList.Min();
                float fMinFS = fListF.Min();
                float fMinFH = fListFS.Min();
                float fMax = 0, fMin = 0;
                // The range covers only the lists chosen in flagMinMax, trying the three-list
                // combination first, then pairs, then single lists. With 0x110 it spans fList and
                // fListF. With no known bit set, both bounds stay 0.
                if ((flagMinMax & 0x111) == 0x111)
                {
                    fMax = Math.Max(Math.Max(fMaxF, fMaxFS), fMaxFH);
                    fMin = Math.Min(Math.Min(fMinF, fMinFS), fMinFH);
                }
                else if ((flagMinMax & 0x110) == 0x110)
                {
                    fMax = Math.Max(fMaxF, fMaxFS);
                    fMin = Math.Min(fMinF, fMinFS);
                }
                else if ((flagMinMax & 0x101) == 0x101)
                {
                    fMax = Math.Max(fMaxF, fMaxFH);
                    fMin = Math.Min(fMinF, fMinFH); 
                }
                else if ((flagMinMax & 0x011) == 0x011)
                {
                    fMax = Math.Max(fMaxFS, fMaxFH);
                    fMin = Math.Min(fMinFS, fMinFH);
                }
                else if ((flagMinMax & 0x100) == 0x100)
                {
                    fMax = fMaxF;
                    fMin = fMinF;
                }
                else if ((flagMinMax & 0x010) == 0x010)
                {
                    fMax = fMaxFS;
                    fMin = fMinFS;
                }
                else if ((flagMinMax & 0x001) == 0x001)
                {
                    fMax = fMaxFH;
                    fMin = fMinFH;
                }


                // When both bounds are 0 (no selection, or all-zero data), a fixed ±0.1 band gives
                // the axis a non-empty range.
                if (fMin == 0 && fMax == 0)
                {
                    mainYAxis.SetRange(-0.1, 0.1);
                }
                else if (Math.Abs(fMax - fMin) < (Math.Abs((fMax + fMin) / 2) * 0.05)) // 2015/07/24 fmax=fMin            
                {
                    // This case covers a spread under 5% of the mean's size; the range is widened
                    // by 10% of the larger magnitude on each side. E.g. min 100, max 101: spread 1
                    // < 5.025, padding 10.1, range 89.9 to 111.1.
                    mainYAxis.SetRange(fMin - Math.Max(Math.Abs(fMax), Math.Abs(fMin)) * 0.1, fMax + Math.Max(Math.Abs(fMax), Math.Abs(fMin)) * 0.1); //when it is round, add the range
                }
                else
                {
                    // Otherwise half the spread is added on each side. E.g. min 10, max 20 gives 5
                    // to 25.
                    mainYAxis.SetRange((fMin - (fMax - fMin) / 2), (fMax + (fMax - fMin) / 2));
                }

                lightningChartUltimate1.ViewXY.YAxes.Add(mainYAxis);
                // The unzoomed range is stored in fields so that the zoom step below, and the
                // range handler, can work from it.
                yMaxInitial = mainYAxis.Maximum;
                yMinInitial = mainYAxis.Minimum;

               
                // AxisRangeChanged event handlers
                mainYAxis.RangeChanged += new Arction.WinForms.Charting.Axes.AxisBase.RangeChangedEventHandler(yAxis1_RangeChanged);


                // Zoom keeps the initial midpoint and sets the height to zoomFactorY times the
                // initial height; center here is the new top. E.g. range 5..25 with factor 0.5:
                // center = (10 + 30) / 2 = 20, min = 20 − 10 = 10, giving 10..20. A factor of 1
                // returns 5..25.
                double center = (zoomFactorY * (yMaxInitial - yMinInitial) + yMaxInitial + yMinInitial) / 2;
                double min = center - zoomFactorY * (yMaxInitial - yMinInitial);
                mainYAxis.SetRange(min, center);


                // Each selected list becomes its own series on the shared X and Y axes; its color
                // and title mark which list it is.
                if ((flagMinMax & 0x100) == 0x100)
                {
                    Arction.WinForms.Charting.SeriesXY.SampleDataSeries series_F = new Arction.WinForms.Charting.SeriesXY.SampleDataSeries(
                     lightningChartUltimate1.ViewXY, xAxis, mainYAxis);
                    //line style
                    series_F.PointsVisible = false;
                    series_F.LineStyle.Color = System.Drawing.Color.Red;
                    series_F.LineStyle.Width = 2f; //line width            
                    //legend box
                    series_F.Title.Visible = false;
                    series_F.Title.Text = "Max";
                    series_F.Title.Color = series_F.LineStyle.Color;
                    series_F.ShowInLegendBox = true;

                    series_F.MouseInteraction = false;
                    series_F.MouseHighlight = MouseOverHighlight.Blink; //2015/07/14 add highlight
                    series_F.LimitYToStackSegment = true; //2015/07/22 limit boundary
                    //set sample

                    series_F.SampleFormat = Arction.WinForms.Charting.SampleFormat.SingleFloat;
                    // The samples are the picked floats in file order; with a fixed sampling
                    // frequency, sample i is drawn at the first timestamp plus i sample periods.
                    series_F.SamplesSingle = fList.ToArray();
                    // All series start at dtList[0] and take their spacing from dtList, even those
                    // filled from fListF or fListFS.
                    series_F.FirstSampleTimeStamp = xAxis.DateTimeToAxisValue(dtList[0]);
                    if (dtList.Count > 1)
                    {
                        // The frequency is the inverse of the first gap, e.g. 60 s apart gives
                        // 1/60 Hz. Even spacing is assumed for the whole series. With one sample,
                        // no frequency is set here.
                        series_F.SamplingFrequency = 1.0 / (dtList[1] - dtList[0]).TotalSeconds;
                    }
                    lightningChartUltimate1.ViewXY.SampleDataSeries.Add(series_F);
                }

                if ((flagMinMax & 0x010) == 0x010)
                {
                    Arction.WinForms.Charting.SeriesXY.SampleDataSeries series_FS = new Arction.WinForms.Charting.SeriesXY.SampleDataSeries(
                     lightningChartUltimate1.ViewXY, xAxis, mainYAxis);
                    //line style
                    series_FS.PointsVisible = false;
                    series_FS.LineStyle.Color = System.Drawing.Color.Blue;
                    series_FS.LineStyle.Width = 2f; //line width            
                    //legend box
                    series_FS.Title.Visible = false;
                    series_FS.Title.Text = "Min";
                    series_FS.Title.Color = series_FS.LineStyle.Color;
                    series_FS.ShowInLegendBox = true;

                    series_FS.MouseInteraction = false;
                    series_FS.MouseHighlight = MouseOverHighlight.Blink; //2015/07/14 add highlight
                    series_FS.LimitYToStackSegment = true; //2015/07/22 limit boundary
                    //set sample

                    series_FS.SampleFormat = Arction.WinForms.Charting.SampleFormat.SingleFloat;
                    // Series for the fund list (fListF), shown as "Min".
                    series_FS.SamplesSingle = fListF.ToArray();
                    series_FS.FirstSampleTimeStamp = xAxis.DateTimeToAxisValue(dtList[0]);
                    if (dtList.Count > 1)
                    {
                        series_FS.SamplingFrequency = 1.0 / (dtList[1] - dtList[0]).TotalSeconds;
                    }
                    lightningChartUltimate1.ViewXY.SampleDataSeries.Add(series_FS);
                }

                ////Average                 
                Arction.WinForms.Charting.SeriesXY.SampleDataSeries series_FH;
                if ((flagMinMax & 0x001) == 0x001)
                {
                    series_FH = new Arction.WinForms.Charting.SeriesXY.SampleDataSeries(
                   lightningChartUltimate1.ViewXY, xAxis, mainYAxis);
                    //line style
                    series_FH.PointsVisible = false;
                    series_FH.LineStyle.Color = System.Drawing.Color.Green;
                    series_FH.LineStyle.Width = 2f; //line width            
                    //legend box
                    series_FH.Title.Visible = false;
                    series_FH.Title.Text = "Avg";
                    series_FH.Title.Color = series_FH.LineStyle.Color;
                    series_FH.ShowInLegendBox = true;

                    series_FH.MouseInteraction = false;
                    series_FH.MouseHighlight = MouseOverHighlight.Blink; //2015/07/14 add highlight
                    series_FH.LimitYToStackSegment = true; //2015/07/22 limit boundary
                    //set sample

                    series_FH.SampleFormat = Arction.WinForms.Charting.SampleFormat.SingleFloat;
                    // Series for the fund-sign list (fListFS), shown as "Avg".
                    series_FH.SamplesSingle = fListFS.ToArray();
                    series_FH.FirstSampleTimeStamp = xAxis.DateTimeToAxisValue(dtList[0]);
                    if (dtList.Count > 1)
                    {
                        series_FH.SamplingFrequency = 1.0 / (dtList[1] - dtList[0]).TotalSeconds;
                    }
                    lightningChartUltimate1.ViewXY.SampleDataSeries.Add(series_FH);
                } 
                //set x axis range
                xAxis.SetRange(xMin, xMax);

                // EndUpdate is called before the pixel conversions below, so that ValueToCoord
                // works on the final axis ranges.
                this.lightningChartUltimate1.EndUpdate();


                #region 20150708 cursor
                // pCenter is the pixel position of the middle of the current X and Y ranges, kept
                // in a field as the starting point for the cursor.
                pCenter.X = (int)lightningChartUltimate1.ViewXY.XAxes[0].ValueToCoord(((xAxis.Maximum - xAxis.Minimum) / 2) + xAxis.Minimum, true);
                pCenter.Y = (int)lightningChartUltimate1.ViewXY.YAxes[0].ValueToCoord(((mainYAxis.Maximum - mainYAxis.Minimum) / 2) + mainYAxis.Minimum, true);
                #endregion
                #endregion
            }
        }
        #endregion

    }
}
