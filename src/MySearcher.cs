/*
 * Runs one query against the on-disk index and hands the results to ResultShow for display. The
 * query is parsed over both title and contents with the Lucene 4.8 standard analyzer. The same
 * analyzer is passed on to ResultShow. The reader is disposed on both the parse-failure path and
 * the normal path.
 */
using System;
using Lucene.Net.Store;
using Lucene.Net.Index;
using Lucene.Net.Analysis;
using Lucene.Net.Analysis.Standard;
using Lucene.Net.Documents;
using Lucene.Net.QueryParsers.Classic;
using Lucene.Net.Search;
using Lucene.Net.Util;
using System.Windows.Forms;

namespace fulltextsearch.lib.FileSearch
{
    class MySearcher
    {
        /// <summary>
        /// 搜索数据
        /// </summary>
        /// <param name="queryString"></param>
        public void Search(String queryString)
        {
            DateTime beforeTime = DateTime.Now;//检索前时间
            String indexPath = PublicConst.INDEX_DIR;
            String[] fields = { "title", "contents" };
            // While normField stays null, the OneNormsReader wrap below is skipped.
            String normField = null;//索引字段
            IndexReader reader;

            // A new reader is opened on every call, so the search sees the index as it is at that
            // moment.
            reader = DirectoryReader.Open(FSDirectory.Open(indexPath));

            //重新设定索引字段：费时操作，不宜多用，用来更改lucene的底层机制即NormReader方法
            if (normField != null)
                reader = new OneNormsReader(SlowCompositeReaderWrapper.Wrap(reader), normField);

            IndexSearcher searcher = new IndexSearcher(reader);
            Analyzer analyzer = new StandardAnalyzer(LuceneVersion.LUCENE_48);//标准分词器
            MultiFieldQueryParser queryParser = new MultiFieldQueryParser(LuceneVersion.LUCENE_48, fields, analyzer);
            Query query;
            try
            {
                query = queryParser.Parse(queryString);//设定查询参数
            }
            catch
            {
                // On a syntax error the reader is released before the exception is rethrown, so
                // the index files are not left open.
                reader.Dispose();
                throw;
            }
            // Only the best-scoring MAX_HITS documents are returned, even if more of them match.
            TopDocs hits = searcher.Search(query, PublicConst.MAX_HITS);//返回结果集
            DateTime nowTime = DateTime.Now;//检索后时间
            // The measured time covers opening the index and parsing the query, not just the
            // search itself.
            TimeSpan ts = nowTime.Subtract(beforeTime);
            double spacetime = ts.TotalSeconds;//查询使用时间

            //调用结果列表
            ResultShow result = new ResultShow(searcher, hits, spacetime, query, analyzer);//结果展示类
            // Results are shown before the reader is closed, because each hit's stored fields are loaded
            // from it.
            result.ShowFilesResult();//展示查找到的结果

            //关闭reader
            reader.Dispose();
        }


    }
}
