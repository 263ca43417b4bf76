/*
 * Logs in to the camp site and collects every card's data by driving the hidden WebBrowser through
 * a chain of page loads. Each DocumentCompleted event advances a small state machine held in
 * scene_flg: state 0 checks the login result and collects the card links, state 1 turns each card
 * page into a Player and a result row, and state 2 ends the run after logout. LoadNextCard chooses
 * the next page by index, using playerList.Count, so playerList and cardUrlList must grow in step.
 * The loaded data is reached from outside through the static Form1Instance and the two Get
 * properties.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace HalfLife
{
    public partial class Form1 : Form
    {
        private const string CAMP_URL = "http://camp.hl2survivor.net/hl2web/php/";

        /// <summary>
        /// Set by the constructor to the form built last. It stays null until a Form1 exists.
        /// </summary>
        private static Form1 form1Instance;

        /// <summary>
        /// -1 means idle, so no case matches and page loads are ignored. 0 waits for the login
        /// result, 1 waits for a card page and 2 waits for the logout page.
        /// </summary>
        private int scene_flg = -1;
        private ArrayList playerList = new ArrayList();
        /// <summary>
        /// Holds the absolute Uri of each card page. Entry i is requested when playerList holds i
        /// players.
        /// </summary>
        private ArrayList cardUrlList = new ArrayList();
        private DataTable resultTbl = new DataTable();

        public Form1()
        {
            InitializeComponent();
            form1Instance = this;

            //Form2のグリッド用DataTable作成（Player.GetDataTableが埋める列）
            resultTbl.Columns.Add("card_id", typeof(string));
            resultTbl.Columns.Add("player_name", typeof(string));
            resultTbl.Columns.Add("skin", typeof(string));
            resultTbl.Columns.Add("job", typeof(string));
            resultTbl.Columns.Add("level", typeof(string));
            // These typed columns must receive values that convert to int or double. Otherwise
            // filling the row throws, and the catch in webBrowser_DocumentCompleted turns that
            // into an abort.
            resultTbl.Columns.Add("total_bp", typeof(int));
            resultTbl.Columns.Add("win_per", typeof(string));
            resultTbl.Columns.Add("gekiha", typeof(int));
            resultTbl.Columns.Add("battle_result", typeof(string));
            resultTbl.Columns.Add("mvp_num", typeof(int));
            resultTbl.Columns.Add("ave_gekiha", typeof(double));
            resultTbl.Columns.Add("ave_g_damage", typeof(double));
        }

        public static Form1 Form1Instance
        {
            get
            {
                return form1Instance;
            }
        }

        public string LoginIdText
        {
            get
            {
                return textLoginId.Text;
            }
        }

        public string LoginPassText
        {
            get
            {
                return textLoginPass.Text;
            }
        }

        public ArrayList GetPlayerData
        {
            get
            {
                return playerList;
            }
        }

        public DataTable GetResultData
        {
            get
            {
                return resultTbl;
            }
        }

        #region イベント

        private void buttonLogin_Click(object sender, EventArgs e)
        {
            //前回読み込んだカードは置き換える
            playerList.Clear();
            resultTbl.Rows.Clear();
            cardUrlList.Clear();

            // The button stays disabled for the whole chain of loads. It is enabled again only
            // when the logout page completes or in LoginAbort.
            buttonLogin.Enabled = false;
            scene_flg = 0;
            statusLabel.Text = "ログインしてます....";
            // Escaping keeps an id or password containing & or = from splitting the query. Setting
            // Url starts the navigation, whose result arrives in DocumentCompleted with scene_flg
            // at 0.
            webBrowser.Url = new Uri(CAMP_URL + "CampLogin.php?PAGE=2&CAMPID=" + Uri.EscapeDataString(LoginIdText) + "&CAMPPASSWORD=" + Uri.EscapeDataString(LoginPassText));
        }

        private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                switch (scene_flg)
                {
                    case 0: // ログイン
                        // Success is judged only by where the site left the browser. The final URL
                        // must equal the card list page exactly, so any other page, or that page
                        // with a query string, counts as a failed login.
                        if (webBrowser.Url.ToString().CompareTo(CAMP_URL + "CampCardList.php") != 0)
                        {
                            MessageBox.Show("ログインできませんでした", "Error", MessageBoxButtons.OK);
                            LoginAbort();
                            break;
                        }

                        //カード一覧から各カードのページを集める
                        foreach (HtmlElement link in webBrowser.Document.GetElementsByTagName("a"))
                        {
                            string href = link.GetAttribute("href");
                            // Any link whose href contains CARDID= is taken, and relative hrefs
                            // are resolved against the list page. Nothing is deduplicated, so a
                            // card linked twice is loaded twice.
                            if (href.IndexOf("CARDID=") >= 0)
                            {
                                cardUrlList.Add(new Uri(webBrowser.Url, href));
                            }
                        }
                        scene_flg = 1;
                        // With no card links found, LoadNextCard goes straight to logout, and the
                        // run ends with 0 cards.
                        LoadNextCard();
                        break;

                    case 1: // カードのページ
                        Player p = new Player();
                        p.Init(webBrowser);
                        // The Player and its row are added together. This keeps playerList.Count
                        // equal to the number of card pages already read.
                        playerList.Add(p);
                        resultTbl.Rows.Add(p.GetDataTable(resultTbl.NewRow()));
                        LoadNextCard();
                        break;

                    case 2: // ログアウト
                        // Setting -1 makes any later DocumentCompleted fall through the switch.
                        scene_flg = -1; // 終わり
                        buttonLogin.Enabled = true;
                        statusLabel.Text = playerList.Count + "枚のカードを読み込みました。";
                        Form2 form2 = new Form2();
                        form2.Show(this);
                        break;
                }
            }
            catch (Exception ex)
            {
                // An exception in any state shows its message and aborts the run. Players read so
                // far stay in playerList until the next click clears it.
                MessageBox.Show(ex.Message + System.Environment.NewLine + ex.StackTrace, "Error", MessageBoxButtons.OK);
                LoginAbort();
            }
        }
        #endregion

        private void LoadNextCard()
        {
            // Example with 3 card URLs and 1 player read: the status shows (2/3) and
            // cardUrlList[1] is loaded. Once playerList.Count reaches 3, the logout page is
            // requested instead.
            if (playerList.Count < cardUrlList.Count)
            {
                statusLabel.Text = "カードを読み込み中(" + (playerList.Count + 1) + "/" + cardUrlList.Count + ")....";
                webBrowser.Url = (Uri)cardUrlList[playerList.Count];
            }
            else
            {
                scene_flg = 2;
                webBrowser.Url = new Uri(CAMP_URL + "CampLogout.php");
            }
        }

        private void LoginAbort()
        {
            // The state is reset before Stop, so a completion event that still fires does nothing.
            scene_flg = -1;
            statusLabel.Text = "中止しました。";
            webBrowser.Stop();
            buttonLogin.Enabled = true;
        }
    }
}
