namespace PriroVo
{
    partial class DialogFamilyImport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogFamilyImport));
            this.bkgWorker = new System.ComponentModel.BackgroundWorker();
            this.importFamilyFileNameBtn = new System.Windows.Forms.Button();
            this.importFamilyFileNameTextBox = new System.Windows.Forms.TextBox();
            this.importFamilyOkBtn = new System.Windows.Forms.Button();
            this.importFamilyCancelBtn = new System.Windows.Forms.Button();
            this.importFamilyFileNameLabel = new System.Windows.Forms.Label();
            this.importFamilyProgressBar = new System.Windows.Forms.ProgressBar();
            this.importFamilyGeneralInfo = new System.Windows.Forms.Label();
            this.importFamilyFamilyNameLabel = new System.Windows.Forms.Label();
            this.importFamilyFamilyNameTextBox = new System.Windows.Forms.TextBox();
            this.importFamilyFamilyNameLabelEx = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // bkgWorker
            // 
            this.bkgWorker.WorkerReportsProgress = true;
            // 
            // importFamilyFileNameLabel
            // 
            this.importFamilyFileNameLabel.AutoSize = true;
            this.importFamilyFileNameLabel.Location = new System.Drawing.Point(47, 53);
            this.importFamilyFileNameLabel.Name = "importFamilyFileNameLabel";
            this.importFamilyFileNameLabel.Size = new System.Drawing.Size(53, 12);
            this.importFamilyFileNameLabel.TabIndex = 1;
            this.importFamilyFileNameLabel.Text = "文件名称";
            // 
            // importFamilyFileNameTextBox
            // 
            this.importFamilyFileNameTextBox.AllowDrop = true;
            this.importFamilyFileNameTextBox.Location = new System.Drawing.Point(105, 48);
            this.importFamilyFileNameTextBox.Name = "importFamilyFileNameTextBox";
            this.importFamilyFileNameTextBox.Size = new System.Drawing.Size(293, 21);
            this.importFamilyFileNameTextBox.TabIndex = 2;
            this.importFamilyFileNameTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.importFamilyFileNameTextBox_MouseClick);
            // 
            // importFamilyFileNameBtn
            // 
            this.importFamilyFileNameBtn.Location = new System.Drawing.Point(403, 48);
            this.importFamilyFileNameBtn.Name = "importFamilyFileNameBtn";
            this.importFamilyFileNameBtn.Size = new System.Drawing.Size(75, 23);
            this.importFamilyFileNameBtn.TabIndex = 3;
            this.importFamilyFileNameBtn.Text = "打开...";
            this.importFamilyFileNameBtn.UseVisualStyleBackColor = true;
            this.importFamilyFileNameBtn.Click += new System.EventHandler(this.importFamilyFileNameBtn_Click);
            // 
            // importFamilyFamilyNameLabel
            // 
            this.importFamilyFamilyNameLabel.AutoSize = true;
            this.importFamilyFamilyNameLabel.Location = new System.Drawing.Point(47, 88);
            this.importFamilyFamilyNameLabel.Name = "importFamilyFamilyNameLabel";
            this.importFamilyFamilyNameLabel.Size = new System.Drawing.Size(53, 12);
            this.importFamilyFamilyNameLabel.TabIndex = 4;
            this.importFamilyFamilyNameLabel.Text = "家谱名称";
            // 
            // importFamilyFamilyNameTextBox
            // 
            this.importFamilyFamilyNameTextBox.AllowDrop = true;
            this.importFamilyFamilyNameTextBox.Location = new System.Drawing.Point(105, 85);
            this.importFamilyFamilyNameTextBox.Name = "importFamilyFamilyNameTextBox";
            this.importFamilyFamilyNameTextBox.Size = new System.Drawing.Size(293, 21);
            this.importFamilyFamilyNameTextBox.TabIndex = 5;
            // 
            // importFamilyFamilyNameLabelEx
            // 
            this.importFamilyFamilyNameLabelEx.AutoSize = true;
            this.importFamilyFamilyNameLabelEx.Location = new System.Drawing.Point(401, 88);
            this.importFamilyFamilyNameLabelEx.Name = "importFamilyFamilyNameLabelEx";
            this.importFamilyFamilyNameLabelEx.Size = new System.Drawing.Size(77, 12);
            this.importFamilyFamilyNameLabelEx.TabIndex = 6;
            this.importFamilyFamilyNameLabelEx.Text = "* 以免混淆";
            // 
            // importFamilyOkBtn
            // 
            this.importFamilyOkBtn.Location = new System.Drawing.Point(150, 158);
            this.importFamilyOkBtn.Name = "importFamilyOkBtn";
            this.importFamilyOkBtn.Size = new System.Drawing.Size(75, 23);
            this.importFamilyOkBtn.TabIndex = 7;
            this.importFamilyOkBtn.Text = "确认";
            this.importFamilyOkBtn.UseVisualStyleBackColor = true;
            this.importFamilyOkBtn.Click += new System.EventHandler(this.importFamilyOkBtn_Click);
            // 
            // importFamilyCancelBtn
            // 
            this.importFamilyCancelBtn.Location = new System.Drawing.Point(305, 158);
            this.importFamilyCancelBtn.Name = "importFamilyCancelBtn";
            this.importFamilyCancelBtn.Size = new System.Drawing.Size(75, 23);
            this.importFamilyCancelBtn.TabIndex = 8;
            this.importFamilyCancelBtn.Text = "取消";
            this.importFamilyCancelBtn.UseVisualStyleBackColor = true;
            this.importFamilyCancelBtn.Click += new System.EventHandler(this.importFamilyCancelBtn_Click);
            // 
            // importFamilyProgressBar
            // 
            this.importFamilyProgressBar.Location = new System.Drawing.Point(53, 126);
            this.importFamilyProgressBar.Name = "importFamilyProgressBar";
            this.importFamilyProgressBar.Size = new System.Drawing.Size(425, 10);
            this.importFamilyProgressBar.TabIndex = 9;
            // 
            // importFamilyGeneralInfo
            // 
            this.importFamilyGeneralInfo.AutoSize = true;
            this.importFamilyGeneralInfo.Location = new System.Drawing.Point(163, 18);
            this.importFamilyGeneralInfo.Name = "importFamilyGeneralInfo";
            this.importFamilyGeneralInfo.Size = new System.Drawing.Size(209, 12);
            this.importFamilyGeneralInfo.TabIndex = 0;
            this.importFamilyGeneralInfo.Text = "请给出家谱备份文件的路径和名称";
            // 
            // DialogFamilyImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(517, 211);
            this.Controls.Add(this.importFamilyFamilyNameLabelEx);
            this.Controls.Add(this.importFamilyFamilyNameTextBox);
            this.Controls.Add(this.importFamilyFamilyNameLabel);
            this.Controls.Add(this.importFamilyGeneralInfo);
            this.Controls.Add(this.importFamilyProgressBar);
            this.Controls.Add(this.importFamilyFileNameLabel);
            this.Controls.Add(this.importFamilyCancelBtn);
            this.Controls.Add(this.importFamilyOkBtn);
            this.Controls.Add(this.importFamilyFileNameTextBox);
            this.Controls.Add(this.importFamilyFileNameBtn);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DialogFamilyImport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "导入家谱";
            this.Load += new System.EventHandler(this.FamilyImport_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.BackgroundWorker bkgWorker;
        private System.Windows.Forms.Label importFamilyGeneralInfo;
        private System.Windows.Forms.Label importFamilyFileNameLabel;
        private System.Windows.Forms.TextBox importFamilyFileNameTextBox;
        private System.Windows.Forms.Button importFamilyFileNameBtn;
        private System.Windows.Forms.ProgressBar importFamilyProgressBar;
        private System.Windows.Forms.Button importFamilyOkBtn;
        private System.Windows.Forms.Button importFamilyCancelBtn;
        private System.Windows.Forms.Label importFamilyFamilyNameLabel;
        private System.Windows.Forms.TextBox importFamilyFamilyNameTextBox;
        private System.Windows.Forms.Label importFamilyFamilyNameLabelEx;
    }
}
