/*
 * Builds a Lucene document for Office files with four fields: path, title, modified time and the
 * text extracted by OfficeParser.
 */
using Lucene.Net.Documents;
using System.IO;
using fulltextsearch.lib.FileSearch.Documents.Parsers;

namespace fulltextsearch.lib.FileSearch.Documents
{
    class OfficeDocument
    {
        public OfficeDocument()
        { }
        public static Document Document(FileInfo f)
        {
            Document document = new Document();
            document.Add(new Field("path", f.FullName, Field.Store.YES, Field.Index.NOT_ANALYZED));
            document.Add(new Field("title", f.Name, Field.Store.YES, Field.Index.ANALYZED));
            // DateTools writes the time at minute resolution as a fixed-width digit string, so
            // string order matches time order.
            document.Add(new Field("modified", DateTools.DateToString(f.LastWriteTime, DateResolution.MINUTE), Field.Store.YES, Field.Index.NOT_ANALYZED));
            string contents = "";
            try
            {
                contents = OfficeParser.Parse(f.FullName);
            }
            catch
            { }
            document.Add(new Field("contents", contents, Field.Store.YES, Field.Index.ANALYZED));
            return document;
        }
    }
}
