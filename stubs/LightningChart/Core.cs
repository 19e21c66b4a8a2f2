// Stand-in for Arction LightningChart (a chart renderer, which can't be had here). It is not the
// library: a Control that keeps what PQA's code sets and reads (views, axes and their ranges,
// series and their points, annotations, legend) and draws no more than its background. Only the
// members that PQA calls are here; classes are partial so that each view's file can add its own.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Arction.WinForms.Charting.Annotations;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.SeriesXY;
using Arction.WinForms.Charting.Titles;
using Arction.WinForms.Charting.Views.ViewXY;

namespace Arction.WinForms.Charting
{
    public enum GradientFill { Solid, Linear }
    public enum RectFillStyle { ColorOnly, Window }
    public enum FontsRenderingQuality { High, UseClearType, TwoTimesSupersampled }
    public enum YAxisAutoPlacement { AllLeft, Manual }
    public enum XAxisAutoPlacement { AllBottom, Manual }
    public enum LegendBoxPositionXY { GraphTopCenter, LeftBottom, RightBottom, RightTop, TopRight, TopCenter }
    public enum MouseOverHighlight { None, Blink, Toggle, Enhanced, Series, Fading, LineThick, RemoveOthers, LineColorInvert, Partial, Strong, SeriesFadeOthers }
    public enum MouseButtonAction { None, Zoom, Pan }
    public enum MouseWheelZooming { Off }
    public enum AxisValueType { Number, DateTime }
    public enum LinePattern { Solid, Dot, DotRound2, DashLargeGap, DotDot, DotDotDotSpaced, Dash, DenseDash }
    public enum TextShadowStyle { Off }
    public enum SampleFormat { SingleFloat, DoubleFloat }
    public enum CoordinateSystem { AxisValues, Absolute, RelativeCoordinatesToTarget, ScreenCoordinates }
    public enum AnnotationStyle { Rectangle, PointLine, None, RoundedCallout }
    public enum XAxisScrollMode { None, Scrolling, Sweeping }
    public enum YAxesLayout { Layered, Stacked, LeftRight, Segmented }

    public struct PointFloatXY
    {
        public float X;
        public float Y;
        public PointFloatXY(float x, float y) { X = x; Y = y; }
    }

    public partial class PointDoubleXY
    {
        public double X { get; set; }
        public double Y { get; set; }
    }

    public struct PointInt
    {
        public int X;
        public int Y;
        public PointInt(int x, int y) { X = x; Y = y; }
    }

    public partial class Fill
    {
        public Color Color { get; set; } = Color.White;
        public Color GradientColor { get; set; } = Color.White;
        public GradientFill GradientFill { get; set; }
        public RectFillStyle Style { get; set; }
    }

    public partial class LineStyle
    {
        public Color Color { get; set; } = Color.Black;
        public float Width { get; set; } = 1;
        public LinePattern Pattern { get; set; }
    }

    public partial class TextShadow
    {
        public TextShadowStyle Style { get; set; }
    }

    public partial class ChartTitle
    {
        public string Text { get; set; } = "";
        public bool Visible { get; set; } = true;
        public Color Color { get; set; } = Color.Black;
        public Font Font { get; set; }
        public TextShadow Shadow { get; } = new TextShadow();
    }

    public partial class RenderOptions
    {
        public FontsRenderingQuality FontsQuality { get; set; }
    }

    public partial class ChartOptions
    {
        public bool AllowInternalMouseCursorChange { get; set; } = true;
    }

    public static class MouseCursors
    {
        public static Cursor Hand => Cursors.Hand;
        public static Cursor Default => Cursors.Default;
    }

    /// <summary>The chart control: holds its XY view and paints its background only.</summary>
    public partial class LightningChartUltimate : Control
    {
        private int updateDepth;

        public LightningChartUltimate()
        {
            ViewXY = new ViewXY(this);
        }

        public ViewXY ViewXY { get; }
        public ChartTitle Title { get; } = new ChartTitle();
        public Fill Background { get; set; } = new Fill();
        public RenderOptions RenderOptions { get; } = new RenderOptions();
        public ChartOptions Options { get; } = new ChartOptions();

        public void BeginUpdate() { updateDepth++; }

        public void EndUpdate()
        {
            if (updateDepth > 0 && --updateDepth == 0)
            {
                Invalidate();
            }
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            using (var brush = new SolidBrush(Background.Color))
            {
                pevent.Graphics.FillRectangle(brush, ClientRectangle);
            }
        }
    }
}

