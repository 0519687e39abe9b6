/*
 * A button that carries a check box on its left and shows one of three images for a task state.
 * Toggling the check drives the state: checked shows Complete and unchecked shows Pending. The
 * designer creates the check box, but it is added and docked here.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Backup.State;

namespace Backup.Controls
{
	[ToolboxBitmap(typeof(Button))]
	internal partial class TaskButton : Button
	{
		private string _taskName;

		[Category("Task Description")]
		[Browsable(true)]
		[Description("A default task name title for the button")]
		public string TaskName
		{
			get { return _taskName; }
			set { _taskName = value; }
		}

		[Browsable(false)]
		public bool Checked
		{
			get { return checkBoxStatus.Checked; }
		}

		[Browsable(true)]
		[Category("Task Appearance")]
		public TaskStatus TaskStatus
		{
			// ImageIndex is the only stored state: 0 reads as Complete, 1 as Pending, and any
			// other index as Warning.
			get
			{
				if (ImageIndex == 0)
					return TaskStatus.Complete;

				return ImageIndex == 1 ? TaskStatus.Pending : TaskStatus.Warning;
			}

			set
			{
				var taskStat = value;

				switch (taskStat)
				{
					case (TaskStatus.Pending):
						ImageIndex = 1;
						break;
					case (TaskStatus.Warning):
						ImageIndex = 2;
						break;
					case (TaskStatus.Complete):
						ImageIndex = 0;
						break;
					// None uses Pending's image, so it reads back as Pending.
					case (TaskStatus.None):
						ImageIndex = 1;
						break;
				}
				Invalidate(true);
			}
		}

		public TaskButton()
		{
			InitializeComponent();
			// The designer sets BackColor to Transparent, which needs
			// SupportsTransparentBackColor.
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			checkBoxStatus.Dock = DockStyle.Left;
			checkBoxStatus.Padding = new Padding(5);
			checkBoxStatus.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
			checkBoxStatus.Checked = false;
			Controls.Add(checkBoxStatus);
			checkBoxStatus.BringToFront();
		}

		/// <summary>
		/// The toggle also fires checkBoxStatus_CheckedChanged, which has already set the same
		/// status by the time the code below runs.
		/// </summary>
		private void TaskButton_Click(object sender, EventArgs e)
		{
			checkBoxStatus.Checked = !checkBoxStatus.Checked;

			if (checkBoxStatus.Checked)
			{
				TaskStatus = TaskStatus.Complete;
			}
			else
			{
				TaskStatus = TaskStatus.Pending;
			}
		}

		private void checkBoxStatus_CheckedChanged(object sender, EventArgs e)
		{
			if (checkBoxStatus.Checked)
			{
				TaskStatus = TaskStatus.Complete;
			}
			else
			{
				TaskStatus = TaskStatus.Pending;
			}
		}

	}
}
