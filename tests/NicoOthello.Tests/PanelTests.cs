/*
 * Drives an opened Form1 through its settings controls, found by name, and reads its private
 * fields by reflection to see their effect. Each test opens its own form and closes it in finally,
 * so no setting carries over to the next test.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Xunit;

namespace NicoOthello.Tests
{
    public class PanelTests
    {
        [Fact]
        public void Settings_ShowsPanel1_AndItsTimesAreTakenAtGameStart()
        {
            Form1 form = Ui.Open();
            try
            {
                Ui.StartDebug(form);
                // Checking checkBox4 is what makes panel1 visible.
                Ui.Find<CheckBox>(form, "checkBox4").Checked = true;
                Assert.True(Ui.Find<Panel>(form, "panel1").Visible);

                // numericUpDown2, 3, 6 and 4 land in that order in decSeconds, waitSeconds,
                // passSeconds and resSeconds, the vote, grace, pass and fourth time that Ui.Game
                // also sets, there with the fourth at zero.
                Ui.Find<NumericUpDown>(form, "numericUpDown2").Value = 12;
                Ui.Find<NumericUpDown>(form, "numericUpDown3").Value = 7;
                Ui.Find<NumericUpDown>(form, "numericUpDown6").Value = 3;
                Ui.Find<NumericUpDown>(form, "numericUpDown4").Value = 2;
                // numericUpDown1 becomes timer1.Interval, a WinForms interval in milliseconds, so
                // 50 here is asserted as 50 below.
                Ui.Find<NumericUpDown>(form, "numericUpDown1").Value = 50;
                Ui.Find<CheckBox>(form, "checkBox2").Checked = true;
                // The game is started last, after every value is entered, so the fields read below
                // must hold the numbers typed above.
                Ui.Find<CheckBox>(form, "checkBox1").Checked = true;

                Assert.Equal(new[] { 12, 7, 3, 2 }, new[] { "decSeconds", "waitSeconds", "passSeconds", "resSeconds" }.Select(f => Ui.Get<int>(form, f)));
                Assert.Equal(50, Ui.Get<Timer>(form, "timer1").Interval);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void Reset_ClearsTheMembers_AndIsBlockedWhileAGameRuns()
        {
            Form1 form = Ui.Open();
            try
            {
                Ui.StartDebug(form);
                // Sign-up must be open for the two joins to count; u1 lands in A and u2 in B
                // before button1 empties both lists.
                Ui.Find<CheckBox>(form, "checkBox2").Checked = true;
                Ui.Say("u1", "taro@参加");
                Ui.Say("u2", "hana@参加");
                Button reset = Ui.Find<Button>(form, "button1");
                reset.PerformClick();

                Assert.Empty(Ui.Get<List<string>>(form, "idListA"));
                Assert.Empty(Ui.Get<List<string>>(form, "idListB"));
                // After the reset the alternation starts over, so u2, which was in B, now joins A
                // as the first member.
                Ui.Say("u2", "hana@参加");
                Assert.Equal(new[] { "u2" }, Ui.Get<List<string>>(form, "idListA"));

                CheckBox game = Ui.Find<CheckBox>(form, "checkBox1");
                // While checkBox1 has a game running, button1 is disabled; stopping the game
                // enables it again.
                game.Checked = true;
                Assert.False(reset.Enabled);
                game.Checked = false;
                Assert.True(reset.Enabled);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void WallMode_PutsTheEdgeRingOnAndOff()
        {
            Form1 form = Ui.Open();
            try
            {
                CheckBox wall = Ui.Find<CheckBox>(form, "checkBox3");
                // With wall mode off, only the four centre stones stand, two of each colour.
                wall.Checked = false;
                Assert.Equal(2, Ui.Count(form, 1));
                Assert.Equal(2, Ui.Count(form, 2));

                wall.Checked = true;
                // With it on, the 28 edge squares join the 4 centre ones: 32 stones, 16 of each
                // colour.
                Assert.Equal(16, Ui.Count(form, 1));
                Assert.Equal(16, Ui.Count(form, 2));
            }
            finally
            {
                form.Close();
            }
        }
    }
}
