using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Backup.Controls
{
	internal partial class BackupNowStatusForm
	{
		private IContainer components;
		private Panel panelBodyText;
		private Label labelStatusMessage;
		private Label labelTitle;
		private Panel panelProgress;
		private ProgressBar progressBarStatus;
		private Button buttonOk;
		private BackgroundWorker background;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			panelBodyText = new Panel();
			labelStatusMessage = new Label();
			labelTitle = new Label();
			panelProgress = new Panel();
			progressBarStatus = new ProgressBar();
			buttonOk = new Button();
			background = new BackgroundWorker();
			panelBodyText.SuspendLayout();
			panelProgress.SuspendLayout();
			SuspendLayout();
			//
			// panelBodyText
			//
			panelBodyText.AutoScroll = true;
			panelBodyText.BorderStyle = BorderStyle.FixedSingle;
			panelBodyText.Controls.Add(labelStatusMessage);
			panelBodyText.Dock = DockStyle.Top;
			panelBodyText.Location = new Point(0, 30);
			panelBodyText.Name = "panelBodyText";
			panelBodyText.Size = new Size(331, 157);
			panelBodyText.TabIndex = 0;
			//
			// labelStatusMessage
			//
			labelStatusMessage.BorderStyle = BorderStyle.Fixed3D;
			labelStatusMessage.Dock = DockStyle.Fill;
			labelStatusMessage.Location = new Point(0, 0);
			labelStatusMessage.Name = "labelStatusMessage";
			labelStatusMessage.Size = new Size(329, 155);
			labelStatusMessage.TabIndex = 0;
			labelStatusMessage.Text = "Current Progress...";
			//
			// labelTitle
			//
			labelTitle.BorderStyle = BorderStyle.FixedSingle;
			labelTitle.Dock = DockStyle.Top;
			labelTitle.Font = new Font("Tahoma", 12F, FontStyle.Italic);
			labelTitle.ForeColor = Color.MidnightBlue;
			labelTitle.Location = new Point(0, 0);
			labelTitle.Name = "labelTitle";
			labelTitle.Size = new Size(331, 30);
			labelTitle.TabIndex = 1;
			labelTitle.Text = "Backup In Progress";
			labelTitle.TextAlign = ContentAlignment.MiddleCenter;
			//
			// panelProgress
			//
			panelProgress.BorderStyle = BorderStyle.FixedSingle;
			panelProgress.Controls.Add(progressBarStatus);
			panelProgress.Dock = DockStyle.Top;
			panelProgress.Location = new Point(0, 187);
			panelProgress.Margin = new Padding(3, 3, 3, 0);
			panelProgress.Name = "panelProgress";
			panelProgress.Size = new Size(331, 28);
			panelProgress.TabIndex = 2;
			//
			// progressBarStatus
			//
			progressBarStatus.Dock = DockStyle.Fill;
			progressBarStatus.Location = new Point(0, 0);
			progressBarStatus.Name = "progressBarStatus";
			progressBarStatus.Size = new Size(329, 26);
			progressBarStatus.TabIndex = 0;
			//
			// buttonOk
			//
			buttonOk.Enabled = false;
			buttonOk.Location = new Point(274, 217);
			buttonOk.Margin = new Padding(0);
			buttonOk.Name = "buttonOk";
			buttonOk.Size = new Size(52, 23);
			buttonOk.TabIndex = 3;
			buttonOk.Text = "&OK";
			buttonOk.UseVisualStyleBackColor = true;
			buttonOk.Click += new EventHandler(buttonOk_Click);
			//
			// background
			//
			background.WorkerReportsProgress = true;
			background.WorkerSupportsCancellation = true;
			background.DoWork += new DoWorkEventHandler(Background_DoWork);
			background.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Background_RunWorkerCompleted);
			background.ProgressChanged += new ProgressChangedEventHandler(Background_ProgressChanged);
			//
			// BackupNowStatusForm
			//
			AutoScaleDimensions = new SizeF(7F, 14F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.White;
			ClientSize = new Size(331, 246);
			Controls.Add(buttonOk);
			Controls.Add(panelProgress);
			Controls.Add(panelBodyText);
			Controls.Add(labelTitle);
			Font = new Font("Tahoma", 9F);
			ForeColor = Color.Black;
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "BackupNowStatusForm";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Backup Status";
			panelBodyText.ResumeLayout(false);
			panelProgress.ResumeLayout(false);
			ResumeLayout(false);
		}

		#endregion

	}
}