namespace Arction.WinForms.Charting.Titles
{
    public partial class AxisTitle : ChartTitle { }
    public partial class SeriesTitle : ChartTitle { }
}

namespace Arction.WinForms.Charting.Views.ViewXY
{
    public partial class AxisLayout
    {
        public bool AutoAdjustMargins { get; set; } = true;
        public YAxisAutoPlacement YAxisAutoPlacement { get; set; }
        public XAxisAutoPlacement XAxisAutoPlacement { get; set; }
        public YAxesLayout YAxesLayout { get; set; }
    }

    public partial class LegendBoxXY
    {
        public bool Visible { get; set; } = true;
        public LegendBoxPositionXY Position { get; set; }
        public PointIntXY Offset { get; } = new PointIntXY();
        public Fill Fill { get; set; } = new Fill();
        public Color SeriesTitleColor { get; set; }
        public Color CheckBoxColor { get; set; }
        public Color CheckMarkColor { get; set; }
        public MouseOverHighlight MouseHighlight { get; set; }
        public bool HighlightSeriesOnTitle { get; set; }
    }

    public partial class PointIntXY
    {
        public int X { get; set; }
        public int Y { get; set; }
        public void SetValues(int x, int y) { X = x; Y = y; }
    }

    public partial class ZoomPanOptions
    {
        public MouseButtonAction LeftMouseButtonAction { get; set; } = MouseButtonAction.Zoom;
        public MouseButtonAction MiddleMouseButtonAction { get; set; }
        public MouseButtonAction RightMouseButtonAction { get; set; } = MouseButtonAction.Pan;
        public MouseWheelZooming MouseWheelZooming { get; set; }
    }

    /// <summary>The XY view: axes, series and the zoom operations on their ranges.</summary>
    public partial class ViewXY
    {
        public ViewXY(LightningChartUltimate owner)
        {
            Owner = owner;
            XAxes.Add(new AxisX(this));
            YAxes.Add(new AxisY(this));
            LegendBoxes.Add(new LegendBoxXY());
        }

        public LightningChartUltimate Owner { get; }
        public Fill GraphBackground { get; set; } = new Fill();
        public Padding Margins { get; set; } = new Padding(60, 30, 30, 40);
        public AxisLayout AxisLayout { get; } = new AxisLayout();
        public List<LegendBoxXY> LegendBoxes { get; } = new List<LegendBoxXY>();
        public ZoomPanOptions ZoomPanOptions { get; } = new ZoomPanOptions();
        public List<AxisX> XAxes { get; } = new List<AxisX>();
        public List<AxisY> YAxes { get; } = new List<AxisY>();
        public List<SampleDataSeries> SampleDataSeries { get; } = new List<SampleDataSeries>();
        public List<PointLineSeries> PointLineSeries { get; } = new List<PointLineSeries>();
        public List<AnnotationXY> Annotations { get; } = new List<AnnotationXY>();

        /// <summary>The plot rectangle in pixels: the control less the margins.</summary>
        internal Rectangle GraphArea
        {
            get
            {
                int w = Math.Max(1, Owner.Width - Margins.Left - Margins.Right);
                int h = Math.Max(1, Owner.Height - Margins.Top - Margins.Bottom);
                return new Rectangle(Margins.Left, Margins.Top, w, h);
            }
        }

        /// <summary>Sets every axis to the range of the series drawn on it.</summary>
        public void ZoomToFit()
        {
            // This stub fits the axes to SampleDataSeries only, unlike LightningChart, whose
            // ZoomToFit also takes PointLineSeries and the other series kinds into account.
            foreach (AxisX x in XAxes)
            {
                double min = double.MaxValue, max = double.MinValue;
                foreach (SampleDataSeries s in SampleDataSeries)
                {
                    if (s.XAxis != x || s.PointCount == 0) continue;
                    min = Math.Min(min, s.FirstSampleTimeStamp);
                    max = Math.Max(max, s.FirstSampleTimeStamp + (s.PointCount - 1) / s.SamplingFrequency);
                }
                if (min <= max) x.SetRange(min, max);
            }
            foreach (AxisY y in YAxes)
            {
                double min = double.MaxValue, max = double.MinValue;
                foreach (SampleDataSeries s in SampleDataSeries)
                {
                    if (s.YAxis != y) continue;
                    foreach (double v in s.YValues())
                    {
                        min = Math.Min(min, v);
                        max = Math.Max(max, v);
                    }
                }
                if (min <= max) y.SetRange(min, max);
            }
        }

