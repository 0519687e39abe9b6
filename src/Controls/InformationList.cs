using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Backup.Properties;

namespace Backup.Controls
{
    /// <summary>
    /// The two lists of a schedule: the files and folders to back up (ItemType.Scheduled) and the
    /// backup locations (ItemType.Backup), each with its own add and remove buttons.
    /// </summary>
    internal partial class InformationList : System.Windows.Forms.UserControl
    {
        #region Members

        private List<string> _fileCollection = new List<string>();
        private List<string> _backupCollection = new List<string>();

        #endregion

        #region Ctor

        public InformationList()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised when the user adds or removes a file or folder to back up.
        /// </summary>
        [Category("Information List")]
        public event EventHandler ScheduledCollectionChanged;

        /// <summary>
        /// Raised when the user adds or removes a backup location.
        /// </summary>
        [Category("Information List")]
        public event EventHandler BackupCollectionChanged;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the files and folders to back up. This is the control's own list.
        /// </summary>
        [Browsable(false)]
        public List<string> FileCollection
        {
            get { return this._fileCollection; }
        }

        /// <summary>
        /// Gets the backup locations. This is the control's own list.
        /// </summary>
        [Browsable(false)]
        public List<string> BackupCollection
        {
            get { return this._backupCollection; }
        }

        /// <summary>
        /// Gets or sets whether the two lists stand one above the other (true) or side by side.
        /// </summary>
        [Category("Information List")]
        [DefaultValue(false)]
        public bool Vertical
        {
            get { return this.splitContainerMain.Orientation == Orientation.Horizontal; }
            set
            {
                this.splitContainerMain.Orientation = value ? Orientation.Horizontal : Orientation.Vertical;
                this.splitContainerMain.SplitterDistance = (value ? this.splitContainerMain.Height : this.splitContainerMain.Width) / 2;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds each path not yet in the list of that type and shows the whole list. Raises no
        /// event.
        /// </summary>
        protected internal void AddItems(string[] paths, ItemType type)
        {
            List<string> collection = type == ItemType.Backup ? this._backupCollection : this._fileCollection;
            foreach (string path in paths)
            {
                if (!collection.Contains(path))
                {
                    collection.Add(path);
                }
            }

            ListBox box = type == ItemType.Backup ? this.listBoxBackup : this.listBoxFiles;
            box.Items.Clear();
            box.Items.AddRange(collection.ToArray());
        }

        /// <summary>
        /// Makes the control vertical and gives it that size.
        /// </summary>
        protected internal void ConvertToVertical(Size size)
        {
            this.Size = size;
            this.Vertical = true;
        }

        private void AddFilesToolButton_Click(object sender, EventArgs e)
        {
            this.openFileDialogMain.Title = Resources.FileDialogTitle;
            if (this.openFileDialogMain.ShowDialog(this) == DialogResult.OK)
            {
                this.AddItems(this.openFileDialogMain.FileNames, ItemType.Scheduled);
                this.OnCollectionChanged(this.ScheduledCollectionChanged);
            }
        }

        private void AddFolderToolButton_Click(object sender, EventArgs e)
        {
            this.AddFolder(Resources.FolderDialogDescription, ItemType.Scheduled, this.ScheduledCollectionChanged);
        }

        private void AddLocationToolButton_Click(object sender, EventArgs e)
        {
            this.AddFolder(Resources.FolderDialogBackupDescription, ItemType.Backup, this.BackupCollectionChanged);
        }

        private void AddFolder(string description, ItemType type, EventHandler changed)
        {
            this.folderBrowserDialogMain.Description = description;
            if (this.folderBrowserDialogMain.ShowDialog(this) == DialogResult.OK)
            {
                this.AddItems(new[] { this.folderBrowserDialogMain.SelectedPath }, type);
                this.OnCollectionChanged(changed);
            }
        }

        private void RemoveFileToolButton_Click(object sender, EventArgs e)
        {
            this.RemoveSelected(this.listBoxFiles, this._fileCollection, this.ScheduledCollectionChanged);
        }

        private void RemoveLocationToolButton_Click(object sender, EventArgs e)
        {
            this.RemoveSelected(this.listBoxBackup, this._backupCollection, this.BackupCollectionChanged);
        }

        /// <summary>
        /// Removes the selected entry once the user says yes.
        /// </summary>
        private void RemoveSelected(ListBox box, List<string> collection, EventHandler changed)
        {
            if (box.SelectedItem == null)
            {
                return;
            }

            DialogResult result = MessageBox.Show(Resources.RemoveDialogPrompt, Application.ProductName,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.Yes)
            {
                collection.Remove((string)box.SelectedItem);
                box.Items.Remove(box.SelectedItem);
                this.OnCollectionChanged(changed);
            }
        }

        private void OnCollectionChanged(EventHandler changed)
        {
            if (changed != null)
            {
                changed(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
