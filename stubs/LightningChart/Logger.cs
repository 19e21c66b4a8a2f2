// Stand-in for Arction LightningChart (see Core.cs): the members that Form_logger and
// Form_pqa2Folder call beyond Core.cs: the view and axis interfaces, Dispose, and PrintPreview,
// which previews the control as it is drawn.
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
    public partial class ViewXY : View2D { }
}

namespace Arction.WinForms.Charting.Axes
{
    /// <summary>What the XY axes share.</summary>
    public interface AxisXYBase
    {
        bool ZoomingEnabled { get; set; }
    }

    public abstract partial class AxisBase : AxisXYBase, IDisposable
    {
        public void Dispose() { }
    }
}

namespace Arction.WinForms.Charting.SeriesXY
{
    public partial class SampleDataSeries : IDisposable
    {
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
        public void Dispose() { }
    }
}
