/*
 * Shows the application's message log in a read-only rich text box and lets the user clear it and
 * choose the viewer's font and color. LoadMessages pulls content from LogHandler.GetErrorMessages
 * and disables the clear link when nothing comes back. The text box font and color are bound to
 * the ViewerFont and ViewerColor user settings. The load handler reapplies them, the font and
 * reset buttons change them, and closing the form writes the current font and color back and saves
 * them.
 */
using System;
using System.Drawing;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;

namespace Backup.Controls
{
  /// <summary>
  /// Displays the application messages.
  /// </summary>
  internal sealed class MessageViewerForm : Form
  {
    #region Membership

    #region Instance data

    private System.ComponentModel.IContainer components = null;
    private RichTextBox _labelData;
    private LinkLabel _linkClearMessages;
    private ToolStrip toolStripMessages;
    private ToolStripButton toolButtonFonts;
    private ToolStripButton toolButtonReset;

    #endregion

    #region Methods

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
        components.Dispose();

      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// The bindings use OnPropertyChanged, so any font or color assigned to the text box is pushed
    /// into the settings object at once. The text box is added first, so docking lays out the tool
    /// strip and the bottom link before Fill takes the remaining space.
    /// </summary>
    private void InitializeComponent()
    {
      _linkClearMessages = new LinkLabel();
      toolStripMessages = new ToolStrip();
      toolButtonFonts = new ToolStripButton();
      toolButtonReset = new ToolStripButton();
      _labelData = new RichTextBox();
      toolStripMessages.SuspendLayout();
      SuspendLayout();
      // 
      // _linkClearMessages
      // 
      _linkClearMessages.Dock = DockStyle.Bottom;
      _linkClearMessages.Font = new Font("Tahoma", 10F);
      _linkClearMessages.Location = new Point(9, 404);
      _linkClearMessages.Name = "_linkClearMessages";
      _linkClearMessages.Padding = new Padding(2);
      _linkClearMessages.Size = new Size(566, 24);
      _linkClearMessages.TabIndex = 2;
      _linkClearMessages.TabStop = true;
      _linkClearMessages.Text = "Clear &All Messages";
      _linkClearMessages.TextAlign = ContentAlignment.MiddleLeft;
      _linkClearMessages.LinkClicked += new LinkLabelLinkClickedEventHandler(LinkClearMessages_LinkClicked);
      // 
      // toolStripMessages
      // 
      toolStripMessages.BackColor = Color.SlateGray;
      toolStripMessages.Items.AddRange(new ToolStripItem[] {
            toolButtonFonts,
            toolButtonReset});
      toolStripMessages.Location = new Point(9, 9);
      toolStripMessages.Name = "toolStripMessages";
      toolStripMessages.Size = new Size(566, 25);
      toolStripMessages.TabIndex = 3;
      toolStripMessages.Text = "toolStrip1";
      // 
      // toolButtonFonts
      // 
      toolButtonFonts.Font = new Font("Segoe UI", 9F);
      toolButtonFonts.ForeColor = Color.White;
      toolButtonFonts.Image = Properties.Resources.Color;
      toolButtonFonts.ImageTransparentColor = Color.Magenta;
      toolButtonFonts.Name = "toolButtonFonts";
      toolButtonFonts.Size = new Size(198, 22);
      toolButtonFonts.Text = "Message Viewer Fonts and Color";
      toolButtonFonts.Click += new EventHandler(ToolButtonFonts_Click);
      // 
      // toolButtonReset
      // 
      toolButtonReset.ForeColor = Color.White;
      toolButtonReset.Image = Properties.Resources.RecolorPicture;
      toolButtonReset.ImageTransparentColor = Color.Magenta;
      toolButtonReset.Name = "toolButtonReset";
      toolButtonReset.Size = new Size(87, 22);
      toolButtonReset.Text = "Reset Color";
      toolButtonReset.Click += new EventHandler(ToolButtonReset_Click);
      // 
      // _labelData
      // 
      _labelData.BackColor = Color.White;
      _labelData.BorderStyle = BorderStyle.FixedSingle;
      _labelData.DataBindings.Add(new Binding("Font", Properties.Settings.Default, "ViewerFont", true, DataSourceUpdateMode.OnPropertyChanged));
      _labelData.DataBindings.Add(new Binding("ForeColor", Properties.Settings.Default, "ViewerColor", true, DataSourceUpdateMode.OnPropertyChanged));
      _labelData.Dock = DockStyle.Fill;
      _labelData.Font = Properties.Settings.Default.ViewerFont;
      _labelData.ForeColor = Properties.Settings.Default.ViewerColor;
      _labelData.Location = new Point(9, 34);
      _labelData.Margin = new Padding(5, 5, 5, 7);
      _labelData.Name = "_labelData";
      _labelData.ReadOnly = true;
      _labelData.Size = new Size(566, 370);
      _labelData.TabIndex = 1;
      _labelData.Text = "Messages";
      // 
      // MessageViewerForm
      // 
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      BackColor = Color.White;
      ClientSize = new Size(584, 437);
      Controls.Add(_labelData);
      Controls.Add(_linkClearMessages);
      Controls.Add(toolStripMessages);
      MinimizeBox = false;
      Name = "MessageViewerForm";
      Padding = new Padding(9);
      ShowIcon = false;
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Text = "AsaBackup - Application Message Viewer";
      Load += new EventHandler(MessageViewer_Load);
      FormClosing += new FormClosingEventHandler(MessageViewer_FormClosing);
      toolStripMessages.ResumeLayout(false);
      toolStripMessages.PerformLayout();
      ResumeLayout(false);
      PerformLayout();
    }

