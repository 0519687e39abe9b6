/*
 * Runs one backup of a Schedule on a BackgroundWorker and reports each step in a status window.
 * The constructor starts the worker. Background_DoWork checks the schedule's copy-path collections
 * and then either calls BackupNow or cancels. Background_RunWorkerCompleted logs any error or
 * cancellation and then enables the OK button. Worker-thread code reaches the label and the
 * progress bar only through HandleMessage and HandleProgress, which marshal onto the UI thread.
 */
using System;
using System.Text;
using System.Media;
using System.Windows.Forms;
using System.ComponentModel;
using System.Security;
using System.Diagnostics;

using Backup.State;

namespace Backup.Controls
{
	internal partial class BackupNowStatusForm : Form
	{
		private const string _startText = "Evaluating Scheduled Item for back up.";
		private const string _loadStatus = "Loading scheduled items to be back up..";
		private const string _evalCopyTo = "Checking back up location(s)...";
		private const string _evalFiles = "Checking file(s) to back up and location(s)....";
		private const string _startBackup = "Starting back up.....";
		/// <summary>
		/// Shown both when the hard-copy collection is null and when the soft-copy list is null or
		/// empty.
		/// </summary>
		private const string _noSaveToLocation = "A Backup Location has not been set, please set up a save to location before continuing.";
		private const string _complete = "Backup Complete.";
		/// <summary>
		/// Created on the first commit that returns a result, then reused.
		/// </summary>
		private ScheduleFormatter _scheduleFormatter;

		public BackupNowStatusForm(Schedule toBackup)
		{
			InitializeComponent();
			HandleProgress(false);
			buttonOk.Enabled = false;
			HandleMessage(_startText);
			if (toBackup != null)
			{
				HandleMessage(_loadStatus);
				HandleProgress(false);
				// The window handle is made before the worker starts, so its calls are marshalled.
				CreateHandle();
				background.RunWorkerAsync(toBackup);
			}
		}

		#region Delegates
		private delegate void ProgressDelegate(bool complete);
		private delegate void ProgressMessageDelegate(string message);
		#endregion

		#region Progress Handling

		/// <summary>
		/// Advances the bar by one Step and wraps to 0 once it has reached 100; passing complete
		/// sets it to 100. With the default Step of 10, a bar at 100 goes to 0 and then to 10.
		/// </summary>
		private void HandleProgress(bool complete)
		{
			if (InvokeRequired)
			{
				var progDel = new ProgressDelegate(HandleProgress);
				// Invoke blocks the worker until the UI thread has run the same method.
				Invoke(progDel, complete);
			}
			else
			{
				if (progressBarStatus.Value >= 100)
				{
					progressBarStatus.Value = 0;
				}

				progressBarStatus.PerformStep();
				if (complete)
				{
					progressBarStatus.Value = 100;
				}
			}
		}

		/// <summary>
		/// Each non-empty message is added as a new line below the label's existing text, so the
		/// label keeps a running log.
		/// </summary>
		private void HandleMessage(string item)
		{
			if (string.IsNullOrEmpty(item))
			{
				return;
			}

			if (InvokeRequired)
			{
				var msgDel = new ProgressMessageDelegate(HandleMessage);
				Invoke(msgDel, item);
			}
			else
			{
				labelStatusMessage.Text = labelStatusMessage.Text + Environment.NewLine + item;
			}
		}
		#endregion

		#region Backup

