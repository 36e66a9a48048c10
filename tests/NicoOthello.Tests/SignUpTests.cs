/*
 * Checks how viewer comments sent through the debug window put members on teams: the order of
 * joining, both join commands, renaming and the player limit.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Xunit;

namespace NicoOthello.Tests
{
    public class SignUpTests
    {
        [Fact]
        public void SignUp_AlternatesTheTeams_AndASecondJoinOnlyRenames()
        {
            Form1 form = Ui.Open();
            try
            {
                Ui.StartDebug(form);
                Ui.Find<CheckBox>(form, "checkBox2").Checked = true;

                // Joiners alternate A, B, A; "@e" and the full-width "＠Ｅ" join like "@参加", and the
                // name is kept as typed, so the full-width name stays full-width in nameListA.
                Ui.Say("u1", "taro@参加");
                Ui.Say("u2", "hana@e");
                Ui.Say("u3", "ｊｉｒｏ＠Ｅ");
                // A second join by u2 replaces its name in nameListB without adding an entry,
                // which is why playerCount is 3, not 4.
                Ui.Say("u2", "hanako@参加");

                Assert.Equal(new[] { "u1", "u3" }, Ui.Get<List<string>>(form, "idListA"));
                Assert.Equal(new[] { "taro", "ｊｉｒｏ" }, Ui.Get<List<string>>(form, "nameListA"));
                Assert.Equal(new[] { "u2" }, Ui.Get<List<string>>(form, "idListB"));
                Assert.Equal(new[] { "hanako" }, Ui.Get<List<string>>(form, "nameListB"));
                Assert.Equal(3, Ui.Get<int>(form, "playerCount"));
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void SignUp_IsIgnoredWhileClosed_AndRefusesThe33rdJoiner()
        {
            Form1 form = Ui.Open();
            try
            {
                Ui.StartDebug(form);
                // Before checkBox2 opens sign-up, the join is dropped and playerCount stays 0.
                Ui.Say("u0", "early@参加");
                Assert.Equal(0, Ui.Get<int>(form, "playerCount"));

                Ui.Find<CheckBox>(form, "checkBox2").Checked = true;
                // Alternating u1 to u32 gives 16 per team; u33 is refused and appears in neither
                // list.
                for (int i = 1; i <= 33; i++)
                {
                    Ui.Say("u" + i, "p" + i + "@e");
                }

                Assert.Equal(32, Ui.Get<int>(form, "playerCount"));
                Assert.Equal(16, Ui.Get<List<string>>(form, "idListA").Count);
                Assert.Equal(16, Ui.Get<List<string>>(form, "idListB").Count);
                Assert.DoesNotContain("u33", Ui.Get<List<string>>(form, "idListA"));
                Assert.DoesNotContain("u33", Ui.Get<List<string>>(form, "idListB"));
            }
            finally
            {
                form.Close();
            }
        }
    }
}
