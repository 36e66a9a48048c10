using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using Xunit;

namespace NicoOthello.Tests
{
    public class GameTests
    {
        [Fact]
        public void Game_TeamBMovesFirst_AndItsMajorityVotePlacesAndFlips()
        {
            Form1 form = Ui.Game(30, 5, 4, "u1", "u2");
            try
            {
                Assert.Equal(2, Ui.Turn(form));
                Ui.Say("u2", "c4@s");
                Ui.Tick(form);

                Assert.Equal(2, Ui.Stone(form, "C4"));
                Assert.Equal(2, Ui.Stone(form, "D4"));
                Ui.Tick(form);
                Assert.Equal(1, Ui.Turn(form));
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void Vote_CountsOncePerMemberOfTheTeamOnTurnOnALegalSquare_AndATieGoesToTheEarliest()
        {
            // A: u1 and u3, B: u2 and u4.
            Form1 form = Ui.Game(30, 5, 4, "u1", "u2", "u3", "u4");
            try
            {
                Ui.Say("u1", "d3@s");   // team A is not on turn
                Ui.Say("u9", "d3@s");   // not a member
                Ui.Say("u2", "a1@s");   // not a legal square
                Ui.Say("u2", "4c@石");
                Ui.Say("u2", "d3@s");   // a second vote
                Ui.Tick(form);

                // One vote of two on C4 is neither all nor a majority: nothing is placed yet.
                Assert.Equal(2, Ui.Count(form, 2));
                Assert.Equal(2, Ui.Turn(form));

                Ui.Say("u4", "ｄ３＠ｓ");
                Ui.Tick(form);
                Assert.Equal(2, Ui.Stone(form, "C4"));
                Assert.Equal(0, Ui.Stone(form, "D3"));
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void Vote_TimeOutPlacesTheLeadingSquare_AndTheNextTeamWaitsForItsOwnVote()
        {
            // A: u1 and u3, B: u2. One second to vote.
            Form1 form = Ui.Game(1, 5, 4, "u1", "u2", "u3");
            try
            {
                Ui.Say("u2", "c4@s");
                Ui.Tick(form);
                Ui.Tick(form);
                Assert.Equal(1, Ui.Turn(form));

                Ui.Say("u1", "c3@s");
                Ui.Tick(form);
                Assert.Equal(0, Ui.Stone(form, "C3"));
                Thread.Sleep(1000);
                Ui.Tick(form);
                Assert.Equal(1, Ui.Stone(form, "C3"));

                int black = Ui.Count(form, 2);
                Ui.Tick(form);
                Ui.Tick(form);
                Ui.Tick(form);
                Assert.Equal(2, Ui.Turn(form));
                Assert.Equal(black, Ui.Count(form, 2));

                // A vote left pending when the game is stopped does not carry into the next game.
                Ui.Say("u2", "e6@s");
                Ui.Tick(form);
                Ui.Tick(form);
                Ui.Say("u1", "f6@s");
                Assert.Equal(1, Ui.Turn(form));
                CheckBox game = Ui.Find<CheckBox>(form, "checkBox1");
                game.Checked = false;
                game.Checked = true;
                Ui.Tick(form);
                Ui.Tick(form);
                Assert.Equal(2, Ui.Turn(form));
                Assert.Equal(2, Ui.Count(form, 2));
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void NoVote_WaitsTheGraceTimeThenPlacesARandomLegalSquare()
        {
            Form1 form = Ui.Game(0, 1, 4, "u1", "u2");
            try
            {
                Ui.Tick(form);
                Ui.Tick(form);
                Assert.Equal(2, Ui.Count(form, 2));

                Thread.Sleep(1000);
                Ui.Tick(form);
                Assert.Single(new[] { "D3", "C4", "F5", "E6" }, square => Ui.Stone(form, square) == 2);
                Assert.Equal(1, Ui.Turn(form));
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void ASideWithoutAMovePasses_ASingleSquareIsPlacedAutomatically_AndTheCountShowsTheResult()
        {
            Form1 form = Ui.Game(30, 5, 0, "u1", "u2");
            try
            {
                // B can take B1 from A1 or B8 from C8; A's only stone is B8.
                int[,] board = Ui.Get<int[,]>(form, "stoneField");
                Array.Clear(board, 0, board.Length);
                board[1, 0] = 1;
                board[2, 0] = 2;
                board[0, 7] = 2;
                board[1, 7] = 1;
                Ui.Call(form, "ProcessCandidateStone", 2);

                Ui.Say("u2", "a1@s");
                Ui.Tick(form);
                Assert.Equal(2, Ui.Stone(form, "B1"));

                // A has no legal square and passes; B's single square C8 is then played without a vote.
                for (int i = 0; i < 50 && Ui.Stone(form, "C8") == 0; i++)
                {
                    Ui.Tick(form);
                }
                Assert.Equal(2, Ui.Stone(form, "C8"));
                Assert.Equal(0, Ui.Count(form, 1));

                // Neither side can move: the count sorts the stones and shows the result.
                DateTime end = DateTime.Now.AddSeconds(10);
                while (Ui.Get<object>(form, "judgementState").ToString() != "Result" && DateTime.Now < end)
                {
                    Ui.Tick(form);
                }
                Assert.Equal("Result", Ui.Get<object>(form, "judgementState").ToString());
                Assert.Equal(6, Ui.Get<int>(form, "blackCount"));
                Assert.Equal(0, Ui.Get<int>(form, "whiteCount"));
                Assert.Equal(new[] { 2, 2, 2, 2, 2, 2 }, Enumerable.Range(2, 6).Select(y => board[7, y]));
            }
            finally
            {
                form.Close();
            }
        }
    }
}
