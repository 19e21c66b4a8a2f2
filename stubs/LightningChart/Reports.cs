// Stand-in for Arction LightningChart (see Core.cs): the members that Form_report calls beyond
// Core.cs. SaveToFile writes what the stand-in draws, its background, as a picture file. Core.cs's
// enums lack some names the report uses: they are added as C# 14 static extension members (fold
// them into Core's enums at merge).
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Titles;

/// <summary>
/// The enum names the report uses that Core.cs's enums lack. In the global namespace, so that they
/// are found where the code names the enum in full, without a using line.
/// </summary>
public static class ReportsEnumNames
{
    extension(LegendBoxPositionXY)
    {
        public static LegendBoxPositionXY TopCenter => (LegendBoxPositionXY)200;
    }

    extension(LinePattern)
    {
        public static LinePattern Dash => (LinePattern)200;
        public static LinePattern DenseDash => (LinePattern)201;
    }

    extension(MouseOverHighlight)
    {
        public static MouseOverHighlight Partial => (MouseOverHighlight)200;
        public static MouseOverHighlight Strong => (MouseOverHighlight)201;
        public static MouseOverHighlight SeriesFadeOthers => (MouseOverHighlight)202;
    }

    extension(SampleFormat)
    {
        /// <summary>Single-precision samples, the same format as SingleFloat.</summary>
        public static SampleFormat FloatingPointSingle => SampleFormat.SingleFloat;
    }
}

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
