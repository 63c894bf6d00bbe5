/*
 * Lets the user pick a target file, then exports a family subtree to XML on a background worker
 * and compresses it. The subtree is given by the family and member ids passed to the constructor.
 * The text box starts with the configured path under the application folder, and both the browse
 * button and the OK handler turn the name into a "*.xml.gz" form. The OK handler hands the
 * uncompressed XML name and both ids to the worker, which writes the file and sets the shared
 * status flag. The completion handler reads that flag to decide whether to report success.
 */
using PriroVo.DbComm;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using PriroVo.Utils;

namespace PriroVo {
  public class DialogSubtreeCopy : Form {
    /// <summary>
    /// Supplies the default export path shown when the dialog loads.
    /// </summary>
    Settings config = new Settings();
    long familyId;
    long memberId;
    /// <summary>
    /// Export result, written on the worker thread and read by the completion handler, which runs
    /// only after the worker finishes.
    /// </summary>
    bool status;

    private IContainer components;
    private BackgroundWorker bkgWorker;
    private ProgressBar copySubtreeProgressBar;
    private Label copySubtreeFileNameLabel;
    private Button copySubtreeCancelBtn;
    private Button copySubtreeOkBtn;
    private TextBox copySubtreeFileNameTextBox;
    private Button copySubtreeFileNameBtn;
    private Label importFamilyGeneralInfo;

    public DialogSubtreeCopy(long fid, long mid) {
      familyId = fid;
      memberId = mid;

      InitializeComponent();
    }

    private void DialogSubtreeCopy_Load(object sender, EventArgs e) {
      // Combines the application folder with the configured relative path; the user can replace it
      // by typing or browsing.
      copySubtreeFileNameTextBox.Text = Misc.GetAppPathname() + config.xmlFilePathname;
    }

    private void copySubtreeFileNameBtn_Click(object sender, EventArgs e) {
      string filename = string.Empty;

      OpenFileDialog dialog = new OpenFileDialog() {
        Title = "指明拷贝文件名",
        InitialDirectory = Misc.GetLegitimatePathname(config.xmlFilePathname),
        Filter = "(*.xml.gz)|*.xml.gz",
      };

      // Repeats until the user cancels, which keeps the name already in the box, or gives a
      // non-folder name that does not exist or whose existing file the user agreed to delete.
      while (true) {
        // Allows a name that does not exist yet to be typed, since the export creates the file.
        dialog.CheckFileExists = false;    // Don't check file existence at now
        DialogResult result = dialog.ShowDialog();
        if (result == DialogResult.OK) {
          filename = dialog.FileName;
        }
        else {
          // Cancelling keeps whatever is already in the text box and leaves the loop.
          filename = copySubtreeFileNameTextBox.Text;
          break;
        }

        // Empty or whitespace names and folder names are rejected, and the dialog is shown again.
        if ((filename.Trim() == string.Empty) || (System.IO.Directory.Exists(filename) && Misc.IsFolder(filename))) {
          MessageBox.Show("对不起，您需要指明一个用于存储家谱拷贝数据的文件名。");
          continue;
        }

        // Check to see if the file exists...
        filename = Misc.RemoveAllPathnameExtensions(filename);
        // Every accepted name ends in ".xml.gz", whatever extension the user typed.
        filename += ".xml.gz";
        if (System.IO.File.Exists(filename)) {
          if (MessageBox.Show("您指明的文件" + filename + "已经存在，您打算删除它吗？", "文件名重复", MessageBoxButtons.YesNo) == DialogResult.Yes) {
            System.IO.FileInfo info = new System.IO.FileInfo(filename);
            // The existing file is deleted at once, before any export is started.
            info.Delete();
          }
          else {
            continue;
          }
        }

        // Otherwise, break...
        break;
      }

      // Store the results...
      copySubtreeFileNameTextBox.Text = filename;
      // Reached only through a break, so the dialog is disposed once, after the loop.
      dialog.Dispose();
    }

    private void copySubtreeCancelBtn_Click(object sender, EventArgs e) {
      Button btn = (Button)sender;
      Control parentWindow = btn.Parent; 
      // Disposing the parent closes the dialog; this relies on the button sitting directly on the
      // form.
      parentWindow.Dispose();
    }

