/*
 * Builds a landscape Word document at the given path with the Open XML SDK: a large coloured title
 * line, a smaller subtitle line, an empty spacer paragraph, then a bordered 9-row by 6-column
 * table. The table's header row holds five weekday labels after an empty corner cell. The first
 * cell of rows 1 to 3 holds a task label, and every other cell is left empty but pre-formatted.
 * Elements are appended to the body in reading order. The section properties are created first and
 * then moved to the end of the body. Settings are added through AddSettingsToMainDocumentPart
 * before the document part is saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace PQA
{

    public partial class Form_report : Form
    {
        #region 生成工单
        //生成word报告
        private void CreateDocument(string fileName)
        {

            // Every part is built inside this using block, so the package is closed even if an
            // exception is thrown midway.
            using (WordprocessingDocument wordDocument = WordprocessingDocument.Create(fileName, WordprocessingDocumentType.Document))
            {
                // Add a main document part.
                MainDocumentPart mainDocPart = wordDocument.AddMainDocumentPart();

                // Create the document structure and add some text.
                mainDocPart.Document = new DocumentFormat.OpenXml.Wordprocessing.Document();

                // All later paragraphs and the table hang off this body in the order they are
                // appended, which is the order they appear on the page.
                DocumentFormat.OpenXml.Wordprocessing.Body docBody = mainDocPart.Document.AppendChild(new DocumentFormat.OpenXml.Wordprocessing.Body());

                #region 页面设置
                // Page dimensions are in twentieths of a point, so 16839 by 11907 is about 29.7 cm
                // by 21 cm. Width larger than height matches the landscape orientation. These
                // properties are appended now but relocated at the end of the method.
                SectionProperties sectionProps = docBody.AppendChild<SectionProperties>(new SectionProperties(
new DocumentFormat.OpenXml.Wordprocessing.PageSize()
{
    Width = (UInt32Value)16839U,//默认宽度
    Height = (UInt32Value)11907U,//默认高度
    Orient = DocumentFormat.OpenXml.Wordprocessing.PageOrientationValues.Landscape//横向
}));



                #endregion

                DocumentFormat.OpenXml.Wordprocessing.Paragraph para = docBody.AppendChild(new DocumentFormat.OpenXml.Wordprocessing.Paragraph());

                // Spacing values are in twentieths of a point, so 80 gives 4 pt above and below
                // the title.
                para.AppendChild(new ParagraphProperties(new SpacingBetweenLines() { Before = "80", After = "80" }));
                DocumentFormat.OpenXml.Wordprocessing.Run run = para.AppendChild(new DocumentFormat.OpenXml.Wordprocessing.Run());
                // Run properties must be the first child of the run, so they are added before the
                // text element.
                RunProperties runProperties = run.AppendChild(new RunProperties());

                RunFonts rFonts2 = new RunFonts() { Ascii = "宋体", HighAnsi = "宋体", EastAsia = "宋体" };
                // Font size is in half-points, so 36 renders as 18 pt.
                FontSize fontSize = new FontSize { Val = "36" };
                // Colour is a hex RGB string without a leading hash.
                Color c = new Color { Val = "365F91" };
                
                
                runProperties.Append(rFonts2);
                runProperties.AppendChild(c);
                runProperties.AppendChild(fontSize);


                // Title text for the page.
                run.AppendChild(new DocumentFormat.OpenXml.Wordprocessing.Text("王小明的日常家务杂事"));  //值




                DocumentFormat.OpenXml.Wordprocessing.Paragraph para3 = docBody.AppendChild(new DocumentFormat.OpenXml.Wordprocessing.Paragraph());
                para3.AppendChild(new ParagraphProperties(new SpacingBetweenLines() { Before = "80", After = "80" }));
                DocumentFormat.OpenXml.Wordprocessing.Run run2 = para3.AppendChild(new DocumentFormat.OpenXml.Wordprocessing.Run());
                RunProperties runProperties2 = run2.AppendChild(new RunProperties());

                RunFonts rFonts3 = new RunFonts() { Ascii = "宋体", HighAnsi = "宋体", EastAsia = "宋体" };
                // 24 half-points gives 12 pt, smaller than the 18 pt title above.
                FontSize fontSize2 = new FontSize { Val = "24" };

                runProperties2.Append(rFonts3);
                Color c2 = new Color { Val = "365F91" };
                runProperties2.AppendChild(c2);
                runProperties2.AppendChild(fontSize2);
                

                run2.AppendChild(new DocumentFormat.OpenXml.Wordprocessing.Text("5 月 27 日至 6 月 1 日"));  //值


                DocumentFormat.OpenXml.Wordprocessing.Paragraph para4 = docBody.AppendChild(new DocumentFormat.OpenXml.Wordprocessing.Paragraph());
                // This paragraph carries no run and only adds vertical space between the subtitle
                // and the table.
                para4.AppendChild(new ParagraphProperties(new SpacingBetweenLines() { Before = "80", After = "80" }));

                //创建表格
                Table table = docBody.AppendChild(new Table());
                //设置表格边框
                TableProperties tableProperties = table.AppendChild(new TableProperties(new TableBorders(
                new TopBorder()
                {
                    Val = new EnumValue<BorderValues>(BorderValues.Single),
                    Size = 4,
                    Color = "4F81BD"
                },
                new BottomBorder()
                {
                    Val = new EnumValue<BorderValues>(BorderValues.Single),
                    Size = 4,
                    Color = "4F81BD"
                },
                new LeftBorder()
                {
                    Val = new EnumValue<BorderValues>(BorderValues.Single),
                    Size = 4,
                    Color = "4F81BD"
                },
                new RightBorder()
                {
                    Val = new EnumValue<BorderValues>(BorderValues.Single),
                    Size = 4,
                    Color = "4F81BD"
                },
                new InsideHorizontalBorder()
                {
                    Val = new EnumValue<BorderValues>(BorderValues.Single),
                    Size = 4,
                    Color = "4F81BD"
                },
                new InsideVerticalBorder()
                {
                    Val = new EnumValue<BorderValues>(BorderValues.Single),
                    Size = 4,
                    Color = "4F81BD"
                })));

                //设置表格宽度
                TableWidth tableWidth = new TableWidth() { Width = "5000", Type = TableWidthUnitValues.Pct };
                // Table width uses fiftieths of a percent, so 5000 means the full text width. It
                // is prepended so it precedes the borders inside the table properties, as the
                // schema order requires.
                tableProperties.PrependChild(tableWidth);

                //创建表格行和单元格 9行6列
                for (int i12 = 0; i12 < 9; i12++)
                {
                    TableRow row = table.AppendChild(new TableRow());
                    // Each row is fixed at exactly 600 twentieths of a point (30 pt), so longer
                    // text is clipped rather than growing the row.
                    row.Append(new TableRowProperties(new TableRowHeight { Val = (UInt32Value)600U, HeightType = HeightRuleValues.Exact }));
                    for (int j = 0; j < 6; j++)
                    {


                        // Each cell starts with one paragraph, and all later text runs for this
                        // cell are appended to that paragraph.
                        TableCell cell = row.AppendChild(new TableCell());
                        Paragraph p = cell.AppendChild(new Paragraph());
                        // Paragraph properties are added before any run so they stay the
                        // paragraph's first child when runs are appended later.
                        ParagraphProperties pp = p.AppendChild(new ParagraphProperties());

                        TableCellProperties cellProp;
                        //第1列加宽
                        if (j == 0)
                        {
                            // Cell properties are prepended so they come before the paragraph. The
                            // first column takes 40%, and the five others take 12% each, which
                            // together make 100%.
                            cellProp = cell.PrependChild(new TableCellProperties(new TableCellWidth() { Width = "40%", Type = TableWidthUnitValues.Pct }));
                            // Only the first column gets explicit margins: none above and below,
                            // and 100 twentieths of a point (5 pt) on each side.
                            cellProp.AppendChild(new TableCellMargin(
                                new TopMargin()
                                {
                                    Width = "0",
                                    Type = TableWidthUnitValues.Dxa
                                },
                                new LeftMargin { Width = "100", Type = TableWidthUnitValues.Dxa },
                                new BottomMargin()
                                {
                                    Width = "0",
                                    Type = TableWidthUnitValues.Dxa
                                },
                                new RightMargin { Width = "100", Type = TableWidthUnitValues.Dxa }));
                        }
                        else
                        {
                            cellProp = cell.PrependChild(new TableCellProperties(new TableCellWidth() { Width = "12%", Type = TableWidthUnitValues.Pct }));
                        }

                        // Vertical alignment goes after width and margins, matching the required
                        // element order inside cell properties.
                        cellProp.Append(
                              new TableCellVerticalAlignment() { Val = TableVerticalAlignmentValues.Center });



                        //表头部分格式调整
                        if (i12 == 0)
                        {
                            pp.AppendChild(new Justification() { Val = JustificationValues.Center });
                            // Shading is inserted right after the width rather than appended,
                            // because the schema places shading before margins and vertical
                            // alignment.
                            cellProp.InsertAfter(new Shading()
                            {
                                 Fill ="DBE5F1"
                            }, cellProp.GetFirstChild<TableCellWidth>());
                        }

                        // Run properties inside paragraph properties format only the paragraph
                        // mark. Text added later carries its own run properties.
                        RunProperties runProperties12 = pp.AppendChild(new RunProperties());

                        RunFonts rFonts12 = new RunFonts() { Ascii = "宋体", HighAnsi = "宋体", EastAsia = "宋体" };
                        FontSize fontSize12 = new FontSize { Val = "24" };

                        runProperties12.Append(rFonts12);
                        runProperties12.AppendChild(fontSize12);






                    }
                }

                //获取表格中的第一行
                IEnumerable<TableCell> firstRow = table.Descendants<TableRow>().First().Descendants<TableCell>();
                //赋值
                for (int i = 1; i <= 5; i++)
                {
                    // The run is appended to the cell's existing paragraph, after its paragraph
                    // properties.
                    Run run14 = firstRow.ElementAt(i).Elements<Paragraph>().First().AppendChild(new Run());
                    RunProperties runProperties14 = run14.AppendChild<RunProperties>(new RunProperties());

                    RunFonts rFonts14 = new RunFonts() { Ascii = "宋体", HighAnsi = "宋体", EastAsia = "宋体" };

                    FontSize fontSize14 = new FontSize { Val = "24" };
                    Color c14 = new Color { Val = "365F91" };

                    runProperties14.Append(rFonts14);
                    runProperties14.AppendChild(c14);
                    runProperties14.AppendChild(fontSize14);


                    string txt = "星期";
                    // Index i runs 1 to 5, so i - 1 runs 0 to 4 and selects the weekday suffix.
                    // For example, i = 3 gives case 2. No default is needed because every value in
                    // the range is covered.
                    switch (i - 1)
                    {
                        case 0:
                            txt = txt + "一";
                            break;
                        case 1:
                            txt = txt + "二";
                            break;
                        case 2:
                            txt = txt + "三";
                            break;
                        case 3:
                            txt = txt + "四";
                            break;
                        case 4:
                            txt = txt + "五";
                            break;
                    }

                    // Header label for column i.
                    run14.AppendChild(new DocumentFormat.OpenXml.Wordprocessing.Text(txt));   //表头值
                }
             

                // Only rows 1 to 3 get a first-column label. Rows 4 to 8 remain empty but keep
                // their formatting.
                for (int i = 1; i <= 3; i++)
                {
                    // Row i is looked up again on each pass. Column 0 is taken, and its single
                    // paragraph receives the new run.
                    Run run15 = table.Descendants<TableRow>().ElementAt(i).Descendants<TableCell>().First().Elements<Paragraph>().First().AppendChild(new Run());
                    RunProperties runProperties15 = run15.AppendChild<RunProperties>(new RunProperties());

                    RunFonts rFonts15 = new RunFonts() { Ascii = "宋体", HighAnsi = "宋体", EastAsia = "宋体" };
                    FontSize fontSize15 = new FontSize { Val = "24" };


                    runProperties15.Append(rFonts15);
                    runProperties15.AppendChild(fontSize15);






                    // An empty string is only the initial value, because i is always 1, 2 or 3
                    // here and one case always assigns.
                    string txt = "" ;
                    switch (i)
                    {
                        case 1:
                            txt = "家庭作业";
                            break;
                        case 2:
                            txt = "扔掉垃圾和垃圾回收";
                            break;
                        case 3:
                            txt = "洗碗碟";
                            break;
                    }

                 

                    // Task label written into column 0 of row i.
                    run15.AppendChild(new DocumentFormat.OpenXml.Wordprocessing.Text(txt));   //首列值
                }

 

                // Section properties must be the last child of the body. They were appended before
                // the paragraphs and table, so they are detached and re-appended after them.
                sectionProps.Remove();
                docBody.AppendChild(sectionProps);

                // Settings are attached to the main part before it is saved.
                AddSettingsToMainDocumentPart(mainDocPart);


                // Save changes to the main document part.
                mainDocPart.Document.Save();
                // Disposing the package closes it and writes its parts to the file.
                wordDocument.Dispose();

            }




        }

        #endregion

    }
}
