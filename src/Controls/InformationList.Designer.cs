namespace Backup.Controls
{
    partial class InformationList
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.listBoxFiles = new System.Windows.Forms.ListBox();
            this.toolStripFiles = new System.Windows.Forms.ToolStrip();
            this.addFilesToolButton = new System.Windows.Forms.ToolStripButton();
            this.addFolderToolButton = new System.Windows.Forms.ToolStripButton();
            this.removeFileToolButton = new System.Windows.Forms.ToolStripButton();
            this.labelFiles = new System.Windows.Forms.Label();
            this.listBoxBackup = new System.Windows.Forms.ListBox();
            this.toolStripBackup = new System.Windows.Forms.ToolStrip();
            this.addLocationToolButton = new System.Windows.Forms.ToolStripButton();
            this.removeLocationToolButton = new System.Windows.Forms.ToolStripButton();
            this.labelBackup = new System.Windows.Forms.Label();
            this.openFileDialogMain = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialogMain = new System.Windows.Forms.FolderBrowserDialog();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.toolStripFiles.SuspendLayout();
            this.toolStripBackup.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMain.Name = "splitContainerMain";
            this.splitContainerMain.Panel1.Controls.Add(this.listBoxFiles);
            this.splitContainerMain.Panel1.Controls.Add(this.toolStripFiles);
            this.splitContainerMain.Panel1.Controls.Add(this.labelFiles);
            this.splitContainerMain.Panel2.Controls.Add(this.listBoxBackup);
            this.splitContainerMain.Panel2.Controls.Add(this.toolStripBackup);
            this.splitContainerMain.Panel2.Controls.Add(this.labelBackup);
            this.splitContainerMain.Size = new System.Drawing.Size(440, 300);
            this.splitContainerMain.SplitterDistance = 220;
            this.splitContainerMain.TabIndex = 0;
            // 
            // listBoxFiles
            // 
            this.listBoxFiles.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBoxFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxFiles.HorizontalScrollbar = true;
            this.listBoxFiles.IntegralHeight = false;
            this.listBoxFiles.Name = "listBoxFiles";
            this.listBoxFiles.TabIndex = 2;
            // 
            // toolStripFiles
            // 
            this.toolStripFiles.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripFiles.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStripFiles.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addFilesToolButton,
            this.addFolderToolButton,
            this.removeFileToolButton});
            this.toolStripFiles.Name = "toolStripFiles";
            this.toolStripFiles.TabIndex = 1;
            // 
            // addFilesToolButton
            // 
            this.addFilesToolButton.Image = global::Backup.Properties.Resources.Document;
            this.addFilesToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addFilesToolButton.Name = "addFilesToolButton";
            this.addFilesToolButton.Text = "Files";
            this.addFilesToolButton.ToolTipText = "Add files to back up";
            this.addFilesToolButton.Click += new System.EventHandler(this.AddFilesToolButton_Click);
            // 
            // addFolderToolButton
            // 
            this.addFolderToolButton.Image = global::Backup.Properties.Resources.VSFolder_open;
            this.addFolderToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addFolderToolButton.Name = "addFolderToolButton";
            this.addFolderToolButton.Text = "Folder";
            this.addFolderToolButton.ToolTipText = "Add a folder to back up";
            this.addFolderToolButton.Click += new System.EventHandler(this.AddFolderToolButton_Click);
            // 
            // removeFileToolButton
            // 
            this.removeFileToolButton.Image = global::Backup.Properties.Resources.Delete;
            this.removeFileToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.removeFileToolButton.Name = "removeFileToolButton";
            this.removeFileToolButton.Text = "Remove";
            this.removeFileToolButton.ToolTipText = "Remove the selected file or folder";
            this.removeFileToolButton.Click += new System.EventHandler(this.RemoveFileToolButton_Click);
            // 
            // labelFiles
            // 
            this.labelFiles.BackColor = System.Drawing.Color.SlateGray;
            this.labelFiles.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelFiles.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Italic);
            this.labelFiles.ForeColor = System.Drawing.Color.White;
            this.labelFiles.Name = "labelFiles";
            this.labelFiles.Size = new System.Drawing.Size(220, 24);
            this.labelFiles.TabIndex = 0;
            this.labelFiles.Text = "Files and Folders to Back Up";
            this.labelFiles.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // listBoxBackup
            // 
            this.listBoxBackup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBoxBackup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxBackup.HorizontalScrollbar = true;
            this.listBoxBackup.IntegralHeight = false;
            this.listBoxBackup.Name = "listBoxBackup";
            this.listBoxBackup.TabIndex = 2;
            // 
            // toolStripBackup
            // 
            this.toolStripBackup.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripBackup.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStripBackup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addLocationToolButton,
            this.removeLocationToolButton});
            this.toolStripBackup.Name = "toolStripBackup";
            this.toolStripBackup.TabIndex = 1;
            // 
            // addLocationToolButton
            // 
            this.addLocationToolButton.Image = global::Backup.Properties.Resources.newFolder;
            this.addLocationToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addLocationToolButton.Name = "addLocationToolButton";
            this.addLocationToolButton.Text = "Location";
            this.addLocationToolButton.ToolTipText = "Add a backup location";
            this.addLocationToolButton.Click += new System.EventHandler(this.AddLocationToolButton_Click);
            // 
            // removeLocationToolButton
            // 
            this.removeLocationToolButton.Image = global::Backup.Properties.Resources.Delete;
            this.removeLocationToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.removeLocationToolButton.Name = "removeLocationToolButton";
            this.removeLocationToolButton.Text = "Remove";
            this.removeLocationToolButton.ToolTipText = "Remove the selected backup location";
            this.removeLocationToolButton.Click += new System.EventHandler(this.RemoveLocationToolButton_Click);
            // 
            // labelBackup
            // 
            this.labelBackup.BackColor = System.Drawing.Color.SlateGray;
            this.labelBackup.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelBackup.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Italic);
            this.labelBackup.ForeColor = System.Drawing.Color.White;
            this.labelBackup.Name = "labelBackup";
            this.labelBackup.Size = new System.Drawing.Size(216, 24);
            this.labelBackup.TabIndex = 0;
            this.labelBackup.Text = "Backup Locations";
            this.labelBackup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // openFileDialogMain
            // 
            this.openFileDialogMain.Multiselect = true;
            // 
            // InformationList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.splitContainerMain);
            this.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Name = "InformationList";
            this.Size = new System.Drawing.Size(440, 300);
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel1.PerformLayout();
            this.splitContainerMain.Panel2.ResumeLayout(false);
            this.splitContainerMain.Panel2.PerformLayout();
            this.splitContainerMain.ResumeLayout(false);
            this.toolStripFiles.ResumeLayout(false);
            this.toolStripFiles.PerformLayout();
            this.toolStripBackup.ResumeLayout(false);
            this.toolStripBackup.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.ListBox listBoxFiles;
        private System.Windows.Forms.ToolStrip toolStripFiles;
        private System.Windows.Forms.ToolStripButton addFilesToolButton;
        private System.Windows.Forms.ToolStripButton addFolderToolButton;
        private System.Windows.Forms.ToolStripButton removeFileToolButton;
        private System.Windows.Forms.Label labelFiles;
        private System.Windows.Forms.ListBox listBoxBackup;
        private System.Windows.Forms.ToolStrip toolStripBackup;
        private System.Windows.Forms.ToolStripButton addLocationToolButton;
        private System.Windows.Forms.ToolStripButton removeLocationToolButton;
        private System.Windows.Forms.Label labelBackup;
        private System.Windows.Forms.OpenFileDialog openFileDialogMain;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogMain;
    }
}
