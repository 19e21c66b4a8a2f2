/*
 * Two methods redraw the one chart with a single recorded waveform picked by list index.
 * TransientChoose plots one 600-sample voltage channel at a fixed 20480 Hz. EventWaveChoose plots
 * voltage and current for each channel flagged in bChlExit, 2048 samples each, at a rate taken
 * from fFnom. Both scale raw samples by the per-channel factors in chlFactorU or chlFactorI.
 * Inside a BeginUpdate/EndUpdate pair, each clears the old Y axes and series, reuses XAxes[0] as a
 * DateTime axis starting at the record's time, adds fresh layered Y axes and series, then calls
 * ZoomToFit.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Views;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.SeriesXY;
using Arction.WinForms.Charting.Annotations;
using System.Security.Cryptography;

namespace PQA
{
    public partial class Form_pqa2Folder : Form
    {
        void TransientChoose(int n)
        {
            // Batching every change between BeginUpdate and EndUpdate lets the chart apply the
            // whole reconfiguration at once instead of after each property set.
            lightningChartUltimate1.BeginUpdate();

            // Only the Y axes and series are cleared; the X axis is kept and reconfigured below,
            // so every series must be bound to XAxes[0].
            lightningChartUltimate1.ViewXY.YAxes.Clear();
            lightningChartUltimate1.ViewXY.SampleDataSeries.Clear();
            lightningChartUltimate1.ViewXY.PointLineSeries.Clear();
            //采样数据
            float[] samples = new float[600];
            for (int i = 0; i < 600; i++)
            {
                // nChl is 1-based here, so channel 1 reads chlFactorU[0]; an nChl of 0 or past the
                // factor array would throw.
                samples[i] = listWaveTransient[n].wave[i] * chlFactorU[listWaveTransient[n].nChl - 1];
            }
            //采样频率
            double sampleFreq = 20480d;
            //X轴
            AxisX xAxis = lightningChartUltimate1.ViewXY.XAxes[0];
            xAxis.ValueType = AxisValueType.DateTime;
            xAxis.AutoFormatLabels = false;
            xAxis.AutoDivSpacing = false;
            xAxis.MajorDiv = 0.001;//ms
            xAxis.KeepDivCountOnRangeChange = false;
            xAxis.LabelsTimeFormat = "yyyy/MM/dd\nHH:mm:ss:fff";
            // DateOriginYear is set before the DateTimeToAxisValue calls below, so those
            // conversions and FirstSampleTimeStamp all use the record's own year as origin.
            xAxis.DateOriginYear = listWaveTransient[n].time.Year;
            xAxis.Title.Visible = false;
            xAxis.LabelsColor = Color.Black;
            xAxis.MajorGrid.Color = Color.DarkGray;
            xAxis.MajorGrid.Pattern = LinePattern.Dot;
            xAxis.LabelsFont = new Font(new FontFamily("Arial"), 9.5f, System.Drawing.FontStyle.Regular);
            xAxis.Minimum = xAxis.DateTimeToAxisValue(listWaveTransient[n].time);
            // The span is 600 samples over the sample rate in milliseconds: 600000 / 20480 =
            // 29.296875 ms, so the axis ends exactly at the last sample.
            xAxis.Maximum = xAxis.DateTimeToAxisValue(listWaveTransient[n].time.AddMilliseconds(600000d / sampleFreq));
            // With scrolling off, the range stays where Minimum and Maximum put it.
            xAxis.ScrollMode = XAxisScrollMode.None;
            //Y轴
            lightningChartUltimate1.ViewXY.AxisLayout.YAxesLayout = YAxesLayout.Layered;
            AxisY yAxisU = new AxisY(lightningChartUltimate1.ViewXY);
            yAxisU.Title.Text = "U(V)";
            yAxisU.Title.Font = new Font(new FontFamily("Times"), 10, FontStyle.Bold);
            yAxisU.Title.Shadow.Style = TextShadowStyle.Off;
            yAxisU.Title.Color = Color.Black;
            yAxisU.LabelsColor = Color.Black;
            yAxisU.MajorGrid.Color = Color.DarkGray;
            yAxisU.MajorGrid.Pattern = LinePattern.Dot;
            yAxisU.LabelsFont = new Font(new FontFamily("Arial"), 9.5f, System.Drawing.FontStyle.Regular);
            lightningChartUltimate1.ViewXY.YAxes.Add(yAxisU);
            //data
            SampleDataSeries wave = new SampleDataSeries(lightningChartUltimate1.ViewXY, xAxis, yAxisU);
            wave.PointsVisible = false;
            // The line colour comes from the same 1-based channel number, shifted to a 0-based
            // index.
            wave.LineStyle.Color = Form_main.colorLine[listWaveTransient[n].nChl - 1];
            wave.LineStyle.Width = 2f;
            wave.Title.Visible = false;
            // The title stays hidden on the plot, but its text and colour name the series in the
            // legend box.
            wave.Title.Text = "L" + listWaveTransient[n].nChl;
            wave.Title.Color = wave.LineStyle.Color;
            wave.ShowInLegendBox = true;
            wave.MouseInteraction = false;
            wave.MouseHighlight = MouseOverHighlight.RemoveOthers;
            wave.LimitYToStackSegment = true;
            // The format must match the array assigned below: SamplesSingle is read only when
            // SingleFloat is chosen.
            wave.SampleFormat = SampleFormat.SingleFloat;

            wave.SamplesSingle = samples;
            // The timestamp equals the axis Minimum, so sample 0 sits on the left edge and later
            // samples are placed by SamplingFrequency.
            wave.FirstSampleTimeStamp = xAxis.DateTimeToAxisValue(listWaveTransient[n].time);
            wave.SamplingFrequency = sampleFreq;

            lightningChartUltimate1.ViewXY.SampleDataSeries.Add(wave);
            //This will call DataManager.UpdateData()
            lightningChartUltimate1.ViewXY.ZoomToFit();

            lightningChartUltimate1.EndUpdate();
        }
        void EventWaveChoose(int n)
        {
            lightningChartUltimate1.BeginUpdate();
            lightningChartUltimate1.ViewXY.YAxes.Clear();
            lightningChartUltimate1.ViewXY.SampleDataSeries.Clear();
            lightningChartUltimate1.ViewXY.PointLineSeries.Clear();
            //采样数据,float[][]和float[,]不同
            float[][] samplesU = new float[4][];
            float[][] samplesI = new float[4][];
            // Channels whose bChlExit flag is false keep null arrays; the series loop below checks
            // the same flag, so those nulls are never handed to a series.
            for (int j = 0; j < 4; j++)
            {
                if (bChlExit[j])
                {
                    samplesU[j] = new float[2048];
                    samplesI[j] = new float[2048];
                    for (int i = 0; i < 2048; i++)
                    {
                        // Unlike the transient path, j is already 0-based, and it indexes both the
                        // record's per-channel waves and the scale factors.
                        samplesU[j][i] = listEventWave[n].wave[j].waveU[i] * chlFactorU[j];
                        samplesI[j][i] = listEventWave[n].wave[j].waveI[i] * chlFactorI[j];
                    }
                }
            }
            //采样频率
            double sampleFreq = 1d;
            // Rounding accepts a measured nominal frequency near 50 or 60. Any other value leaves
            // sampleFreq at 1, which stretches the axis span below to 2048000 ms.
            if (Math.Round(fFnom) == 50)
            {
                // For 50 Hz this gives 50 × 409.6 = 20480 Hz.
                sampleFreq = fFnom * 409.6;
            }
            else if (Math.Round(fFnom) == 60)
            {
                // For 60 Hz this gives 60 / 1.2 × 409.6 = 20480 Hz as well, so both supported
                // systems share one rate.
                sampleFreq = fFnom / 1.2 * 409.6;
            }
            //X轴
            AxisX xAxis = lightningChartUltimate1.ViewXY.XAxes[0];
            xAxis.ValueType = AxisValueType.DateTime;
            xAxis.AutoFormatLabels = false;
            xAxis.AutoDivSpacing = false;
            xAxis.MajorDiv = 0.001;//ms
            xAxis.KeepDivCountOnRangeChange = false;
            xAxis.LabelsTimeFormat = "yyyy/MM/dd\nHH:mm:ss:fff";
            xAxis.DateOriginYear = listEventWave[n].time.Year;
            xAxis.Title.Visible = false;
            xAxis.LabelsColor = Color.Black;
            xAxis.MajorGrid.Color = Color.DarkGray;
            xAxis.MajorGrid.Pattern = LinePattern.Dot;
            xAxis.LabelsFont = new Font(new FontFamily("Arial"), 9.5f, System.Drawing.FontStyle.Regular);
            xAxis.Minimum = xAxis.DateTimeToAxisValue(listEventWave[n].time);
            // The integer product 2048 × 8 × 125 = 2048000 equals 2048 samples × 1000 ms; dividing
            // by 20480 Hz gives a 100 ms window.
            xAxis.Maximum = xAxis.DateTimeToAxisValue(listEventWave[n].time.AddMilliseconds(2048 * 8 * 125 / sampleFreq));
            xAxis.ScrollMode = XAxisScrollMode.None;
            //Y轴
            lightningChartUltimate1.ViewXY.AxisLayout.YAxesLayout = YAxesLayout.Layered;
            AxisY yAxisU = new AxisY(lightningChartUltimate1.ViewXY);
            yAxisU.Title.Text = "U(V)";
            yAxisU.Title.Font = new Font(new FontFamily("Times"), 10, FontStyle.Bold);
            yAxisU.Title.Shadow.Style = TextShadowStyle.Off;
            yAxisU.Title.Color = Color.Black;
            yAxisU.LabelsColor = Color.Black;
            yAxisU.MajorGrid.Color = Color.DarkGray;
            yAxisU.MajorGrid.Pattern = LinePattern.Dot;
            yAxisU.LabelsFont = new Font(new FontFamily("Arial"), 9.5f, System.Drawing.FontStyle.Regular);
            lightningChartUltimate1.ViewXY.YAxes.Add(yAxisU);
            // Voltage and current get separate Y axes so each quantity is scaled on its own, both
            // laid over the same area.
            AxisY yAxisI = new AxisY(lightningChartUltimate1.ViewXY);
            yAxisI.Title.Text = "I(A)";
            yAxisI.Title.Font = new Font(new FontFamily("Times"), 10, FontStyle.Bold);
            yAxisI.Title.Shadow.Style = TextShadowStyle.Off;
            yAxisI.Title.Color = Color.Black;
            yAxisI.LabelsColor = Color.Black;
            yAxisI.MajorGrid.Color = Color.DarkGray;
            yAxisI.MajorGrid.Pattern = LinePattern.Dot;
            yAxisI.LabelsFont = new Font(new FontFamily("Arial"), 9.5f, System.Drawing.FontStyle.Regular);
            lightningChartUltimate1.ViewXY.YAxes.Add(yAxisI);
            //标注
            if (lightningChartUltimate1.ViewXY.Annotations.Count == 1)
            {
                // The annotation is tied to YAxes[1], which at this point is the current axis just
                // added.
                AnnotationXY annot7 = new AnnotationXY(lightningChartUltimate1.ViewXY, lightningChartUltimate1.ViewXY.XAxes[0], lightningChartUltimate1.ViewXY.YAxes[1]);
                annot7.LocationCoordinateSystem = CoordinateSystem.ScreenCoordinates;
                annot7.Style = AnnotationStyle.PointLine;
                annot7.BorderLineStyle.Color = Color.DarkGray;
                annot7.BorderLineStyle.Width = 1f;
                annot7.BorderVisible = false;
                annot7.MouseInteraction = false;
                annot7.Visible = true;
                // In screen coordinates this offset places the annotation 40 units down from its
                // anchor.
                annot7.LocationRelativeOffset = new PointFloatXY(0, 40);
                annot7.Fill.Color = Color.White;
                annot7.Fill.GradientColor = lightningChartUltimate1.ViewXY.GraphBackground.Color;
                annot7.KeepVisible = true;
                lightningChartUltimate1.ViewXY.Annotations.Add(annot7);
            }
            //data
            Color[] color6 = new Color[] { Form_main.colorLine[0], Form_main.colorLine[1], Form_main.colorLine[2], Form_main.colorLine[3] };
            string[] text6 = new string[] { "L1", "L2", "L3", "N" };
            for (int j = 0;j < 4;j++)
            {
                if (bChlExit[j])
                {
                    // Each existing channel adds two series, voltage on yAxisU and current on
                    // yAxisI, so four channels make eight series.
                    SampleDataSeries wave = new SampleDataSeries(lightningChartUltimate1.ViewXY, xAxis, yAxisU);
                    wave.PointsVisible = false;
                    wave.LineStyle.Color = color6[j];
                    wave.LineStyle.Width = 2f;
                    wave.Title.Visible = false;
                    wave.Title.Text = "U_" + text6[j];
                    wave.Title.Color = wave.LineStyle.Color;
                    wave.ShowInLegendBox = true;
                    wave.MouseInteraction = false;
                    wave.MouseHighlight = MouseOverHighlight.RemoveOthers;
                    wave.LimitYToStackSegment = true;
                    wave.SampleFormat = SampleFormat.SingleFloat;

                    wave.SamplesSingle = samplesU[j];
                    wave.FirstSampleTimeStamp = xAxis.DateTimeToAxisValue(listEventWave[n].time);
                    wave.SamplingFrequency = sampleFreq;

                    lightningChartUltimate1.ViewXY.SampleDataSeries.Add(wave);
                    // The variable is reused for the current series only after the voltage series
                    // has been added to the collection, so the voltage series stays in the chart.
                    wave = new SampleDataSeries(lightningChartUltimate1.ViewXY, xAxis, yAxisI);
                    wave.PointsVisible = false;
                    wave.LineStyle.Color = color6[j];
                    wave.LineStyle.Width = 2f;
                    wave.Title.Visible = false;
                    wave.Title.Text = "I_" + text6[j];
                    wave.Title.Color = wave.LineStyle.Color;
                    wave.ShowInLegendBox = true;
                    wave.MouseInteraction = false;
                    wave.MouseHighlight = MouseOverHighlight.RemoveOthers;
                    wave.LimitYToStackSegment = true;
                    wave.SampleFormat = SampleFormat.SingleFloat;

                    wave.SamplesSingle = samplesI[j];
                    wave.FirstSampleTimeStamp = xAxis.DateTimeToAxisValue(listEventWave[n].time);
                    wave.SamplingFrequency = sampleFreq;

                    lightningChartUltimate1.ViewXY.SampleDataSeries.Add(wave);
                }
            }
            //This will call DataManager.UpdateData()
            lightningChartUltimate1.ViewXY.ZoomToFit();

            lightningChartUltimate1.EndUpdate();
        }
    }
}