    private void copySubtreeOkBtn_Click(object sender, EventArgs e) {
      try {
        string filename = string.Empty;

        // Check the input data...
        filename = copySubtreeFileNameTextBox.Text;
        // Input problems are thrown so that the catch below shows them all in one message box.
        if (filename.Trim() == string.Empty) {
          throw new Exception("对不起，您尚未指明存储家谱拷贝数据的文件名。");
        }
        if (System.IO.Directory.Exists(filename) && Misc.IsFolder(filename)) {
          throw new Exception("对不起，您指明的是文件夹，请指明一个家谱拷贝数据的文件名。");
        }

        // Check to see if the file (or its associated XML file) exists...
        filename = Misc.RemoveAllPathnameExtensions(filename);
        // Refuses to overwrite: if either the plain or the compressed file already exists, the
        // copy stops. The browse loop, by contrast, offers to delete the file.
        if (System.IO.File.Exists(filename + ".xml") || System.IO.File.Exists(filename + ".xml.gz")) {
          throw new Exception("对不起，与" + filename + "相关文件已经存在。");
        }

        // Really, keep the new *.xml.gz file name...
        filename = Misc.RemoveAllPathnameExtensions(filename);
        filename += ".xml.gz";   

        // If the XML file (not the one that has "*.xml.gz" extension) exists, remove it...
        string xmlFilename = filename.Substring(0, filename.Length - ".gz".Length);
        if (System.IO.File.Exists(xmlFilename)) {
          System.IO.FileInfo info = new System.IO.FileInfo(xmlFilename);
          info.Delete();
        }

        // Start to copy...
        copySubtreeOkBtn.Enabled = false;
        copySubtreeCancelBtn.Enabled = false;
        copySubtreeProgressBar.Value = 0;

        bkgWorker.DoWork += new DoWorkEventHandler(bkgWorker_DoWork);
        bkgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bkgWorker_RunWorkerCompleted);
        bkgWorker.ProgressChanged += new ProgressChangedEventHandler(bkgWorker_ProgressChanged);

        // The worker receives the XML name, not the ".xml.gz" name, plus the family and member
        // ids.
        Tuple<string, long, long> arguments = Tuple.Create<string, long, long>(xmlFilename, familyId, memberId);
        bkgWorker.RunWorkerAsync(arguments);
      }
      catch (Exception ex) {
        // A temporary topmost owner keeps the message box above other windows and is disposed
        // right after it closes.
        using (Form owner = new Form() { TopMost = true })
          MessageBox.Show(owner, "对不起，您拷贝家谱数据的操作未能成功完成。\r\n\r\n(" + Strings.RemoveLinefeeds(ex.Message) + ")");
      }
      finally {
        // This also runs right after the worker starts, so the bar stays empty until the worker
        // reports progress, and after a failure.
        copySubtreeProgressBar.Value = 0;
      }
    }

    private void copySubtreeFileNameTextBox_MouseClick(object sender, MouseEventArgs e) {
      TextBox textBox = (TextBox)sender;

      if (textBox.Focused) {
        // Selecting all on click lets a new path replace the old one by typing.
        textBox.SelectAll();
      }
    }

    private void bkgWorker_DoWork(object sender, DoWorkEventArgs e) {
      BackgroundWorker worker = sender as BackgroundWorker;
      Tuple<string, long, long> arguments = e.Argument as Tuple<string, long, long>;

      WelnotecXml x2g = new WelnotecXml();
      // Progress events can only come from the export, since it is the code given the worker.
      status = x2g.ExportToXml(worker, arguments.Item1, arguments.Item2, arguments.Item3);
      if (status) {
        // Only a successful export is compressed; the plain XML is then deleted.
        Encodings.CreateGzipFile(arguments.Item1);
        if (System.IO.File.Exists(arguments.Item1)) {
          System.IO.FileInfo info = new System.IO.FileInfo(arguments.Item1);
          info.Delete();
        }
      }
    }