        /// <summary>Scales the chosen axes' ranges by 1/factor about the pixel point center.</summary>
        public void ZoomByFactor(PointInt center, double factor, bool zoomX, bool zoomY, bool keepWithinRanges)
        {
            if (zoomX)
            {
                foreach (AxisX x in XAxes)
                {
                    x.ZoomAbout(x.CoordToValue(center.X), factor);
                }
            }
            if (zoomY)
            {
                foreach (AxisY y in YAxes)
                {
                    y.CoordToValue(center.Y, out double value);
                    y.ZoomAbout(value, factor);
                }
            }
        }
    }
}

namespace Arction.WinForms.Charting.Axes
{
    public partial class MajorGrid
    {
        public Color Color { get; set; } = Color.Gray;
        public LinePattern Pattern { get; set; }
    }

    /// <summary>What both axes share: a value range and its mapping to pixels.</summary>
    public abstract partial class AxisBase
    {
        protected AxisBase(ViewXY owner) { View = owner; }

        internal ViewXY View { get; }
        public AxisTitle Title { get; } = new AxisTitle();
        public Color LabelsColor { get; set; }
        public Font LabelsFont { get; set; }
        public MajorGrid MajorGrid { get; } = new MajorGrid();
        public bool ZoomingEnabled { get; set; } = true;
        public double Minimum { get; set; }
        public double Maximum { get; set; } = 10;

        public void SetRange(double min, double max)
        {
            bool changed = min != Minimum || max != Maximum;
            Minimum = min;
            Maximum = max;
            if (changed) OnRangeSet(min, max);
        }

        internal void ZoomAbout(double center, double factor)
        {
            if (!ZoomingEnabled || factor <= 0) return;
            SetRange(center - (center - Minimum) / factor, center + (Maximum - center) / factor);
        }

        /// <summary>Start and length of the axis on screen, in pixels.</summary>
        internal abstract void PixelSpan(out int start, out int length);

        public double ValueToCoord(double value) { return ValueToCoord(value, false); }

        public virtual double ValueToCoord(double value, bool useDIP)
        {
            // useDIP is ignored in this stub and the result is always in control pixels, unlike
            // LightningChart, which gives device-independent pixels when useDIP is true.
            PixelSpan(out int start, out int length);
            double span = Maximum - Minimum;
            return span == 0 ? start : start + (value - Minimum) / span * length;
        }

        protected double CoordToAxisValue(double coord)
        {
            PixelSpan(out int start, out int length);
            return Minimum + (coord - start) / length * (Maximum - Minimum);
        }
    }

    public partial class AxisX : AxisBase
    {
        public AxisX(ViewXY owner) : base(owner) { }

        public AxisValueType ValueType { get; set; }
        public bool AutoFormatLabels { get; set; } = true;
        public string LabelsTimeFormat { get; set; }
        public int DateOriginYear { get; set; } = DateTime.Now.Year;

        /// <summary>Seconds since the first of January of DateOriginYear.</summary>
        public double DateTimeToAxisValue(DateTime dateTime)
        {
            return (dateTime - new DateTime(DateOriginYear, 1, 1)).TotalSeconds;
        }

        public DateTime AxisValueToDateTime(double value)
        {
            return new DateTime(DateOriginYear, 1, 1).AddSeconds(value);
        }

        internal override void PixelSpan(out int start, out int length)
        {
            Rectangle area = View.GraphArea;
            start = area.Left;
            length = area.Width;
        }

        public double CoordToValue(int coord) { return CoordToAxisValue(coord); }

        public XAxisScrollMode ScrollMode { get; set; }
        public bool AutoDivSpacing { get; set; } = true;
        public double MajorDiv { get; set; } = 5;
        public bool KeepDivCountOnRangeChange { get; set; }
    }

    public partial class AxisY : AxisBase
    {
        public AxisY(ViewXY owner) : base(owner) { }

        /// <summary>Y grows upwards, so the span starts at the bottom and runs negative.</summary>
        internal override void PixelSpan(out int start, out int length)
        {
            Rectangle area = View.GraphArea;
            start = area.Bottom;
            length = -area.Height;
        }

        public bool CoordToValue(int coord, out double value)
        {
            value = CoordToAxisValue(coord);
            return true;
        }

