namespace obroRen
{
    partial class frmBookDownload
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
            this.lblBook = new System.Windows.Forms.Label();
            this.lblBookValue = new System.Windows.Forms.Label();
            this.lblFile = new System.Windows.Forms.Label();
            this.lblFileValue = new System.Windows.Forms.Label();
            this.pbDownload = new System.Windows.Forms.ProgressBar();
            this.lblStateValue = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblBook
            // 
            this.lblBook.AutoSize = true;
            this.lblBook.Location = new System.Drawing.Point(12, 15);
            this.lblBook.Name = "lblBook";
            this.lblBook.Size = new System.Drawing.Size(44, 17);
            this.lblBook.TabIndex = 0;
            this.lblBook.Text = "教材：";
            // 
            // lblBookValue
            // 
            this.lblBookValue.AutoSize = true;
            this.lblBookValue.Location = new System.Drawing.Point(62, 15);
            this.lblBookValue.Name = "lblBookValue";
            this.lblBookValue.Size = new System.Drawing.Size(13, 17);
            this.lblBookValue.TabIndex = 1;
            this.lblBookValue.Text = "-";
            // 
            // lblFile
            // 
            this.lblFile.AutoSize = true;
            this.lblFile.Location = new System.Drawing.Point(12, 42);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(44, 17);
            this.lblFile.TabIndex = 2;
            this.lblFile.Text = "保存：";
            // 
            // lblFileValue
            // 
            this.lblFileValue.AutoSize = true;
            this.lblFileValue.Location = new System.Drawing.Point(62, 42);
            this.lblFileValue.Name = "lblFileValue";
            this.lblFileValue.Size = new System.Drawing.Size(13, 17);
            this.lblFileValue.TabIndex = 3;
            this.lblFileValue.Text = "-";
            // 
            // pbDownload
            // 
            this.pbDownload.Location = new System.Drawing.Point(15, 70);
            this.pbDownload.Name = "pbDownload";
            this.pbDownload.Size = new System.Drawing.Size(457, 23);
            this.pbDownload.TabIndex = 4;
            // 
            // lblStateValue
            // 
            this.lblStateValue.AutoSize = true;
            this.lblStateValue.Location = new System.Drawing.Point(12, 103);
            this.lblStateValue.Name = "lblStateValue";
            this.lblStateValue.Size = new System.Drawing.Size(13, 17);
            this.lblStateValue.TabIndex = 5;
            this.lblStateValue.Text = "-";
            // 
            // frmBookDownload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(484, 135);
            this.Controls.Add(this.lblBook);
            this.Controls.Add(this.lblBookValue);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.lblFileValue);
            this.Controls.Add(this.pbDownload);
            this.Controls.Add(this.lblStateValue);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBookDownload";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "下载完整电子教科书";
            this.Shown += new System.EventHandler(this.frmBookDownload_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblBook;
        private System.Windows.Forms.Label lblBookValue;
        private System.Windows.Forms.Label lblFile;
        private System.Windows.Forms.Label lblFileValue;
        private System.Windows.Forms.ProgressBar pbDownload;
        private System.Windows.Forms.Label lblStateValue;
    }
}
