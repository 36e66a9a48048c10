/*
 * Starts the program through its real entry point and, from a timer running inside its message
 * loop, captures the main window's title, board array and painted canvas, then closes the window
 * so the entry point can return and the captured values can be checked.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Xunit;

namespace NicoOthello.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_OpensTheMainWindowAndPaintsTheBoardInWallLayout()
        {
            string title = null;
            int[,] board = null;
            Bitmap shot = null;
            // A WinForms timer created before Main runs on this thread, so its handler fires while
            // Main pumps messages.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                // The handler returns early until a Form1 is visible, so it retries every 100 ms.
                Form1 form = Application.OpenForms.OfType<Form1>().LastOrDefault();
                if (form == null || !form.Visible)
                {
                    return;
                }
                // Stopped before the form is closed, so the handler captures only once.
                timer.Stop();
                title = form.Text;
                board = Ui.Get<int[,]>(form, "stoneField");
                Control canvas = Ui.Find<Control>(form, "bufferedCanvas1");
                shot = new Bitmap(canvas.Width, canvas.Height);
                canvas.DrawToBitmap(shot, new Rectangle(Point.Empty, canvas.Size));
                form.Close();
            };
            timer.Start();

            // Program.Main, as the program starts.
            typeof(Form1).Assembly.EntryPoint.Invoke(null, null);
            // By now Main has returned after the form was closed.
            timer.Dispose();

            Assert.Equal("NicoOthello Ver.1.0.0", title);
            // The four centre stones and the 28 edge stones of the wall.
            Assert.Equal(new[] { 1, 2, 2, 1 }, new[] { board[3, 3], board[4, 3], board[3, 4], board[4, 4] });
            // Each pass checks one square of each edge: top row, bottom row, left column and right
            // column.
            for (int i = 0; i < 8; i++)
            {
                Assert.All(new[] { board[i, 0], board[i, 7], board[0, i], board[7, i] }, stone => Assert.NotEqual(0, stone));
            }
            // 28 edge squares plus the 4 centre ones make 32, so no other square holds a stone.
            Assert.Equal(32, board.Cast<int>().Count(stone => stone != 0));
            // The placeholder art is painted: the board, the white stone at D4 and the black one at E4.
            Assert.Equal(Color.FromArgb(0x2e, 0x7d, 0x32).ToArgb(), shot.GetPixel(200, 350).ToArgb());
            // D4 is board[3,3], value 1, painted white; E4 is board[4,3], value 2, painted black.
            Assert.Equal(Color.White.ToArgb(), shot.GetPixel(144 + 91 + 11, 70 + 91 + 11).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), shot.GetPixel(144 + 122 + 11, 70 + 91 + 11).ToArgb());
        }
    }
}
