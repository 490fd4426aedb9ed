/*
 * Builds a Lucene document for a plain-text file with the same fields as the other builders. The
 * whole file is read into memory.
 */
using Lucene.Net.Documents;
using System.IO;
using System.Text;

namespace fulltextsearch.lib.FileSearch.Documents
{
    internal class TextDocument
    {
        public static Document Document(FileInfo f) //文本文件
        {
            Document d = new Document();
            d.Add(new Field("path", f.FullName, Field.Store.YES, Field.Index.NOT_ANALYZED));
            d.Add(new Field("title", f.Name, Field.Store.YES, Field.Index.ANALYZED));
            d.Add(new Field("modified", DateTools.DateToString(f.LastWriteTime, DateResolution.MINUTE), Field.Store.YES, Field.Index.NOT_ANALYZED));
            // Read errors propagate to the caller and are not caught, unlike in the Office
            // builder.
            d.Add(new Field("contents", File.ReadAllText(f.FullName, Encoding.Default), Field.Store.YES, Field.Index.ANALYZED));
            return d;
        }

        /// <summary>
        /// The private constructor blocks instances, so the class is only used through its static
        /// method.
        /// </summary>
        private TextDocument()
        { }
    }
}
