/*
 * Builds the form's charts when it loads. It creates and styles eight LightningChart controls,
 * parses the binary file PowerInverter.pqa2 in strFolderPath into per-statistic lists, and fills
 * six of those charts with Max, Min and Avg series. The file is walked as a chain of records, each
 * holding the offset of the next. Records carrying the max, min or avg identifier each append one
 * timestamp and twelve floats to the matching lists. If no avg record is found, the method reports
 * it and stops; otherwise every chart takes its time base from the max timestamps, or from the avg
 * ones when there are none. Progress goes to the main form's progress window at 10 and 100, and
 * actionDrawOk runs last.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.IO;

using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.SeriesXY;

namespace PQA
{
    public partial class Form_PowerInverter : Form
    {
        /// <summary>
        /// Runs on the UI thread as the form's Load handler and does everything in order: chart
        /// setup, file parse, plotting. The six output voltage and current lists are replaced with
        /// fresh lists below, but every other list it appends to must already exist when it runs.
        /// </summary>
        private void Form_PowerInverter_Load(object sender, EventArgs e)
        {
            // One shared loop counter, reused by the list setup and by every three-value read loop
            // in the parser.
            int i;
            // The language refresh runs before any chart is created, so the charts built below are
            // not yet among the form's controls when it is called.
            if (Language.bExistEnXml)
            {
                Language.RefreshLanguage(this);
            }
            // 
            // lightningChartUltimate1
            // 
            this.lightningChartUltimate1 = new Arction.WinForms.Charting.LightningChartUltimate();
            // Each of the eight chart blocks applies the same settings. A chart is created here
            // but only appears once a later step assigns its Parent panel; from then on Dock Fill
            // makes it fill that panel.
            this.lightningChartUltimate1.Dock = System.Windows.Forms.DockStyle.Fill;
            // The heading text is left empty, and the legend box placed at the top center of the
            // graph below takes that area instead.
            this.lightningChartUltimate1.Title.Text = "";
            // The outer chart background is a linear gradient between two colours, while the plot
            // area behind the lines, set on the next line, is one flat colour.
            this.lightningChartUltimate1.Background = new Arction.WinForms.Charting.Fill() { Color = System.Drawing.Color.FromArgb(234, 234, 234), GradientColor = System.Drawing.Color.FromArgb(243, 234, 163), GradientFill = Arction.WinForms.Charting.GradientFill.Linear };
            this.lightningChartUltimate1.ViewXY.GraphBackground = new Arction.WinForms.Charting.Fill() { Color = System.Drawing.Color.FromArgb(234, 234, 234), GradientFill = Arction.WinForms.Charting.GradientFill.Solid };
            this.lightningChartUltimate1.RenderOptions.FontsQuality = Arction.WinForms.Charting.FontsRenderingQuality.High;
            // Margins are left, top, right and bottom in pixels. The 80 on the left holds the Y
            // axis title and labels, and the 45 at the bottom holds the two-line date labels set
            // later. With AutoAdjustMargins off, these stay fixed instead of being recomputed from
            // label sizes.
            this.lightningChartUltimate1.ViewXY.Margins = new System.Windows.Forms.Padding(80, 35, 30, 45);
            this.lightningChartUltimate1.ViewXY.AxisLayout.AutoAdjustMargins = false;
            // All Y axes are stacked on the left and all X axes along the bottom; each chart here
            // uses only its first axis of each kind.
            this.lightningChartUltimate1.ViewXY.AxisLayout.YAxisAutoPlacement = Arction.WinForms.Charting.YAxisAutoPlacement.AllLeft;
            this.lightningChartUltimate1.ViewXY.AxisLayout.XAxisAutoPlacement = Arction.WinForms.Charting.XAxisAutoPlacement.AllBottom;
            // The first legend box lists the series of this chart; it sits at the graph's top
            // center and is moved by (0, -5) pixels from that spot.
            this.lightningChartUltimate1.ViewXY.LegendBoxes[0].Visible = true;
            this.lightningChartUltimate1.ViewXY.LegendBoxes[0].Position = Arction.WinForms.Charting.LegendBoxPositionXY.GraphTopCenter;
            this.lightningChartUltimate1.ViewXY.LegendBoxes[0].Offset.SetValues(0, -5);
            // White, flat legend background with black titles and check boxes, and no mouse-over
            // highlighting of the legend or of the series named in it.
            this.lightningChartUltimate1.ViewXY.LegendBoxes[0].Fill = new Arction.WinForms.Charting.Fill() { Color = System.Drawing.Color.White, Style = Arction.WinForms.Charting.RectFillStyle.ColorOnly, GradientFill = Arction.WinForms.Charting.GradientFill.Solid };
            this.lightningChartUltimate1.ViewXY.LegendBoxes[0].SeriesTitleColor = System.Drawing.Color.Black;
            this.lightningChartUltimate1.ViewXY.LegendBoxes[0].CheckBoxColor = System.Drawing.Color.Black;
            this.lightningChartUltimate1.ViewXY.LegendBoxes[0].CheckMarkColor = System.Drawing.Color.DarkBlue;
            this.lightningChartUltimate1.ViewXY.LegendBoxes[0].MouseHighlight = Arction.WinForms.Charting.MouseOverHighlight.None;
            this.lightningChartUltimate1.ViewXY.LegendBoxes[0].HighlightSeriesOnTitle = false;
            // No mouse button and not the wheel is given a zoom or pan action, so the displayed
            // range is set by code, such as the ZoomToFit calls made after the data is loaded.
            this.lightningChartUltimate1.ViewXY.ZoomPanOptions.LeftMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
            this.lightningChartUltimate1.ViewXY.ZoomPanOptions.MiddleMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
            this.lightningChartUltimate1.ViewXY.ZoomPanOptions.RightMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
            this.lightningChartUltimate1.ViewXY.ZoomPanOptions.MouseWheelZooming = Arction.WinForms.Charting.MouseWheelZooming.Off;
            this.lightningChartUltimate1.ViewXY.YAxes[0].ZoomingEnabled = true;
            this.lightningChartUltimate1.ViewXY.XAxes[0].ZoomingEnabled = true;

            // 
            // lightningChartUltimate2
            // 
            this.lightningChartUltimate2 = new Arction.WinForms.Charting.LightningChartUltimate();
            // Chart 2 repeats chart 1's settings line for line; any change to the shared look has
            // to be made in all eight blocks to keep the charts alike.
            this.lightningChartUltimate2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lightningChartUltimate2.Title.Text = "";
            this.lightningChartUltimate2.Background = new Arction.WinForms.Charting.Fill() { Color = System.Drawing.Color.FromArgb(234, 234, 234), GradientColor = System.Drawing.Color.FromArgb(243, 234, 163), GradientFill = Arction.WinForms.Charting.GradientFill.Linear };
            this.lightningChartUltimate2.ViewXY.GraphBackground = new Arction.WinForms.Charting.Fill() { Color = System.Drawing.Color.FromArgb(234, 234, 234), GradientFill = Arction.WinForms.Charting.GradientFill.Solid };
            this.lightningChartUltimate2.RenderOptions.FontsQuality = Arction.WinForms.Charting.FontsRenderingQuality.High;
            this.lightningChartUltimate2.ViewXY.Margins = new System.Windows.Forms.Padding(80, 35, 30, 45);
            this.lightningChartUltimate2.ViewXY.AxisLayout.AutoAdjustMargins = false;
            this.lightningChartUltimate2.ViewXY.AxisLayout.YAxisAutoPlacement = Arction.WinForms.Charting.YAxisAutoPlacement.AllLeft;
            this.lightningChartUltimate2.ViewXY.AxisLayout.XAxisAutoPlacement = Arction.WinForms.Charting.XAxisAutoPlacement.AllBottom;
            this.lightningChartUltimate2.ViewXY.LegendBoxes[0].Visible = true;
            this.lightningChartUltimate2.ViewXY.LegendBoxes[0].Position = Arction.WinForms.Charting.LegendBoxPositionXY.GraphTopCenter;
            this.lightningChartUltimate2.ViewXY.LegendBoxes[0].Offset.SetValues(0, -5);
            this.lightningChartUltimate2.ViewXY.LegendBoxes[0].Fill = new Arction.WinForms.Charting.Fill() { Color = System.Drawing.Color.White, Style = Arction.WinForms.Charting.RectFillStyle.ColorOnly, GradientFill = Arction.WinForms.Charting.GradientFill.Solid };
            this.lightningChartUltimate2.ViewXY.LegendBoxes[0].SeriesTitleColor = System.Drawing.Color.Black;
            this.lightningChartUltimate2.ViewXY.LegendBoxes[0].CheckBoxColor = System.Drawing.Color.Black;
            this.lightningChartUltimate2.ViewXY.LegendBoxes[0].CheckMarkColor = System.Drawing.Color.DarkBlue;
            this.lightningChartUltimate2.ViewXY.LegendBoxes[0].MouseHighlight = Arction.WinForms.Charting.MouseOverHighlight.None;
            this.lightningChartUltimate2.ViewXY.LegendBoxes[0].HighlightSeriesOnTitle = false;
            this.lightningChartUltimate2.ViewXY.ZoomPanOptions.LeftMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
            this.lightningChartUltimate2.ViewXY.ZoomPanOptions.MiddleMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
            this.lightningChartUltimate2.ViewXY.ZoomPanOptions.RightMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
            this.lightningChartUltimate2.ViewXY.ZoomPanOptions.MouseWheelZooming = Arction.WinForms.Charting.MouseWheelZooming.Off;
            this.lightningChartUltimate2.ViewXY.YAxes[0].ZoomingEnabled = true;
            this.lightningChartUltimate2.ViewXY.XAxes[0].ZoomingEnabled = true;

            // 
            // lightningChartUltimate3
            // 
            this.lightningChartUltimate3 = new Arction.WinForms.Charting.LightningChartUltimate();
            // Chart 3, styled like the others, later carries the input power lists.
            this.lightningChartUltimate3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lightningChartUltimate3.Title.Text = "";
            this.lightningChartUltimate3.Background = new Arction.WinForms.Charting.Fill() { Color = System.Drawing.Color.FromArgb(234, 234, 234), GradientColor = System.Drawing.Color.FromArgb(243, 234, 163), GradientFill = Arction.WinForms.Charting.GradientFill.Linear };
            this.lightningChartUltimate3.ViewXY.GraphBackground = new Arction.WinForms.Charting.Fill() { Color = System.Drawing.Color.FromArgb(234, 234, 234), GradientFill = Arction.WinForms.Charting.GradientFill.Solid };
            this.lightningChartUltimate3.RenderOptions.FontsQuality = Arction.WinForms.Charting.FontsRenderingQuality.High;
            this.lightningChartUltimate3.ViewXY.Margins = new System.Windows.Forms.Padding(80, 35, 30, 45);
            this.lightningChartUltimate3.ViewXY.AxisLayout.AutoAdjustMargins = false;
            this.lightningChartUltimate3.ViewXY.AxisLayout.YAxisAutoPlacement = Arction.WinForms.Charting.YAxisAutoPlacement.AllLeft;
            this.lightningChartUltimate3.ViewXY.AxisLayout.XAxisAutoPlacement = Arction.WinForms.Charting.XAxisAutoPlacement.AllBottom;
            this.lightningChartUltimate3.ViewXY.LegendBoxes[0].Visible = true;
            this.lightningChartUltimate3.ViewXY.LegendBoxes[0].Position = Arction.WinForms.Charting.LegendBoxPositionXY.GraphTopCenter;
            this.lightningChartUltimate3.ViewXY.LegendBoxes[0].Offset.SetValues(0, -5);
            this.lightningChartUltimate3.ViewXY.LegendBoxes[0].Fill = new Arction.WinForms.Charting.Fill() { Color = System.Drawing.Color.White, Style = Arction.WinForms.Charting.RectFillStyle.ColorOnly, GradientFill = Arction.WinForms.Charting.GradientFill.Solid };
            this.lightningChartUltimate3.ViewXY.LegendBoxes[0].SeriesTitleColor = System.Drawing.Color.Black;
            this.lightningChartUltimate3.ViewXY.LegendBoxes[0].CheckBoxColor = System.Drawing.Color.Black;
            this.lightningChartUltimate3.ViewXY.LegendBoxes[0].CheckMarkColor = System.Drawing.Color.DarkBlue;
            this.lightningChartUltimate3.ViewXY.LegendBoxes[0].MouseHighlight = Arction.WinForms.Charting.MouseOverHighlight.None;
            this.lightningChartUltimate3.ViewXY.LegendBoxes[0].HighlightSeriesOnTitle = false;
            this.lightningChartUltimate3.ViewXY.ZoomPanOptions.LeftMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
            this.lightningChartUltimate3.ViewXY.ZoomPanOptions.MiddleMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
            this.lightningChartUltimate3.ViewXY.ZoomPanOptions.RightMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
            this.lightningChartUltimate3.ViewXY.ZoomPanOptions.MouseWheelZooming = Arction.WinForms.Charting.MouseWheelZooming.Off;
            this.lightningChartUltimate3.ViewXY.YAxes[0].ZoomingEnabled = true;
            this.lightningChartUltimate3.ViewXY.XAxes[0].ZoomingEnabled = true;

            // 
            // lightningChartUltimate4
            // 
            this.lightningChartUltimate4 = new Arction.WinForms.Charting.LightningChartUltimate();
            // Chart 4, styled like the others, later carries the output frequency lists.
            this.lightningChartUltimate4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lightningChartUltimate4.Title.Text = "";
            this.lightningChartUltimate4.Background = new Arction.WinForms.Charting.Fill() { Color = System.Drawing.Color.FromArgb(234, 234, 234), GradientColor = System.Drawing.Color.FromArgb(243, 234, 163), GradientFill = Arction.WinForms.Charting.GradientFill.Linear };
            this.lightningChartUltimate4.ViewXY.GraphBackground = new Arction.WinForms.Charting.Fill() { Color = System.Drawing.Color.FromArgb(234, 234, 234), GradientFill = Arction.WinForms.Charting.GradientFill.Solid };
            this.lightningChartUltimate4.RenderOptions.FontsQuality = Arction.WinForms.Charting.FontsRenderingQuality.High;
            this.lightningChartUltimate4.ViewXY.Margins = new System.Windows.Forms.Padding(80, 35, 30, 45);
            this.lightningChartUltimate4.ViewXY.AxisLayout.AutoAdjustMargins = false;
            this.lightningChartUltimate4.ViewXY.AxisLayout.YAxisAutoPlacement = Arction.WinForms.Charting.YAxisAutoPlacement.AllLeft;
            this.lightningChartUltimate4.ViewXY.AxisLayout.XAxisAutoPlacement = Arction.WinForms.Charting.XAxisAutoPlacement.AllBottom;
            this.lightningChartUltimate4.ViewXY.LegendBoxes[0].Visible = true;
            this.lightningChartUltimate4.ViewXY.LegendBoxes[0].Position = Arction.WinForms.Charting.LegendBoxPositionXY.GraphTopCenter;
            this.lightningChartUltimate4.ViewXY.LegendBoxes[0].Offset.SetValues(0, -5);
            this.lightningChartUltimate4.ViewXY.LegendBoxes[0].Fill = new Arction.WinForms.Charting.Fill() { Color = System.Drawing.Color.White, Style = Arction.WinForms.Charting.RectFillStyle.ColorOnly, GradientFill = Arction.WinForms.Charting.GradientFill.Solid };
            this.lightningChartUltimate4.ViewXY.LegendBoxes[0].SeriesTitleColor = System.Drawing.Color.Black;
            this.lightningChartUltimate4.ViewXY.LegendBoxes[0].CheckBoxColor = System.Drawing.Color.Black;
            this.lightningChartUltimate4.ViewXY.LegendBoxes[0].CheckMarkColor = System.Drawing.Color.DarkBlue;
            this.lightningChartUltimate4.ViewXY.LegendBoxes[0].MouseHighlight = Arction.WinForms.Charting.MouseOverHighlight.None;
            this.lightningChartUltimate4.ViewXY.LegendBoxes[0].HighlightSeriesOnTitle = false;
            this.lightningChartUltimate4.ViewXY.ZoomPanOptions.LeftMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
            this.lightningChartUltimate4.ViewXY.ZoomPanOptions.MiddleMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
            this.lightningChartUltimate4.ViewXY.ZoomPanOptions.RightMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
            this.lightningChartUltimate4.ViewXY.ZoomPanOptions.MouseWheelZooming = Arction.WinForms.Charting.MouseWheelZooming.Off;
            this.lightningChartUltimate4.ViewXY.YAxes[0].ZoomingEnabled = true;
            this.lightningChartUltimate4.ViewXY.XAxes[0].ZoomingEnabled = true;

            // 
            // lightningChartUltimate5
            // 
            this.lightningChartUltimate5 = new Arction.WinForms.Charting.LightningChartUltimate();
            // Chart 5 gets the same settings as the others; this method gives it no parent panel
            // and no series.
            this.lightningChartUltimate5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lightningChartUltimate5.Title.Text = "";
            this.lightningChartUltimate5.Background = new Arction.WinForms.Charting.Fill() { Color = System.Drawing.Color.FromArgb(234, 234, 234), GradientColor = System.Drawing.Color.FromArgb(243, 234, 163), GradientFill = Arction.WinForms.Charting.GradientFill.Linear };
            this.lightningChartUltimate5.ViewXY.GraphBackground = new Arction.WinForms.Charting.Fill() { Color = System.Drawing.Color.FromArgb(234, 234, 234), GradientFill = Arction.WinForms.Charting.GradientFill.Solid };
            this.lightningChartUltimate5.RenderOptions.FontsQuality = Arction.WinForms.Charting.FontsRenderingQuality.High;
            this.lightningChartUltimate5.ViewXY.Margins = new System.Windows.Forms.Padding(80, 35, 30, 45);
            this.lightningChartUltimate5.ViewXY.AxisLayout.AutoAdjustMargins = false;
            this.lightningChartUltimate5.ViewXY.AxisLayout.YAxisAutoPlacement = Arction.WinForms.Charting.YAxisAutoPlacement.AllLeft;
            this.lightningChartUltimate5.ViewXY.AxisLayout.XAxisAutoPlacement = Arction.WinForms.Charting.XAxisAutoPlacement.AllBottom;
            this.lightningChartUltimate5.ViewXY.LegendBoxes[0].Visible = true;
            this.lightningChartUltimate5.ViewXY.LegendBoxes[0].Position = Arction.WinForms.Charting.LegendBoxPositionXY.GraphTopCenter;
            this.lightningChartUltimate5.ViewXY.LegendBoxes[0].Offset.SetValues(0, -5);
            this.lightningChartUltimate5.ViewXY.LegendBoxes[0].Fill = new Arction.WinForms.Charting.Fill() { Color = System.Drawing.Color.White, Style = Arction.WinForms.Charting.RectFillStyle.ColorOnly, GradientFill = Arction.WinForms.Charting.GradientFill.Solid };
            this.lightningChartUltimate5.ViewXY.LegendBoxes[0].SeriesTitleColor = System.Drawing.Color.Black;
            this.lightningChartUltimate5.ViewXY.LegendBoxes[0].CheckBoxColor = System.Drawing.Color.Black;
            this.lightningChartUltimate5.ViewXY.LegendBoxes[0].CheckMarkColor = System.Drawing.Color.DarkBlue;
            this.lightningChartUltimate5.ViewXY.LegendBoxes[0].MouseHighlight = Arction.WinForms.Charting.MouseOverHighlight.None;
            this.lightningChartUltimate5.ViewXY.LegendBoxes[0].HighlightSeriesOnTitle = false;
            this.lightningChartUltimate5.ViewXY.ZoomPanOptions.LeftMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
            this.lightningChartUltimate5.ViewXY.ZoomPanOptions.MiddleMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
            this.lightningChartUltimate5.ViewXY.ZoomPanOptions.RightMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
            this.lightningChartUltimate5.ViewXY.ZoomPanOptions.MouseWheelZooming = Arction.WinForms.Charting.MouseWheelZooming.Off;
            this.lightningChartUltimate5.ViewXY.YAxes[0].ZoomingEnabled = true;
            this.lightningChartUltimate5.ViewXY.XAxes[0].ZoomingEnabled = true;

            // 
            // lightningChartUltimate6
            // 
            this.lightningChartUltimate6 = new Arction.WinForms.Charting.LightningChartUltimate();
            // Chart 6 gets the same settings as the others; like chart 5, this method gives it no
            // parent panel and no series.
            this.lightningChartUltimate6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lightningChartUltimate6.Title.Text = "";
            this.lightningChartUltimate6.Background = new Arction.WinForms.Charting.Fill() { Color = System.Drawing.Color.FromArgb(234, 234, 234), GradientColor = System.Drawing.Color.FromArgb(243, 234, 163), GradientFill = Arction.WinForms.Charting.GradientFill.Linear };
            this.lightningChartUltimate6.ViewXY.GraphBackground = new Arction.WinForms.Charting.Fill() { Color = System.Drawing.Color.FromArgb(234, 234, 234), GradientFill = Arction.WinForms.Charting.GradientFill.Solid };
            this.lightningChartUltimate6.RenderOptions.FontsQuality = Arction.WinForms.Charting.FontsRenderingQuality.High;
            this.lightningChartUltimate6.ViewXY.Margins = new System.Windows.Forms.Padding(80, 35, 30, 45);
            this.lightningChartUltimate6.ViewXY.AxisLayout.AutoAdjustMargins = false;
            this.lightningChartUltimate6.ViewXY.AxisLayout.YAxisAutoPlacement = Arction.WinForms.Charting.YAxisAutoPlacement.AllLeft;
            this.lightningChartUltimate6.ViewXY.AxisLayout.XAxisAutoPlacement = Arction.WinForms.Charting.XAxisAutoPlacement.AllBottom;
            this.lightningChartUltimate6.ViewXY.LegendBoxes[0].Visible = true;
            this.lightningChartUltimate6.ViewXY.LegendBoxes[0].Position = Arction.WinForms.Charting.LegendBoxPositionXY.GraphTopCenter;
            this.lightningChartUltimate6.ViewXY.LegendBoxes[0].Offset.SetValues(0, -5);
            this.lightningChartUltimate6.ViewXY.LegendBoxes[0].Fill = new Arction.WinForms.Charting.Fill() { Color = System.Drawing.Color.White, Style = Arction.WinForms.Charting.RectFillStyle.ColorOnly, GradientFill = Arction.WinForms.Charting.GradientFill.Solid };
            this.lightningChartUltimate6.ViewXY.LegendBoxes[0].SeriesTitleColor = System.Drawing.Color.Black;
            this.lightningChartUltimate6.ViewXY.LegendBoxes[0].CheckBoxColor = System.Drawing.Color.Black;
            this.lightningChartUltimate6.ViewXY.LegendBoxes[0].CheckMarkColor = System.Drawing.Color.DarkBlue;
            this.lightningChartUltimate6.ViewXY.LegendBoxes[0].MouseHighlight = Arction.WinForms.Charting.MouseOverHighlight.None;
            this.lightningChartUltimate6.ViewXY.LegendBoxes[0].HighlightSeriesOnTitle = false;
            this.lightningChartUltimate6.ViewXY.ZoomPanOptions.LeftMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
            this.lightningChartUltimate6.ViewXY.ZoomPanOptions.MiddleMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
            this.lightningChartUltimate6.ViewXY.ZoomPanOptions.RightMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
            this.lightningChartUltimate6.ViewXY.ZoomPanOptions.MouseWheelZooming = Arction.WinForms.Charting.MouseWheelZooming.Off;
            this.lightningChartUltimate6.ViewXY.YAxes[0].ZoomingEnabled = true;
            this.lightningChartUltimate6.ViewXY.XAxes[0].ZoomingEnabled = true;

            // 
            // lightningChartUltimate7
            // 
            this.lightningChartUltimate7 = new Arction.WinForms.Charting.LightningChartUltimate();
            // Chart 7, styled like the others, later carries the OutputTP lists.
            this.lightningChartUltimate7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lightningChartUltimate7.Title.Text = "";
            this.lightningChartUltimate7.Background = new Arction.WinForms.Charting.Fill() { Color = System.Drawing.Color.FromArgb(234, 234, 234), GradientColor = System.Drawing.Color.FromArgb(243, 234, 163), GradientFill = Arction.WinForms.Charting.GradientFill.Linear };
            this.lightningChartUltimate7.ViewXY.GraphBackground = new Arction.WinForms.Charting.Fill() { Color = System.Drawing.Color.FromArgb(234, 234, 234), GradientFill = Arction.WinForms.Charting.GradientFill.Solid };
            this.lightningChartUltimate7.RenderOptions.FontsQuality = Arction.WinForms.Charting.FontsRenderingQuality.High;
            this.lightningChartUltimate7.ViewXY.Margins = new System.Windows.Forms.Padding(80, 35, 30, 45);
            this.lightningChartUltimate7.ViewXY.AxisLayout.AutoAdjustMargins = false;
            this.lightningChartUltimate7.ViewXY.AxisLayout.YAxisAutoPlacement = Arction.WinForms.Charting.YAxisAutoPlacement.AllLeft;
            this.lightningChartUltimate7.ViewXY.AxisLayout.XAxisAutoPlacement = Arction.WinForms.Charting.XAxisAutoPlacement.AllBottom;
            this.lightningChartUltimate7.ViewXY.LegendBoxes[0].Visible = true;
            this.lightningChartUltimate7.ViewXY.LegendBoxes[0].Position = Arction.WinForms.Charting.LegendBoxPositionXY.GraphTopCenter;
            this.lightningChartUltimate7.ViewXY.LegendBoxes[0].Offset.SetValues(0, -5);
            this.lightningChartUltimate7.ViewXY.LegendBoxes[0].Fill = new Arction.WinForms.Charting.Fill() { Color = System.Drawing.Color.White, Style = Arction.WinForms.Charting.RectFillStyle.ColorOnly, GradientFill = Arction.WinForms.Charting.GradientFill.Solid };
            this.lightningChartUltimate7.ViewXY.LegendBoxes[0].SeriesTitleColor = System.Drawing.Color.Black;
            this.lightningChartUltimate7.ViewXY.LegendBoxes[0].CheckBoxColor = System.Drawing.Color.Black;
            this.lightningChartUltimate7.ViewXY.LegendBoxes[0].CheckMarkColor = System.Drawing.Color.DarkBlue;
            this.lightningChartUltimate7.ViewXY.LegendBoxes[0].MouseHighlight = Arction.WinForms.Charting.MouseOverHighlight.None;
            this.lightningChartUltimate7.ViewXY.LegendBoxes[0].HighlightSeriesOnTitle = false;
            this.lightningChartUltimate7.ViewXY.ZoomPanOptions.LeftMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
            this.lightningChartUltimate7.ViewXY.ZoomPanOptions.MiddleMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
            this.lightningChartUltimate7.ViewXY.ZoomPanOptions.RightMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
            this.lightningChartUltimate7.ViewXY.ZoomPanOptions.MouseWheelZooming = Arction.WinForms.Charting.MouseWheelZooming.Off;
            this.lightningChartUltimate7.ViewXY.YAxes[0].ZoomingEnabled = true;
            this.lightningChartUltimate7.ViewXY.XAxes[0].ZoomingEnabled = true;

            // 
            // lightningChartUltimate8
            // 
            this.lightningChartUltimate8 = new Arction.WinForms.Charting.LightningChartUltimate();
            // Chart 8, styled like the others, later carries the InverterP lists.
            this.lightningChartUltimate8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lightningChartUltimate8.Title.Text = "";
            this.lightningChartUltimate8.Background = new Arction.WinForms.Charting.Fill() { Color = System.Drawing.Color.FromArgb(234, 234, 234), GradientColor = System.Drawing.Color.FromArgb(243, 234, 163), GradientFill = Arction.WinForms.Charting.GradientFill.Linear };
            this.lightningChartUltimate8.ViewXY.GraphBackground = new Arction.WinForms.Charting.Fill() { Color = System.Drawing.Color.FromArgb(234, 234, 234), GradientFill = Arction.WinForms.Charting.GradientFill.Solid };
            this.lightningChartUltimate8.RenderOptions.FontsQuality = Arction.WinForms.Charting.FontsRenderingQuality.High;
            this.lightningChartUltimate8.ViewXY.Margins = new System.Windows.Forms.Padding(80, 35, 30, 45);
            this.lightningChartUltimate8.ViewXY.AxisLayout.AutoAdjustMargins = false;
            this.lightningChartUltimate8.ViewXY.AxisLayout.YAxisAutoPlacement = Arction.WinForms.Charting.YAxisAutoPlacement.AllLeft;
            this.lightningChartUltimate8.ViewXY.AxisLayout.XAxisAutoPlacement = Arction.WinForms.Charting.XAxisAutoPlacement.AllBottom;
            this.lightningChartUltimate8.ViewXY.LegendBoxes[0].Visible = true;
            this.lightningChartUltimate8.ViewXY.LegendBoxes[0].Position = Arction.WinForms.Charting.LegendBoxPositionXY.GraphTopCenter;
            this.lightningChartUltimate8.ViewXY.LegendBoxes[0].Offset.SetValues(0, -5);
            this.lightningChartUltimate8.ViewXY.LegendBoxes[0].Fill = new Arction.WinForms.Charting.Fill() { Color = System.Drawing.Color.White, Style = Arction.WinForms.Charting.RectFillStyle.ColorOnly, GradientFill = Arction.WinForms.Charting.GradientFill.Solid };
            this.lightningChartUltimate8.ViewXY.LegendBoxes[0].SeriesTitleColor = System.Drawing.Color.Black;
            this.lightningChartUltimate8.ViewXY.LegendBoxes[0].CheckBoxColor = System.Drawing.Color.Black;
            this.lightningChartUltimate8.ViewXY.LegendBoxes[0].CheckMarkColor = System.Drawing.Color.DarkBlue;
            this.lightningChartUltimate8.ViewXY.LegendBoxes[0].MouseHighlight = Arction.WinForms.Charting.MouseOverHighlight.None;
            this.lightningChartUltimate8.ViewXY.LegendBoxes[0].HighlightSeriesOnTitle = false;
            this.lightningChartUltimate8.ViewXY.ZoomPanOptions.LeftMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
            this.lightningChartUltimate8.ViewXY.ZoomPanOptions.MiddleMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
            this.lightningChartUltimate8.ViewXY.ZoomPanOptions.RightMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
            this.lightningChartUltimate8.ViewXY.ZoomPanOptions.MouseWheelZooming = Arction.WinForms.Charting.MouseWheelZooming.Off;
            this.lightningChartUltimate8.ViewXY.YAxes[0].ZoomingEnabled = true;
            this.lightningChartUltimate8.ViewXY.XAxes[0].ZoomingEnabled = true;

            // Delegate to the main form's progress window. It is run through this.Invoke below,
            // which calls it synchronously because Load already runs on the form's UI thread.
            myHandle = new funHandle(Form_main.progressForm.SetProgressValue);

            // 0xFFFFFFFF is the end-of-chain marker: a record whose next-position field holds it
            // ends the walk. Both values are set again inside the using block before the loop
            // starts.
            uint flag = 0xFFFFFFFF;
            // Reading starts at byte offset 0x18; nothing before that offset is read by this
            // method.
            uint iNextDataItemPos = 0x18;

            // Opens the file read-only and closes it at the end of the using block. The try below
            // covers only the record loop, not this open.
            using (FileStream fileStream = new FileStream(strFolderPath + "\\PowerInverter.pqa2", FileMode.Open, FileAccess.Read))
            {
                // One 4-byte buffer is reused for every 32-bit field, so each value has to be
                // converted right after its read, before the next read overwrites the buffer.
                byte[] byDataItemId = new byte[4];
                flag = 0xFFFFFFFF;
                iNextDataItemPos = 0x18;
                // The file length bounds the walk: a next-position at or past the end stops the
                // loop.
                long fLen = fileStream.Length;

                // 8-byte buffer for the 64-bit timestamp at the start of each data record.
                byte[] bySkip = new byte[8];
                int iItemLen;

                // Each output voltage and current group gets a fresh list per index. Indexes 0, 1
                // and 2 each receive one value per record, in the order the three floats appear in
                // the file.
                for (i = 0; i < 3; i++)
                {
                    dataMaxOutputUList[i] = new List<float>();
                    dataMinOutputUList[i] = new List<float>();
                    dataAvgOutputUList[i] = new List<float>();
                    dataMaxOutputIList[i] = new List<float>();
                    dataMinOutputIList[i] = new List<float>();
                    dataAvgOutputIList[i] = new List<float>();
                }

                // Any exception while parsing ends the walk. Its stack trace is shown, and the
                // lists keep what was appended before it, which can include part of the record
                // being read, so the charts below still draw the data read so far.
                try
                {
                    // Follows a forward chain in which each record starts with the offset of the
                    // next one. The walk ends on the marker, on an offset at or past the file
                    // length, or on a header read that returns nothing. Example: a record at 0x18
                    // whose next field is 0x60 leads to a record at 0x60; if that record's next
                    // field is 0xFFFFFFFF, the loop ends after two records.
                    while (iNextDataItemPos != flag && iNextDataItemPos < fLen)
                    {
                        // The epoch base is rebuilt on every pass because dtTmp is reassigned from
                        // AddMilliseconds below; keeping the previous record's result would add
                        // the two offsets together.
                        DateTime dtTmp = new DateTime(1970, 1, 1);

                        // Jumps to the record's offset rather than relying on where the previous
                        // record left the stream, so records may lie with gaps or in any order in
                        // the file.
                        fileStream.Seek(iNextDataItemPos, SeekOrigin.Begin);

                        // First header field: the offset of the following record, converted in the
                        // machine's byte order (little-endian on x86 and x64 Windows). A read of
                        // zero bytes means end of file and ends the walk.
                        iItemLen = fileStream.Read(byDataItemId, 0, 4);
                        if (iItemLen == 0)
                        {
                            break;
                        }
                        // Stored as uint and compared with the long file length, so the loop check
                        // works for any offset a 32-bit field can hold.
                        iNextDataItemPos = BitConverter.ToUInt32(byDataItemId, 0);

                        //data item identifier
                        iItemLen = fileStream.Read(byDataItemId, 0, 4);
                        // A header cut short after the next-position field also ends the walk;
                        // iNextDataItemPos has already been replaced by then, but the loop is left
                        // through break, not through its condition.
                        if (iItemLen == 0)
                        {
                            break;
                        }
                        // The identifier decides how the rest is read. Three values select the
                        // max, min and avg branches; for any other identifier nothing more is
                        // read, and the loop seeks straight to the next offset.
                        uint iDataItemId = BitConverter.ToUInt32(byDataItemId, 0);

                        // Third header field: the record length.
                        iItemLen = fileStream.Read(byDataItemId, 0, 4);
                        if (iItemLen == 0)
                        {
                            break;
                        }
                        // The stated length is read but is not used to move through the file; the
                        // next-position field alone decides where the next record is.
                        uint iLen = BitConverter.ToUInt32(byDataItemId, 0);

                        if (iDataItemId == 0xA200003A)//max
                        {
                            // The 8 bytes land in bySkip and are converted below as a signed
                            // 64-bit count of milliseconds.
                            fileStream.Read(bySkip, 0, 8);//unix time

                            // Example: a stored value of 86,400,000 gives 1970-01-02 00:00 before
                            // the time zone step.
                            long iTimeStamp = BitConverter.ToInt64(bySkip, 0);
                            dtTmp = dtTmp.AddMilliseconds(iTimeStamp);
                            // Without a configured zone, the value is treated as UTC and converted
                            // to the PC's local zone, since ToLocalTime assumes UTC for a DateTime
                            // of Unspecified kind. With a configured zone, Form_main.dTimeZone
                            // hours are added instead: 8 turns 00:00 into 08:00, and 5.5 adds 5 h
                            // 30 min.
                            if (!Form_main.bSetTimezone)//need to transfer
                            {
                                dtTmp = dtTmp.ToLocalTime();//本地时区
                            }
                            else
                            {
                                dtTmp = dtTmp.AddHours(Form_main.dTimeZone);//全球时区	
                            }
                            // Timestamps go to dtMaxList in record order. The charts use only its
                            // first, second and last entries, so they rely on the records being in
                            // time order and evenly spaced.
                            dtMaxList.Add(dtTmp);

                            // Reserved field, read only to move the stream past it.
                            fileStream.Read(byDataItemId, 0, 4);//Reserved

                            fileStream.Read(byDataItemId, 0, 4);
                            // The input values come first: voltage, current, then power. Each goes
                            // to its own list, so index n in every max list belongs to the same
                            // record.
                            dataMaxInputUList.Add(BitConverter.ToSingle(byDataItemId, 0));

                            fileStream.Read(byDataItemId, 0, 4);
                            dataMaxInputIList.Add(BitConverter.ToSingle(byDataItemId, 0));

                            fileStream.Read(byDataItemId, 0, 4);
                            // Input power, plotted on chart 3.
                            dataMaxInputPList.Add(BitConverter.ToSingle(byDataItemId, 0));

                            fileStream.Read(byDataItemId, 0, 4);
                            // Output frequency follows the input power; chart 4 plots these lists.
                            dataMaxOutputFreqList.Add(BitConverter.ToSingle(byDataItemId, 0));

                            // Three consecutive floats, one per output voltage list index 0 to 2,
                            // then three more for the output current lists in the same index
                            // order.
                            for (i = 0; i < 3; i++)
                            {
                                fileStream.Read(byDataItemId, 0, 4);
                                dataMaxOutputUList[i].Add(BitConverter.ToSingle(byDataItemId, 0));
                            }
                            for (i = 0; i < 3; i++)
                            {
                                fileStream.Read(byDataItemId, 0, 4);
                                dataMaxOutputIList[i].Add(BitConverter.ToSingle(byDataItemId, 0));
                            }

                            // After the six three-value entries come the OutputTP value, plotted
                            // on chart 7, and the InverterP value, plotted on chart 8.
                            fileStream.Read(byDataItemId, 0, 4);
                            dataMaxOutputTPList.Add(BitConverter.ToSingle(byDataItemId, 0));

                            fileStream.Read(byDataItemId, 0, 4);
                            dataMaxInverterPList.Add(BitConverter.ToSingle(byDataItemId, 0));

                        }
                        else if (iDataItemId == 0xA200003B)//min
                        {
                            // Min branch: same layout and same time conversion as the max branch,
                            // but appending to the min lists and to dtMinList.
                            fileStream.Read(bySkip, 0, 8);//unix time

                            long iTimeStamp = BitConverter.ToInt64(bySkip, 0);
                            dtTmp = dtTmp.AddMilliseconds(iTimeStamp);
                            if (!Form_main.bSetTimezone)//need to transfer
                            {
                                dtTmp = dtTmp.ToLocalTime();//本地时区
                            }
                            else
                            {
                                dtTmp = dtTmp.AddHours(Form_main.dTimeZone);//全球时区	
                            }
                            // dtMinList is filled here, but the charts below take all positions
                            // from dtMaxList, so the min samples are placed by their index against
                            // the max timestamps.
                            dtMinList.Add(dtTmp);

                            // Reserved field skipped, as in the max branch.
                            fileStream.Read(byDataItemId, 0, 4);//Reserved

                            fileStream.Read(byDataItemId, 0, 4);
                            dataMinInputUList.Add(BitConverter.ToSingle(byDataItemId, 0));

                            fileStream.Read(byDataItemId, 0, 4);
                            dataMinInputIList.Add(BitConverter.ToSingle(byDataItemId, 0));

                            fileStream.Read(byDataItemId, 0, 4);
                            dataMinInputPList.Add(BitConverter.ToSingle(byDataItemId, 0));

                            fileStream.Read(byDataItemId, 0, 4);
                            // Min output frequency, plotted on chart 4 as the blue series.
                            dataMinOutputFreqList.Add(BitConverter.ToSingle(byDataItemId, 0));

                            for (i = 0; i < 3; i++)
                            {
                                fileStream.Read(byDataItemId, 0, 4);
                                dataMinOutputUList[i].Add(BitConverter.ToSingle(byDataItemId, 0));
                            }
                            for (i = 0; i < 3; i++)
                            {
                                fileStream.Read(byDataItemId, 0, 4);
                                dataMinOutputIList[i].Add(BitConverter.ToSingle(byDataItemId, 0));
                            }

                            // Min OutputTP and InverterP values, for charts 7 and 8.
                            fileStream.Read(byDataItemId, 0, 4);
                            dataMinOutputTPList.Add(BitConverter.ToSingle(byDataItemId, 0));

                            fileStream.Read(byDataItemId, 0, 4);
                            dataMinInverterPList.Add(BitConverter.ToSingle(byDataItemId, 0));

                        }
                        else if (iDataItemId == 0xA2000039)//avg
                        {
                            // Avg branch: same layout again, this time for the avg lists.
                            // dtAvgList is the list that decides, after the loop, whether any data
                            // was found.
                            fileStream.Read(bySkip, 0, 8);//unix time

                            long iTimeStamp = BitConverter.ToInt64(bySkip, 0);
                            dtTmp = dtTmp.AddMilliseconds(iTimeStamp);
                            if (!Form_main.bSetTimezone)//need to transfer
                            {
                                dtTmp = dtTmp.ToLocalTime();//本地时区
                            }
                            else
                            {
                                dtTmp = dtTmp.AddHours(Form_main.dTimeZone);//全球时区	
                            }
                            // The avg timestamps also serve as the chart time base whenever no max
                            // record was read.
                            dtAvgList.Add(dtTmp);

                            // Reserved field skipped, as in the other branches.
                            fileStream.Read(byDataItemId, 0, 4);//Reserved

                            fileStream.Read(byDataItemId, 0, 4);
                            dataAvgInputUList.Add(BitConverter.ToSingle(byDataItemId, 0));

                            fileStream.Read(byDataItemId, 0, 4);
                            dataAvgInputIList.Add(BitConverter.ToSingle(byDataItemId, 0));

                            fileStream.Read(byDataItemId, 0, 4);
                            dataAvgInputPList.Add(BitConverter.ToSingle(byDataItemId, 0));

                            fileStream.Read(byDataItemId, 0, 4);
                            // Avg output frequency, plotted on chart 4 as the green series.
                            dataAvgOutputFreqList.Add(BitConverter.ToSingle(byDataItemId, 0));

                            for (i = 0; i < 3; i++)
                            {
                                fileStream.Read(byDataItemId, 0, 4);
                                dataAvgOutputUList[i].Add(BitConverter.ToSingle(byDataItemId, 0));
                            }
                            for (i = 0; i < 3; i++)
                            {
                                fileStream.Read(byDataItemId, 0, 4);
                                dataAvgOutputIList[i].Add(BitConverter.ToSingle(byDataItemId, 0));
                            }

                            // Avg OutputTP and InverterP values, the green series of charts 7 and
                            // 8.
                            fileStream.Read(byDataItemId, 0, 4);
                            dataAvgOutputTPList.Add(BitConverter.ToSingle(byDataItemId, 0));

                            fileStream.Read(byDataItemId, 0, 4);
                            dataAvgInverterPList.Add(BitConverter.ToSingle(byDataItemId, 0));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Shows only the stack trace, then carries on with whatever the lists hold.
                    MessageBox.Show(ex.StackTrace);
                }
            }

            // Progress 10 marks the end of parsing; all chart building follows.
            this.Invoke(myHandle, 10);

            // At least one avg record is required. With none, progress jumps to 100, the user is
            // told, the tab control is hidden, and the method returns before any chart is given a
            // panel or actionDrawOk runs.
            if (dtAvgList.Count == 0)
            {
                this.Invoke(myHandle, 100);
                MessageBox.Show("No valid data!");
                superTabControl1.Visible = false;
                return;
            }
            // Without max records the charts take their time base from the avg records.
            if (dtMaxList.Count == 0)
                dtMaxList = dtAvgList;

            #region add dll channel
            // Chart 1 plots the input voltage lists on a U(V) axis. Assigning Parent puts it into
            // panelEx1; BeginUpdate holds redrawing until EndUpdate so the axis and series changes
            // apply together.
            lightningChartUltimate1.Parent = this.panelEx1;

            lightningChartUltimate1.BeginUpdate();

            // dtMaxList has at least one entry here, because either max records were read or it
            // now refers to the non-empty avg list, so iMaxCount - 1 is a valid index.
            int iMaxCount = dtMaxList.Count();

            AxisX axisX = lightningChartUltimate1.ViewXY.XAxes[0];
            // DateTime axis: positions come from DateTimeToAxisValue relative to DateOriginYear,
            // which is set to the first record's year. The label format puts the date above the
            // time on two lines.
            axisX.ValueType = AxisValueType.DateTime;
            axisX.AutoFormatLabels = false;
            axisX.LabelsTimeFormat = "yyyy/MM/dd\nHH:mm:ss";
            axisX.DateOriginYear = dtMaxList[0].Year;
            axisX.Title.Visible = false;
            axisX.LabelsColor = System.Drawing.Color.Black;
            axisX.MajorGrid.Color = Color.DarkGray;
            axisX.MajorGrid.Pattern = LinePattern.Dot;
            axisX.LabelsFont = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 9.5F, System.Drawing.FontStyle.Regular);
            // The X range runs from the first to the last timestamp; records from 10:00:00 to
            // 11:00:00, for example, give a one-hour span, and a single record gives the same time
            // at both ends. ZoomToFit after EndUpdate then refits the axes to the data.
            axisX.Maximum = axisX.DateTimeToAxisValue(dtMaxList[iMaxCount - 1]);
            axisX.Minimum = axisX.DateTimeToAxisValue(dtMaxList[0]);


            // The first Y axis carries all three series of this chart; apart from the title text,
            // it is set up the same way in every chart.
            AxisY yAxisY = lightningChartUltimate1.ViewXY.YAxes[0];
            yAxisY.Title.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Times"), 10F, System.Drawing.FontStyle.Bold);
            yAxisY.Title.Shadow.Style = TextShadowStyle.Off;
            yAxisY.Title.Text = "U(V)";
            yAxisY.Title.Color = System.Drawing.Color.Black;
            yAxisY.LabelsColor = System.Drawing.Color.Black;
            yAxisY.MajorGrid.Color = Color.DarkGray;
            yAxisY.MajorGrid.Pattern = LinePattern.Dot;
            yAxisY.LabelsFont = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 9.5F, System.Drawing.FontStyle.Regular);

            #region Add channel1
            // Series 1 is Max, drawn in red. A SampleDataSeries draws its samples evenly spaced,
            // starting at FirstSampleTimeStamp at SamplingFrequency samples per second, not at
            // each record's own timestamp.
            SampleDataSeries SampleSeries1 = new SampleDataSeries(lightningChartUltimate1.ViewXY, axisX, yAxisY);
            // Define PointLineSeries mode, line color and width.
            SampleSeries1.PointsVisible = false;
            SampleSeries1.LineStyle.Color = Color.Red;
            SampleSeries1.LineStyle.Width = 2;
            // Series title - this title is shown in the legend box associated with the PointLineSeries.         
            SampleSeries1.Title.Visible = false;
            SampleSeries1.Title.Text = "Max";
            // The title colour is copied from the line colour, so this has to follow the
            // LineStyle.Color assignment; changing the line colour later would not update it.
            SampleSeries1.Title.Color = SampleSeries1.LineStyle.Color;
            SampleSeries1.ShowInLegendBox = true;
            SampleSeries1.MouseInteraction = false;
            SampleSeries1.MouseHighlight = MouseOverHighlight.Blink;
            SampleSeries1.LimitYToStackSegment = true;
            // SampleFormat SingleFloat goes with SamplesSingle, the float array the samples are
            // read from. ToArray copies the list as it is now, so values appended afterwards do
            // not reach the chart.
            SampleSeries1.SampleFormat = SampleFormat.SingleFloat;
            SampleSeries1.SamplesSingle = this.dataMaxInputUList.ToArray();
            // The first sample uses the same converter as the axis range, so it lines up with the
            // axis minimum set above.
            SampleSeries1.FirstSampleTimeStamp = axisX.DateTimeToAxisValue(dtMaxList[0]);
            if (dtMaxList.Count > 1)
            {
                // The spacing comes from the first two max timestamps only. Example: records 60 s
                // apart give 1 / 60 ≈ 0.0167 samples per second, so sample k is drawn 60·k seconds
                // after the first, whatever the later timestamps say. With a single record, the
                // frequency stays at the series default.
                SampleSeries1.SamplingFrequency = 1.0 / (dtMaxList[1] - dtMaxList[0]).TotalSeconds;//in Hz
            }
            // The series is drawn once it is added to this view's SampleDataSeries collection.
            lightningChartUltimate1.ViewXY.SampleDataSeries.Add(SampleSeries1);
            #endregion
            #region Add channel2
            // Min, drawn in blue: same setup, with data from the min input voltage list, placed on
            // the max timestamps' start and spacing.
            SampleDataSeries SampleSeries2 = new SampleDataSeries(lightningChartUltimate1.ViewXY, axisX, yAxisY);
            // Define PointLineSeries mode, line color and width.
            SampleSeries2.PointsVisible = false;
            SampleSeries2.LineStyle.Color = Color.Blue;
            SampleSeries2.LineStyle.Width = 2;
            // Series title - this title is shown in the legend box associated with the PointLineSeries.         
            SampleSeries2.Title.Visible = false;
            SampleSeries2.Title.Text = "Min";
            SampleSeries2.Title.Color = SampleSeries2.LineStyle.Color;
            SampleSeries2.ShowInLegendBox = true;
            SampleSeries2.MouseInteraction = false;
            SampleSeries2.MouseHighlight = MouseOverHighlight.Blink;
            SampleSeries2.LimitYToStackSegment = true;
            SampleSeries2.SampleFormat = SampleFormat.SingleFloat;
            SampleSeries2.SamplesSingle = this.dataMinInputUList.ToArray();
            SampleSeries2.FirstSampleTimeStamp = axisX.DateTimeToAxisValue(dtMaxList[0]);
            if (dtMaxList.Count > 1)
            {
                SampleSeries2.SamplingFrequency = 1.0 / (dtMaxList[1] - dtMaxList[0]).TotalSeconds;//in Hz
            }
            lightningChartUltimate1.ViewXY.SampleDataSeries.Add(SampleSeries2);
            #endregion

            #region Add channel3
            // Avg, drawn in green, completes the three series. All three share axisX and yAxisY,
            // so they are drawn on one scale and can be compared directly.
            SampleDataSeries SampleSeries3 = new SampleDataSeries(lightningChartUltimate1.ViewXY, axisX, yAxisY);
            // Define PointLineSeries mode, line color and width.
            SampleSeries3.PointsVisible = false;
            SampleSeries3.LineStyle.Color = Color.Green;
            SampleSeries3.LineStyle.Width = 2;
            // Series title - this title is shown in the legend box associated with the PointLineSeries.         
            SampleSeries3.Title.Visible = false;
            SampleSeries3.Title.Text = "Avg";
            SampleSeries3.Title.Color = SampleSeries3.LineStyle.Color;
            SampleSeries3.ShowInLegendBox = true;
            SampleSeries3.MouseInteraction = false;
            SampleSeries3.MouseHighlight = MouseOverHighlight.Blink;
            SampleSeries3.LimitYToStackSegment = true;
            SampleSeries3.SampleFormat = SampleFormat.SingleFloat;
            SampleSeries3.SamplesSingle = this.dataAvgInputUList.ToArray();
            SampleSeries3.FirstSampleTimeStamp = axisX.DateTimeToAxisValue(dtMaxList[0]);
            if (dtMaxList.Count > 1)
            {
                SampleSeries3.SamplingFrequency = 1.0 / (dtMaxList[1] - dtMaxList[0]).TotalSeconds;//in Hz
            }
            lightningChartUltimate1.ViewXY.SampleDataSeries.Add(SampleSeries3);
            #endregion

            // EndUpdate applies the batched changes, and ZoomToFit comes after it so it works on
            // the samples just loaded.
            lightningChartUltimate1.EndUpdate();
            lightningChartUltimate1.ViewXY.ZoomToFit();
            #endregion

            #region add dll channel
            // Chart 2 in panelEx2 shows the input current lists on an I(A) axis and is built
            // exactly like chart 1.
            lightningChartUltimate2.Parent = this.panelEx2;

            lightningChartUltimate2.BeginUpdate();

            // Recomputed for each chart, but dtMaxList does not change between charts, so the
            // value is the same every time.
            iMaxCount = dtMaxList.Count();

            AxisX axisX2 = lightningChartUltimate2.ViewXY.XAxes[0];
            axisX2.ValueType = AxisValueType.DateTime;
            axisX2.AutoFormatLabels = false;
            axisX2.LabelsTimeFormat = "yyyy/MM/dd\nHH:mm:ss";
            axisX2.DateOriginYear = dtMaxList[0].Year;
            axisX2.Title.Visible = false;
            axisX2.LabelsColor = System.Drawing.Color.Black;
            axisX2.MajorGrid.Color = Color.DarkGray;
            axisX2.MajorGrid.Pattern = LinePattern.Dot;
            axisX2.LabelsFont = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 9.5F, System.Drawing.FontStyle.Regular);
            // Same first-to-last time range as chart 1, so the input charts share one time span.
            axisX2.Maximum = axisX2.DateTimeToAxisValue(dtMaxList[iMaxCount - 1]);
            axisX2.Minimum = axisX2.DateTimeToAxisValue(dtMaxList[0]);


            AxisY yAxisY2 = lightningChartUltimate2.ViewXY.YAxes[0];
            yAxisY2.Title.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Times"), 10F, System.Drawing.FontStyle.Bold);
            yAxisY2.Title.Shadow.Style = TextShadowStyle.Off;
            yAxisY2.Title.Text = "I(A)";
            yAxisY2.Title.Color = System.Drawing.Color.Black;
            yAxisY2.LabelsColor = System.Drawing.Color.Black;
            yAxisY2.MajorGrid.Color = Color.DarkGray;
            yAxisY2.MajorGrid.Pattern = LinePattern.Dot;
            yAxisY2.LabelsFont = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 9.5F, System.Drawing.FontStyle.Regular);

            #region Add channel1
            // Max input current in red; the colours Red for Max, Blue for Min and Green for Avg
            // hold across every chart.
            SampleDataSeries SampleSeries12 = new SampleDataSeries(lightningChartUltimate2.ViewXY, axisX2, yAxisY2);
            // Define PointLineSeries mode, line color and width.
            SampleSeries12.PointsVisible = false;
            SampleSeries12.LineStyle.Color = Color.Red;
            SampleSeries12.LineStyle.Width = 2;
            // Series title - this title is shown in the legend box associated with the PointLineSeries.         
            SampleSeries12.Title.Visible = false;
            SampleSeries12.Title.Text = "Max";
            SampleSeries12.Title.Color = SampleSeries12.LineStyle.Color;
            SampleSeries12.ShowInLegendBox = true;
            SampleSeries12.MouseInteraction = false;
            SampleSeries12.MouseHighlight = MouseOverHighlight.Blink;
            SampleSeries12.LimitYToStackSegment = true;
            SampleSeries12.SampleFormat = SampleFormat.SingleFloat;
            SampleSeries12.SamplesSingle = this.dataMaxInputIList.ToArray();
            // Start and spacing come from dtMaxList here as well, so current samples line up in
            // time with the voltage samples of chart 1.
            SampleSeries12.FirstSampleTimeStamp = axisX2.DateTimeToAxisValue(dtMaxList[0]);
            if (dtMaxList.Count > 1)
            {
                SampleSeries12.SamplingFrequency = 1.0 / (dtMaxList[1] - dtMaxList[0]).TotalSeconds;//in Hz
            }
            lightningChartUltimate2.ViewXY.SampleDataSeries.Add(SampleSeries12);
            #endregion
            #region Add channel2
            SampleDataSeries SampleSeries22 = new SampleDataSeries(lightningChartUltimate2.ViewXY, axisX2, yAxisY2);
            // Define PointLineSeries mode, line color and width.
            SampleSeries22.PointsVisible = false;
            SampleSeries22.LineStyle.Color = Color.Blue;
            SampleSeries22.LineStyle.Width = 2;
            // Series title - this title is shown in the legend box associated with the PointLineSeries.         
            SampleSeries22.Title.Visible = false;
            SampleSeries22.Title.Text = "Min";
            SampleSeries22.Title.Color = SampleSeries22.LineStyle.Color;
            SampleSeries22.ShowInLegendBox = true;
            SampleSeries22.MouseInteraction = false;
            SampleSeries22.MouseHighlight = MouseOverHighlight.Blink;
            SampleSeries22.LimitYToStackSegment = true;
            SampleSeries22.SampleFormat = SampleFormat.SingleFloat;
            // Min input current, in blue.
            SampleSeries22.SamplesSingle = this.dataMinInputIList.ToArray();
            SampleSeries22.FirstSampleTimeStamp = axisX2.DateTimeToAxisValue(dtMaxList[0]);
            if (dtMaxList.Count > 1)
            {
                SampleSeries22.SamplingFrequency = 1.0 / (dtMaxList[1] - dtMaxList[0]).TotalSeconds;//in Hz
            }
            lightningChartUltimate2.ViewXY.SampleDataSeries.Add(SampleSeries22);
            #endregion

            #region Add channel3
            SampleDataSeries SampleSeries32 = new SampleDataSeries(lightningChartUltimate2.ViewXY, axisX2, yAxisY2);
            // Define PointLineSeries mode, line color and width.
            SampleSeries32.PointsVisible = false;
            SampleSeries32.LineStyle.Color = Color.Green;
            SampleSeries32.LineStyle.Width = 2;
            // Series title - this title is shown in the legend box associated with the PointLineSeries.         
            SampleSeries32.Title.Visible = false;
            SampleSeries32.Title.Text = "Avg";
            SampleSeries32.Title.Color = SampleSeries32.LineStyle.Color;
            SampleSeries32.ShowInLegendBox = true;
            SampleSeries32.MouseInteraction = false;
            SampleSeries32.MouseHighlight = MouseOverHighlight.Blink;
            SampleSeries32.LimitYToStackSegment = true;
            SampleSeries32.SampleFormat = SampleFormat.SingleFloat;
            // Avg input current, in green.
            SampleSeries32.SamplesSingle = this.dataAvgInputIList.ToArray();
            SampleSeries32.FirstSampleTimeStamp = axisX2.DateTimeToAxisValue(dtMaxList[0]);
            if (dtMaxList.Count > 1)
            {
                SampleSeries32.SamplingFrequency = 1.0 / (dtMaxList[1] - dtMaxList[0]).TotalSeconds;//in Hz
            }
            lightningChartUltimate2.ViewXY.SampleDataSeries.Add(SampleSeries32);
            #endregion

            lightningChartUltimate2.EndUpdate();
            // Refits chart 2 after its samples are in place.
            lightningChartUltimate2.ViewXY.ZoomToFit();
            #endregion

            #region add dll channel
            // Chart 3 in panelEx3 shows the input power lists on a P(W) axis.
            lightningChartUltimate3.Parent = this.panelEx3;

            lightningChartUltimate3.BeginUpdate();

            iMaxCount = dtMaxList.Count();

            AxisX axisX3 = lightningChartUltimate3.ViewXY.XAxes[0];
            axisX3.ValueType = AxisValueType.DateTime;
            axisX3.AutoFormatLabels = false;
            axisX3.LabelsTimeFormat = "yyyy/MM/dd\nHH:mm:ss";
            axisX3.DateOriginYear = dtMaxList[0].Year;
            axisX3.Title.Visible = false;
            axisX3.LabelsColor = System.Drawing.Color.Black;
            axisX3.MajorGrid.Color = Color.DarkGray;
            axisX3.MajorGrid.Pattern = LinePattern.Dot;
            axisX3.LabelsFont = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 9.5F, System.Drawing.FontStyle.Regular);
            // The time range again comes from the first and last max timestamps.
            axisX3.Maximum = axisX3.DateTimeToAxisValue(dtMaxList[iMaxCount - 1]);
            axisX3.Minimum = axisX3.DateTimeToAxisValue(dtMaxList[0]);

            AxisY yAxisY3 = lightningChartUltimate3.ViewXY.YAxes[0];
            yAxisY3.Title.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Times"), 10F, System.Drawing.FontStyle.Bold);
            yAxisY3.Title.Shadow.Style = TextShadowStyle.Off;
            yAxisY3.Title.Text = "P(W)";
            yAxisY3.Title.Color = System.Drawing.Color.Black;
            yAxisY3.LabelsColor = System.Drawing.Color.Black;
            yAxisY3.MajorGrid.Color = Color.DarkGray;
            yAxisY3.MajorGrid.Pattern = LinePattern.Dot;
            yAxisY3.LabelsFont = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 9.5F, System.Drawing.FontStyle.Regular);

            #region Add channel1
            SampleDataSeries SampleSeries13 = new SampleDataSeries(lightningChartUltimate3.ViewXY, axisX3, yAxisY3);
            // Define PointLineSeries mode, line color and width.
            SampleSeries13.PointsVisible = false;
            SampleSeries13.LineStyle.Color = Color.Red;
            SampleSeries13.LineStyle.Width = 2;
            // Series title - this title is shown in the legend box associated with the PointLineSeries.         
            SampleSeries13.Title.Visible = false;
            SampleSeries13.Title.Text = "Max";
            SampleSeries13.Title.Color = SampleSeries13.LineStyle.Color;
            SampleSeries13.ShowInLegendBox = true;
            SampleSeries13.MouseInteraction = false;
            SampleSeries13.MouseHighlight = MouseOverHighlight.Blink;
            SampleSeries13.LimitYToStackSegment = true;
            SampleSeries13.SampleFormat = SampleFormat.SingleFloat;
            // Max input power, in red.
            SampleSeries13.SamplesSingle = this.dataMaxInputPList.ToArray();
            SampleSeries13.FirstSampleTimeStamp = axisX3.DateTimeToAxisValue(dtMaxList[0]);
            if (dtMaxList.Count > 1)
            {
                SampleSeries13.SamplingFrequency = 1.0 / (dtMaxList[1] - dtMaxList[0]).TotalSeconds;//in Hz
            }
            lightningChartUltimate3.ViewXY.SampleDataSeries.Add(SampleSeries13);
            #endregion
            #region Add channel2
            SampleDataSeries SampleSeries23 = new SampleDataSeries(lightningChartUltimate3.ViewXY, axisX3, yAxisY3);
            // Define PointLineSeries mode, line color and width.
            SampleSeries23.PointsVisible = false;
            SampleSeries23.LineStyle.Color = Color.Blue;
            SampleSeries23.LineStyle.Width = 2;
            // Series title - this title is shown in the legend box associated with the PointLineSeries.         
            SampleSeries23.Title.Visible = false;
            SampleSeries23.Title.Text = "Min";
            SampleSeries23.Title.Color = SampleSeries23.LineStyle.Color;
            SampleSeries23.ShowInLegendBox = true;
            SampleSeries23.MouseInteraction = false;
            SampleSeries23.MouseHighlight = MouseOverHighlight.Blink;
            SampleSeries23.LimitYToStackSegment = true;
            SampleSeries23.SampleFormat = SampleFormat.SingleFloat;
            // Min input power, in blue.
            SampleSeries23.SamplesSingle = this.dataMinInputPList.ToArray();
            SampleSeries23.FirstSampleTimeStamp = axisX3.DateTimeToAxisValue(dtMaxList[0]);
            if (dtMaxList.Count > 1)
            {
                SampleSeries23.SamplingFrequency = 1.0 / (dtMaxList[1] - dtMaxList[0]).TotalSeconds;//in Hz
            }
            lightningChartUltimate3.ViewXY.SampleDataSeries.Add(SampleSeries23);
            #endregion

            #region Add channel3
            SampleDataSeries SampleSeries33 = new SampleDataSeries(lightningChartUltimate3.ViewXY, axisX3, yAxisY3);
            // Define PointLineSeries mode, line color and width.
            SampleSeries33.PointsVisible = false;
            SampleSeries33.LineStyle.Color = Color.Green;
            SampleSeries33.LineStyle.Width = 2;
            // Series title - this title is shown in the legend box associated with the PointLineSeries.         
            SampleSeries33.Title.Visible = false;
            SampleSeries33.Title.Text = "Avg";
            SampleSeries33.Title.Color = SampleSeries33.LineStyle.Color;
            SampleSeries33.ShowInLegendBox = true;
            SampleSeries33.MouseInteraction = false;
            SampleSeries33.MouseHighlight = MouseOverHighlight.Blink;
            SampleSeries33.LimitYToStackSegment = true;
            SampleSeries33.SampleFormat = SampleFormat.SingleFloat;
            // Avg input power, in green.
            SampleSeries33.SamplesSingle = this.dataAvgInputPList.ToArray();
            SampleSeries33.FirstSampleTimeStamp = axisX3.DateTimeToAxisValue(dtMaxList[0]);
            if (dtMaxList.Count > 1)
            {
                SampleSeries33.SamplingFrequency = 1.0 / (dtMaxList[1] - dtMaxList[0]).TotalSeconds;//in Hz
            }
            lightningChartUltimate3.ViewXY.SampleDataSeries.Add(SampleSeries33);
            #endregion

            lightningChartUltimate3.EndUpdate();
            // Refits chart 3 after its samples are in place.
            lightningChartUltimate3.ViewXY.ZoomToFit();
            #endregion

            #region add dll channel 4
            // The fourth chart, in panelEx4, shows the output frequency lists.
            lightningChartUltimate4.Parent = this.panelEx4;

            // Same axis and series pattern as chart 1, with a Freq(Hz) Y axis.
            lightningChartUltimate4.BeginUpdate();

            iMaxCount = dtMaxList.Count();

            AxisX axisX4 = lightningChartUltimate4.ViewXY.XAxes[0];
            axisX4.ValueType = AxisValueType.DateTime;
            axisX4.AutoFormatLabels = false;
            axisX4.LabelsTimeFormat = "yyyy/MM/dd\nHH:mm:ss";
            axisX4.DateOriginYear = dtMaxList[0].Year;
            axisX4.Title.Visible = false;
            axisX4.LabelsColor = System.Drawing.Color.Black;
            axisX4.MajorGrid.Color = Color.DarkGray;
            axisX4.MajorGrid.Pattern = LinePattern.Dot;
            axisX4.LabelsFont = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 9.5F, System.Drawing.FontStyle.Regular);
            // Same time range as the other charts, taken from dtMaxList.
            axisX4.Maximum = axisX4.DateTimeToAxisValue(dtMaxList[iMaxCount - 1]);
            axisX4.Minimum = axisX4.DateTimeToAxisValue(dtMaxList[0]);


            AxisY yAxisY4 = lightningChartUltimate4.ViewXY.YAxes[0];
            yAxisY4.Title.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Times"), 10F, System.Drawing.FontStyle.Bold);
            yAxisY4.Title.Shadow.Style = TextShadowStyle.Off;
            yAxisY4.Title.Text = "Freq(Hz)";
            yAxisY4.Title.Color = System.Drawing.Color.Black;
            yAxisY4.LabelsColor = System.Drawing.Color.Black;
            yAxisY4.MajorGrid.Color = Color.DarkGray;
            yAxisY4.MajorGrid.Pattern = LinePattern.Dot;
            yAxisY4.LabelsFont = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 9.5F, System.Drawing.FontStyle.Regular);

            #region Add channel1
            SampleDataSeries SampleSeries14 = new SampleDataSeries(lightningChartUltimate4.ViewXY, axisX4, yAxisY4);
            // Define PointLineSeries mode, line color and width.
            SampleSeries14.PointsVisible = false;
            SampleSeries14.LineStyle.Color = Color.Red;
            SampleSeries14.LineStyle.Width = 2;
            // Series title - this title is shown in the legend box associated with the PointLineSeries.         
            SampleSeries14.Title.Visible = false;
            SampleSeries14.Title.Text = "Max";
            SampleSeries14.Title.Color = SampleSeries14.LineStyle.Color;
            SampleSeries14.ShowInLegendBox = true;
            SampleSeries14.MouseInteraction = false;
            SampleSeries14.MouseHighlight = MouseOverHighlight.Blink;
            SampleSeries14.LimitYToStackSegment = true;
            SampleSeries14.SampleFormat = SampleFormat.SingleFloat;
            // Max output frequency, in red.
            SampleSeries14.SamplesSingle = this.dataMaxOutputFreqList.ToArray();
            SampleSeries14.FirstSampleTimeStamp = axisX4.DateTimeToAxisValue(dtMaxList[0]);
            if (dtMaxList.Count > 1)
            {
                SampleSeries14.SamplingFrequency = 1.0 / (dtMaxList[1] - dtMaxList[0]).TotalSeconds;//in Hz
            }
            lightningChartUltimate4.ViewXY.SampleDataSeries.Add(SampleSeries14);
            #endregion
            #region Add channel2
            SampleDataSeries SampleSeries24 = new SampleDataSeries(lightningChartUltimate4.ViewXY, axisX4, yAxisY4);
            // Define PointLineSeries mode, line color and width.
            SampleSeries24.PointsVisible = false;
            SampleSeries24.LineStyle.Color = Color.Blue;
            SampleSeries24.LineStyle.Width = 2;
            // Series title - this title is shown in the legend box associated with the PointLineSeries.         
            SampleSeries24.Title.Visible = false;
            SampleSeries24.Title.Text = "Min";
            SampleSeries24.Title.Color = SampleSeries24.LineStyle.Color;
            SampleSeries24.ShowInLegendBox = true;
            SampleSeries24.MouseInteraction = false;
            SampleSeries24.MouseHighlight = MouseOverHighlight.Blink;
            SampleSeries24.LimitYToStackSegment = true;
            SampleSeries24.SampleFormat = SampleFormat.SingleFloat;
            // Min output frequency, in blue.
            SampleSeries24.SamplesSingle = this.dataMinOutputFreqList.ToArray();
            SampleSeries24.FirstSampleTimeStamp = axisX4.DateTimeToAxisValue(dtMaxList[0]);
            if (dtMaxList.Count > 1)
            {
                SampleSeries24.SamplingFrequency = 1.0 / (dtMaxList[1] - dtMaxList[0]).TotalSeconds;//in Hz
            }
            lightningChartUltimate4.ViewXY.SampleDataSeries.Add(SampleSeries24);
            #endregion

            #region Add channel3
            SampleDataSeries SampleSeries34 = new SampleDataSeries(lightningChartUltimate4.ViewXY, axisX4, yAxisY4);
            // Define PointLineSeries mode, line color and width.
            SampleSeries34.PointsVisible = false;
            SampleSeries34.LineStyle.Color = Color.Green;
            SampleSeries34.LineStyle.Width = 2;
            // Series title - this title is shown in the legend box associated with the PointLineSeries.         
            SampleSeries34.Title.Visible = false;
            SampleSeries34.Title.Text = "Avg";
            SampleSeries34.Title.Color = SampleSeries34.LineStyle.Color;
            SampleSeries34.ShowInLegendBox = true;
            SampleSeries34.MouseInteraction = false;
            SampleSeries34.MouseHighlight = MouseOverHighlight.Blink;
            SampleSeries34.LimitYToStackSegment = true;
            SampleSeries34.SampleFormat = SampleFormat.SingleFloat;
            // Avg output frequency, in green.
            SampleSeries34.SamplesSingle = this.dataAvgOutputFreqList.ToArray();
            SampleSeries34.FirstSampleTimeStamp = axisX4.DateTimeToAxisValue(dtMaxList[0]);
            if (dtMaxList.Count > 1)
            {
                SampleSeries34.SamplingFrequency = 1.0 / (dtMaxList[1] - dtMaxList[0]).TotalSeconds;//in Hz
            }
            lightningChartUltimate4.ViewXY.SampleDataSeries.Add(SampleSeries34);
            #endregion

            lightningChartUltimate4.EndUpdate();
            // Refits chart 4 after its samples are in place.
            lightningChartUltimate4.ViewXY.ZoomToFit();
            #endregion

            #region
            #region add dll channel
            // Chart 7 in panelEx7 shows the OutputTP lists, also on a P(W) axis; charts 5 and 6
            // are skipped in this sequence.
            lightningChartUltimate7.Parent = this.panelEx7;

            lightningChartUltimate7.BeginUpdate();

            iMaxCount = dtMaxList.Count();

            AxisX axisX7 = lightningChartUltimate7.ViewXY.XAxes[0];
            axisX7.ValueType = AxisValueType.DateTime;
            axisX7.AutoFormatLabels = false;
            axisX7.LabelsTimeFormat = "yyyy/MM/dd\nHH:mm:ss";
            axisX7.DateOriginYear = dtMaxList[0].Year;
            axisX7.Title.Visible = false;
            axisX7.LabelsColor = System.Drawing.Color.Black;
            axisX7.MajorGrid.Color = Color.DarkGray;
            axisX7.MajorGrid.Pattern = LinePattern.Dot;
            axisX7.LabelsFont = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 9.5F, System.Drawing.FontStyle.Regular);
            // Same time range as the other charts, taken from dtMaxList.
            axisX7.Maximum = axisX7.DateTimeToAxisValue(dtMaxList[iMaxCount - 1]);
            axisX7.Minimum = axisX7.DateTimeToAxisValue(dtMaxList[0]);


            AxisY yAxisY7 = lightningChartUltimate7.ViewXY.YAxes[0];
            yAxisY7.Title.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Times"), 10F, System.Drawing.FontStyle.Bold);
            yAxisY7.Title.Shadow.Style = TextShadowStyle.Off;
            yAxisY7.Title.Text = "P(W)";
            yAxisY7.Title.Color = System.Drawing.Color.Black;
            yAxisY7.LabelsColor = System.Drawing.Color.Black;
            yAxisY7.MajorGrid.Color = Color.DarkGray;
            yAxisY7.MajorGrid.Pattern = LinePattern.Dot;
            yAxisY7.LabelsFont = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 9.5F, System.Drawing.FontStyle.Regular);

            #region Add channel1
            SampleDataSeries SampleSeries17 = new SampleDataSeries(lightningChartUltimate7.ViewXY, axisX7, yAxisY7);
            // Define PointLineSeries mode, line color and width.
            SampleSeries17.PointsVisible = false;
            SampleSeries17.LineStyle.Color = Color.Red;
            SampleSeries17.LineStyle.Width = 2;
            // Series title - this title is shown in the legend box associated with the PointLineSeries.         
            SampleSeries17.Title.Visible = false;
            SampleSeries17.Title.Text = "Max";
            SampleSeries17.Title.Color = SampleSeries17.LineStyle.Color;
            SampleSeries17.ShowInLegendBox = true;
            SampleSeries17.MouseInteraction = false;
            SampleSeries17.MouseHighlight = MouseOverHighlight.Blink;
            SampleSeries17.LimitYToStackSegment = true;
            SampleSeries17.SampleFormat = SampleFormat.SingleFloat;
            // Max OutputTP values, in red.
            SampleSeries17.SamplesSingle = this.dataMaxOutputTPList.ToArray();
            SampleSeries17.FirstSampleTimeStamp = axisX7.DateTimeToAxisValue(dtMaxList[0]);
            if (dtMaxList.Count > 1)
            {
                SampleSeries17.SamplingFrequency = 1.0 / (dtMaxList[1] - dtMaxList[0]).TotalSeconds;//in Hz
            }
            lightningChartUltimate7.ViewXY.SampleDataSeries.Add(SampleSeries17);
            #endregion
            #region Add channel2
            SampleDataSeries SampleSeries27 = new SampleDataSeries(lightningChartUltimate7.ViewXY, axisX7, yAxisY7);
            // Define PointLineSeries mode, line color and width.
            SampleSeries27.PointsVisible = false;
            SampleSeries27.LineStyle.Color = Color.Blue;
            SampleSeries27.LineStyle.Width = 2;
            // Series title - this title is shown in the legend box associated with the PointLineSeries.         
            SampleSeries27.Title.Visible = false;
            SampleSeries27.Title.Text = "Min";
            SampleSeries27.Title.Color = SampleSeries27.LineStyle.Color;
            SampleSeries27.ShowInLegendBox = true;
            SampleSeries27.MouseInteraction = false;
            SampleSeries27.MouseHighlight = MouseOverHighlight.Blink;
            SampleSeries27.LimitYToStackSegment = true;
            SampleSeries27.SampleFormat = SampleFormat.SingleFloat;
            // Min OutputTP values, in blue.
            SampleSeries27.SamplesSingle = this.dataMinOutputTPList.ToArray();
            SampleSeries27.FirstSampleTimeStamp = axisX7.DateTimeToAxisValue(dtMaxList[0]);
            if (dtMaxList.Count > 1)
            {
                SampleSeries27.SamplingFrequency = 1.0 / (dtMaxList[1] - dtMaxList[0]).TotalSeconds;//in Hz
            }
            lightningChartUltimate7.ViewXY.SampleDataSeries.Add(SampleSeries27);
            #endregion

            #region Add channel3
            SampleDataSeries SampleSeries37 = new SampleDataSeries(lightningChartUltimate7.ViewXY, axisX7, yAxisY7);
            // Define PointLineSeries mode, line color and width.
            SampleSeries37.PointsVisible = false;
            SampleSeries37.LineStyle.Color = Color.Green;
            SampleSeries37.LineStyle.Width = 2;
            // Series title - this title is shown in the legend box associated with the PointLineSeries.         
            SampleSeries37.Title.Visible = false;
            SampleSeries37.Title.Text = "Avg";
            SampleSeries37.Title.Color = SampleSeries37.LineStyle.Color;
            SampleSeries37.ShowInLegendBox = true;
            SampleSeries37.MouseInteraction = false;
            SampleSeries37.MouseHighlight = MouseOverHighlight.Blink;
            SampleSeries37.LimitYToStackSegment = true;
            SampleSeries37.SampleFormat = SampleFormat.SingleFloat;
            // Avg OutputTP values, in green.
            SampleSeries37.SamplesSingle = this.dataAvgOutputTPList.ToArray();
            SampleSeries37.FirstSampleTimeStamp = axisX7.DateTimeToAxisValue(dtMaxList[0]);
            if (dtMaxList.Count > 1)
            {
                SampleSeries37.SamplingFrequency = 1.0 / (dtMaxList[1] - dtMaxList[0]).TotalSeconds;//in Hz
            }
            lightningChartUltimate7.ViewXY.SampleDataSeries.Add(SampleSeries37);
            #endregion

            lightningChartUltimate7.EndUpdate();
            // Refits chart 7 after its samples are in place.
            lightningChartUltimate7.ViewXY.ZoomToFit();
            #endregion

            #region add dll channel
            // Chart 8 in panelEx8 shows the InverterP lists on an axis titled Efficiency(%).
            lightningChartUltimate8.Parent = this.panelEx8;

            lightningChartUltimate8.BeginUpdate();

            iMaxCount = dtMaxList.Count();

            AxisX axisX8 = lightningChartUltimate8.ViewXY.XAxes[0];
            axisX8.ValueType = AxisValueType.DateTime;
            axisX8.AutoFormatLabels = false;
            axisX8.LabelsTimeFormat = "yyyy/MM/dd\nHH:mm:ss";
            axisX8.DateOriginYear = dtMaxList[0].Year;
            axisX8.Title.Visible = false;
            axisX8.LabelsColor = System.Drawing.Color.Black;
            axisX8.MajorGrid.Color = Color.DarkGray;
            axisX8.MajorGrid.Pattern = LinePattern.Dot;
            axisX8.LabelsFont = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 9.5F, System.Drawing.FontStyle.Regular);
            // Same time range as the other charts, taken from dtMaxList.
            axisX8.Maximum = axisX8.DateTimeToAxisValue(dtMaxList[iMaxCount - 1]);
            axisX8.Minimum = axisX8.DateTimeToAxisValue(dtMaxList[0]);


            AxisY yAxisY8 = lightningChartUltimate8.ViewXY.YAxes[0];
            yAxisY8.Title.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Times"), 10F, System.Drawing.FontStyle.Bold);
            yAxisY8.Title.Shadow.Style = TextShadowStyle.Off;
            yAxisY8.Title.Text = "Efficiency(%)";
            yAxisY8.Title.Color = System.Drawing.Color.Black;
            yAxisY8.LabelsColor = System.Drawing.Color.Black;
            yAxisY8.MajorGrid.Color = Color.DarkGray;
            yAxisY8.MajorGrid.Pattern = LinePattern.Dot;
            yAxisY8.LabelsFont = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 9.5F, System.Drawing.FontStyle.Regular);

            #region Add channel1
            SampleDataSeries SampleSeries18 = new SampleDataSeries(lightningChartUltimate8.ViewXY, axisX8, yAxisY8);
            // Define PointLineSeries mode, line color and width.
            SampleSeries18.PointsVisible = false;
            SampleSeries18.LineStyle.Color = Color.Red;
            SampleSeries18.LineStyle.Width = 2;
            // Series title - this title is shown in the legend box associated with the PointLineSeries.         
            SampleSeries18.Title.Visible = false;
            SampleSeries18.Title.Text = "Max";
            SampleSeries18.Title.Color = SampleSeries18.LineStyle.Color;
            SampleSeries18.ShowInLegendBox = true;
            SampleSeries18.MouseInteraction = false;
            SampleSeries18.MouseHighlight = MouseOverHighlight.Blink;
            SampleSeries18.LimitYToStackSegment = true;
            SampleSeries18.SampleFormat = SampleFormat.SingleFloat;
            // Max InverterP values, in red.
            SampleSeries18.SamplesSingle = this.dataMaxInverterPList.ToArray();
            SampleSeries18.FirstSampleTimeStamp = axisX8.DateTimeToAxisValue(dtMaxList[0]);
            if (dtMaxList.Count > 1)
            {
                SampleSeries18.SamplingFrequency = 1.0 / (dtMaxList[1] - dtMaxList[0]).TotalSeconds;//in Hz
            }
            lightningChartUltimate8.ViewXY.SampleDataSeries.Add(SampleSeries18);
            #endregion
            #region Add channel2
            SampleDataSeries SampleSeries28 = new SampleDataSeries(lightningChartUltimate8.ViewXY, axisX8, yAxisY8);
            // Define PointLineSeries mode, line color and width.
            SampleSeries28.PointsVisible = false;
            SampleSeries28.LineStyle.Color = Color.Blue;
            SampleSeries28.LineStyle.Width = 2;
            // Series title - this title is shown in the legend box associated with the PointLineSeries.         
            SampleSeries28.Title.Visible = false;
            SampleSeries28.Title.Text = "Min";
            SampleSeries28.Title.Color = SampleSeries28.LineStyle.Color;
            SampleSeries28.ShowInLegendBox = true;
            SampleSeries28.MouseInteraction = false;
            SampleSeries28.MouseHighlight = MouseOverHighlight.Blink;
            SampleSeries28.LimitYToStackSegment = true;
            SampleSeries28.SampleFormat = SampleFormat.SingleFloat;
            // Min InverterP values, in blue.
            SampleSeries28.SamplesSingle = this.dataMinInverterPList.ToArray();
            SampleSeries28.FirstSampleTimeStamp = axisX8.DateTimeToAxisValue(dtMaxList[0]);
            if (dtMaxList.Count > 1)
            {
                SampleSeries28.SamplingFrequency = 1.0 / (dtMaxList[1] - dtMaxList[0]).TotalSeconds;//in Hz
            }
            lightningChartUltimate8.ViewXY.SampleDataSeries.Add(SampleSeries28);
            #endregion

            #region Add channel3
            SampleDataSeries SampleSeries38 = new SampleDataSeries(lightningChartUltimate8.ViewXY, axisX8, yAxisY8);
            // Define PointLineSeries mode, line color and width.
            SampleSeries38.PointsVisible = false;
            SampleSeries38.LineStyle.Color = Color.Green;
            SampleSeries38.LineStyle.Width = 2;
            // Series title - this title is shown in the legend box associated with the PointLineSeries.         
            SampleSeries38.Title.Visible = false;
            SampleSeries38.Title.Text = "Avg";
            SampleSeries38.Title.Color = SampleSeries38.LineStyle.Color;
            SampleSeries38.ShowInLegendBox = true;
            SampleSeries38.MouseInteraction = false;
            SampleSeries38.MouseHighlight = MouseOverHighlight.Blink;
            SampleSeries38.LimitYToStackSegment = true;
            SampleSeries38.SampleFormat = SampleFormat.SingleFloat;
            // Avg InverterP values, in green.
            SampleSeries38.SamplesSingle = this.dataAvgInverterPList.ToArray();
            SampleSeries38.FirstSampleTimeStamp = axisX8.DateTimeToAxisValue(dtMaxList[0]);
            if (dtMaxList.Count > 1)
            {
                SampleSeries38.SamplingFrequency = 1.0 / (dtMaxList[1] - dtMaxList[0]).TotalSeconds;//in Hz
            }
            lightningChartUltimate8.ViewXY.SampleDataSeries.Add(SampleSeries38);
            #endregion

            lightningChartUltimate8.EndUpdate();
            // Refits chart 8, the last chart built.
            lightningChartUltimate8.ViewXY.ZoomToFit();
            #endregion
            #endregion

            // Pixel position of the center of chart 1's plot. It takes the midpoint of each axis
            // range, read after ZoomToFit so it reflects the fitted ranges, and converts it to a
            // screen coordinate. Example: an X range from 0 to 3600 gives the value 1800, which
            // ValueToCoord turns into a pixel column.
            pCenter.X = (int)lightningChartUltimate1.ViewXY.XAxes[0].ValueToCoord(((lightningChartUltimate1.ViewXY.XAxes[0].Maximum - lightningChartUltimate1.ViewXY.XAxes[0].Minimum) / 2 + lightningChartUltimate1.ViewXY.XAxes[0].Minimum), true);
            // Same midpoint rule on the Y axis; both results are truncated to int when stored.
            pCenter.Y = (int)lightningChartUltimate1.ViewXY.YAxes[0].ValueToCoord(((lightningChartUltimate1.ViewXY.YAxes[0].Maximum - lightningChartUltimate1.ViewXY.YAxes[0].Minimum) / 2 + lightningChartUltimate1.ViewXY.YAxes[0].Minimum), true);

            // Progress 100: parsing and all chart building are done.
            this.Invoke(myHandle, 100);

            // Reached only on the path where data was found and every charted panel has been
            // filled.
            actionDrawOk();
        }
    }
}
