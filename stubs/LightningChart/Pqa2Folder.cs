// Stand-in for Arction LightningChart (a chart renderer, which can't be had here): the members
// that Form_pqa2Folder calls beyond Core.cs. Like Core.cs, it keeps what the code sets and computes
// what the code reads back (nearest sample, major ticks, axis range events); it draws nothing.
// Core.cs's enums lack some names the view uses: they are added below as C# 14 static extension
// members, since an enum can't be split across files (fold them into Core's enums at merge).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Arction.WinForms.Charting.Annotations;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.SeriesXY;
using Arction.WinForms.Charting.Views.ViewXY;

namespace Arction.WinForms.Charting
{
    public enum CoordinateSystem { AxisValues, RelativeCoordinatesToTarget, ScreenCoordinates }
    public enum AnnotationStyle { Rectangle, PointLine, None }
    public enum XAxisScrollMode { None, Scrolling }
    public enum YAxesLayout { Layered, Stacked }

    /// <summary>The enum names the view uses that Core.cs's enums lack.</summary>
    public static class Pqa2FolderEnumNames
    {
        extension(LegendBoxPositionXY)
        {
            public static LegendBoxPositionXY RightTop => (LegendBoxPositionXY)100;
        }

        extension(LinePattern)
        {
            public static LinePattern DotDot => (LinePattern)100;
            public static LinePattern DotDotDotSpaced => (LinePattern)101;
        }

        extension(MouseOverHighlight)
        {
            public static MouseOverHighlight Series => (MouseOverHighlight)100;
            public static MouseOverHighlight Fading => (MouseOverHighlight)101;
            public static MouseOverHighlight LineThick => (MouseOverHighlight)102;
            public static MouseOverHighlight RemoveOthers => (MouseOverHighlight)103;
            public static MouseOverHighlight LineColorInvert => (MouseOverHighlight)104;
        }

        extension(TextShadowStyle)
        {
            public static TextShadowStyle None => TextShadowStyle.Off;
        }

        extension(SampleFormat)
        {
            /// <summary>Single-precision samples, the same format as SingleFloat.</summary>
            public static SampleFormat Single => SampleFormat.SingleFloat;
            public static SampleFormat DoubleFloat => (SampleFormat)100;
        }
    }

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

    public partial class LightningChartUltimate : Control
    {
        /// <summary>Shows the chart as it stands on screen in a "Print preview" window.</summary>
        public void PrintPreview()
        {
            Bitmap image = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
            DrawToBitmap(image, new Rectangle(0, 0, image.Width, image.Height));
            Form preview = new Form { Text = "Print preview", ClientSize = image.Size };
            preview.Controls.Add(new PictureBox { Image = image, Dock = DockStyle.Fill });
            preview.Show();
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
        public List<PointLineSeries> PointLineSeries { get; } = new List<PointLineSeries>();
        public List<AnnotationXY> Annotations { get; } = new List<AnnotationXY>();
    }
}

namespace Arction.WinForms.Charting.Axes
{
    public abstract partial class AxisBase
    {
        public delegate void RangeChangedEventHandler(object sender, RangeChangedEventArgs e);
    }

    public class RangeChangedEventArgs : EventArgs
    {
        public RangeChangedEventArgs(double newMin, double newMax)
        {
            NewMin = newMin;
            NewMax = newMax;
        }

        public double NewMin { get; }
        public double NewMax { get; }
    }

    public partial class AxisX
    {
        public XAxisScrollMode ScrollMode { get; set; }
        public bool AutoDivSpacing { get; set; } = true;
        public double MajorDiv { get; set; } = 5;
        public bool KeepDivCountOnRangeChange { get; set; }
    }

    public partial class AxisY
    {
        public event RangeChangedEventHandler RangeChanged;

        /// <summary>Sets the range, and tells RangeChanged when it moved.</summary>
        public new void SetRange(double min, double max)
        {
            bool changed = min != Minimum || max != Maximum;
            base.SetRange(min, max);
            if (changed)
            {
                RangeChanged?.Invoke(this, new RangeChangedEventArgs(min, max));
            }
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
    public partial class PointLineSeries { }

    public partial class SampleDataSeries
    {
        private int? assignedYAxis;

        private double[] samplesDouble;

        /// <summary>Double samples; SamplesSingle holds the same values, so PointCount counts them.</summary>
        public double[] SamplesDouble
        {
            get => samplesDouble;
            set
            {
                samplesDouble = value;
                SamplesSingle = value == null ? null : Array.ConvertAll(value, v => (float)v);
            }
        }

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
}

namespace Arction.WinForms.Charting.Annotations
{
    /// <summary>A text box pointing at a place on the chart; kept, not drawn.</summary>
    public partial class AnnotationXY
    {
        public AnnotationXY(ViewXY owner, AxisX axisX, AxisY axisY)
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
        public Fill Fill { get; set; } = new Fill();
        public bool ClipInsideGraph { get; set; } = true;
        public bool RenderBehindAxes { get; set; }
        public bool KeepVisible { get; set; }
        public int AssignYAxisIndex { get; set; }
        public PointDoubleXY TargetAxisValues { get; } = new PointDoubleXY();
        public string Text { get; set; } = "";
    }
}
