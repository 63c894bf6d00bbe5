/*
 * Holds two Windows Forms dialogs. The registration dialog either shows stored registration text
 * read-only or accepts pasted text. It unpacks that text into user id, login name, email and
 * registration time, checks it against a length carried inside it, and saves it through Settings.
 * The member-deletion dialog starts a BackgroundWorker on load that deletes by member id through
 * the data layer and moves a progress bar on each reported step. When the work ends it shows
 * success or the error and raises ValueUpdatedEvent with the deleted id.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using PriroVo.DbComm;
using PriroVo.Utils;

namespace PriroVo {
    public class DialogRegistration : System.Windows.Forms.Form {
        /// <summary>
        /// The constructor reads these Settings and the OK handler writes them. A non-empty
        /// userRegistrationInfo marks the program as already registered.
        /// </summary>
        private Settings config = new Settings();
        private System.Windows.Forms.Button regOkBtn;
        private System.Windows.Forms.Label regLabel;
        private System.Windows.Forms.TextBox regTextBox;
        private System.Windows.Forms.TextBox regDescTextBox1;
        private System.Windows.Forms.TextBox regDescTextBox2;
        private System.Windows.Forms.TextBox regDescTextBox3;
        private System.Windows.Forms.TextBox regDescTextBox4;
        private System.Windows.Forms.TextBox regDescTextBox5;
        private System.Windows.Forms.Label regDescLabel;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogRegistration));
            this.regOkBtn = new System.Windows.Forms.Button();
            this.regLabel = new System.Windows.Forms.Label();
            this.regTextBox = new System.Windows.Forms.TextBox();
            this.regDescTextBox1 = new System.Windows.Forms.TextBox();
            this.regDescTextBox2 = new System.Windows.Forms.TextBox();
            this.regDescTextBox3 = new System.Windows.Forms.TextBox();
            this.regDescTextBox4 = new System.Windows.Forms.TextBox();
            this.regDescLabel = new System.Windows.Forms.Label();
            this.regDescTextBox5 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // regDescLabel
            // 
            this.regDescLabel.AutoSize = true;
            this.regDescLabel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.regDescLabel.Location = new System.Drawing.Point(183, 16);
            this.regDescLabel.Name = "regDescLabel";
            this.regDescLabel.Size = new System.Drawing.Size(57, 12);
            this.regDescLabel.TabIndex = 1;
            this.regDescLabel.Text = "使用说明";
            // 
            // regDescTextBox1
            // 
            this.regDescTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.regDescTextBox1.Location = new System.Drawing.Point(43, 47);
            this.regDescTextBox1.Multiline = true;
            this.regDescTextBox1.Name = "regDescTextBox1";
            this.regDescTextBox1.ReadOnly = true;
            this.regDescTextBox1.Size = new System.Drawing.Size(368, 20);
            this.regDescTextBox1.TabIndex = 2;
            this.regDescTextBox1.Text = "第一，先要注册成为\"族脉网\"的用户。";
            // 
            // regDescTextBox2
            // 
            this.regDescTextBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.regDescTextBox2.Location = new System.Drawing.Point(43, 68);
            this.regDescTextBox2.Multiline = true;
            this.regDescTextBox2.Name = "regDescTextBox2";
            this.regDescTextBox2.ReadOnly = true;
            this.regDescTextBox2.Size = new System.Drawing.Size(368, 20);
            this.regDescTextBox2.TabIndex = 3;
            this.regDescTextBox2.Text = "第二，若尚未下载，可从“免费下载”页下载并安装“族脉家谱”。";
            // 
            // regDescTextBox3
            // 
            this.regDescTextBox3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.regDescTextBox3.Location = new System.Drawing.Point(43, 89);
            this.regDescTextBox3.Multiline = true;
            this.regDescTextBox3.Name = "regDescTextBox3";
            this.regDescTextBox3.ReadOnly = true;
            this.regDescTextBox3.Size = new System.Drawing.Size(368, 20);
            this.regDescTextBox3.TabIndex = 4;
            this.regDescTextBox3.Text = "第三，在登录状态下，从“免费下载”页拷贝注册信息且粘贴在此。";
            // 
            // regDescTextBox4
            // 
            this.regDescTextBox4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.regDescTextBox4.Location = new System.Drawing.Point(43, 111);
            this.regDescTextBox4.Multiline = true;
            this.regDescTextBox4.Name = "regDescTextBox4";
            this.regDescTextBox4.ReadOnly = true;
            this.regDescTextBox4.Size = new System.Drawing.Size(368, 20);
            this.regDescTextBox4.TabIndex = 5;
            this.regDescTextBox4.Text = "第四，在“族脉网”创建家谱，并“备份”后导入到本软件中。";
            // 
            // regDescTextBox5
            // 
            this.regDescTextBox5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.regDescTextBox5.Location = new System.Drawing.Point(43, 133);
            this.regDescTextBox5.Multiline = true;
            this.regDescTextBox5.Name = "regDescTextBox5";
            this.regDescTextBox5.ReadOnly = true;
            this.regDescTextBox5.Size = new System.Drawing.Size(368, 20);
            this.regDescTextBox5.TabIndex = 6;
            this.regDescTextBox5.Text = "第五，每次安装升级的版本后，需要填写注册信息，并重启。";
            // 
            // regLabel
            // 
            this.regLabel.AutoSize = true;
            this.regLabel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.regLabel.Location = new System.Drawing.Point(80, 172);
            this.regLabel.Name = "regLabel";
            this.regLabel.Size = new System.Drawing.Size(291, 12);
            this.regLabel.TabIndex = 7;
            this.regLabel.Text = "请输入您从“族脉网”网站上拷贝下来的注册信息";
            // 
            // regTextBox
            // 
            this.regTextBox.AllowDrop = true;
            this.regTextBox.Location = new System.Drawing.Point(50, 194);
            this.regTextBox.Name = "regTextBox";
            this.regTextBox.Size = new System.Drawing.Size(340, 21);
            this.regTextBox.TabIndex = 8;
            this.regTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // regOkBtn
            // 
            this.regOkBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.regOkBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.regOkBtn.Location = new System.Drawing.Point(179, 232);
            this.regOkBtn.Name = "regOkBtn";
            this.regOkBtn.Size = new System.Drawing.Size(75, 27);
            this.regOkBtn.TabIndex = 9;
            this.regOkBtn.Text = "确认";
            this.regOkBtn.Click += new System.EventHandler(this.regOkBtn_Click);
            // 
            // DialogRegistration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(433, 269);
            this.Controls.Add(this.regDescTextBox5);
            this.Controls.Add(this.regDescLabel);
            this.Controls.Add(this.regDescTextBox4);
            this.Controls.Add(this.regDescTextBox3);
            this.Controls.Add(this.regDescTextBox2);
            this.Controls.Add(this.regDescTextBox1);
            this.Controls.Add(this.regTextBox);
            this.Controls.Add(this.regLabel);
            this.Controls.Add(this.regOkBtn);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DialogRegistration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "注册";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DialogRegistration_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        public DialogRegistration() {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            // When already registered, show the stored text and lock the box, so the OK click
            // below skips decoding and only closes.
            if (config.userRegistrationInfo.Length != 0) {
                this.regTextBox.Text = config.userRegistrationInfo;
                this.regTextBox.ReadOnly = true;
            }
        }
        /// <summary>
        /// Alt+F4 hides, closes and disposes the form that raised the key event.
        /// </summary>
        private void DialogRegistration_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            if (e.Alt && e.KeyCode == Keys.F4) {
                Form f = (Form)sender;
                f.Visible = false;
                f.Close();
                f.Dispose();
            }
        }
        /// <summary>
        /// Only closes when registration is already stored, and an empty box counts as the user
        /// giving up. Any parse, index or check failure lands in the catch, and the dialog closes
        /// in every case.
        /// </summary>
        private void regOkBtn_Click(object sender, EventArgs e) {
            try {
                if (config.userRegistrationInfo.Length == 0) {
                    string s = this.regTextBox.Text;
                    if (s == null || s == string.Empty) {
                        MessageBox.Show("这次您选择了放弃，但您可以随时来注册使用“族脉家谱”。");
                    } else {
                        // The text is kept in memory first and reaches disk only through
                        // config.Save() after every check passes.
                        config.userRegistrationInfo = s;
                        s = Encodings.ToBase64DecodedString(config.userRegistrationInfo);
                        if (s == null) {
                            throw new Exception();
                        }
                        // After decoding and Encodings.XorCodedAsciiString the text reads "<base64
                        // payload>,<length>", and any fields past the second are ignored. Without
                        // a comma, s2[1] throws IndexOutOfRangeException, which the catch below
                        // reports.
                        s = Encodings.XorCodedAsciiString(s);
                        string[] s2 = s.Split(new char[]{','});
                        int j = int.Parse(s2[1]);
                        s = Encodings.ToBase64DecodedString(s2[0]);
                        // The inner payload must hold at least four comma-separated fields: id,
                        // URL-encoded login name, email and registration time.
                        string[] s3 = s.Split(new char[]{','});
                        config.userId = long.Parse(s3[0]);
                        config.userLoginName = Encodings.UrlDecodingByGb2312(s3[1]);
                        config.userEmail = s3[2];
                        config.userRegistrationTime = s3[3];
                        // Rebuilds the payload from the parsed fields, re-encodes it and takes its
                        // length. For example, if the rebuilt text encodes to 40 characters, the
                        // outer second field must read 40, or the input is rejected.
                        int i = Encodings.ToBase64EncodedString(s3[0] + "," +Encodings.UrlEncodingByGb2312(config.userLoginName) + "," + s3[2] + "," + s3[3]).Length;
                        if (j != i) {
                            throw new Exception();
                        }
                        // Save runs only here, so a failed parse or check writes nothing.
                        config.Save();
                        MessageBox.Show("恭贺您！您注册“族脉家谱”的操作已经成功完成。\r\n\r\n若非初次安装本软件，请重启，以恢复录入的家谱。");
                    }
                }
            } catch (Exception ex) {
                // Line feeds are removed from the exception text before it is shown in
                // parentheses.
                MessageBox.Show("对不起，您输入的注册信息不正确。\r\n\r\n(" + Strings.RemoveLinefeeds(ex.Message) + ")");
            }
            this.Close();
        }
    }
    /// <summary>
    /// Progress dialog that deletes a member's data on a background thread, using the id passed to
    /// the constructor.
    /// </summary>
    public class DialogDeleteMembers : System.Windows.Forms.Form {
        private System.Windows.Forms.ProgressBar deleteMembersProgressBar;
        private System.Windows.Forms.Label deleteMembersLabel;
        private System.Windows.Forms.Button deleteMembersCloseBtn;
        private System.ComponentModel.BackgroundWorker bkgWorker;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Set once by the constructor and passed to RunWorkerAsync as the worker argument.
        /// </summary>
        private long memberId = 0;
        /// <summary>
        /// Raised from the completed handler with ("member", "delete", [id]) when the delete
        /// produced a nonzero id.
        /// </summary>
        public event ValueUpdatedHandler ValueUpdatedEvent;
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogDeleteMembers));
            this.bkgWorker = new System.ComponentModel.BackgroundWorker();
            this.deleteMembersProgressBar = new System.Windows.Forms.ProgressBar();
            this.deleteMembersLabel = new System.Windows.Forms.Label();
            this.deleteMembersCloseBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // bkgWorker
            // 
            this.bkgWorker.WorkerReportsProgress = true;
            // 
            // deleteMembersProgressBar
            // 
            this.deleteMembersProgressBar.Location = new System.Drawing.Point(46, 49);
            this.deleteMembersProgressBar.Name = "deleteMembersProgressBar";
            this.deleteMembersProgressBar.Size = new System.Drawing.Size(425, 10);
            this.deleteMembersProgressBar.TabIndex = 1;
            // 
            // deleteMembersLabel
            // 
            this.deleteMembersLabel.AutoSize = true;
            this.deleteMembersLabel.Location = new System.Drawing.Point(221, 24);
            this.deleteMembersLabel.Name = "deleteMembersLabel";
            this.deleteMembersLabel.Size = new System.Drawing.Size(95, 12);
            this.deleteMembersLabel.TabIndex = 0;
            this.deleteMembersLabel.Text = "成员被删除中...";
            // 
            // deleteMembersCloseBtn
            // 
            this.deleteMembersCloseBtn.Location = new System.Drawing.Point(229, 66);
            this.deleteMembersCloseBtn.Name = "deleteMembersCloseBtn";
            this.deleteMembersCloseBtn.Size = new System.Drawing.Size(75, 23);
            this.deleteMembersCloseBtn.TabIndex = 2;
            this.deleteMembersCloseBtn.Text = "关闭";
            this.deleteMembersCloseBtn.UseVisualStyleBackColor = true;
            this.deleteMembersCloseBtn.Click += new System.EventHandler(this.deleteMembersProgressBtn_Click);
            // 
            // DeleteMembers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(517, 101);
            this.Controls.Add(this.deleteMembersCloseBtn);
            this.Controls.Add(this.deleteMembersProgressBar);
            this.Controls.Add(this.deleteMembersLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DeleteMembers";
            this.Text = "删除成员数据";
            this.Load += new System.EventHandler(this.MembersDelete_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region Constructor
        public DialogDeleteMembers(long mid) {
            this.memberId = mid;
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }
        #endregion

        #region UI Events
        /// <summary>
        /// Keeps the close button disabled until the worker finishes. The handlers are attached
        /// here, once per Load, rather than in InitializeComponent. The finally block resets the
        /// bar to 0 whether or not starting the worker throws.
        /// </summary>
        private void MembersDelete_Load(object sender, EventArgs e) {
            Settings config = new Settings();
            try {
                this.deleteMembersProgressBar.Value = 0;
                this.deleteMembersCloseBtn.Enabled = false;
                this.bkgWorker.WorkerSupportsCancellation = true;
                bkgWorker.DoWork += new DoWorkEventHandler(bkgWorker_DoWork);
                bkgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bkgWorker_RunWorkerCompleted);
                bkgWorker.ProgressChanged += new ProgressChangedEventHandler(bkgWorker_ProgressChanged);
                bkgWorker.RunWorkerAsync(this.memberId);
            } catch (Exception ex) {
                using (Form owner = new Form() { TopMost = true })
                    MessageBox.Show(owner, "对不起，您删除成员的操作未能成功完成。\r\n\r\n(" + Strings.RemoveLinefeeds(ex.Message) + ")");
            } finally {
                // The bar stays empty until the worker reports progress, and after a failure.
                this.deleteMembersProgressBar.Value = 0;
            }
        }
        /// <summary>
        /// Disposes the button's parent, which is this form, and so ends the dialog.
        /// </summary>
        private void deleteMembersProgressBtn_Click(object sender, EventArgs e) {
            Button clickedButton = (Button)sender;
            Control parentControl = clickedButton.Parent;
            parentControl.Dispose();
        }
        #endregion

        #region Background Worker Events
        /// <summary>
        /// Runs on a worker thread, so it touches no controls. The worker itself is handed to
        /// DeleteMembersByMemberId. e.Result is set to the id only when that call returns more than
        /// zero, and stays null otherwise.
        /// </summary>
        private void bkgWorker_DoWork(object sender, DoWorkEventArgs e) {
            BackgroundWorker worker = sender as BackgroundWorker;
            long mid = (long)e.Argument;
            WelnotecMembers table = new WelnotecMembers((System.Data.SQLite.SQLiteConnection)null);
            try {
                int ri = table.DeleteMembersByMemberId(worker, mid);
                if (ri > 0) {
                    e.Result = mid;
                }
            } catch (Exception) {
                // The completed handler reports it through e.Error.
                throw;
            }
        }
        /// <summary>
        /// Runs back on the UI thread. On error it shows the message, re-enables the close button
        /// and returns, leaving the bar where it was and raising no event.
        /// </summary>
        private void bkgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            if (e.Error != null) {
                using (Form owner = new Form() { TopMost = true })
                    MessageBox.Show(owner, "对不起，您删除成员的操作未能成功完成。\r\n\r\n(" + e.Error.Message + ")");
                this.deleteMembersCloseBtn.Enabled = true;
                return;
            }
            // Nothing is deleted for a head member without descendants; the data layer has said why.
            if (e.Result != null)
                using (Form owner = new Form() { TopMost = true })
                    MessageBox.Show(owner, "恭贺您！您删除成员的操作已经成功完成。");
            // The bar is set to 100 and the button relabelled whether or not anything was deleted.
            BackgroundWorker worker = sender as BackgroundWorker;
            this.deleteMembersProgressBar.Value = 100;
            this.deleteMembersCloseBtn.Text = "完毕";
            this.deleteMembersCloseBtn.Enabled = true;
            worker.CancelAsync();
            long[] idDeleted;
            // A null or zero result raises no event.
            if (e.Result != null && (long)e.Result != 0) {
                idDeleted = new long[] { (long)e.Result };
                ValueUpdatedEventArgs v = new ValueUpdatedEventArgs("member", "delete", idDeleted);
                ValueUpdatedEvent(this, v);
            }
        }
        /// <summary>
        /// The bar cycles rather than showing a percentage, and ProgressPercentage is ignored. Each
        /// report adds 10 and a report at 100 wraps to 0, so ten reports fill the bar and the
        /// eleventh empties it.
        /// </summary>
        private void bkgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            if (this.deleteMembersProgressBar.Value >= 100) {
                this.deleteMembersProgressBar.Value = 0;
            } else {
                this.deleteMembersProgressBar.Value += 10;
            }
        }
        #endregion
    }
}
