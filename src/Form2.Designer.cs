namespace HalfLife
{
    partial class Form2
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form2));
            this.resultGrid = new System.Windows.Forms.DataGridView();
            this.card_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.player_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.job = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.skin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.level = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.battle_result = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.win_per = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gekiha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ave_gekiha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mvp_num = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ave_g_damage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.total_bp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonPlayerInfo = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.resultGrid)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // resultGrid
            // 
            this.resultGrid.AllowUserToAddRows = false;
            this.resultGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.resultGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.card_id,
            this.player_name,
            this.job,
            this.skin,
            this.level,
            this.battle_result,
            this.win_per,
            this.gekiha,
            this.ave_gekiha,
            this.mvp_num,
            this.ave_g_damage,
            this.total_bp});
            this.resultGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resultGrid.Location = new System.Drawing.Point(3, 15);
            this.resultGrid.Name = "resultGrid";
            this.resultGrid.ReadOnly = true;
            this.resultGrid.RowTemplate.Height = 21;
            this.resultGrid.Size = new System.Drawing.Size(840, 429);
            this.resultGrid.TabIndex = 0;
            this.resultGrid.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.resultGrid_CellContentDoubleClick);
            this.resultGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.resultGrid_CellContentClick);
            // 
            // card_id
            // 
            this.card_id.DataPropertyName = "card_id";
            this.card_id.HeaderText = "カードID";
            this.card_id.Name = "card_id";
            this.card_id.ReadOnly = true;
            // 
            // player_name
            // 
            this.player_name.DataPropertyName = "player_name";
            this.player_name.HeaderText = "名前";
            this.player_name.Name = "player_name";
            this.player_name.ReadOnly = true;
            // 
            // job
            // 
            this.job.DataPropertyName = "job";
            this.job.HeaderText = "ジョブ";
            this.job.Name = "job";
            this.job.ReadOnly = true;
            // 
            // skin
            // 
            this.skin.DataPropertyName = "skin";
            this.skin.HeaderText = "スキン";
            this.skin.Name = "skin";
            this.skin.ReadOnly = true;
            // 
            // level
            // 
            this.level.DataPropertyName = "level";
            this.level.HeaderText = "クラス";
            this.level.Name = "level";
            this.level.ReadOnly = true;
            // 
            // battle_result
            // 
            this.battle_result.DataPropertyName = "battle_result";
            this.battle_result.HeaderText = "勝敗数";
            this.battle_result.Name = "battle_result";
            this.battle_result.ReadOnly = true;
            // 
            // win_per
            // 
            this.win_per.DataPropertyName = "win_per";
            this.win_per.HeaderText = "勝率";
            this.win_per.Name = "win_per";
            this.win_per.ReadOnly = true;
            // 
            // gekiha
            // 
            this.gekiha.DataPropertyName = "gekiha";
            this.gekiha.HeaderText = "撃破数";
            this.gekiha.Name = "gekiha";
            this.gekiha.ReadOnly = true;
            // 
            // ave_gekiha
            // 
            this.ave_gekiha.DataPropertyName = "ave_gekiha";
            this.ave_gekiha.HeaderText = "平均撃破数";
            this.ave_gekiha.Name = "ave_gekiha";
            this.ave_gekiha.ReadOnly = true;
            // 
            // mvp_num
            // 
            this.mvp_num.DataPropertyName = "mvp_num";
            this.mvp_num.HeaderText = "MVP取得数";
            this.mvp_num.Name = "mvp_num";
            this.mvp_num.ReadOnly = true;
            // 
            // ave_g_damage
            // 
            this.ave_g_damage.DataPropertyName = "ave_g_damage";
            this.ave_g_damage.HeaderText = "平均与ダメ";
            this.ave_g_damage.Name = "ave_g_damage";
            this.ave_g_damage.ReadOnly = true;
            // 
            // total_bp
            // 
            this.total_bp.DataPropertyName = "total_bp";
            this.total_bp.HeaderText = "総BP";
            this.total_bp.Name = "total_bp";
            this.total_bp.ReadOnly = true;
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSize = true;
            this.groupBox1.Controls.Add(this.resultGrid);
            this.groupBox1.Location = new System.Drawing.Point(12, 52);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(846, 447);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "カード一覧";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // buttonPlayerInfo
            // 
            this.buttonPlayerInfo.Location = new System.Drawing.Point(12, 23);
            this.buttonPlayerInfo.Name = "buttonPlayerInfo";
            this.buttonPlayerInfo.Size = new System.Drawing.Size(207, 23);
            this.buttonPlayerInfo.TabIndex = 2;
            this.buttonPlayerInfo.Text = "選択したカードの詳細を見る";
            this.buttonPlayerInfo.UseVisualStyleBackColor = true;
            this.buttonPlayerInfo.Click += new System.EventHandler(this.buttonPlayerInfo_Click);
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(870, 536);
            this.Controls.Add(this.buttonPlayerInfo);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form2";
            this.Text = "HALF-LIFE 2 SURVIVOR 戦歴Viewer";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form2_FormClosed);
            this.Load += new System.EventHandler(this.Form2_Load);
            ((System.ComponentModel.ISupportInitialize)(this.resultGrid)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView resultGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn card_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn player_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn job;
        private System.Windows.Forms.DataGridViewTextBoxColumn skin;
        private System.Windows.Forms.DataGridViewTextBoxColumn level;
        private System.Windows.Forms.DataGridViewTextBoxColumn battle_result;
        private System.Windows.Forms.DataGridViewTextBoxColumn win_per;
        private System.Windows.Forms.DataGridViewTextBoxColumn gekiha;
        private System.Windows.Forms.DataGridViewTextBoxColumn ave_gekiha;
        private System.Windows.Forms.DataGridViewTextBoxColumn mvp_num;
        private System.Windows.Forms.DataGridViewTextBoxColumn ave_g_damage;
        private System.Windows.Forms.DataGridViewTextBoxColumn total_bp;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button buttonPlayerInfo;
    }
}
