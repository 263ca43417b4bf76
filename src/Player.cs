/*
 * Reads one player's profile page from a loaded WebBrowser into a one-row DataTable, picks a
 * matching portrait from the embedded resources, and copies part of that row into a caller's
 * DataRow. The constructor sets up the column schema. Init must run on a fully loaded page before
 * GetDataTable, which reads Rows[0]. Init finds every value by a fixed index of tr and td
 * elements, so any change to the page layout shifts the fields. Digit-only cells go through
 * GetNumericData, win/loss/draw cells through GetBattleResultSplit, and averages through
 * ToRoundDown.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace HalfLife
{
    class Player
    {
        
        /// <summary>
        /// Portrait that Init chooses from the skin, job and sex text; it stays null until Init
        /// runs or a caller sets playerBitmap.
        /// </summary>
        Bitmap player_img;
        /// <summary>
        /// Created in the field initializer so the constructor can add columns to it; every column
        /// name used by Init and GetDataTable must exist here or the DataRow indexer throws.
        /// </summary>
        DataTable btTbl = new DataTable();
        public Player()
        {
            //ページの出力結果格納用DataTbale作成
            btTbl.Clear();
            // String columns keep the page text as shown (name, level, win percentage, date,
            // shop), Int32 columns receive digits parsed from cells, and Double columns hold
            // averages computed in Init.
            btTbl.Columns.Add("card_id", System.Type.GetType("System.String"));
            btTbl.Columns.Add("player_name", System.Type.GetType("System.String"));
            btTbl.Columns.Add("skin", System.Type.GetType("System.String"));
            btTbl.Columns.Add("sex", System.Type.GetType("System.String"));
            btTbl.Columns.Add("job", System.Type.GetType("System.String"));
            btTbl.Columns.Add("level", System.Type.GetType("System.String"));
            btTbl.Columns.Add("total_bp", System.Type.GetType("System.Int32"));
            btTbl.Columns.Add("total_win", System.Type.GetType("System.Int32"));
            btTbl.Columns.Add("total_lost", System.Type.GetType("System.Int32"));
            btTbl.Columns.Add("total_even", System.Type.GetType("System.Int32"));
            btTbl.Columns.Add("total_battle", System.Type.GetType("System.Int32"));
            btTbl.Columns.Add("last_play_date", System.Type.GetType("System.String"));
            btTbl.Columns.Add("enable_card_num", System.Type.GetType("System.Int32"));
            btTbl.Columns.Add("total_alive_battle", System.Type.GetType("System.Int32"));
            btTbl.Columns.Add("total_damage", System.Type.GetType("System.Int32"));
            btTbl.Columns.Add("total_restart", System.Type.GetType("System.Int32"));
            // These averages, and total_ave_mvp, are written only when total_battle is above zero
            // (total_ave_mvp also needs total_win above zero); otherwise they stay DBNull.
            btTbl.Columns.Add("total_ave_gekiha", System.Type.GetType("System.Double"));
            btTbl.Columns.Add("total_ave_damage", System.Type.GetType("System.Double"));
            btTbl.Columns.Add("total_ave_restart", System.Type.GetType("System.Double"));
            btTbl.Columns.Add("got_goldstar", System.Type.GetType("System.Int32"));
            btTbl.Columns.Add("got_silverstar", System.Type.GetType("System.Int32"));
            btTbl.Columns.Add("got_bronzestar", System.Type.GetType("System.Int32"));
            btTbl.Columns.Add("total_win_per", System.Type.GetType("System.String"));
            btTbl.Columns.Add("total_continue_win", System.Type.GetType("System.Int32"));
            btTbl.Columns.Add("total_max_continue_win", System.Type.GetType("System.Int32"));
            btTbl.Columns.Add("total_gekiha", System.Type.GetType("System.Int32"));
            btTbl.Columns.Add("total_tag", System.Type.GetType("System.Int32"));
            btTbl.Columns.Add("total_mvp", System.Type.GetType("System.Int32"));
            btTbl.Columns.Add("total_ave_mvp", System.Type.GetType("System.Double"));
            btTbl.Columns.Add("last_play_shop", System.Type.GetType("System.String"));

            // Monthly figures come from a second block of rows further down the page; no monthly
            // battle count or monthly averages are computed, so month_ave_mvp is never filled by
            // Init.
            btTbl.Columns.Add("month_bp", System.Type.GetType("System.Int32"));
            btTbl.Columns.Add("month_alive_battle", System.Type.GetType("System.Int32"));
            btTbl.Columns.Add("month_damage", System.Type.GetType("System.Int32"));
            btTbl.Columns.Add("month_restart", System.Type.GetType("System.Int32"));
            btTbl.Columns.Add("month_win", System.Type.GetType("System.Int32"));
            btTbl.Columns.Add("month_lost", System.Type.GetType("System.Int32"));
            btTbl.Columns.Add("month_even", System.Type.GetType("System.Int32"));
            btTbl.Columns.Add("month_win_per", System.Type.GetType("System.String"));
            btTbl.Columns.Add("month_continue_win", System.Type.GetType("System.Int32"));
            btTbl.Columns.Add("month_max_continue_win", System.Type.GetType("System.Int32"));
            btTbl.Columns.Add("month_gekiha", System.Type.GetType("System.Int32"));
            btTbl.Columns.Add("month_tag", System.Type.GetType("System.Int32"));
            btTbl.Columns.Add("month_mvp", System.Type.GetType("System.Int32"));
            btTbl.Columns.Add("month_ave_mvp", System.Type.GetType("System.Double"));

        }

        public Bitmap playerBitmap
        {
            get
            {
                return player_img;
            }
            set
            {
                player_img = value;
            }
        }

        /// <summary>
        /// The setter swaps in another table, which Init and GetDataTable then use; it must carry
        /// the same columns.
        /// </summary>
        public DataTable btTblData
        {
            get
            {
                return btTbl;
            }
            set
            {
                btTbl = value;
            }

        }


        /// <summary>
        /// Each call adds a new row, but GetDataTable always reads Rows[0], so a second call
        /// changes only the portrait as seen through those methods. The page must be loaded,
        /// because the Url and Document are read directly; a page with fewer rows or cells makes
        /// the lookups fail before the row is added.
        /// </summary>
        public void Init(WebBrowser webBrowser)
        {
            //テーブルに格納
            DataRow drNew = btTbl.NewRow();

            // Url.Query includes the leading "?", so "?CARDID=123" becomes "123"; any other query
            // text is left in place.
            drNew["card_id"] = webBrowser.Url.Query.Replace("?CARDID=", "");
            // The tr index counts every row in the document, including rows of nested tables, so
            // the numbers are tied to the page's exact structure.
            drNew["player_name"] = webBrowser.Document.GetElementsByTagName("tr")[4].GetElementsByTagName("td")[1].GetElementsByTagName("strong")[0].InnerHtml;
            drNew["skin"] = webBrowser.Document.GetElementsByTagName("tr")[6].GetElementsByTagName("td")[1].InnerHtml;
            drNew["job"] = webBrowser.Document.GetElementsByTagName("tr")[6].GetElementsByTagName("td")[3].InnerHtml;
            drNew["sex"] = webBrowser.Document.GetElementsByTagName("tr")[7].GetElementsByTagName("td")[1].InnerHtml;
            // "&nbsp;" is removed because InnerHtml returns the raw entity text.
            drNew["level"] = webBrowser.Document.GetElementsByTagName("tr")[7].GetElementsByTagName("td")[3].InnerHtml.Replace("&nbsp;", "");

            // Keeps only the digits of the cell, e.g. "1,234BP" gives 1234.
            drNew["total_bp"] = GetNumericData(webBrowser.Document.GetElementsByTagName("tr")[8].GetElementsByTagName("td")[1].InnerHtml);
            drNew["enable_card_num"] = GetNumericData(webBrowser.Document.GetElementsByTagName("tr")[9].GetElementsByTagName("td")[3].InnerHtml);

            // A cell such as "10勝5敗2分" yields [10, 5, 2]; the three casts below expect exactly
            // that order and count, and fewer parts makes the indexing throw.
            ArrayList total_arr = GetBattleResultSplit(webBrowser.Document.GetElementsByTagName("tr")[8].GetElementsByTagName("td")[3].InnerHtml);
            drNew["total_win"] = (int)total_arr[0];
            drNew["total_lost"] = (int)total_arr[1];
            drNew["total_even"] = (int)total_arr[2];
            // The battle total is derived rather than scraped: 10 + 5 + 2 = 17.
            drNew["total_battle"] = (int)drNew["total_win"] + (int)drNew["total_lost"] + (int)drNew["total_even"];
            drNew["total_alive_battle"] = GetNumericData(webBrowser.Document.GetElementsByTagName("tr")[15].GetElementsByTagName("td")[3].InnerHtml);
            drNew["total_damage"] = GetNumericData(webBrowser.Document.GetElementsByTagName("tr")[16].GetElementsByTagName("td")[1].InnerHtml);
            drNew["total_restart"] = GetNumericData(webBrowser.Document.GetElementsByTagName("tr")[16].GetElementsByTagName("td")[3].InnerHtml);

            drNew["got_goldstar"] = GetNumericData(webBrowser.Document.GetElementsByTagName("tr")[17].GetElementsByTagName("td")[3].InnerHtml);
            drNew["got_silverstar"] = GetNumericData(webBrowser.Document.GetElementsByTagName("tr")[18].GetElementsByTagName("td")[3].InnerHtml);
            drNew["got_bronzestar"] = GetNumericData(webBrowser.Document.GetElementsByTagName("tr")[19].GetElementsByTagName("td")[3].InnerHtml);

            // Win percentage is kept as raw text, since GetNumericData would drop its decimal
            // point.
            drNew["total_win_per"] = webBrowser.Document.GetElementsByTagName("tr")[18].GetElementsByTagName("td")[1].InnerHtml;
            drNew["total_continue_win"] = GetNumericData(webBrowser.Document.GetElementsByTagName("tr")[19].GetElementsByTagName("td")[1].InnerHtml);
            drNew["total_max_continue_win"] = GetNumericData(webBrowser.Document.GetElementsByTagName("tr")[20].GetElementsByTagName("td")[1].InnerHtml);
            drNew["total_gekiha"] = GetNumericData(webBrowser.Document.GetElementsByTagName("tr")[21].GetElementsByTagName("td")[1].InnerHtml);
            drNew["last_play_date"] = webBrowser.Document.GetElementsByTagName("tr")[21].GetElementsByTagName("td")[3].InnerHtml;

            drNew["total_tag"] = GetNumericData(webBrowser.Document.GetElementsByTagName("tr")[22].GetElementsByTagName("td")[1].InnerHtml);
            drNew["last_play_shop"] = webBrowser.Document.GetElementsByTagName("tr")[22].GetElementsByTagName("td")[3].InnerHtml;
            drNew["total_mvp"] = GetNumericData(webBrowser.Document.GetElementsByTagName("tr")[23].GetElementsByTagName("td")[1].InnerHtml);

            // Prevents division by zero. Example: 35 defeats over 17 battles is 2.0588…, rounded
            // down to 2.0.
            if ((int)drNew["total_battle"] > 0)
            {
                drNew["total_ave_gekiha"] = ToRoundDown((int)drNew["total_gekiha"] / (double)(int)drNew["total_battle"], 1);
                drNew["total_ave_damage"] = ToRoundDown((int)drNew["total_damage"] / (double)(int)drNew["total_battle"], 1);
                drNew["total_ave_restart"] = ToRoundDown((int)drNew["total_restart"] / (double)(int)drNew["total_battle"], 1);

                if ((int)drNew["total_win"] > 0)
                {
                    // MVP rate is a percentage of wins: 1 MVP over 3 wins gives 33.33…, stored as
                    // 33.3.
                    drNew["total_ave_mvp"] = ToRoundDown((int)drNew["total_mvp"] / (double)(int)drNew["total_win"] * 100, 1);
                }
            }

            drNew["month_bp"] = GetNumericData(webBrowser.Document.GetElementsByTagName("tr")[27].GetElementsByTagName("td")[1].InnerHtml);
            drNew["month_alive_battle"] = GetNumericData(webBrowser.Document.GetElementsByTagName("tr")[27].GetElementsByTagName("td")[3].InnerHtml);
            drNew["month_damage"] = GetNumericData(webBrowser.Document.GetElementsByTagName("tr")[28].GetElementsByTagName("td")[1].InnerHtml);
            drNew["month_restart"] = GetNumericData(webBrowser.Document.GetElementsByTagName("tr")[28].GetElementsByTagName("td")[3].InnerHtml);

            // Same split as the totals, e.g. "4勝1敗0分" gives month_win 4, month_lost 1, month_even
            // 0.
            ArrayList month_arr = GetBattleResultSplit(webBrowser.Document.GetElementsByTagName("tr")[29].GetElementsByTagName("td")[1].InnerHtml);
            drNew["month_win"] = (int)month_arr[0];
            drNew["month_lost"] = (int)month_arr[1];
            drNew["month_even"] = (int)month_arr[2];

            drNew["month_win_per"] = webBrowser.Document.GetElementsByTagName("tr")[30].GetElementsByTagName("td")[1].InnerHtml;
            drNew["month_continue_win"] = GetNumericData(webBrowser.Document.GetElementsByTagName("tr")[31].GetElementsByTagName("td")[1].InnerHtml);
            drNew["month_max_continue_win"] = GetNumericData(webBrowser.Document.GetElementsByTagName("tr")[32].GetElementsByTagName("td")[1].InnerHtml);
            drNew["month_gekiha"] = GetNumericData(webBrowser.Document.GetElementsByTagName("tr")[33].GetElementsByTagName("td")[1].InnerHtml);

            drNew["month_tag"] = GetNumericData(webBrowser.Document.GetElementsByTagName("tr")[34].GetElementsByTagName("td")[1].InnerHtml);

            drNew["month_mvp"] = GetNumericData(webBrowser.Document.GetElementsByTagName("tr")[35].GetElementsByTagName("td")[1].InnerHtml);

            // The row joins the table only after every field is set, so an exception above leaves
            // the table as it was.
            btTbl.Rows.Add(drNew);


            // Builds a resource name from "img_", a skin prefix, a job prefix and a sex letter; a
            // Resistance soldier who is male gives "img_r_sl_m". A value that matches no case adds
            // nothing, which gives a different name.
            string img_filename = "img_";

            // Matches the exact cell text, so extra whitespace or markup in the cell falls to
            // default.
            switch ((string)drNew["skin"])
            {
                case "レジスタンス":
                    img_filename += "r_";
                    break;

                case "コンバイン":
                    img_filename += "c_";
                    break;
                default:
                    break;
            }

            switch ((string)drNew["job"])
            {
                case "ソルジャー":
                    img_filename += "sl_";
                    break;

                case "レンジャー":
                    img_filename += "no_";
                    break;
                case "エンジニア":
                    img_filename += "en_";
                    break;
                case "スナイパー":
                    img_filename += "sn_";
                    break;
                default:
                    break;
            }

            switch ((string)drNew["sex"])
            {
                case "♂ (男)":
                    img_filename += "m";
                    break;

                case "♀ (女)":
                    img_filename += "f";
                    break;

                default:
                    break;
            }

            // ResourceManager.GetObject returns null for an unknown name, so player_img can end up
            // null; a resource that is not a Bitmap makes the cast throw.
            player_img = (Bitmap)Properties.Resources.ResourceManager.GetObject(img_filename);

        }



        /// <summary>
        /// Removes every non-digit and then parses: "12.5%" becomes 125, and a minus sign is lost.
        /// A cell with no digits leaves an empty string, so int.Parse throws FormatException, and
        /// more digits than Int32 holds throws OverflowException.
        /// </summary>
        public int GetNumericData(string str)
        {
            //数値のみ抽出
            return int.Parse(Regex.Replace(str, @"[^0-9]", ""));
        }

        /// <summary>
        /// Splits on the win, loss and draw characters and parses each non-empty piece in order of
        /// appearance, not by label. "10勝5敗2分" splits into "10", "5", "2" and a trailing empty
        /// piece, which is skipped. A piece made only of spaces is not empty and would throw in
        /// GetNumericData.
        /// </summary>
        public ArrayList GetBattleResultSplit(string str)
        {
            string[] strArr = { "勝", "敗", "分" };
            string[] strArrTrimed = str.Split(strArr, StringSplitOptions.None);
            ArrayList resultArr = new ArrayList();

            foreach (string st in strArrTrimed)
            {
                if (!st.Equals(""))
                {
                    resultArr.Add(GetNumericData(st));
                }
            }
            return resultArr;
        }

        public double ToRoundDown(double dValue, int iDigits)
        {
            // Scales by 10 to the power of iDigits so that rounding can act on whole numbers.
            double dCoef = System.Math.Pow(10, iDigits);

            // Truncates toward zero: 2.0588 with one digit gives Floor(20.588) / 10 = 2.0, and
            // -1.25 gives Ceiling(-12.5) / 10 = -1.2.
            return dValue > 0 ? System.Math.Floor(dValue * dCoef) / dCoef :
                                System.Math.Ceiling(dValue * dCoef) / dCoef;
        }

        /// <summary>
        /// Fills the caller's row from the first scraped row and returns that same row without
        /// adding it to any table. The caller's row must have the target columns, some under
        /// different names (win_per, gekiha, battle_result, mvp_num, ave_gekiha, ave_g_damage).
        /// Calling this before Init, when the table has no rows, throws.
        /// </summary>
        public DataRow GetDataTable(DataRow drAdd)
{
            drAdd["card_id"] = btTbl.Rows[0]["card_id"];
            drAdd["player_name"] = btTbl.Rows[0]["player_name"];
            drAdd["skin"] = btTbl.Rows[0]["skin"];
            drAdd["job"] = btTbl.Rows[0]["job"];
            drAdd["level"] = btTbl.Rows[0]["level"];
            drAdd["total_bp"] = btTbl.Rows[0]["total_bp"];
            drAdd["win_per"] = btTbl.Rows[0]["total_win_per"];
            drAdd["gekiha"] = btTbl.Rows[0]["total_gekiha"];
            // Rebuilds the win/loss/draw text from the stored integers, e.g. 10, 5, 2 gives
            // "10勝5敗2分".
            drAdd["battle_result"] = string.Format("{0}勝{1}敗{2}分", btTbl.Rows[0]["total_win"], btTbl.Rows[0]["total_lost"], btTbl.Rows[0]["total_even"]);
            drAdd["mvp_num"] = btTbl.Rows[0]["total_mvp"];

            // Both averages can be DBNull when the player has no battles, so the target columns
            // must accept nulls.
            drAdd["ave_gekiha"] = btTbl.Rows[0]["total_ave_gekiha"];
            drAdd["ave_g_damage"] = btTbl.Rows[0]["total_ave_damage"];

            return drAdd;

        }

    }
}
