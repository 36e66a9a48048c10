// Stand-in for the live service's wrapper library (NicoLiveLib): the debug connection's window.
using System.Windows.Forms;

namespace NicoLiveLib
{
    /// <summary>
    /// デバッグ用コメント送信画面
    /// </summary>
    internal partial class NicoLiveDebuggerForm : Form
    {
        private NicoLiveDebugger debugger;

        public NicoLiveDebuggerForm(NicoLiveDebugger debugger)
        {
            InitializeComponent();

            this.debugger = debugger;
        }

        /// <summary>
        /// 送信
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            this.debugger.RaiseComment(new Chat { UserId = this.textBox1.Text, Premium = (int)this.numericUpDown1.Value, Message = this.textBox2.Text });
        }

        /// <summary>
        /// 閉じるボタンでは隠すだけ
        /// </summary>
        private void NicoLiveDebuggerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }
    }
}
