/*
 * Tests the login and debug connections as the main window sees them, with a loopback listener
 * playing the comment server. The tests check the title, which controls are enabled, and that
 * comments reach nameListA. They also check that closing the main window closes the socket.
 * CommentServer sets a process-wide variable, so later NicoLive connections go to the newest
 * listener.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;

using NicoLiveLib;
using Xunit;

namespace NicoOthello.Tests
{
    public class ConnectionTests
    {
        /// <summary>
        /// The comment server stand-in of the test, on this machine; NicoLive is pointed at it.
        /// </summary>
        private static TcpListener CommentServer()
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint once
            // Start has bound it.
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            // NicoLive.Connect reads this variable as host:port for its TcpClient.
            Environment.SetEnvironmentVariable("NICOLIVE_COMMENT_SERVER", "127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port);
            return server;
        }

        [Fact]
        public void Login_ConnectsTheLiveAndItsCommentsReachTheGame()
        {
            TcpListener server = CommentServer();
            Form1 form = Ui.Open();
            try
            {
                Ui.InLoginDialog(form, dialog => Ui.Login(dialog, "user@example.com", "pass", "lv123"));

                Assert.Equal("lv123に接続中 - NicoOthello Ver.1.0.0", form.Text);
                Assert.False(Ui.Find<Button>(form, "button2").Enabled);
                Assert.False(Ui.Find<Button>(form, "button3").Enabled);
                CheckBox signUp = Ui.Find<CheckBox>(form, "checkBox2");
                Assert.True(signUp.Enabled);
                // The broadcast's remaining time counts from the moment of connection.
                LiveInfo info = Ui.Get<NicoLiveBase>(form, "nicoLive").LiveInfo;
                // Connect stamps StartTime with the current Unix seconds, so the gap must never be
                // negative and must be small; 5 seconds allows for a slow run.
                Assert.InRange(DateTimeOffset.UtcNow.ToUnixTimeSeconds() - info.StartTime, 0, 5);

                signUp.Checked = true;
                // Connect already opened the socket during login, and the listener holds it in its
                // backlog until it is accepted here.
                using (TcpClient live = server.AcceptTcpClient())
                {
                    StreamWriter writer = new StreamWriter(live.GetStream(), new UTF8Encoding(false));
                    // The first line splits into not, a and comment, and since a is not a number
                    // the reader skips it. The second line gives user u1, premium 0 and message
                    // taro@参加, which is expected to put taro into nameListA.
                    writer.Write("not a comment\nu1 0 taro@参加\n");
                    writer.Flush();
                    // The comment is raised on the connection's background reading thread, so the
                    // list is waited on instead of checked at once.
                    Ui.PumpUntil(() => Ui.Get<List<string>>(form, "nameListA").Count == 1);
                    Assert.Equal("taro", Ui.Get<List<string>>(form, "nameListA")[0]);
                }
            }
            finally
            {
                form.Close();
                server.Stop();
            }
        }

        [Fact]
        public void Login_EmptyFieldOrUnreachableServerKeepsTheDialogOpen_CancelConnectsNothing()
        {
            TcpListener server = CommentServer();
            // Stopping the listener right away leaves the port with nothing listening, so the
            // later connect attempt is refused.
            server.Stop();
            Form1 form = Ui.Open();
            try
            {
                string emptyMessage = null;
                string refusedMessage = null;
                bool openAfterEmpty = false;
                bool openAfterRefused = false;
                Ui.InLoginDialog(form, dialog =>
                {
                    // An empty live number fails the field check before any connect is tried, so
                    // the dialog stays open with label4 set.
                    Ui.Login(dialog, "user@example.com", "pass", "");
                    openAfterEmpty = dialog.Visible && dialog.DialogResult == DialogResult.None;
                    emptyMessage = Ui.Find<Label>(dialog, "label4").Text;

                    // With every field filled, the TcpClient constructor throws SocketException,
                    // and its message replaces label4's text.
                    Ui.Login(dialog, "user@example.com", "pass", "lv123");
                    openAfterRefused = dialog.Visible && dialog.DialogResult == DialogResult.None;
                    refusedMessage = Ui.Find<Label>(dialog, "label4").Text;

                    Ui.Find<Button>(dialog, "button2").PerformClick();
                });

                Assert.True(openAfterEmpty);
                Assert.Equal("未入力の項目があります", emptyMessage);
                Assert.True(openAfterRefused);
                Assert.NotEqual(emptyMessage, refusedMessage);
                Assert.Equal("NicoOthello Ver.1.0.0", form.Text);
                Assert.False(Ui.Find<CheckBox>(form, "checkBox2").Enabled);
                Assert.True(Ui.Find<Button>(form, "button2").Enabled);
                // IsLogin is set only after the TcpClient connects, so a refused attempt leaves it
                // false.
                Assert.False(Ui.Get<NicoLiveBase>(form, "nicoLive").IsLogin);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void LoginDialog_IsHandedTheInfoSetting()
        {
            Form1 form = Ui.Open();
            try
            {
                Ui.Find<CheckBox>(form, "checkBox6").Checked = false;
                // Starting at true means a false result can only come from the dialog's
                // EnableAccessMypage.
                bool handed = true;
                Ui.InLoginDialog(form, dialog =>
                {
                    handed = dialog.EnableAccessMypage;
                    Ui.Find<Button>(dialog, "button2").PerformClick();
                });
                Assert.False(handed);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void DebugMode_ItsWindowsCommentsReachTheGame_AndShowsAndHidesWithCheckBox7()
        {
            Form1 form = Ui.Open();
            try
            {
                Form window = Ui.StartDebug(form);

                Assert.Equal("デバッグ中 - NicoOthello Ver.1.0.0", form.Text);
                Assert.True(window.Visible);
                Assert.False(Ui.Find<Button>(form, "button2").Enabled);
                CheckBox signUp = Ui.Find<CheckBox>(form, "checkBox2");
                Assert.True(signUp.Enabled);
                signUp.Checked = true;
                Ui.Say("u1", "taro@参加");
                // No wait is used here: the name is expected in nameListA as soon as the comment
                // is sent.
                Assert.Equal(new[] { "taro" }, Ui.Get<List<string>>(form, "nameListA"));

                CheckBox windowShown = Ui.Find<CheckBox>(form, "checkBox7");
                // Unticking checkBox7 is expected to hide the debug window, and ticking it shows
                // the window again.
                windowShown.Checked = false;
                Assert.False(window.Visible);
                windowShown.Checked = true;
                Assert.True(window.Visible);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void ClosingTheMainWindow_EndsTheCommentConnection()
        {
            TcpListener server = CommentServer();
            Form1 form = Ui.Open();
            try
            {
                Ui.InLoginDialog(form, dialog => Ui.Login(dialog, "user@example.com", "pass", "lv123"));
                NicoLiveBase nicoLive = Ui.Get<NicoLiveBase>(form, "nicoLive");
                using (TcpClient live = server.AcceptTcpClient())
                {
                    Assert.True(nicoLive.IsBusy);
                    form.Close();

                    Assert.False(nicoLive.IsBusy);
                    // The timeout turns a connection left open into a failure after 5 seconds
                    // instead of a hang.
                    live.ReceiveTimeout = 5000;
                    // Read returns 0 only at end of stream, which means the client side closed its
                    // socket.
                    Assert.Equal(0, live.GetStream().Read(new byte[1], 0, 1));
                }
            }
            finally
            {
                server.Stop();
            }
        }
    }
}
