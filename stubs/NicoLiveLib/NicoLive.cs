// Stand-in for the live service's wrapper library (NicoLiveLib): the live connection. It reads comments
// from the comment server stand-in named by NICOLIVE_COMMENT_SERVER (host:port, default localhost:2805),
// one line "userId premium comment" per comment.
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace NicoLiveLib
{
    /// <summary>
    /// 放送のコメント接続
    /// </summary>
    public class NicoLive : NicoLiveBase
    {
        private TcpClient client;

        /// <summary>
        /// 放送に接続してコメント受信を始める
        /// </summary>
        /// <param name="liveNum">放送番号</param>
        internal void Connect(string liveNum)
        {
            string server = Environment.GetEnvironmentVariable("NICOLIVE_COMMENT_SERVER") ?? "localhost:2805";
            string[] hostPort = server.Split(':');
            this.client = new TcpClient(hostPort[0], int.Parse(hostPort[1]));

            this.LiveInfo = new LiveInfo { LiveNum = liveNum, StartTime = DateTimeOffset.UtcNow.ToUnixTimeSeconds() };
            this.IsLogin = true;
            this.IsBusy = true;

            Thread thread = new Thread(this.ReadComments);
            thread.IsBackground = true;
            thread.Start(new StreamReader(this.client.GetStream(), Encoding.UTF8));
        }

        /// <summary>
        /// 受信スレッド: 1行1コメント、形式の違う行は読み飛ばす
        /// </summary>
        private void ReadComments(object state)
        {
            StreamReader reader = (StreamReader)state;
            try
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string[] data = line.Split(new char[] { ' ' }, 3);
                    int premium;
                    if (data.Length == 3 && int.TryParse(data[1], out premium))
                    {
                        this.RaiseComment(new Chat { UserId = data[0], Premium = premium, Message = data[2] });
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            this.IsBusy = false;
        }

        public override void CancelGetComment()
        {
            this.client.Close();
            this.IsBusy = false;
        }
    }
}
