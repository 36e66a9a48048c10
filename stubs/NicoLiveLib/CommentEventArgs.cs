// Stand-in for the live service's wrapper library (NicoLiveLib): the comment event.
using System;

namespace NicoLiveLib
{
    /// <summary>
    /// コメント受信イベント
    /// </summary>
    public delegate void CommentEventHandler(object sender, CommentEventArgs e);

    /// <summary>
    /// コメント受信イベントの引数
    /// </summary>
    public class CommentEventArgs : EventArgs
    {
        public CommentEventArgs(Chat chat)
        {
            this.Chat = chat;
        }

        /// <summary>
        /// 受信したコメント
        /// </summary>
        public Chat Chat { get; private set; }
    }
}
