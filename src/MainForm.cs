/*
 * Runs the main window of a backup scheduler. The user edits a schedule in the left panel and the
 * file lists, applies it to disk through BackHandler, runs a backup on demand, and reads one
 * status row per message in the list view. The constructors build the controls, restore saved
 * column widths and load the schedule into the controls through RefreshScheduleSettings. The args
 * constructor can then act on command-line switches, and some of them end the process. _scheduler
 * is shared by most methods and is loaded lazily wherever it is still null. Child-control events
 * set _isDirty, which the apply and close paths read before saving, and closing or exiting asks
 * the Windows service to start before the process ends.
 */
namespace Backup {
    using System;                                       // EventHandler, EventArgs, Environment
    using System.ComponentModel;                        // Container, Win32Exception
    using System.Drawing;                               // Color, StringFormat
    using System.IO;                                    // Path, File
    using System.Media;                                 // SystemSounds
    using System.ServiceProcess;                        // ServiceController
    using System.Security.Principal;                    // WindowsPrincipal
    using System.Threading;                             // Thread
    using System.Windows.Forms;                         // Form, Panel, ListView

    using Backup.Controls;                              // ScheduleButtonList, InformationList
    using Backup.State;                                 // Schedule, BackHandler
    using Backup.Properties;                            // Resources, Settings

    /// <content>
    /// MainForm of the application.
    /// </content>
    internal sealed class MainForm : Form {
        /// <summary>
        /// Owns imageListMain, notifyIconMain and contextMenuNotify, because they were created with
        /// this container, so disposing it disposes them too.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Controls the Windows service named in InitializeComponent. Load and CheckServiceState
        /// point it at the local machine before reading its status.
        /// </summary>
        private System.ServiceProcess.ServiceController serviceControlMain;
        private System.Windows.Forms.MenuStrip menuStripMain;
        private System.Windows.Forms.StatusStrip statusStripMain;
        private System.Windows.Forms.ToolStripStatusLabel statusLabelMain;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem applyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.LinkLabel linkBackupNow;
        /// <summary>
        /// Supplies the Day, CalendarType, StartDate and OverwriteExistingFiles values that
        /// ApplySettings copies into the schedule. Its SettingsChanged event only marks the form
        /// dirty.
        /// </summary>
        private Backup.Controls.BackupTimeSettings backupTimeSettings;
        private System.Windows.Forms.Label labelLeftHeader;
        private System.Windows.Forms.ToolStripMenuItem messagesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshMessageMenuItem;
        private System.Windows.Forms.Panel panelLeftBottom;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem backupNowMenuItem;
        /// <summary>
        /// Holds two path collections. ApplySettings copies FileCollection into
        /// HardCopyPathCollection and BackupCollection into SoftCopyPath. Either collection
        /// changing triggers ApplySettings(false).
        /// </summary>
        private Backup.Controls.InformationList informationFileList;
        private System.Windows.Forms.Panel panelLeftLinks;
        private System.Windows.Forms.Label labelCurrentSchedule;
        private System.Windows.Forms.LinkLabel linkApplySettings;
        private System.Windows.Forms.LinkLabel linkRefreshMessages;
        /// <summary>
        /// Reloaded through LoadStatusItems after loading, refreshing and applying. New Task adds
        /// to it through AddNewSchedule.
        /// </summary>
        private Backup.Controls.ScheduleButtonList scheduledTaskList;
        private System.Windows.Forms.ToolStripMenuItem newTaskMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.Splitter splitterVerticalRight;
        /// <summary>
        /// Shows the status rows built by UpdateMessages. Each row is named after its first column,
        /// so a new row with the same name replaces the old one.
        /// </summary>
        private System.Windows.Forms.ListView listViewMain;
        private System.Windows.Forms.Splitter splitterVerticalLeft;
        private System.Windows.Forms.Panel panelMessages;
        private System.Windows.Forms.Label labelMessages;
        private System.Windows.Forms.Splitter splitterHorizontal;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.ColumnHeader columnStartTime;
        private System.Windows.Forms.ColumnHeader columnRepeat;
        private System.Windows.Forms.ColumnHeader columnDay;
        private System.Windows.Forms.ColumnHeader columnStatus;
        private System.Windows.Forms.ImageList imageListMain;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem viewApplicationMessagesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem howToToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.ToolStripButton newToolButton;
        private System.Windows.Forms.ToolStripButton messagesToolButton;
        private System.Windows.Forms.ToolStripButton refreshToolButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripButton saveToolButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton helpToolStripButton;
        /// <summary>
        /// Tray icon shown as soon as InitializeComponent runs. Each path that ends the process
        /// disposes it first so that the icon is taken out of the notification area.
        /// </summary>
        private System.Windows.Forms.NotifyIcon notifyIconMain;
        private System.Windows.Forms.ContextMenuStrip contextMenuNotify;
        private System.Windows.Forms.ToolStripMenuItem exitContextMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem backupContextMenu;
        private System.Windows.Forms.ToolStripMenuItem messagesContextMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem refreshContextMenu;
        private System.Windows.Forms.ToolStripMenuItem newTaskContextMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;

        /// <summary>
        /// The schedule being edited. It is null until first loaded, and RefreshScheduleSettings
        /// replaces a null result from BackHandler.LoadSchedule with a new first-run Schedule.
        /// </summary>
        private Schedule _scheduler = null;
        /// <summary>
        /// Set by edits in the child controls and by collection changes. It is cleared by a full
        /// apply, by the answers in the apply confirmation and by the close prompt's Yes and
        /// Cancel.
        /// </summary>
        private bool _isDirty = false;
        /// <summary>
        /// Last start or stop this form requested. Its default value is 0, which is neither Stopped
        /// nor Running, so the first request is never skipped.
        /// </summary>
        private ServiceControllerStatus _currentServiceCall;
        /// <summary>
        /// Exposed through HasLoaded. Load resets it to false; CheckServiceState sets it to true on
        /// every outcome, and so do the args constructor's exit paths.
        /// </summary>
        private bool _hasLoaded = false;
        /// <summary>
        /// Format provider for the "{0:V}", "{0:S}" and "{0:E}" codes used with the schedule and
        /// exceptions. The V output is split on ';' into list view columns.
        /// </summary>
        private ScheduleFormatter _scheduleFormatter = null;

