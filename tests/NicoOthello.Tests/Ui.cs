using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using NicoLiveLib;
using Xunit;

// WinForms under Mono wants one UI thread.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NicoOthello.Tests
{
    /// <summary>
    /// Drives Form1 as a user and the connection do: controls by name, comments through the debug window.
    /// </summary>
    internal static class Ui
    {
        /// <summary>
        /// Form1 shown. A missing image would block its constructor in a message box, so that fails first.
        /// </summary>
        public static Form1 Open()
        {
            Assert.True(File.Exists(Application.StartupPath + "/image/back.png"));
            Form1 form = new Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Form1 on the debug connection with sign-up open, the joiners in order (u1 goes to A, u2 to B, …),
        /// the given times in seconds, wall mode off and the game started. The test drives the ticks.
        /// </summary>
        public static Form1 Game(int vote, int grace, int pass, params string[] joiners)
        {
            Form1 form = Open();
            StartDebug(form);
            Find<CheckBox>(form, "checkBox3").Checked = false;
            Find<CheckBox>(form, "checkBox2").Checked = true;
            foreach (string id in joiners)
            {
                Say(id, id + "@参加");
            }
            Find<NumericUpDown>(form, "numericUpDown2").Value = vote;
            Find<NumericUpDown>(form, "numericUpDown3").Value = grace;
            Find<NumericUpDown>(form, "numericUpDown6").Value = pass;
            Find<NumericUpDown>(form, "numericUpDown4").Value = 0;
            Find<CheckBox>(form, "checkBox1").Checked = true;
            return form;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        /// <summary>
        /// デバッグ (button3 sits on the hidden panel3, so its handler is called); returns the debug window.
        /// </summary>
        public static Form StartDebug(Form1 form)
        {
            Call(form, "button3_Click", form, EventArgs.Empty);
            return DebugWindow();
        }

        public static Form DebugWindow()
        {
            return Application.OpenForms.Cast<Form>().Last(f => f.Name == "NicoLiveDebuggerForm");
        }

        /// <summary>
        /// One viewer's comment, typed into the debug window and sent.
        /// </summary>
        public static void Say(string userId, string comment, int premium = 0)
        {
            Form window = DebugWindow();
            Find<TextBox>(window, "textBox1").Text = userId;
            Find<NumericUpDown>(window, "numericUpDown1").Value = premium;
            Find<TextBox>(window, "textBox2").Text = comment;
            Find<Button>(window, "button1").PerformClick();
        }

        /// <summary>
        /// One timer step, a little after the last so that a deadline of "now" has passed.
        /// </summary>
        public static void Tick(Form1 form)
        {
            Thread.Sleep(20);
            Call(form, "timer1_Tick", form, EventArgs.Empty);
        }

        public static int Stone(Form1 form, string square)
        {
            return Get<int[,]>(form, "stoneField")[square[0] - 'A', square[1] - '1'];
        }

        public static int Count(Form1 form, int stone)
        {
            return Get<int[,]>(form, "stoneField").Cast<int>().Count(s => s == stone);
        }

        /// <summary>
        /// The team on turn: 1 is A (white), 2 is B (black).
        /// </summary>
        public static int Turn(Form1 form)
        {
            return Get<int>(form, "processingTeam");
        }

        /// <summary>
        /// Presses ログイン and runs act on the login dialog from inside its modal loop.
        /// </summary>
        public static void InLoginDialog(Form1 form, Action<LoginForm> act)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                LoginForm dialog = Application.OpenForms.OfType<LoginForm>().FirstOrDefault(f => f.Visible);
                if (dialog != null)
                {
                    timer.Stop();
                    act(dialog);
                }
            };
            timer.Start();
            Find<Button>(form, "button2").PerformClick();
            timer.Dispose();
        }

        public static void Login(LoginForm dialog, string mail, string password, string liveNum)
        {
            Find<TextBox>(dialog, "textBox1").Text = mail;
            Find<TextBox>(dialog, "textBox2").Text = password;
            Find<TextBox>(dialog, "textBox3").Text = liveNum;
            Find<Button>(dialog, "button1").PerformClick();
        }

        /// <summary>
        /// Pumps the UI thread until cond holds or five seconds pass.
        /// </summary>
        public static void PumpUntil(Func<bool> cond)
        {
            DateTime end = DateTime.Now.AddSeconds(5);
            while (!cond() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(cond());
        }
    }
}
