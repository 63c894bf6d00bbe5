/*
 * Lets the user choose a gzip-compressed XML file, decompresses it beside itself and imports it on
 * a background worker under the family, member and level given to the constructor. The OK handler
 * turns the typed name into a ".xml.gz" path, removes any stale ".xml" at the target path,
 * decompresses, disables both buttons and starts the worker with the ".xml" path. The worker runs
 * the import and deletes the ".xml" file. The completion handler reports the outcome, re-enables
 * only the cancel button and raises ValueUpdatedEvent with the returned ids.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using PriroVo;
using PriroVo.Utils;
using PriroVo.DbComm;
using System.IO.Compression;

namespace PriroVo
{
    public partial class DialogSubtreePaste : Form
    {
        /// <summary>
        /// Raised from the completion handler only when the import returns at least one id, with
        /// the arguments "member", "paste" and that id array.
        /// </summary>
        public event ValueUpdatedHandler ValueUpdatedEvent;
        private Settings config = new Settings();
        /// <summary>
        /// The three target values are stored by the constructor and passed unchanged to
        /// ImportFromXml on the worker thread.
        /// </summary>
        private long familyId;
        private long memberId;
        private int memberLevel;
        public DialogSubtreePaste(long fid, long mid, int level)
        {
            familyId = fid;
            memberId = mid;
            memberLevel = level;
            InitializeComponent();
        }
        private void DialogSubtreePaste_Load(object sender, EventArgs e)
        {
            // Prefills the box with the application path joined to the configured file path, so OK
            // works without browsing.
            pasteSubtreeFileNameTextBox.Text = Misc.GetAppPathname() + config.xmlFilePathname;
        }
        private void pasteSubtreeFileNameBtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog importFamilyOpenDlg = new OpenFileDialog();
            importFamilyOpenDlg.InitialDirectory = Misc.GetLegitimatePathname(config.xmlFilePathname);
            importFamilyOpenDlg.Filter = "(*.xml.gz)|*.xml.gz";
            DialogResult result = importFamilyOpenDlg.ShowDialog();
            //检查文件选择对话框是否已成功选定了对象
            if (result == DialogResult.OK)
            {
                pasteSubtreeFileNameTextBox.Text = importFamilyOpenDlg.FileName;
            }
            else
            {
                // On cancel the box is reset to the configured location rather than keeping what
                // the user had typed.
                pasteSubtreeFileNameTextBox.Text = Misc.GetLegitimatePathname(config.xmlFilePathname);
            }
            importFamilyOpenDlg.Dispose();
        }
        private void pasteSubtreeFileNameTextBox_MouseClick(object sender, MouseEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            // Selecting only when focused lets a click on an already focused box highlight the
            // whole path for replacement.
            if (textBox.Focused)
            {
                textBox.SelectAll();
            }
        }
        private void pasteSubtreeCancelBtn_Click(object sender, EventArgs e)
        {
            Button cancelBtn = (Button)sender;
            Control mainFrame = cancelBtn.Parent;
            // The button sits directly in the form's Controls, so its Parent is this dialog and
            // disposing it closes the dialog.
            mainFrame.Dispose();
        }
        private void pasteSubtreeOkBtn_Click(object sender, EventArgs e)
        {
            try
            {
                string inputFileName = pasteSubtreeFileNameTextBox.Text;
                // The helper's output is always followed by ".xml.gz", so the worker receives a
                // path ending in ".xml".
                inputFileName = Misc.RemoveAllPathnameExtensions(inputFileName);
                inputFileName += ".xml.gz";
                //检查名称是否包括xml
                if (!inputFileName.ToLower().Contains(".xml.gz"))
                {
                    throw new Exception("对不起，您指明的文件类型不正确。");
                }
                //检查输入的文件是否为空
                if (pasteSubtreeFileNameTextBox.Text.Trim() == string.Empty)
                {
                    throw new Exception("对不起，您尚未指明家谱拷贝数据的文件名。");
                }
                //剥去多余的后部。
                inputFileName = Misc.RemoveAllPathnameExtensions(inputFileName);
                inputFileName += ".xml.gz";
                // Drops the trailing ".gz", e.g. "D:\tree.xml.gz" becomes "D:\tree.xml", which is
                // the file the worker reads and later deletes.
                String outputfileName = inputFileName.Substring(0, inputFileName.Length - ".gz".Length);
                //Delete the old file if it exists.
                if (File.Exists(outputfileName))
                {
                    FileInfo file = new FileInfo(outputfileName);
                    file.Delete();
                }
                Encodings.CreateUnGzipFile(inputFileName);
                // Only the cancel button is re-enabled on completion, so OK stays disabled for the
                // rest of the dialog's life.
                pasteSubtreeOkBtn.Enabled = false;
                pasteSubtreeCancelBtn.Enabled = false;
                pasteSubtreeProgressBar.Value = 0;
                bkgWorker.DoWork += new DoWorkEventHandler(bkgWorker_DoWork);
                bkgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bkgWorker_RunWorkerCompleted);
                bkgWorker.ProgressChanged += new ProgressChangedEventHandler(bkgWorker_ProgressChanged);
                // The two strings are passed in this order as the second and third arguments of
                // ImportFromXml.
                object[] arg = { outputfileName, "" };
                bkgWorker.RunWorkerAsync(arg);
            }
            catch (Exception ex)
            {
                // A temporary TopMost owner keeps the message box above other windows.
                using (Form owner = new Form() { TopMost = true })
                    MessageBox.Show(owner, "对不起，您粘贴家谱拷贝数据的操作未能成功完成。\r\n\r\n(" + Strings.RemoveLinefeeds(ex.Message) + ")");
            }
            finally
            {
                // The bar stays empty until the worker reports progress, and after a failure.
                pasteSubtreeProgressBar.Value = 0;
            }
        }
        private void bkgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = sender as BackgroundWorker;
            object[] arg = (object[])e.Argument;
            WelnotecXml welnotecXml = new WelnotecXml();
            // The worker is passed in so the importer can report progress; if the import throws,
            // the deletion below is skipped and the exception arrives as e.Error.
            long[] instanceMember = welnotecXml.ImportFromXml(bw, (String)arg[0], (String)arg[1], familyId, memberId, memberLevel);
            e.Result = instanceMember;
            if (File.Exists((String)arg[0]))
            {
                FileInfo file = new FileInfo((String)arg[0]);
                file.Delete();
            }
        }
        private void bkgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On failure the progress bar is cleared and the cancel button is re-enabled so the
            // dialog can be closed.
            if (e.Error != null)
            {
                using (Form owner = new Form() { TopMost = true })
                    MessageBox.Show(owner, "对不起，您粘贴家谱拷贝数据的操作未能成功完成。\r\n\r\n(" + e.Error.Message + ")");
                pasteSubtreeProgressBar.Value = 0;
                pasteSubtreeCancelBtn.Enabled = true;
                return;
            }
            using (Form owner = new Form() { TopMost = true })
                MessageBox.Show(owner, "恭贺您！您粘贴家谱拷贝数据的操作已经成功完成。\r\n\r\n请注意查验并调整以下数据：\r\n\r\n1。粘贴成员下第一层子女的“与父母血缘关系”\r\n2。粘贴成员下第一层子女的“父亲”或“母亲”\r\n3。就“始祖”成员启用“以此为先祖基准”，以调整“世号”");
            pasteSubtreeProgressBar.Value = 100;
            pasteSubtreeCancelBtn.Text = "完毕";
            pasteSubtreeCancelBtn.Enabled = true;
            // The result is read only after the error check, because reading Result throws when
            // Error is set.
            long[] result = (long[])e.Result;
            if (result.Length > 0)
            {
                ValueUpdatedEventArgs eValue = new ValueUpdatedEventArgs("member", "paste", result);
                ValueUpdatedEvent(this, eValue);
            }
        }
        private void bkgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Each report adds 10 and the bar wraps back to 0 at 100, so it shows activity rather
            // than a real percentage.
            if (pasteSubtreeProgressBar.Value >= 100)
            {
                pasteSubtreeProgressBar.Value = 0;
            }
            else
            {
                pasteSubtreeProgressBar.Value += 10;
            }
        }
    }
}
