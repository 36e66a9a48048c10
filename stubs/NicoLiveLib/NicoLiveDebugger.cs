// Stand-in for the live service's wrapper library (NicoLiveLib): the debug connection, whose window sends
// comments typed into it as if they came from the live.
namespace NicoLiveLib
{
    /// <summary>
    /// デバッグ用のコメント接続
    /// </summary>
    public class NicoLiveDebugger : NicoLiveBase
    {
        private NicoLiveDebuggerForm form;

        public NicoLiveDebugger()
        {
            this.form = new NicoLiveDebuggerForm(this);
        }

        /// <summary>
        /// 接続を開始する
        /// </summary>
        public void StartAllProcess()
        {
            this.IsLogin = true;
            this.IsBusy = true;
        }

        /// <summary>
        /// 窓を表示
        /// </summary>
        public void ShowForm()
        {
            this.form.Show();
        }

        /// <summary>
        /// 窓を非表示
        /// </summary>
        public void HideForm()
        {
            this.form.Hide();
        }

        public override void CancelGetComment()
        {
            this.form.Dispose();
            this.IsBusy = false;
        }
    }
}