        /// <summary>
        /// Called when comoponents need to be cleaned up. Default keep.
        /// </summary>
        /// <param name="disposing">Release items or not.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            // This runs even when disposing is false, so the tray icon is always released. The
            // null check skips the icon when the closing path has already disposed and cleared the
            // field.
            if (this.notifyIconMain != null) {
                this.notifyIconMain.Dispose();
                this.notifyIconMain = null;
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.serviceControlMain = new System.ServiceProcess.ServiceController();
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newTaskMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.messagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshMessageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.viewApplicationMessagesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.applyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.backupNowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.howToToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStripMain = new System.Windows.Forms.StatusStrip();
            this.statusLabelMain = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitterHorizontal = new System.Windows.Forms.Splitter();
            this.panelMessages = new System.Windows.Forms.Panel();
            this.listViewMain = new System.Windows.Forms.ListView();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnStartTime = new System.Windows.Forms.ColumnHeader();
            this.columnRepeat = new System.Windows.Forms.ColumnHeader();
            this.columnDay = new System.Windows.Forms.ColumnHeader();
            this.columnStatus = new System.Windows.Forms.ColumnHeader();
            this.imageListMain = new System.Windows.Forms.ImageList(this.components);
            this.labelMessages = new System.Windows.Forms.Label();
            this.splitterVerticalRight = new System.Windows.Forms.Splitter();
            this.splitterVerticalLeft = new System.Windows.Forms.Splitter();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.backupTimeSettings = new Backup.Controls.BackupTimeSettings();
            this.panelLeftBottom = new System.Windows.Forms.Panel();
            this.panelLeftLinks = new System.Windows.Forms.Panel();
            this.linkRefreshMessages = new System.Windows.Forms.LinkLabel();
            this.linkBackupNow = new System.Windows.Forms.LinkLabel();
            this.linkApplySettings = new System.Windows.Forms.LinkLabel();
            this.labelCurrentSchedule = new System.Windows.Forms.Label();
            this.labelLeftHeader = new System.Windows.Forms.Label();
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.newToolButton = new System.Windows.Forms.ToolStripButton();
            this.messagesToolButton = new System.Windows.Forms.ToolStripButton();
            this.refreshToolButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.saveToolButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.helpToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.notifyIconMain = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuNotify = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.newTaskContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.messagesContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.backupContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.refreshContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.exitContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.scheduledTaskList = new Backup.Controls.ScheduleButtonList();
            this.informationFileList = new Backup.Controls.InformationList();
            this.menuStripMain.SuspendLayout();
            this.statusStripMain.SuspendLayout();
            this.panelMessages.SuspendLayout();
            this.panelLeft.SuspendLayout();
            this.panelLeftBottom.SuspendLayout();
            this.panelLeftLinks.SuspendLayout();
            this.toolStripMain.SuspendLayout();
            this.contextMenuNotify.SuspendLayout();
            this.SuspendLayout();
            // 
            // serviceControlMain
            // 
            this.serviceControlMain.ServiceName = "FenbeDorService";
            // 
            // menuStripMain
            // 
            this.menuStripMain.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.messagesToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStripMain.Location = new System.Drawing.Point(0, 0);
            this.menuStripMain.Name = "menuStripMain";
            this.menuStripMain.Size = new System.Drawing.Size(884, 24);
            this.menuStripMain.TabIndex = 0;
            this.menuStripMain.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newTaskMenuItem,
            this.toolStripMenuItem3,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // newTaskMenuItem
            // 
            this.newTaskMenuItem.Image = global::Backup.Properties.Resources.Task;
            this.newTaskMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newTaskMenuItem.Name = "newTaskMenuItem";
            this.newTaskMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.newTaskMenuItem.Size = new System.Drawing.Size(177, 22);
            this.newTaskMenuItem.Text = "New Task...";
            this.newTaskMenuItem.Click += new System.EventHandler(this.NewTaskMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(174, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolStripMenuItem_Click);
            // 
            // messagesToolStripMenuItem
            // 
            this.messagesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshMessageMenuItem,
            this.toolStripMenuItem4,
            this.viewApplicationMessagesMenuItem});
            this.messagesToolStripMenuItem.Name = "messagesToolStripMenuItem";
            this.messagesToolStripMenuItem.Size = new System.Drawing.Size(70, 20);
            this.messagesToolStripMenuItem.Text = "&Messages";
            // 
            // refreshMessageMenuItem
            // 
            this.refreshMessageMenuItem.Image = global::Backup.Properties.Resources.RefreshDocView;
            this.refreshMessageMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.refreshMessageMenuItem.Name = "refreshMessageMenuItem";
            this.refreshMessageMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.R)));
            this.refreshMessageMenuItem.Size = new System.Drawing.Size(243, 22);
            this.refreshMessageMenuItem.Text = "&Refresh All";
            this.refreshMessageMenuItem.Click += new System.EventHandler(this.RefreshMessageMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(240, 6);
            // 
            // viewApplicationMessagesMenuItem
            // 
            this.viewApplicationMessagesMenuItem.Image = global::Backup.Properties.Resources.book_open;
            this.viewApplicationMessagesMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.viewApplicationMessagesMenuItem.Name = "viewApplicationMessagesMenuItem";
            this.viewApplicationMessagesMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
            this.viewApplicationMessagesMenuItem.Size = new System.Drawing.Size(243, 22);
            this.viewApplicationMessagesMenuItem.Text = "Application Messages...";
            this.viewApplicationMessagesMenuItem.Click += new System.EventHandler(this.CreateImageMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.applyToolStripMenuItem,
            this.toolStripMenuItem2,
            this.backupNowMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // applyToolStripMenuItem
            // 
            this.applyToolStripMenuItem.Image = global::Backup.Properties.Resources.Task;
            this.applyToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.applyToolStripMenuItem.Name = "applyToolStripMenuItem";
            this.applyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.applyToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.applyToolStripMenuItem.Text = "&Apply Settings";
            this.applyToolStripMenuItem.Click += new System.EventHandler(this.ApplyToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(189, 6);
            // 
            // backupNowMenuItem
            // 
            this.backupNowMenuItem.Image = global::Backup.Properties.Resources.Save;
            this.backupNowMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.backupNowMenuItem.Name = "backupNowMenuItem";
            this.backupNowMenuItem.Size = new System.Drawing.Size(192, 22);
            this.backupNowMenuItem.Text = "&Backup Now";
            this.backupNowMenuItem.Click += new System.EventHandler(this.BackupNowMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.howToToolStripMenuItem,
            this.toolStripMenuItem1,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // howToToolStripMenuItem
            // 
            this.howToToolStripMenuItem.Image = global::Backup.Properties.Resources.Help;
            this.howToToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.howToToolStripMenuItem.Name = "howToToolStripMenuItem";
            this.howToToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.howToToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.howToToolStripMenuItem.Text = "How To...";
            this.howToToolStripMenuItem.Click += new System.EventHandler(this.HowToToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(149, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.AboutToolStripMenuItem_Click);
            // 
            // statusStripMain
            // 
            this.statusStripMain.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.statusStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabelMain});
            this.statusStripMain.Location = new System.Drawing.Point(0, 642);
            this.statusStripMain.Name = "statusStripMain";
            this.statusStripMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStripMain.Size = new System.Drawing.Size(884, 22);
            this.statusStripMain.TabIndex = 5;
            // 
            // statusLabelMain
            // 
            this.statusLabelMain.BackColor = System.Drawing.Color.Transparent;
            this.statusLabelMain.Name = "statusLabelMain";
            this.statusLabelMain.Size = new System.Drawing.Size(39, 17);
            this.statusLabelMain.Text = "Ready";
            // 
            // splitterHorizontal
            // 
            this.splitterHorizontal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitterHorizontal.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::Backup.Properties.Settings.Default, "SplitHorizontalLocation", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.splitterHorizontal.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitterHorizontal.Location = global::Backup.Properties.Settings.Default.SplitHorizontalLocation;
            this.splitterHorizontal.MinExtra = 200;
            this.splitterHorizontal.MinSize = 250;
            this.splitterHorizontal.Name = "splitterHorizontal";
            this.splitterHorizontal.Size = new System.Drawing.Size(376, 4);
            this.splitterHorizontal.TabIndex = 8;
            this.splitterHorizontal.TabStop = false;
            // 
            // panelMessages
            // 
            this.panelMessages.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelMessages.Controls.Add(this.listViewMain);
            this.panelMessages.Controls.Add(this.labelMessages);
            this.panelMessages.DataBindings.Add(new System.Windows.Forms.Binding("Size", global::Backup.Properties.Settings.Default, "SplitHorizontalSize", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.panelMessages.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelMessages.Location = new System.Drawing.Point(508, 392);
            this.panelMessages.Name = "panelMessages";
            this.panelMessages.Padding = new System.Windows.Forms.Padding(6);
            this.panelMessages.Size = global::Backup.Properties.Settings.Default.SplitHorizontalSize;
            this.panelMessages.TabIndex = 3;
            // 
            // listViewMain
            // 
            this.listViewMain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.listViewMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewMain.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName,
            this.columnStartTime,
            this.columnRepeat,
            this.columnDay,
            this.columnStatus});
            this.listViewMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewMain.FullRowSelect = true;
            this.listViewMain.LargeImageList = this.imageListMain;
            this.listViewMain.Location = new System.Drawing.Point(6, 34);
            this.listViewMain.MultiSelect = false;
            this.listViewMain.Name = "listViewMain";
            this.listViewMain.Size = new System.Drawing.Size(364, 210);
            this.listViewMain.SmallImageList = this.imageListMain;
            this.listViewMain.StateImageList = this.imageListMain;
            this.listViewMain.TabIndex = 1;
            this.listViewMain.UseCompatibleStateImageBehavior = false;
            this.listViewMain.View = System.Windows.Forms.View.Details;
            // 
            // columnName
            // 
            this.columnName.Text = "Task Name";
            this.columnName.Width = global::Backup.Properties.Settings.Default.ColumnNameWidth;
            // 
            // columnStartTime
            // 
            this.columnStartTime.Text = "Start";
            this.columnStartTime.Width = global::Backup.Properties.Settings.Default.ColumnDateWidth;
            // 
            // columnRepeat
            // 
            this.columnRepeat.Text = "Repeat Type";
            this.columnRepeat.Width = global::Backup.Properties.Settings.Default.ColumnRepeatWidth;
            // 
            // columnDay
            // 
            this.columnDay.Text = "Day";
            this.columnDay.Width = global::Backup.Properties.Settings.Default.ColumnDayWidth;
            // 
            // columnStatus
            // 
            this.columnStatus.Text = "Status";
            this.columnStatus.Width = global::Backup.Properties.Settings.Default.ColumnStatusWidth;
            // 
            // imageListMain
            // 
            this.imageListMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListMain.ImageStream")));
            this.imageListMain.TransparentColor = System.Drawing.Color.Magenta;
            this.imageListMain.Images.SetKeyName(0, "Task.bmp");
            this.imageListMain.Images.SetKeyName(1, "VSFolder_open.bmp");
            // 
            // labelMessages
            // 
            this.labelMessages.BackColor = System.Drawing.Color.SlateGray;
            this.labelMessages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelMessages.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelMessages.Font = new System.Drawing.Font("Tahoma", 14F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline))));
            this.labelMessages.ForeColor = System.Drawing.Color.White;
            this.labelMessages.Location = new System.Drawing.Point(6, 6);
            this.labelMessages.Name = "labelMessages";
            this.labelMessages.Size = new System.Drawing.Size(364, 28);
            this.labelMessages.TabIndex = 0;
            this.labelMessages.Text = "Status Messages";
            this.labelMessages.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelMessages.UseCompatibleTextRendering = true;
            this.labelMessages.Paint += new System.Windows.Forms.PaintEventHandler(this.LabelMessages_Paint);
            // 
            // splitterVerticalRight
            // 
            this.splitterVerticalRight.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::Backup.Properties.Settings.Default, "SplitVerticalRightLocation", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.splitterVerticalRight.Location = global::Backup.Properties.Settings.Default.SplitVerticalRightLocation;
            this.splitterVerticalRight.MinExtra = 300;
            this.splitterVerticalRight.MinSize = 220;
            this.splitterVerticalRight.Name = "splitterVerticalRight";
            this.splitterVerticalRight.Size = new System.Drawing.Size(4, 588);
            this.splitterVerticalRight.TabIndex = 6;
            this.splitterVerticalRight.TabStop = false;
            // 
            // splitterVerticalLeft
            // 
            this.splitterVerticalLeft.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::Backup.Properties.Settings.Default, "SpliVerticalLeftLocation", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.splitterVerticalLeft.Location = global::Backup.Properties.Settings.Default.SpliVerticalLeftLocation;
            this.splitterVerticalLeft.MinExtra = 220;
            this.splitterVerticalLeft.MinSize = 280;
            this.splitterVerticalLeft.Name = "splitterVerticalLeft";
            this.splitterVerticalLeft.Size = new System.Drawing.Size(4, 588);
            this.splitterVerticalLeft.TabIndex = 7;
            this.splitterVerticalLeft.TabStop = false;
            // 
            // panelLeft
            // 
            this.panelLeft.BackColor = System.Drawing.Color.White;
            this.panelLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLeft.Controls.Add(this.backupTimeSettings);
            this.panelLeft.Controls.Add(this.panelLeftBottom);
            this.panelLeft.Controls.Add(this.labelLeftHeader);
            this.panelLeft.DataBindings.Add(new System.Windows.Forms.Binding("Size", global::Backup.Properties.Settings.Default, "SplitVerticalLeftSize", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 54);
            this.panelLeft.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Padding = new System.Windows.Forms.Padding(5);
            this.panelLeft.Size = global::Backup.Properties.Settings.Default.SplitVerticalLeftSize;
            this.panelLeft.TabIndex = 1;
            // 
            // backupTimeSettings
            // 
            this.backupTimeSettings.AutoScroll = true;
            this.backupTimeSettings.BackColor = System.Drawing.Color.WhiteSmoke;
            this.backupTimeSettings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.backupTimeSettings.CalendarType = "";
            this.backupTimeSettings.Day = "";
            this.backupTimeSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backupTimeSettings.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.backupTimeSettings.Location = new System.Drawing.Point(5, 43);
            this.backupTimeSettings.Name = "backupTimeSettings";
            this.backupTimeSettings.OverwriteExistingFiles = false;
            this.backupTimeSettings.Padding = new System.Windows.Forms.Padding(5);
            this.backupTimeSettings.Size = new System.Drawing.Size(268, 419);
            this.backupTimeSettings.TabIndex = 1;
            this.backupTimeSettings.SettingsChanged += new System.EventHandler(this.BackupTimeSettings_SettingsChanged);
            // 
            // panelLeftBottom
            // 
            this.panelLeftBottom.AutoScroll = true;
            this.panelLeftBottom.BackColor = System.Drawing.Color.White;
            this.panelLeftBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLeftBottom.Controls.Add(this.panelLeftLinks);
            this.panelLeftBottom.Controls.Add(this.labelCurrentSchedule);
            this.panelLeftBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelLeftBottom.Location = new System.Drawing.Point(5, 462);
            this.panelLeftBottom.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.panelLeftBottom.Name = "panelLeftBottom";
            this.panelLeftBottom.Padding = new System.Windows.Forms.Padding(5);
            this.panelLeftBottom.Size = new System.Drawing.Size(268, 119);
            this.panelLeftBottom.TabIndex = 2;
            // 
            // panelLeftLinks
            // 
            this.panelLeftLinks.AutoScroll = true;
            this.panelLeftLinks.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelLeftLinks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLeftLinks.Controls.Add(this.linkRefreshMessages);
            this.panelLeftLinks.Controls.Add(this.linkBackupNow);
            this.panelLeftLinks.Controls.Add(this.linkApplySettings);
            this.panelLeftLinks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLeftLinks.Location = new System.Drawing.Point(5, 39);
            this.panelLeftLinks.Name = "panelLeftLinks";
            this.panelLeftLinks.Padding = new System.Windows.Forms.Padding(5);
            this.panelLeftLinks.Size = new System.Drawing.Size(256, 73);
            this.panelLeftLinks.TabIndex = 1;
            // 
            // linkRefreshMessages
            // 
            this.linkRefreshMessages.BackColor = System.Drawing.Color.WhiteSmoke;
            this.linkRefreshMessages.Dock = System.Windows.Forms.DockStyle.Top;
            this.linkRefreshMessages.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Italic);
            this.linkRefreshMessages.Location = new System.Drawing.Point(5, 47);
            this.linkRefreshMessages.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.linkRefreshMessages.Name = "linkRefreshMessages";
            this.linkRefreshMessages.Size = new System.Drawing.Size(244, 21);
            this.linkRefreshMessages.TabIndex = 2;
            this.linkRefreshMessages.TabStop = true;
            this.linkRefreshMessages.Text = "Clear && Refresh Messages";
            this.linkRefreshMessages.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkRefreshMessages.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkRefreshMessages_LinkClicked);
            // 
            // linkBackupNow
            // 
            this.linkBackupNow.BackColor = System.Drawing.Color.WhiteSmoke;
            this.linkBackupNow.Dock = System.Windows.Forms.DockStyle.Top;
            this.linkBackupNow.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Italic);
            this.linkBackupNow.Location = new System.Drawing.Point(5, 26);
            this.linkBackupNow.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.linkBackupNow.Name = "linkBackupNow";
            this.linkBackupNow.Size = new System.Drawing.Size(244, 21);
            this.linkBackupNow.TabIndex = 1;
            this.linkBackupNow.TabStop = true;
            this.linkBackupNow.Text = "Backup Now";
            this.linkBackupNow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkBackupNow.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkBackupNow_LinkClicked);
            // 
            // linkApplySettings
            // 
            this.linkApplySettings.BackColor = System.Drawing.Color.WhiteSmoke;
            this.linkApplySettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.linkApplySettings.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Italic);
            this.linkApplySettings.Location = new System.Drawing.Point(5, 5);
            this.linkApplySettings.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.linkApplySettings.Name = "linkApplySettings";
            this.linkApplySettings.Size = new System.Drawing.Size(244, 21);
            this.linkApplySettings.TabIndex = 0;
            this.linkApplySettings.TabStop = true;
            this.linkApplySettings.Text = "Apply Settings";
            this.linkApplySettings.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkApplySettings.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkApplySettings_LinkClicked);
            // 
            // labelCurrentSchedule
            // 
            this.labelCurrentSchedule.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCurrentSchedule.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelCurrentSchedule.Font = new System.Drawing.Font("Tahoma", 13F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline))));
            this.labelCurrentSchedule.ForeColor = System.Drawing.Color.MidnightBlue;
            this.labelCurrentSchedule.Location = new System.Drawing.Point(5, 5);
            this.labelCurrentSchedule.Name = "labelCurrentSchedule";
            this.labelCurrentSchedule.Size = new System.Drawing.Size(256, 34);
            this.labelCurrentSchedule.TabIndex = 0;
            this.labelCurrentSchedule.Text = "Quick Links";
            this.labelCurrentSchedule.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelCurrentSchedule.UseCompatibleTextRendering = true;
            this.labelCurrentSchedule.Paint += new System.Windows.Forms.PaintEventHandler(this.LabelLeftPanel_Paint);
            // 
            // labelLeftHeader
            // 
            this.labelLeftHeader.BackColor = System.Drawing.Color.White;
            this.labelLeftHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelLeftHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelLeftHeader.Font = new System.Drawing.Font("Tahoma", 13F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline))));
            this.labelLeftHeader.ForeColor = System.Drawing.Color.MidnightBlue;
            this.labelLeftHeader.Location = new System.Drawing.Point(5, 5);
            this.labelLeftHeader.Margin = new System.Windows.Forms.Padding(0);
            this.labelLeftHeader.Name = "labelLeftHeader";
            this.labelLeftHeader.Size = new System.Drawing.Size(268, 38);
            this.labelLeftHeader.TabIndex = 0;
            this.labelLeftHeader.Text = "Default Schedule Detail";
            this.labelLeftHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelLeftHeader.Paint += new System.Windows.Forms.PaintEventHandler(this.LabelLeftPanel_Paint);
            // 
            // toolStripMain
            // 
            this.toolStripMain.AutoSize = false;
            this.toolStripMain.BackColor = System.Drawing.Color.SlateGray;
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolButton,
            this.messagesToolButton,
            this.refreshToolButton,
            this.toolStripSeparator,
            this.saveToolButton,
            this.toolStripSeparator1,
            this.helpToolStripButton});
            this.toolStripMain.Location = new System.Drawing.Point(0, 24);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.Size = new System.Drawing.Size(884, 30);
            this.toolStripMain.TabIndex = 9;
            this.toolStripMain.Text = "toolStrip1";
            // 
            // newToolButton
            // 
            this.newToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.newToolButton.Image = global::Backup.Properties.Resources.Task;
            this.newToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newToolButton.Name = "newToolButton";
            this.newToolButton.Size = new System.Drawing.Size(23, 27);
            this.newToolButton.Text = "&New Task";
            this.newToolButton.Click += new System.EventHandler(this.NewTaskMenuItem_Click);
            // 
            // messagesToolButton
            // 
            this.messagesToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.messagesToolButton.Image = global::Backup.Properties.Resources.book_open;
            this.messagesToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.messagesToolButton.Name = "messagesToolButton";
            this.messagesToolButton.Size = new System.Drawing.Size(23, 27);
            this.messagesToolButton.Text = "&Messages";
            this.messagesToolButton.Click += new System.EventHandler(this.CreateImageMenuItem_Click);
            // 
            // refreshToolButton
            // 
            this.refreshToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.refreshToolButton.Image = global::Backup.Properties.Resources.RefreshDocView;
            this.refreshToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.refreshToolButton.Name = "refreshToolButton";
            this.refreshToolButton.Size = new System.Drawing.Size(23, 27);
            this.refreshToolButton.Text = "&Refresh";
            this.refreshToolButton.Click += new System.EventHandler(this.RefreshMessageMenuItem_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 30);
            // 
            // saveToolButton
            // 
            this.saveToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveToolButton.Image = global::Backup.Properties.Resources.Save;
            this.saveToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveToolButton.Name = "saveToolButton";
            this.saveToolButton.Size = new System.Drawing.Size(23, 27);
            this.saveToolButton.Text = "Backup Now";
            this.saveToolButton.Click += new System.EventHandler(this.BackupNowMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 30);
            // 
            // helpToolStripButton
            // 
            this.helpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("helpToolStripButton.Image")));
            this.helpToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.helpToolStripButton.Name = "helpToolStripButton";
            this.helpToolStripButton.Size = new System.Drawing.Size(23, 27);
            this.helpToolStripButton.Text = "He&lp";
            this.helpToolStripButton.Click += new System.EventHandler(this.HowToToolStripMenuItem_Click);
            // 
            // notifyIconMain
            // 
            this.notifyIconMain.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIconMain.BalloonTipTitle = "FenbeDor";
            this.notifyIconMain.ContextMenuStrip = this.contextMenuNotify;
            this.notifyIconMain.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIconMain.Icon")));
            this.notifyIconMain.Text = "FenbeDor Message";
            this.notifyIconMain.Visible = true;
            // 
            // contextMenuNotify
            // 
            this.contextMenuNotify.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newTaskContextMenu,
            this.toolStripMenuItem8,
            this.messagesContextMenu,
            this.toolStripMenuItem6,
            this.backupContextMenu,
            this.toolStripMenuItem7,
            this.refreshContextMenu,
            this.toolStripMenuItem5,
            this.exitContextMenu});
            this.contextMenuNotify.Name = "contextMenuNotify";
            this.contextMenuNotify.Size = new System.Drawing.Size(155, 138);
            // 
            // newTaskContextMenu
            // 
            this.newTaskContextMenu.Image = global::Backup.Properties.Resources.Task;
            this.newTaskContextMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newTaskContextMenu.Name = "newTaskContextMenu";
            this.newTaskContextMenu.Size = new System.Drawing.Size(154, 22);
            this.newTaskContextMenu.Text = "New Task...";
            this.newTaskContextMenu.Click += new System.EventHandler(this.NewTaskMenuItem_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(151, 6);
            // 
            // messagesContextMenu
            // 
            this.messagesContextMenu.Image = global::Backup.Properties.Resources.book_open;
            this.messagesContextMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.messagesContextMenu.Name = "messagesContextMenu";
            this.messagesContextMenu.Size = new System.Drawing.Size(154, 22);
            this.messagesContextMenu.Text = "&Messages";
            this.messagesContextMenu.Click += new System.EventHandler(this.CreateImageMenuItem_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(151, 6);
            // 
            // backupContextMenu
            // 
            this.backupContextMenu.Image = global::Backup.Properties.Resources.Save;
            this.backupContextMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.backupContextMenu.Name = "backupContextMenu";
            this.backupContextMenu.Size = new System.Drawing.Size(154, 22);
            this.backupContextMenu.Text = "&Backup Default";
            this.backupContextMenu.Click += new System.EventHandler(this.BackupNowMenuItem_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(151, 6);
            // 
            // refreshContextMenu
            // 
            this.refreshContextMenu.Image = global::Backup.Properties.Resources.RefreshDocView;
            this.refreshContextMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.refreshContextMenu.Name = "refreshContextMenu";
            this.refreshContextMenu.Size = new System.Drawing.Size(154, 22);
            this.refreshContextMenu.Text = "Refres&h";
            this.refreshContextMenu.Click += new System.EventHandler(this.RefreshMessageMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(151, 6);
            // 
            // exitContextMenu
            // 
            this.exitContextMenu.Name = "exitContextMenu";
            this.exitContextMenu.Size = new System.Drawing.Size(154, 22);
            this.exitContextMenu.Text = "E&xit";
            this.exitContextMenu.Click += new System.EventHandler(this.ExitToolStripMenuItem_Click);
            // 
            // scheduledTaskList
            // 
            this.scheduledTaskList.BackColor = System.Drawing.Color.White;
            this.scheduledTaskList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.scheduledTaskList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scheduledTaskList.Font = new System.Drawing.Font("Tahoma", 10F);
            this.scheduledTaskList.Location = new System.Drawing.Point(508, 54);
            this.scheduledTaskList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.scheduledTaskList.Name = "scheduledTaskList";
            this.scheduledTaskList.Padding = new System.Windows.Forms.Padding(6);
            this.scheduledTaskList.Size = new System.Drawing.Size(376, 334);
            this.scheduledTaskList.TabIndex = 2;
            // 
            // informationFileList
            // 
            this.informationFileList.BackColor = System.Drawing.Color.White;
            this.informationFileList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.informationFileList.DataBindings.Add(new System.Windows.Forms.Binding("Size", global::Backup.Properties.Settings.Default, "SplitVerticalRightSize", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.informationFileList.Dock = System.Windows.Forms.DockStyle.Left;
            this.informationFileList.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.informationFileList.Location = new System.Drawing.Point(284, 54);
            this.informationFileList.Margin = new System.Windows.Forms.Padding(0);
            this.informationFileList.Name = "informationFileList";
            this.informationFileList.Padding = new System.Windows.Forms.Padding(5);
            this.informationFileList.Size = global::Backup.Properties.Settings.Default.SplitVerticalRightSize;
            this.informationFileList.TabIndex = 1;
            this.informationFileList.Vertical = true;
            this.informationFileList.BackupCollectionChanged += new System.EventHandler(this.ReportPanel_BackupCollectionChanged);
            this.informationFileList.ScheduledCollectionChanged += new System.EventHandler(this.ReportPanel_BackupCollectionChanged);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.ClientSize = new System.Drawing.Size(884, 664);
            this.Controls.Add(this.scheduledTaskList);
            this.Controls.Add(this.splitterHorizontal);
            this.Controls.Add(this.panelMessages);
            this.Controls.Add(this.splitterVerticalRight);
            this.Controls.Add(this.informationFileList);
            this.Controls.Add(this.splitterVerticalLeft);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.statusStripMain);
            this.Controls.Add(this.toolStripMain);
            this.Controls.Add(this.menuStripMain);
            this.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStripMain;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FenbeDor - Backup your data.";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            this.statusStripMain.ResumeLayout(false);
            this.statusStripMain.PerformLayout();
            this.panelMessages.ResumeLayout(false);
            this.panelLeft.ResumeLayout(false);
            this.panelLeftBottom.ResumeLayout(false);
            this.panelLeftLinks.ResumeLayout(false);
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.contextMenuNotify.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets a value indicating whether the form has
        /// completed lading up.
        /// </summary>
        public bool HasLoaded {
            // Stays false after Load until CheckServiceState has run at least once, whatever that
            // call's result.
            get { return this._hasLoaded; }
        }
        #endregion Properties

        #region Constructors
        /// <summary>
        /// Order matters here. InitializeComponent must create the controls and the formatter must
        /// exist before RefreshScheduleSettings writes schedule values and status rows into them.
        /// </summary>
        public MainForm() {
            InitializeComponent();

            _scheduleFormatter = new ScheduleFormatter();

            // Layout is suspended while the widths and schedule values are pushed into the
            // controls. ResumeLayout(false) below leaves the layout pass until later, instead of
            // running one per change.
            this.SuspendLayout();

            // The form paints only in WM_PAINT, double-buffers, redraws fully on resize and paints
            // itself, which reduces flicker when the splitters move.
            this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);

            // InitializeComponent already assigned these widths from the same settings without a
            // check. Here they are written again only when the saved value is positive.
            if (Backup.Properties.Settings.Default.ColumnDayWidth > 0) {
                this.columnDay.Width = Backup.Properties.Settings.Default.ColumnDayWidth;
            }

            if (Backup.Properties.Settings.Default.ColumnNameWidth > 0) {
                this.columnName.Width = Backup.Properties.Settings.Default.ColumnNameWidth;
            }

            if (Backup.Properties.Settings.Default.ColumnRepeatWidth > 0) {
                this.columnRepeat.Width = Backup.Properties.Settings.Default.ColumnRepeatWidth;
            }

            if (Backup.Properties.Settings.Default.ColumnDateWidth > 0) {
                this.columnStartTime.Width = Backup.Properties.Settings.Default.ColumnDateWidth;
            }

            if (Backup.Properties.Settings.Default.ColumnStatusWidth > 0) {
                this.columnStatus.Width = Backup.Properties.Settings.Default.ColumnStatusWidth;
            }

            // load any changed settings
            RefreshScheduleSettings();

            // Loads the schedule buttons after RefreshScheduleSettings has loaded or created
            // _scheduler.
            this.scheduledTaskList.LoadStatusItems(true);

            // Will be called to layout to correct sizes.
            this.ResumeLayout(false);

            // The policy makes new threads in the domain get a Windows principal. The explicit
            // assignment below also gives the current UI thread the logged-on user's identity for
            // role checks through Thread.CurrentPrincipal.
            System.AppDomain.CurrentDomain.SetPrincipalPolicy(System.Security.Principal.PrincipalPolicy.WindowsPrincipal);
            System.Security.Principal.WindowsIdentity wi = System.Security.Principal.WindowsIdentity.GetCurrent();
            System.Security.Principal.WindowsPrincipal wp = new System.Security.Principal.WindowsPrincipal(wi);

            Thread.CurrentPrincipal = wp;
        }

        /// <summary>
        /// Repeats the setup of the parameterless constructor and then handles switches, so a
        /// change to either constructor's setup must be copied to the other.
        /// </summary>
        public MainForm(string[] args) {
            InitializeComponent();

            _scheduleFormatter = new ScheduleFormatter();

            this.SuspendLayout();

            this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);

            if (Backup.Properties.Settings.Default.ColumnDayWidth > 0) {
                this.columnDay.Width = Backup.Properties.Settings.Default.ColumnDayWidth;
            }

            if (Backup.Properties.Settings.Default.ColumnNameWidth > 0) {
                this.columnName.Width = Backup.Properties.Settings.Default.ColumnNameWidth;
            }

            if (Backup.Properties.Settings.Default.ColumnRepeatWidth > 0) {
                this.columnRepeat.Width = Backup.Properties.Settings.Default.ColumnRepeatWidth;
            }

            if (Backup.Properties.Settings.Default.ColumnDateWidth > 0) {
                this.columnStartTime.Width = Backup.Properties.Settings.Default.ColumnDateWidth;
            }

            if (Backup.Properties.Settings.Default.ColumnStatusWidth > 0) {
                this.columnStatus.Width = Backup.Properties.Settings.Default.ColumnStatusWidth;
            }

            // load any changed settings
            RefreshScheduleSettings();

            this.scheduledTaskList.LoadStatusItems(true);

            // Will be called to layout to correct sizes.
            this.ResumeLayout(false);

            System.AppDomain.CurrentDomain.SetPrincipalPolicy(System.Security.Principal.PrincipalPolicy.WindowsPrincipal);
            System.Security.Principal.WindowsIdentity wi = System.Security.Principal.WindowsIdentity.GetCurrent();
            System.Security.Principal.WindowsPrincipal wp = new System.Security.Principal.WindowsPrincipal(wi);

            Thread.CurrentPrincipal = wp;

            // Only the first argument is read. Its switches are split on spaces, with no empty
            // switch for a repeated space, and each switch is split on '=' or space so that only
            // the name before any value is matched.
            if ((args != null) && (args.Length > 0)) {
                // Example: an args[0] of "/b /A=x /m" splits into "/b", "/A=x" and "/m". "/A=x"
                // splits further into "/A" and "x", and only "/A" is compared. Every comparison
                // ignores case, so "/b" matches "/B".
                var parameters = args[0];
                var commands = parameters.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                var install = string.Empty;
                var delimitors = new[] { '=', ' ' };
                bool backupApp = false;
                bool showHelp = false;
                bool showMessages = false;

                foreach (var argvn in commands) {
                    var grp = argvn.Split(delimitors, StringSplitOptions.RemoveEmptyEntries);

                    if (string.Compare("/B", grp[0], true) == 0) {
                        backupApp = true;
                    } else if (string.Compare("/A", grp[0], true) == 0) {
                        install = grp[0];
                    } else if (string.Compare("/M", grp[0], true) == 0) {
                        showMessages = true;
                    } else if ((string.Compare("/?", grp[0], true) == 0)
                               || (string.Compare("/Help", grp[0], true) == 0)
                               || (string.Compare("help", grp[0], true) == 0)) {
                        showHelp = true;
                    }
                }

                // immediate backup.
                if (backupApp) {
                    // Runs synchronously inside the constructor, before Load and before the window
                    // is shown. The backup dialog or the failure message therefore appears first,
                    // with the unshown form as owner.
                    BackupNowMenuItem_Click(this, new EventArgs());
                }

                // Help is checked after the backup, so "/B /?" backs up first and then shows help.
                // A box with only an OK button returns OK however it is closed, so the process
                // then always ends.
                if (showHelp) {
                    var param = ConsoleMessage.ShowConsoleHelpMessage();
                    var result = MessageBox.Show(param, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

                    if (result == DialogResult.OK) {
                        // The flags are reset before teardown, and Environment.Exit ends the
                        // process, so the constructor never returns on this path.
                        this._isDirty = false;
                        this._hasLoaded = true;
                        this.Hide();
                        this.Dispose();
                        Application.Exit();
                        Environment.Exit(0);
                    }
                }

                // Shows the messages viewer modally from the constructor. Once the viewer is
                // closed, the tray icon is removed and the process ends without the main window
                // ever appearing.
                if (showMessages) {
                    // show the application messages and exit.
                    CreateImageMenuItem_Click(this, EventArgs.Empty);
                    this._hasLoaded = true;

                    if (this.notifyIconMain != null) {
                        this.notifyIconMain.Dispose();
                    }

                    this.Dispose();
                    Application.Exit();
                    Environment.Exit(0);
                }
            }
        }
        #endregion Constructors

        #region Form events
        /// <summary>
        /// Load runs after the constructor, so _hasLoaded goes back to false here even if a switch
        /// path set it. It stays false until CheckServiceState runs.
        /// </summary>
        private void MainForm_Load(object sender, System.EventArgs e) {
            _hasLoaded = false;
            _isDirty = false;

            // When the name is empty the controller keeps its default machine, which is the local
            // computer. Refresh drops any cached status so that the next Status read queries the
            // service again.
            if (!string.IsNullOrEmpty(Environment.MachineName)) {
                this.serviceControlMain.MachineName = Environment.MachineName;
            }

            this.serviceControlMain.Refresh();
        }

        /// <summary>
        /// Closing with edits pending gives three outcomes. Yes applies and saves the schedule.
        /// Cancel lets the close go ahead and drops the edits. No cancels the close and keeps the
        /// form open.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
            // check for dirty form.
            if (_isDirty && !e.Cancel) {
                SystemSounds.Beep.Play();

                // The beep and the prompt come only when edits are pending and no earlier handler
                // has cancelled the close.
                DialogResult result = MessageBox.Show(Resources.IsDirtyMessageBox,
                                                       Application.ProductName,
                                                       MessageBoxButtons.YesNoCancel,
                                                       MessageBoxIcon.Question,
                                                       MessageBoxDefaultButton.Button1);

                if (result == DialogResult.Yes) {
                    this.ApplySettings(true);
                    _isDirty = false;
                } else if (result == DialogResult.Cancel) {
                    e.Cancel = false;
                    _isDirty = false;
                } else {
                    e.Cancel = true;
                }
            }

            // Only positive widths are stored. Settings.Save also persists the splitter locations
            // and panel sizes, because their data bindings update Settings.Default on every
            // property change.
            if (!e.Cancel) {
                // Write values back to the properties.
                if (this.columnDay.Width > 0) {
                    Backup.Properties.Settings.Default.ColumnDayWidth = this.columnDay.Width;
                }

                if (this.columnName.Width > 0) {
                    Backup.Properties.Settings.Default.ColumnNameWidth = this.columnName.Width;
                }

                if (this.columnRepeat.Width > 0) {
                    Backup.Properties.Settings.Default.ColumnRepeatWidth = this.columnRepeat.Width;
                }

                if (this.columnStartTime.Width > 0) {
                    Backup.Properties.Settings.Default.ColumnDateWidth = this.columnStartTime.Width;
                }

                if (this.columnStatus.Width > 0) {
                    Backup.Properties.Settings.Default.ColumnStatusWidth = this.columnStatus.Width;
                }

                // Now save state of the application.
                Backup.Properties.Settings.Default.Save();
            }

            // The service start is requested even when the No answer cancels the close, so keeping
            // the form open still starts the service.
            this.CheckServiceState(true);

            if (!e.Cancel) {
                // The field is nulled after disposal so the Dispose override skips it if it runs
                // again.
                if (this.notifyIconMain != null) {
                    this.notifyIconMain.Dispose();
                    this.notifyIconMain = null;
                }

                // Environment.Exit ends the process at once. Application.Exit is not called here:
                // it raises FormClosing again, and under Mono that repeats without end.
                Environment.Exit(0);
            }
        }

        #endregion Form Events

        #region control methods
        /// <summary>
        /// A form shown with ShowDialog is not disposed when it closes, so it is disposed here
        /// explicitly.
        /// </summary>
        private void AboutToolStripMenuItem_Click(object sender, EventArgs e) {
            var aboutDialog = new About();
            aboutDialog.StartPosition = FormStartPosition.CenterParent;
            aboutDialog.ShowDialog(this);
            aboutDialog.Dispose();
            aboutDialog = null;
        }

        /// <summary>
        /// The finally block tears the process down even if CheckServiceState throws an exception
        /// it does not catch. This path neither saves settings nor checks _isDirty in its own code.
        /// </summary>
        private void ExitToolStripMenuItem_Click(object sender, EventArgs e) {
            try {
                this.CheckServiceState(true);
            } finally {
                if (this.notifyIconMain != null) {
                    this.notifyIconMain.Dispose();
                }

                this.Dispose();
                Application.Exit();
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// Apply any settings changed. confirm.
        /// I.e. underlying data to to properties once a
        /// backup has started or a new entry added.
        /// </summary>
        /// <param name="sender">Event trigger</param>
        /// <param name="e">Arguments</param>
        private void ApplyToolStripMenuItem_Click(object sender, EventArgs e) {
            // Check for apply clicked and no chanes then re-instate data.
            // check for apply clicked and changes then apply changes.
            Schedule tempScheduler = Backup.State.BackHandler.LoadSchedule();

            // With no saved schedule there is nothing to compare against. The panel colours are
            // reset and nothing is applied.
            if (tempScheduler == null) {
                this.panelLeft.BackColor = Color.White;
                this.informationFileList.BackColor = Color.White;
                return;
            }

            // Schedule's own Equals compares the edited schedule with the freshly loaded one. The
            // prompt appears only when they differ and edits were flagged; any other case takes
            // the no-change branch.
            if (!this._scheduler.Equals(tempScheduler) && this._isDirty) {
                SystemSounds.Beep.Play();

                // means changes have been made.
                DialogResult result = MessageBox.Show(Resources.ConfirmApply,
                                                        Application.ProductName,
                                                        MessageBoxButtons.OKCancel,
                                                        MessageBoxIcon.Question,
                                                        MessageBoxDefaultButton.Button1);

                // OK runs a full apply, which saves and then reloads. Cancel puts the saved copy
                // back in _scheduler and rebuilds the rows and file lists from it.
                if (result == DialogResult.OK) {
                    this.ApplySettings(true);
                } else {
                    // discard the edits: the saved schedule is held again.
                    this._scheduler = tempScheduler;
                    this.RefreshMessageMenuItem_Click(this, e);
                }

                _isDirty = false;
            } else {
                // nothing changed discard action.
                this.panelLeft.BackColor = Color.Yellow;
                this.informationFileList.BackColor = Color.Yellow;
                MessageBox.Show(Resources.NoSettingsChanged, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                // The single-element array becomes a row named after that text, so repeated clicks
                // replace that row instead of adding copies.
                this.UpdateMessages(new[] { Resources.NoSettingListView });
                _isDirty = false;
            }

            this.panelLeft.BackColor = Color.White;
            this.informationFileList.BackColor = Color.White;
        }

        /// <summary>
        /// Refreshes the schedule list, the status messages and the file lists.
        /// </summary>
        /// <param name="sender">Event trigger</param>
        /// <param name="e">Arguments</param>
        private void RefreshMessageMenuItem_Click(object sender, EventArgs e) {
            // _scheduler is loaded here only when it is null, so an existing in-memory schedule,
            // unsaved edits included, is what gets rendered.
            this.scheduledTaskList.LoadStatusItems(true);

            if (this._scheduler == null) {
                this._scheduler = BackHandler.LoadSchedule();
            }

            if (this._scheduler != null) {
                // Example: a V output of "a;b;c" becomes a row showing "a" with subitems "b" and
                // "c". Because the row is named "a", it replaces the schedule's earlier row.
                string output = string.Format(this._scheduleFormatter, "{0:V}", this._scheduler);
                this.UpdateMessages(output.Split(';'));
            }

            AddBackupFilesToList();
        }

        /// <summary>
        /// Carries out a backup now command.
        /// </summary>
        /// <param name="sender">Event trigger</param>
        /// <param name="e">Arguments</param>
        private void BackupNowMenuItem_Click(object sender, EventArgs e) {
            // Every backup entry point, including the /B switch and the tray menu, goes through
            // the link handler. The handler is given the link label's first link, so the label
            // must keep at least one link.
            this.LinkBackupNow_LinkClicked(this, new LinkLabelLinkClickedEventArgs(this.linkBackupNow.Links[0]));
        }

        private void NewTaskMenuItem_Click(object sender, EventArgs e) {
            this.scheduledTaskList.AddNewSchedule();
        }

        /// <summary>
        /// File.Exists is false for a directory, so HowToFolder must name a file under the startup
        /// path. When that file is missing nothing happens and no message is shown.
        /// </summary>
        private void HowToToolStripMenuItem_Click(object sender, EventArgs e) {
            var path = Application.StartupPath;

            try {
                if (File.Exists(Path.Combine(path, Resources.HowToFolder))) {
                    System.Diagnostics.Process.Start(Path.Combine(path, Resources.HowToFolder));
                }
            } finally {
                path = null;
            }
        }

        /// <summary>
        /// Modal viewer, disposed by the using block once it closes.
        /// </summary>
        private void CreateImageMenuItem_Click(object sender, System.EventArgs e) {
            using (var displayForm = new MessageViewerForm()) {
                displayForm.StartPosition = FormStartPosition.CenterScreen;
                displayForm.LoadMessages(false);
                displayForm.ShowDialog();
            }
        }
        #endregion Control Methods

        #region Redraw methods
        private void BackupTimeSettings_ButtonFilesClicked(object sender, EventArgs e) {
            this.ApplySettings(false);
            this._isDirty = true;
        }

        /// <summary>
        /// Wired to both collection events of the file list. Each change copies the on-screen
        /// values into _scheduler without saving, then marks the form dirty so that Apply and
        /// closing will prompt.
        /// </summary>
        private void ReportPanel_BackupCollectionChanged(object sender, EventArgs e) {
            this.ApplySettings(false);
            this._isDirty = true;
        }

        /// <summary>
        /// A backup needs a loaded schedule with at least one path in either collection; otherwise
        /// both panels turn yellow and ManualBackFail is shown. The first-run and later cases take
        /// the same steps, and the dialog gets the in-memory schedule, including edits copied in by
        /// ApplySettings(false).
        /// </summary>
        private void LinkBackupNow_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            if (this._scheduler != null) {
                if (!this._scheduler.IsFirstRun) {
                    // check paths available to back up
                    if (this._scheduler.HardCopyPathCollection.Count > 0
                        || this._scheduler.SoftCopyPath.Count > 0) {
                        var backupNowDialog = new BackupNowStatusForm(this._scheduler);
                        backupNowDialog.ShowDialog(this);
                        backupNowDialog.Dispose();
                    } else {
                        // no paths to back up confirm
                        this.panelLeft.BackColor = Color.Yellow;
                        this.informationFileList.BackColor = Color.Yellow;

                        MessageBox.Show(Resources.ManualBackFail, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    }
                } else {
                    // check paths available to back up.
                    if (this._scheduler.HardCopyPathCollection.Count > 0
                         || this._scheduler.SoftCopyPath.Count > 0) {
                        var backupNowDialog = new BackupNowStatusForm(this._scheduler);
                        backupNowDialog.ShowDialog(this);
                        backupNowDialog.Dispose();
                    } else {
                        // no paths to back up.
                        this.panelLeft.BackColor = Color.Yellow;
                        this.informationFileList.BackColor = Color.Yellow;
                        MessageBox.Show(Resources.ManualBackFail, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    }
                }
            } else {
                // no schedule loaded.
                this.panelLeft.BackColor = Color.Yellow;
                this.informationFileList.BackColor = Color.Yellow;
                MessageBox.Show(Resources.ManualBackFail, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }

            // Both panels are set back to white after any modal dialog above has closed.
            this.panelLeft.BackColor = Color.White;
            this.informationFileList.BackColor = Color.White;
        }

        private void LinkApplySettings_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // Apply reuses the menu handler, passing the link event arguments as plain EventArgs.
            this.ApplyToolStripMenuItem_Click(this, e);

            // Indicate that the link has been visited, 
            // by changing its color.
            e.Link.Visited = !e.Link.Visited;
        }

        private void LinkRefreshMessages_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // Clears every row and re-adds the schedule row first; the refresh that follows then
            // replaces that row.
            this.UpdateMessages(null);
            this.RefreshMessageMenuItem_Click(this, e);
        }

        /// <summary>
        /// Adds the scheduled paths and the backup paths to the file list, each under its own
        /// ItemType, loading the schedule first if no copy is held.
        /// </summary>
        private void AddBackupFilesToList() {
            if (this._scheduler == null) {
                this._scheduler = BackHandler.LoadSchedule();
            }

            this.informationFileList.AddItems(this._scheduler.HardCopyPathCollection.ToArray(),
                                               ItemType.Scheduled);

            this.informationFileList.AddItems(this._scheduler.SoftCopyPath.ToArray(), ItemType.Backup);
        }

        /// <summary>
        /// Copies the on-screen values into _scheduler. When full is true it first reloads the
        /// saved schedule, so the result is exactly what the controls show; it then saves the
        /// schedule, reloads it and reports.
        /// </summary>
        private void ApplySettings(bool full) {
            if ((this._scheduler == null) || full) {
                this._scheduler = BackHandler.LoadSchedule();
            }

            if (this._scheduler != null) {
                try {
                    if (this._scheduler != null) {
                        // Day of week.
                        object t = Enum.Parse(typeof(DayOfWeek), this.backupTimeSettings.Day);

                        if (t != null) {
                            this._scheduler.Day = (DayOfWeek)t;
                        } else {
                            this._scheduler.Day = DayOfWeek.Monday;
                        }

                        // CalendarType gives the repeat name of the chosen item. With no item
                        // chosen no name matches, and RepeatType keeps its value.
                        foreach (string name in Enum.GetNames(typeof(CalendarRepeat))) {
                            // Equals here is an ordinal, case-sensitive match, so the control's
                            // text must spell the enum member exactly.
                            if (name.Equals(this.backupTimeSettings.CalendarType)) {
                                this._scheduler.RepeatType = (CalendarRepeat)Enum.Parse(typeof(CalendarRepeat), name);
                                break;
                            }
                        }

                        this._scheduler.HardCopyPathCollection = this.informationFileList.FileCollection;
                        this._scheduler.SoftCopyPath = this.informationFileList.BackupCollection;

                        // Just copy ticks to time don't use AddHours.
                        if (!this._scheduler.StartTime.Equals(this.backupTimeSettings.StartDate)) {
                            this._scheduler.StartTime = this.backupTimeSettings.StartDate;
                        }

                        // save hour and minute in to the file.
                        this._scheduler.SavedTimeSpan = this._scheduler.StartTime.TimeOfDay;

                        this._scheduler.Overwrite = this.backupTimeSettings.OverwriteExistingFiles;

                        this.AddBackupFilesToList();
                    }

                    statusLabelMain.Text = Resources.ServiceStart;
                } catch (ArgumentNullException ex) {
                    // Logs the exception through the formatter's E format and tells the user the
                    // apply failed. The finally block still runs.
                    Backup.LogHandler.WriteMessage(string.Format(this._scheduleFormatter, "{0:E}", ex), 5, System.Diagnostics.EventLogEntryType.Information);
                    MessageBox.Show(Resources.ServiceFail, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                } catch (ArgumentException ex) {
                    Backup.LogHandler.WriteMessage(string.Format(this._scheduleFormatter, "{0:E}", ex), 5, System.Diagnostics.EventLogEntryType.Information);
                    MessageBox.Show(Resources.ServiceFail, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                } finally {
                    this.statusLabelMain.Text = Resources.Ready;
                    this.RefreshScheduleSettings();
                    this.scheduledTaskList.LoadStatusItems(true);
                }
            }

            // may be affected by exception
            this.statusLabelMain.Text = Resources.Ready;

            // The first-run flag decides which list mode the schedule buttons load in. The
            // schedule is saved and then loaded back, so the rows and controls show what was
            // stored on disk.
            if (full) {
                if (this._scheduler.IsFirstRun) {
                    this.scheduledTaskList.LoadStatusItems(false);
                } else {
                    this.scheduledTaskList.LoadStatusItems(true);
                }

                this._isDirty = false;

                // Save values
                Backup.State.BackHandler.SaveSchedule(this._scheduler);

                // run load to confirm settings.
                this._scheduler = Backup.State.BackHandler.LoadSchedule();
                this.RefreshScheduleSettings();

                // refresh all.
                string output = string.Format(this._scheduleFormatter, "{0:V}", this._scheduler);
                // Replaces the schedule's status row with the reloaded values.
                this.UpdateMessages(output.Split(';'));

                // spill the beans
                MessageBox.Show(Resources.AppliedNewSettings.Trim(),
                                 Application.ProductName,
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Information,
                                 MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// _currentServiceCall records the last start or stop this form asked for. With the live
        /// status, it prevents repeated Start or Stop calls while the service is already not stopped.
        /// </summary>
        internal ServiceControllerStatus CheckServiceState(bool start) {
            // Traces: when the service is running and start is true, nothing is sent and Running
            // is recorded. When it is stopped and start is true, Start is sent every time,
            // followed by up to two seconds' wait for Running. When it is stopped and start is
            // false, nothing is sent and the last recorded request is returned, not the live
            // status.
            try {
                if (!string.IsNullOrEmpty(Environment.MachineName)) {
                    this.serviceControlMain.MachineName = Environment.MachineName;
                }

                this.serviceControlMain.Refresh();

                // This branch waits only for the pending state, so it returns soon after Start or
                // Stop begins. If the pending state is not reached in two seconds, WaitForStatus
                // throws the TimeoutException caught below.
                if (this.serviceControlMain.Status != ServiceControllerStatus.Stopped) {
                    if (!start) {
                        if ((this._currentServiceCall != ServiceControllerStatus.Stopped)
                            && (this.serviceControlMain.Status != ServiceControllerStatus.Stopped)) {
                            this.serviceControlMain.Stop();
                            this.serviceControlMain.WaitForStatus(ServiceControllerStatus.StopPending, new TimeSpan(0, 0, 2));
                        }

                        this._currentServiceCall = ServiceControllerStatus.Stopped;
                    } else if (start) {
                        if ((this._currentServiceCall != ServiceControllerStatus.Running)
                            && (this.serviceControlMain.Status != ServiceControllerStatus.Running)) {
                            this.serviceControlMain.Start();
                            this.serviceControlMain.WaitForStatus(ServiceControllerStatus.StartPending, new TimeSpan(0, 0, 2));
                        }

                        this._currentServiceCall = ServiceControllerStatus.Running;
                    }

                    return this.serviceControlMain.Status;
                } else {
                    // The service is installed and stopped, so start it when asked.
                    if (start) {
                        if ((this.serviceControlMain.Status != ServiceControllerStatus.Running)
                            || (this.serviceControlMain.Status != ServiceControllerStatus.StartPending)) {
                            this.serviceControlMain.Start();
                            this.serviceControlMain.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 0, 2));
                        }

                        this._currentServiceCall = ServiceControllerStatus.Running;
                    }

                    // This returns the recorded request, so it can differ from the service's real
                    // status.
                    return this._currentServiceCall;
                }
            } catch (System.ComponentModel.Win32Exception ex) {
                // Every failure is logged to file with its own code and reported as Stopped, so a
                // caller cannot tell a failure from a stopped service. A service that is not
                // installed, for example, raises InvalidOperationException.
                Backup.LogHandler.WriteMessageToFile(string.Format(this._scheduleFormatter, "{0:E}", ex.Message), 888);

                return ServiceControllerStatus.Stopped;
            } catch (System.InvalidOperationException ex2) {
                Backup.LogHandler.WriteMessageToFile(string.Format(this._scheduleFormatter, "{0:E}", ex2.Message), 600);

                return ServiceControllerStatus.Stopped;
            } catch (System.ComponentModel.InvalidEnumArgumentException ex3) {
                Backup.LogHandler.WriteMessageToFile(string.Format(this._scheduleFormatter, "{0:E}", ex3.Message), 601);

                return ServiceControllerStatus.Stopped;
            } catch (System.ServiceProcess.TimeoutException ex4) {
                Backup.LogHandler.WriteMessageToFile(string.Format(this._scheduleFormatter, "{0:E}", ex4.Message), 602);

                return ServiceControllerStatus.Stopped;
            } finally {
                // Runs on every outcome, so HasLoaded becomes true after the first service check
                // even if that check failed.
                this._hasLoaded = true;
                this.statusLabelMain.Text = Resources.Ready;
            }
        }

        /// <summary>
        /// Loads the schedule if none is held. If nothing is stored, it creates a first-run
        /// schedule and saves it once, so the next start loads it from disk. It then pushes every
        /// value into the controls and the status list.
        /// </summary>
        private void RefreshScheduleSettings() {
            if (this._scheduler == null) {
                this._scheduler = Backup.State.BackHandler.LoadSchedule();
            }

            bool firstRun = false;

            if (this._scheduler == null) {
                this._scheduler = new Schedule();
                this._scheduler.IsFirstRun = true;
                firstRun = true;
            }

            // The S format gives the summary text shown in the settings control. Day and repeat
            // type are passed as enum names, which ApplySettings later parses back.
            this.backupTimeSettings.CurrentSchedule = string.Format(this._scheduleFormatter, "{0:S}", this._scheduler);
            this.backupTimeSettings.Day = this._scheduler.Day.ToString();
            this.backupTimeSettings.CalendarType = this._scheduler.RepeatType.ToString();
            this.backupTimeSettings.SetTime(this._scheduler.StartTime);

            this.informationFileList.AddItems(this._scheduler.HardCopyPathCollection.ToArray(), ItemType.Scheduled);
            this.informationFileList.AddItems(this._scheduler.SoftCopyPath.ToArray(), ItemType.Backup);
            this.backupTimeSettings.OverwriteExistingFiles = this._scheduler.Overwrite;

            this.AddBackupFilesToList();

            // Only a schedule created here is saved, so an ordinary refresh never writes to disk.
            if (firstRun) {
                BackHandler.SaveSchedule(this._scheduler);
            }

            string output = string.Format(this._scheduleFormatter, "{0:V}", this._scheduler);
            this.UpdateMessages(output.Split(';'));
        }

        /// <summary>
        /// A null input clears every row and re-adds only the schedule row; that inner call passes
        /// an array, so the recursion stops after one level. An empty array adds nothing.
        /// </summary>
        internal void UpdateMessages(string[] listItem) {
            if (listItem == null) {
                this.listViewMain.Items.Clear();

                if (this._scheduler != null) {
                    string output = string.Format(this._scheduleFormatter, "{0:V}", this._scheduler);
                    this.UpdateMessages(output.Split(';'));
                }

                return;
            }

            if (listItem.Length > 0) {
                // Image index 0 is the first image in imageListMain, which is keyed "Task.bmp".
                var listViewItem = new ListViewItem(listItem, 0);
                listViewItem.Name = listItem[0];

                // Only the first row with the same name is removed, and the break is needed
                // because removing an item while the foreach is still enumerating would throw. The
                // replacement is added at the end, so an updated row moves to the bottom.
                foreach (ListViewItem item in this.listViewMain.Items) {
                    if (item.Name.Equals(listViewItem.Name)) {
                        this.listViewMain.Items.Remove(item);
                        break;
                    }
                }

                this.listViewMain.Items.Add(listViewItem);
            }
        }
        #endregion Redraw methods

        #region Form Paint events

        /// <summary>
        /// Draws over the label's default painting: a diagonal gradient from SlateGray to White
        /// with the trimmed text centred in black. All three GDI+ objects are disposed on each
        /// paint.
        /// </summary>
        private void LabelMessages_Paint(object sender, PaintEventArgs e) {
            if (this.Height > 0) {
                var lgb = new System.Drawing.Drawing2D.LinearGradientBrush(this.labelMessages.ClientRectangle, Color.SlateGray, Color.White, System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal);
                var sf = new StringFormat();
                sf.LineAlignment = StringAlignment.Center;
                sf.Alignment = StringAlignment.Center;
                var textColour = new SolidBrush(Color.Black);

                e.Graphics.FillRectangle(lgb, this.labelMessages.ClientRectangle);
                e.Graphics.DrawString(this.labelMessages.Text.Trim(), this.labelMessages.Font, textColour, this.labelMessages.ClientRectangle, sf);

                sf.Dispose();
                textColour.Dispose();
                lgb.Dispose();
            }
        }

        private void LabelLeftPanel_Paint(object sender, PaintEventArgs e) {
            // Shared by the left header and the quick-links label. The exact type check means a
            // control of a Label subclass is left with its default painting.
            if ((this.Height > 0) && (sender != null) && (sender.GetType() == typeof(Label))) {
                Control label = (Control)sender;
                var lgb = new System.Drawing.Drawing2D.LinearGradientBrush(label.ClientRectangle, Color.SlateGray, Color.Black, System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal);
                var sf = new StringFormat();
                sf.LineAlignment = StringAlignment.Center;
                sf.Alignment = StringAlignment.Center;
                var textColour = new SolidBrush(Color.White);

                e.Graphics.FillRectangle(lgb, label.ClientRectangle);
                e.Graphics.DrawString(label.Text.Trim(), label.Font, textColour, label.ClientRectangle, sf);

                sf.Dispose();
                textColour.Dispose();
                lgb.Dispose();
            }
        }
        #endregion Form Paint events

        #region Child Control Events
        /// <summary>
        /// Only marks the form dirty. The schedule object stays unchanged until Apply, a full apply
        /// on close, or a file-list change runs ApplySettings.
        /// </summary>
        private void BackupTimeSettings_SettingsChanged(object sender, EventArgs e) {
            this._isDirty = true;
        }
        #endregion Child Control Events
    }
}
