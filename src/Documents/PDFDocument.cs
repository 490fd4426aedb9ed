/*
 * Builds a Lucene Document for a PDF file with the same path, title, modified and contents fields
 * as the HTML builder. The contents come from PDFParser.Parse, and a failure leaves them empty.
 */
using System;
using Lucene.Net.Documents;
using System.IO;

namespace fulltextsearch.lib.FileSearch.Documents
{
    class PDFDocument
    {
        public static Document Document(FileInfo f)
        {
            Document doc = new Document();
            doc.Add(new Field("path", f.FullName,
                    Field.Store.YES, Field.Index.NOT_ANALYZED));

            doc.Add(new Field("title", f.Name,
                               Field.Store.YES, Field.Index.ANALYZED)); 

            doc.Add(new Field("modified",
                    DateTools.DateToString(f.LastWriteTime,
                    DateResolution.MINUTE),
                    Field.Store.YES, Field.Index.NOT_ANALYZED));

            // Starts empty, so a document with a blank contents field is still produced when
            // parsing throws.
            string pdfContent = "";
            try
            {
                pdfContent = Parsers.PDFParser.Parse(f.FullName);
            }
            catch
            { }
            doc.Add(new Field("contents", pdfContent,
                    Field.Store.YES, Field.Index.ANALYZED));



            // return the document
            return doc;
        }
    }
}
