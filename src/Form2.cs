/*
 * Shows result data in a read-only grid and opens a player detail dialog for the chosen card. On
 * load the grid is bound to the DataTable from Form1's shared instance, and each column picks its
 * value by DataPropertyName. Double-clicking cell content and pressing the button both go through
 * ViewPlayerInfo, which reads card_id from the current row.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace HalfLife
{
    public partial class Form2 : Form
    {
        public Form2()
        {
            InitializeComponent();
        }

        #region イベント

        private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
        }

        private void Form2_Load(object sender, EventArgs e)
        {
            DataTable dt = Form1.Form1Instance.GetResultData;
            resultGrid.DataSource = dt;
        }

        //フォームを閉じた際のイベント
        private void Form2_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        #endregion

        private void resultGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void resultGrid_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            ViewPlayerInfo();
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        private void buttonPlayerInfo_Click(object sender, EventArgs e)
        {
            ViewPlayerInfo();
        }

        private void ViewPlayerInfo()
        {
            // The binding manager's Current follows the grid's current cell, so the dialog opens
            // for that row; an empty table opens nothing.
            BindingManagerBase bm = resultGrid.BindingContext[resultGrid.DataSource, resultGrid.DataMember];
            if (bm.Count == 0)
            {
                return;
            }
            DataRowView drv = (DataRowView)bm.Current;
            DataRow dr = drv.Row;
            playerinfo playerinfodlg = new playerinfo();
            // card_id is cast to String, so that column must hold strings.
            playerinfodlg.ViewInfoData((String)dr["card_id"]);
            playerinfodlg.ShowDialog(this);
            // ShowDialog does not dispose the form when it closes, so the dialog is disposed here.
            playerinfodlg.Dispose();
        }

    }
}
