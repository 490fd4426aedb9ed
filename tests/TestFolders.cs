using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using fulltextsearch.lib.FileSearch;
using Xunit;

// The tests share PublicConst's static folders, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace fulltextsearch.Tests
{
    /// <summary>
    /// Points the settings and the index at a new temporary folder for each test, with a docs
    /// folder to index, and closes the result windows the test opened.
    /// </summary>
    public abstract class TestFolders : IDisposable
    {
        protected readonly string Root = Path.Combine(Path.GetTempPath(), "fts-" + Guid.NewGuid().ToString("N"));
        protected readonly string Docs;

        protected TestFolders()
        {
            Docs = Path.Combine(Root, "docs");
            Directory.CreateDirectory(Docs);
            PublicConst.SettingsFolder = Path.Combine(Root, "settings");
            PublicConst.INDEX_DIR = Path.Combine(Root, "index");
        }

        protected string Write(string name, string text)
        {
            string path = Path.Combine(Docs, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// Runs a MyIndexer over the saved folders and returns its last message, once it is not
        /// the message of a file.
        /// </summary>
        internal static string Index()
        {
            MyIndexer indexer = new MyIndexer();
            string last = null;
            indexer.IndexingInfoShow += (sender, e) => last = e.ProcessInfo;
            indexer.StartIndex();
            SpinWait.SpinUntil(() => last != null && !last.StartsWith("Indexing " + Path.GetTempPath()), 60000);
            return last;
        }

        /// <summary>
        /// Searches through MySearcher and returns the paths listed by the results window it opened.
        /// </summary>
        internal static string[] Search(string query)
        {
            int before = Application.OpenForms.OfType<ResultShow>().Count();
            new MySearcher().Search(query);
            return Rows(Application.OpenForms.OfType<ResultShow>().Skip(before).Single());
        }

        internal static string[] Rows(Form results)
        {
            ListView list = (ListView)results.Controls.Find("listViewResult", true).Single();
            return list.Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text).ToArray();
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }
    }
}
