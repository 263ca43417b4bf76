// A stand-in for the game's camp web site, which can't be reached here; not the site itself.
// A small HTTP server that the program reaches through http_proxy=http://127.0.0.1:PORT (the
// port is its first argument, 8080 when none is given). It computes every page from its data
// file camp.xml (one account and its cards), from the program's own message master
// mst/tranceiver.csv, and from what the program uploads, which it keeps in memory:
//   /hl2web/php/CampLogin.php?PAGE=2&CAMPID=...&CAMPPASSWORD=...  session cookie and a redirect
//                                                                  to CampCardList.php
//   /hl2web/php/CampCardList.php                   the account's cards, linked to their pages
//   /hl2web/php/CampCardData.php?CARDID=...        one card's figures
//   /hl2web/php/CampCardTranceiver.php?CARDID=...  transceiver set A (SET=2: set B);
//       &PAGE=6&SET=1 clears the card's 24 slots, ?PAGE=3&...&SLOTID=n&MESSAGEID=m stores one
//   /hl2web/php/CampLogout.php                     ends the session
//   /hl2web/html/guideline.html                    a plain page
// A php page other than the login, asked without a session, gets the login page.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;

namespace Camp
{
    public class CampServer
    {
        const string SESSION_COOKIE = "CAMPSESSID";

        // The card page's rows, four cells a row ("label|value|label|value"); {name} is a
        // figure of the card. Player.Init reads the values at these row positions.
        static readonly string[] cardRows = {
            "カード詳細|||",
            "カードID|{card_id}||",
            "プロフィール|||",
            "項目|内容|項目|内容",
            "プレイヤー名|<strong>{player_name}</strong>||",
            "キャラクター|||",
            "スキン|{skin}|ジョブ|{job}",
            "性別|{sex}|クラス|{level}&nbsp;",
            "総BP|{total_bp} bp|勝敗|{total_record}",
            "カード|使用中|有効カード数|{enable_card_num}枚",
            "通算成績|||",
            "集計期間|全期間||",
            "対戦数|{total_battle}戦||",
            "項目|内容|項目|内容",
            "バトル|||",
            "生存|-|生存バトル数|{total_alive_battle}回",
            "総与ダメージ|{total_damage}点|リスタート数|{total_restart}回",
            "スター|-|金スター|{got_goldstar}個",
            "勝率|{total_win_per}|銀スター|{got_silverstar}個",
            "連勝数|{total_continue_win}連勝|銅スター|{got_bronzestar}個",
            "最大連勝数|{total_max_continue_win}連勝||",
            "撃破数|{total_gekiha}回|最終プレイ日|{last_play_date}",
            "タグ数|{total_tag}個|最終プレイ店舗|{last_play_shop}",
            "MVP獲得数|{total_mvp}回||",
            "今月の成績|||",
            "集計期間|今月||",
            "項目|内容|項目|内容",
            "BP|{month_bp} bp|生存バトル数|{month_alive_battle}回",
            "与ダメージ|{month_damage}点|リスタート数|{month_restart}回",
            "勝敗|{month_record}||",
            "勝率|{month_win_per}||",
            "連勝数|{month_continue_win}連勝||",
            "最大連勝数|{month_max_continue_win}連勝||",
            "撃破数|{month_gekiha}回||",
            "タグ数|{month_tag}個||",
            "MVP獲得数|{month_mvp}回||",
        };

        // The transceiver page's rows before its 12 slots, which start at row 16.
        static readonly string[] tranceiverRows = {
            "トランシーバー設定|||",
            "カードID|{card_id}||",
            "プレイヤー名|{player_name}||",
            "<a href=\"CampCardTranceiver.php?CARDID={card_id}\">セットA</a>|<a href=\"CampCardTranceiver.php?SET=2&amp;CARDID={card_id}\">セットB</a>||",
        };

        readonly string campId;
        readonly string password;
        readonly ArrayList cards = new ArrayList(); // Hashtable of figures per card, file order
        readonly Hashtable messages = new Hashtable(); // data_code -> { data_name, data_cat }
        readonly Hashtable sessions = new Hashtable();
        HttpListener listener;

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8080;
            new CampServer(AppDomain.CurrentDomain.BaseDirectory).Start(port);
            Console.WriteLine("camp stand-in: port " + port);
            Thread.Sleep(Timeout.Infinite);
        }

