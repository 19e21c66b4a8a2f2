// Stand-in for Steema TeeChart: the members that Form_logger's two TChart tabs set (see Core.cs).
using System.Drawing;
using System.Windows.Forms;
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart
{
    public partial class TChart
    {
        public TeePanel Panel { get; } = new TeePanel();
        public MouseAction Panning { get; } = new MouseAction();
        public MouseAction Zoom { get; } = new MouseAction();
    }

    public partial class Aspect
    {
        public bool View3D { get; set; } = true;
        public int ZOffset { get; set; }
    }

    public partial class AxisLabels
    {
        public string DateTimeFormat { get; set; } = "";
    }

    public partial class Legend
    {
        public ChartPen Pen { get; } = new ChartPen();
        public LegendTitle Title { get; } = new LegendTitle();
    }

    public partial class LegendTitle
    {
        public ChartFont Font { get; } = new ChartFont();
    }

    public partial class TeePanel
    {
        public ChartBrush Brush { get; } = new ChartBrush();
        public double MarginBottom { get; set; }
        public double MarginTop { get; set; }
    }

    /// <summary>The mouse button that starts a zoom or a pan.</summary>
    public partial class MouseAction
    {
        /// <summary>
        /// MouseButton starts as None here and this stub never zooms or pans on any button, whereas
        /// TeeChart zooms with the left button and pans with the right.
        /// </summary>
        public MouseButtons MouseButton { get; set; }
    }
}

namespace Steema.TeeChart.Drawing
{
    public partial class ChartPen
    {
        public Color Color { get; set; } = Color.Black;
    }

    public partial class ChartBrush
    {
        public Gradient Gradient { get; } = new Gradient();
    }

    public partial class Gradient
    {
        public Color EndColor { get; set; }
        public Color MiddleColor { get; set; }
    }

    public partial class ChartFont
    {
        public Shadow Shadow { get; } = new Shadow();
    }

    public partial class Shadow
    {
        public int Height { get; set; }
        public int Width { get; set; }
    }
}
