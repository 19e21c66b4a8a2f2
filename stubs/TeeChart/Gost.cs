// Stand-in for Steema TeeChart (see Core.cs): the members that Form_GOST calls beyond Core.cs. It
// keeps the bar series and their points, and exports an image of the chart's background at the
// size asked.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace Steema.TeeChart
{
    /// <summary>The chart's series, and its export, which draws the chart's background.</summary>
    public partial class TChart
    {
        public TChart()
        {
            Export = new Steema.TeeChart.Export.ChartExport(this);
        }

        public Collection<Styles.Series> Series { get; } = new Collection<Styles.Series>();
        public Steema.TeeChart.Export.ChartExport Export { get; }
    }

    public partial class Aspect
    {
        public int Chart3DPercent { get; set; } = 15;
        public int Perspective { get; set; }
    }

    public partial class Axis
    {
        public bool AutomaticMaximum { get; set; } = true;
        public double Maximum { get; set; }
    }

    public partial class AxisLabels
    {
        public int Angle { get; set; }
        public int Separation { get; set; } = 10;
    }
}

namespace Steema.TeeChart.Export
{
    public partial class ChartExport
    {
        internal ChartExport(TChart chart) { Image = new ImageExport(chart); }

        public ImageExport Image { get; }
    }

    public partial class ImageExport
    {
        internal ImageExport(TChart chart) { Bitmap = new BitmapFormat(chart); }

        public BitmapFormat Bitmap { get; }
    }

    /// <summary>A bitmap of the chart, as large as the chart until a size is set.</summary>
    public partial class BitmapFormat
    {
        private readonly TChart chart;
        private int width, height;

        internal BitmapFormat(TChart chart) { this.chart = chart; }

        public int Width
        {
            get => width > 0 ? width : System.Math.Max(chart.Width, 1);
            set => width = value;
        }

        public int Height
        {
            get => height > 0 ? height : System.Math.Max(chart.Height, 1);
            set => height = value;
        }

        /// <summary>Writes the chart's background at Width x Height as a BMP file.</summary>
        public void Save(string fileName)
        {
            using (Bitmap bitmap = new Bitmap(Width, Height))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.White);
                }
                using (FileStream file = File.Create(fileName))
                {
                    bitmap.Save(file, ImageFormat.Bmp);
                }
            }
        }
    }
}

namespace Steema.TeeChart.Styles
{
    public enum MultiBars { None, Side, Stacked, Stacked100 }

    public partial class SeriesMarks
    {
        public bool Visible { get; set; } = true;
    }

    /// <summary>A series: its points as x, y, label and colour, in the order they were added.</summary>
    public partial class Series
    {
        public string Title { get; set; } = "";
        public Color Color { get; set; }
        public SeriesMarks Marks { get; } = new SeriesMarks();
        public List<double> XValues { get; } = new List<double>();
        public List<double> YValues { get; } = new List<double>();
        public List<string> Labels { get; } = new List<string>();
        public List<Color> Colors { get; } = new List<Color>();
        public int Count => YValues.Count;

        protected int AddPoint(double x, double y, string text, Color color)
        {
            XValues.Add(x);
            YValues.Add(y);
            Labels.Add(text);
            Colors.Add(color);
            return Count - 1;
        }
    }

    /// <summary>Bars from an offset (0 unless given) up to each point's value.</summary>
    public partial class Bar3D : Series
    {
        public int BarWidthPercent { get; set; } = 70;
        public MultiBars MultiBar { get; set; }
        public int Depth { get; set; } = 100;
        public List<double> OffsetValues { get; } = new List<double>();

        /// <summary>A bar at the next x position.</summary>
        public int Add(double value, string text, Color color)
        {
            OffsetValues.Add(0);
            return AddPoint(Count, value, text, color);
        }

        public int Add(double x, double y, double offset, string text, Color color)
        {
            OffsetValues.Add(offset);
            return AddPoint(x, y, text, color);
        }
    }
}
