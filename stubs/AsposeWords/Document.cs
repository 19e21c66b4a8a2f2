// Stand-in for Aspose.Words (a commercial Word library, which can't be had here): a small working
// replacement with only the members PQA calls. It opens a .docx, writes text at its bookmarks and
// saves it, handing the work on to DocumentFormat.OpenXml.
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace Aspose.Words
{
    public enum SaveFormat { Docx }

    /// <summary>A .docx read into memory; the file it came from is left as it was.</summary>
    public class Document
    {
        private readonly MemoryStream stream = new MemoryStream();

        public Document(string fileName)
        {
            byte[] bytes = File.ReadAllBytes(fileName);
            stream.Write(bytes, 0, bytes.Length);
            Package = WordprocessingDocument.Open(stream, true);
        }

        internal WordprocessingDocument Package { get; }

        public void Save(string fileName, SaveFormat saveFormat)
        {
            Package.MainDocumentPart.Document.Save();
            Package.Clone(fileName).Dispose();
        }
    }

    /// <summary>Writes text at a cursor: the document's start, or just after the bookmark MoveToBookmark found.</summary>
    public class DocumentBuilder
    {
        private readonly Document document;
        private OpenXmlElement cursor;

        public DocumentBuilder(Document doc)
        {
            document = doc;
        }

        public bool MoveToBookmark(string bookmarkName)
        {
            BookmarkStart bookmark = document.Package.MainDocumentPart.Document.Body.Descendants<BookmarkStart>().FirstOrDefault(b => b.Name == bookmarkName);
            cursor = bookmark ?? cursor;
            return bookmark != null;
        }

        public void Write(string text)
        {
            Run run = new Run(new Text(text) { Space = SpaceProcessingModeValues.Preserve });
            cursor = cursor == null ? document.Package.MainDocumentPart.Document.Body.PrependChild(new Paragraph(run)) : cursor.InsertAfterSelf(run);
        }
    }
}
