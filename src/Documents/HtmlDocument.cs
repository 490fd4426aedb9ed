/*
 * Builds a Lucene Document from an HTML file. It holds four stored fields: the full path (not
 * analyzed) for exact matching, the file name (analyzed) as title, the last-write time, and the
 * text that HtmlParser extracts as analyzed contents. A read or parse failure is swallowed, so a
 * document is still returned.
 */
using System;
using System.Text;
using Lucene.Net.Documents;
using System.IO;
using fulltextsearch.lib.FileSearch.Documents.Parsers;

namespace fulltextsearch.lib.FileSearch.Documents
{
    class HtmlDocument
    {
        public static Document Document(FileInfo f)
        {
            Document doc = new Document();
            doc.Add(new Field("path", f.FullName,
                                    Field.Store.YES, Field.Index.NOT_ANALYZED));

            doc.Add(new Field("title", f.Name,
                               Field.Store.YES, Field.Index.ANALYZED));

            // DateTools turns the time into a sortable yyyyMMddHHmm string, with seconds dropped
            // at MINUTE resolution.
            doc.Add(new Field("modified",
                    DateTools.DateToString(f.LastWriteTime,
                    DateResolution.MINUTE),
                    Field.Store.YES, Field.Index.NOT_ANALYZED));


            String strHtml = "";
            try
            {
                // The true argument turns on byte-order-mark detection, and Encoding.Default is
                // used when no mark is found.
                using (StreamReader htmlReader = new StreamReader(f.FullName, Encoding.Default, true))
                {
                    HtmlParser parser = new HtmlParser(htmlReader.ReadToEnd());
                    strHtml = parser.ParseText();
                }

            }
            catch {}




            // strHtml is still empty here if reading or parsing threw.
            doc.Add(new Field("contents", strHtml,
                    Field.Store.YES, Field.Index.ANALYZED));


            // return the document
            return doc;
        }

        private HtmlDocument()
        {
        }
    }
}
