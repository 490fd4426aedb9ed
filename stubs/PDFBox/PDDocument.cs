// Stands in for PDFBox's PDDocument, which has no .NET build served here: it loads the PDF with PdfPig.
using UglyToad.PdfPig;

namespace org.pdfbox.pdmodel
{
    class PDDocument
    {
        internal PdfDocument document;

        public static PDDocument load(string fileName)
        {
            return new PDDocument { document = PdfDocument.Open(fileName) };
        }

        public void close()
        {
            document.Dispose();
        }
    }
}
