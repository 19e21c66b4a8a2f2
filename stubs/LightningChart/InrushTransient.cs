// Stand-in for Arction LightningChart (a renderer, which can't be had here): the members that
// Form_inrushFolder and Form_transientFolder call beyond Core.cs. It draws nothing; it pans the
// axes on a left drag when the left button's action is Pan.
using System.Drawing;
using System.Windows.Forms;
using Arction.WinForms.Charting.Axes;

namespace Arction.WinForms.Charting
{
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

namespace Arction.WinForms.Charting.Axes
{
    public partial class AxisY
    {
        public bool CoordToValue(float coord, out double value, bool useDIP)
        {
            value = CoordToAxisValue(coord);
            return true;
        }
    }
}
