/*
 * Tests two controls on their own: the duplicate handling of InformationList.AddItems, and the
 * message viewer's cycle of loading the log file and clearing it.
 */
using System;
using System.Windows.Forms;
using Backup.Controls;
using Backup.Properties;
using Xunit;

namespace Backup.Tests
{
    public class ControlTests
    {
        [Fact]
        public void AddItemsSkipsPathsAlreadyListedAndRaisesNoEvent()
        {
            using (var list = new InformationList())
            {
                bool raised = false;
                list.ScheduledCollectionChanged += (sender, e) => raised = true;
                list.AddItems(new[] { "/a", "/b" }, ItemType.Scheduled);
                // "/b" is already listed, so only "/c" is added, giving three entries in both
                // FileCollection and the list box. AddItems must not raise
                // ScheduledCollectionChanged, so raising it is left to the caller.
                list.AddItems(new[] { "/b", "/c" }, ItemType.Scheduled);

                Assert.Equal(new[] { "/a", "/b", "/c" }, list.FileCollection);
                Assert.Equal(3, Parts.Get<ListBox>(list, "listBoxFiles").Items.Count);
                Assert.Empty(list.BackupCollection);
                Assert.False(raised);
            }
        }

        [Fact]
        public void TheMessageViewerShowsTheLogAndClearAllMessagesEmptiesIt()
        {
            Parts.FreshData();
            LogHandler.WriteMessageToFile("disk full", 5);
            using (var viewer = new MessageViewerForm())
            {
                viewer.LoadMessages(false);
                var text = Parts.Get<RichTextBox>(viewer, "_labelData");
                Assert.Contains("disk full", text.Text);

                using (var answers = new Answers("OK"))
                {
                    // The handler asks for confirmation with ConfirmClearMessages first. After
                    // Answers presses OK, the text box is empty and the stored log is gone, so
                    // GetErrorMessages returns null.
                    Parts.Call(viewer, "LinkClearMessages_LinkClicked", viewer, null);
                    Assert.Contains(Resources.ConfirmClearMessages, answers.Shown[0]);
                }

                Assert.Equal(string.Empty, text.Text);
            }

            Assert.Null(LogHandler.GetErrorMessages(false));
        }
    }
}
