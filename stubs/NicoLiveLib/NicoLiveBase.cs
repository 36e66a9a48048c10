// Stand-in for the live service's wrapper library (NicoLiveLib): the common part of a comment connection.
namespace NicoLiveLib
{
    /// <summary>
    /// コメント接続の基底クラス
    /// </summary>
    public abstract class NicoLiveBase
    {
        /// <summary>
        /// コメント受信
        /// </summary>
        public event CommentEventHandler OnComment;

        /// <summary>
        /// 放送に接続済みか
        /// </summary>
        public bool IsLogin { get; protected set; }

        /// <summary>
        /// 接続中の放送情報(未接続なら null)
        /// </summary>
        public LiveInfo LiveInfo { get; protected set; }

        /// <summary>
        /// コメント受信中か
        /// </summary>
        public bool IsBusy { get; protected set; }

        /// <summary>
        /// false の間は OnComment を発生させない
        /// </summary>
        public bool EnableCommentEvent { get; set; } = true;

        /// <summary>
        /// コメント受信を止める
        /// </summary>
        public abstract void CancelGetComment();

        /// <summary>
        /// OnComment を発生させる
        /// </summary>
        internal void RaiseComment(Chat chat)
        {
            CommentEventHandler handler = this.OnComment;
            if (this.EnableCommentEvent && handler != null)
            {
                handler(this, new CommentEventArgs(chat));
            }
        }
    }
}
