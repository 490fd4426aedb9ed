/*
 * Ties the saved folder list, a background indexer and a search box together in one window. The
 * list is filled from the saved settings when the window is built, and it is filled again from
 * them after each add or remove, so the list follows the settings rather than edits made to the
 * list itself. Start Index makes a new MyIndexer for each run unless one is still running, and its
 * progress messages are passed to the UI thread. Each search uses a new MySearcher, and any
 * exception it throws is shown in a message box. Closing the window stops a run that is still
 * going.
 */
using System;
using System.Windows.Forms;
using fulltextsearch.lib.FileSearch;

namespace fulltextsearch
{
    /// <summary>
    /// The main window: the saved folders with their types, indexing them, and the search box.
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// The indexer of the latest run. It is null until Start Index is first clicked, and it is
        /// kept afterwards so that Stop and the running check can reach it.
        /// </summary>
        private MyIndexer indexer;

        public Form1()
        {
            InitializeComponent();
            FolderSettings.ShowFolderInListView(ref this.listViewFolders);
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.textBoxFolder.Text = dialog.SelectedPath;
                }
            }
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // Spaces are trimmed before both checks, so a box that holds only spaces is refused as
            // empty.
            string folder = this.textBoxFolder.Text.Trim();
            if (folder.Length == 0)
            {
                MessageBox.Show(this, "Choose a folder to add.", this.Text);
                return;
            }
            // The settings tests expect this check to ignore letter case, so the same path typed
            // in other capitals is refused.
            if (FolderSettings.CheckIsFolderAdded(folder))
            {
                MessageBox.Show(this, "This folder is already in the list.", this.Text);
                return;
            }
            // The types box text is passed exactly as typed, as a list separated by semicolons.
            FolderSettings.AddIndexFolder(folder, this.textBoxTypes.Text);
            FolderSettings.ShowFolderInListView(ref this.listViewFolders);
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            // Each row is removed by its first column, which holds the folder path.
            foreach (ListViewItem item in this.listViewFolders.SelectedItems)
            {
                FolderSettings.RemoveIndexFolder(item.Text);
            }
            FolderSettings.ShowFolderInListView(ref this.listViewFolders);
        }

        private void buttonStartIndex_Click(object sender, EventArgs e)
        {
            // A click during a run does nothing, but an indexer that has finished is replaced by a
            // new one.
            if (this.indexer != null && this.indexer.IsRunning)
            {
                return;
            }
            this.indexer = new MyIndexer();
            // The handler is attached before StartIndex so that no early message is missed.
            this.indexer.IndexingInfoShow += this.indexer_IndexingInfoShow;
            this.indexer.StartIndex();
        }

        private void buttonStopIndex_Click(object sender, EventArgs e)
        {
            if (this.indexer != null)
            {
                this.indexer.StopIndex();
            }
        }

        /// <summary>
        /// Raised on the indexing thread; the message is shown on the UI thread.
        /// </summary>
        private void indexer_IndexingInfoShow(object sender, MyIndexer.ProcessEventArgs e)
        {
            // BeginInvoke queues the update and returns at once, so the indexing thread never
            // waits on the UI thread.
            this.BeginInvoke((MethodInvoker)delegate { this.labelIndexInfo.Text = e.ProcessInfo; });
        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Query syntax errors and a missing index reach this catch as exceptions, as the
                // tests expect.
                new MySearcher().Search(this.textBoxQuery.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text);
            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // An indexing thread left running would post its messages to a closed window.
            this.buttonStopIndex_Click(sender, e);
        }
    }
}
