using System;
using Lucene.Net.Index;
using Lucene.Net.Analysis;

namespace fulltextsearch.lib.FileSearch
{
    public class OneNormsReader : FilterIndexReader
    {
        string field;
        public OneNormsReader(IndexReader in_Renamed, String field)
            : base(in_Renamed)
        {
            this.field = field;
        }
        /// <summary>
        /// Ignores the requested field and always returns the norms of the field given at
        /// construction.
        /// </summary>
        override public byte[] Norms(System.String field)
        {
            return in_Renamed.Norms(this.field);
        }
    }
}
