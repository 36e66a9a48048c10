// Stand-in for the live service's wrapper library (NicoLiveLib): the login dialog. The sign-in service is
// not rebuilt: any mail address and password that are not empty are taken.
using System;
using System.Net.Sockets;
using System.Windows.Forms;

namespace NicoLiveLib
{
    /// <summary>
    /// ログイン画面
    /// </summary>
    public partial class LoginForm : Form
    {
        public LoginForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ログインさせる接続
        /// </summary>
        public NicoLiveBase NicoLive { get; set; }

        /// <summary>
        /// ログイン時にユーザーページの情報を取得するか(そのページはサービス側のもの)
        /// </summary>
        public bool EnableAccessMypage { get; set; }

        /// <summary>
        /// ログインして放送に接続する
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (this.textBox1.Text.Length == 0 || this.textBox2.Text.Length == 0 || this.textBox3.Text.Length == 0)
            {
                this.label4.Text = "未入力の項目があります";
                return;
            }

            try
            {
                ((NicoLive)this.NicoLive).Connect(this.textBox3.Text);
            }
            catch (SocketException ex)
            {
                this.label4.Text = ex.Message;
                return;
            }

            this.DialogResult = DialogResult.OK;
        }
    }
}
