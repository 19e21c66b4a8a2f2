/*
 * Fills Word document parts through the Open XML SDK. One method writes the settings part, and the
 * other turns a caller-supplied table into a fixed grid of 9 rows by 6 columns with borders,
 * sizes, shading and labels. AddWeekTable works in three passes: table properties, then every row
 * and cell, then text in the header row and in the first cell of rows 1 to 3. The last two passes
 * find rows and cells by position, so the table should have no rows when it is passed in. The two
 * methods share no state.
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
        /// <summary>
        /// Reuses the document's settings part if one exists, otherwise adds one. Either way its
        /// Settings root is replaced wholesale, so any earlier settings in that part are dropped
        /// and only the single compatibility-mode entry (value 14) remains.
        /// </summary>
        private static void AddSettingsToMainDocumentPart(MainDocumentPart part)
        {
            //Add new DocumentSettingsPart to main document part
            DocumentSettingsPart documentSettingsPart1 = (part.DocumentSettingsPart != null) ? part.DocumentSettingsPart : part.AddNewPart<DocumentSettingsPart>();

            //Generate contents of DocumentSettingsPart
            documentSettingsPart1.Settings = new Settings(
                new Compatibility(
                    new CompatibilitySetting()
                    {
                        Name = CompatSettingNameValues.CompatibilityMode,
                        Val = "14",
                        Uri = "http://schemas.microsoft.com/office/word"
                    }
                )
            );

            // Writes the newly built Settings tree into the part's stream at this point.
            documentSettingsPart1.Settings.Save();
        }

        //该函数调用的表格的样式全部以下面代码为准
        private void AddWeekTable(Table weekTable)
        {
            // Create a TableProperties object and specify its border information.
            TableProperties tblProp = new TableProperties(
                new TableBorders(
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
                    }
                )
            );

            // Append the TableProperties object to the empty table.
            weekTable.AppendChild<TableProperties>(tblProp);

            // Pct widths count fiftieths of a percent, so 5000 means the table spans 100% of the
            // available width. tblProp is already attached to the table, so appending here still
            // takes effect.
            TableWidth weekTableWidth = new TableWidth() { Width = "5000", Type = TableWidthUnitValues.Pct };
            tblProp.AppendChild<TableWidth>(weekTableWidth);

            // Create 9 rows and 6 columns.
            for (var i = 0; i < 9; i = i + 1)
            {
                // Create a new row.
                TableRow weekTableRow = weekTable.AppendChild<TableRow>(new TableRow());

                // Row height is in twentieths of a point, so 600 gives 30 pt. Exact fixes that
                // height, so taller content is cut off rather than growing the row.
                weekTableRow.AppendChild<TableRowProperties>(
                    new TableRowProperties(
                        new TableRowHeight() { Val = 600, HeightType = HeightRuleValues.Exact })
                );

                // Create cells within the new row.
                for (var j = 0; j < 6; j++)
                {
                    // Every cell gets exactly one paragraph, which a Word table cell needs to hold
                    // content. The later text passes fetch this paragraph with First().
                    TableCell weekTableCell = weekTableRow.AppendChild<TableCell>(new TableCell());
                    Paragraph weekTablePara = weekTableCell.AppendChild<Paragraph>(new Paragraph());// Specify the width property of the table cell.
                    // Specify the padding value of 100 twip for the table cell.

                    ParagraphProperties weekTableParaPr1 = weekTablePara.AppendChild<ParagraphProperties>(new ParagraphProperties());

                    // The cell properties are prepended so they sit before the paragraph, because
                    // tcPr must be the first child of a cell.
                    TableCellProperties weekTableCellPr;
                    if (j == 0)
                    {
                        // Column 0 is 40% wide and columns 1 to 5 are 12% each, so 40 + 5 × 12 =
                        // 100% of the table width. Only column 0 gets margins: 100 dxa (5 pt) on
                        // the left and right and none on the top and bottom.
                        weekTableCellPr = weekTableCell.PrependChild<TableCellProperties>(
                        new TableCellProperties(
                            new TableCellWidth() { Width = "40%", Type = TableWidthUnitValues.Pct }));
                        weekTableCellPr.AppendChild<TableCellMargin>(
                            new TableCellMargin(
                                new LeftMargin() { Width = "100", Type = TableWidthUnitValues.Dxa },
                                new RightMargin() { Width = "100", Type = TableWidthUnitValues.Dxa },
                                new TopMargin() { Width = "0", Type = TableWidthUnitValues.Dxa },
                                new BottomMargin() { Width = "0", Type = TableWidthUnitValues.Dxa }
                                )
                            );
                    }
                    else {
                        weekTableCellPr = weekTableCell.PrependChild<TableCellProperties>(
                            new TableCellProperties(
                                new TableCellWidth() { Width = "12%", Type = TableWidthUnitValues.Pct })
                            );
                    }

                    // Specify the cell alignment.
                    weekTableCellPr.Append(
                        new TableCellVerticalAlignment() { Val = TableVerticalAlignmentValues.Center }
                    );

                    // Specify the table cell shading.
                    if (i == 0)
                    {
                      // Only row 0, the header, gets centred paragraphs and a light fill. All
                      // other rows keep default justification and no shading.
                      weekTableParaPr1.AppendChild<Justification>(new Justification() { Val = JustificationValues.Center });
                        weekTableCellPr.Append(
                            new Shading() { Fill = "DBE5F1" }
                            );
                    }

                    // Specify the run properties.  Set the font and font size.
                    RunProperties weekTableParaRPr10 = weekTableParaPr1.AppendChild<RunProperties>(new RunProperties());

                     // These run properties sit inside the paragraph properties, so they format
                     // only the paragraph mark. Runs added later carry their own copy of the font
                     // and size. FontSize counts half-points, so 24 means 12 pt.
                     weekTableParaRPr10.AppendChild<RunFonts>(new RunFonts() { Ascii = "宋体", HighAnsi = "宋体", EastAsia = "宋体" });
                     weekTableParaRPr10.AppendChild<FontSize>(new FontSize() { Val = "24" });
                }
             }

            // Create a few Text elements.
            IEnumerable<TableCell> cellsRow1 = weekTable.Descendants<TableRow>().First().Descendants<TableCell>();

            // Header cells 1 to 5 get a label, and cell 0 (the corner above the first column)
            // stays blank. cellsRow1 is a lazy query, and ElementAt(t) walks it again on each
            // pass.
            for (var t = 1; t <= 5; t++)
            {
                Run weekTableRunText = cellsRow1.ElementAt(t).Elements<Paragraph>().First().AppendChild<Run>(new Run());
                // RunProperties is appended before the Text added below, because rPr must come
                // first inside a run.
                RunProperties weekTableRunPro = weekTableRunText.AppendChild<RunProperties>(new RunProperties());
                RunFonts runFontText = new RunFonts() { Ascii = "宋体", HighAnsi = "宋体", EastAsia = "宋体" };
                FontSize fontSizeText = new FontSize() { Val = "24" };
                // The header text colour is a hex RGB value. It applies only to the header runs;
                // the action runs below set no colour.
                Color colorText = new Color() { Val = "365F91" };
                weekTableRunPro.AppendChild<RunFonts>(runFontText);
                weekTableRunPro.AppendChild<FontSize>(fontSizeText);
                weekTableRunPro.AppendChild<Color>(colorText);
                string weekday="星期";

                // t only runs from 1 to 5, so a case always matches. Each case adds one character
                // to the shared prefix, giving a different label for each of the five columns.
                switch (t) {
                    case 1:
                        weekday = weekday + "一";
                        break;
                    case 2:
                        weekday = weekday + "二";
                        break;
                    case 3:
                        weekday = weekday + "三";
                        break;
                    case 4:
                        weekday = weekday + "四";
                        break;
                    case 5:
                        weekday = weekday + "五";
                        break;
                }

                weekTableRunText.AppendChild<DocumentFormat.OpenXml.Wordprocessing.Text>(new DocumentFormat.OpenXml.Wordprocessing.Text(weekday));
            }

            // Descendants includes every row in the table. Because the table was built empty,
            // index t here is the t-th row created above.
            IEnumerable<TableRow> cellsActionRow = weekTable.Descendants<TableRow>();

            for (var t = 1; t <=3; t++)
            {
                // Walks to row t, then that row's first cell, then the single paragraph made in
                // the grid loop, and appends a new run there. Rows 4 to 8 and their other cells
                // are left empty.
                Run weekTableRunAction = cellsActionRow.ElementAt(t).Descendants<TableCell>().First().Elements<Paragraph>().First().AppendChild<Run>(new Run());
                RunProperties weekTableRunPro = weekTableRunAction.AppendChild<RunProperties>(new RunProperties());
                RunFonts runFontText = new RunFonts() { Ascii = "宋体", HighAnsi = "宋体", EastAsia = "宋体" };
                FontSize fontSizeText = new FontSize() { Val = "24" };
                weekTableRunPro.AppendChild<RunFonts>(runFontText);
                weekTableRunPro.AppendChild<FontSize>(fontSizeText);
                // The empty starting value is always replaced, because t is only 1, 2 or 3 and
                // each value has its own branch.
                string weekAction = "";
                if (t == 1)
                {
                    weekAction ="家庭作业";              
                }
                else if (t == 2)
                {
                    weekAction = "扔掉垃圾和垃圾回收";
                }
                else if (t == 3)
                {
                    weekAction = "洗碗碟";
                }
                // The Text goes after the RunProperties appended above, keeping the schema order
                // inside the run.
                weekTableRunAction.AppendChild<DocumentFormat.OpenXml.Wordprocessing.Text>(new DocumentFormat.OpenXml.Wordprocessing.Text(weekAction));
            }
          }
        }
    }