        public CampServer(string folder)
        {
            XmlDocument data = new XmlDocument();
            data.Load(Path.Combine(folder, "camp.xml"));
            XmlElement account = (XmlElement)data.SelectSingleNode("/camp/account");
            campId = account.GetAttribute("campid");
            password = account.GetAttribute("password");
            foreach (XmlElement card in data.SelectNodes("/camp/card")) {
                Hashtable figures = new Hashtable();
                foreach (XmlAttribute a in card.Attributes)
                    figures[a.Name] = a.Value;
                string[] slots = (card.GetAttribute("tranceiver") + new string(',', 23)).Split(',');
                Array.Resize(ref slots, 24);
                figures["tranceiver"] = slots;
                AddRecord(figures, "total");
                AddRecord(figures, "month");
                cards.Add(figures);
            }

            using (StreamReader reader = new StreamReader(Path.Combine(folder, "mst/tranceiver.csv"), Encoding.GetEncoding(932))) {
                reader.ReadLine(); // data_code,data_name,data_cat,mst_code
                string line;
                while ((line = reader.ReadLine()) != null) {
                    string[] fields = line.Split(',');
                    messages[fields[0]] = new string[] { fields[1], fields[2] };
                }
            }
        }

        // The record as the page shows it ("12勝3敗1分"), the battle count and the win rate.
        static void AddRecord(Hashtable figures, string period)
        {
            int win = int.Parse((string)figures[period + "_win"]);
            int battle = win + int.Parse((string)figures[period + "_lost"]) + int.Parse((string)figures[period + "_even"]);
            figures[period + "_record"] = string.Format("{0}勝{1}敗{2}分", win, figures[period + "_lost"], figures[period + "_even"]);
            figures[period + "_battle"] = battle.ToString();
            figures[period + "_win_per"] = (battle > 0 ? win * 100.0 / battle : 0).ToString("0.0") + "%";
        }