        /// <summary>Values of the labelled grid lines: a 1, 2 or 5 step giving 4 to 10 of them.</summary>
        public double[] GetMajorTicks()
        {
            double span = Maximum - Minimum;
            if (!(span > 0) || double.IsInfinity(span))
            {
                return new double[] { Minimum };
            }
            double step = Math.Pow(10, Math.Floor(Math.Log10(span / 4)));
            step *= span / step >= 40 ? 10 : span / step >= 20 ? 5 : span / step >= 8 ? 2 : 1;
            List<double> ticks = new List<double>();
            for (double v = Math.Ceiling(Minimum / step) * step; v <= Maximum + step * 1e-9; v += step)
            {
                ticks.Add(v);
            }
            return ticks.ToArray();
        }
    }
}

namespace Arction.WinForms.Charting.SeriesXY
{
    /// <summary>A series of evenly spaced samples: X = FirstSampleTimeStamp + n / SamplingFrequency.</summary>
    public partial class SampleDataSeries
    {
        public SampleDataSeries(ViewXY owner, AxisX axisX, AxisY axisY)
        {
            View = owner;
            XAxis = axisX;
            YAxis = axisY;
        }

        internal ViewXY View { get; }
        internal AxisX XAxis { get; }
        internal AxisY YAxis { get; }
        public bool PointsVisible { get; set; }
        public LineStyle LineStyle { get; } = new LineStyle();
        public SeriesTitle Title { get; } = new SeriesTitle();
        public bool ShowInLegendBox { get; set; } = true;
        public bool MouseInteraction { get; set; } = true;
        public MouseOverHighlight MouseHighlight { get; set; }
        public bool LimitYToStackSegment { get; set; }
        public SampleFormat SampleFormat { get; set; }
        public float[] SamplesSingle { get; set; } = new float[0];
        public double FirstSampleTimeStamp { get; set; }
        public double SamplingFrequency { get; set; } = 1;

        public int PointCount => SamplesSingle == null ? 0 : SamplesSingle.Length;

        internal IEnumerable<double> YValues()
        {
            for (int i = 0; i < PointCount; i++) yield return SamplesSingle[i];
        }

        private int? assignedYAxis;

        /// <summary>The index of the series' Y axis in the view.</summary>
        public int AssignYAxisIndex
        {
            get => assignedYAxis ?? View.YAxes.IndexOf(YAxis);
            set => assignedYAxis = value;
        }

        /// <summary>The sample nearest to the pixel column x: its X and Y values and index.</summary>
        public bool SolveNearestSampleByCoord(int x, int y, out double xValue, out double yValue, out int index)
        {
            xValue = yValue = 0;
            index = -1;
            if (PointCount == 0)
            {
                return false;
            }
            double position = (XAxis.CoordToValue(x) - FirstSampleTimeStamp) * SamplingFrequency;
            index = (int)Math.Max(0, Math.Min(PointCount - 1, Math.Round(position)));
            xValue = FirstSampleTimeStamp + index / SamplingFrequency;
            yValue = SamplesSingle[index];
            return true;
        }
    }

    public partial class PointLineSeries { }
}

namespace Arction.WinForms.Charting.Annotations
{
    /// <summary>A text box pointing at a place on the chart; kept, not drawn.</summary>
    public partial class AnnotationXY
    {
        public AnnotationXY(ViewXY owner, AxisX axisX, AxisY axisY)
        {
            // This stub ignores axisX and keeps only the Y axis index, unlike LightningChart,
            // where the annotation is bound to both axes it is given.
            AssignYAxisIndex = owner.YAxes.IndexOf(axisY);
        }

        public CoordinateSystem LocationCoordinateSystem { get; set; }
        public AnnotationStyle Style { get; set; }
        public LineStyle BorderLineStyle { get; } = new LineStyle();
        public bool BorderVisible { get; set; } = true;
        public bool MouseInteraction { get; set; } = true;
        public bool Visible { get; set; } = true;
        public PointFloatXY LocationRelativeOffset { get; set; }
        public Fill Fill { get; set; } = new Fill();
        public bool ClipInsideGraph { get; set; } = true;
        public bool RenderBehindAxes { get; set; }
        public bool KeepVisible { get; set; }
        public int AssignYAxisIndex { get; set; }
        public PointDoubleXY TargetAxisValues { get; } = new PointDoubleXY();
        public string Text { get; set; } = "";
    }
}
