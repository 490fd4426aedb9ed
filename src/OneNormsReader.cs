/*
 * Wraps an atomic reader so that a norms request for any field returns the norms of one fixed
 * field, which gives every field the same length normalization.
 */
using System;
using Lucene.Net.Index;
using Lucene.Net.Analysis;

namespace fulltextsearch.lib.FileSearch
{
    public class OneNormsReader : FilterAtomicReader
    {
        string field;
        public OneNormsReader(AtomicReader input, String field)
            : base(input)
        {
            this.field = field;
        }
        override public NumericDocValues GetNormValues(System.String field)
        {
            return m_input.GetNormValues(this.field);
        }
    }
}
