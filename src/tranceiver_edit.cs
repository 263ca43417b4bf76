/*
 * Edits a card's 24 transceiver message slots, split across two tabs of 12, and moves them between
 * the form, an XML file and the remote camp pages. Remote work runs through a hidden WebBrowser as
 * a state machine: each DocumentCompleted event reads scene_flg, does one step, sets the next
 * state and starts the next navigation. event_flg decides whether a successful login leads to
 * reading sets A and B or to writing each slot in turn. Every slot loop walks a tab's Controls
 * from last to first, which yields slots in ascending order. The file menu saves and reloads slots
 * through trTbl, whose columns are added when the form loads.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Xml;

namespace HalfLife
{
	public class tranceiver_edit : System.Windows.Forms.Form
	{
		/// <summary>
		/// Static, so the card id, step state and slot counter are shared by every instance of this
		/// form. CardId must be set before a camp load or upload, because it is appended to the
		/// page URLs as is.
		/// </summary>
		private static string card_id = "";

		/// <summary>
		/// Current step of the browser state machine: -1 idle, 0 waiting for the login result, 10
		/// and 11 reading sets A and B, 20 uploading slots. Any other value makes DocumentCompleted
		/// do nothing.
		/// </summary>
		private static int scene_flg = -1;
		/// <summary>
		/// 0 makes a successful login read from the camp and 1 makes it upload. Each camp button
		/// sets it before calling LoadCampTranceiver.
		/// </summary>
		private static int event_flg = 0;
		/// <summary>
		/// Number of slots already sent in the upload state, running from 0 up to the total across
		/// both tabs.
		/// </summary>
		private static int exe_tranceiver_num = 0;
	
		/// <summary>
		/// Target categories returned by CampTargetImg2TargetCat and passed on to
		/// MessageStringToId. A value of 0 means no target image was recognised.
		/// </summary>
		public const int TARGET_CAT_MEMBER = 1;
		public const int TARGET_CAT_ENEMY  = 2;
		public const int TARGET_CAT_ALL    = 3;

		/// <summary>
		/// Holds one row per slot only while a file is read or written. Its schema is added in
		/// tranceiver_edit_Load.
		/// </summary>
		private System.Data.DataTable trTbl = new System.Data.DataTable();

        /// <summary> 
        /// 必要なデザイナ変数でした。
        /// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Button buttonLoadCampTranceiver;
		private System.Windows.Forms.WebBrowser webBrowser;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel statusLabel;
		/// <summary>
		/// Slots 1 to 12 on tab A. Each ContorolNo matches the name, and the controls are added to
		/// the tab in reverse, so the last child is slot 1.
		/// </summary>
		private HalfLife.tranceiver_input tranceiver_input1;
		private HalfLife.tranceiver_input tranceiver_input12;
		private HalfLife.tranceiver_input tranceiver_input11;
		private HalfLife.tranceiver_input tranceiver_input10;
		private HalfLife.tranceiver_input tranceiver_input9;
		private HalfLife.tranceiver_input tranceiver_input8;
		private HalfLife.tranceiver_input tranceiver_input7;
		private HalfLife.tranceiver_input tranceiver_input6;
		private HalfLife.tranceiver_input tranceiver_input5;
		private HalfLife.tranceiver_input tranceiver_input4;
		private HalfLife.tranceiver_input tranceiver_input3;
		private HalfLife.tranceiver_input tranceiver_input2;
		private System.Windows.Forms.MenuStrip menuTripEdit;
		private System.Windows.Forms.ToolStripMenuItem menuFile;
		private System.Windows.Forms.ToolStripMenuItem menuItemOpenFile;
		private System.Windows.Forms.ToolStripMenuItem menuItemSaveFile;
		/// <summary>
		/// Tab B is numbered the other way: tranceiver_input24 at the top carries ContorolNo 13 and
		/// tranceiver_input13 at the bottom carries 24. They are added so that the reverse walk
		/// again gives 13 up to 24.
		/// </summary>
		private HalfLife.tranceiver_input tranceiver_input13;
		private HalfLife.tranceiver_input tranceiver_input14;
		private HalfLife.tranceiver_input tranceiver_input15;
		private HalfLife.tranceiver_input tranceiver_input16;
		private HalfLife.tranceiver_input tranceiver_input17;
		private HalfLife.tranceiver_input tranceiver_input18;
		private HalfLife.tranceiver_input tranceiver_input19;
		private HalfLife.tranceiver_input tranceiver_input20;
		private HalfLife.tranceiver_input tranceiver_input21;
		private HalfLife.tranceiver_input tranceiver_input22;
		private HalfLife.tranceiver_input tranceiver_input23;
		private HalfLife.tranceiver_input tranceiver_input24;
		private System.Windows.Forms.Button buttonSaveCampTranceiver;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;

		public tranceiver_edit()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているすべてのリソースをクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HalfLife.tranceiver_edit));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.buttonLoadCampTranceiver = new System.Windows.Forms.Button();
			this.webBrowser = new System.Windows.Forms.WebBrowser();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.menuTripEdit = new System.Windows.Forms.MenuStrip();
			this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemOpenFile = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemSaveFile = new System.Windows.Forms.ToolStripMenuItem();
			this.buttonSaveCampTranceiver = new System.Windows.Forms.Button();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.tranceiver_input12 = new HalfLife.tranceiver_input();
			this.tranceiver_input11 = new HalfLife.tranceiver_input();
			this.tranceiver_input10 = new HalfLife.tranceiver_input();
			this.tranceiver_input9 = new HalfLife.tranceiver_input();
			this.tranceiver_input8 = new HalfLife.tranceiver_input();
			this.tranceiver_input7 = new HalfLife.tranceiver_input();
			this.tranceiver_input6 = new HalfLife.tranceiver_input();
			this.tranceiver_input5 = new HalfLife.tranceiver_input();
			this.tranceiver_input4 = new HalfLife.tranceiver_input();
			this.tranceiver_input3 = new HalfLife.tranceiver_input();
			this.tranceiver_input2 = new HalfLife.tranceiver_input();
			this.tranceiver_input1 = new HalfLife.tranceiver_input();
			this.tranceiver_input13 = new HalfLife.tranceiver_input();
			this.tranceiver_input14 = new HalfLife.tranceiver_input();
			this.tranceiver_input15 = new HalfLife.tranceiver_input();
			this.tranceiver_input16 = new HalfLife.tranceiver_input();
			this.tranceiver_input17 = new HalfLife.tranceiver_input();
			this.tranceiver_input18 = new HalfLife.tranceiver_input();
			this.tranceiver_input19 = new HalfLife.tranceiver_input();
			this.tranceiver_input20 = new HalfLife.tranceiver_input();
			this.tranceiver_input21 = new HalfLife.tranceiver_input();
			this.tranceiver_input22 = new HalfLife.tranceiver_input();
			this.tranceiver_input23 = new HalfLife.tranceiver_input();
			this.tranceiver_input24 = new HalfLife.tranceiver_input();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.menuTripEdit.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Location = new System.Drawing.Point(12, 69);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(786, 533);
			this.tabControl1.TabIndex = 1;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.tranceiver_input12);
			this.tabPage1.Controls.Add(this.tranceiver_input11);
			this.tabPage1.Controls.Add(this.tranceiver_input10);
			this.tabPage1.Controls.Add(this.tranceiver_input9);
			this.tabPage1.Controls.Add(this.tranceiver_input8);
			this.tabPage1.Controls.Add(this.tranceiver_input7);
			this.tabPage1.Controls.Add(this.tranceiver_input6);
			this.tabPage1.Controls.Add(this.tranceiver_input5);
			this.tabPage1.Controls.Add(this.tranceiver_input4);
			this.tabPage1.Controls.Add(this.tranceiver_input3);
			this.tabPage1.Controls.Add(this.tranceiver_input2);
			this.tabPage1.Controls.Add(this.tranceiver_input1);
			this.tabPage1.Location = new System.Drawing.Point(4, 21);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(778, 508);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "セットＡ";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.tranceiver_input13);
			this.tabPage2.Controls.Add(this.tranceiver_input14);
			this.tabPage2.Controls.Add(this.tranceiver_input15);
			this.tabPage2.Controls.Add(this.tranceiver_input16);
			this.tabPage2.Controls.Add(this.tranceiver_input17);
			this.tabPage2.Controls.Add(this.tranceiver_input18);
			this.tabPage2.Controls.Add(this.tranceiver_input19);
			this.tabPage2.Controls.Add(this.tranceiver_input20);
			this.tabPage2.Controls.Add(this.tranceiver_input21);
			this.tabPage2.Controls.Add(this.tranceiver_input22);
			this.tabPage2.Controls.Add(this.tranceiver_input23);
			this.tabPage2.Controls.Add(this.tranceiver_input24);
			this.tabPage2.Location = new System.Drawing.Point(4, 21);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(778, 508);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "セットＢ";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// buttonLoadCampTranceiver
			// 
			this.buttonLoadCampTranceiver.Location = new System.Drawing.Point(12, 31);
			this.buttonLoadCampTranceiver.Name = "buttonLoadCampTranceiver";
			this.buttonLoadCampTranceiver.Size = new System.Drawing.Size(212, 23);
			this.buttonLoadCampTranceiver.TabIndex = 2;
			this.buttonLoadCampTranceiver.Text = "トランシーバーをキャンプから読み込む";
			this.buttonLoadCampTranceiver.UseVisualStyleBackColor = true;
			this.buttonLoadCampTranceiver.Click += new System.EventHandler(this.buttonLoadCampTranceiver_Click);
			// 
			// webBrowser
			// 
			this.webBrowser.Location = new System.Drawing.Point(830, 27);
			this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowser.Name = "webBrowser";
			this.webBrowser.Size = new System.Drawing.Size(30, 27);
			this.webBrowser.TabIndex = 3;
			this.webBrowser.Visible = false;
			this.webBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser_DocumentCompleted);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
			this.statusStrip1.Location = new System.Drawing.Point(0, 605);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(872, 22);
			this.statusStrip1.TabIndex = 4;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// statusLabel
			// 
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Size = new System.Drawing.Size(0, 17);
			// 
			// menuTripEdit
			// 
			this.menuTripEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile});
			this.menuTripEdit.Location = new System.Drawing.Point(0, 0);
			this.menuTripEdit.Name = "menuTripEdit";
			this.menuTripEdit.Size = new System.Drawing.Size(872, 24);
			this.menuTripEdit.TabIndex = 5;
			this.menuTripEdit.Text = "menuStrip1";
			// 
			// menuFile
			// 
			this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemOpenFile,
            this.menuItemSaveFile});
			this.menuFile.Name = "menuFile";
			this.menuFile.Size = new System.Drawing.Size(66, 20);
			this.menuFile.Text = "ファイル(&F)";
			// 
			// menuItemOpenFile
			// 
			this.menuItemOpenFile.Name = "menuItemOpenFile";
			this.menuItemOpenFile.Size = new System.Drawing.Size(236, 22);
			this.menuItemOpenFile.Text = "トランシーバーファイルを開く";
			this.menuItemOpenFile.Click += new System.EventHandler(this.menuItemOpenFile_Click);
			// 
			// menuItemSaveFile
			// 
			this.menuItemSaveFile.Name = "menuItemSaveFile";
			this.menuItemSaveFile.Size = new System.Drawing.Size(236, 22);
			this.menuItemSaveFile.Text = "現在のトランシーバーの設定を保存";
			this.menuItemSaveFile.Click += new System.EventHandler(this.menuItemSaveFile_Click);
			// 
			// buttonSaveCampTranceiver
			// 
			this.buttonSaveCampTranceiver.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.buttonSaveCampTranceiver.Location = new System.Drawing.Point(243, 31);
			this.buttonSaveCampTranceiver.Name = "buttonSaveCampTranceiver";
			this.buttonSaveCampTranceiver.Size = new System.Drawing.Size(270, 23);
			this.buttonSaveCampTranceiver.TabIndex = 6;
			this.buttonSaveCampTranceiver.Text = "現在のトランシーバーの設定をキャンプに反映させる";
			this.buttonSaveCampTranceiver.UseVisualStyleBackColor = false;
			this.buttonSaveCampTranceiver.Click += new System.EventHandler(this.buttonSaveCampTranceiver_Click);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// tranceiver_input12
			// 
			this.tranceiver_input12.ContorolNo = 12;
			this.tranceiver_input12.Location = new System.Drawing.Point(6, 461);
			this.tranceiver_input12.Name = "tranceiver_input12";
			this.tranceiver_input12.Size = new System.Drawing.Size(699, 49);
			this.tranceiver_input12.TabIndex = 11;
			// 
			// tranceiver_input11
			// 
			this.tranceiver_input11.ContorolNo = 11;
			this.tranceiver_input11.Location = new System.Drawing.Point(6, 422);
			this.tranceiver_input11.Name = "tranceiver_input11";
			this.tranceiver_input11.Size = new System.Drawing.Size(699, 49);
			this.tranceiver_input11.TabIndex = 10;
			// 
			// tranceiver_input10
			// 
			this.tranceiver_input10.ContorolNo = 10;
			this.tranceiver_input10.Location = new System.Drawing.Point(6, 382);
			this.tranceiver_input10.Name = "tranceiver_input10";
			this.tranceiver_input10.Size = new System.Drawing.Size(699, 49);
			this.tranceiver_input10.TabIndex = 9;
			// 
			// tranceiver_input9
			// 
			this.tranceiver_input9.ContorolNo = 9;
			this.tranceiver_input9.Location = new System.Drawing.Point(6, 336);
			this.tranceiver_input9.Name = "tranceiver_input9";
			this.tranceiver_input9.Size = new System.Drawing.Size(699, 49);
			this.tranceiver_input9.TabIndex = 8;
			// 
			// tranceiver_input8
			// 
			this.tranceiver_input8.ContorolNo = 8;
			this.tranceiver_input8.Location = new System.Drawing.Point(6, 293);
			this.tranceiver_input8.Name = "tranceiver_input8";
			this.tranceiver_input8.Size = new System.Drawing.Size(699, 49);
			this.tranceiver_input8.TabIndex = 7;
			// 
			// tranceiver_input7
			// 
			this.tranceiver_input7.ContorolNo = 7;
			this.tranceiver_input7.Location = new System.Drawing.Point(6, 248);
			this.tranceiver_input7.Name = "tranceiver_input7";
			this.tranceiver_input7.Size = new System.Drawing.Size(699, 49);
			this.tranceiver_input7.TabIndex = 6;
			// 
			// tranceiver_input6
			// 
			this.tranceiver_input6.ContorolNo = 6;
			this.tranceiver_input6.Location = new System.Drawing.Point(6, 208);
			this.tranceiver_input6.Name = "tranceiver_input6";
			this.tranceiver_input6.Size = new System.Drawing.Size(699, 49);
			this.tranceiver_input6.TabIndex = 5;
			// 
			// tranceiver_input5
			// 
			this.tranceiver_input5.ContorolNo = 5;
			this.tranceiver_input5.Location = new System.Drawing.Point(6, 169);
			this.tranceiver_input5.Name = "tranceiver_input5";
			this.tranceiver_input5.Size = new System.Drawing.Size(699, 49);
			this.tranceiver_input5.TabIndex = 4;
			// 
			// tranceiver_input4
			// 
			this.tranceiver_input4.ContorolNo = 4;
			this.tranceiver_input4.Location = new System.Drawing.Point(6, 128);
			this.tranceiver_input4.Name = "tranceiver_input4";
			this.tranceiver_input4.Size = new System.Drawing.Size(699, 49);
			this.tranceiver_input4.TabIndex = 3;
			// 
			// tranceiver_input3
			// 
			this.tranceiver_input3.ContorolNo = 3;
			this.tranceiver_input3.Location = new System.Drawing.Point(6, 88);
			this.tranceiver_input3.Name = "tranceiver_input3";
			this.tranceiver_input3.Size = new System.Drawing.Size(699, 49);
			this.tranceiver_input3.TabIndex = 2;
			// 
			// tranceiver_input2
			// 
			this.tranceiver_input2.ContorolNo = 2;
			this.tranceiver_input2.Location = new System.Drawing.Point(6, 46);
			this.tranceiver_input2.Name = "tranceiver_input2";
			this.tranceiver_input2.Size = new System.Drawing.Size(699, 49);
			this.tranceiver_input2.TabIndex = 1;
			// 
			// tranceiver_input1
			// 
			this.tranceiver_input1.ContorolNo = 1;
			this.tranceiver_input1.Location = new System.Drawing.Point(6, 6);
			this.tranceiver_input1.Name = "tranceiver_input1";
			this.tranceiver_input1.Size = new System.Drawing.Size(699, 49);
			this.tranceiver_input1.TabIndex = 0;
			// 
			// tranceiver_input13
			// 
			this.tranceiver_input13.ContorolNo = 24;
			this.tranceiver_input13.Location = new System.Drawing.Point(6, 461);
			this.tranceiver_input13.Name = "tranceiver_input13";
			this.tranceiver_input13.Size = new System.Drawing.Size(699, 49);
			this.tranceiver_input13.TabIndex = 23;
			// 
			// tranceiver_input14
			// 
			this.tranceiver_input14.ContorolNo = 23;
			this.tranceiver_input14.Location = new System.Drawing.Point(6, 422);
			this.tranceiver_input14.Name = "tranceiver_input14";
			this.tranceiver_input14.Size = new System.Drawing.Size(699, 49);
			this.tranceiver_input14.TabIndex = 22;
			// 
			// tranceiver_input15
			// 
			this.tranceiver_input15.ContorolNo = 22;
			this.tranceiver_input15.Location = new System.Drawing.Point(6, 382);
			this.tranceiver_input15.Name = "tranceiver_input15";
			this.tranceiver_input15.Size = new System.Drawing.Size(699, 49);
			this.tranceiver_input15.TabIndex = 21;
			// 
			// tranceiver_input16
			// 
			this.tranceiver_input16.ContorolNo = 21;
			this.tranceiver_input16.Location = new System.Drawing.Point(6, 336);
			this.tranceiver_input16.Name = "tranceiver_input16";
			this.tranceiver_input16.Size = new System.Drawing.Size(699, 49);
			this.tranceiver_input16.TabIndex = 20;
			// 
			// tranceiver_input17
			// 
			this.tranceiver_input17.ContorolNo = 20;
			this.tranceiver_input17.Location = new System.Drawing.Point(6, 293);
			this.tranceiver_input17.Name = "tranceiver_input17";
			this.tranceiver_input17.Size = new System.Drawing.Size(699, 49);
			this.tranceiver_input17.TabIndex = 19;
			// 
			// tranceiver_input18
			// 
			this.tranceiver_input18.ContorolNo = 19;
			this.tranceiver_input18.Location = new System.Drawing.Point(6, 248);
			this.tranceiver_input18.Name = "tranceiver_input18";
			this.tranceiver_input18.Size = new System.Drawing.Size(699, 49);
			this.tranceiver_input18.TabIndex = 18;
			// 
			// tranceiver_input19
			// 
			this.tranceiver_input19.ContorolNo = 18;
			this.tranceiver_input19.Location = new System.Drawing.Point(6, 208);
			this.tranceiver_input19.Name = "tranceiver_input19";
			this.tranceiver_input19.Size = new System.Drawing.Size(699, 49);
			this.tranceiver_input19.TabIndex = 17;
			// 
			// tranceiver_input20
			// 
			this.tranceiver_input20.ContorolNo = 17;
			this.tranceiver_input20.Location = new System.Drawing.Point(6, 169);
			this.tranceiver_input20.Name = "tranceiver_input20";
			this.tranceiver_input20.Size = new System.Drawing.Size(699, 49);
			this.tranceiver_input20.TabIndex = 16;
			// 
			// tranceiver_input21
			// 
			this.tranceiver_input21.ContorolNo = 16;
			this.tranceiver_input21.Location = new System.Drawing.Point(6, 128);
			this.tranceiver_input21.Name = "tranceiver_input21";
			this.tranceiver_input21.Size = new System.Drawing.Size(699, 49);
			this.tranceiver_input21.TabIndex = 15;
			// 
			// tranceiver_input22
			// 
			this.tranceiver_input22.ContorolNo = 15;
			this.tranceiver_input22.Location = new System.Drawing.Point(6, 88);
			this.tranceiver_input22.Name = "tranceiver_input22";
			this.tranceiver_input22.Size = new System.Drawing.Size(699, 49);
			this.tranceiver_input22.TabIndex = 14;
			// 
			// tranceiver_input23
			// 
			this.tranceiver_input23.ContorolNo = 14;
			this.tranceiver_input23.Location = new System.Drawing.Point(6, 46);
			this.tranceiver_input23.Name = "tranceiver_input23";
			this.tranceiver_input23.Size = new System.Drawing.Size(699, 49);
			this.tranceiver_input23.TabIndex = 13;
			// 
			// tranceiver_input24
			// 
			this.tranceiver_input24.ContorolNo = 13;
			this.tranceiver_input24.Location = new System.Drawing.Point(6, 6);
			this.tranceiver_input24.Name = "tranceiver_input24";
			this.tranceiver_input24.Size = new System.Drawing.Size(699, 49);
			this.tranceiver_input24.TabIndex = 12;
			// 
			// tranceiver_edit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(872, 627);
			this.Controls.Add(this.buttonSaveCampTranceiver);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.menuTripEdit);
			this.Controls.Add(this.webBrowser);
			this.Controls.Add(this.buttonLoadCampTranceiver);
			this.Controls.Add(this.tabControl1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuTripEdit;
			this.Name = "tranceiver_edit";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "トランシーバーカスタム";
			this.Load += new System.EventHandler(this.tranceiver_edit_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.menuTripEdit.ResumeLayout(false);
			this.menuTripEdit.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion


		private void tranceiver_edit_Load(object sender, System.EventArgs e)
		{
			// WriteXml names each row element after the table and ReadXml looks for elements of
			// that name, so saved files only load back under the same name. The three columns are
			// what menuItemOpenFile checks for.
			trTbl.TableName = "HL2SV芝";
			trTbl.Columns.Add("tr_no", typeof(int));
			trTbl.Columns.Add("tr_id", typeof(int));
			trTbl.Columns.Add("tr_message",typeof(string));
		}

		private void tranceiver_input1_Load(object sender, System.EventArgs e)
		{
		
		}

		private void tranceiver_input20_Load(object sender, System.EventArgs e)
		{
		
		}


		public string CardId {
			get {
				return card_id;
			}
			set {
				card_id = value;
			}
		}

		/// <summary>
		/// Starts a camp session: it locks the form, sets state 0 and navigates to the login page
		/// with the escaped login id and password from Form1. Navigation is asynchronous, so the
		/// catch only covers building the URL; every later step happens in
		/// webBrowser_DocumentCompleted.
		/// </summary>
		public void LoadCampTranceiver() {
			try {
				//トランシーバーペインの無効化
				SetTranceiverComboEnabled(false);

				//カードのトランシーバーの取得
				scene_flg = 0;
				statusLabel.Text = "ログインしてます....";
				string url = "http://camp.hl2survivor.net/hl2web/php/CampLogin.php?PAGE=2&CAMPID=" 
					+ Uri.EscapeDataString(Form1.Form1Instance.LoginIdText) + "&CAMPPASSWORD=" + Uri.EscapeDataString(Form1.Form1Instance.LoginPassText);
				webBrowser.Url = new Uri(url);
			} catch(Exception ex) {
				LoginAbort(ex);
			}
		}

		private void webBrowser_DocumentCompleted(object sender, System.Windows.Forms.WebBrowserDocumentCompletedEventArgs e)
		{
			try {
				switch(scene_flg) {
					case 0: // DocumentCompletedイベントを推奨されないが暫定
						// Login counts as successful only when the browser ended on the card list
						// page. Any other final URL aborts.
						if (webBrowser.Url.ToString().CompareTo("http://camp.hl2survivor.net/hl2web/php/CampCardList.php") != 0) {
							MessageBox.Show("ログインできませんでした", "Error", MessageBoxButtons.OK);
							LoginAbort();
							break;
						}

						statusLabel.Text = "ログインに成功しました。";
						// For a read, set A is requested next in state 10. For an upload, the
						// counter is reset and one set page is opened, and that page's completion
						// sends slot 1 in state 20.
						if(event_flg == 0) {
							statusLabel.Text = "トランシーバー・セットAを読み込み中....";
							scene_flg = 10;
							webBrowser.Url = new System.Uri("http://camp.hl2survivor.net/hl2web/php/CampCardTranceiver.php?CARDID=" + card_id);
						} else if (event_flg == 1) {
							exe_tranceiver_num = 0;
							scene_flg = 20;
							webBrowser.Url = new System.Uri("http://camp.hl2survivor.net/hl2web/php/CampCardTranceiver.php?CARDID=" + card_id 
								+ "&PAGE=6&SET=1");
						}
						break;

					case 10: // トランシーバー・装備（セットA）
						// target_category, messageをチェックしてコントロールに反映
						for(int interNum = 0; interNum < tabPage1.Controls.Count; interNum++) {
							// The reverse index gives slot interNum+1. Its row on the page is the
							// tr element at 16+interNum, with the target image markup in td 1 and
							// the message text in td 2.
							tranceiver_input tri_Con = (tranceiver_input)tabPage1.Controls[tabPage1.Controls.Count-1-interNum];

							string img_buff = webBrowser.Document.GetElementsByTagName("tr")[16 +interNum].GetElementsByTagName("td")[1].InnerHtml;
							string str_buff = webBrowser.Document.GetElementsByTagName("tr")[16 +interNum].GetElementsByTagName("td")[2].InnerHtml;
							string str = "";
							// Only the text before the first tag is kept, so markup that follows
							// the message is not compared with message strings.
							if(str_buff.IndexOf("<")>0) {
								str = str_buff.Substring(0, str_buff.IndexOf("<"));
							} else {
								str = str_buff;
							}

							tri_Con.SetMessageId(tri_Con.MessageStringToId(str, CampTargetImg2TargetCat(img_buff)));
						}

						//トランシーバー・装備（セットB）
						statusLabel.Text = "トランシーバー・セットBを読み込み中....";
						scene_flg = 11;
						webBrowser.Url = new System.Uri("http://camp.hl2survivor.net/hl2web/php/CampCardTranceiver.php?SET=2&CARDID=" 
							+ card_id);
						break;
					
					case 11: // トランシーバー・装備（セットBの終了部分）
						// target_category, messageをチェックしてコントロールに反映
						for (int interNum = 0; interNum < tabPage2.Controls.Count; interNum++) {
							tranceiver_input tri_Con = (tranceiver_input)tabPage2.Controls[tabPage2.Controls.Count-1-interNum];

							string img_buff = webBrowser.Document.GetElementsByTagName("tr")[16 +interNum].GetElementsByTagName("td")[1].InnerHtml;
							string str_buff = webBrowser.Document.GetElementsByTagName("tr")[16 +interNum].GetElementsByTagName("td")[2].InnerHtml;
							string str = "";
							if(str_buff.IndexOf("<")>0) {
								str = str_buff.Substring(0, str_buff.IndexOf("<"));
							} else {
								str = str_buff;
							}

							tri_Con.SetMessageId(tri_Con.MessageStringToId(str, CampTargetImg2TargetCat(img_buff)));
						}

						SetTranceiverComboEnabled(true);
						statusLabel.Text = "トランシーバーの読み込みが完了しました。";
						// State is cleared before logging out so that the logout page's own
						// completion event matches no case.
						scene_flg = -1; // 終わり
						webBrowser.Url = new System.Uri("http://camp.hl2survivor.net/hl2web/php/CampLogout.php");
						break;

					case 20: // トランシーバーのアップデート
						// One slot is sent per page load; each completed request re-enters here
						// and sends the next.
						if(exe_tranceiver_num < tabPage1.Controls.Count+tabPage2.Controls.Count) {
							tranceiver_input tri_Con = null;
							if(exe_tranceiver_num < tabPage1.Controls.Count) {
								tri_Con = (tranceiver_input)tabPage1.Controls[tabPage1.Controls.Count - exe_tranceiver_num -1];
							} else {
								tri_Con = (tranceiver_input)tabPage2.Controls[tabPage2.Controls.Count - (exe_tranceiver_num- tabPage1.Controls.Count) -1];
							}
							// Incremented before the URL is built, so SLOTID is 1-based. With 12
							// controls per tab, a counter of 12 picks tabPage2.Controls[11], which
							// is tranceiver_input24 (slot 13), sends SLOTID=13 and shows status
							// 13/24.
							exe_tranceiver_num++;

							int tri_id = tri_Con.GetMessageId();
							// A slot with id -1 sends nothing. A plain page is loaded only so that
							// another completion event arrives and the loop moves on.
							if(tri_id == -1) {
								webBrowser.Url = new System.Uri("http://camp.hl2survivor.net/hl2web/html/guideline.html");
							} else {
								webBrowser.Url = new System.Uri("http://camp.hl2survivor.net/hl2web/php/CampCardTranceiver.php?PAGE=3&CARDID=" 
									+ card_id +"&SLOTID="+exe_tranceiver_num+"&MESSAGEID=" + tri_id);
							}
							statusLabel.Text = "トランシーバのアップデート中("+ exe_tranceiver_num +"/"
								+ (tabPage1.Controls.Count+tabPage2.Controls.Count)+")";
						} else {
							SetTranceiverComboEnabled(true);
							statusLabel.Text = "トランシーバーのアップデートが完了しました。";
							scene_flg = -1; // 終わり
							webBrowser.Url = new System.Uri("http://camp.hl2survivor.net/hl2web/php/CampLogout.php");
						}
						break;
				}
			} catch(Exception ex) {
				LoginAbort(ex);
			}
		}

		/// <summary>
		/// Checks the image markup for the three markers in this order. A marker found only at
		/// position 0, or not found at all, gives 0.
		/// </summary>
		private int CampTargetImg2TargetCat(string tag) {
			if (tag.IndexOf("select_f") > 0 )				return TARGET_CAT_MEMBER;
			else if (tag.IndexOf("select_e") > 0 )			return TARGET_CAT_ENEMY;
			else if (tag.IndexOf("select_a") > 0 )			return TARGET_CAT_ALL;
			else											return 0;
		}

		/// <summary>
		/// Returns to idle, stops any navigation still in flight and unlocks the form so the user
		/// can retry.
		/// </summary>
		private void LoginAbort() {
			scene_flg = -1;
			statusLabel.Text = "中止しました。";
			webBrowser.Stop();
			SetTranceiverComboEnabled(true);
		}

		private void LoginAbort(Exception e) {
			MessageBox.Show(e.Message+System.Environment.NewLine+e.StackTrace, "Error", MessageBoxButtons.OK);
			LoginAbort();
		}


		/// <summary>
		/// Returns true when two filled slots share a message id, after telling the user which
		/// slots they are. Returns false when uploading may go ahead.
		/// </summary>
		public bool CheckTranceiver() {
			System.Collections.ArrayList idArr = new System.Collections.ArrayList();
			for(int interNum = 0; interNum < tabPage1.Controls.Count; interNum++) {
				tranceiver_input tri_Con = (tranceiver_input)tabPage1.Controls[tabPage1.Controls.Count-1-interNum];
				if(!tri_Con.GetMessageString().Equals("")) {
					int id = tri_Con.GetMessageId();
					// Ids are stored as strings, one per slot, so IndexOf+1 is the earlier slot
					// number. If slots 2 and 5 hold the same id, IndexOf returns 1 and the message
					// names 2 and 5.
					if(idArr.IndexOf(id.ToString()) >= 0) {
						MessageBox.Show("重複している芝があります。"+System.Environment.NewLine
							+" [メッセージ"+ (idArr.IndexOf(id.ToString())+1) +" - "+ tri_Con.GetMessageString() +"]"+System.Environment.NewLine
							+" [メッセージ"+ (interNum+1) +" - "+ tri_Con.GetMessageString() +"]"
							,"Error"
							, MessageBoxButtons.OK
							);
						return true;
					}

					idArr.Add(id.ToString());
				} else {
					idArr.Add(""); // 空きも数え、位置をメッセージ番号に合わせる
				}
			}

			for(int interNum = 0; interNum < tabPage2.Controls.Count; interNum++){
				tranceiver_input tri_Con = (tranceiver_input)tabPage2.Controls[tabPage2.Controls.Count-1-interNum];
				if(!tri_Con.GetMessageString().Equals("")) {
					int id = tri_Con.GetMessageId();
					if(idArr.IndexOf(id.ToString()) >= 0) {
						// Tab B slots are numbered after the tab A count, so its first slot is
						// reported as 13.
						MessageBox.Show("重複している芝があります。"+System.Environment.NewLine
							+" [メッセージ"+ (idArr.IndexOf(id.ToString())+1) +" - "+ tri_Con.GetMessageString() +"]"+System.Environment.NewLine
							+" [メッセージ"+ (tabPage1.Controls.Count+interNum+1) +" - "+ tri_Con.GetMessageString() +"]"
							,"Error"
							, MessageBoxButtons.OK
							);
						return true;
					}

					idArr.Add(id.ToString());
				} else {
					idArr.Add(""); // 空きも数え、位置をメッセージ番号に合わせる
				}
			}
		
			return false;
		}

		/// <summary>
		/// Locks or unlocks every button, the file menu and every slot, so nothing can change while
		/// a browser sequence or file load is writing the slots.
		/// </summary>
		private void SetTranceiverComboEnabled(bool value) {
			buttonLoadCampTranceiver.Enabled = value;
			buttonSaveCampTranceiver.Enabled = value;
			menuFile.Enabled = value;
			for(int interNum = 0; interNum < tabPage1.Controls.Count; interNum++){
				tranceiver_input tri_Con = (tranceiver_input)tabPage1.Controls[tabPage1.Controls.Count-1-interNum];
				tri_Con.Enabled = value;
			}

			for(int interNum = 0; interNum < tabPage2.Controls.Count; interNum++){
				tranceiver_input tri_Con = (tranceiver_input)tabPage2.Controls[tabPage2.Controls.Count-1-interNum];
				tri_Con.Enabled = value;
			}
		}

		private void buttonLoadCampTranceiver_Click(object sender, System.EventArgs e)
		{
			// Reading overwrites every slot, hence the confirmation. Setting event_flg to 0 sends
			// the login into the read states.
			if(MessageBox.Show("現在の設定が上書きされますが宜しいですか？", "選択"
				, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes){
				event_flg = 0;
				LoadCampTranceiver();
			}
		}

		private void menuItemOpenFile_Click(object sender, System.EventArgs e) {
			string filepath = "";

			openFileDialog1.InitialDirectory = Application.StartupPath + @"\";
			//[ファイルの種類] ボックスに表示される選択肢を指定する
			openFileDialog1.Filter = "HL2SV芝設定ファイル(*.xml)|*.xml|All files (*.*)|*.*";
			//[ファイルの種類] ボックスの初期値を指定する
			//（指定しないとすべてのファイルが表示される）
			openFileDialog1.FilterIndex = 1;
			//ダイアログボックスを閉じる前に現在のディレクトリを復元するようにする
			openFileDialog1.RestoreDirectory = true;

			//「ファイルを開く」ダイアログボックスを表示する
			if(openFileDialog1.ShowDialog() == DialogResult.OK) {
				filepath = openFileDialog1.FileName;
			} else {
				return;
			}

			// Rows are cleared first because ReadXml appends to the existing table.
			trTbl.Rows.Clear();
			try {
				XmlReaderSettings settings = new XmlReaderSettings();
				// DTDs are refused and no external resources are resolved while the chosen file is
				// read.
				settings.DtdProcessing = DtdProcessing.Prohibit;
				settings.XmlResolver = null;
				using (XmlReader reader = XmlReader.Create(filepath, settings)) {
					trTbl.ReadXml(reader);
				}
			}
			catch {
				MessageBox.Show("ファイル形式に誤りがあるようです", "Error", MessageBoxButtons.OK);
				return;
			}

			// A column count other than three, or a row count other than the total slot count,
			// rejects the file before any slot is touched.
			if(trTbl.Columns.Count != 3) {
				MessageBox.Show("ファイル形式に誤りがあるようです", "Error", MessageBoxButtons.OK);
				return;
			}

			if(trTbl.Rows.Count != tabPage1.Controls.Count+tabPage2.Controls.Count) {
				MessageBox.Show("ファイル形式に誤りがあるようです", "Error", MessageBoxButtons.OK);
				return;
			}

			// update trancever combo
			SetTranceiverComboEnabled(false);
			for(int interNum = 0; interNum < tabPage1.Controls.Count; interNum++) {
				tranceiver_input tri_Con = (tranceiver_input)tabPage1.Controls[tabPage1.Controls.Count-1-interNum];
				// Rows are applied in file order, row i to slot i+1. Only tr_id is read back;
				// tr_no and tr_message are ignored.
				tri_Con.SetMessageId(trTbl.Rows[interNum]["tr_id"].ToString());
			}
			for(int interNum = 0; interNum < tabPage2.Controls.Count; interNum++) {
				tranceiver_input tri_Con = (tranceiver_input)tabPage2.Controls[tabPage2.Controls.Count-1-interNum];
				tri_Con.SetMessageId(trTbl.Rows[interNum+tabPage1.Controls.Count]["tr_id"].ToString());
			}
			SetTranceiverComboEnabled(true);
			statusLabel.Text = "トランシーバーの読み込みが完了しました。";
		}

		private void menuItemSaveFile_Click(object sender, System.EventArgs e) {
			string filepath = "";

			saveFileDialog1.InitialDirectory = Application.StartupPath + @"\";
			//[ファイルの種類] ボックスに表示される選択肢を指定する
			saveFileDialog1.Filter = "HL2SV芝設定ファイル(*.xml)|*.xml|All files (*.*)|*.*";
			//[ファイルの種類] ボックスの初期値を指定する
			//（指定しないとすべてのファイルが表示される）
			saveFileDialog1.FilterIndex = 1;
			//ダイアログボックスを閉じる前に現在のディレクトリを復元するようにする
			saveFileDialog1.RestoreDirectory = true;

			//デフォルトのファイル名を指定する（名しないと「NewFile.txt」が表示される）
			saveFileDialog1.FileName = "";
			//「ファイルを保存する」ダイアログボックスを表示する
			if(saveFileDialog1.ShowDialog() == DialogResult.OK) {
				//ファイルを保存時の処理
				filepath = saveFileDialog1.FileName;
			} else {
				return;
			}

			// Rebuilt from the current slots on every save, with tr_no running 1 to 12 on tab A
			// and 13 to 24 on tab B.
			trTbl.Rows.Clear();
			for(int interNum = 0; interNum < tabPage1.Controls.Count; interNum++) {
				tranceiver_input tri_Con = (tranceiver_input)tabPage1.Controls[tabPage1.Controls.Count-1-interNum];
				int tri_id = tri_Con.GetMessageId();
				string tri_message =  tri_Con.GetMessageString();

				DataRow tr = trTbl.NewRow();
				tr["tr_no"] = interNum + 1;
				tr["tr_id"] = tri_id;
				tr["tr_message"] = tri_message;
				trTbl.Rows.Add(tr);
			}
			
			for(int interNum = 0; interNum < tabPage2.Controls.Count; interNum++) {
				tranceiver_input tri_Con = (tranceiver_input)tabPage2.Controls[tabPage2.Controls.Count-1-interNum];
				int tri_id = tri_Con.GetMessageId();
				string tri_message =  tri_Con.GetMessageString();

				DataRow tr = trTbl.NewRow();
				tr["tr_no"] = interNum + tabPage1.Controls.Count + 1;
				tr["tr_id"] = tri_id;
				tr["tr_message"] = tri_message;
				trTbl.Rows.Add(tr);
			}

			trTbl.WriteXml(filepath);
			MessageBox.Show("保存が完了しました。", "ファイル", MessageBoxButtons.OK);
		}

		private void buttonSaveCampTranceiver_Click(object sender, System.EventArgs e)
		{
			if(MessageBox.Show("現在の設定をキャンプに反映させますが宜しいですか？", "選択"
				, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes){
				// The upload only starts when no duplicate ids were found. Setting event_flg to 1
				// sends the login into state 20.
				if(!CheckTranceiver()) {
					// アップロードの実行
					event_flg = 1;
					LoadCampTranceiver();
				}
			}
			
		}
	}
}
