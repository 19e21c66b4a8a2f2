// Stand-in for Arction LightningChart (see Core.cs): the members that Form_logger calls. The chart
// keeps what is set and computes what the code reads back (nearest samples, tick values,
// pixel coordinates); PrintPreview previews the control as it is drawn.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Arction.WinForms.Charting.Annotations;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.SeriesXY;

namespace Arction.WinForms.Charting
{
    public enum CoordinateSystem { AxisValues, ScreenCoordinates, RelativeCoordinatesToTarget }
    public enum AnnotationStyle { None, Rectangle, RoundedCallout }
    public enum YAxesLayout { Layered, Stacked, Segmented }
    public enum XAxisScrollMode { None, Scrolling, Sweeping }

    /// <summary>Enum values that the code names and Core.cs's enums lack.</summary>
    public static class LoggerEnumValues
    {
        extension(SampleFormat)
        {
            public static SampleFormat Single => SampleFormat.SingleFloat;
        }

        extension(FontsRenderingQuality)
        {
            public static FontsRenderingQuality TwoTimesSupersampled => (FontsRenderingQuality)2;
        }

        extension(LegendBoxPositionXY)
        {
            public static LegendBoxPositionXY TopRight => (LegendBoxPositionXY)3;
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

    public partial class LightningChartUltimate
    {
        /// <summary>
        /// Shows a print preview of the chart as drawn on screen: the print preview dialog where a
        /// printer is installed, else the page image in a plain window.
        /// </summary>
        public void PrintPreview()
        {
            using (var bitmap = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            using (var document = new PrintDocument())
            using (Form dialog = PrinterSettings.InstalledPrinters.Count > 0 ? new PrintPreviewDialog { Document = document } : new Form { Text = "Print preview" })
            {
                DrawToBitmap(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
                document.PrintPage += (s, e) => e.Graphics.DrawImage(bitmap, e.MarginBounds.Location);
                if (!(dialog is PrintPreviewDialog))
                {
                    dialog.Controls.Add(new PictureBox { Dock = DockStyle.Fill, Image = bitmap, SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.White });
                }
                dialog.ShowDialog(FindForm());
            }
        }
    }
}

namespace Arction.WinForms.Charting.Views
{
    /// <summary>What the XY view shares with the other 2D views.</summary>
    public interface View2D
    {
        Fill GraphBackground { get; set; }
    }
}

namespace Arction.WinForms.Charting.Views.ViewXY
{
    public partial class AxisLayout
    {
        public YAxesLayout YAxesLayout { get; set; }
    }

    public partial class ViewXY : View2D
    {
        public List<PointLineSeries> PointLineSeries { get; } = new List<PointLineSeries>();
        public List<AnnotationXY> Annotations { get; } = new List<AnnotationXY>();
    }
}

namespace Arction.WinForms.Charting.Axes
{
    public class RangeChangedEventArgs : EventArgs
    {
        public RangeChangedEventArgs(double newMin, double newMax) { NewMin = newMin; NewMax = newMax; }
        public double NewMin { get; }
        public double NewMax { get; }
    }

    /// <summary>What the XY axes share.</summary>
    public interface AxisXYBase
    {
        bool ZoomingEnabled { get; set; }
    }

    public abstract partial class AxisBase : AxisXYBase, IDisposable
    {
        public delegate void RangeChangedEventHandler(object sender, RangeChangedEventArgs e);
        public event RangeChangedEventHandler RangeChanged;

        /// <summary>Values of the major ticks: about ten steps of 1, 2 or 5 times a power of ten.</summary>
        public double[] GetMajorTicks()
        {
            double span = Maximum - Minimum;
            if (!(span > 0)) return new[] { Minimum };
            double step = Math.Pow(10, Math.Floor(Math.Log10(span / 10)));
            step *= span / step > 50 ? 5 : span / step > 20 ? 2 : 1;
            var ticks = new List<double>();
            for (double v = Math.Ceiling(Minimum / step) * step; v <= Maximum; v += step) ticks.Add(v);
            return ticks.ToArray();
        }

        public void Dispose() { }
    }

    public partial class AxisX
    {
        public XAxisScrollMode ScrollMode { get; set; }
    }

    public partial class AxisY
    {
        public bool CoordToValue(int coord, out double value, bool useDIP)
        {
            return CoordToValue(coord, out value);
        }
    }
}

namespace Arction.WinForms.Charting.SeriesXY
{
    public partial class SampleDataSeries : IDisposable
    {
        public int AssignYAxisIndex { get; set; }

        /// <summary>The sample whose X is nearest to the pixel column x: its values and index.</summary>
        public bool SolveNearestSampleByCoord(int x, int y, out double xValue, out double yValue, out int index)
        {
            xValue = yValue = 0;
            index = -1;
            if (PointCount == 0) return false;
            double at = XAxis.CoordToValue(x);
            index = (int)Math.Round((at - FirstSampleTimeStamp) * SamplingFrequency);
            index = Math.Max(0, Math.Min(PointCount - 1, index));
            xValue = FirstSampleTimeStamp + index / SamplingFrequency;
            yValue = SamplesSingle[index];
            return true;
        }

        public void Dispose() { }
    }

    public partial class PointLineSeries : IDisposable
    {
        public void Dispose() { }
    }
}

namespace Arction.WinForms.Charting.Annotations
{
    /// <summary>A text box pointing at axis values; kept, not drawn.</summary>
    public partial class AnnotationXY : IDisposable
    {
        public AnnotationXY(Views.ViewXY.ViewXY owner, AxisX axisX, AxisY axisY) { }

        public CoordinateSystem LocationCoordinateSystem { get; set; }
        public AnnotationStyle Style { get; set; }
        public LineStyle BorderLineStyle { get; } = new LineStyle();
        public bool BorderVisible { get; set; } = true;
        public bool MouseInteraction { get; set; } = true;
        public bool Visible { get; set; } = true;
        public PointFloatXY LocationRelativeOffset { get; set; }
        public Fill Fill { get; } = new Fill();
        public bool ClipInsideGraph { get; set; }
        public bool RenderBehindAxes { get; set; }
        public bool KeepVisible { get; set; }
        public int AssignYAxisIndex { get; set; }
        public PointDoubleXY TargetAxisValues { get; } = new PointDoubleXY();
        public string Text { get; set; } = "";

        public void Dispose() { }
    }
}
