namespace HalfLife
{
    partial class Form1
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
            this.labelLoginId = new System.Windows.Forms.Label();
            this.textLoginId = new System.Windows.Forms.TextBox();
            this.labelLoginPass = new System.Windows.Forms.Label();
            this.textLoginPass = new System.Windows.Forms.TextBox();
            this.buttonLogin = new System.Windows.Forms.Button();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelLoginId
            // 
            this.labelLoginId.AutoSize = true;
            this.labelLoginId.Location = new System.Drawing.Point(12, 15);
            this.labelLoginId.Name = "labelLoginId";
            this.labelLoginId.Size = new System.Drawing.Size(55, 12);
            this.labelLoginId.TabIndex = 0;
            this.labelLoginId.Text = "キャンプID";
            // 
            // textLoginId
            // 
            this.textLoginId.Location = new System.Drawing.Point(90, 12);
            this.textLoginId.Name = "textLoginId";
            this.textLoginId.Size = new System.Drawing.Size(180, 19);
            this.textLoginId.TabIndex = 1;
            // 
            // labelLoginPass
            // 
            this.labelLoginPass.AutoSize = true;
            this.labelLoginPass.Location = new System.Drawing.Point(12, 42);
            this.labelLoginPass.Name = "labelLoginPass";
            this.labelLoginPass.Size = new System.Drawing.Size(52, 12);
            this.labelLoginPass.TabIndex = 2;
            this.labelLoginPass.Text = "パスワード";
            // 
            // textLoginPass
            // 
            this.textLoginPass.Location = new System.Drawing.Point(90, 39);
            this.textLoginPass.Name = "textLoginPass";
            this.textLoginPass.PasswordChar = '*';
            this.textLoginPass.Size = new System.Drawing.Size(180, 19);
            this.textLoginPass.TabIndex = 3;
            // 
            // buttonLogin
            // 
            this.buttonLogin.Location = new System.Drawing.Point(90, 68);
            this.buttonLogin.Name = "buttonLogin";
            this.buttonLogin.Size = new System.Drawing.Size(180, 23);
            this.buttonLogin.TabIndex = 4;
            this.buttonLogin.Text = "ログインしてカードを読み込む";
            this.buttonLogin.UseVisualStyleBackColor = true;
            this.buttonLogin.Click += new System.EventHandler(this.buttonLogin_Click);
            // 
            // webBrowser
            // 
            this.webBrowser.Location = new System.Drawing.Point(290, 12);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(30, 27);
            this.webBrowser.TabIndex = 5;
            this.webBrowser.Visible = false;
            this.webBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser_DocumentCompleted);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 104);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(334, 22);
            this.statusStrip1.TabIndex = 6;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // Form1
            // 
            this.AcceptButton = this.buttonLogin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 126);
            this.Controls.Add(this.labelLoginId);
            this.Controls.Add(this.textLoginId);
            this.Controls.Add(this.labelLoginPass);
            this.Controls.Add(this.textLoginPass);
            this.Controls.Add(this.buttonLogin);
            this.Controls.Add(this.webBrowser);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "ログイン";
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelLoginId;
        private System.Windows.Forms.TextBox textLoginId;
        private System.Windows.Forms.Label labelLoginPass;
        private System.Windows.Forms.TextBox textLoginPass;
        private System.Windows.Forms.Button buttonLogin;
        private System.Windows.Forms.WebBrowser webBrowser;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
    }
}
