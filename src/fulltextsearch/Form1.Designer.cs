namespace fulltextsearch
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelFolder = new System.Windows.Forms.Label();
            this.textBoxFolder = new System.Windows.Forms.TextBox();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.labelTypes = new System.Windows.Forms.Label();
            this.textBoxTypes = new System.Windows.Forms.TextBox();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.listViewFolders = new System.Windows.Forms.ListView();
            this.columnFolder = new System.Windows.Forms.ColumnHeader();
            this.columnTypes = new System.Windows.Forms.ColumnHeader();
            this.buttonStartIndex = new System.Windows.Forms.Button();
            this.buttonStopIndex = new System.Windows.Forms.Button();
            this.labelIndexInfo = new System.Windows.Forms.Label();
            this.textBoxQuery = new System.Windows.Forms.TextBox();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelFolder
            // 
            this.labelFolder.Location = new System.Drawing.Point(12, 15);
            this.labelFolder.Name = "labelFolder";
            this.labelFolder.Size = new System.Drawing.Size(50, 20);
            this.labelFolder.Text = "Folder:";
            // 
            // textBoxFolder
            // 
            this.textBoxFolder.Location = new System.Drawing.Point(70, 12);
            this.textBoxFolder.Name = "textBoxFolder";
            this.textBoxFolder.Size = new System.Drawing.Size(400, 20);
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Location = new System.Drawing.Point(480, 10);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(90, 24);
            this.buttonBrowse.Text = "Browse...";
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // labelTypes
            // 
            this.labelTypes.Location = new System.Drawing.Point(12, 45);
            this.labelTypes.Name = "labelTypes";
            this.labelTypes.Size = new System.Drawing.Size(50, 20);
            this.labelTypes.Text = "Types:";
            // 
            // textBoxTypes
            // 
            this.textBoxTypes.Location = new System.Drawing.Point(70, 42);
            this.textBoxTypes.Name = "textBoxTypes";
            this.textBoxTypes.Size = new System.Drawing.Size(400, 20);
            this.textBoxTypes.Text = ".txt;.htm;.html;.mht;.doc;.xls;.ppt;.pdf";
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(480, 40);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(90, 24);
            this.buttonAdd.Text = "Add";
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonRemove
            // 
            this.buttonRemove.Location = new System.Drawing.Point(480, 70);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(90, 24);
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // listViewFolders
            // 
            this.listViewFolders.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnFolder,
            this.columnTypes});
            this.listViewFolders.FullRowSelect = true;
            this.listViewFolders.HideSelection = false;
            this.listViewFolders.Location = new System.Drawing.Point(12, 100);
            this.listViewFolders.Name = "listViewFolders";
            this.listViewFolders.Size = new System.Drawing.Size(558, 200);
            this.listViewFolders.View = System.Windows.Forms.View.Details;
            // 
            // columnFolder
            // 
            this.columnFolder.Text = "Folder";
            this.columnFolder.Width = 300;
            // 
            // columnTypes
            // 
            this.columnTypes.Text = "Types";
            this.columnTypes.Width = 250;
            // 
            // buttonStartIndex
            // 
            this.buttonStartIndex.Location = new System.Drawing.Point(12, 310);
            this.buttonStartIndex.Name = "buttonStartIndex";
            this.buttonStartIndex.Size = new System.Drawing.Size(90, 24);
            this.buttonStartIndex.Text = "Start Index";
            this.buttonStartIndex.Click += new System.EventHandler(this.buttonStartIndex_Click);
            // 
            // buttonStopIndex
            // 
            this.buttonStopIndex.Location = new System.Drawing.Point(110, 310);
            this.buttonStopIndex.Name = "buttonStopIndex";
            this.buttonStopIndex.Size = new System.Drawing.Size(90, 24);
            this.buttonStopIndex.Text = "Stop Index";
            this.buttonStopIndex.Click += new System.EventHandler(this.buttonStopIndex_Click);
            // 
            // labelIndexInfo
            // 
            this.labelIndexInfo.AutoEllipsis = true;
            this.labelIndexInfo.Location = new System.Drawing.Point(210, 315);
            this.labelIndexInfo.Name = "labelIndexInfo";
            this.labelIndexInfo.Size = new System.Drawing.Size(360, 20);
            // 
            // textBoxQuery
            // 
            this.textBoxQuery.Location = new System.Drawing.Point(12, 347);
            this.textBoxQuery.Name = "textBoxQuery";
            this.textBoxQuery.Size = new System.Drawing.Size(458, 20);
            // 
            // buttonSearch
            // 
            this.buttonSearch.Location = new System.Drawing.Point(480, 345);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(90, 24);
            this.buttonSearch.Text = "Search";
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // Form1
            // 
            this.AcceptButton = this.buttonSearch;
            this.ClientSize = new System.Drawing.Size(584, 382);
            this.Controls.Add(this.labelFolder);
            this.Controls.Add(this.textBoxFolder);
            this.Controls.Add(this.buttonBrowse);
            this.Controls.Add(this.labelTypes);
            this.Controls.Add(this.textBoxTypes);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.listViewFolders);
            this.Controls.Add(this.buttonStartIndex);
            this.Controls.Add(this.buttonStopIndex);
            this.Controls.Add(this.labelIndexInfo);
            this.Controls.Add(this.textBoxQuery);
            this.Controls.Add(this.buttonSearch);
            this.Name = "Form1";
            this.Text = "Full Text Search";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelFolder;
        private System.Windows.Forms.TextBox textBoxFolder;
        private System.Windows.Forms.Button buttonBrowse;
        private System.Windows.Forms.Label labelTypes;
        private System.Windows.Forms.TextBox textBoxTypes;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.ListView listViewFolders;
        private System.Windows.Forms.ColumnHeader columnFolder;
        private System.Windows.Forms.ColumnHeader columnTypes;
        private System.Windows.Forms.Button buttonStartIndex;
        private System.Windows.Forms.Button buttonStopIndex;
        private System.Windows.Forms.Label labelIndexInfo;
        private System.Windows.Forms.TextBox textBoxQuery;
        private System.Windows.Forms.Button buttonSearch;
    }
}
