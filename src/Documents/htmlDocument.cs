using System;
using System.Text;
using Lucene.Net.Documents;
using System.IO;
using fulltextsearch.lib.FileSearch.Documents.Parsers;

namespace fulltextsearch.lib.FileSearch.Documents
{
    /// <summary>
    /// Builds a Lucene document for an HTML file with the same fields as PDFDocument, so searches
    /// treat both kinds alike.
    /// </summary>
    class HtmlDocument
    {
        public static Document Document(FileInfo f)
        {
            Document doc = new Document();
            doc.Add(new Field("path", f.FullName,
                                    Field.Store.YES, Field.Index.UN_TOKENIZED));

            doc.Add(new Field("title", f.Name,
                               Field.Store.YES, Field.Index.TOKENIZED));

            doc.Add(new Field("modified",
                    DateTools.DateToString(f.LastWriteTime,
                    DateTools.Resolution.MINUTE),
                    Field.Store.YES, Field.Index.UN_TOKENIZED));


            String strHtml = "";
            try
            {
                // Encoding.Default is the system ANSI code page, used only when no byte order mark
                // is found, since the final true enables detection from the BOM.
                StreamReader htmlReader = new StreamReader(f.FullName, Encoding.Default, true);

                HtmlParser parser = new HtmlParser(htmlReader.ReadToEnd());
                // Any read or parse failure leaves contents empty, so the file is still indexed by
                // path and title.
                strHtml = parser.ParseText();

            }
            catch {}




            doc.Add(new Field("contents", strHtml,
                    Field.Store.YES, Field.Index.TOKENIZED));


            // return the document
            return doc;
        }

        /// <summary>
        /// Private constructor: only the static Document method is meant to be used.
        /// </summary>
        private HtmlDocument()
        {
        }
    }
}
