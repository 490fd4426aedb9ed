/*
 * These tests cover the folder settings directly and drive Form1 through its controls, which they
 * look up by the names the designer gives them. They check three things: that folder matching
 * ignores letter case, that the window list follows adds and removes, and that a full index and
 * search started from the buttons works.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using fulltextsearch.lib.FileSearch;
using Xunit;

namespace fulltextsearch.Tests
{
    public class SettingsAndWindowTests : TestFolders
    {
        private static T Find<T>(Form form, string name) where T : Control
        {
            // Single throws if no control, or more than one, has the name, so a renamed control
            // fails the test clearly.
            return (T)form.Controls.Find(name, true).Single();
        }

        private static string[] Folders(ListView list)
        {
            // Each row is flattened to "folder|types", using SubItems[1] for the types column, for
            // example "C:\saved|.txt".
            return list.Items.Cast<ListViewItem>().Select(item => item.Text + "|" + item.SubItems[1].Text).ToArray();
        }

        [Fact]
        public void FoldersAreMatchedInAnyLetterCase()
        {
            Assert.False(FolderSettings.CheckIsFolderAdded(Docs));
            FolderSettings.AddIndexFolder(Docs, ".txt");
            Assert.True(FolderSettings.CheckIsFolderAdded(Docs.ToUpper()));

            // Root was never added, so removing it returns false. Removing Docs in upper case must
            // match and return true.
            Assert.False(FolderSettings.RemoveIndexFolder(Root));
            Assert.True(FolderSettings.RemoveIndexFolder(Docs.ToUpper()));
            List<FolderInfo> folderInfos = new List<FolderInfo>();
            // The settings are read back to show that the removal was saved, not just reported.
            FolderSettings.ReStoreFolderInfos(ref folderInfos);
            Assert.Empty(folderInfos);
        }

        [Fact]
        public void WindowListsAddsAndRemovesFolders()
        {
            string saved = Path.Combine(Root, "saved");
            FolderSettings.AddIndexFolder(saved, ".txt");
            using (Form1 form = new Form1())
            {
                form.Show();
                ListView list = Find<ListView>(form, "listViewFolders");
                Assert.Equal(new[] { saved + "|.txt" }, Folders(list));

                Find<TextBox>(form, "textBoxFolder").Text = Docs;
                Find<Button>(form, "buttonAdd").PerformClick();
                // The new row takes the default text of the types box.
                Assert.Equal(new[] { saved + "|.txt", Docs + "|.txt;.htm;.html;.mht;.doc;.xls;.ppt;.pdf" }, Folders(list));

                list.Items[0].Selected = true;
                // Remove deletes the selected folder from the saved settings as well as from the
                // list.
                Find<Button>(form, "buttonRemove").PerformClick();
                Assert.Equal(new[] { Docs + "|.txt;.htm;.html;.mht;.doc;.xls;.ppt;.pdf" }, Folders(list));
                Assert.False(FolderSettings.CheckIsFolderAdded(saved));
            }
        }

        [Fact]
        public void WindowIndexesAndSearches()
        {
            string txt = Write("notes.txt", "the marmalade recipe");
            string html = Write("page.html", "<p>a pelican</p>");
            FolderSettings.AddIndexFolder(Docs, ".txt;.html");
            using (Form1 form = new Form1())
            {
                form.Show();
                Label info = Find<Label>(form, "labelIndexInfo");
                Find<Button>(form, "buttonStartIndex").PerformClick();
                // DoEvents runs the label updates that were queued with BeginInvoke, because this
                // thread is the one that owns the form.
                Assert.True(SpinWait.SpinUntil(() => { Application.DoEvents(); return info.Text == "Indexing Complete,2 files indexed."; }, 60000));
                // The files read for the index are closed again.
                foreach (string path in new[] { txt, html })
                {
                    // Opening a file with FileShare.None fails while any other handle to it is
                    // still open.
                    new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
                }

                Find<TextBox>(form, "textBoxQuery").Text = "marmalade";
                Find<Button>(form, "buttonSearch").PerformClick();
                // The search must open exactly one results window, and its rows must name only the
                // text file.
                Assert.Equal(new[] { txt }, Rows(Application.OpenForms.OfType<ResultShow>().Single()));
            }
        }
    }
}
