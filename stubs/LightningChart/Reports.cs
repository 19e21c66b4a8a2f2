// Stand-in for Arction LightningChart (see Core.cs): the members that Form_report calls beyond
// Core.cs. SaveToFile writes what the stand-in draws, its background, as a picture file.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Titles;

namespace Arction.WinForms.Charting
{
    public partial class LightningChartUltimate
    {
        /// <summary>Saves the chart's picture, as large as the control, in the format its extension names.</summary>
        public void SaveToFile(string fileName)
        {
            using (Bitmap bitmap = new Bitmap(Width > 0 ? Width : 800, Height > 0 ? Height : 400))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                using (SolidBrush brush = new SolidBrush(Background.Color))
                {
                    g.FillRectangle(brush, 0, 0, bitmap.Width, bitmap.Height);
                }
                string extension = Path.GetExtension(fileName).ToLowerInvariant();
                using (FileStream file = File.Create(fileName))
                {
                    bitmap.Save(file, extension == ".png" ? ImageFormat.Png : extension == ".jpg" ? ImageFormat.Jpeg : ImageFormat.Bmp);
                }
            }
        }
    }
}

namespace Arction.WinForms.Charting.Titles
{
    public partial class AxisYTitle : AxisTitle { }
}

namespace Arction.WinForms.Charting.Axes
{
    public partial class AxisY
    {
        public new AxisYTitle Title { get; } = new AxisYTitle();
    }
}
