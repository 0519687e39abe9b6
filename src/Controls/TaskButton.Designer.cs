using System;
using System.ComponentModel;

using System.Windows.Forms;
using System.Drawing;


namespace Backup.Controls
{
	internal partial class TaskButton
	{
		private IContainer components;
		private ImageList imageListMain;
		private CheckBox checkBoxStatus;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			components = new Container();
			var resources = new ComponentResourceManager(typeof(TaskButton));
			imageListMain = new ImageList(components);
			checkBoxStatus = new CheckBox();
			SuspendLayout();
			//
			// imageListMain
			//
			imageListMain.ImageStream = ((ImageListStreamer)(resources.GetObject("imageListMain.ImageStream")));
			imageListMain.TransparentColor = Color.Magenta;
			imageListMain.Images.SetKeyName(0, "Task.bmp");
			imageListMain.Images.SetKeyName(1, "Copy.bmp");
			imageListMain.Images.SetKeyName(2, "Warning.bmp");
			//
			// checkBoxStatus
			//
			checkBoxStatus.Font = new Font("Arial", 15F);
			checkBoxStatus.Location = new Point(0, 0);
			checkBoxStatus.Name = "checkBoxStatus";
			checkBoxStatus.Size = new Size(26, 26);
			checkBoxStatus.TabIndex = 0;
			checkBoxStatus.UseVisualStyleBackColor = true;
			checkBoxStatus.CheckedChanged += new EventHandler(checkBoxStatus_CheckedChanged);
			//
			// TaskButton
			//
			BackColor = Color.Transparent;
			Font = new Font("Arial", 9F, FontStyle.Italic, GraphicsUnit.Point, 0);
			ForeColor = Color.MidnightBlue;
			ImageAlign = ContentAlignment.TopLeft;
			ImageIndex = 0;
			ImageList = imageListMain;
			Margin = new Padding(0, 5, 0, 5);
			Padding = new Padding(2);
			Size = new Size(200, 60);
			TextAlign = ContentAlignment.TopLeft;
			TextImageRelation = TextImageRelation.ImageBeforeText;
			UseCompatibleTextRendering = true;
			UseVisualStyleBackColor = false;
			Click += new EventHandler(TaskButton_Click);
			ResumeLayout(false);
		}
		#endregion

	}
}
