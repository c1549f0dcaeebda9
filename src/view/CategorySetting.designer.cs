namespace com.rennebex.kybernetes.view {
    partial class CategorySetting {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CategorySetting));
            this.CateglistBox = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCategName = new System.Windows.Forms.TextBox();
            this.FrColorDialog = new System.Windows.Forms.ColorDialog();
            this.lblSample = new System.Windows.Forms.Label();
            this.btnSetFR = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.BgColorDialog = new System.Windows.Forms.ColorDialog();
            this.btnAdd = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // CateglistBox
            // 
            this.CateglistBox.FormattingEnabled = true;
            this.CateglistBox.ItemHeight = 12;
            this.CateglistBox.Location = new System.Drawing.Point(12, 17);
            this.CateglistBox.Name = "CateglistBox";
            this.CateglistBox.Size = new System.Drawing.Size(260, 148);
            this.CateglistBox.TabIndex = 0;
            this.CateglistBox.SelectedIndexChanged += new System.EventHandler(this.CateglistBox_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 179);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "カテゴリ名";
            // 
            // txtCategName
            // 
            this.txtCategName.Location = new System.Drawing.Point(80, 176);
            this.txtCategName.Name = "txtCategName";
            this.txtCategName.Size = new System.Drawing.Size(191, 19);
            this.txtCategName.TabIndex = 2;
            // 
            // lblSample
            // 
            this.lblSample.AutoSize = true;
            this.lblSample.BackColor = System.Drawing.Color.Black;
            this.lblSample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSample.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSample.ForeColor = System.Drawing.Color.White;
            this.lblSample.Location = new System.Drawing.Point(214, 202);
            this.lblSample.Name = "lblSample";
            this.lblSample.Size = new System.Drawing.Size(57, 17);
            this.lblSample.TabIndex = 3;
            this.lblSample.Text = "表示例";
            this.lblSample.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSetFR
            // 
            this.btnSetFR.Location = new System.Drawing.Point(149, 201);
            this.btnSetFR.Name = "btnSetFR";
            this.btnSetFR.Size = new System.Drawing.Size(59, 22);
            this.btnSetFR.TabIndex = 3;
            this.btnSetFR.Text = "文字";
            this.btnSetFR.UseVisualStyleBackColor = true;
            this.btnSetFR.Click += new System.EventHandler(this.btnSetFR_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(111, 239);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 22);
            this.btnApply.TabIndex = 6;
            this.btnApply.Text = "適用";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(196, 239);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 22);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(50, 205);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "色";
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(30, 239);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 22);
            this.btnAdd.TabIndex = 5;
            this.btnAdd.Text = "追加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // CategorySetting
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 274);
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnSetFR);
            this.Controls.Add(this.lblSample);
            this.Controls.Add(this.txtCategName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CateglistBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CategorySetting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Kybernetes Input System";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListBox CateglistBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCategName;
        private System.Windows.Forms.ColorDialog FrColorDialog;
        private System.Windows.Forms.Label lblSample;
        private System.Windows.Forms.Button btnSetFR;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ColorDialog BgColorDialog;
        private System.Windows.Forms.Button btnAdd;
    }
}
