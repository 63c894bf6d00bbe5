namespace PriroVo
{
    partial class DialogReorgShihao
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogReorgShihao));
            this.bkgWorker = new System.ComponentModel.BackgroundWorker();
            this.reorgShihaoProgressBar = new System.Windows.Forms.ProgressBar();
            this.reorgShihaoCancelBtn = new System.Windows.Forms.Button();
            this.reorgShihaoOkBtn = new System.Windows.Forms.Button();
            this.reorgShihaoTextBox = new System.Windows.Forms.TextBox();
            this.reorgShihaoDesc1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // bkgWorker
            // 
            this.bkgWorker.WorkerReportsProgress = true;
            // 
            // reorgShihaoProgressBar
            // 
            this.reorgShihaoProgressBar.Location = new System.Drawing.Point(48, 95);
            this.reorgShihaoProgressBar.Name = "reorgShihaoProgressBar";
            this.reorgShihaoProgressBar.Size = new System.Drawing.Size(425, 10);
            this.reorgShihaoProgressBar.TabIndex = 6;
            // 
            // reorgShihaoCancelBtn
            // 
            this.reorgShihaoCancelBtn.Location = new System.Drawing.Point(296, 124);
            this.reorgShihaoCancelBtn.Name = "reorgShihaoCancelBtn";
            this.reorgShihaoCancelBtn.Size = new System.Drawing.Size(75, 23);
            this.reorgShihaoCancelBtn.TabIndex = 3;
            this.reorgShihaoCancelBtn.Text = "取消";
            this.reorgShihaoCancelBtn.UseVisualStyleBackColor = true;
            this.reorgShihaoCancelBtn.Click += new System.EventHandler(this.reorgShihaoCancelBtn_Click);
            // 
            // reorgShihaoOkBtn
            // 
            this.reorgShihaoOkBtn.Location = new System.Drawing.Point(141, 124);
            this.reorgShihaoOkBtn.Name = "reorgShihaoOkBtn";
            this.reorgShihaoOkBtn.Size = new System.Drawing.Size(75, 23);
            this.reorgShihaoOkBtn.TabIndex = 2;
            this.reorgShihaoOkBtn.Text = "确认";
            this.reorgShihaoOkBtn.UseVisualStyleBackColor = true;
            this.reorgShihaoOkBtn.Click += new System.EventHandler(this.reorgShihaoOkBtn_Click);
            this.reorgShihaoOkBtn.MouseEnter += new System.EventHandler(this.reorgShihaoOkBtn_MouseEnter);
            // 
            // reorgShihaoTextBox
            // 
            this.reorgShihaoTextBox.AllowDrop = true;
            this.reorgShihaoTextBox.Location = new System.Drawing.Point(186, 58);
            this.reorgShihaoTextBox.Name = "reorgShihaoTextBox";
            this.reorgShihaoTextBox.Size = new System.Drawing.Size(137, 21);
            this.reorgShihaoTextBox.TabIndex = 1;
            this.reorgShihaoTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // reorgShihaoDesc1
            // 
            this.reorgShihaoDesc1.AutoSize = true;
            this.reorgShihaoDesc1.Location = new System.Drawing.Point(137, 22);
            this.reorgShihaoDesc1.Name = "reorgShihaoDesc1";
            this.reorgShihaoDesc1.Size = new System.Drawing.Size(233, 12);
            this.reorgShihaoDesc1.TabIndex = 4;
            this.reorgShihaoDesc1.Text = "请输入做为先祖基准的成员世号数值 (>=1)";
            this.reorgShihaoDesc1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DialogReorgShihao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(517, 170);
            this.Controls.Add(this.reorgShihaoDesc1);
            this.Controls.Add(this.reorgShihaoProgressBar);
            this.Controls.Add(this.reorgShihaoCancelBtn);
            this.Controls.Add(this.reorgShihaoOkBtn);
            this.Controls.Add(this.reorgShihaoTextBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DialogReorgShihao";
            this.Text = "重置先祖基准";
            this.Load += new System.EventHandler(this.ReorgShihao_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.BackgroundWorker bkgWorker;
        private System.Windows.Forms.ProgressBar reorgShihaoProgressBar;
        private System.Windows.Forms.Button reorgShihaoCancelBtn;
        private System.Windows.Forms.Button reorgShihaoOkBtn;
        private System.Windows.Forms.TextBox reorgShihaoTextBox;
        private System.Windows.Forms.Label reorgShihaoDesc1;
    }
}