    private void bkgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
      // An exception thrown in DoWork arrives here as e.Error. The bar resets and only Cancel is
      // re-enabled, so retrying means closing and reopening the dialog.
      if (e.Error != null) {
        using (Form owner = new Form() { TopMost = true })
          MessageBox.Show(owner, "对不起，您拷贝家谱数据的操作未能成功完成。\r\n\r\n(" + e.Error.Message + ")");

        copySubtreeProgressBar.Value = 0;
        copySubtreeCancelBtn.Enabled = true;
      }
      else {
        // A false export result resets the bar silently, with no message.
        if (status == false) {
          copySubtreeProgressBar.Value = 0;
          copySubtreeCancelBtn.Enabled = true;
        }
        else {
          using (Form owner = new Form() { TopMost = true })
            MessageBox.Show(owner, "恭贺您！您拷贝家谱数据的操作已经成功完成。");

          // On success the bar is filled and the Cancel button is relabelled, so it serves as the
          // close button.
          copySubtreeProgressBar.Value = 100;
          copySubtreeCancelBtn.Text = "完毕";
          copySubtreeCancelBtn.Enabled = true;
        }
      }
    }

    private void bkgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e) {
      // Ignores the reported percentage and steps by 10, wrapping around. After ten reports the
      // bar reaches 100, and the eleventh sets it back to 0.
      if (copySubtreeProgressBar.Value >= 100) {
        copySubtreeProgressBar.Value = 0;
      }
      else {
        copySubtreeProgressBar.Value += 10;   // Simulate a progress process...
      }
    }

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(DialogSubtreeCopy));
      bkgWorker = new BackgroundWorker();
      copySubtreeProgressBar = new ProgressBar();
      copySubtreeFileNameLabel = new Label();
      copySubtreeCancelBtn = new Button();
      copySubtreeOkBtn = new Button();
      copySubtreeFileNameTextBox = new TextBox();
      copySubtreeFileNameBtn = new Button();
      importFamilyGeneralInfo = new Label();
      this.SuspendLayout();
      //
      // bkgWorker
      //
      bkgWorker.WorkerReportsProgress = true;
      //
      // copySubtreeProgressBar
      //
      copySubtreeProgressBar.Location = new Point(49, 89);
      copySubtreeProgressBar.Name = "copySubtreeProgressBar";
      copySubtreeProgressBar.Size = new Size(425, 10);
      copySubtreeProgressBar.TabIndex = 5;
      //
      // copySubtreeFileNameLabel
      //
      copySubtreeFileNameLabel.AutoSize = true;
      copySubtreeFileNameLabel.Location = new Point(43, 55);
      copySubtreeFileNameLabel.Name = "copySubtreeFileNameLabel";
      copySubtreeFileNameLabel.Size = new Size(53, 12);
      copySubtreeFileNameLabel.TabIndex = 0;
      copySubtreeFileNameLabel.Text = "文件名称";
      //
      // copySubtreeCancelBtn
      //
      copySubtreeCancelBtn.Location = new Point(301, 120);
      copySubtreeCancelBtn.Name = "copySubtreeCancelBtn";
      copySubtreeCancelBtn.Size = new Size(75, 23);
      copySubtreeCancelBtn.TabIndex = 4;
      copySubtreeCancelBtn.Text = "取消";
      copySubtreeCancelBtn.UseVisualStyleBackColor = true;
      copySubtreeCancelBtn.Click += new EventHandler(copySubtreeCancelBtn_Click);
      //
      // copySubtreeOkBtn
      //
      copySubtreeOkBtn.Location = new Point(146, 120);
      copySubtreeOkBtn.Name = "copySubtreeOkBtn";
      copySubtreeOkBtn.Size = new Size(75, 23);
      copySubtreeOkBtn.TabIndex = 3;
      copySubtreeOkBtn.Text = "确认";
      copySubtreeOkBtn.UseVisualStyleBackColor = true;
      copySubtreeOkBtn.Click += new EventHandler(copySubtreeOkBtn_Click);
      //
      // copySubtreeFileNameTextBox
      //
      copySubtreeFileNameTextBox.AllowDrop = true;
      copySubtreeFileNameTextBox.Location = new Point(101, 50);
      copySubtreeFileNameTextBox.Name = "copySubtreeFileNameTextBox";
      copySubtreeFileNameTextBox.Size = new Size(293, 21);
      copySubtreeFileNameTextBox.TabIndex = 1;
      copySubtreeFileNameTextBox.MouseClick += new MouseEventHandler(copySubtreeFileNameTextBox_MouseClick);
      //
      // copySubtreeFileNameBtn
      //
      copySubtreeFileNameBtn.Location = new Point(399, 50);
      copySubtreeFileNameBtn.Name = "copySubtreeFileNameBtn";
      copySubtreeFileNameBtn.Size = new Size(75, 23);
      copySubtreeFileNameBtn.TabIndex = 2;
      copySubtreeFileNameBtn.Text = "打开...";
      copySubtreeFileNameBtn.UseVisualStyleBackColor = true;
      copySubtreeFileNameBtn.Click += new EventHandler(copySubtreeFileNameBtn_Click);
      //
      // importFamilyGeneralInfo
      //
      importFamilyGeneralInfo.AutoSize = true;
      importFamilyGeneralInfo.Location = new Point(158, 19);
      importFamilyGeneralInfo.Name = "importFamilyGeneralInfo";
      importFamilyGeneralInfo.Size = new Size(209, 12);
      importFamilyGeneralInfo.TabIndex = 6;
      importFamilyGeneralInfo.Text = "请给出世图拷贝文件路径和名称";
      //
      // DialogSubtreeCopy
      //
      this.AutoScaleDimensions = new SizeF(6F, 12F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(517, 170);
      this.Controls.Add(importFamilyGeneralInfo);
      this.Controls.Add(copySubtreeProgressBar);
      this.Controls.Add(copySubtreeFileNameLabel);
      this.Controls.Add(copySubtreeCancelBtn);
      this.Controls.Add(copySubtreeOkBtn);
      this.Controls.Add(copySubtreeFileNameTextBox);
      this.Controls.Add(copySubtreeFileNameBtn);
      this.Icon = (Icon)resources.GetObject("$this.Icon");
      this.Name = "DialogSubtreeCopy";
      this.Text = "拷贝世图";
      this.Load += new EventHandler(DialogSubtreeCopy_Load);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
