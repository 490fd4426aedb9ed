using System.Windows.Forms;
using Lucene.Net.Analysis;
using Lucene.Net.Documents;
using Lucene.Net.Search;
using Lucene.Net.Search.Highlight;

namespace fulltextsearch.lib.FileSearch
{
    /// <summary>
    /// The results window of one search: a line with the count, the query and the time, then a
    /// row a hit in score order with its title, path, modified and best fragment of contents.
    /// </summary>
    class ResultShow : Form
    {
        private IndexSearcher searcher;
        private TopDocs hits;
        private double spacetime;
        private Query query;
        private Analyzer analyzer;
        private Label labelSummary = new Label();
        private ListView listViewResult = new ListView();

        public ResultShow(IndexSearcher searcher, TopDocs hits, double spacetime, Query query, Analyzer analyzer)
        {
            this.searcher = searcher;
            this.hits = hits;
            this.spacetime = spacetime;
            this.query = query;
            this.analyzer = analyzer;

            this.Text = "Search Results";
            this.Width = 800;
            this.Height = 500;
            this.labelSummary.Name = "labelSummary";
            this.labelSummary.Dock = DockStyle.Top;
            this.listViewResult.Name = "listViewResult";
            this.listViewResult.Dock = DockStyle.Fill;
            this.listViewResult.View = View.Details;
            this.listViewResult.FullRowSelect = true;
            this.listViewResult.Columns.Add("Title", 150);
            this.listViewResult.Columns.Add("Path", 250);
            this.listViewResult.Columns.Add("Modified", 120);
            this.listViewResult.Columns.Add("Summary", 260);
            this.Controls.Add(this.listViewResult);
            this.Controls.Add(this.labelSummary);
        }

        /// <summary>
        /// Loads each hit's stored fields from the searcher, so it must be called while its reader
        /// is open; the window is shown without blocking.
        /// </summary>
        public void ShowFilesResult()
        {
            this.labelSummary.Text = this.hits.TotalHits + " files found for " + this.query + " in " + this.spacetime.ToString("0.000") + " seconds";
            // Matched terms are marked with brackets: a list shows no HTML.
            Highlighter highlighter = new Highlighter(new SimpleHTMLFormatter("[", "]"), new QueryScorer(this.query));
            this.listViewResult.BeginUpdate();
            foreach (ScoreDoc scoreDoc in this.hits.ScoreDocs)
            {
                Document doc = this.searcher.Doc(scoreDoc.Doc);
                string summary = highlighter.GetBestFragment(this.analyzer, "contents", doc.Get("contents"));
                ListViewItem item = this.listViewResult.Items.Add(doc.Get("title"));
                item.SubItems.Add(doc.Get("path"));
                item.SubItems.Add(DateTools.StringToDate(doc.Get("modified")).ToLocalTime().ToString("g"));
                item.SubItems.Add(summary == null ? "" : summary.Replace('\r', ' ').Replace('\n', ' '));
            }
            this.listViewResult.EndUpdate();
            this.Show();
        }
    }
}
