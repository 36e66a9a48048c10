/*
 * Drives the main window through the Ui helpers to check the comment window. Each comment must be
 * listed with its user ID, its text and a colour, and a close request must hide the window while
 * keeping its rows.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Xunit;

namespace NicoOthello.Tests
{
    public class CommentFormTests
    {
        [Fact]
        public void CommentWindow_ListsEveryCommentInItsColour_AndItsCloseBoxHidesIt()
        {
            Form1 form = Ui.Open();
            CommentForm window = Ui.Get<CommentForm>(form, "comForm");
            try
            {
                Ui.StartDebug(form);
                CheckBox shown = Ui.Find<CheckBox>(form, "checkBox5");
                shown.Checked = true;
                Assert.True(window.Visible);

                Ui.Find<CheckBox>(form, "checkBox2").Checked = true;
                Ui.Say("u1", "taro@参加");
                Ui.Say("u2", "hana@e");
                Ui.Find<CheckBox>(form, "checkBox1").Checked = true;
                Ui.Say("u2", "c4@s");
                Ui.Say("u3", "hello");
                Ui.Say("u4", "運営です", 3);

                ListView list = Ui.Find<ListView>(window, "listView1");
                Assert.Equal(new[] { "u1", "u2", "u2", "u3", "u4" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Equal("c4@s", list.Items[2].SubItems[1].Text);
                // The expected colours, in order: Red and Blue while only checkBox2 is ticked,
                // Indigo after checkBox1 is ticked, Black for plain text and OrangeRed for premium
                // 3.
                Assert.Equal(new[] { Color.Red, Color.Blue, Color.Indigo, Color.Black, Color.OrangeRed }, list.Items.Cast<ListViewItem>().Select(i => i.ForeColor));

                // The close box.
                window.Close();
                Assert.False(window.Visible);
                // Hiding the window is expected to untick checkBox5, and ticking it again shows
                // the same five rows.
                Assert.False(shown.Checked);

                shown.Checked = true;
                Assert.True(window.Visible);
                Assert.Equal(5, list.Items.Count);
            }
            finally
            {
                form.Close();
                // The window only hides on a close request, so it is disposed here explicitly.
                window.Dispose();
            }
        }
    }
}
