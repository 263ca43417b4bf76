/*
 * Shows one player's record from a shared list in a fixed-size window, with Prev/Next buttons to
 * step through the list and a button that opens a modal editor for the card on screen. The
 * constructor builds the controls and then loads the list from the main form, but nothing is shown
 * until a caller invokes one of the ViewInfoData overloads. ViewInfoData(int) copies the first row
 * of the player's table into the labels, sets the picture, stores the index and enables the
 * navigation buttons according to position. The string overload finds the index by card id and
 * passes it on, and the Prev/Next handlers call ViewInfoData(int) with the stored index minus or
 * plus one.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace HalfLife {
	public class playerinfo : System.Windows.Forms.Form {
		/// <summary>
		/// Each window keeps its own position, so Prev/Next in one window don't follow another. It
		/// is set only by ViewInfoData(int).
		/// </summary>
		int now_view_no = 0;
		/// <summary>
		/// Static, so every playerinfo window shares one list. Each constructor reassigns it, so
		/// opening a new window swaps the list seen by windows already open, while their stored
		/// index stays unchanged.
		/// </summary>
		static ArrayList playerList = new ArrayList();

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buttonPrev;
		private System.Windows.Forms.Button buttonNext;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.PictureBox playerImage;
		private System.Windows.Forms.GroupBox groupTotal;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label labelSkin;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Label labelCardId;
		private System.Windows.Forms.Label labelEnableCardNum;
		private System.Windows.Forms.Label labelLastPlayDate;
		private System.Windows.Forms.Label labelTotalBattleResult;
		private System.Windows.Forms.Label labelTotalBP;
		private System.Windows.Forms.Label labelLevel;
		private System.Windows.Forms.Label labelSex;
		private System.Windows.Forms.Label labelJob;
		private System.Windows.Forms.GroupBox groupMonth;
		private System.Windows.Forms.Label labelLastPlayShop;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label labelBronzeStar;
		private System.Windows.Forms.Label labelSilverStar;
		private System.Windows.Forms.Label labelGoldStar;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label labelTotalDamage;
		private System.Windows.Forms.Label labelTotalBP2;
		private System.Windows.Forms.Label labelTotalContinueWin;
		private System.Windows.Forms.Label labelTotalBattleResult2;
		private System.Windows.Forms.Label labelTotalGekiha;
		private System.Windows.Forms.Label labelTotalMaxContinueWin;
		private System.Windows.Forms.Label labelTotalTag;
		private System.Windows.Forms.Label labelTotalMvp;
		private System.Windows.Forms.Label labelTotalAlive;
		private System.Windows.Forms.Label labelTotalAveDamage;
		private System.Windows.Forms.Label labelTotalWinPer;
		private System.Windows.Forms.Label labelTotalAveGekiha;
		private System.Windows.Forms.Label labelTotalAveMvp;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label labelTotalRestart;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label labelTotalAveRestart;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.Label labelMonthDamage;
		private System.Windows.Forms.Label labelMonthBP;
		private System.Windows.Forms.Label labelMonthBattleResult;
		private System.Windows.Forms.Label labelMonthContinueWin;
		private System.Windows.Forms.Label labelMonthMaxContinueWin;
		private System.Windows.Forms.Label labelMonthTag;
		private System.Windows.Forms.Label labelMonthGekiha;
		private System.Windows.Forms.Label labelMonthMvp;
		private System.Windows.Forms.Label labelMonthRestart;
		private System.Windows.Forms.Label labelMonthAlive;
		private System.Windows.Forms.Label labelMonthWinPer;
		private System.Windows.Forms.Button button1;
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// components is only created when the designer adds non-control components, so it can
			// be null here.
			if( disposing && components != null )
				{
					components.Dispose();
				}
			base.Dispose( disposing );
		}
		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(playerinfo));
			this.buttonPrev = new System.Windows.Forms.Button();
			this.buttonNext = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupTotal = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.labelCardId = new System.Windows.Forms.Label();
			this.labelName = new System.Windows.Forms.Label();
			this.labelSkin = new System.Windows.Forms.Label();
			this.labelJob = new System.Windows.Forms.Label();
			this.labelSex = new System.Windows.Forms.Label();
			this.labelLevel = new System.Windows.Forms.Label();
			this.labelTotalBP = new System.Windows.Forms.Label();
			this.labelTotalBattleResult = new System.Windows.Forms.Label();
			this.labelLastPlayDate = new System.Windows.Forms.Label();
			this.labelEnableCardNum = new System.Windows.Forms.Label();
			this.groupMonth = new System.Windows.Forms.GroupBox();
			this.label11 = new System.Windows.Forms.Label();
			this.labelLastPlayShop = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.labelGoldStar = new System.Windows.Forms.Label();
			this.labelSilverStar = new System.Windows.Forms.Label();
			this.labelBronzeStar = new System.Windows.Forms.Label();
			this.playerImage = new System.Windows.Forms.PictureBox();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.labelTotalBP2 = new System.Windows.Forms.Label();
			this.labelTotalDamage = new System.Windows.Forms.Label();
			this.labelTotalBattleResult2 = new System.Windows.Forms.Label();
			this.labelTotalContinueWin = new System.Windows.Forms.Label();
			this.labelTotalMaxContinueWin = new System.Windows.Forms.Label();
			this.labelTotalGekiha = new System.Windows.Forms.Label();
			this.labelTotalTag = new System.Windows.Forms.Label();
			this.labelTotalMvp = new System.Windows.Forms.Label();
			this.labelTotalAlive = new System.Windows.Forms.Label();
			this.labelTotalAveDamage = new System.Windows.Forms.Label();
			this.labelTotalWinPer = new System.Windows.Forms.Label();
			this.labelTotalAveGekiha = new System.Windows.Forms.Label();
			this.labelTotalAveMvp = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.labelTotalRestart = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.labelTotalAveRestart = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.label37 = new System.Windows.Forms.Label();
			this.label38 = new System.Windows.Forms.Label();
			this.label39 = new System.Windows.Forms.Label();
			this.label40 = new System.Windows.Forms.Label();
			this.label41 = new System.Windows.Forms.Label();
			this.labelMonthBP = new System.Windows.Forms.Label();
			this.labelMonthDamage = new System.Windows.Forms.Label();
			this.labelMonthBattleResult = new System.Windows.Forms.Label();
			this.labelMonthContinueWin = new System.Windows.Forms.Label();
			this.labelMonthMaxContinueWin = new System.Windows.Forms.Label();
			this.labelMonthGekiha = new System.Windows.Forms.Label();
			this.labelMonthTag = new System.Windows.Forms.Label();
			this.labelMonthMvp = new System.Windows.Forms.Label();
			this.labelMonthRestart = new System.Windows.Forms.Label();
			this.labelMonthAlive = new System.Windows.Forms.Label();
			this.labelMonthWinPer = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupTotal.SuspendLayout();
			this.groupMonth.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.playerImage)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonPrev
			// 
			this.buttonPrev.Enabled = false;
			this.buttonPrev.Location = new System.Drawing.Point(203, 12);
			this.buttonPrev.Name = "buttonPrev";
			this.buttonPrev.Size = new System.Drawing.Size(34, 23);
			this.buttonPrev.TabIndex = 0;
			this.buttonPrev.Text = "<<";
			this.buttonPrev.UseVisualStyleBackColor = true;
			this.buttonPrev.Click += new System.EventHandler(this.buttonPrev_Click);
			// 
			// buttonNext
			// 
			this.buttonNext.Enabled = false;
			this.buttonNext.Location = new System.Drawing.Point(334, 12);
			this.buttonNext.Name = "buttonNext";
			this.buttonNext.Size = new System.Drawing.Size(34, 23);
			this.buttonNext.TabIndex = 1;
			this.buttonNext.Text = ">>";
			this.buttonNext.UseVisualStyleBackColor = true;
			this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.groupMonth);
			this.groupBox1.Controls.Add(this.groupTotal);
			this.groupBox1.Controls.Add(this.groupBox2);
			this.groupBox1.Location = new System.Drawing.Point(12, 41);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(569, 710);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.button1);
			this.groupBox2.Controls.Add(this.labelBronzeStar);
			this.groupBox2.Controls.Add(this.labelSilverStar);
			this.groupBox2.Controls.Add(this.labelGoldStar);
			this.groupBox2.Controls.Add(this.label14);
			this.groupBox2.Controls.Add(this.label13);
			this.groupBox2.Controls.Add(this.label12);
			this.groupBox2.Controls.Add(this.labelLastPlayShop);
			this.groupBox2.Controls.Add(this.label11);
			this.groupBox2.Controls.Add(this.labelEnableCardNum);
			this.groupBox2.Controls.Add(this.labelLastPlayDate);
			this.groupBox2.Controls.Add(this.labelTotalBattleResult);
			this.groupBox2.Controls.Add(this.labelTotalBP);
			this.groupBox2.Controls.Add(this.labelLevel);
			this.groupBox2.Controls.Add(this.labelSex);
			this.groupBox2.Controls.Add(this.labelJob);
			this.groupBox2.Controls.Add(this.labelSkin);
			this.groupBox2.Controls.Add(this.labelName);
			this.groupBox2.Controls.Add(this.labelCardId);
			this.groupBox2.Controls.Add(this.label10);
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Controls.Add(this.label8);
			this.groupBox2.Controls.Add(this.label7);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.playerImage);
			this.groupBox2.Location = new System.Drawing.Point(21, 18);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(529, 203);
			this.groupBox2.TabIndex = 4;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "プレイヤー情報";
			this.groupBox2.Enter += new System.EventHandler(this.groupBox2_Enter);
			// 
			// groupTotal
			// 
			this.groupTotal.Controls.Add(this.labelTotalAveRestart);
			this.groupTotal.Controls.Add(this.label29);
			this.groupTotal.Controls.Add(this.labelTotalRestart);
			this.groupTotal.Controls.Add(this.label28);
			this.groupTotal.Controls.Add(this.labelTotalAveMvp);
			this.groupTotal.Controls.Add(this.labelTotalAveGekiha);
			this.groupTotal.Controls.Add(this.labelTotalWinPer);
			this.groupTotal.Controls.Add(this.labelTotalAveDamage);
			this.groupTotal.Controls.Add(this.labelTotalAlive);
			this.groupTotal.Controls.Add(this.labelTotalMvp);
			this.groupTotal.Controls.Add(this.labelTotalTag);
			this.groupTotal.Controls.Add(this.labelTotalGekiha);
			this.groupTotal.Controls.Add(this.labelTotalMaxContinueWin);
			this.groupTotal.Controls.Add(this.labelTotalContinueWin);
			this.groupTotal.Controls.Add(this.labelTotalBattleResult2);
			this.groupTotal.Controls.Add(this.labelTotalDamage);
			this.groupTotal.Controls.Add(this.labelTotalBP2);
			this.groupTotal.Controls.Add(this.label27);
			this.groupTotal.Controls.Add(this.label26);
			this.groupTotal.Controls.Add(this.label25);
			this.groupTotal.Controls.Add(this.label24);
			this.groupTotal.Controls.Add(this.label23);
			this.groupTotal.Controls.Add(this.label22);
			this.groupTotal.Controls.Add(this.label21);
			this.groupTotal.Controls.Add(this.label20);
			this.groupTotal.Controls.Add(this.label19);
			this.groupTotal.Controls.Add(this.label18);
			this.groupTotal.Controls.Add(this.label17);
			this.groupTotal.Controls.Add(this.label16);
			this.groupTotal.Controls.Add(this.label15);
			this.groupTotal.Location = new System.Drawing.Point(21, 227);
			this.groupTotal.Name = "groupTotal";
			this.groupTotal.Size = new System.Drawing.Size(529, 227);
			this.groupTotal.TabIndex = 5;
			this.groupTotal.TabStop = false;
			this.groupTotal.Text = "通算";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(102, 41);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(70, 12);
			this.label1.TabIndex = 6;
			this.label1.Text = "プレイヤー名：";
			this.label1.Click += new System.EventHandler(this.label1_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(117, 66);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(39, 12);
			this.label2.TabIndex = 7;
			this.label2.Text = "スキン：";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(346, 66);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(36, 12);
			this.label3.TabIndex = 8;
			this.label3.Text = "ジョブ：";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(121, 88);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(35, 12);
			this.label4.TabIndex = 9;
			this.label4.Text = "性別：";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(346, 88);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(36, 12);
			this.label5.TabIndex = 10;
			this.label5.Text = "クラス：";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(81, 111);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(75, 12);
			this.label6.TabIndex = 11;
			this.label6.Text = "バトルポイント：";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(319, 111);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(63, 12);
			this.label7.TabIndex = 12;
			this.label7.Text = "バトル戦績：";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(70, 154);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(86, 12);
			this.label8.TabIndex = 13;
			this.label8.Text = "最終プレイ日時：";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(73, 132);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(83, 12);
			this.label9.TabIndex = 14;
			this.label9.Text = "使用可能回数：";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(102, 18);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(63, 12);
			this.label10.TabIndex = 15;
			this.label10.Text = "カード番号：";
			// 
			// labelCardId
			// 
			this.labelCardId.AutoSize = true;
			this.labelCardId.Location = new System.Drawing.Point(180, 18);
			this.labelCardId.Name = "labelCardId";
			this.labelCardId.Size = new System.Drawing.Size(38, 12);
			this.labelCardId.TabIndex = 16;
			this.labelCardId.Text = "CardId";
			// 
			// labelName
			// 
			this.labelName.AutoSize = true;
			this.labelName.Location = new System.Drawing.Point(180, 41);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(34, 12);
			this.labelName.TabIndex = 17;
			this.labelName.Text = "Name";
			// 
			// labelSkin
			// 
			this.labelSkin.AutoSize = true;
			this.labelSkin.Location = new System.Drawing.Point(162, 66);
			this.labelSkin.Name = "labelSkin";
			this.labelSkin.Size = new System.Drawing.Size(27, 12);
			this.labelSkin.TabIndex = 18;
			this.labelSkin.Text = "Skin";
			// 
			// labelJob
			// 
			this.labelJob.AutoSize = true;
			this.labelJob.Location = new System.Drawing.Point(388, 66);
			this.labelJob.Name = "labelJob";
			this.labelJob.Size = new System.Drawing.Size(24, 12);
			this.labelJob.TabIndex = 19;
			this.labelJob.Text = "Job";
			// 
			// labelSex
			// 
			this.labelSex.AutoSize = true;
			this.labelSex.Location = new System.Drawing.Point(162, 88);
			this.labelSex.Name = "labelSex";
			this.labelSex.Size = new System.Drawing.Size(24, 12);
			this.labelSex.TabIndex = 20;
			this.labelSex.Text = "Sex";
			// 
			// labelLevel
			// 
			this.labelLevel.AutoSize = true;
			this.labelLevel.Location = new System.Drawing.Point(388, 88);
			this.labelLevel.Name = "labelLevel";
			this.labelLevel.Size = new System.Drawing.Size(32, 12);
			this.labelLevel.TabIndex = 21;
			this.labelLevel.Text = "Level";
			// 
			// labelTotalBP
			// 
			this.labelTotalBP.AutoSize = true;
			this.labelTotalBP.Location = new System.Drawing.Point(162, 111);
			this.labelTotalBP.Name = "labelTotalBP";
			this.labelTotalBP.Size = new System.Drawing.Size(43, 12);
			this.labelTotalBP.TabIndex = 22;
			this.labelTotalBP.Text = "totalBP";
			// 
			// labelTotalBattleResult
			// 
			this.labelTotalBattleResult.AutoSize = true;
			this.labelTotalBattleResult.Location = new System.Drawing.Point(388, 111);
			this.labelTotalBattleResult.Name = "labelTotalBattleResult";
			this.labelTotalBattleResult.Size = new System.Drawing.Size(95, 12);
			this.labelTotalBattleResult.TabIndex = 23;
			this.labelTotalBattleResult.Text = "TotalBattleResult";
			// 
			// labelLastPlayDate
			// 
			this.labelLastPlayDate.AutoSize = true;
			this.labelLastPlayDate.Location = new System.Drawing.Point(162, 154);
			this.labelLastPlayDate.Name = "labelLastPlayDate";
			this.labelLastPlayDate.Size = new System.Drawing.Size(73, 12);
			this.labelLastPlayDate.TabIndex = 24;
			this.labelLastPlayDate.Text = "LastPlayDate";
			// 
			// labelEnableCardNum
			// 
			this.labelEnableCardNum.AutoSize = true;
			this.labelEnableCardNum.Location = new System.Drawing.Point(162, 132);
			this.labelEnableCardNum.Name = "labelEnableCardNum";
			this.labelEnableCardNum.Size = new System.Drawing.Size(86, 12);
			this.labelEnableCardNum.TabIndex = 25;
			this.labelEnableCardNum.Text = "EnableCardNum";
			// 
			// groupMonth
			// 
			this.groupMonth.Controls.Add(this.labelMonthWinPer);
			this.groupMonth.Controls.Add(this.labelMonthAlive);
			this.groupMonth.Controls.Add(this.labelMonthRestart);
			this.groupMonth.Controls.Add(this.labelMonthMvp);
			this.groupMonth.Controls.Add(this.labelMonthTag);
			this.groupMonth.Controls.Add(this.labelMonthGekiha);
			this.groupMonth.Controls.Add(this.labelMonthMaxContinueWin);
			this.groupMonth.Controls.Add(this.labelMonthContinueWin);
			this.groupMonth.Controls.Add(this.labelMonthBattleResult);
			this.groupMonth.Controls.Add(this.labelMonthDamage);
			this.groupMonth.Controls.Add(this.labelMonthBP);
			this.groupMonth.Controls.Add(this.label41);
			this.groupMonth.Controls.Add(this.label40);
			this.groupMonth.Controls.Add(this.label39);
			this.groupMonth.Controls.Add(this.label38);
			this.groupMonth.Controls.Add(this.label37);
			this.groupMonth.Controls.Add(this.label36);
			this.groupMonth.Controls.Add(this.label34);
			this.groupMonth.Controls.Add(this.label33);
			this.groupMonth.Controls.Add(this.label32);
			this.groupMonth.Controls.Add(this.label31);
			this.groupMonth.Controls.Add(this.label30);
			this.groupMonth.Location = new System.Drawing.Point(21, 460);
			this.groupMonth.Name = "groupMonth";
			this.groupMonth.Size = new System.Drawing.Size(529, 233);
			this.groupMonth.TabIndex = 6;
			this.groupMonth.TabStop = false;
			this.groupMonth.Text = "月間";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(70, 177);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(86, 12);
			this.label11.TabIndex = 26;
			this.label11.Text = "最終プレイ店舗：";
			// 
			// labelLastPlayShop
			// 
			this.labelLastPlayShop.AutoSize = true;
			this.labelLastPlayShop.Location = new System.Drawing.Point(162, 177);
			this.labelLastPlayShop.Name = "labelLastPlayShop";
			this.labelLastPlayShop.Size = new System.Drawing.Size(74, 12);
			this.labelLastPlayShop.TabIndex = 27;
			this.labelLastPlayShop.Text = "LastPlayShop";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(335, 132);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(47, 12);
			this.label12.TabIndex = 28;
			this.label12.Text = "金星数：";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(335, 154);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(47, 12);
			this.label13.TabIndex = 29;
			this.label13.Text = "銀星数：";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(335, 177);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(47, 12);
			this.label14.TabIndex = 30;
			this.label14.Text = "銅星数：";
			// 
			// labelGoldStar
			// 
			this.labelGoldStar.AutoSize = true;
			this.labelGoldStar.Location = new System.Drawing.Point(388, 132);
			this.labelGoldStar.Name = "labelGoldStar";
			this.labelGoldStar.Size = new System.Drawing.Size(50, 12);
			this.labelGoldStar.TabIndex = 31;
			this.labelGoldStar.Text = "gold_star";
			// 
			// labelSilverStar
			// 
			this.labelSilverStar.AutoSize = true;
			this.labelSilverStar.Location = new System.Drawing.Point(388, 154);
			this.labelSilverStar.Name = "labelSilverStar";
			this.labelSilverStar.Size = new System.Drawing.Size(57, 12);
			this.labelSilverStar.TabIndex = 32;
			this.labelSilverStar.Text = "silver_star";
			// 
			// labelBronzeStar
			// 
			this.labelBronzeStar.AutoSize = true;
			this.labelBronzeStar.Location = new System.Drawing.Point(388, 177);
			this.labelBronzeStar.Name = "labelBronzeStar";
			this.labelBronzeStar.Size = new System.Drawing.Size(62, 12);
			this.labelBronzeStar.TabIndex = 33;
			this.labelBronzeStar.Text = "bronze_star";
			// 
			// playerImage
			// 
			this.playerImage.Location = new System.Drawing.Point(17, 18);
			this.playerImage.Name = "playerImage";
			this.playerImage.Size = new System.Drawing.Size(66, 82);
			this.playerImage.TabIndex = 5;
			this.playerImage.TabStop = false;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(81, 15);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(75, 12);
			this.label15.TabIndex = 34;
			this.label15.Text = "バトルポイント：";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(72, 36);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(84, 12);
			this.label16.TabIndex = 35;
			this.label16.Text = "ダメージポイント：";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(121, 57);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(35, 12);
			this.label17.TabIndex = 36;
			this.label17.Text = "勝敗：";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(347, 57);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(35, 12);
			this.label18.TabIndex = 37;
			this.label18.Text = "勝率：";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(109, 79);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(47, 12);
			this.label19.TabIndex = 38;
			this.label19.Text = "連勝数：";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(85, 100);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(71, 12);
			this.label20.TabIndex = 38;
			this.label20.Text = "最高連勝数：";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(97, 122);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(59, 12);
			this.label21.TabIndex = 39;
			this.label21.Text = "撃破人数：";
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(92, 144);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(64, 12);
			this.label22.TabIndex = 40;
			this.label22.Text = "タグ回収数：";
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(311, 15);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(71, 12);
			this.label23.TabIndex = 41;
			this.label23.Text = "生還試合数：";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(73, 167);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(83, 12);
			this.label24.TabIndex = 42;
			this.label24.Text = "MVP取得回数：";
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(298, 36);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(84, 12);
			this.label25.TabIndex = 43;
			this.label25.Text = "平均ダメージ数：";
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(311, 122);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(71, 12);
			this.label26.TabIndex = 44;
			this.label26.Text = "平均撃破数：";
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(311, 167);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(71, 12);
			this.label27.TabIndex = 45;
			this.label27.Text = "平均MVP率：";
			// 
			// labelTotalBP2
			// 
			this.labelTotalBP2.AutoSize = true;
			this.labelTotalBP2.Location = new System.Drawing.Point(162, 15);
			this.labelTotalBP2.Name = "labelTotalBP2";
			this.labelTotalBP2.Size = new System.Drawing.Size(43, 12);
			this.labelTotalBP2.TabIndex = 34;
			this.labelTotalBP2.Text = "totalBP";
			// 
			// labelTotalDamage
			// 
			this.labelTotalDamage.AutoSize = true;
			this.labelTotalDamage.Location = new System.Drawing.Point(162, 36);
			this.labelTotalDamage.Name = "labelTotalDamage";
			this.labelTotalDamage.Size = new System.Drawing.Size(69, 12);
			this.labelTotalDamage.TabIndex = 46;
			this.labelTotalDamage.Text = "totalDamage";
			// 
			// labelTotalBattleResult2
			// 
			this.labelTotalBattleResult2.AutoSize = true;
			this.labelTotalBattleResult2.Location = new System.Drawing.Point(162, 57);
			this.labelTotalBattleResult2.Name = "labelTotalBattleResult2";
			this.labelTotalBattleResult2.Size = new System.Drawing.Size(67, 12);
			this.labelTotalBattleResult2.TabIndex = 47;
			this.labelTotalBattleResult2.Text = "battle_result";
			// 
			// labelTotalContinueWin
			// 
			this.labelTotalContinueWin.AutoSize = true;
			this.labelTotalContinueWin.Location = new System.Drawing.Point(162, 79);
			this.labelTotalContinueWin.Name = "labelTotalContinueWin";
			this.labelTotalContinueWin.Size = new System.Drawing.Size(69, 12);
			this.labelTotalContinueWin.TabIndex = 48;
			this.labelTotalContinueWin.Text = "continue_win";
			// 
			// labelTotalMaxContinueWin
			// 
			this.labelTotalMaxContinueWin.AutoSize = true;
			this.labelTotalMaxContinueWin.Location = new System.Drawing.Point(162, 100);
			this.labelTotalMaxContinueWin.Name = "labelTotalMaxContinueWin";
			this.labelTotalMaxContinueWin.Size = new System.Drawing.Size(94, 12);
			this.labelTotalMaxContinueWin.TabIndex = 49;
			this.labelTotalMaxContinueWin.Text = "max_continue_win";
			// 
			// labelTotalGekiha
			// 
			this.labelTotalGekiha.AutoSize = true;
			this.labelTotalGekiha.Location = new System.Drawing.Point(162, 122);
			this.labelTotalGekiha.Name = "labelTotalGekiha";
			this.labelTotalGekiha.Size = new System.Drawing.Size(94, 12);
			this.labelTotalGekiha.TabIndex = 50;
			this.labelTotalGekiha.Text = "max_continue_win";
			// 
			// labelTotalTag
			// 
			this.labelTotalTag.AutoSize = true;
			this.labelTotalTag.Location = new System.Drawing.Point(162, 144);
			this.labelTotalTag.Name = "labelTotalTag";
			this.labelTotalTag.Size = new System.Drawing.Size(48, 12);
			this.labelTotalTag.TabIndex = 51;
			this.labelTotalTag.Text = "total_tag";
			// 
			// labelTotalMvp
			// 
			this.labelTotalMvp.AutoSize = true;
			this.labelTotalMvp.Location = new System.Drawing.Point(162, 167);
			this.labelTotalMvp.Name = "labelTotalMvp";
			this.labelTotalMvp.Size = new System.Drawing.Size(53, 12);
			this.labelTotalMvp.TabIndex = 52;
			this.labelTotalMvp.Text = "total_mvp";
			// 
			// labelTotalAlive
			// 
			this.labelTotalAlive.AutoSize = true;
			this.labelTotalAlive.Location = new System.Drawing.Point(388, 15);
			this.labelTotalAlive.Name = "labelTotalAlive";
			this.labelTotalAlive.Size = new System.Drawing.Size(29, 12);
			this.labelTotalAlive.TabIndex = 53;
			this.labelTotalAlive.Text = "alive";
			// 
			// labelTotalAveDamage
			// 
			this.labelTotalAveDamage.AutoSize = true;
			this.labelTotalAveDamage.Location = new System.Drawing.Point(388, 36);
			this.labelTotalAveDamage.Name = "labelTotalAveDamage";
			this.labelTotalAveDamage.Size = new System.Drawing.Size(66, 12);
			this.labelTotalAveDamage.TabIndex = 54;
			this.labelTotalAveDamage.Text = "ave_damage";
			// 
			// labelTotalWinPer
			// 
			this.labelTotalWinPer.AutoSize = true;
			this.labelTotalWinPer.Location = new System.Drawing.Point(388, 57);
			this.labelTotalWinPer.Name = "labelTotalWinPer";
			this.labelTotalWinPer.Size = new System.Drawing.Size(42, 12);
			this.labelTotalWinPer.TabIndex = 55;
			this.labelTotalWinPer.Text = "win_per";
			// 
			// labelTotalAveGekiha
			// 
			this.labelTotalAveGekiha.AutoSize = true;
			this.labelTotalAveGekiha.Location = new System.Drawing.Point(388, 122);
			this.labelTotalAveGekiha.Name = "labelTotalAveGekiha";
			this.labelTotalAveGekiha.Size = new System.Drawing.Size(60, 12);
			this.labelTotalAveGekiha.TabIndex = 56;
			this.labelTotalAveGekiha.Text = "ave_gekiha";
			// 
			// labelTotalAveMvp
			// 
			this.labelTotalAveMvp.AutoSize = true;
			this.labelTotalAveMvp.Location = new System.Drawing.Point(388, 167);
			this.labelTotalAveMvp.Name = "labelTotalAveMvp";
			this.labelTotalAveMvp.Size = new System.Drawing.Size(48, 12);
			this.labelTotalAveMvp.TabIndex = 57;
			this.labelTotalAveMvp.Text = "ave_mvp";
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(79, 193);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(77, 12);
			this.label28.TabIndex = 58;
			this.label28.Text = "リスタート回数：";
			// 
			// labelTotalRestart
			// 
			this.labelTotalRestart.AutoSize = true;
			this.labelTotalRestart.Location = new System.Drawing.Point(162, 193);
			this.labelTotalRestart.Name = "labelTotalRestart";
			this.labelTotalRestart.Size = new System.Drawing.Size(39, 12);
			this.labelTotalRestart.TabIndex = 59;
			this.labelTotalRestart.Text = "restart";
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(281, 193);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(101, 12);
			this.label29.TabIndex = 60;
			this.label29.Text = "リスタート平均回数：";
			// 
			// labelTotalAveRestart
			// 
			this.labelTotalAveRestart.AutoSize = true;
			this.labelTotalAveRestart.Location = new System.Drawing.Point(388, 193);
			this.labelTotalAveRestart.Name = "labelTotalAveRestart";
			this.labelTotalAveRestart.Size = new System.Drawing.Size(61, 12);
			this.labelTotalAveRestart.TabIndex = 61;
			this.labelTotalAveRestart.Text = "ave_restart";
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(81, 15);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(75, 12);
			this.label30.TabIndex = 62;
			this.label30.Text = "バトルポイント：";
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(72, 39);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(84, 12);
			this.label31.TabIndex = 62;
			this.label31.Text = "ダメージポイント：";
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(121, 62);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(35, 12);
			this.label32.TabIndex = 62;
			this.label32.Text = "勝敗：";
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(109, 87);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(47, 12);
			this.label33.TabIndex = 62;
			this.label33.Text = "連勝数：";
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Location = new System.Drawing.Point(85, 109);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(71, 12);
			this.label34.TabIndex = 62;
			this.label34.Text = "最高連勝数：";
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.Location = new System.Drawing.Point(97, 133);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(59, 12);
			this.label36.TabIndex = 62;
			this.label36.Text = "撃破人数：";
			// 
			// label37
			// 
			this.label37.AutoSize = true;
			this.label37.Location = new System.Drawing.Point(92, 156);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(64, 12);
			this.label37.TabIndex = 62;
			this.label37.Text = "タグ回収数：";
			// 
			// label38
			// 
			this.label38.AutoSize = true;
			this.label38.Location = new System.Drawing.Point(73, 182);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(83, 12);
			this.label38.TabIndex = 62;
			this.label38.Text = "MVP取得回数：";
			// 
			// label39
			// 
			this.label39.AutoSize = true;
			this.label39.Location = new System.Drawing.Point(79, 208);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(77, 12);
			this.label39.TabIndex = 62;
			this.label39.Text = "リスタート回数：";
			// 
			// label40
			// 
			this.label40.AutoSize = true;
			this.label40.Location = new System.Drawing.Point(311, 15);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(71, 12);
			this.label40.TabIndex = 62;
			this.label40.Text = "生還試合数：";
			// 
			// label41
			// 
			this.label41.AutoSize = true;
			this.label41.Location = new System.Drawing.Point(347, 62);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(35, 12);
			this.label41.TabIndex = 62;
			this.label41.Text = "勝率：";
			// 
			// labelMonthBP
			// 
			this.labelMonthBP.AutoSize = true;
			this.labelMonthBP.Location = new System.Drawing.Point(162, 15);
			this.labelMonthBP.Name = "labelMonthBP";
			this.labelMonthBP.Size = new System.Drawing.Size(20, 12);
			this.labelMonthBP.TabIndex = 62;
			this.labelMonthBP.Text = "BP";
			// 
			// labelMonthDamage
			// 
			this.labelMonthDamage.AutoSize = true;
			this.labelMonthDamage.Location = new System.Drawing.Point(162, 39);
			this.labelMonthDamage.Name = "labelMonthDamage";
			this.labelMonthDamage.Size = new System.Drawing.Size(44, 12);
			this.labelMonthDamage.TabIndex = 63;
			this.labelMonthDamage.Text = "damage";
			// 
			// labelMonthBattleResult
			// 
			this.labelMonthBattleResult.AutoSize = true;
			this.labelMonthBattleResult.Location = new System.Drawing.Point(162, 62);
			this.labelMonthBattleResult.Name = "labelMonthBattleResult";
			this.labelMonthBattleResult.Size = new System.Drawing.Size(67, 12);
			this.labelMonthBattleResult.TabIndex = 64;
			this.labelMonthBattleResult.Text = "battleResult";
			// 
			// labelMonthContinueWin
			// 
			this.labelMonthContinueWin.AutoSize = true;
			this.labelMonthContinueWin.Location = new System.Drawing.Point(162, 87);
			this.labelMonthContinueWin.Name = "labelMonthContinueWin";
			this.labelMonthContinueWin.Size = new System.Drawing.Size(69, 12);
			this.labelMonthContinueWin.TabIndex = 62;
			this.labelMonthContinueWin.Text = "continue_win";
			// 
			// labelMonthMaxContinueWin
			// 
			this.labelMonthMaxContinueWin.AutoSize = true;
			this.labelMonthMaxContinueWin.Location = new System.Drawing.Point(162, 109);
			this.labelMonthMaxContinueWin.Name = "labelMonthMaxContinueWin";
			this.labelMonthMaxContinueWin.Size = new System.Drawing.Size(94, 12);
			this.labelMonthMaxContinueWin.TabIndex = 62;
			this.labelMonthMaxContinueWin.Text = "max_continue_win";
			// 
			// labelMonthGekiha
			// 
			this.labelMonthGekiha.AutoSize = true;
			this.labelMonthGekiha.Location = new System.Drawing.Point(162, 133);
			this.labelMonthGekiha.Name = "labelMonthGekiha";
			this.labelMonthGekiha.Size = new System.Drawing.Size(38, 12);
			this.labelMonthGekiha.TabIndex = 62;
			this.labelMonthGekiha.Text = "gekiha";
			// 
			// labelMonthTag
			// 
			this.labelMonthTag.AutoSize = true;
			this.labelMonthTag.Location = new System.Drawing.Point(162, 156);
			this.labelMonthTag.Name = "labelMonthTag";
			this.labelMonthTag.Size = new System.Drawing.Size(56, 12);
			this.labelMonthTag.TabIndex = 62;
			this.labelMonthTag.Text = "month_tag";
			// 
			// labelMonthMvp
			// 
			this.labelMonthMvp.AutoSize = true;
			this.labelMonthMvp.Location = new System.Drawing.Point(162, 182);
			this.labelMonthMvp.Name = "labelMonthMvp";
			this.labelMonthMvp.Size = new System.Drawing.Size(26, 12);
			this.labelMonthMvp.TabIndex = 65;
			this.labelMonthMvp.Text = "mvp";
			// 
			// labelMonthRestart
			// 
			this.labelMonthRestart.AutoSize = true;
			this.labelMonthRestart.Location = new System.Drawing.Point(162, 208);
			this.labelMonthRestart.Name = "labelMonthRestart";
			this.labelMonthRestart.Size = new System.Drawing.Size(39, 12);
			this.labelMonthRestart.TabIndex = 66;
			this.labelMonthRestart.Text = "restart";
			// 
			// labelMonthAlive
			// 
			this.labelMonthAlive.AutoSize = true;
			this.labelMonthAlive.Location = new System.Drawing.Point(388, 15);
			this.labelMonthAlive.Name = "labelMonthAlive";
			this.labelMonthAlive.Size = new System.Drawing.Size(29, 12);
			this.labelMonthAlive.TabIndex = 63;
			this.labelMonthAlive.Text = "alive";
			// 
			// labelMonthWinPer
			// 
			this.labelMonthWinPer.AutoSize = true;
			this.labelMonthWinPer.Location = new System.Drawing.Point(388, 62);
			this.labelMonthWinPer.Name = "labelMonthWinPer";
			this.labelMonthWinPer.Size = new System.Drawing.Size(42, 12);
			this.labelMonthWinPer.TabIndex = 63;
			this.labelMonthWinPer.Text = "win_per";
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(372, 18);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(140, 23);
			this.button1.TabIndex = 4;
			this.button1.Text = "トランシーバーカスタム";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// playerinfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(593, 764);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.buttonNext);
			this.Controls.Add(this.buttonPrev);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "playerinfo";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "プレイヤー情報";
			this.Load += new System.EventHandler(this.playerinfo_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupTotal.ResumeLayout(false);
			this.groupTotal.PerformLayout();
			this.groupMonth.ResumeLayout(false);
			this.groupMonth.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.playerImage)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// InitializeComponent must run first so the controls exist. No data is displayed here, so
		/// the labels keep their placeholder text and both navigation buttons stay disabled until
		/// ViewInfoData is called.
		/// </summary>
		public playerinfo() {
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			playerList = Form1.Form1Instance.GetPlayerData;
		}

		private void label1_Click(object sender, System.EventArgs e) {
		
		}

		private void groupBox2_Enter(object sender, System.EventArgs e) {
		
		}

		private void groupBox1_Enter(object sender, System.EventArgs e) {
		
		}

		private void playerinfo_Load(object sender, System.EventArgs e) {
		
		}

		/// <summary>
		/// 引数で指定したデータを表示します
		/// </summary>
		/// <param name="no">表示するデータID</param>
		/// <returns></returns>
		public bool ViewInfoData(int no) {
			// Returns false only when the slot holds null. An index below zero or at or beyond
			// Count makes ArrayList throw instead.
			if (playerList[no] == null) { return false; }

			Player p_data = (Player)playerList[no];
			// Only the first row of the player's table is read, and a table with no rows throws
			// here.
			System.Data.DataRow r = p_data.btTblData.Rows[0];
			/* プレイヤーデータ読み込み */
			this.labelCardId.Text = (string)r["card_id"];
			// Like card_id above, name, level, job and sex use a direct string cast, so their
			// cells must hold strings and a DBNull would throw. The fields below use ToString,
			// which turns DBNull into an empty string.
			this.labelName.Text = (string)r["player_name"];
			this.labelLevel.Text = (string)r["level"];
			this.labelJob.Text = (string)r["job"];
			this.labelSex.Text = (string)r["sex"];
			this.labelSkin.Text = r["skin"].ToString();
			this.labelTotalBP.Text = r["total_bp"].ToString()+" bp";
			// For example, total_win 12, total_lost 5 and total_even 1 give "12勝5敗1分".
			this.labelTotalBattleResult.Text = string.Format("{0}勝{1}敗{2}分",r["total_win"],r["total_lost"],r["total_even"]);
			this.labelLastPlayDate.Text = r["last_play_date"].ToString();
			this.labelEnableCardNum.Text = r["enable_card_num"].ToString();
			this.labelLastPlayShop.Text = r["last_play_shop"].ToString();
			this.labelGoldStar.Text = r["got_goldstar"].ToString();
			this.labelSilverStar.Text = r["got_silverstar"].ToString();
			this.labelBronzeStar.Text = r["got_bronzestar"].ToString();

			// These are the same row values as the header group, shown again inside the totals
			// group.
			this.labelTotalBP2.Text = r["total_bp"].ToString()+" bp";
			this.labelTotalBattleResult2.Text = string.Format("{0}勝{1}敗{2}分", r["total_win"],r["total_lost"],r["total_even"]);
			this.labelTotalDamage.Text = r["total_damage"].ToString() + "点";
			this.labelTotalContinueWin.Text = r["total_continue_win"].ToString() + "連勝";
			this.labelTotalMaxContinueWin.Text = r["total_max_continue_win"].ToString() + "連勝";
			this.labelTotalTag.Text = r["total_tag"].ToString() + "個";
			this.labelTotalMvp.Text = r["total_mvp"].ToString() + "回";
			this.labelTotalAlive.Text = r["total_alive_battle"].ToString() + "回";
			this.labelTotalAveDamage.Text = r["total_ave_damage"].ToString() + "点";
			// Win percentages are shown exactly as stored, with no unit added, unlike the other
			// counters.
			this.labelTotalWinPer.Text = r["total_win_per"].ToString();
			this.labelTotalGekiha.Text = r["total_gekiha"].ToString()+"回";
			this.labelTotalAveGekiha.Text = r["total_ave_gekiha"].ToString()+"回";
			this.labelTotalAveMvp.Text = r["total_ave_mvp"].ToString()+"%";
			this.labelTotalRestart.Text = r["total_restart"].ToString() + "回";
			this.labelTotalAveRestart.Text = r["total_ave_restart"].ToString() + "回";

			// The monthly group reads the month_ columns of the same first row.
			this.labelMonthBP.Text = r["month_bp"].ToString() + " bp";
			this.labelMonthBattleResult.Text = string.Format("{0}勝{1}敗{2}分", r["month_win"],r["month_lost"],r["month_even"]);
			this.labelMonthDamage.Text = r["month_damage"].ToString() + "点";
			this.labelMonthAlive.Text = r["month_alive_battle"].ToString() + "回";
			this.labelMonthContinueWin.Text = r["month_continue_win"].ToString() + "連勝";
			this.labelMonthGekiha.Text = r["month_gekiha"].ToString() + "回";
			this.labelMonthMaxContinueWin.Text = r["month_max_continue_win"].ToString() + "連勝";
			this.labelMonthMvp.Text = r["month_mvp"].ToString() + "回";
			this.labelMonthRestart.Text = r["month_restart"].ToString()+"回";
			this.labelMonthTag.Text = r["month_tag"].ToString() + "個";
			this.labelMonthWinPer.Text = r["month_win_per"].ToString();
			playerImage.Image = p_data.playerBitmap;

			// The index is recorded only after every label has been filled, so an exception
			// partway through leaves the previous position in place.
			now_view_no = no;
			// With Count 3, index 0 disables Prev and enables Next, and index 2 does the reverse.
			// With Count 1, both buttons are disabled.
			if (no > 0) { buttonPrev.Enabled = true; } else { buttonPrev.Enabled = false; }
			if (no < playerList.Count - 1) { buttonNext.Enabled = true; } else { buttonNext.Enabled = false; }

			return true;
		}
 
		public bool ViewInfoData(string card_id) {
			// Linear scan in list order; the loop breaks on the first hit, so when card ids
			// repeat, the earliest player is shown.
			for (int i = 0; i < playerList.Count; i ++) {
				Player p_data = (Player)playerList[i];
				System.Data.DataRow r = p_data.btTblData.Rows[0];
				// object.Equals on the cell is true only when the cell holds a string equal to
				// card_id, so a cell of another type never matches.
				if (r["card_id"].Equals(card_id)) {
					ViewInfoData(i); break;
				}
			}
			// Returns true whether or not a match was found, so the result cannot tell a caller
			// that the id was unknown.
			return true;
		}
 
		private void buttonPrev_Click(object sender, System.EventArgs e) {
			// The return value is ignored. The index stays at zero or above only because Prev is
			// disabled at index 0.
			ViewInfoData(now_view_no - 1);
		}
 
		private void buttonNext_Click(object sender, System.EventArgs e) {
			// Stays within Count only because Next is disabled at the last index.
			ViewInfoData(now_view_no + 1);
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			tranceiver_edit te = new tranceiver_edit();
			// The card id is taken from the label text, so it is whatever was last displayed, or
			// the placeholder "CardId" if no player has been shown.
			te.CardId = labelCardId.Text;
			te.ShowDialog(this);
			// A form shown with ShowDialog is not disposed when it closes, so it is disposed here
			// once the dialog returns.
			te.Dispose();
		}
	}
}
