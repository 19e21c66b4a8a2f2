/*
 * Builds the Word report on a worker thread. It copies a template document to the chosen file,
 * fills in a logo and the header fields, then appends one page per chart group and saves the
 * document. Each page is a page break followed by a table from AddTable. The table's first row
 * gets the company, the item title and the data range, and the first cell of its second row
 * collects the chart images. Charts are drawn onto one LightningChart or ZedGraph control, written
 * to numbered image files in Form_main.strDir and read back into the document, so the same few
 * file names are reused page after page. Progress goes to the progress form through Invoke after
 * each step, and the window is closed through DoClose at the end or when the template is missing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;

using DevComponents.DotNetBar.Controls;

using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.Views.ViewXY;

using ZedGraph;


using System.Web;
using System.IO;
using System.Management;


using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace PQA
{
    public partial class Form_report : System.Windows.Forms.Form
    {
        /// <summary>
        /// Calls that touch the progress form or close the window go through Invoke or BeginInvoke.
        /// The order of steps matters: the template copy is filled with the logo and header texts
        /// by file name before this method opens it for the chart pages.
        /// </summary>
        private void ThreadFunXML()
        {
            // Only this worker thread's culture changes, so numbers and dates it formats use the
            // invariant format, with a dot as decimal separator, whatever the user's locale.
            Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;//xml格式保存

            // A new chart is created on every run. Each SaveToFile below captures the chart as
            // left by the CreateBmp or harmonic call made just before it.
            lightningChartUltimate1 = new LightningChartUltimate();
            lightningChartUltimate1.Dock = System.Windows.Forms.DockStyle.Fill;
            lightningChartUltimate1.Title.Color = System.Drawing.Color.Black;
            lightningChartUltimate1.Title.Text = "";
            lightningChartUltimate1.Title.Shadow.Style = TextShadowStyle.Off;
            lightningChartUltimate1.Background = new Arction.WinForms.Charting.Fill() { Color = System.Drawing.Color.FromArgb(234, 234, 234), GradientColor = System.Drawing.Color.FromArgb(243, 234, 163), GradientFill = GradientFill.Linear };
            lightningChartUltimate1.ViewXY.GraphBackground = new Arction.WinForms.Charting.Fill() { Color = System.Drawing.Color.FromArgb(234, 234, 234), GradientFill = GradientFill.Solid };
            lightningChartUltimate1.RenderOptions.FontsQuality = FontsRenderingQuality.High;
            // Padding is left, top, right, bottom. With AutoAdjustMargins off on the next line,
            // the plot area keeps these fixed margins, so every saved chart has the same layout
            // whatever its axis labels.
            lightningChartUltimate1.ViewXY.Margins = new System.Windows.Forms.Padding(80, 35, 30, 45);
            lightningChartUltimate1.ViewXY.AxisLayout.AutoAdjustMargins = false;
            lightningChartUltimate1.ViewXY.AxisLayout.YAxisAutoPlacement = YAxisAutoPlacement.AllLeft;
            lightningChartUltimate1.ViewXY.AxisLayout.XAxisAutoPlacement = XAxisAutoPlacement.AllBottom;
            // The legend sits at top centre, offset upward by 5, with a white fill and black text
            // against the grey graph background.
            lightningChartUltimate1.ViewXY.LegendBoxes[0].Visible = true;
            lightningChartUltimate1.ViewXY.LegendBoxes[0].Position = LegendBoxPositionXY.TopCenter;
            lightningChartUltimate1.ViewXY.LegendBoxes[0].Offset.SetValues(0, -5);
            lightningChartUltimate1.ViewXY.LegendBoxes[0].Fill = new Arction.WinForms.Charting.Fill() { Color = System.Drawing.Color.White, Style = RectFillStyle.ColorOnly, GradientFill = GradientFill.Solid };
            lightningChartUltimate1.ViewXY.LegendBoxes[0].SeriesTitleColor = System.Drawing.Color.Black;
            lightningChartUltimate1.ViewXY.LegendBoxes[0].CheckBoxColor = System.Drawing.Color.Black;
            lightningChartUltimate1.ViewXY.LegendBoxes[0].CheckMarkColor = System.Drawing.Color.DarkBlue;
            lightningChartUltimate1.ViewXY.LegendBoxes[0].MouseHighlight = MouseOverHighlight.None;
            lightningChartUltimate1.ViewXY.LegendBoxes[0].HighlightSeriesOnTitle = false;
            // All mouse buttons and the wheel are set to do nothing, so user input on the panel
            // cannot zoom or pan the chart while images are being saved.
            lightningChartUltimate1.ViewXY.ZoomPanOptions.LeftMouseButtonAction = MouseButtonAction.None;
            lightningChartUltimate1.ViewXY.ZoomPanOptions.MiddleMouseButtonAction = MouseButtonAction.None;
            lightningChartUltimate1.ViewXY.ZoomPanOptions.RightMouseButtonAction = MouseButtonAction.None;
            lightningChartUltimate1.ViewXY.ZoomPanOptions.MouseWheelZooming = MouseWheelZooming.Off;
            lightningChartUltimate1.ViewXY.YAxes[0].ZoomingEnabled = true;
            lightningChartUltimate1.ViewXY.XAxes[0].ZoomingEnabled = true;

            // Docked to fill groupPanel3, the chart takes that panel's size.
            lightningChartUltimate1.Parent = groupPanel3;

            // The save dialog has already asked before an existing file is replaced.
            string strTem = Application.StartupPath + "\\logger_template.docx";
            // strSaveFileName must already hold the target path. Every later step edits this copy
            // and never touches the template.
            if (File.Exists(strTem))
            {
                // A report still open elsewhere can't be replaced; the form stays on its last page,
                // as when the save dialog is cancelled, so Next asks again.
                try
                {
                    File.Copy(strTem, strSaveFileName, true);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    flag--;
                    return;
                }
            }
            else
            {
                // No progress bar has been shown yet and nothing has been written to
                // strSaveFileName, so closing the form through Invoke on the UI thread is all that
                // is needed.
                MessageBox.Show("The template file is missing!");
                this.Invoke(new OnClose(DoClose), new object[] { });
                return;
            }

            // BeginInvoke does not wait, so the progress bar is shown while the work goes on. The
            // delegate is set first, so that the progress sent later never finds it null.
            myHandle = new Form_report.funHandle(progressForm.SetProgressValue);
            MethodInvoker mi = new MethodInvoker(ShowProgressBar);
            BeginInvoke(mi);

            // The logo is optional. Without logo.jpg in Form_main.strDir, InsertImage is not
            // called and the pic1 key is never passed.
            String logoPath = Form_main.strDir + "\\" + "logo.jpg";
            if (File.Exists(logoPath))
            {
                Dictionary<string, string> bImages = new Dictionary<string, string>();

                bImages.Add("pic1", logoPath);

                OpenXmlWordUtil.InsertImage(strSaveFileName, bImages, 2857500, 1905000);
            }

            // Dictionary.Add throws on a duplicate key, so each key may appear only once. Each
            // label key is paired with a _V key taken from a text box, e.g. Company_V from
            // textBoxX4 and DataRange_V from textBoxX6. These are the same two boxes later written
            // into every page header. PT and CT pass their own names as the label text.
            Dictionary<string, string> bTexts = new Dictionary<string, string>();
            bTexts.Add("DeviceModel", promptInfo10);
            bTexts.Add("SerialNumber", promptInfo11);
            bTexts.Add("DataRange", promptInfo12);
            bTexts.Add("WiringConfig", promptInfo13);
            bTexts.Add("NominalVoltage", promptInfo14);
            bTexts.Add("NominalFreq", promptInfo15);
            bTexts.Add("PT", "PT");
            bTexts.Add("CT", "CT");
            bTexts.Add("CurrentClamp", promptInfo16);
            bTexts.Add("Location", promptInfo17);
            bTexts.Add("Company", promptInfo18);
            bTexts.Add("Operator", promptInfo19);

            bTexts.Add("DeviceModel_V", textBoxX7.Text.ToString());
            bTexts.Add("SerialNumber_V", textBoxX11.Text.ToString());
            bTexts.Add("DataRange_V", textBoxX6.Text.ToString());
            bTexts.Add("WiringConfig_V", textBoxX8.Text.ToString());
            bTexts.Add("NominalVoltage_V", textBoxX12.Text.ToString());
            bTexts.Add("NominalFreq_V", textBoxX13.Text.ToString());
            bTexts.Add("PT_V", textBoxX9.Text.ToString());
            bTexts.Add("CT_V", textBoxX10.Text.ToString());
            bTexts.Add("CurrentClamp_V", textBoxX14.Text.ToString());
            bTexts.Add("Location_V", textBoxX1.Text.ToString());
            bTexts.Add("Company_V", textBoxX4.Text.ToString());
            bTexts.Add("Operator_V", textBoxX2.Text.ToString());
            // This call works on the file by name, before the document is opened for editing
            // below.
            OpenXmlWordUtil.InsertSimpleText(strSaveFileName, bTexts);
            //=========================截图并生成word
            int num=0;
            float percent=0;
            string strPicPath="";

            // The document is opened editable. Pages are appended to this Body in order, and each
            // image is built against MainDocumentPart by CreateImageRid.
            using (WordprocessingDocument wordDocument = WordprocessingDocument.Open(strSaveFileName, true))
            {
                Body body = wordDocument.MainDocumentPart.Document.Body;

                num = log_items.Length;

                if (bFolderData)
                    num = num + 3;//汇总表功能

                // dataCount is both the length of the third stage and its share of percent. The
                // third loop reads log_itemsHarmonicNew[0] to [3].
                int dataCount=4;

                // percent is the total step count, not a percentage: one step per log item (plus
                // three in folder mode), one per comboBoxEx1 entry and dataCount bar-chart steps.
                // Each stage reports steps done divided by percent, times 100. For example, 10 log
                // items, 6 entries and 4 give 20 steps; the first item reports 1/20*100 = 5 and
                // the last bar chart 20/20*100 = 100. Because percent is a float, the division
                // does not truncate to zero.
                percent = (num + comboBoxEx1.Items.Count + dataCount);//100%
                
                string strPath = "";
                for (int i = 0; i < num; i++)
                {
                    // imageCount counts the charts saved for item i and doubles as the next file
                    // number, so the files are 1.bmp up to imageCount.bmp. The same names are
                    // overwritten for every item.
                    int imageCount = 0;

                    if (!bFolderData)
                    {
                        // Each checked flag draws its chart with CreateBmp (1 to 3 for L1–L3, 4
                        // for N, 5 for bAll) and saves it at once. For example, bL1 and bN checked
                        // give 1.bmp for L1 and 2.bmp for N, leaving imageCount at 2.
                        if (itemReport[i].bL1)
                        {
                            CreateBmp(i, 1);
                            imageCount++;
                            strPath = Form_main.strDir + "\\" + imageCount.ToString() + ".bmp";
                            this.lightningChartUltimate1.SaveToFile(strPath);
                        }
                        if (itemReport[i].bL2)
                        {
                            CreateBmp(i, 2);
                            imageCount++;
                            strPath = Form_main.strDir + "\\" + imageCount.ToString() + ".bmp";
                            this.lightningChartUltimate1.SaveToFile(strPath);
                        }
                        if (itemReport[i].bL3)
                        {
                            CreateBmp(i, 3);
                            imageCount++;
                            strPath = Form_main.strDir + "\\" + imageCount.ToString() + ".bmp";
                            this.lightningChartUltimate1.SaveToFile(strPath);
                        }
                        if (itemReport[i].bN)
                        {
                            CreateBmp(i, 4);
                            imageCount++;
                            strPath = Form_main.strDir + "\\" + imageCount.ToString() + ".bmp";
                            this.lightningChartUltimate1.SaveToFile(strPath);
                        }
                        if (itemReport[i].bAll)
                        {
                            CreateBmp(i, 5);
                            imageCount++;
                            strPath = Form_main.strDir + "\\" + imageCount.ToString() + ".bmp";
                            this.lightningChartUltimate1.SaveToFile(strPath);
                        }
                    }
                    else
                    {
                        // In folder mode DealFolderData receives imageCount by ref. Whatever count
                        // it leaves is how many files, 1.bmp to imageCount.bmp, the loop below
                        // reads for this page.
                        DealFolderData(i, ref imageCount);
                    }

                    // An item with no chart gets no page and reports no progress, so the bar may
                    // jump when a later item does.
                    if (imageCount > 0)
                    {
                        // Every page starts with a page break, so each group begins on a new page
                        // after the template's content.
                        Paragraph para = new Paragraph(
                                   new Run(
                                   new Break() { Type = BreakValues.Page }));
                        body.Append(para);
                        //#########表格
                        Table table = body.AppendChild(new Table());
                        // AddTable must give row 0 three cells and row 1 at least one, each
                        // holding a paragraph with a run. Otherwise the ElementAt and First calls
                        // below throw.
                        AddTable(table);

                        // The header row gets company, item title reportItemShow[i] and data
                        // range, each appended as text to its cell's first run.
                        table.Elements<TableRow>().ElementAt(0).Elements<TableCell>().ElementAt(0).Elements<Paragraph>().First().Elements<Run>().First().AppendChild(new Text(textBoxX4.Text));
                        table.Elements<TableRow>().ElementAt(0).Elements<TableCell>().ElementAt(1).Elements<Paragraph>().First().Elements<Run>().First().AppendChild(new Text(reportItemShow[i]));
                        table.Elements<TableRow>().ElementAt(0).Elements<TableCell>().ElementAt(2).Elements<Paragraph>().First().Elements<Run>().First().AppendChild(new Text(textBoxX6.Text));

                        #region 添加图表
                        // The first image goes into the run already in row 1's cell. Each later
                        // one gets a new paragraph with an empty run first, so the charts stack
                        // one below another instead of sharing a line.
                        for (int j = 0; j < imageCount; j++)//各个波形
                        {
                            // Files are read by position j+1, matching the 1-based names written
                            // above.
                            Drawing element = CreateImageRid(Form_main.strDir + "\\" + (j + 1).ToString() + ".bmp", wordDocument.MainDocumentPart);
                            if (j > 0)
                            {
                                Paragraph p = new Paragraph();
                                Run r = new Run();
                                p.Append(r);
                                table.Elements<TableRow>().ElementAt(1).Elements<TableCell>().ElementAt(0).Append(p);
                            }
                            table.Elements<TableRow>().ElementAt(1).Elements<TableCell>().ElementAt(0).Elements<Paragraph>().Last().Elements<Run>().First()
                                .AppendChild(element);
                        }
                        #endregion

                        // Progress here is (i+1)/percent*100, cast down to int. With 20 steps,
                        // item i=2 gives 15. Invoke waits for the progress form, so values arrive
                        // in order.
                        Thread.Sleep(5);
                        //进度条
                        Object[] parameters = new Object[] { (int)(((i + 1) / (percent)) * 100) };
                        //调用进度条
                        Invoke(new funHandle(myHandle), parameters);
                    }
                }
                // The second stage makes one group per comboBoxEx1 entry, with one chart per
                // checked order in bArrayChecked[i, j]. cb.Count gives the number of order
                // columns.
                for (int i = 0; i < comboBoxEx1.Items.Count; i++)
                {
                    int nType=0;
                    int nLoop = 0;
                    int imageCount = 0;

                    if (comboBoxEx1.Items[i].ToString().Contains("U harm"))
                        nType = 0;
                    else if (comboBoxEx1.Items[i].ToString().Contains("I harm"))
                        nType = 1;
                    else if (comboBoxEx1.Items[i].ToString().Contains("U interharm"))
                        nType = 2;
                    else if (comboBoxEx1.Items[i].ToString().Contains("I interharm"))
                        nType = 3;

                    // The L checks come before N, so an entry containing both L1 and an N
                    // elsewhere gets 1. nLoop-1 later turns L1–L3 and N into 0–3.
                    if (comboBoxEx1.Items[i].ToString().Contains("L1"))
                        nLoop = 1;
                    else if (comboBoxEx1.Items[i].ToString().Contains("L2"))
                        nLoop = 2;
                    else if (comboBoxEx1.Items[i].ToString().Contains("L3"))
                        nLoop = 3;
                    else if (comboBoxEx1.Items[i].ToString().Contains("N"))
                        nLoop = 4;

                    string strItem = comboBoxEx1.Items[i].ToString();
                    // This Table is never appended. It is replaced by a table appended to the body
                    // at the first checked order, when imageCount is 0.
                    Table table= new Table();

                    // j+1 is the order number passed to the chart helpers. For example,
                    // bArrayChecked[i, 4] true draws order 5.
                    for (int j = 0; j < cb.Count; j++)
                    {
                        if (bArrayChecked[i, j])
                        {
                            if (!bFolderData)
                                CreateHarmonicBmp(strItem, j+1);
                            else
                                CreateHarmFolderData(nType,nLoop-1,j + 1);

                            // imageCount counts charts in the current table and wraps to 0 after
                            // four, so every fifth chart starts a new page. Six checked orders
                            // give one table with four charts and a second page with two, both
                            // headed with strItem.
                            if (imageCount == 0)
                            {
                                Paragraph para = new Paragraph(
                                   new Run(
                                   new Break() { Type = BreakValues.Page }));
                                body.Append(para);
                                //#########表格
                                table = body.AppendChild(new Table());
                                AddTable(table);
                                table.Elements<TableRow>().ElementAt(0).Elements<TableCell>().ElementAt(0).Elements<Paragraph>().First().Elements<Run>().First().AppendChild(new Text(textBoxX4.Text));
                                table.Elements<TableRow>().ElementAt(0).Elements<TableCell>().ElementAt(1).Elements<Paragraph>().First().Elements<Run>().First().AppendChild(new Text(strItem));
                                table.Elements<TableRow>().ElementAt(0).Elements<TableCell>().ElementAt(2).Elements<Paragraph>().First().Elements<Run>().First().AppendChild(new Text(textBoxX6.Text));
                            }

                            string strTemp = "";
                            if (!bFolderData)
                            {
                                // Here files are numbered from 0 by position in the table, unlike
                                // the 1-based names of the first stage. Both branches write the
                                // same path, since either helper has just drawn the chart.
                                strTemp = Form_main.strDir + "\\" + imageCount.ToString() + ".bmp";
                                this.lightningChartUltimate1.SaveToFile(strTemp);
                            }
                            else
                            {
                                strTemp = Form_main.strDir + "\\" + imageCount.ToString() + ".bmp";
                                this.lightningChartUltimate1.SaveToFile(strTemp);
                            }
                            // Each file is handed to CreateImageRid right after it is written,
                            // before the next chart reuses that name.
                            Drawing element = CreateImageRid(strTemp, wordDocument.MainDocumentPart);
                            if (imageCount > 0)
                            {
                                Paragraph p = new Paragraph();
                                Run r = new Run();
                                p.Append(r);
                                table.Elements<TableRow>().ElementAt(1).Elements<TableCell>().ElementAt(0).Append(p);
                            }
                            table.Elements<TableRow>().ElementAt(1).Elements<TableCell>().ElementAt(0).Elements<Paragraph>().Last().Elements<Run>().First()
                                .AppendChild(element);
                            imageCount++;

                            if (imageCount == 4)
                                imageCount = 0;
                        }
                    }
                    // This stage counts on from the num log items: with num 10 and percent 20,
                    // entry i=0 reports 11/20*100 = 55. Progress is sent for every entry, even one
                    // with no order checked.
                    Thread.Sleep(5);
                    //进度条
                    Object[] parameters = new Object[] { (int)(((i + num + 1) / (percent)) * 100) };
                    //调用进度条
                    Invoke(new funHandle(myHandle), parameters);
                }
                // The third stage makes bar charts for each of the four log_itemsHarmonicNew
                // names, but only when some comboBoxEx1 entry contains that name as a substring.
                for (int i = 0; i < dataCount; i++)
                {
                    bool bHarmonic=false;
                    for (int j = 0; j < comboBoxEx1.Items.Count; j++)
                    {
                        if (comboBoxEx1.Items[j].ToString().Contains(log_itemsHarmonicNew[i]))
                        {
                            bHarmonic = true;
                            break;
                        }
                    }
                    if (bHarmonic)
                    {
                        int num1 = 0;
                        // CreateBarChart is tried for j = 1 to 4, and only calls that return true
                        // produce a file, numbered from 0 by num1. For example, results true,
                        // false, true, false give 0.bmp and 1.bmp.
                        for (int j = 1; j < 5; j++)
                        {
                            bool bExisted=CreateBarChart(i, j);

                            if (bExisted)
                            {
                                // The ZedGraph image passes through pictureBox1 and is written in
                                // PNG format under the same .bmp naming as the other charts.
                                pictureBox1.Image = (System.Drawing.Image)zedGraphControl1.GetImage();
                                strPicPath = Form_main.strDir + "\\" + num1.ToString() + ".bmp";
                                // Saved through a file stream, so that the path maps as the other files' do under Mono.
                                using (FileStream fs = File.Create(strPicPath)) pictureBox1.Image.Save(fs, System.Drawing.Imaging.ImageFormat.Png);
                                num1++;
                            }
                        }
                        // The page and its header are added even when num1 is 0, so a matched name
                        // with no bar chart still gets a page with an empty image cell.
                        Paragraph para = new Paragraph(
                                   new Run(
                                   new Break() { Type = BreakValues.Page }));
                        body.Append(para);
                        //#########表格
                        Table table = body.AppendChild(new Table());
                        AddTable(table);
                        table.Elements<TableRow>().ElementAt(0).Elements<TableCell>().ElementAt(0).Elements<Paragraph>().First().Elements<Run>().First().AppendChild(new Text(textBoxX4.Text));
                        table.Elements<TableRow>().ElementAt(0).Elements<TableCell>().ElementAt(1).Elements<Paragraph>().First().Elements<Run>().First().AppendChild(new Text(log_itemsHarmonicNew[i]));
                        table.Elements<TableRow>().ElementAt(0).Elements<TableCell>().ElementAt(2).Elements<Paragraph>().First().Elements<Run>().First().AppendChild(new Text(textBoxX6.Text));

                        #region 添加图表
                        // Files are read back in the same 0-based order they were written.
                        for (int j = 0; j < num1; j++)//各个波形
                        {
                            strPicPath = Form_main.strDir + "\\" + j.ToString() + ".bmp";
                            Drawing element = CreateImageRid(strPicPath, wordDocument.MainDocumentPart);
                            if (j > 0)
                            {
                                Paragraph p = new Paragraph();
                                Run r = new Run();
                                p.Append(r);
                                table.Elements<TableRow>().ElementAt(1).Elements<TableCell>().ElementAt(0).Append(p);
                            }
                            table.Elements<TableRow>().ElementAt(1).Elements<TableCell>().ElementAt(0).Elements<Paragraph>().Last().Elements<Run>().First()
                                .AppendChild(element);
                        }
                        #endregion

                        // The last name, i = 3, reports (num + count + 4)/percent, which is
                        // exactly 100 because percent is that same sum. Names without a match
                        // report nothing.
                        Thread.Sleep(5);
                        //进度条
                        Object[] parameters = new Object[] { (int)(((i + num+comboBoxEx1.Items.Count + 1) / (percent)) * 100) };
                        //调用进度条
                        Invoke(new funHandle(myHandle), parameters);
                    }
                }

                // Save writes the appended pages into the copied file, and leaving the using block
                // closes it, before the progress ends and the window closes.
                wordDocument.MainDocumentPart.Document.Save();
            }
            //进度条
            Object[] parameters1 = new Object[] { 100 };
            //调用进度条
            Invoke(new funHandle(myHandle), parameters1);

            //========关闭窗口、进度条===========================
            Invoke(new OnClose(DoClose), new object[] { });
        }
    }
}
