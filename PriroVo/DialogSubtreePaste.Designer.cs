namespace PriroVo
{
    partial class DialogSubtreePaste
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogSubtreePaste));
            this.bkgWorker = new System.ComponentModel.BackgroundWorker();
            this.pasteSubtreeProgressBar = new System.Windows.Forms.ProgressBar();
            this.pasteSubtreeFileNameLabel = new System.Windows.Forms.Label();
            this.pasteSubtreeCancelBtn = new System.Windows.Forms.Button();
            this.pasteSubtreeOkBtn = new System.Windows.Forms.Button();
            this.pasteSubtreeFileNameTextBox = new System.Windows.Forms.TextBox();
            this.pasteSubtreeFileNameBtn = new System.Windows.Forms.Button();
            this.importFamilyGeneralInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // bkgWorker
            // 
            this.bkgWorker.WorkerReportsProgress = true;
            // 
            // pasteSubtreeProgressBar
            // 
            this.pasteSubtreeProgressBar.Location = new System.Drawing.Point(49, 91);
            this.pasteSubtreeProgressBar.Name = "pasteSubtreeProgressBar";
            this.pasteSubtreeProgressBar.Size = new System.Drawing.Size(425, 10);
            this.pasteSubtreeProgressBar.TabIndex = 5;
            // 
            // pasteSubtreeFileNameLabel
            // 
            this.pasteSubtreeFileNameLabel.AutoSize = true;
            this.pasteSubtreeFileNameLabel.Location = new System.Drawing.Point(43, 57);
            this.pasteSubtreeFileNameLabel.Name = "pasteSubtreeFileNameLabel";
            this.pasteSubtreeFileNameLabel.Size = new System.Drawing.Size(53, 12);
            this.pasteSubtreeFileNameLabel.TabIndex = 0;
            this.pasteSubtreeFileNameLabel.Text = "文件名称";
            // 
            // pasteSubtreeCancelBtn
            // 
            this.pasteSubtreeCancelBtn.Location = new System.Drawing.Point(301, 123);
            this.pasteSubtreeCancelBtn.Name = "pasteSubtreeCancelBtn";
            this.pasteSubtreeCancelBtn.Size = new System.Drawing.Size(75, 23);
            this.pasteSubtreeCancelBtn.TabIndex = 4;
            this.pasteSubtreeCancelBtn.Text = "取消";
            this.pasteSubtreeCancelBtn.UseVisualStyleBackColor = true;
            this.pasteSubtreeCancelBtn.Click += new System.EventHandler(this.pasteSubtreeCancelBtn_Click);
            // 
            // pasteSubtreeOkBtn
            // 
            this.pasteSubtreeOkBtn.Location = new System.Drawing.Point(146, 123);
            this.pasteSubtreeOkBtn.Name = "pasteSubtreeOkBtn";
            this.pasteSubtreeOkBtn.Size = new System.Drawing.Size(75, 23);
            this.pasteSubtreeOkBtn.TabIndex = 3;
            this.pasteSubtreeOkBtn.Text = "确认";
            this.pasteSubtreeOkBtn.UseVisualStyleBackColor = true;
            this.pasteSubtreeOkBtn.Click += new System.EventHandler(this.pasteSubtreeOkBtn_Click);
            // 
            // pasteSubtreeFileNameTextBox
            // 
            this.pasteSubtreeFileNameTextBox.AllowDrop = true;
            this.pasteSubtreeFileNameTextBox.Location = new System.Drawing.Point(101, 52);
            this.pasteSubtreeFileNameTextBox.Name = "pasteSubtreeFileNameTextBox";
            this.pasteSubtreeFileNameTextBox.Size = new System.Drawing.Size(293, 21);
            this.pasteSubtreeFileNameTextBox.TabIndex = 1;
            this.pasteSubtreeFileNameTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pasteSubtreeFileNameTextBox_MouseClick);
            // 
            // pasteSubtreeFileNameBtn
            // 
            this.pasteSubtreeFileNameBtn.Location = new System.Drawing.Point(399, 52);
            this.pasteSubtreeFileNameBtn.Name = "pasteSubtreeFileNameBtn";
            this.pasteSubtreeFileNameBtn.Size = new System.Drawing.Size(75, 23);
            this.pasteSubtreeFileNameBtn.TabIndex = 2;
            this.pasteSubtreeFileNameBtn.Text = "打开...";
            this.pasteSubtreeFileNameBtn.UseVisualStyleBackColor = true;
            this.pasteSubtreeFileNameBtn.Click += new System.EventHandler(this.pasteSubtreeFileNameBtn_Click);
            // 
            // importFamilyGeneralInfo
            // 
            this.importFamilyGeneralInfo.AutoSize = true;
            this.importFamilyGeneralInfo.Location = new System.Drawing.Point(157, 19);
            this.importFamilyGeneralInfo.Name = "importFamilyGeneralInfo";
            this.importFamilyGeneralInfo.Size = new System.Drawing.Size(209, 12);
            this.importFamilyGeneralInfo.TabIndex = 7;
            this.importFamilyGeneralInfo.Text = "请给出世图文件的路径和名称";
            // 
            // DialogSubtreePaste
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(517, 170);
            this.Controls.Add(this.importFamilyGeneralInfo);
            this.Controls.Add(this.pasteSubtreeProgressBar);
            this.Controls.Add(this.pasteSubtreeFileNameLabel);
            this.Controls.Add(this.pasteSubtreeCancelBtn);
            this.Controls.Add(this.pasteSubtreeOkBtn);
            this.Controls.Add(this.pasteSubtreeFileNameTextBox);
            this.Controls.Add(this.pasteSubtreeFileNameBtn);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DialogSubtreePaste";
            this.Text = "粘贴世图";
            this.Load += new System.EventHandler(this.DialogSubtreePaste_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.BackgroundWorker bkgWorker;
        private System.Windows.Forms.ProgressBar pasteSubtreeProgressBar;
        private System.Windows.Forms.Label pasteSubtreeFileNameLabel;
        private System.Windows.Forms.Button pasteSubtreeCancelBtn;
        private System.Windows.Forms.Button pasteSubtreeOkBtn;
        private System.Windows.Forms.TextBox pasteSubtreeFileNameTextBox;
        private System.Windows.Forms.Button pasteSubtreeFileNameBtn;
        private System.Windows.Forms.Label importFamilyGeneralInfo;
    }
}
