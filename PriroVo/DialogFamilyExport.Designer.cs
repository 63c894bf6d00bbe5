namespace PriroVo
{
    partial class DialogFamilyExport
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogFamilyExport));
            this.bkgWorker = new System.ComponentModel.BackgroundWorker();
            this.exportFamilyCancelBtn = new System.Windows.Forms.Button();
            this.exportFamilyOkBtn = new System.Windows.Forms.Button();
            this.exportFamilyFileNameTextBox = new System.Windows.Forms.TextBox();
            this.exportFamilyFileNameBtn = new System.Windows.Forms.Button();
            this.exportFamilyFileNameLabel = new System.Windows.Forms.Label();
            this.exportFamilyProgressBar = new System.Windows.Forms.ProgressBar();
            this.importFamilyGeneralInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // bkgWorker
            // 
            this.bkgWorker.WorkerReportsProgress = true;
            // 
            // exportFamilyCancelBtn
            // 
            this.exportFamilyCancelBtn.Location = new System.Drawing.Point(299, 127);
            this.exportFamilyCancelBtn.Name = "exportFamilyCancelBtn";
            this.exportFamilyCancelBtn.Size = new System.Drawing.Size(75, 23);
            this.exportFamilyCancelBtn.TabIndex = 4;
            this.exportFamilyCancelBtn.Text = "取消";
            this.exportFamilyCancelBtn.UseVisualStyleBackColor = true;
            this.exportFamilyCancelBtn.Click += new System.EventHandler(this.exportFamilyCancelBtn_Click);
            // 
            // exportFamilyOkBtn
            // 
            this.exportFamilyOkBtn.Location = new System.Drawing.Point(154, 127);
            this.exportFamilyOkBtn.Name = "exportFamilyOkBtn";
            this.exportFamilyOkBtn.Size = new System.Drawing.Size(75, 23);
            this.exportFamilyOkBtn.TabIndex = 3;
            this.exportFamilyOkBtn.Text = "确认";
            this.exportFamilyOkBtn.UseVisualStyleBackColor = true;
            this.exportFamilyOkBtn.Click += new System.EventHandler(this.exportFamilyOkBtn_Click);
            // 
            // exportFamilyFileNameTextBox
            // 
            this.exportFamilyFileNameTextBox.AllowDrop = true;
            this.exportFamilyFileNameTextBox.Location = new System.Drawing.Point(108, 49);
            this.exportFamilyFileNameTextBox.Name = "exportFamilyFileNameTextBox";
            this.exportFamilyFileNameTextBox.Size = new System.Drawing.Size(293, 21);
            this.exportFamilyFileNameTextBox.TabIndex = 1;
            this.exportFamilyFileNameTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.exportFamilyFileNameTextBox_MouseClick);
            // 
            // exportFamilyFileNameBtn
            // 
            this.exportFamilyFileNameBtn.Location = new System.Drawing.Point(407, 49);
            this.exportFamilyFileNameBtn.Name = "exportFamilyFileNameBtn";
            this.exportFamilyFileNameBtn.Size = new System.Drawing.Size(75, 23);
            this.exportFamilyFileNameBtn.TabIndex = 2;
            this.exportFamilyFileNameBtn.Text = "打开...";
            this.exportFamilyFileNameBtn.UseVisualStyleBackColor = true;
            this.exportFamilyFileNameBtn.Click += new System.EventHandler(this.exportFamilyFileNameBtn_Click);
            // 
            // exportFamilyFileNameLabel
            // 
            this.exportFamilyFileNameLabel.AutoSize = true;
            this.exportFamilyFileNameLabel.Location = new System.Drawing.Point(49, 54);
            this.exportFamilyFileNameLabel.Name = "exportFamilyFileNameLabel";
            this.exportFamilyFileNameLabel.Size = new System.Drawing.Size(53, 12);
            this.exportFamilyFileNameLabel.TabIndex = 0;
            this.exportFamilyFileNameLabel.Text = "文件名称";
            // 
            // exportFamilyProgressBar
            // 
            this.exportFamilyProgressBar.Location = new System.Drawing.Point(55, 89);
            this.exportFamilyProgressBar.Name = "exportFamilyProgressBar";
            this.exportFamilyProgressBar.Size = new System.Drawing.Size(425, 10);
            this.exportFamilyProgressBar.TabIndex = 5;
            // 
            // importFamilyGeneralInfo
            // 
            this.importFamilyGeneralInfo.AutoSize = true;
            this.importFamilyGeneralInfo.Location = new System.Drawing.Point(162, 17);
            this.importFamilyGeneralInfo.Name = "importFamilyGeneralInfo";
            this.importFamilyGeneralInfo.Size = new System.Drawing.Size(209, 12);
            this.importFamilyGeneralInfo.TabIndex = 6;
            this.importFamilyGeneralInfo.Text = "请给出家谱备份文件的路径和名称";
            // 
            // DialogFamilyExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(517, 170);
            this.Controls.Add(this.importFamilyGeneralInfo);
            this.Controls.Add(this.exportFamilyProgressBar);
            this.Controls.Add(this.exportFamilyFileNameLabel);
            this.Controls.Add(this.exportFamilyCancelBtn);
            this.Controls.Add(this.exportFamilyOkBtn);
            this.Controls.Add(this.exportFamilyFileNameTextBox);
            this.Controls.Add(this.exportFamilyFileNameBtn);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DialogFamilyExport";
            this.Text = "备份家谱";
            this.Load += new System.EventHandler(this.FamilyExport_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.BackgroundWorker bkgWorker;
        private System.Windows.Forms.Button exportFamilyCancelBtn;
        private System.Windows.Forms.Button exportFamilyOkBtn;
        private System.Windows.Forms.TextBox exportFamilyFileNameTextBox;
        private System.Windows.Forms.Button exportFamilyFileNameBtn;
        private System.Windows.Forms.Label exportFamilyFileNameLabel;
        private System.Windows.Forms.ProgressBar exportFamilyProgressBar;
        private System.Windows.Forms.Label importFamilyGeneralInfo;
    }
}
