/*
 * Imports a family backup from a gzip-compressed XML file under a family name that must pass a
 * Chinese-text check. The OK handler validates the input, forces the name to end in .xml.gz,
 * clears any file at the decompressed path and decompresses the archive there. It then hands that
 * path and the family name to a background worker. The worker runs the import off the UI thread
 * and deletes the extracted XML afterwards. Progress reports step the bar, and on completion a
 * message is shown and, if the import returned any values, ValueUpdatedEvent carries them out.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using PriroVo.Utils;
using PriroVo.DbComm;

namespace PriroVo
{
    public partial class DialogFamilyImport : Form
    {
        /// <summary>
        /// Raised only after a successful import whose result array is non-empty, with the tags
        /// "family" and "import" and the returned long values.
        /// </summary>
        public event ValueUpdatedHandler ValueUpdatedEvent;

        private Settings config = new Settings();

        public DialogFamilyImport()
        {
            InitializeComponent();
        }

        private void FamilyImport_Load(object sender, EventArgs e)
        {
            // The box is prefilled by appending the configured backup path to the application
            // path; the user may overwrite it before pressing OK.
            importFamilyFileNameTextBox.Text = Misc.GetAppPathname() + config.xmlFilePathname;
        }

        private void importFamilyFileNameBtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog mc = new OpenFileDialog();
            mc.InitialDirectory = Misc.GetLegitimatePathname(config.xmlFilePathname);
            // Only .xml.gz archives are listed, matching the extension the OK handler puts on the
            // name.
            mc.Filter = "(*.xml.gz)|*.xml.gz";

            DialogResult result = mc.ShowDialog();
            if (result == DialogResult.OK)
            {
                importFamilyFileNameTextBox.Text = mc.FileName;
            }
            else
            {
                // On cancel the box is reset from the configured path, so anything typed earlier
                // is lost.
                importFamilyFileNameTextBox.Text = Misc.GetLegitimatePathname(config.xmlFilePathname);
            }
            mc.Dispose();
        }

        private void importFamilyFileNameTextBox_MouseClick(object sender, MouseEventArgs e)
        {
            TextBox box = (TextBox)sender;
            // Selecting all only when focused lets the next typing or paste replace the whole
            // path.
            if (box.Focused == true)
            {
                box.SelectAll();
            }
        }

        private void importFamilyCancelBtn_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            Control ctrl = btn.Parent;
            // The parent is this form, so disposing it closes the dialog.
            ctrl.Dispose();
        }

        private void importFamilyOkBtn_Click(object sender, EventArgs e)
        {
            try
            {
                string filename = importFamilyFileNameTextBox.Text;
                // Each check throws, and the catch turns its message into a dialog, so nothing
                // below runs on bad input.
                if (filename.Trim() == string.Empty)
                {
                    throw new Exception("对不起，您尚未指明家谱备份数据的文件名。");
                }
                if (Directory.Exists(filename) && Misc.IsFolder(filename) == true)
                {
                    throw new Exception("对不起，您指明的是文件夹，请指明一个文件名。");
                }

                if ((this.importFamilyFamilyNameTextBox.Text.Length == 0) ||
                    (Strings.IsChineseByRegex(this.importFamilyFamilyNameTextBox.Text) == false))
                {
                    throw new Exception("对不起，您应该输入一个由中文字组成的家谱名。");
                }
                string familyName = this.importFamilyFamilyNameTextBox.Text;

                // After this step the name handed to the decompressor always ends in .xml.gz,
                // whatever extension was typed.
                filename = Misc.RemoveAllPathnameExtensions(filename);
                filename += ".xml.gz";

                // Dropping .gz gives the decompressed XML path, e.g. tree.xml.gz becomes tree.xml;
                // the worker imports that file and then deletes it.
                string extracted = filename.Substring(0, filename.Length - ".gz".Length);

                if (File.Exists(extracted) == true)
                {
                    FileInfo fi = new FileInfo(extracted);
                    fi.Delete();
                }
                Encodings.CreateUnGzipFile(filename);

                // Only the cancel button is re-enabled on completion, so OK stays disabled and
                // another import needs the dialog reopened.
                this.importFamilyOkBtn.Enabled = false;
                this.importFamilyCancelBtn.Enabled = false;
                this.importFamilyProgressBar.Value = 0;

                bkgWorker.DoWork += new DoWorkEventHandler(bkgWorker_DoWork);
                bkgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bkgWorker_RunWorkerCompleted);
                bkgWorker.ProgressChanged += new ProgressChangedEventHandler(bkgWorker_ProgressChanged);
                // Path and family name travel as an object array and are unpacked by position in
                // bkgWorker_DoWork.
                object[] args = { extracted, familyName };
                bkgWorker.RunWorkerAsync(args);
            }
            catch (Exception exc)
            {
                // A temporary topmost form owns the message box so it shows above other windows,
                // and it is disposed right after.
                using (Form owner = new Form() { TopMost = true })
                    MessageBox.Show(owner, "对不起，您导入家谱的操作未能成功完成。\r\n\r\n(" +
                    Strings.RemoveLinefeeds(exc.Message) + ")");
            }
            finally
            {
                // This also runs as soon as RunWorkerAsync returns, so the bar stays empty until
                // the worker reports progress, and after a failure.
                this.importFamilyProgressBar.Value = 0;
            }
        }

        private void bkgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            object[] args = (object[])e.Argument;
            WelnotecXml xml = new WelnotecXml();

            // The long[] returned here becomes e.Result, which the completion handler reads.
            long[] result = xml.ImportFromXml(worker, (string)args[0], (string)args[1], 0L, 0L, 0);
            e.Result = result;

            // If ImportFromXml throws, this deletion is skipped, the extracted file stays, and the
            // exception reaches the completion handler as e.Error.
            if (File.Exists((string)args[0]) == true)
            {
                FileInfo fi = new FileInfo((string)args[0]);
                fi.Delete();
            }
        }

        private void bkgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On failure the cancel button is re-enabled so the dialog can still be closed.
            if (e.Error != null)
            {
                using (Form owner = new Form() { TopMost = true })
                    MessageBox.Show(owner, "对不起，您导入家谱的操作未能成功完成。\r\n\r\n(" +
                    e.Error.Message + ")");

                this.importFamilyProgressBar.Value = 0;
                this.importFamilyCancelBtn.Enabled = true;
                return;
            }

            using (Form owner = new Form() { TopMost = true })
                MessageBox.Show(owner, "恭贺您！您导入家谱的操作已经成功完成。");

            this.importFamilyProgressBar.Value = 100;
            this.importFamilyCancelBtn.Text = "完毕";
            this.importFamilyCancelBtn.Enabled = true;

            // e.Result is read only on the success path, since BackgroundWorker throws on reading
            // Result when Error is set.
            long[] result = (long[])e.Result;
            if (result.Length > 0)
            {
                ValueUpdatedEventArgs re = new ValueUpdatedEventArgs("family", "import", result);
                ValueUpdatedEvent(this, re);
            }
        }

        private void bkgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Each report adds 10 whatever e.ProgressPercentage says, and the bar wraps to 0 after
            // reaching 100: 0, 10, ..., 100, 0, 10.
            if (this.importFamilyProgressBar.Value >= 100)
            {
                this.importFamilyProgressBar.Value = 0;
            }
            else
            {
                this.importFamilyProgressBar.Value += 10;
            }
        }
    }
}
