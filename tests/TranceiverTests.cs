/*
 * Exercises the transceiver editor against CampServer: loading the 24 slots of card 1000012,
 * uploading them, refusing a duplicate message, saving to and opening from a file, and the
 * per-slot category and message boxes. Slots are found by their number, not by their tab or
 * position. Actions that finish in the background are awaited through the status label text.
 * Dialogs answers every message box with Yes and keeps its text for the assertions.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

namespace HalfLife.Tests
{
    [TestFixture]
    public class TranceiverTests : CampTest
    {
        const string DONE_LOADING = "トランシーバーの読み込みが完了しました。";

        /// <summary>
        /// Every editor works on card 1000012, with CardId set before Show.
        /// </summary>
        static tranceiver_edit OpenEdit()
        {
            tranceiver_edit edit = new tranceiver_edit();
            edit.CardId = "1000012";
            edit.Show();
            return edit;
        }

        // The slot numbered n (1 to 24), whichever control holds it.
        static tranceiver_input Slot(tranceiver_edit edit, int n)
        {
            // Slots sit on the pages of tabControl1, and every page is searched until a ContorolNo
            // matches.
            foreach (Control page in Ui.Find<TabControl>(edit, "tabControl1").Controls) {
                foreach (tranceiver_input slot in page.Controls) {
                    if (slot.ContorolNo == n)
                        return slot;
                }
            }
            // Returns null for a number that no slot holds.
            return null;
        }

        static string Status(tranceiver_edit edit)
        {
            return Ui.Find<StatusStrip>(edit, "statusStrip1").Items["statusLabel"].Text;
        }

        static void Click(tranceiver_edit edit, string button, string doneStatus)
        {
            Ui.Find<Button>(edit, button).PerformClick();
            // The click returns before the work ends, so messages are pumped until the status
            // shows the text that the action sets when it completes.
            Ui.WaitFor(() => Status(edit) == doneStatus);
        }

        static void FileMenu(tranceiver_edit edit, string item)
        {
            ToolStripMenuItem file = (ToolStripMenuItem)Ui.Find<MenuStrip>(edit, "menuTripEdit").Items["menuFile"];
            // The item is looked up by name in the File drop-down.
            file.DropDownItems[item].PerformClick();
        }

        static tranceiver_edit LoadFromCamp()
        {
            tranceiver_edit edit = OpenEdit();
            Click(edit, "buttonLoadCampTranceiver", DONE_LOADING);
            return edit;
        }

        [Test]
        public void LoadReadsBothSetsFromTheCamp()
        {
            tranceiver_edit edit = LoadFromCamp();

            // Slots 1 to 12 and 13 to 24 come from the two sets, and -1 marks an empty slot, as in
            // slot 3.
            Assert.AreEqual(101, Slot(edit, 1).GetMessageId());
            Assert.AreEqual(201, Slot(edit, 2).GetMessageId());
            Assert.AreEqual(-1, Slot(edit, 3).GetMessageId());
            Assert.AreEqual(301, Slot(edit, 12).GetMessageId());
            Assert.AreEqual(302, Slot(edit, 24).GetMessageId());
            Assert.AreEqual("ありがとう", Slot(edit, 24).GetMessageString());
            // The only message shown is the overwrite confirmation, which Dialogs answers with Yes
            // so the load goes ahead.
            CollectionAssert.AreEqual(new[] { "現在の設定が上書きされますが宜しいですか？" }, dialogs.Messages);
        }

        [Test]
        public void PasswordWithUrlCharactersLogsIn()
        {
            // The password holds &, +, a space and #, all of which need escaping in a URL; the
            // login and the load succeeding show that it arrives unchanged.
            ChangePassword("p&ss+1 #");
            Login("p&ss+1 #");
            Assert.AreEqual(3, Form1.Form1Instance.GetResultData.Rows.Count);
            tranceiver_edit edit = LoadFromCamp();

            Assert.AreEqual(101, Slot(edit, 1).GetMessageId());
            CollectionAssert.AreEqual(new[] { "現在の設定が上書きされますが宜しいですか？" }, dialogs.Messages);
        }

        [Test]
        public void UploadReplacesTheSlotsOnTheCamp()
        {
            tranceiver_edit edit = OpenEdit();
            Slot(edit, 1).SetMessageId("102");
            Slot(edit, 13).SetMessageId("203");
            // Only slots 1 and 13 are set, so the reload shows that an upload replaces every slot
            // on the camp rather than merging.
            Click(edit, "buttonSaveCampTranceiver", "トランシーバーのアップデートが完了しました。");

            tranceiver_edit loaded = LoadFromCamp();
            Assert.AreEqual(102, Slot(loaded, 1).GetMessageId());
            Assert.AreEqual(-1, Slot(loaded, 2).GetMessageId()); // cleared before the upload
            Assert.AreEqual(203, Slot(loaded, 13).GetMessageId());
            Assert.AreEqual(-1, Slot(loaded, 24).GetMessageId());
        }

        [Test]
        public void UploadRefusesAMessageChosenTwice()
        {
            tranceiver_edit edit = OpenEdit();
            Slot(edit, 1).SetMessageId("101");
            Slot(edit, 3).SetMessageId("102");
            Slot(edit, 14).SetMessageId("102");
            Ui.Find<Button>(edit, "buttonSaveCampTranceiver").PerformClick();

            string nl = Environment.NewLine;
            // The duplicate report is the second message, and it lists each slot holding 102 with
            // its text on its own line.
            Assert.AreEqual("重複している芝があります。" + nl + " [メッセージ3 - 援護をたのむ]" + nl + " [メッセージ14 - 援護をたのむ]", dialogs.Messages[1]);
            tranceiver_edit loaded = LoadFromCamp();
            // Slot 2 still holds 201 from the camp data, which shows that the refused upload sent
            // nothing.
            Assert.AreEqual(201, Slot(loaded, 2).GetMessageId()); // nothing was sent
            Assert.AreEqual(-1, Slot(loaded, 3).GetMessageId());
        }

        [Test]
        public void SavedFileOpensAgain()
        {
            // GetTempFileName creates the file, so deleting it leaves a fresh name for the save to
            // write.
            string path = Path.GetTempFileName();
            File.Delete(path);
            try {
                tranceiver_edit edit = OpenEdit();
                Slot(edit, 1).SetMessageId("103");
                Slot(edit, 24).SetMessageId("303");
                // Dialogs fills both the save and the open file dialog with this path.
                dialogs.FileName = path;
                FileMenu(edit, "menuItemSaveFile");
                Assert.AreEqual("保存が完了しました。", dialogs.Messages[0]);

                tranceiver_edit opened = OpenEdit();
                FileMenu(opened, "menuItemOpenFile");
                Assert.AreEqual(DONE_LOADING, Status(opened));
                Assert.AreEqual(103, Slot(opened, 1).GetMessageId());
                Assert.AreEqual(-1, Slot(opened, 2).GetMessageId());
                Assert.AreEqual(303, Slot(opened, 24).GetMessageId());
            } finally {
                File.Delete(path);
            }
        }

        [Test]
        public void FileOfAnotherShapeIsRefused()
        {
            string path = Path.GetTempFileName();
            try {
                tranceiver_edit edit = OpenEdit();
                dialogs.FileName = path;
                // The first attempt is a bare CSV header line.
                File.WriteAllText(path, "tr_no,tr_id,tr_message");
                FileMenu(edit, "menuItemOpenFile");
                // The second attempt is XML whose row has tr_no and tr_id but no tr_message; both
                // attempts must get the same refusal and leave slot 1 empty.
                File.WriteAllText(path, "<DocumentElement><HL2SV芝><tr_no>1</tr_no><tr_id>101</tr_id></HL2SV芝></DocumentElement>");
                FileMenu(edit, "menuItemOpenFile");

                CollectionAssert.AreEqual(new[] { "ファイル形式に誤りがあるようです", "ファイル形式に誤りがあるようです" }, dialogs.Messages);
                Assert.AreEqual(-1, Slot(edit, 1).GetMessageId());
            } finally {
                File.Delete(path);
            }
        }

        [Test]
        public void CategoryChoiceListsItsMessages()
        {
            OpenEdit(); // reads the masters
            // The category master is a private static table that all slots share, so a row added
            // here is seen by the slot created next.
            DataTable mst = (DataTable)typeof(tranceiver_input).GetField("dtMst", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            DataRow noIcon = mst.Rows.Add("4", "その他", "4"); // a category of a type with no icon
            tranceiver_input slot = Slot(OpenEdit(), 5);
            ComboBox category = Ui.Find<ComboBox>(slot, "comboCeiveMst");
            ComboBox message = Ui.Find<ComboBox>(slot, "comboCeiveData");

            category.SelectedItem = "その他";
            // The row is removed straight after it is chosen, so the shared table goes back to its
            // loaded state.
            mst.Rows.Remove(noIcon);
            // A category with no messages empties the message list and clears the icon.
            CollectionAssert.IsEmpty(message.Items);
            Assert.IsNull(Ui.Find<PictureBox>(slot, "imageTarget").Image);

            category.SelectedItem = "敵の報告";
            // Choosing category 2 lists its three messages in master order and shows its icon.
            CollectionAssert.AreEqual(new[] { "敵を発見した", "スナイパーがいるぞ", "敵が後退している" }, message.Items);
            Assert.IsNotNull(Ui.Find<PictureBox>(slot, "imageTarget").Image);
            message.SelectedItem = "スナイパーがいるぞ";
            Assert.AreEqual(202, slot.GetMessageId());
            Assert.AreEqual(2, slot.GetMstId());
            // MessageStringToId finds 202 within the enemy category, but gives "0" for the same
            // text under TARGET_CAT_ALL.
            Assert.AreEqual("202", slot.MessageStringToId("スナイパーがいるぞ", tranceiver_edit.TARGET_CAT_ENEMY));
            Assert.AreEqual("0", slot.MessageStringToId("スナイパーがいるぞ", tranceiver_edit.TARGET_CAT_ALL));

            // Setting an ID selects both its category and its message, and ClearCombo then returns
            // the slot to -1.
            slot.SetMessageId("303");
            Assert.AreEqual("全員へのあいさつ", category.SelectedItem);
            Assert.AreEqual("おつかれさま", slot.GetMessageString());
            slot.ClearCombo();
            Assert.AreEqual(-1, slot.GetMessageId());
        }
    }
}
