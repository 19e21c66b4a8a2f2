/*
 * Loads one comma-separated log of timestamped readings into the form's LightningChart and draws
 * it as up to three line series against time. For harmonic files it can also draw a second Y axis
 * of phase angles. DealData clears the chart and keeps the rows whose first-column timestamp lies
 * between startTime and endTime. For harmonic files it rescales the readings against a companion
 * file named by strHarm1Name. The bits of flagMinMax choose which of the MAX, MIN and AVG series
 * are drawn and which of them set the Y range, while b2300 limits reading to the column drawn as
 * AVG. State is shared with the rest of the form through fields such as folderPath, xMin/xMax, the
 * saved initial Y ranges, zoomFactorY, pCenter and strHarmPhase, which is emptied after every
 * call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.SeriesXY;
using System.ComponentModel.Design;
using System.IO;
using System.Data.SqlClient;

namespace PQA
{
    public partial class Form_logger : Form
    {
        /// <summary>
        /// Rebuilds the whole chart for one channel: channel_str becomes the chart title, strYTitle
        /// the first Y axis title, and strFileName is appended to folderPath to open the data file.
        /// Any exception, such as a row that fails to parse or a time window with no rows, ends the
        /// pending chart update and is rethrown to the caller.
        /// </summary>
        private void DealData(string channel_str, string strYTitle, string strFileName, uint flagMinMax)
        {
            // Timestamps of the kept rows. Index i here matches index i in value1..value3, and the
            // first two entries set the start time and sample rate of every series drawn below.
            List<DateTime> datetime = new List<DateTime>();

            // Rendering is held until EndUpdate, at the end or on an exception, and every change
            // made in between is applied together.
            lightningChartUltimate1.BeginUpdate();
            try
            {
                // Clear the old series
                lightningChartUltimate1.ViewXY.YAxes.Clear();
                lightningChartUltimate1.ViewXY.SampleDataSeries.Clear();
                    // Point-line series are cleared too, although only sample series are added
                    // below, so nothing drawn by a previous call is left on the chart.
                    lightningChartUltimate1.ViewXY.PointLineSeries.Clear();

                // Create and configure new Chart Title
                var titleStyle = lightningChartUltimate1.Title;
                titleStyle.Shadow.Style = (TextShadowStyle)0;
                titleStyle.Color = Color.Black;
                titleStyle.Text = channel_str;

                // Fix X axis 
                AxisX xAxis1 = lightningChartUltimate1.ViewXY.XAxes[0];
                xAxis1.ValueType = (AxisValueType)3;
                xAxis1.AutoFormatLabels = false;
                // Tick labels show the date and the time on two lines.
                xAxis1.LabelsTimeFormat = "yyyy/MM/dd\nHH:mm:ss";
                xAxis1.Title.Visible = false;
                xAxis1.LabelsColor = Color.Black;
                    xAxis1.MajorGrid.Color = Color.DarkGray;
                    xAxis1.MajorGrid.Pattern = (LinePattern)252645135;
                    xAxis1.LabelsFont = new Font("Arial", 9.5F, FontStyle.Regular);

                lightningChartUltimate1.ViewXY.AxisLayout.YAxesLayout = YAxesLayout.Layered;

                // First Y axis, for the file's readings. It is added right after the axes were
                // cleared, so it is YAxes[0] when pCenter is computed at the end.
                AxisY yAxis1 = new AxisY(lightningChartUltimate1.ViewXY);
                yAxis1.Title.Font = new Font(new FontFamily("Times"), 10, FontStyle.Bold);
                yAxis1.Title.Shadow.Style = (TextShadowStyle)0;
                yAxis1.Title.Color = Color.Black;
                yAxis1.Title.Text = strYTitle;
                yAxis1.LabelsColor = Color.Black;
                yAxis1.MajorGrid.Color = Color.DarkGray;
                yAxis1.MajorGrid.Pattern = (LinePattern)252645135;
                yAxis1.LabelsFont = new Font("Arial", 9.5F, FontStyle.Regular);
                yAxis1.Minimum = 0;
                yAxis1.Maximum = 1;
                lightningChartUltimate1.ViewXY.YAxes.Add(yAxis1);

                // value1, value2 and value3 take columns 2, 3 and 1 of each row. They are drawn as
                // the MAX, MIN and AVG series when flagMinMax has bit 0x100, 0x010 or 0x001 set.
                List<float> value1 = new List<float>();
                List<float> value2 = new List<float>();
                List<float> value3 = new List<float>();
                string linepH;
                string[] SplitpH;
                // folderPath and strFileName are joined with plain concatenation, so any path
                // separator must already be part of one of them.
                using (var reader = new StreamReader(folderPath + strFileName))
                {
                    while ((linepH = reader.ReadLine()) != null)
                    {
                        SplitpH = linepH.Split(',');
                        // Only rows with startTime <= timestamp <= endTime are kept, both ends
                        // included. A row with too few columns, or a field that fails to parse,
                        // throws and aborts the whole call through the catch below.
                        if (DateTime.Parse(SplitpH[0]) >= startTime && DateTime.Parse(SplitpH[0]) <= endTime)
                        {
                            datetime.Add(DateTime.Parse(SplitpH[0]));
                            value3.Add(Convert.ToSingle(SplitpH[1]));
                            // With b2300 set only column 1 is read, so value1 and value2 stay
                            // empty and the range code below uses value3 alone.
                            if (b2300 == false)
                            {
                                value1.Add(Convert.ToSingle(SplitpH[2]));
                                value2.Add(Convert.ToSingle(SplitpH[3]));
                            }
                        }
                    }
                }
                // Harmonic files are rescaled against strHarm1Name, read with the same time
                // filter. The loops below index harm1..harm3 at the positions of value1..value3,
                // so that file must give at least as many rows in the window, in the same order,
                // or the indexing throws.
                if ((strFileName.Contains("VHarmonic") == true) || (strFileName.Contains("IHarmonic") == true))
                {
                    List<float> harm1 = new List<float>();
                    List<float> harm2 = new List<float>();
                    List<float> harm3 = new List<float>();
                    using (var reader = new StreamReader(folderPath + strHarm1Name))
                    {
                        while ((linepH = reader.ReadLine()) != null)
                        {
                            SplitpH = linepH.Split(',');
                            if (DateTime.Parse(SplitpH[0]) >= startTime && DateTime.Parse(SplitpH[0]) <= endTime)
                            {
                                harm3.Add(Convert.ToSingle(SplitpH[1]));
                                if (b2300 == false)
                                {
                                    harm1.Add(Convert.ToSingle(SplitpH[2]));
                                    harm2.Add(Convert.ToSingle(SplitpH[3]));
                                }
                            }
                        }
                    }
                    if (b2300 == true)
                    {
                        // In b2300 mode, with the matching checkbox ticked, each reading becomes a
                        // percentage of harm3. Example: a reading of 11.5 with harm3 of 230 gives
                        // 11.5 / 230 * 100 = 5. A zero in harm3 gives 0 instead of a division.
                        if (((strFileName.Contains("VHarmonic") == true) && (checkBoxHVf.Checked == true)) ||
                            ((strFileName.Contains("IHarmonic") == true) && (checkBoxHIf.Checked == true)))
                        {
                            // Names containing " 1'th" skip the division and are set to 100 at
                            // every point.
                            if (strFileName.Contains(" 1'th") == true)
                            {
                                for (int i = 0; i < value3.Count; i++)
                                {
                                    value3[i] = 100;
                                }
                            }
                            else
                            {
                                for (int i = 0; i < value3.Count; i++)
                                {
                                    if(harm3[i] == 0)
                                        value3[i] = 0;
                                    else
                                        value3[i] = value3[i] / harm3[i] * 100;
                                }
                            }
                        }


                    }
                    else
                    {
                        // Without b2300, a " 1'th" name sets all three series to 100 when the
                        // matching checkbox is ticked: checkBoxHVf for VHarmonic, checkBoxHIf for
                        // IHarmonic.
                        if ((strFileName.Contains("VHarmonic") == true) && (strFileName.Contains(" 1'th") == true) && (checkBoxHVf.Checked == true))
                        {
                            for (int i = 0; i < value3.Count; i++)
                            {
                                value3[i] = 100;
                                value1[i] = 100;
                                value2[i] = 100;
                            }
                        }
                        else if ((strFileName.Contains("IHarmonic") == true) && (strFileName.Contains(" 1'th") == true) && (checkBoxHIf.Checked == true))
                        {
                            for (int i = 0; i < value3.Count; i++)
                            {
                                value3[i] = 100;
                                value1[i] = 100;
                                value2[i] = 100;
                            }
                        }
                        else if (((strFileName.Contains("VHarmonic") == true) && (strFileName.Contains(" 1'th") == false) && (checkBoxHV.Checked == true)) ||
                            ((strFileName.Contains("IHarmonic") == true) && (strFileName.Contains(" 1'th") == false) && (checkBoxHI.Checked == true)))
                        {
                            // Other orders, with checkBoxHV or checkBoxHI ticked, go the other
                            // way: each reading is taken as a percentage of the harm value.
                            // Example: 5 with a harm value of 230 gives 5 / 100 * 230 = 11.5. Only
                            // 100 is ever a divisor here, so zeros in harm1..harm3 cannot cause a
                            // division by zero.
                            for (int i = 0; i < value3.Count; i++)
                            {
                                value3[i] = value3[i] / 100 * harm3[i];
                                value1[i] = value1[i] / 100 * harm1[i];
                                value2[i] = value2[i] / 100 * harm2[i];
                            }
                        }
                    }  
                }

                // DateOriginYear is set before every DateTimeToAxisValue call below, including
                // each series' FirstSampleTimeStamp, so all of them use this origin. If no row
                // fell in the window, datetime is empty and datetime[0] throws here.
                xAxis1.DateOriginYear = datetime[0].Year;
                // x_range holds the axis value of the last kept timestamp, so it is the end of the
                // range, not its length.
                double x_range = xAxis1.DateTimeToAxisValue(datetime[datetime.Count - 1]);
                double x_start = xAxis1.DateTimeToAxisValue(datetime[0]);
                xAxis1.Minimum = x_start;
                xAxis1.Maximum = x_range;

                xAxis1.ScrollMode = XAxisScrollMode.None;

                // veffMax and veffMin stay 0 when flagMinMax has none of the three bits set, and
                // the padding rule below then turns that into a range of -0.1..0.1.
                float veffMax = 0, veffMin = 0;
                if (b2300 == true)
                {
                    veffMax = value3.Max();
                    veffMin = value3.Min();
                }
                else
                {
                    // MaxRed/MinRed come from value1, MaxGreen/MinGreen from value2 and
                    // MaxBlue/MinBlue from value3, matching bits 0x100, 0x010 and 0x001. Max and
                    // Min need non-empty lists, which holds here because datetime was non-empty
                    // and, without b2300, all three lists grow together.
                    float MaxRed, MaxGreen, MaxBlue, MinRed, MinGreen, MinBlue;
                    MaxRed = value1.Max();
                    MaxGreen = value2.Max();
                    MaxBlue = value3.Max();
                    MinRed = value1.Min();
                    MinGreen = value2.Min();
                    MinBlue = value3.Min();

                    // Combinations are tested from three series down to one, so the range covers
                    // just the series whose bits are set. Example: 0x101 fails the 0x111 and 0x110
                    // tests, then matches 0x101 and takes value1 and value3.
                    if ((flagMinMax & 0x111) == 0x111)
                    {
                        veffMax = Math.Max(Math.Max(MaxRed, MaxGreen), MaxBlue);
                        veffMin = Math.Min(Math.Min(MinRed, MinGreen), MinBlue);
                    }
                    else if ((flagMinMax & 0x110) == 0x110)
                    {
                        veffMax = Math.Max(MaxRed, MaxGreen);
                        veffMin = Math.Min(MinRed, MinGreen);
                    }
                    else if ((flagMinMax & 0x101) == 0x101)
                    {
                        veffMax = Math.Max(MaxRed, MaxBlue);
                        veffMin = Math.Min(MinRed, MinBlue);
                    }
                    else if ((flagMinMax & 0x011) == 0x011)
                    {
                        veffMax = Math.Max(MaxGreen, MaxBlue);
                        veffMin = Math.Min(MinGreen, MinBlue);
                    }
                    else if ((flagMinMax & 0x100) == 0x100)
                    {
                        veffMax = MaxRed;
                        veffMin = MinRed;
                    }
                    else if ((flagMinMax & 0x010) == 0x010)
                    {
                        veffMax = MaxGreen;
                        veffMin = MinGreen;
                    }
                    else if ((flagMinMax & 0x001) == 0x001)
                    {
                        veffMax = MaxBlue;
                        veffMin = MinBlue;
                    }
                }
                // Padding rule. All-zero data gets -0.1..0.1. A spread under 5% of the absolute
                // mean is padded by 10% of the larger magnitude, so 228..232 gives 204.8..255.2.
                // Any other spread gets half of itself added on each side, so 0..10 gives -5..15.
                // A flat nonzero series such as 5..5 falls in the second case and gets 4.5..5.5,
                // never a zero-height range.
                if (veffMin == 0 && veffMax == 0)
                    yAxis1.SetRange(-0.1, 0.1);
                else if (Math.Abs(veffMax - veffMin) < Math.Abs((veffMax + veffMin) / 2) * 0.05)
                    yAxis1.SetRange(veffMin - Math.Max(Math.Abs(veffMax), Math.Abs(veffMin)) * 0.1, veffMax + Math.Max(Math.Abs(veffMax), Math.Abs(veffMin)) * 0.1);
                else
                    yAxis1.SetRange(veffMin - (veffMax - veffMin) / 2, veffMax + (veffMax - veffMin) / 2);

                // Add event handler for range changed event.
                yMaxInitial = yAxis1.Maximum;
                yMinInitial = yAxis1.Minimum;
                // Only yAxis1 gets this RangeChanged handler; the phase axis built below has none.
                yAxis1.RangeChanged += yAxis1_RangeChanged;
                {
                    // The padded range was saved first, so zooming always starts from it.
                    // zoomFactorY scales the span around the centre of that range: max = centre +
                    // zoom*span/2 and min = max - zoom*span. Example: -5..15 with zoomFactorY 2
                    // gives span 20, max (40 + 10) / 2 = 25 and min 25 - 40 = -15.
                    double max = zoomFactorY * (yMaxInitial - yMinInitial) + yMaxInitial + yMinInitial;
                    max /= 2;
                    double min = max - zoomFactorY * (yMaxInitial - yMinInitial);
                    yAxis1.SetRange(min, max);
                    // Each set bit adds one SampleDataSeries on yAxis1. In b2300 mode value1 and
                    // value2 are empty, so bits 0x100 and 0x010 then add series with no samples.
                    if ((flagMinMax & 0x100) == 0x100)
                    {
                        // Create and configure new data series
                        SampleDataSeries sampleDataSeries1 = new SampleDataSeries(lightningChartUltimate1.ViewXY, xAxis1, yAxis1);
                        sampleDataSeries1.PointsVisible = false;
                        sampleDataSeries1.LineStyle.Color = Color.Red;
                        sampleDataSeries1.LineStyle.Width = 2.0f;
                        sampleDataSeries1.Title.Visible = false;
                        sampleDataSeries1.Title.Text = "MAX";
                        sampleDataSeries1.Title.Color = sampleDataSeries1.LineStyle.Color;
                        sampleDataSeries1.MouseInteraction = false;
                        //By default mouse highlighting is applied. Disable mouse highlighting for sample now.
                        sampleDataSeries1.MouseHighlight = MouseOverHighlight.None;
                        //By default, sample lines are limited into y stack segment. You can use this property to configure whether sample lines are clipped
                        //inside y stack segment or allowed to go outside y stack segment.
                        sampleDataSeries1.LimitYToStackSegment = true;

                        //Configure sample format that this series will accept
                        //Setting it to SampleFormat.SingleFloat will cause SampleDataSeries.FeedSamples() to accept single precision floating point values
                        sampleDataSeries1.SampleFormat = SampleFormat.SingleFloat;
                        sampleDataSeries1.SamplesSingle = value1.ToArray();
                        // Samples are placed at a fixed step from the first kept timestamp, and
                        // the step comes only from the gap between the first two rows, so the rows
                        // are drawn as if evenly spaced. Example: rows 600 s apart give 1/600 ≈
                        // 0.00167 Hz.
                        sampleDataSeries1.FirstSampleTimeStamp = xAxis1.DateTimeToAxisValue(datetime[0]);
                        // With a single row the frequency is not set. Two equal first timestamps
                        // make the divisor 0, which in double arithmetic gives infinity instead of
                        // an exception.
                        if (datetime.Count > 1)
                            sampleDataSeries1.SamplingFrequency = 1.0 / (datetime[1] - datetime[0]).TotalSeconds; //Sample rate Hz

                        lightningChartUltimate1.ViewXY.SampleDataSeries.Add(sampleDataSeries1);
                    }
                    if ((flagMinMax & 0x010) == 0x010)
                    {
                        // Create and configure new data series
                        SampleDataSeries sampleDataSeries2 = new SampleDataSeries(lightningChartUltimate1.ViewXY, xAxis1, yAxis1);
                        sampleDataSeries2.PointsVisible = false;
                        sampleDataSeries2.LineStyle.Color = Color.Blue;
                        sampleDataSeries2.LineStyle.Width = 2.0f;
                        sampleDataSeries2.Title.Visible = false;
                        sampleDataSeries2.Title.Text = "MIN";
                        sampleDataSeries2.Title.Color = sampleDataSeries2.LineStyle.Color;
                        sampleDataSeries2.MouseInteraction = false;
                        //By default mouse highlighting is applied. Disable mouse highlighting for sample now.
                        sampleDataSeries2.MouseHighlight = MouseOverHighlight.None;
                        //By default, sample lines are limited into y stack segment. You can use this property to configure whether sample lines are clipped
                        //inside y stack segment or allowed to go outside y stack segment.
                        sampleDataSeries2.LimitYToStackSegment = true;

                        //Configure sample format that this series will accept
                        //Setting it to SampleFormat.SingleFloat will cause SampleDataSeries.FeedSamples() to accept single precision floating point values
                        sampleDataSeries2.SampleFormat = SampleFormat.SingleFloat;
                        sampleDataSeries2.SamplesSingle = value2.ToArray();
                        sampleDataSeries2.FirstSampleTimeStamp = xAxis1.DateTimeToAxisValue(datetime[0]);
                        if (datetime.Count > 1)
                            sampleDataSeries2.SamplingFrequency = 1.0 / (datetime[1] - datetime[0]).TotalSeconds; //Sample rate Hz

                        lightningChartUltimate1.ViewXY.SampleDataSeries.Add(sampleDataSeries2);
                    }
                    // The three series differ only in colour, hidden title and data list. Their
                    // titles are set but not shown.
                    if ((flagMinMax & 0x001) == 0x001)
                    {
                        SampleDataSeries sampleDataSeries3 = new SampleDataSeries(lightningChartUltimate1.ViewXY, xAxis1, yAxis1);
                        sampleDataSeries3.PointsVisible = false;
                        sampleDataSeries3.LineStyle.Color = Color.Green;
                        sampleDataSeries3.LineStyle.Width = 2.0f;
                        sampleDataSeries3.Title.Visible = false;
                        sampleDataSeries3.Title.Text = "AVG";
                        sampleDataSeries3.Title.Color = sampleDataSeries3.LineStyle.Color;
                        sampleDataSeries3.MouseInteraction = false;
                        //By default mouse highlighting is applied. Disable mouse highlighting for sample now.
                        sampleDataSeries3.MouseHighlight = MouseOverHighlight.None;
                        //By default, sample lines are limited into y stack segment. You can use this property to configure whether sample lines are clipped
                        //inside y stack segment or allowed to go outside y stack segment.
                        sampleDataSeries3.LimitYToStackSegment = true;

                        //Configure sample format that this series will accept
                        //Setting it to SampleFormat.SingleFloat will cause SampleDataSeries.FeedSamples() to accept single precision floating point values
                        sampleDataSeries3.SampleFormat = SampleFormat.SingleFloat;
                        sampleDataSeries3.SamplesSingle = value3.ToArray();
                        sampleDataSeries3.FirstSampleTimeStamp = xAxis1.DateTimeToAxisValue(datetime[0]);
                        if (datetime.Count > 1)
                            sampleDataSeries3.SamplingFrequency = 1.0 / (datetime[1] - datetime[0]).TotalSeconds; //Sample rate Hz

                        lightningChartUltimate1.ViewXY.SampleDataSeries.Add(sampleDataSeries3);
                    }

                    // An xMin of -1 means no X range has been stored yet, so the data extents are
                    // stored and also kept as the initial range. Otherwise the earlier xMin/xMax
                    // are applied again, replacing the Minimum and Maximum just set from this
                    // file.
                    if (xMin == -1)
                    {
                        xMin = xAxis1.DateTimeToAxisValue(datetime[0]);
                        xMax = xAxis1.DateTimeToAxisValue(datetime[datetime.Count() - 1]);
                        xMinInitial = xMin;
                        xMaxInitial = xMax;
                    }
                    xAxis1.SetRange(xMin, xMax);
                }

                // Phase angles on a second Y axis
                if (strFileName.Contains("VHarmonic") == true || strFileName.Contains("IHarmonic") == true)
                {
                    // The phase axis is built only when strHarmPhase names a file. Because that
                    // field is emptied at the end of every call, it has to be set again before
                    // each call that should show phases.
                    if (strHarmPhase != "")
                    {
                        List<float> phase1 = new List<float>();
                        List<float> phase2 = new List<float>();
                        List<float> phase3 = new List<float>();
                        using (var reader = new StreamReader(folderPath + strHarmPhase))
                        {
                            while ((linepH = reader.ReadLine()) != null)
                            {
                                SplitpH = linepH.Split(',');
                                if (DateTime.Parse(SplitpH[0]) >= startTime && DateTime.Parse(SplitpH[0]) <= endTime)
                                {
                                    // All three phase columns are read even in b2300 mode, unlike
                                    // the readings above. The phase series take their timing from
                                    // datetime of the main file, so the phase file should give the
                                    // same rows in the window.
                                    phase3.Add(Convert.ToSingle(SplitpH[1]));
                                    phase1.Add(Convert.ToSingle(SplitpH[2]));
                                    phase2.Add(Convert.ToSingle(SplitpH[3]));
                                }
                            }
                        }

                        lightningChartUltimate1.ViewXY.AxisLayout.YAxesLayout = YAxesLayout.Layered;

                        // Second Y axis for phase angles. It uses the same X axis as yAxis1 and is
                        // added after it, so it is YAxes[1].
                        AxisY yAxis2 = new AxisY(lightningChartUltimate1.ViewXY);
                        yAxis2.Title.Font = new Font(new FontFamily("Times"), 10, FontStyle.Bold);
                        yAxis2.Title.Shadow.Style = (TextShadowStyle)0;
                        yAxis2.Title.Text = "Angle(°)";
                        yAxis2.Title.Color = Color.Black;
                        yAxis2.LabelsColor = Color.Black;
                        yAxis2.LabelsFont = new Font("Arial", 9.5F, FontStyle.Regular);
                        yAxis2.MajorGrid.Color = Color.DarkGray;
                        yAxis2.MajorGrid.Pattern = (LinePattern)252645135;
                        lightningChartUltimate1.ViewXY.YAxes.Add(yAxis2);

                        // Same range selection and padding as for yAxis1, applied to
                        // phase1..phase3. veffMax and veffMin are reused, and when no flag bit
                        // matches they are still 0 from the first block.
                        if (b2300 == true)
                        {
                            veffMax = phase3.Max();
                            veffMin = phase3.Min();
                        }
                        else
                        {
                            float MaxRed, MaxGreen, MaxBlue, MinRed, MinGreen, MinBlue;
                            MaxRed = phase1.Max();
                            MaxGreen = phase2.Max();
                            MaxBlue = phase3.Max();
                            MinRed = phase1.Min();
                            MinGreen = phase2.Min();
                            MinBlue = phase3.Min();

                            if ((flagMinMax & 0x111) == 0x111)
                            {
                                veffMax = Math.Max(Math.Max(MaxRed, MaxGreen), MaxBlue);
                                veffMin = Math.Min(Math.Min(MinRed, MinGreen), MinBlue);
                            }
                            else if ((flagMinMax & 0x110) == 0x110)
                            {
                                veffMax = Math.Max(MaxRed, MaxGreen);
                                veffMin = Math.Min(MinRed, MinGreen);
                            }
                            else if ((flagMinMax & 0x101) == 0x101)
                            {
                                veffMax = Math.Max(MaxRed, MaxBlue);
                                veffMin = Math.Min(MinRed, MinBlue);
                            }
                            else if ((flagMinMax & 0x011) == 0x011)
                            {
                                veffMax = Math.Max(MaxGreen, MaxBlue);
                                veffMin = Math.Min(MinGreen, MinBlue);
                            }
                            else if ((flagMinMax & 0x100) == 0x100)
                            {
                                veffMax = MaxRed;
                                veffMin = MinRed;
                            }
                            else if ((flagMinMax & 0x010) == 0x010)
                            {
                                veffMax = MaxGreen;
                                veffMin = MinGreen;
                            }
                            else if ((flagMinMax & 0x001) == 0x001)
                            {
                                veffMax = MaxBlue;
                                veffMin = MinBlue;
                            }
                        }
                        if (veffMin == 0 && veffMax == 0)
                            yAxis2.SetRange(-0.1, 0.1);
                        else if (Math.Abs(veffMax - veffMin) < Math.Abs((veffMax + veffMin) / 2) * 0.05)
                            yAxis2.SetRange(veffMin - Math.Max(Math.Abs(veffMax), Math.Abs(veffMin)) * 0.1, veffMax + Math.Max(Math.Abs(veffMax), Math.Abs(veffMin)) * 0.1);
                        else
                            yAxis2.SetRange(veffMin - (veffMax - veffMin) / 2, veffMax + (veffMax - veffMin) / 2);

                        // The padded phase range is saved in y2MaxInitial/y2MinInitial and zoomed
                        // with the same zoomFactorY and formula as yAxis1.
                        y2MaxInitial = yAxis2.Maximum;
                        y2MinInitial = yAxis2.Minimum;
                        {
                            double max = zoomFactorY * (y2MaxInitial - y2MinInitial) + y2MaxInitial + y2MinInitial;
                            max /= 2;
                            double min = max - zoomFactorY * (y2MaxInitial - y2MinInitial);
                            yAxis2.SetRange(min, max);
                        }

                        // The phase series follow the reading series: phase1 red (MAX), phase2
                        // blue (MIN) and phase3 green (AVG), each bound to yAxis2 and timed from
                        // datetime of the main file.
                        if ((flagMinMax & 0x100) == 0x100)
                        {
                            // Create and configure new data series
                            SampleDataSeries sampleDataSeries2 = new SampleDataSeries(lightningChartUltimate1.ViewXY, xAxis1, yAxis2);
                            sampleDataSeries2.PointsVisible = false;
                            sampleDataSeries2.LineStyle.Color = Color.Red;
                            sampleDataSeries2.LineStyle.Width = 2.0f;
                            sampleDataSeries2.Title.Visible = false;
                            sampleDataSeries2.Title.Text = "MAX";
                            sampleDataSeries2.Title.Color = sampleDataSeries2.LineStyle.Color;
                            sampleDataSeries2.MouseInteraction = false;
                            //By default mouse highlighting is applied. Disable mouse highlighting for sample now.
                            sampleDataSeries2.MouseHighlight = MouseOverHighlight.None;
                            //By default, sample lines are limited into y stack segment. You can use this property to configure whether sample lines are clipped
                            //inside y stack segment or allowed to go outside y stack segment.
                            sampleDataSeries2.LimitYToStackSegment = true;

                            //Configure sample format that this series will accept
                            //Setting it to SampleFormat.SingleFloat will cause SampleDataSeries.FeedSamples() to accept single precision floating point values
                            sampleDataSeries2.SampleFormat = SampleFormat.SingleFloat;
                            sampleDataSeries2.SamplesSingle = phase1.ToArray();
                            sampleDataSeries2.FirstSampleTimeStamp = xAxis1.DateTimeToAxisValue(datetime[0]);
                            if (datetime.Count > 1)
                                sampleDataSeries2.SamplingFrequency = 1.0 / (datetime[1] - datetime[0]).TotalSeconds; //Sample rate Hz

                            lightningChartUltimate1.ViewXY.SampleDataSeries.Add(sampleDataSeries2);
                        }
                        if ((flagMinMax & 0x010) == 0x010)
                        {
                            // Create and configure new data series
                            SampleDataSeries sampleDataSeries3 = new SampleDataSeries(lightningChartUltimate1.ViewXY, xAxis1, yAxis2);
                            sampleDataSeries3.PointsVisible = false;
                            sampleDataSeries3.LineStyle.Color = Color.Blue;
                            sampleDataSeries3.LineStyle.Width = 2.0f;
                            sampleDataSeries3.Title.Visible = false;
                            sampleDataSeries3.Title.Text = "MIN";
                            sampleDataSeries3.Title.Color = sampleDataSeries3.LineStyle.Color;
                            sampleDataSeries3.MouseInteraction = false;
                            //By default mouse highlighting is applied. Disable mouse highlighting for sample now.
                            sampleDataSeries3.MouseHighlight = MouseOverHighlight.None;
                            //By default, sample lines are limited into y stack segment. You can use this property to configure whether sample lines are clipped
                            //inside y stack segment or allowed to go outside y stack segment.
                            sampleDataSeries3.LimitYToStackSegment = true;

                            //Configure sample format that this series will accept
                            //Setting it to SampleFormat.SingleFloat will cause SampleDataSeries.FeedSamples() to accept single precision floating point values
                            sampleDataSeries3.SampleFormat = SampleFormat.SingleFloat;
                            sampleDataSeries3.SamplesSingle = phase2.ToArray();
                            sampleDataSeries3.FirstSampleTimeStamp = xAxis1.DateTimeToAxisValue(datetime[0]);
                            if (datetime.Count > 1)
                                sampleDataSeries3.SamplingFrequency = 1.0 / (datetime[1] - datetime[0]).TotalSeconds; //Sample rate Hz

                            lightningChartUltimate1.ViewXY.SampleDataSeries.Add(sampleDataSeries3);
                        }
                        if ((flagMinMax & 0x001) == 0x001)
                        {
                            SampleDataSeries sampleDataSeries4 = new SampleDataSeries(lightningChartUltimate1.ViewXY, xAxis1, yAxis2);
                            sampleDataSeries4.PointsVisible = false;
                            sampleDataSeries4.LineStyle.Color = Color.Green;
                            sampleDataSeries4.LineStyle.Width = 2.0f;
                            sampleDataSeries4.Title.Visible = false;
                            sampleDataSeries4.Title.Text = "AVG";
                            sampleDataSeries4.Title.Color = sampleDataSeries4.LineStyle.Color;
                            sampleDataSeries4.MouseInteraction = false;
                            //By default mouse highlighting is applied. Disable mouse highlighting for sample now.
                            sampleDataSeries4.MouseHighlight = MouseOverHighlight.None;
                            //By default, sample lines are limited into y stack segment. You can use this property to configure whether sample lines are clipped
                            //inside y stack segment or allowed to go outside y stack segment.
                            sampleDataSeries4.LimitYToStackSegment = true;

                            //Configure sample format that this series will accept
                            //Setting it to SampleFormat.SingleFloat will cause SampleDataSeries.FeedSamples() to accept single precision floating point values
                            sampleDataSeries4.SampleFormat = SampleFormat.SingleFloat;
                            sampleDataSeries4.SamplesSingle = phase3.ToArray();
                            sampleDataSeries4.FirstSampleTimeStamp = xAxis1.DateTimeToAxisValue(datetime[0]);
                            if (datetime.Count > 1)
                                sampleDataSeries4.SamplingFrequency = 1.0 / (datetime[1] - datetime[0]).TotalSeconds; //Sample rate Hz

                            lightningChartUltimate1.ViewXY.SampleDataSeries.Add(sampleDataSeries4);
                        }
                    }
                }

                // Every change since BeginUpdate is applied here at once. The catch below ends the
                // update on any path that does not reach this line.
                lightningChartUltimate1.EndUpdate();

                // pCenter gets the pixel position of the middle of the final X and Y ranges, after
                // any stored X range and zoom were applied. YAxes[0] is yAxis1 here.
                pCenter.X = (int)(lightningChartUltimate1.ViewXY.XAxes[0].ValueToCoord((xAxis1.Maximum - xAxis1.Minimum) / 2 + xAxis1.Minimum, true));
                pCenter.Y = (int)(lightningChartUltimate1.ViewXY.YAxes[0].ValueToCoord((yAxis1.Maximum - yAxis1.Minimum) / 2 + yAxis1.Minimum, true));

                // With the name cleared, a later call that does not receive a new phase file name
                // draws no angle axis.
                strHarmPhase = "";
            }
            catch
            {
                // An exception leaves no update pending and no phase name for the next call.
                lightningChartUltimate1.EndUpdate();
                strHarmPhase = "";
                throw;
            }
        }
    }
}
