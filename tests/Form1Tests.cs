/*
 * Checks the main window's login against the CampServer that CampTest starts. A login fills
 * Form1's result table and player list, while a wrong password leaves both empty and shows one
 * message. The card list window opens the chosen card, and the details window steps through the
 * cards in table order. Every test logs in through Login, which returns only once the login button
 * is enabled again.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NUnit.Framework;

namespace HalfLife.Tests
{
    [TestFixture]
    public class Form1Tests : CampTest
    {
        [Test]
        public void LoginReadsEveryCardOfTheAccount()
        {
            Login(PASSWORD);
            Login(PASSWORD); // a second login replaces the cards, it doesn't add to them

            DataTable result = Form1.Form1Instance.GetResultData;
            // The account holds three cards, and the counts stay at three after two logins.
            Assert.AreEqual(3, result.Rows.Count);
            Assert.AreEqual(3, Form1.Form1Instance.GetPlayerData.Count);
            DataRow first = result.Rows[0];
            Assert.AreEqual("1000012", first["card_id"]);
            Assert.AreEqual("タナカ", first["player_name"]);
            Assert.AreEqual("Aクラス", first["level"]);
            Assert.AreEqual(1520, first["total_bp"]);
            Assert.AreEqual("12勝3敗1分", first["battle_result"]);
            Assert.AreEqual("75.0%", first["win_per"]);
            Assert.AreEqual(3.1, first["ave_gekiha"]);     // 50 / 16 = 3.125, rounded down
            Assert.AreEqual(2200.6, first["ave_g_damage"]); // 35210 / 16 = 2200.625
            // The third card has no battles, so both of its averages are DBNull rather than the
            // result of a division.
            DataRow noBattle = result.Rows[2];
            Assert.AreEqual("0勝0敗0分", noBattle["battle_result"]);
            Assert.AreEqual(DBNull.Value, noBattle["ave_gekiha"]);
            Assert.AreEqual(DBNull.Value, noBattle["ave_g_damage"]);
            // Dialogs fills Messages, so an empty list means no message box appeared during either
            // login.
            CollectionAssert.IsEmpty(dialogs.Messages);
        }

        [Test]
        public void WrongPasswordReadsNoCard()
        {
            Login("wrong");

            CollectionAssert.AreEqual(new[] { "ログインできませんでした" }, dialogs.Messages);
            Assert.AreEqual(0, Form1.Form1Instance.GetResultData.Rows.Count);
            // No Form2 is open after the failed login, so OpenForm returns null.
            Assert.IsNull(Ui.OpenForm<Form2>());
        }

        [Test]
        public void CardListShowsTheCardsAndOpensOne()
        {
            Login(PASSWORD);
            Form2 list = Ui.OpenForm<Form2>();
            DataGridView grid = Ui.Find<DataGridView>(list, "resultGrid");
            Assert.AreEqual(3, grid.Rows.Count);
            Assert.AreEqual("サクラ", grid.Rows[1].Cells["player_name"].Value);

            string shown = null;
            // The details window opens modally, so Dialogs hands it to OnDialog, which reads the
            // name before the window is closed; shown is therefore set once PerformClick returns.
            dialogs.OnDialog = form => shown = Ui.Find<Label>(form, "labelName").Text;
            // Selecting row 1, the second card, decides which card the button opens.
            grid.CurrentCell = grid.Rows[1].Cells[0];
            Ui.Find<Button>(list, "buttonPlayerInfo").PerformClick();
            Assert.AreEqual("サクラ", shown);
        }

        [Test]
        public void DetailsStepThroughTheCards()
        {
            Login(PASSWORD);
            playerinfo info = new playerinfo();
            info.Show();
            Button prev = Ui.Find<Button>(info, "buttonPrev");
            Button next = Ui.Find<Button>(info, "buttonNext");

            // 1000027 is the middle card, so both step buttons are enabled.
            info.ViewInfoData("1000027");
            Assert.AreEqual("サクラ", Ui.Find<Label>(info, "labelName").Text);
            Assert.AreEqual("♀ (女)", Ui.Find<Label>(info, "labelSex").Text);
            Assert.AreEqual("5勝9敗2分", Ui.Find<Label>(info, "labelTotalBattleResult").Text);
            Assert.IsNotNull(Ui.Find<PictureBox>(info, "playerImage").Image);
            Assert.IsTrue(prev.Enabled);
            Assert.IsTrue(next.Enabled);
            playerinfo other = new playerinfo(); // a second window on another card
            other.Show();
            other.ViewInfoData("1000012");

            // Next moves from the middle card to the last one, 1000031, which disables Next, even
            // though the second window now shows 1000012.
            next.PerformClick();
            Assert.AreEqual("1000031", Ui.Find<Label>(info, "labelCardId").Text);
            Assert.AreEqual("回", Ui.Find<Label>(info, "labelTotalAveGekiha").Text); // no battles
            Assert.IsFalse(next.Enabled);

            // Two steps back from the last card reach the first, which disables Prev and enables
            // Next again.
            prev.PerformClick();
            prev.PerformClick();
            Assert.AreEqual("タナカ", Ui.Find<Label>(info, "labelName").Text);
            Assert.IsFalse(prev.Enabled);
            Assert.IsTrue(next.Enabled);
        }
    }
}
