/*
 * Shows received comments as rows of user ID and text, each row in a colour the caller picks. A
 * close by the user only hides the window, so the rows stay for the next Show.
 */
using System.Drawing;
using System.Windows.Forms;

using NicoLiveLib;

namespace NicoOthello
{
    /// <summary>
    /// コメント表示画面
    /// </summary>
    public partial class CommentForm : Form
    {
        public CommentForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コメントを1行追加して最新行を表示する
        /// </summary>
        /// <param name="chat">コメント</param>
        /// <param name="color">表示色</param>
        public void InsertDatabese(Chat chat, Color color)
        {
            // The cells follow the designer's column order, user ID then message. EnsureVisible
            // scrolls so the newest row stays in view.
            ListViewItem item = new ListViewItem(new string[] { chat.UserId, chat.Message });
            item.ForeColor = color;
            this.listView1.Items.Add(item);
            item.EnsureVisible();
        }

        /// <summary>
        /// 閉じるボタンでは隠すだけ
        /// </summary>
        private void CommentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only closes started by the user are cancelled, so closes from Application.Exit or a
            // Windows shutdown still go through.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }
    }
}
