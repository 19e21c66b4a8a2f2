// Stand-in for Arction LightningChart (a renderer, which can't be had here): the members that
// Form_inrushFolder and Form_transientFolder call beyond Core.cs. It draws nothing; it keeps the
// annotations, computes the nearest sample and the major ticks, and pans the axes on a left drag
// when the left button's action is Pan.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Arction.WinForms.Charting.Annotations;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.SeriesXY;

namespace Arction.WinForms.Charting
{
    public enum CoordinateSystem { Absolute, RelativeCoordinatesToTarget }
    public enum AnnotationStyle { Rectangle }
    public enum XAxisScrollMode { None, Scrolling }
    public enum YAxesLayout { Stacked, LeftRight }

    public partial struct PointFloatXY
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

    public partial class LightningChartUltimate
    {
        private Point? panFrom;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && ViewXY.ZoomPanOptions.LeftMouseButtonAction == MouseButtonAction.Pan) panFrom = e.Location;
            base.OnMouseDown(e);
        }

        /// <summary>While panning, shifts every axis by the values the mouse has moved across.</summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (panFrom is Point from)
            {
                foreach (AxisX x in ViewXY.XAxes)
                {
                    double d = x.CoordToValue(from.X) - x.CoordToValue(e.X);
                    x.SetRange(x.Minimum + d, x.Maximum + d);
                }
                foreach (AxisY y in ViewXY.YAxes)
                {
                    y.CoordToValue(from.Y, out double v0);
                    y.CoordToValue(e.Y, out double v1);
                    y.SetRange(y.Minimum + v0 - v1, y.Maximum + v0 - v1);
                }
                panFrom = e.Location;
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            panFrom = null;
            base.OnMouseUp(e);
        }
    }
}

namespace Arction.WinForms.Charting.Views.ViewXY
{
    public partial class AxisLayout
    {
        public YAxesLayout YAxesLayout { get; set; }
    }

    public partial class ViewXY
    {
        public List<AnnotationXY> Annotations { get; } = new List<AnnotationXY>();
        public List<PointLineSeries> PointLineSeries { get; } = new List<PointLineSeries>();
    }
}

namespace Arction.WinForms.Charting.Axes
{
    public partial class AxisX
    {
        public bool AutoDivSpacing { get; set; } = true;
        public double MajorDiv { get; set; }
        public bool KeepDivCountOnRangeChange { get; set; }
        public XAxisScrollMode ScrollMode { get; set; }
    }

    public partial class AxisY
    {
        public bool CoordToValue(float coord, out double value, bool useDIP)
        {
            value = CoordToAxisValue(coord);
            return true;
        }

        /// <summary>The values of the grid lines: multiples of a round step, about ten in the range.</summary>
        public double[] GetMajorTicks()
        {
            double span = Maximum - Minimum;
            if (!(span > 0)) return new double[0];
            double step = Math.Pow(10, Math.Floor(Math.Log10(span / 10)));
            if (span / step > 50) step *= 5;
            else if (span / step > 20) step *= 2;
            var ticks = new List<double>();
            for (double t = Math.Ceiling(Minimum / step) * step; t <= Maximum; t += step) ticks.Add(t);
            return ticks.ToArray();
        }
    }
}

namespace Arction.WinForms.Charting.SeriesXY
{
    public partial class PointLineSeries { }

    public partial class SampleDataSeries
    {
        public int AssignYAxisIndex => View.YAxes.IndexOf(YAxis);

        /// <summary>The sample whose X is nearest the pixel column x: its X value, Y value and index.</summary>
        public bool SolveNearestSampleByCoord(int x, int y, out double xValue, out double yValue, out int index)
        {
            index = PointCount == 0 ? -1 : (int)Math.Round((XAxis.CoordToValue(x) - FirstSampleTimeStamp) * SamplingFrequency);
            index = Math.Max(0, Math.Min(PointCount - 1, index));
            xValue = FirstSampleTimeStamp + index / SamplingFrequency;
            yValue = PointCount == 0 ? 0 : SamplesSingle[index];
            return PointCount > 0;
        }
    }
}

namespace Arction.WinForms.Charting.Annotations
{
    /// <summary>A text box pointing at TargetAxisValues on its axes; kept, not drawn.</summary>
    public partial class AnnotationXY
    {
        public AnnotationXY(Views.ViewXY.ViewXY owner, AxisX axisX, AxisY axisY)
        {
            AssignYAxisIndex = owner.YAxes.IndexOf(axisY);
        }

        public CoordinateSystem LocationCoordinateSystem { get; set; }
        public AnnotationStyle Style { get; set; }
        public LineStyle BorderLineStyle { get; } = new LineStyle();
        public bool BorderVisible { get; set; } = true;
        public bool MouseInteraction { get; set; } = true;
        public bool Visible { get; set; } = true;
        public PointFloatXY LocationRelativeOffset { get; set; }
        public Fill Fill { get; } = new Fill();
        public bool ClipInsideGraph { get; set; } = true;
        public bool RenderBehindAxes { get; set; }
        public bool KeepVisible { get; set; }
        public int AssignYAxisIndex { get; set; }
        public PointDoubleXY TargetAxisValues { get; } = new PointDoubleXY();
        public string Text { get; set; } = "";
    }
}
