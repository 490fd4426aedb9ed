/*
 * Extracts all the text of a PDF with PDFBox.
 */
namespace fulltextsearch.lib.FileSearch.Documents.Parsers
{
    class PDFParser
    {
        public PDFParser()
        {}
        public static string Parse(string fileName)
        {
            org.pdfbox.pdmodel.PDDocument pddDocument = org.pdfbox.pdmodel.PDDocument.load(fileName);
            try
            {
                org.pdfbox.util.PDFTextStripper stripper = new org.pdfbox.util.PDFTextStripper();
                return stripper.getText(pddDocument);
            }
            finally
            {
                // The document is closed even if text extraction throws, so the file is not left
                // open.
                pddDocument.close();
            }
        }
    }
}
