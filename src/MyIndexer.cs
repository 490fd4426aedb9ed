using System;
using System.Threading;
using Lucene.Net.Index;
using Lucene.Net.Analysis;
using Lucene.Net.Analysis.Standard;
using Lucene.Net.Analysis.Miscellaneous;
using Lucene.Net.Store;
using Lucene.Net.Util;
using System.IO;
using fulltextsearch.lib.FileSearch.Documents;
using System.Collections.Generic;
using System.Diagnostics;
namespace fulltextsearch.lib.FileSearch
{
    /// <summary>
    /// Owns one background indexing thread that rebuilds the index from the saved folder list and
    /// reports each step through IndexingInfoShow.
    /// </summary>
    class MyIndexer
    {
        private IndexWriter writer = null;
        private Thread thread = null;
        private Boolean isRunning = false;//is thread(of indexing) running
        private int fileIndexedCount = 0;
        public Boolean IsRunning
        {
            get { return this.isRunning; }
        }
        public int FileIndexedCount
        {
            get { return this.fileIndexedCount; }
        }

        List<FolderInfo> folderInfos; //the folder list of need to be indexed

        public MyIndexer()
        { 
            
        }

        /// <summary>
        /// Start Indexing for the setted folders
        /// </summary>

        public void StartIndex()
        {
            // Only one indexing thread is ever created per instance; because the field is never
            // cleared, calling this again after a run finishes does nothing.
            if (this.thread != null)
            {
                //thread already exist 
                return;
            }
            else
            {
                this.thread = new Thread(this.StartIndex_Run);
                this.thread.Start();
            }
        }





        /// <summary>
        /// stop is index ,if Indexing is in process
        /// </summary>

        public void StopIndex()
        { 
           if(this.thread!=null&&this.thread.IsAlive)
           {
               try
               {
                   // Abort is used because the worker may be stuck inside writer.AddDocument() and
                   // has no flag it checks; StartIndex_Run then rolls the writer back.
                   this.thread.Abort();//thread blocked in a call to writer.AddDocument()
               }
               catch
               { 
               
               }
           }
        }
        private void InitializeSettings(Boolean reBuildIndex)
        {
            
            // A fresh list on each run keeps folders from a previous run from being indexed twice;
            // the reBuildIndex argument is not read.
            this.folderInfos = new List<FolderInfo>();
            FolderSettings.ReStoreFolderInfos(ref this.folderInfos);
        }

        private void StartIndex_Run()
        {
            this.InitializeSettings(true);
            try
            {
                this.isRunning = true;
                // Text past this many terms in a field is not indexed, so long documents are only
                // searchable in their first part.
                Analyzer analyzer = new LimitTokenCountAnalyzer(new StandardAnalyzer(LuceneVersion.LUCENE_48), PublicConst.DEFAULT_MAX_FIELD_LENGTH);
                // OpenMode.CREATE creates a new index, so every run discards the previous
                // one and re-indexes all folders.
                this.writer = new IndexWriter(FSDirectory.Open(PublicConst.INDEX_DIR), new IndexWriterConfig(LuceneVersion.LUCENE_48, analyzer) { OpenMode = OpenMode.CREATE });
                foreach (FolderInfo folderInfo in this.folderInfos)
                {
                    this.GetFiles(folderInfo.folder, folderInfo.types);
                }
                //ForceMerge(1) is used to merge segments (speed up searches) and to remove deleted/unused segments.
                this.writer.ForceMerge(1);
                this.writer.Dispose();
                // IndexingInfoShow is raised without a null check, so a handler must be attached
                // before StartIndex or this throws.
                this.IndexingInfoShow(this, new ProcessEventArgs("Indexing Complete,"+this.fileIndexedCount+" files indexed."));
                this.isRunning = false;
            }
            catch (IOException e)
            {//Log Info here
                // Only IOException and a stop's abort are caught; any other exception ends the
                // thread without a message and leaves isRunning true. Rolling back keeps the
                // previous index and frees its lock for the next run.
                if (this.writer != null)
                    this.writer.Rollback();
                this.isRunning = false;
                this.IndexingInfoShow(this, new ProcessEventArgs(" caught a " + e.GetType() + "\n with message: " + e.Message));
            }
            catch (ThreadAbortException)
            {
                // Rolling back closes the writer, so an aborted run does not leave the index locked.
                if (this.writer != null)
                    this.writer.Rollback();
                this.isRunning = false;
            }

        }


        /// <summary>
        /// Depth-first walk: subfolders are indexed before the files of the folder itself. An
        /// unreadable folder is skipped along with everything below it.
        /// </summary>
        public void GetFiles(string path, List<string> types)
        {
            DirectoryInfo parDir = new DirectoryInfo(path);

            DirectoryInfo[] subDirs;
            try
            {
                subDirs = parDir.GetDirectories();
            }
            catch //No access 
            {
                return;
            }


            foreach (DirectoryInfo subDir in subDirs)
            {
                GetFiles(subDir.FullName, types);  //递归
            }
            // GetFiles here is outside the try, so a folder whose subfolders can be listed but
            // whose files cannot throws out of the whole run.
            FileInfo[] files = parDir.GetFiles();  //获取文件列表
            foreach (FileInfo file in files)
            {
                string extension = file.Extension;
                if (string.IsNullOrEmpty(extension))
                {
                    continue;
                }
                // Types are stored lower-case with the leading dot, e.g. ".pdf", so "Report.PDF"
                // matches.
                if (types.Contains(extension.ToLower()))
                {
                    this.IndexingFile(file.FullName);

                    // Counted even when IndexDoc fails or the parser returns null, so this is
                    // files attempted rather than files added.
                    this.fileIndexedCount++; 
                }
            }
        }

        private void IndexingFile(string filePath)
        {
            this.IndexingInfoShow(this, new ProcessEventArgs("Indexing " + filePath));
            this.IndexDoc(new FileInfo(filePath));
        }
       
        /// <summary>
        /// ////这里对不同文件进行不同处理
        /// </summary>
        private void IndexDoc(FileInfo file)
        {
            // A failure on one file is written to debug output only, so a bad file never stops the
            // run.
            try
            {
                Lucene.Net.Documents.Document doc = DocumentClassify.ParseDocument(file);
                if (doc != null)
                {
                    this.writer.AddDocument(doc);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Indexing Error:" + file.FullName +"\t"+ ex.Message);
            }
        }



        #region  indexing event define and call for debug
        public delegate void ProcessEventHandler(object sender, ProcessEventArgs e);

        public event ProcessEventHandler IndexingInfoShow;



        public class ProcessEventArgs : EventArgs
        {
            private readonly string m_processInfo;
            internal ProcessEventArgs(string processInfo)
            {
                m_processInfo = processInfo;
            }

            public string ProcessInfo
            {
                get { return m_processInfo; }
            }
        }
        #endregion
    }
}
