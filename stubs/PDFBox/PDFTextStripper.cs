// Stands in for PDFBox's PDFTextStripper, which has no .NET build served here: PdfPig finds the words.
using System.Linq;
using System.Text;
using org.pdfbox.pdmodel;
using UglyToad.PdfPig.Content;

namespace org.pdfbox.util
{
    class PDFTextStripper
    {
        /// <summary>
        /// The words of every page, separated by spaces, one line a page.
        /// </summary>
        public string getText(PDDocument document)
        {
            StringBuilder text = new StringBuilder();
            foreach (Page page in document.document.GetPages())
            {
                text.AppendLine(string.Join(" ", page.GetWords().Select(word => word.Text)));
            }
            return text.ToString();
        }
    }
}
