namespace Backup.Controls
{
    partial class BackupTimeSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            labelStartTimeTitle = new System.Windows.Forms.Label();
            datePickerTime = new System.Windows.Forms.DateTimePicker();
            comboBoxScheduleType = new System.Windows.Forms.ComboBox();
            labelSchedule = new System.Windows.Forms.Label();
            labelScheduleDay = new System.Windows.Forms.Label();
            comboBoxScheduleDay = new System.Windows.Forms.ComboBox();
            labelCurrentSetting = new System.Windows.Forms.Label();
            labelCurrentSchedule = new System.Windows.Forms.Label();
            checkBoxOverwrite = new System.Windows.Forms.CheckBox();
            tablePanelMain = new System.Windows.Forms.TableLayoutPanel();
            monthCalendarSelected = new System.Windows.Forms.MonthCalendar();
            labelCalendarTitle = new System.Windows.Forms.Label();
            helpProviderMain = new System.Windows.Forms.HelpProvider();
            tablePanelMain.SuspendLayout();
            SuspendLayout();
            // 
            // labelStartTimeTitle
            // 
            labelStartTimeTitle.Dock = System.Windows.Forms.DockStyle.Top;
            labelStartTimeTitle.Font = new System.Drawing.Font("Tahoma", 9.25F);
            labelStartTimeTitle.ForeColor = System.Drawing.Color.Black;
            labelStartTimeTitle.Location = new System.Drawing.Point(5, 283);
            labelStartTimeTitle.Name = "labelStartTimeTitle";
            labelStartTimeTitle.Padding = new System.Windows.Forms.Padding(1);
            labelStartTimeTitle.Size = new System.Drawing.Size(238, 20);
            labelStartTimeTitle.TabIndex = 3;
            labelStartTimeTitle.Text = "&Select a Start Time";
            // 
            // datePickerTime
            // 
            datePickerTime.CustomFormat = "hh:mm:ss tt";
            datePickerTime.Dock = System.Windows.Forms.DockStyle.Top;
            datePickerTime.Font = new System.Drawing.Font("Tahoma", 9.25F);
            datePickerTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            helpProviderMain.SetHelpString(datePickerTime, "Select a start time for the scedule.");
            datePickerTime.Location = new System.Drawing.Point(5, 303);
            datePickerTime.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            datePickerTime.Name = "datePickerTime";
            helpProviderMain.SetShowHelp(datePickerTime, true);
            datePickerTime.ShowUpDown = true;
            datePickerTime.Size = new System.Drawing.Size(238, 22);
            datePickerTime.TabIndex = 4;
            datePickerTime.ValueChanged += new System.EventHandler(DatePicker_ValueChanged);
            // 
            // comboBoxScheduleType
            // 
            comboBoxScheduleType.Dock = System.Windows.Forms.DockStyle.Fill;
            comboBoxScheduleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxScheduleType.FormattingEnabled = true;
            helpProviderMain.SetHelpString(comboBoxScheduleType, "Select a schedule repeat pattern from the list.");
            comboBoxScheduleType.Items.AddRange(new object[] { "Daily", "Weekly", "Bi-Weekly", "Monthly" });
            comboBoxScheduleType.Location = new System.Drawing.Point(110, 3);
            comboBoxScheduleType.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            comboBoxScheduleType.Name = "comboBoxScheduleType";
            helpProviderMain.SetShowHelp(comboBoxScheduleType, true);
            comboBoxScheduleType.Size = new System.Drawing.Size(125, 22);
            comboBoxScheduleType.TabIndex = 1;
            comboBoxScheduleType.SelectedIndexChanged += new System.EventHandler(ComboBox_SelectedIndexChanged);
            // 
            // labelSchedule
            // 
            labelSchedule.Dock = System.Windows.Forms.DockStyle.Fill;
            labelSchedule.Font = new System.Drawing.Font("Tahoma", 9.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            labelSchedule.ForeColor = System.Drawing.Color.Black;
            labelSchedule.Location = new System.Drawing.Point(3, 0);
            labelSchedule.Name = "labelSchedule";
            labelSchedule.Size = new System.Drawing.Size(101, 35);
            labelSchedule.TabIndex = 0;
            labelSchedule.Text = "Schedu&le Type";
            // 
            // labelScheduleDay
            // 
            labelScheduleDay.Dock = System.Windows.Forms.DockStyle.Fill;
            labelScheduleDay.Font = new System.Drawing.Font("Tahoma", 9.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            labelScheduleDay.ForeColor = System.Drawing.Color.Black;
            labelScheduleDay.Location = new System.Drawing.Point(3, 35);
            labelScheduleDay.Name = "labelScheduleDay";
            labelScheduleDay.Size = new System.Drawing.Size(101, 35);
            labelScheduleDay.TabIndex = 2;
            labelScheduleDay.Text = "Schedule D&ay";
            // 
            // comboBoxScheduleDay
            // 
            comboBoxScheduleDay.Dock = System.Windows.Forms.DockStyle.Fill;
            comboBoxScheduleDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxScheduleDay.FormattingEnabled = true;
            helpProviderMain.SetHelpString(comboBoxScheduleDay, "Select a repeat day for a weekly or monthly schedule.");
            comboBoxScheduleDay.Items.AddRange(new object[] { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" });
            comboBoxScheduleDay.Location = new System.Drawing.Point(110, 38);
            comboBoxScheduleDay.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            comboBoxScheduleDay.Name = "comboBoxScheduleDay";
            helpProviderMain.SetShowHelp(comboBoxScheduleDay, true);
            comboBoxScheduleDay.Size = new System.Drawing.Size(125, 22);
            comboBoxScheduleDay.TabIndex = 3;
            comboBoxScheduleDay.SelectedIndexChanged += new System.EventHandler(ComboBox_SelectedIndexChanged);
            // 
            // labelCurrentSetting
            // 
            labelCurrentSetting.Dock = System.Windows.Forms.DockStyle.Top;
            labelCurrentSetting.Font = new System.Drawing.Font("Tahoma", 9.25F);
            labelCurrentSetting.ForeColor = System.Drawing.Color.Black;
            labelCurrentSetting.Location = new System.Drawing.Point(5, 325);
            labelCurrentSetting.Name = "labelCurrentSetting";
            labelCurrentSetting.Padding = new System.Windows.Forms.Padding(1);
            labelCurrentSetting.Size = new System.Drawing.Size(238, 20);
            labelCurrentSetting.TabIndex = 5;
            labelCurrentSetting.Text = "&Default Schedule Information";
            // 
            // labelCurrentSchedule
            // 
            labelCurrentSchedule.BackColor = System.Drawing.Color.White;
            labelCurrentSchedule.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            labelCurrentSchedule.Dock = System.Windows.Forms.DockStyle.Fill;
            labelCurrentSchedule.Font = new System.Drawing.Font("Segoe UI", 9F);
            labelCurrentSchedule.ForeColor = System.Drawing.Color.Black;
            helpProviderMain.SetHelpString(labelCurrentSchedule, "The current backup time and date.");
            labelCurrentSchedule.Location = new System.Drawing.Point(5, 345);
            labelCurrentSchedule.Name = "labelCurrentSchedule";
            helpProviderMain.SetShowHelp(labelCurrentSchedule, true);
            labelCurrentSchedule.Size = new System.Drawing.Size(238, 72);
            labelCurrentSchedule.TabIndex = 6;
            labelCurrentSchedule.Text = "[Type]";
            // 
            // checkBoxOverwrite
            // 
            tablePanelMain.SetColumnSpan(checkBoxOverwrite, 2);
            checkBoxOverwrite.Dock = System.Windows.Forms.DockStyle.Fill;
            checkBoxOverwrite.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Italic);
            checkBoxOverwrite.ForeColor = System.Drawing.Color.Blue;
            helpProviderMain.SetHelpString(checkBoxOverwrite, "Choose if you would like previous backup files overwritten.");
            checkBoxOverwrite.Location = new System.Drawing.Point(3, 73);
            checkBoxOverwrite.Name = "checkBoxOverwrite";
            checkBoxOverwrite.Padding = new System.Windows.Forms.Padding(1);
            helpProviderMain.SetShowHelp(checkBoxOverwrite, true);
            checkBoxOverwrite.Size = new System.Drawing.Size(232, 20);
            checkBoxOverwrite.TabIndex = 4;
            checkBoxOverwrite.Text = "&Overwrite Previous Backup File(s)";
            checkBoxOverwrite.ThreeState = true;
            checkBoxOverwrite.UseCompatibleTextRendering = true;
            checkBoxOverwrite.UseVisualStyleBackColor = true;
            checkBoxOverwrite.CheckedChanged += new System.EventHandler(DatePicker_ValueChanged);
            // 
            // tablePanelMain
            // 
            tablePanelMain.ColumnCount = 2;
            tablePanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tablePanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tablePanelMain.Controls.Add(labelSchedule, 0, 0);
            tablePanelMain.Controls.Add(comboBoxScheduleType, 1, 0);
            tablePanelMain.Controls.Add(labelScheduleDay, 0, 1);
            tablePanelMain.Controls.Add(comboBoxScheduleDay, 1, 1);
            tablePanelMain.Controls.Add(checkBoxOverwrite, 0, 2);
            tablePanelMain.Dock = System.Windows.Forms.DockStyle.Top;
            tablePanelMain.Location = new System.Drawing.Point(5, 5);
            tablePanelMain.Margin = new System.Windows.Forms.Padding(0);
            tablePanelMain.Name = "tablePanelMain";
            tablePanelMain.RowCount = 3;
            tablePanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tablePanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tablePanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tablePanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tablePanelMain.Size = new System.Drawing.Size(238, 96);
            tablePanelMain.TabIndex = 0;
            // 
            // monthCalendarSelected
            // 
            monthCalendarSelected.Dock = System.Windows.Forms.DockStyle.Top;
            helpProviderMain.SetHelpString(monthCalendarSelected, "Click on a single backup start day.");
            monthCalendarSelected.Location = new System.Drawing.Point(5, 121);
            monthCalendarSelected.Margin = new System.Windows.Forms.Padding(12);
            monthCalendarSelected.MinDate = new System.DateTime(2009, 7, 1, 0, 0, 0, 0);
            monthCalendarSelected.Name = "monthCalendarSelected";
            helpProviderMain.SetShowHelp(monthCalendarSelected, true);
            monthCalendarSelected.TabIndex = 2;
            monthCalendarSelected.DateSelected += new System.Windows.Forms.DateRangeEventHandler(MonthCalendarSelected_DateSelected);
            // 
            // labelCalendarTitle
            // 
            labelCalendarTitle.Dock = System.Windows.Forms.DockStyle.Top;
            labelCalendarTitle.Font = new System.Drawing.Font("Tahoma", 9.25F, System.Drawing.FontStyle.Italic);
            labelCalendarTitle.ForeColor = System.Drawing.Color.Black;
            labelCalendarTitle.Location = new System.Drawing.Point(5, 101);
            labelCalendarTitle.Margin = new System.Windows.Forms.Padding(3);
            labelCalendarTitle.Name = "labelCalendarTitle";
            labelCalendarTitle.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            labelCalendarTitle.Size = new System.Drawing.Size(238, 20);
            labelCalendarTitle.TabIndex = 1;
            labelCalendarTitle.Text = "Select Start Da&te";
            // 
            // BackupTimeSettings
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.WhiteSmoke;
            Controls.Add(labelCurrentSchedule);
            Controls.Add(labelCurrentSetting);
            Controls.Add(datePickerTime);
            Controls.Add(labelStartTimeTitle);
            Controls.Add(monthCalendarSelected);
            Controls.Add(labelCalendarTitle);
            Controls.Add(tablePanelMain);
            Font = new System.Drawing.Font("Tahoma", 9.25F);
            Name = "BackupTimeSettings";
            Padding = new System.Windows.Forms.Padding(5);
            Size = new System.Drawing.Size(248, 422);
            Load += new System.EventHandler(BackupTimeSettings_Load);
            tablePanelMain.ResumeLayout(false);
            ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelStartTimeTitle;
        private System.Windows.Forms.DateTimePicker datePickerTime;
        private System.Windows.Forms.ComboBox comboBoxScheduleType;
        private System.Windows.Forms.Label labelSchedule;
        private System.Windows.Forms.Label labelScheduleDay;
        private System.Windows.Forms.ComboBox comboBoxScheduleDay;
        private System.Windows.Forms.Label labelCurrentSetting;
        private System.Windows.Forms.Label labelCurrentSchedule;
        private System.Windows.Forms.CheckBox checkBoxOverwrite;
        private System.Windows.Forms.TableLayoutPanel tablePanelMain;
        private System.Windows.Forms.MonthCalendar monthCalendarSelected;
        private System.Windows.Forms.Label labelCalendarTitle;
        private System.Windows.Forms.HelpProvider helpProviderMain;
    }
}
