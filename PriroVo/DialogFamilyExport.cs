/*
 * Exports one family's data as a gzip-compressed XML backup chosen through this dialog. On load
 * the text box gets a default name; the browse button or direct typing can change it. OK checks
 * the name, disables both buttons and starts the background worker with the raw XML path and the
 * family id. The worker exports the XML, gzips it and removes the raw file, passing its result
 * back through the status field. Completion then shows the outcome on the UI thread, while each
 * progress report moves the bar one step.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using PriroVo.Utils;
using PriroVo.DbComm;

namespace PriroVo
{
    public partial class DialogFamilyExport : Form
    {
        private Settings config = new Settings();

        /// <summary>
        /// Set once by the constructor and handed to the worker inside the RunWorkerAsync argument.
        /// </summary>
        private long familyId;
        /// <summary>
        /// Written by DoWork on the worker thread and read by RunWorkerCompleted on the UI thread,
        /// which runs only after DoWork has returned.
        /// </summary>
        private bool status;

        public DialogFamilyExport(long fid)
        {
            familyId = fid;

            InitializeComponent();
        }

        private void FamilyExport_Load(object sender, EventArgs e)
        {
            // The application path and the configured name are joined as they stand, with no
            // separator inserted between them.
            exportFamilyFileNameTextBox.Text = Misc.GetAppPathname() + config.xmlFilePathname;
        }

        /// <summary>
        /// Reopens the file dialog until the user cancels or picks a usable name. Cancelling keeps
        /// the name that the text box already holds.
        /// </summary>
        private void exportFamilyFileNameBtn_Click(object sender, EventArgs e)
        {
            string newFilePathname = string.Empty;

            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "指明备份文件名";
            dlg.InitialDirectory = Misc.GetLegitimatePathname(config.xmlFilePathname);
            dlg.Filter = "(*.xml.gz)|*.xml.gz";

            while (true)
            {
                // Lets the user type a name for a file that does not exist yet, which a new backup
                // needs.
                dlg.CheckFileExists = false;

                DialogResult result = dlg.ShowDialog();

                if (result == DialogResult.OK)
                {
                    newFilePathname = dlg.FileName;
                }
                else
                {
                    // A cancelled chooser keeps the name already in the box.
                    newFilePathname = exportFamilyFileNameTextBox.Text;
                    break;
                }

                // An empty name or a folder shows a message and the loop reopens the chooser.
                if (newFilePathname.Trim() == string.Empty ||
                    (Directory.Exists(newFilePathname) && Misc.IsFolder(newFilePathname)))
                {
                    MessageBox.Show("对不起，您需要指明存储家谱备份数据的文件名。");
                }
                else
                {
                    // Whatever extension the user gave is normalized, so the text box always ends
                    // in .xml.gz.
                    newFilePathname = Misc.RemoveAllPathnameExtensions(newFilePathname);
                    newFilePathname += ".xml.gz";

                    // A Yes deletes the old backup at once, before any export runs; a No reopens
                    // the chooser to pick another name.
                    if (File.Exists(newFilePathname))
                    {
                        if (MessageBox.Show("您指明的文件" + newFilePathname + "已经存在，您打算删除它吗？",
                                            "文件名重复", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            FileInfo fi = new FileInfo(newFilePathname);
                            fi.Delete();
                        }
                        else
                        {
                            continue;
                        }
                    }

                    break;
                }
            }

            exportFamilyFileNameTextBox.Text = newFilePathname;
            dlg.Dispose();
        }

        /// <summary>
        /// The buttons sit directly on the form, so the parent disposed here is this dialog itself,
        /// which closes it.
        /// </summary>
        private void exportFamilyCancelBtn_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            Control control = btn.Parent;
            control.Dispose();
        }

        private void exportFamilyOkBtn_Click(object sender, EventArgs e)
        {
            try
            {
                string filePathname = string.Empty;
                // 检查文件和相关文件（xml，gz）是否重名
                filePathname = exportFamilyFileNameTextBox.Text;

                if (filePathname.Trim() == string.Empty)
                {
                    throw (new Exception("对不起，您尚未指明存储家谱备份数据的文件名。"));
                }

                if (Directory.Exists(filePathname) && Misc.IsFolder(filePathname))
                {
                    throw (new Exception("对不起，您指明的是文件夹，请指明一个文件名。"));
                }

                filePathname = Misc.RemoveAllPathnameExtensions(filePathname);

                // OK refuses a name whose .xml or .xml.gz file already exists, so replacing an old
                // backup is only possible through the chooser's delete prompt.
                if (File.Exists(filePathname + ".xml") || File.Exists(filePathname + ".xml.gz"))
                {
                    throw (new Exception("对不起，与" + filePathname + "相关文件已经存在。"));
                }

                filePathname = Misc.RemoveAllPathnameExtensions(filePathname);
                filePathname += ".xml.gz";

                // 覆盖先前已有文件
                string outputFilePathname = filePathname.Substring(0, filePathname.Length - ".gz".Length);

                if (File.Exists(outputFilePathname))
                {
                    FileInfo fi = new FileInfo(outputFilePathname);
                    fi.Delete();
                }

                // Completion re-enables only Cancel, so OK stays disabled and the dialog runs at
                // most one export.
                exportFamilyOkBtn.Enabled = false;
                exportFamilyCancelBtn.Enabled = false;

                exportFamilyProgressBar.Value = 0;

                //// start the background worker
                bkgWorker.DoWork += new DoWorkEventHandler(bkgWorker_DoWork);
                bkgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bkgWorker_RunWorkerCompleted);
                bkgWorker.ProgressChanged += new ProgressChangedEventHandler(bkgWorker_ProgressChanged);

                // DoWork unpacks this argument by casting it to the same Tuple<string, long> type.
                var parameters = Tuple.Create <string, long>(outputFilePathname, familyId);
                bkgWorker.RunWorkerAsync(parameters);
            }
            catch (Exception ex)
            {
                // A temporary topmost owner keeps the message box in front, and the using block
                // disposes it once the box closes.
                using (Form owner = new Form() { TopMost = true })
                    MessageBox.Show(owner, "对不起，您备份家谱的操作未能成功完成。\r\n\r\n(" + Strings.RemoveLinefeeds(ex.Message) + ")");
            }
            finally
            {
                // This runs right after RunWorkerAsync returns, not when the export ends. The
                // bar stays empty until the worker reports progress, and after a failure.
                this.exportFamilyProgressBar.Value = 0;
            }
        }

        private void exportFamilyFileNameTextBox_MouseClick(object sender, MouseEventArgs e)
        {
            TextBox tb = (TextBox)sender;

            // A click on the focused box selects the whole path, so typing replaces it.
            if (tb.Focused == true)
            {
                tb.SelectAll();
            }
        }

        /// <summary>
        /// Runs on the worker thread and touches no controls; ExportToXml gets the worker so it can
        /// report progress, and an exception thrown here reaches RunWorkerCompleted as e.Error.
        /// </summary>
        private void bkgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            // the argument of RunWorkerAsync: output file and family id.
            var parameters = e.Argument as Tuple<String, long>;

            WelnotecXml Welnotec = new WelnotecXml();

            status = Welnotec.ExportToXml(worker, parameters.Item1, parameters.Item2, 0);

            // Compression and removal of the raw XML happen only after a successful export.
            if (status == true)
            {
                Encodings.CreateGzipFile(parameters.Item1);

                var raw_file = parameters.Item1;
                if (File.Exists(raw_file))
                {
                    FileInfo fi = new FileInfo(raw_file);
                    fi.Delete();
                }
            }
        }

        private void bkgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // After an error or a false status, Cancel is re-enabled so the dialog can be closed,
            // while OK stays disabled.
            if (e.Error != null)
            {
                using (Form owner = new Form() { TopMost = true })
                    MessageBox.Show(owner, "对不起，您备份家谱的操作未能成功完成。\r\n\r\n(" + e.Error.Message + ")");

                this.exportFamilyProgressBar.Value = 0;
                exportFamilyCancelBtn.Enabled = true;
                return;
            }

            // A false status with no exception ends without a message from this handler.
            if (status == false)
            {
                this.exportFamilyProgressBar.Value = 0;
                exportFamilyCancelBtn.Enabled = true;
                return;
            }

            using (Form owner = new Form() { TopMost = true })
                MessageBox.Show(owner, "恭贺您！您备份家谱的操作已经成功完成。");

            this.exportFamilyProgressBar.Value = 100;
            exportFamilyCancelBtn.Text = "完毕";
            exportFamilyCancelBtn.Enabled = true;
        }

        /// <summary>
        /// The reported percentage is ignored: each report adds 10, and on reaching the default
        /// maximum of 100 the next report resets it, so the bar cycles 0, 10, … 100, 0.
        /// </summary>
        private void bkgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (this.exportFamilyProgressBar.Value >= 100)
            {
                this.exportFamilyProgressBar.Value = 0;
                return;
            }

            this.exportFamilyProgressBar.Value += 10;
        }
    }
}
