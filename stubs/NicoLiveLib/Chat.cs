// Stand-in for the live service's wrapper library (NicoLiveLib): a comment as Form1 reads it.
namespace NicoLiveLib
{
    /// <summary>
    /// 1件のコメント
    /// </summary>
    public class Chat
    {
        /// <summary>
        /// ユーザーID
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// プレミアムフラグ(3は放送の運営)
        /// </summary>
        public int Premium { get; set; }

        /// <summary>
        /// コメント本文
        /// </summary>
        public string Message { get; set; }
    }
}
