using System;
using System.ComponentModel;
using System.Windows.Forms;

using System.Text.RegularExpressions;

using System.Data.SQLite;

using PriroVo.DbComm;
using PriroVo.Utils;

namespace PriroVo
{
    public partial class DialogReorgShihao : Form
    {
        public event ValueUpdatedHandler ValueUpdatedEvent;

        Settings config = new Settings();

        long familyId;
        long memberId;
        int memberLevel;

        int initShihaoNum;
        // Set by the check of the OK button: true when the number passed it.
        bool fieldsValid;

        public DialogReorgShihao(long fid, long mid, int mlevel)
        {
            familyId = fid;
            memberId = mid;
            memberLevel = mlevel;

            InitializeComponent();
        }

        // Field validation ..
        private void reorgShihaoOkBtn_MouseEnter(object sender, EventArgs e)
        {
            TextBox tb = reorgShihaoTextBox;
            fieldsValid = false;

            // The || short-circuits, so the number is parsed only after the pattern matches, and a
            // number too large for an int fails too. This check runs when the pointer enters the
            // button, and again on click.
            int shihaoNum;
            if (!Regex.IsMatch(tb.Text, WelnotecConsts.RegEx["naturalNumber"])
                || !int.TryParse(tb.Text, out shihaoNum) || shihaoNum <= 0)
            {
                MessageBox.Show("对不起，您需要输入一个正整数为先祖基准的世号。");
                tb.Focus();

                return;
            }
            fieldsValid = true;
        }

        private void ReorgShihao_Load(object sender, EventArgs e)
        {
            this.reorgShihaoTextBox.Text = "";
            this.reorgShihaoTextBox.ReadOnly = false;
        }

        private void reorgShihaoCancelBtn_Click(object sender, EventArgs e)
        {
            Button clicked = (Button)sender;
            Control ctrlParent = clicked.Parent;

            // The buttons are direct children of this form, so disposing the parent closes the
            // dialog.
            ctrlParent.Dispose();
        }

        private void reorgShihaoOkBtn_Click(object sender, EventArgs e)
        {
            // A click by keyboard, or after the warning, starts nothing while the number fails.
            reorgShihaoOkBtn_MouseEnter(sender, e);
            if (!fieldsValid)
            {
                return;
            }

            try
            {
                // A non-numeric or out-of-range entry throws here. The catch then reports the
                // failure and the worker never starts.
                initShihaoNum = int.Parse(reorgShihaoTextBox.Text);

                this.reorgShihaoOkBtn.Enabled = false;
                this.reorgShihaoCancelBtn.Enabled = false;
                this.reorgShihaoProgressBar.Value = 0;

                this.bkgWorker.DoWork += new DoWorkEventHandler(this.bkgWorker_DoWork);
                this.bkgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bkgWorker_RunWorkerCompleted);
                this.bkgWorker.ProgressChanged += new ProgressChangedEventHandler(this.bkgWorker_ProgressChanged);

                // Item1 is the family id, Item2 the member id and Item3 the base generation
                // number. DoWork reads them in that order.
                Tuple<long, long, int> arg = Tuple.Create(familyId, memberId, initShihaoNum);

                this.bkgWorker.RunWorkerAsync(arg);
            }
            catch(Exception ex)
            {
                using (Form owner = new Form() { TopMost = true })
                    MessageBox.Show(owner, "对不起，您重置先祖基准的操作未能成功完成。" + "\r\n" + "\r\n" + "(" + Strings.RemoveLinefeeds(ex.Message) + ")");
            }
            finally
            {
                // The bar stays empty until the worker reports progress, and after a failure.
                this.reorgShihaoProgressBar.Value = 0 ;
            }
        }

        /// <summary>
        /// Runs on a worker thread, so it must not touch controls. Progress reaches the UI only
        /// through ReportProgress.
        /// </summary>
        private void bkgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            Tuple<long, long, int> t = e.Argument as Tuple<long, long, int>;

            WelnotecMembers ym = new WelnotecMembers(null);

            // Update father-child relationship ...
            ym.MakeMemberDefactoHead(t.Item1, t.Item2, t.Item3);

            // Reorg member shihao tree-style ...
            // SYSTEM_ROOT excluded intentionally ...
            ym.ReorgMemberShihao(worker, t.Item1);

            // The family id is passed back as the result so RunWorkerCompleted can send it to
            // listeners.
            e.Result = t.Item1;
        }

        private void bkgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Error holds any exception thrown in DoWork. This handler runs back on the UI
            // thread.
            if (e.Error != null)
            {
                using (Form owner = new Form() { TopMost = true })
                    MessageBox.Show(owner, "对不起，您重置先祖基准的操作未能成功完成。" + "\r\n" + "\r\n" + "(" + e.Error.Message + ")");

                // Cancel closes the dialog. OK stays off, since each click attaches the worker's
                // handlers again.
                this.reorgShihaoCancelBtn.Enabled = true;
            }
            else
            {
                using (Form owner = new Form() { TopMost = true })
                    MessageBox.Show(owner, "恭贺您！您重置先祖基准的操作已经成功完成。");

                this.reorgShihaoProgressBar.Value = 100;

                // The cancel button becomes the close button once the work has succeeded.
                this.reorgShihaoCancelBtn.Text = "完毕";
                this.reorgShihaoCancelBtn.Enabled = true;


                // + Back-feed ...
                long[] argv = new long[] { (long)e.Result };

                {
                    ValueUpdatedEventArgs args = new ValueUpdatedEventArgs("member", "reorg", argv);

                    ValueUpdatedEvent(this, args);
                }
            }
        }

        private void bkgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The bar advances 10 per report and wraps, so it shows activity rather than a
            // percentage. From 0, ten reports reach 100 and the eleventh resets it to 0.
            if(this.reorgShihaoProgressBar.Value >= 100)
            {
                this.reorgShihaoProgressBar.Value = 0;
            }
            else
            {
                this.reorgShihaoProgressBar.Value += 10;
            }
        }
    }
}
