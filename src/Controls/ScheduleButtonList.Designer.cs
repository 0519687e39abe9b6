namespace Backup.Controls
{
    partial class ScheduleButtonList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            this.panelButtonHolder = new System.Windows.Forms.Panel();
            this.contextMenuTaskButtons = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.markCompleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.addNewContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.editTaskContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelHeader = new System.Windows.Forms.Label();
            this.linkEditTask = new System.Windows.Forms.LinkLabel();
            this.linkComplete = new System.Windows.Forms.LinkLabel();
            this.linkAddNewTask = new System.Windows.Forms.LinkLabel();
            this.panelChoice = new System.Windows.Forms.FlowLayoutPanel();
            this.contextMenuTaskButtons.SuspendLayout();
            this.panelChoice.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelButtonHolder
            // 
            this.panelButtonHolder.AutoScroll = true;
            this.panelButtonHolder.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelButtonHolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelButtonHolder.ContextMenuStrip = this.contextMenuTaskButtons;
            this.panelButtonHolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelButtonHolder.Location = new System.Drawing.Point(5, 63);
            this.panelButtonHolder.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelButtonHolder.Name = "panelButtonHolder";
            this.panelButtonHolder.Size = new System.Drawing.Size(570, 232);
            this.panelButtonHolder.TabIndex = 0;
            // 
            // contextMenuTaskButtons
            // 
            this.contextMenuTaskButtons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addNewContextMenuItem,
            this.toolStripMenuItem1,
            this.markCompleteMenuItem,
            this.toolStripMenuItem2,
            this.editTaskContextMenuItem});
            this.contextMenuTaskButtons.Name = "contextMenuTaskButtons";
            this.contextMenuTaskButtons.Size = new System.Drawing.Size(157, 82);
            this.contextMenuTaskButtons.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuTaskButtons_Opening);
            // 
            // markCompleteMenuItem
            // 
            this.markCompleteMenuItem.Name = "markCompleteMenuItem";
            this.markCompleteMenuItem.Size = new System.Drawing.Size(156, 22);
            this.markCompleteMenuItem.Text = "Mark &Complete";
            this.markCompleteMenuItem.Click += new System.EventHandler(this.MarkCompleteMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(153, 6);
            // 
            // addNewContextMenuItem
            // 
            this.addNewContextMenuItem.Name = "addNewContextMenuItem";
            this.addNewContextMenuItem.Size = new System.Drawing.Size(156, 22);
            this.addNewContextMenuItem.Text = "Add New...";
            this.addNewContextMenuItem.Click += new System.EventHandler(this.AddNewContextMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(153, 6);
            // 
            // editTaskContextMenuItem
            // 
            this.editTaskContextMenuItem.Name = "editTaskContextMenuItem";
            this.editTaskContextMenuItem.Size = new System.Drawing.Size(156, 22);
            this.editTaskContextMenuItem.Text = "Edit Task";
            this.editTaskContextMenuItem.Click += new System.EventHandler(this.EditTaskContextMenuItem_Click);
            // 
            // labelHeader
            // 
            this.labelHeader.BackColor = System.Drawing.Color.SlateGray;
            this.labelHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelHeader.ContextMenuStrip = this.contextMenuTaskButtons;
            this.labelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelHeader.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
            this.labelHeader.ForeColor = System.Drawing.Color.Black;
            this.labelHeader.Location = new System.Drawing.Point(5, 5);
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Size = new System.Drawing.Size(570, 28);
            this.labelHeader.TabIndex = 1;
            this.labelHeader.Text = "Scheduled Tasks";
            this.labelHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelHeader.Paint += new System.Windows.Forms.PaintEventHandler(this.LabelHeader_Paint);
            // 
            // linkEditTask
            // 
            this.linkEditTask.AutoSize = true;
            this.linkEditTask.Location = new System.Drawing.Point(108, 5);
            this.linkEditTask.Name = "linkEditTask";
            this.linkEditTask.Size = new System.Drawing.Size(63, 17);
            this.linkEditTask.TabIndex = 2;
            this.linkEditTask.TabStop = true;
            this.linkEditTask.Text = "Edit Task";
            this.linkEditTask.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkEditTask_LinkClicked);
            // 
            // linkComplete
            // 
            this.linkComplete.AutoSize = true;
            this.linkComplete.Location = new System.Drawing.Point(177, 5);
            this.linkComplete.Name = "linkComplete";
            this.linkComplete.Size = new System.Drawing.Size(131, 17);
            this.linkComplete.TabIndex = 1;
            this.linkComplete.TabStop = true;
            this.linkComplete.Text = "Mark Task Complete";
            this.linkComplete.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkComplete_LinkClicked);
            // 
            // linkAddNewTask
            // 
            this.linkAddNewTask.AutoSize = true;
            this.linkAddNewTask.Location = new System.Drawing.Point(8, 5);
            this.linkAddNewTask.Name = "linkAddNewTask";
            this.linkAddNewTask.Size = new System.Drawing.Size(94, 17);
            this.linkAddNewTask.TabIndex = 0;
            this.linkAddNewTask.TabStop = true;
            this.linkAddNewTask.Text = "Add New Task";
            this.linkAddNewTask.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkAddNewTask_LinkClicked);
            // 
            // panelChoice
            // 
            this.panelChoice.AutoScroll = true;
            this.panelChoice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelChoice.ContextMenuStrip = this.contextMenuTaskButtons;
            this.panelChoice.Controls.Add(this.linkAddNewTask);
            this.panelChoice.Controls.Add(this.linkEditTask);
            this.panelChoice.Controls.Add(this.linkComplete);
            this.panelChoice.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelChoice.Location = new System.Drawing.Point(5, 33);
            this.panelChoice.Margin = new System.Windows.Forms.Padding(0);
            this.panelChoice.Name = "panelChoice";
            this.panelChoice.Padding = new System.Windows.Forms.Padding(5);
            this.panelChoice.Size = new System.Drawing.Size(570, 30);
            this.panelChoice.TabIndex = 2;
            // 
            // ScheduleButtonList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panelButtonHolder);
            this.Controls.Add(this.panelChoice);
            this.Controls.Add(this.labelHeader);
            this.Font = new System.Drawing.Font("Tahoma", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ScheduleButtonList";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(580, 300);
            this.contextMenuTaskButtons.ResumeLayout(false);
            this.panelChoice.ResumeLayout(false);
            this.panelChoice.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelButtonHolder;
        private System.Windows.Forms.Label labelHeader;
        private System.Windows.Forms.LinkLabel linkComplete;
        private System.Windows.Forms.LinkLabel linkAddNewTask;
        private System.Windows.Forms.LinkLabel linkEditTask;
        private System.Windows.Forms.ContextMenuStrip contextMenuTaskButtons;
        private System.Windows.Forms.ToolStripMenuItem markCompleteMenuItem;
        private System.Windows.Forms.FlowLayoutPanel panelChoice;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem addNewContextMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem editTaskContextMenuItem;
    }
}