		private void BackupNow(ref Schedule _scheduler)
		{
			HandleProgress(false);
			// The result's ToString supplies the outcome text; a null result takes the failure
			// branch.
			var res = BackHandler.CommitItems(ScheduleType.Default, _scheduler.Overwrite);
			HandleProgress(false);

			if (res != null)
			{
				if (_scheduleFormatter == null)
				{
					_scheduleFormatter = new ScheduleFormatter();
				}
				HandleProgress(false);
				var sb = new StringBuilder();
				// The S format writes Default into the schedule's TaskName when the name is empty.
				sb.Append(string.Format(_scheduleFormatter, "{0:S}", _scheduler)).Append(Environment.NewLine);
				sb.Append(res.ToString()).Append(Environment.NewLine);
				HandleProgress(false);
				var msg = string.Format(_scheduleFormatter, "{0:V}", _scheduler);
				var finMessage = sb.ToString();
				HandleProgress(false);
				LogHandler.WriteMessageToFile(finMessage, (int)BackupOperationLogCode.CommitItemCalled);
				HandleProgress(false);
				HandleMessage(finMessage);
			}
			else
			{
				HandleProgress(false);
				HandleMessage(global::Backup.Properties.Resources.FailCopy);
				HandleProgress(false);
				LogHandler.WriteMessageToFile("UI Backup Called: " + global::Backup.Properties.Resources.FailCopy + Environment.NewLine, (int)BackupOperationLogCode.UIBackupCalled);
			}
			// Both branches reach this line, so the bar always ends full.
			HandleProgress(true);
			HandleMessage(_complete);
		}

		#endregion

		#region Button Handling

		private void buttonOk_Click(object sender, EventArgs e)
		{
			Close();
		}
		#endregion

		#region BackGround

		/// <summary>
		/// Runs on the worker thread. Only an argument whose runtime type is exactly Schedule is
		/// handled; anything else ends the work with no message. An exception thrown here reaches
		/// RunWorkerCompleted as e.Error.
		/// </summary>
		private void Background_DoWork(object sender, DoWorkEventArgs e)
		{
			if (e.Argument != null && (e.Argument.GetType() == typeof(Schedule)))
			{
				var csh = (Schedule)e.Argument;
				if (csh.HardCopyPathCollection != null)
				{
					HandleMessage(_evalCopyTo);
					HandleProgress(false);
					if (csh.SoftCopyPath != null && csh.SoftCopyPath.Count > 0)
					{
						HandleMessage(_evalFiles);
						HandleProgress(false);
						HandleMessage(_startBackup);
						HandleProgress(false);
						BackupNow(ref csh);
					}
					else
					{
						HandleMessage(_noSaveToLocation);
						HandleProgress(false);
						// Setting e.Cancel makes RunWorkerCompleted see Cancelled and log the
						// cancellation.
						if (background.CancellationPending != true)
						{
							background.CancelAsync();
							e.Cancel = true;
							HandleProgress(true);
						}
					}
				}
				else
				{
					HandleMessage(_noSaveToLocation);
					HandleProgress(false);
					if (background.CancellationPending != true)
					{
						background.CancelAsync();
						e.Cancel = true;
						HandleProgress(true);
					}
				}
			}
		}

		/// <summary>
		/// The reported percentage is ignored; each report steps the bar once.
		/// </summary>
		private void Background_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			HandleProgress(false);
		}

		/// <summary>
		/// A SecurityException is logged with a fixed resource message instead of its own text.
		/// Whatever the outcome, the title reads complete, OK becomes usable and a beep plays.
		/// </summary>
		private void Background_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				HandleMessage("Backup Complete. Errors were encountered.");
				if (e.Error.GetType() != typeof(SecurityException))
				{
					LogHandler.WriteMessage(e.Error.Message, (int)BackupOperationLogCode.ExceptionOccurred, EventLogEntryType.Error);
				}
				else
				{
					LogHandler.WriteMessage(global::Backup.Properties.Resources.SecurityBackupMessage, (int)BackupOperationLogCode.ExceptionOccurred, EventLogEntryType.Error);
				}
			}
			else if (e.Cancelled)
			{
				LogHandler.WriteMessage(global::Backup.Properties.Resources.BackupCancelled, (int)BackupOperationLogCode.BackupOperationCancelled, EventLogEntryType.Information);
			}
			labelTitle.Text = _complete;
			buttonOk.Enabled = true;
			SystemSounds.Beep.Play();
		}
		#endregion
	}
}
