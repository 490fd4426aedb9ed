/*
 * Picks a document builder from the file's lower-cased extension. .txt goes to the text builder;
 * .html, .htm and .mht go to the HTML builder; .doc, .xls and .ppt go to the Office builder; .pdf
 * goes to the PDF builder. Any builder exception reaches the caller.
 */
using System;
using System.IO;
using Lucene.Net.Documents;

namespace fulltextsearch.lib.FileSearch.Documents
{
    class DocumentClassify
    {
        public static Document ParseDocument(FileInfo file)
        {
            try
            {
                // The comparison is made on the lower-cased extension, so ".TXT" and ".Txt" match
                // as well.
                if (file.Extension.ToLower().CompareTo(".txt") == 0)//文本
                {
                    return TextDocument.Document(file);
                }
                else if (file.Extension.ToLower().CompareTo(".html") == 0 || file.Extension.ToLower().CompareTo(".htm") == 0 || file.Extension.ToLower().CompareTo(".mht") == 0)//HTML网页
                {
                    return HtmlDocument.Document(file);
                }
                else if (file.Extension.ToLower().CompareTo(".doc") == 0 || file.Extension.ToLower().CompareTo(".xls") == 0 || file.Extension.ToLower().CompareTo(".ppt") == 0)//Office文档
                {
                    return OfficeDocument.Document(file);
                }
                else if (file.Extension.ToLower().CompareTo(".pdf") == 0)
                {
                    return PDFDocument.Document(file);
                }
                else//未筛选出的文件类型
                {
                    // Null marks an unsupported type, so every caller has to check for it before
                    // indexing.
                    return null;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }

}
