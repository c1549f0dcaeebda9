namespace com.rennebex.kybernetes.view
{
    partial class BaseForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseForm));
            this.pnlTask = new System.Windows.Forms.Panel();
            this.txtInput = new System.Windows.Forms.TextBox();
            this.rConsole = new System.Windows.Forms.RichTextBox();
            this.expData = new System.Windows.Forms.SaveFileDialog();
            this.dmpData = new System.Windows.Forms.SaveFileDialog();
            this.selSh = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // pnlTask
            // 
            this.pnlTask.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTask.AutoScroll = true;
            this.pnlTask.BackColor = System.Drawing.Color.Black;
            this.pnlTask.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTask.ForeColor = System.Drawing.Color.White;
            this.pnlTask.Location = new System.Drawing.Point(5, 5);
            this.pnlTask.Name = "pnlTask";
            this.pnlTask.Size = new System.Drawing.Size(830, 420);
            this.pnlTask.TabIndex = 0;
            // 
            // txtInput
            // 
            this.txtInput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInput.BackColor = System.Drawing.Color.Black;
            this.txtInput.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtInput.ForeColor = System.Drawing.Color.White;
            this.txtInput.Location = new System.Drawing.Point(5, 686);
            this.txtInput.Name = "txtInput";
            this.txtInput.Size = new System.Drawing.Size(830, 19);
            this.txtInput.TabIndex = 1;
            this.txtInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtInput_KeyDown);
            // 
            // rConsole
            // 
            this.rConsole.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rConsole.BackColor = System.Drawing.Color.Black;
            this.rConsole.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rConsole.ForeColor = System.Drawing.Color.White;
            this.rConsole.Location = new System.Drawing.Point(5, 430);
            this.rConsole.Name = "rConsole";
            this.rConsole.ReadOnly = true;
            this.rConsole.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.rConsole.Size = new System.Drawing.Size(830, 250);
            this.rConsole.TabIndex = 0;
            this.rConsole.TabStop = false;
            this.rConsole.Text = "";
            this.rConsole.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rConsole_MouseUp);
            // 
            // expData
            // 
            this.expData.DefaultExt = "csv";
            this.expData.Filter = "CSV ファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
            // 
            // dmpData
            // 
            this.dmpData.DefaultExt = "db";
            this.dmpData.Filter = "SQLite DB ファイル(*.db)|*.db|すべてのファイル(*.*)|*.*";
            // 
            // selSh
            // 
            this.selSh.DefaultExt = "kysh";
            this.selSh.FileName = "batch.kysh";
            this.selSh.Filter = "Kybernetes shell(*.kysh)|*.kysh|すべてのファイル(*.*)|*.*";
            this.selSh.Title = "スクリプトの選択";
            // 
            // BaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(844, 712);
            this.Controls.Add(this.rConsole);
            this.Controls.Add(this.txtInput);
            this.Controls.Add(this.pnlTask);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BaseForm";
            this.Text = "Kybernetes v1.0.0";
            this.ResizeEnd += new System.EventHandler(this.BaseForm_ResizeEnd);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel pnlTask;
        private System.Windows.Forms.TextBox txtInput;
        private System.Windows.Forms.RichTextBox rConsole;
        private System.Windows.Forms.SaveFileDialog expData;
        private System.Windows.Forms.SaveFileDialog dmpData;
        private System.Windows.Forms.OpenFileDialog selSh;
    }
}
