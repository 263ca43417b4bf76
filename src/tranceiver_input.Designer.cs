namespace HalfLife
{
    partial class tranceiver_input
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelCeive = new System.Windows.Forms.Label();
            this.comboCeiveData = new System.Windows.Forms.ComboBox();
            this.comboCeiveMst = new System.Windows.Forms.ComboBox();
            this.imageTarget = new System.Windows.Forms.PictureBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageTarget)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.imageTarget);
            this.groupBox1.Controls.Add(this.labelCeive);
            this.groupBox1.Controls.Add(this.comboCeiveData);
            this.groupBox1.Controls.Add(this.comboCeiveMst);
            this.groupBox1.Location = new System.Drawing.Point(6, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(700, 37);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // labelCeive
            // 
            this.labelCeive.AutoSize = true;
            this.labelCeive.Location = new System.Drawing.Point(6, 15);
            this.labelCeive.Name = "labelCeive";
            this.labelCeive.Size = new System.Drawing.Size(56, 12);
            this.labelCeive.TabIndex = 0;
            this.labelCeive.Text = "メッセージ1";
            // 
            // comboCeiveData
            // 
            this.comboCeiveData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCeiveData.FormattingEnabled = true;
            this.comboCeiveData.Location = new System.Drawing.Point(371, 12);
            this.comboCeiveData.MaxDropDownItems = 14;
            this.comboCeiveData.Name = "comboCeiveData";
            this.comboCeiveData.Size = new System.Drawing.Size(323, 20);
            this.comboCeiveData.TabIndex = 2;
            // 
            // comboCeiveMst
            // 
            this.comboCeiveMst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCeiveMst.FormattingEnabled = true;
            this.comboCeiveMst.Location = new System.Drawing.Point(97, 12);
            this.comboCeiveMst.MaxDropDownItems = 14;
            this.comboCeiveMst.Name = "comboCeiveMst";
            this.comboCeiveMst.Size = new System.Drawing.Size(268, 20);
            this.comboCeiveMst.TabIndex = 1;
            this.comboCeiveMst.SelectedIndexChanged += new System.EventHandler(this.comboCeiveMst_SelectedIndexChanged);
            // 
            // imageTarget
            // 
            this.imageTarget.Location = new System.Drawing.Point(75, 14);
            this.imageTarget.Name = "imageTarget";
            this.imageTarget.Size = new System.Drawing.Size(16, 16);
            this.imageTarget.TabIndex = 3;
            this.imageTarget.TabStop = false;
            // 
            // tranceiver_input
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "tranceiver_input";
            this.Size = new System.Drawing.Size(720, 49);
            this.Load += new System.EventHandler(this.tranceiver_input_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageTarget)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelCeive;
        private System.Windows.Forms.ComboBox comboCeiveData;
        private System.Windows.Forms.ComboBox comboCeiveMst;
        private System.Windows.Forms.PictureBox imageTarget;
    }
}