    #endregion

    /// <summary>
    /// Creates an instance of the message viewer.
    /// </summary>
    public MessageViewerForm()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Loads the application messages from the log file.
    /// </summary>
    /// <param name="asArray">Load messages as an array (true) or as a single message (false).</param>
    [PrincipalPermission(SecurityAction.Assert, Role = @"Administrator")]
    internal void LoadMessages(bool asArray)
    {
      object messages;

      // The result is a string[] when asArray is true, a single string otherwise, and null when
      // the log file is missing or cannot be read.
      messages = LogHandler.GetErrorMessages(asArray);

      // Evaluate whether the last operation retrieved message content
      if (asArray)
      {
        if (messages != null)
        {
          // Messages were returned as a string array
          if (asArray)
            _labelData.Lines = (string[])messages;
        }
        else
        {
          // No messages were returned from system
          _labelData.Text = Properties.Resources.NoMessages;
          // With no log there is nothing to clear, and nothing in this form enables the link
          // again.
          _linkClearMessages.Enabled = false;
        }
      }
      else
      {
        if (messages != null)
        {
          // Messages were returned as a single "blob" string
          string viewerMessage = messages.ToString();
          // For example, a log holding one entry with code 5 shows as "Message Code: 5", a
          // newline, then the message text.
          _labelData.Text = viewerMessage;
        }
        else
        {
          // No messages were returned from system
          _labelData.Text = Properties.Resources.NoMessages;
          _linkClearMessages.Enabled = false;
        }
      }

      // Force the updated content to appear in viewer
      _labelData.Refresh();
    }

    private void LinkClearMessages_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      // Button2 makes Cancel the default, so pressing Enter does not delete the log.
      DialogResult result = MessageBox.Show(Properties.Resources.ConfirmClearMessages, Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
      if (result == DialogResult.OK)
      {
        // Remove messages from the log
        if (LogHandler.ClearErrorMessages())
        {
          // ClearErrorMessages also returns true when the file did not exist.
          _labelData.Text = string.Empty;
          _labelData.Refresh();
        }
        else
        {
          MessageBox.Show(Properties.Resources.FailClearMessages, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
        }
        // The link is disabled whether or not the delete succeeded.
        _linkClearMessages.Enabled = false;
      }
    }

    private void ToolButtonFonts_Click(object sender, EventArgs e)
    {
      // Create an instance of the font chooser dialog
      FontDialog dlgFonts = new FontDialog();
      dlgFonts.AllowScriptChange = false;
      dlgFonts.AllowSimulations = true;
      dlgFonts.AllowVectorFonts = true;
      dlgFonts.AllowVerticalFonts = true;
      // Seeding the dialog with the current color makes it open on what the viewer already shows.
      dlgFonts.Color = _labelData.ForeColor;
      dlgFonts.FontMustExist = true;
      dlgFonts.ShowColor = true;
      dlgFonts.ShowEffects = true;
      dlgFonts.ShowHelp = false;

      // Apply the font and color the user has chosen
      if (dlgFonts.ShowDialog() == DialogResult.OK)
      {
        // Through the data bindings these assignments also update the settings, but they are saved
        // only when the form closes.
        _labelData.Font = dlgFonts.Font;
        _labelData.ForeColor = dlgFonts.Color;
        _labelData.Invalidate();
      }
      dlgFonts.Dispose();
      dlgFonts = null;
    }

    private void MessageViewer_FormClosing(object sender, FormClosingEventArgs e)
    {
      Properties.Settings.Default.ViewerColor = _labelData.ForeColor;
      Properties.Settings.Default.ViewerFont = _labelData.Font;
      Properties.Settings.Default.Save();
    }

    private void ToolButtonReset_Click(object sender, EventArgs e)
    {
      // Prompt the user before restoring the default font and color
      DialogResult result = MessageBox.Show(Properties.Resources.ResetColorPrompt, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
      if (result == DialogResult.Yes)
      {
        // Unlike the font dialog path, the reset values of Tahoma 10 regular and blue are saved at
        // once.
        Properties.Settings.Default.ViewerFont = new Font(@"Tahoma", 10F, FontStyle.Regular);
        Properties.Settings.Default.ViewerColor = Color.Blue;
        _labelData.ForeColor = Properties.Settings.Default.ViewerColor;
        _labelData.Font = Properties.Settings.Default.ViewerFont;
        _labelData.Invalidate();
        Properties.Settings.Default.Save();
      }
    }

    private void MessageViewer_Load(object sender, EventArgs e)
    {
      // Restore font and color from user's last saved state
      _labelData.ForeColor = Properties.Settings.Default.ViewerColor;

      // When no font is stored, the text box keeps the font it already has.
      if (Properties.Settings.Default.ViewerFont != null)
        _labelData.Font = Properties.Settings.Default.ViewerFont;

      _labelData.Invalidate();
    }

    #endregion

    #endregion
  }
}
