using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;

namespace PQA
{
    /// <summary>
    /// Fills a Word document's places, which are its bookmarks: a key names the bookmark whose
    /// place takes the text or the picture. Used on the copy of logger_template.docx.
    /// </summary>
    public static class OpenXmlWordUtil
    {
        /// <summary>Puts each text at the bookmark of its key.</summary>
        public static void InsertSimpleText(string docxPath, Dictionary<string, string> keyToText)
        {
            using (WordprocessingDocument doc = WordprocessingDocument.Open(docxPath, true))
            {
                foreach (var pair in keyToText)
                {
                    Bookmark(doc, pair.Key)?.InsertAfterSelf(new Run(new Text(pair.Value) { Space = SpaceProcessingModeValues.Preserve }));
                }
                doc.MainDocumentPart.Document.Save();
            }
        }

        /// <summary>Puts each picture file, cx by cy EMU, at the bookmark of its key.</summary>
        public static void InsertImage(string docxPath, Dictionary<string, string> keyToImagePath, long cx, long cy)
        {
            using (WordprocessingDocument doc = WordprocessingDocument.Open(docxPath, true))
            {
                foreach (var pair in keyToImagePath)
                {
                    Bookmark(doc, pair.Key)?.InsertAfterSelf(new Run(CreateDrawing(pair.Value, doc.MainDocumentPart, cx, cy)));
                }
                doc.MainDocumentPart.Document.Save();
            }
        }

        private static BookmarkStart Bookmark(WordprocessingDocument doc, string name)
        {
            return doc.MainDocumentPart.Document.Body.Descendants<BookmarkStart>().FirstOrDefault(b => b.Name == name);
        }

        /// <summary>
        /// Adds the picture to the document as PNG and returns an inline drawing of it, cx by cy
        /// EMU; with cx 0, as wide as the page's text (6 inches) and as high as its shape asks.
        /// </summary>
        public static Drawing CreateDrawing(string imagePath, MainDocumentPart part, long cx = 0, long cy = 0)
        {
            ImagePart imagePart = part.AddImagePart(ImagePartType.Png);
            using (var file = File.OpenRead(imagePath))
            using (var image = System.Drawing.Image.FromStream(file))
            using (var png = new MemoryStream())
            {
                if (cx == 0)
                {
                    cx = 5486400;
                    cy = cx * image.Height / image.Width;
                }
                image.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                png.Position = 0;
                imagePart.FeedData(png);
            }
            string rId = part.GetIdOfPart(imagePart);
            uint id = (uint)part.ImageParts.Count();
            string name = "Picture " + id;
            return new Drawing(
                new DW.Inline(
                    new DW.Extent { Cx = cx, Cy = cy },
                    new DW.DocProperties { Id = id, Name = name },
                    new A.Graphic(new A.GraphicData(
                        new PIC.Picture(
                            new PIC.NonVisualPictureProperties(new PIC.NonVisualDrawingProperties { Id = 0U, Name = name + ".png" }, new PIC.NonVisualPictureDrawingProperties()),
                            new PIC.BlipFill(new A.Blip { Embed = rId }, new A.Stretch(new A.FillRectangle())),
                            new PIC.ShapeProperties(new A.Transform2D(new A.Offset { X = 0L, Y = 0L }, new A.Extents { Cx = cx, Cy = cy }), new A.PresetGeometry { Preset = A.ShapeTypeValues.Rectangle }))
                    ) { Uri = "http://schemas.openxmlformats.org/drawingml/2006/picture" }))
                { DistanceFromTop = 0U, DistanceFromBottom = 0U, DistanceFromLeft = 0U, DistanceFromRight = 0U });
        }
    }
}
