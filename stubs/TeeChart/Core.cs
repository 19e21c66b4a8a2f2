// Stand-in for Steema TeeChart (a chart renderer, which can't be had here). It is not the library:
// a Control that keeps what PQA's code sets (aspect, axes, legend) and draws no more than its
// background. Only the members that PQA calls are here; classes are partial so that each view's
// file can add its own.
using System.Drawing;
using System.Windows.Forms;

namespace Steema.TeeChart
{
    /// <summary>The chart control: holds its settings and paints its background only.</summary>
    public partial class TChart : Control
    {
        public Aspect Aspect { get; } = new Aspect();
        public Axes Axes { get; } = new Axes();
        public Legend Legend { get; } = new Legend();

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            pevent.Graphics.FillRectangle(Brushes.White, ClientRectangle);
        }
    }

    public partial class Aspect { }

    /// <summary>The chart's four axes.</summary>
    public partial class Axes
    {
        public Axis Left { get; } = new Axis();
        public Axis Bottom { get; } = new Axis();
        public Axis Right { get; } = new Axis();
        public Axis Top { get; } = new Axis();
    }

    public partial class Axis
    {
        public bool Visible { get; set; } = true;
        public AxisLabels Labels { get; } = new AxisLabels();
    }

    public partial class AxisLabels { }

    public partial class Legend
    {
        public bool Visible { get; set; } = true;
    }
}
