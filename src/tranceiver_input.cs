/*
 * A user control for picking a message in two steps: a category combo filled from the mst table,
 * then a message combo holding data rows whose mst_code matches the chosen category. Both tables
 * are static, loaded from CSV files in the mst folder under the startup path by the first instance
 * and shared by every later one. Picking a category rebuilds the message list and sets a small
 * icon from the category's mst_cat. Callers read the choice back as text or numeric codes, restore
 * it from a code with SetMessageId, and turn a name plus target category into a code with
 * MessageStringToId.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace HalfLife
{
    public partial class tranceiver_input : UserControl
    {
        /// <summary>
        /// Number shown in the label as "メッセージN"; the default 1 matches the label's initial text.
        /// </summary>
        private int control_no = 1;
        
        public tranceiver_input()
        {
            InitializeComponent();
            try
            {
                // Both tables are assigned before loading, so a load that throws is not retried
                // and later instances see whatever rows were read.
                if (dtMst == null && dtData == null)
                {
                    try
                    {
                        dtMst = new DataTable();
                        dtData = new DataTable();
                        string mstFolder = Application.StartupPath + "\\mst\\";
                        LoadCsv(dtData, mstFolder + "tranceiver.csv");
                        LoadCsv(dtMst, mstFolder + "tranceiver_mst.csv");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                comboCeiveMst.BeginUpdate();
                // The empty item at index 0 means no category: GetMstId returns -1 for it and
                // ClearCombo selects it.
                comboCeiveMst.Items.Insert(0, "");
                foreach (DataRow mstRow in dtMst.Rows)
                {
                    comboCeiveMst.Items.Add(mstRow["mst_name"]);
                }
                comboCeiveMst.EndUpdate();
            }
            catch { }
        }

        /// <summary>
        /// The first line supplies the column names, and every value is stored as a string. Empty
        /// header cells add no column; row fields are matched by position against the raw header
        /// array, and a field under an empty or missing header cell is dropped.
        /// </summary>
        private static void LoadCsv(DataTable table, string path)
        {
            // Lines are split on every comma with no quote handling, so a value containing a comma
            // shifts the fields after it. An empty file makes ReadLine return null and throws,
            // which the constructor reports.
            using (StreamReader reader = new StreamReader(path, Encoding.GetEncoding(932)))
            {
                string[] columns = reader.ReadLine().Split(',');
                foreach (string column in columns)
                {
                    if (!column.Equals(""))
                    {
                        table.Columns.Add(column, typeof(string));
                    }
                }
                // A blank line still adds a row, with every column left as DBNull.
                while (reader.Peek() != -1)
                {
                    string[] fields = reader.ReadLine().Split(',');
                    DataRow row = table.NewRow();
                    for (int i = 0; i < fields.Length; i++)
                    {
                        // Empty fields stay DBNull rather than "". For header "a,,b" and line
                        // "1,2,", only a gets "1".
                        if (i < columns.Length && !columns[i].Equals("") && !fields[i].Equals(""))
                        {
                            row[columns[i]] = fields[i];
                        }
                    }
                    table.Rows.Add(row);
                }
            }
        }

        /// <summary>
        /// Doubles single quotes so the value stays inside a quoted Select literal, e.g. a'b
        /// becomes a''b; null gives "".
        /// </summary>
        private static string EscapeFilter(object value)
        {
            if (value == null)
            {
                return "";
            }
            return value.ToString().Replace("'", "''");
        }

        public int ContorolNo
        {
            get
            {
                return control_no;
            }
            set
            {
                control_no = value;
                labelCeive.Text = "メッセージ" + control_no;
            }
        }

        public string GetMessageString()
        {
            if (comboCeiveData.SelectedItem != null)
            {
                return comboCeiveData.SelectedItem.ToString();
            }
            else
            {
                return "";
            }
        }

        public string MessageStringToId(string message_name, int target_cat)
        {
            // All columns are strings, so codes compare as text. Returns "0" when nothing matches,
            // unlike GetMessageId's -1.
            DataRow[] dsArray = dtData.Select("data_name = '" + EscapeFilter(message_name) + "' and data_cat = '" + target_cat + "'");
            if (dsArray.Length > 0)
            {
                return dsArray[0]["data_code"].ToString();
            }
            else
            {
                return "0";
            }
        }
        public void SetMessageId(string value)
        {
            try
            {
                // Text comparison means "5" does not match "05". A code with no data row, or whose
                // mst_code has no category, leaves both combos unchanged.
                DataRow[] dsArray = dtData.Select("data_code = '" + EscapeFilter(value) + "'");
                if (dsArray.Length > 0)
                {
                    DataRow[] dsMarst = dtMst.Select("mst_code = '" + dsArray[0]["mst_code"] + "'");
                    if (dsMarst.Length > 0)
                    {
                        // The category is selected first, then the list is rebuilt, so data_name
                        // exists in the list when it is selected.
                        ChangeMstCombo(dsMarst[0]["mst_name"].ToString());
                        MakeDataCombo();
                        comboCeiveData.SelectedItem = dsArray[0]["data_name"].ToString();
                    }
                }
            }
            catch { }
        }
        public int GetMessageId()
        {
            // Returns -1 when nothing is chosen. The lookup also filters on category because the
            // same name can appear under several categories; a non-numeric data_code makes
            // int.Parse throw.
            if (comboCeiveData.SelectedItem == null || comboCeiveData.SelectedItem.Equals(""))
            {
                return -1;
            }
            DataRow[] dsArray = dtData.Select("data_name = '" + EscapeFilter(comboCeiveData.SelectedItem) + "' and mst_code = '" + GetMstId() + "'");
            if (dsArray.Length > 0)
            {
                return int.Parse(dsArray[0]["data_code"].ToString());
            }
            else
            {
                return -1;
            }
        }
        public int GetMstId()
        {
            if (comboCeiveMst.SelectedItem == null || comboCeiveMst.SelectedItem.Equals(""))
            {
                return -1;
            }
            // With duplicate names, the first matching row's code is used.
            DataRow[] dsMarst = dtMst.Select("mst_name = '" + EscapeFilter(comboCeiveMst.SelectedItem) + "'");
            if ( dsMarst.Length >0)
            {
                return int.Parse(dsMarst[0]["mst_code"].ToString());
            }
            else
            {
                return -1;
            }
        }

        public void ClearCombo()
        {
            comboCeiveMst.SelectedIndex = 0;
            // Selecting index 0 clears the list through SelectedIndexChanged only when the index
            // changes, so this Clear covers the case where it was already 0.
            this.comboCeiveData.Items.Clear();
        }

        #region private変数
        static private DataTable dtMst;
        static private DataTable dtData;
        #endregion

        #region イベント

        private void comboCeiveMst_SelectedIndexChanged(object sender, EventArgs e)
        {
            MakeDataCombo();
            ChangeMstCombo(comboCeiveMst.SelectedItem.ToString());
        }
        public void ChangeMstCombo(string mst_name)
        {
            // Setting SelectedItem from code raises SelectedIndexChanged when the index changes;
            // the handler calls back here with the same name, and that second call leaves the
            // index as it is and stops.
            this.comboCeiveMst.SelectedItem = mst_name;
            DataRow[] dsMarst = dtMst.Select("mst_name = '" + EscapeFilter(comboCeiveMst.SelectedItem) + "'");
            if (dsMarst.Length > 0)
            {
                string imageFileName = "";
                // mst_cat is the target category and picks the icon resource. Any other value
                // clears the icon.
                switch (int.Parse(dsMarst[0]["mst_cat"].ToString()))
                {
                    case tranceiver_edit.TARGET_CAT_MEMBER:
                        imageFileName = "img_select_f";
                        break;
                    case tranceiver_edit.TARGET_CAT_ENEMY:
                        imageFileName = "img_select_e";
                        break;
                    case tranceiver_edit.TARGET_CAT_ALL:
                        imageFileName = "img_select_a";
                        break;
                    default:
                        break;
                }
                if (imageFileName.Equals(""))
                {
                    imageTarget.Image = null;
                }
                else
                {
                    // GetObject returns null for a missing resource, which also clears the icon.
                    imageTarget.Image = (Image)(HalfLife.Properties.Resources.ResourceManager.GetObject(imageFileName));
                }
            }
        }
        public void MakeDataCombo()
        {
            this.comboCeiveData.BeginUpdate();
            this.comboCeiveData.Items.Clear();
            // The empty item matches no category, so the message list stays empty.
            DataRow[] mstArray = dtMst.Select("mst_name = '" + EscapeFilter(comboCeiveMst.SelectedItem.ToString()) + "'");
            if (mstArray.Length > 0)
            {
                DataRow[] datArray = dtData.Select("mst_code = '" + mstArray[0]["mst_code"] + "'");
                foreach (DataRow ds in datArray)
                {
                    this.comboCeiveData.Items.Add(ds["data_name"]);
                }
            }
            this.comboCeiveData.EndUpdate();
        }

        private void tranceiver_input_Load(object sender, EventArgs e)
        {
        }
        #endregion

    }
}