        public void Start(int port)
        {
            listener = new HttpListener();
            listener.Prefixes.Add("http://*:" + port + "/");
            listener.Start();
            Thread serving = new Thread(Serve);
            serving.IsBackground = true;
            serving.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        void Serve()
        {
            while (listener.IsListening) {
                HttpListenerContext context;
                try {
                    context = listener.GetContext();
                } catch (HttpListenerException) {
                    return; // stopped
                } catch (ObjectDisposedException) {
                    return;
                }
                using (HttpListenerResponse response = context.Response) {
                    string page = Answer(context.Request, response);
                    byte[] body = Encoding.UTF8.GetBytes(page);
                    response.ContentType = "text/html; charset=utf-8";
                    response.ContentLength64 = body.Length;
                    response.OutputStream.Write(body, 0, body.Length);
                }
            }
        }

        string Answer(HttpListenerRequest request, HttpListenerResponse response)
        {
            string path = request.Url.AbsolutePath;
            NameValueCollection query = request.QueryString;
            Cookie cookie = request.Cookies[SESSION_COOKIE];
            bool loggedIn = cookie != null && sessions.ContainsKey(cookie.Value);

            if (path == "/hl2web/html/guideline.html")
                return Page("ガイドライン", "<p>キャンプのご利用にあたって</p>");
            if (path == "/hl2web/php/CampLogin.php") {
                if (query["PAGE"] == "2" && query["CAMPID"] == campId && query["CAMPPASSWORD"] == password) {
                    string session = Guid.NewGuid().ToString("N");
                    sessions[session] = true;
                    response.AppendHeader("Set-Cookie", SESSION_COOKIE + "=" + session + "; path=/hl2web/");
                    // The site's own host, whatever port the request came in by.
                    response.Redirect("http://" + request.Url.Host + "/hl2web/php/CampCardList.php");
                    return Page("ログイン", "");
                }
                return LoginPage(query["PAGE"] == "2");
            }
            if (!path.StartsWith("/hl2web/php/")) {
                response.StatusCode = 404;
                return Page("Not Found", "<p>" + path + "</p>");
            }
            if (!loggedIn)
                return LoginPage(false);

            switch (path) {
                case "/hl2web/php/CampLogout.php":
                    sessions.Remove(cookie.Value);
                    return Page("ログアウト", "<p>ログアウトしました。</p>");

                case "/hl2web/php/CampCardList.php":
                    StringBuilder list = new StringBuilder("<table>");
                    foreach (Hashtable card in cards)
                        list.Append(Fill("<tr><td><a href=\"CampCardData.php?CARDID={card_id}\">{player_name}</a></td><td>{level}</td></tr>", card));
                    return Page("カード一覧", list.Append("</table>").ToString());

                case "/hl2web/php/CampCardData.php":
                    Hashtable figures = FindCard(query["CARDID"]);
                    if (figures == null)
                        return Page("エラー", "<p>カードが見つかりません。</p>");
                    return Page("カード詳細", Table(cardRows, figures));

                case "/hl2web/php/CampCardTranceiver.php":
                    return TranceiverPage(query);
            }
            response.StatusCode = 404;
            return Page("Not Found", "<p>" + path + "</p>");
        }

        string TranceiverPage(NameValueCollection query)
        {
            Hashtable card = FindCard(query["CARDID"]);
            if (card == null)
                return Page("エラー", "<p>カードが見つかりません。</p>");
            string[] slots = (string[])card["tranceiver"];
            int set = query["SET"] == "2" ? 2 : 1;
            if (query["PAGE"] == "6") {
                for (int i = 0; i < slots.Length; i++)
                    slots[i] = "";
            } else if (query["PAGE"] == "3") {
                int slot;
                if (!int.TryParse(query["SLOTID"], out slot) || slot < 1 || slot > slots.Length
                    || query["MESSAGEID"] == null || !messages.ContainsKey(query["MESSAGEID"]))
                    return Page("エラー", "<p>メッセージを設定できませんでした。</p>");
                slots[slot - 1] = query["MESSAGEID"];
                set = slot > 12 ? 2 : 1;
            }

            ArrayList rows = new ArrayList(tranceiverRows);
            rows.Add("セット|" + (set == 2 ? "B" : "A"));
            while (rows.Count < 16)
                rows.Add("-||");
            for (int slot = (set - 1) * 12; slot < set * 12; slot++) {
                string[] message = (string[])messages[slots[slot]];
                string target = message == null ? "" : "<img src=\"../img/select_" + "fea"[int.Parse(message[1]) - 1] + ".gif\">";
                rows.Add("メッセージ" + (slot + 1) + "|" + target + "|" + (message == null ? "" : message[0]));
            }
            return Page("トランシーバー", Table((string[])rows.ToArray(typeof(string)), card));
        }

        Hashtable FindCard(string cardId)
        {
            foreach (Hashtable card in cards) {
                if ((string)card["card_id"] == cardId)
                    return card;
            }
            return null;
        }

        static string LoginPage(bool failed)
        {
            return Page("ログイン", (failed ? "<p>キャンプIDまたはパスワードが違います。</p>" : "")
                + "<form action=\"CampLogin.php\"><input type=\"hidden\" name=\"PAGE\" value=\"2\">"
                + "<input name=\"CAMPID\"><input type=\"password\" name=\"CAMPPASSWORD\"><input type=\"submit\"></form>");
        }

        static string Table(string[] rows, Hashtable figures)
        {
            StringBuilder table = new StringBuilder("<table>");
            foreach (string row in rows)
                table.Append("<tr><td>" + Fill(row, figures).Replace("|", "</td><td>") + "</td></tr>");
            return table.Append("</table>").ToString();
        }

        static string Fill(string text, Hashtable figures)
        {
            return Regex.Replace(text, @"\{(\w+)\}", m => (string)figures[m.Groups[1].Value]);
        }

        static string Page(string title, string body)
        {
            return "<html><head><meta charset=\"utf-8\"><title>" + title + "</title></head><body>" + body + "</body></html>";
        }
    }
}
