// Stand-in for Arction LightningChart (a chart renderer, which can't be had here): the members
// that Form_pqa2Folder calls beyond Core.cs: the print preview, the Y range event and double
// samples. It draws nothing.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Arction.WinForms.Charting
{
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

    public partial class AxisY
    {
        public event RangeChangedEventHandler RangeChanged;

        /// <summary>Tells RangeChanged when the range moved, by the code or by a zoom.</summary>
        internal override void OnRangeSet(double min, double max)
        {
            RangeChanged?.Invoke(this, new RangeChangedEventArgs(min, max));
        }
    }
}

namespace Arction.WinForms.Charting.SeriesXY
{
    public partial class SampleDataSeries
    {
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
    }
}
