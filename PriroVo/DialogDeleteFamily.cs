/*
 * Shows a small progress dialog that deletes one family's data on a background worker as soon as
 * the dialog loads. The constructor stores the family id. The Load handler wires the worker's
 * handlers and starts it with that id. DoWork passes the worker to the delete call so that its
 * progress reports move the bar. When the worker finishes, the completion handler shows the
 * outcome and enables the close button. If the delete returned a positive status, it also raises
 * ValueUpdatedEvent with the family id.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;
using System.Data.SQLite;

using PriroVo.Utils;
using PriroVo.DbComm;

namespace PriroVo
{
 	public class DialogDeleteFamily : System.Windows.Forms.Form
 	{
		private System.ComponentModel.IContainer components = null;
		private System.ComponentModel.BackgroundWorker bkgWorker;
		private System.Windows.Forms.ProgressBar deleteFamilyProgressBar;
		private System.Windows.Forms.Label deleteFamilyLabel;
		private System.Windows.Forms.Button deleteFamilyCloseBtn;

		/// <summary>
		/// Raised once per successful delete with category "family", action "delete" and the
		/// deleted id; the public event only forwards subscriptions to this field.
		/// </summary>
		private event ValueUpdatedHandler valueUpdated_Event;
		public event ValueUpdatedHandler ValueUpdatedEvent
		{
			add  {valueUpdated_Event += value; }
			remove { valueUpdated_Event -= value; }
		}

		private long familyId;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		///  设计器支持所需的方法 - 不要使用代码编辑器修改
		///  此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogDeleteFamily));
			this.bkgWorker = new System.ComponentModel.BackgroundWorker();
			this.deleteFamilyProgressBar = new System.Windows.Forms.ProgressBar();
			this.deleteFamilyLabel = new System.Windows.Forms.Label();
			this.deleteFamilyCloseBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// bkgWorker
			// 
			this.bkgWorker.WorkerReportsProgress = true;
			// 
			// deleteFamilyProgressBar
			// 
			this.deleteFamilyProgressBar.Location = new System.Drawing.Point(49, 44);
			this.deleteFamilyProgressBar.Name = "deleteFamilyProgressBar";
			this.deleteFamilyProgressBar.Size = new System.Drawing.Size(425, 10);
			this.deleteFamilyProgressBar.TabIndex = 1;
			// 
			// deleteFamilyLabel
			// 
			this.deleteFamilyLabel.AutoSize = true;
			this.deleteFamilyLabel.Location = new System.Drawing.Point(214, 21);
			this.deleteFamilyLabel.Name = "deleteFamilyLabel";
			this.deleteFamilyLabel.Size = new System.Drawing.Size(95, 12);
			this.deleteFamilyLabel.TabIndex = 0;
			this.deleteFamilyLabel.Text = "家谱被删除中...";
			// 
			// deleteFamilyCloseBtn
			// 
			this.deleteFamilyCloseBtn.Location = new System.Drawing.Point(222, 66);
			this.deleteFamilyCloseBtn.Name = "deleteFamilyCloseBtn";
			this.deleteFamilyCloseBtn.Size = new System.Drawing.Size(75, 23);
			this.deleteFamilyCloseBtn.TabIndex = 2;
			this.deleteFamilyCloseBtn.Text = "关闭";
			this.deleteFamilyCloseBtn.UseVisualStyleBackColor = true;
			this.deleteFamilyCloseBtn.Click += new System.EventHandler(this.deleteFamilyCloseBtn_Click);
			// 
			// DialogDeleteFamily
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(517, 101);
			this.Controls.Add(this.deleteFamilyCloseBtn);
			this.Controls.Add(this.deleteFamilyProgressBar);
			this.Controls.Add(this.deleteFamilyLabel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "DialogDeleteFamily";
			this.Text = "删除家谱数据";
			this.Load += new System.EventHandler(this.FamilyDelete_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		public DialogDeleteFamily(long fid)
		{
			this.familyId = fid;
			InitializeComponent();
		}

		private void FamilyDelete_Load(System.Object sender, System.EventArgs e)
		{
			Settings config = new Settings();
			try  
			{
				this.deleteFamilyProgressBar.Value = 0;
				this.deleteFamilyCloseBtn.Enabled = false;

				this.bkgWorker.WorkerSupportsCancellation = true;
				// The handlers are attached at load rather than in InitializeComponent, and the
				// close button stays disabled until the completion handler enables it.
				this.bkgWorker.DoWork += bkgWorker_DoWork;;
				this.bkgWorker.RunWorkerCompleted += bkgWorker_RunWorkerCompleted;;
				this.bkgWorker.ProgressChanged += bkgWorker_ProgressChanged;;
			
				this.bkgWorker.RunWorkerAsync(this.familyId);
			} 
			catch(Exception ex)
			{
				using (Form owner = new Form() { TopMost = true })
					MessageBox.Show(owner,
						"对不起，您删除家谱的操作未能成功完成。"
							+ Environment.NewLine + Environment.NewLine 
							+ "(" + Strings.RemoveLinefeeds(ex.Message) + ")"  
					);
			}
			finally
			{
				// The bar stays empty until the worker reports progress, and after a failure.
				this.deleteFamilyProgressBar.Value = 0;
			}
		}

		private void deleteFamilyCloseBtn_Click(object sender, System.EventArgs e)
		{
			Button btn = (Button) sender;
			// The button sits directly on the dialog, so its parent is this form, and disposing
			// that form closes the dialog.
			Form parentForm = (Form) btn.Parent;
			parentForm.Dispose();
		}

		private void bkgWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker bw = sender as BackgroundWorker;
			long fid = (long) e.Argument;
	
			WelnotecFamilies yf = new WelnotecFamilies();
			int status = yf.DeleteFamily(bw, fid);

			// The failure value is 0L rather than 0 because the completion handler unboxes
			// e.Result as a long, and a boxed int would not unbox to it; a result of 0 means no
			// event is raised.
			if(status > 0) 
				e.Result =  fid;
			else
				e.Result = 0L;
		}

		private void bkgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				using (Form owner = new Form() { TopMost = true })
					MessageBox.Show(owner,
						"对不起，您删除家谱的操作未能成功完成。" 
							+ Environment.NewLine + Environment.NewLine 
							+ "(" + e.Error.Message + ")"
					);
				this.deleteFamilyCloseBtn.Enabled = true;
				return;
			}
			else
			{
				using (Form owner = new Form() { TopMost = true })
					MessageBox.Show(owner,
						"恭贺您！您删除家谱的操作已经成功完成。"
					);
		
				BackgroundWorker bw = sender as BackgroundWorker;

				this.deleteFamilyProgressBar.Value = 100;
				this.deleteFamilyCloseBtn.Text = "完毕";
				this.deleteFamilyCloseBtn.Enabled = true;
				
				bw.CancelAsync();

				if((long) e.Result != 0)
				{
					long[] value = new long[] { (long) e.Result };
					ValueUpdatedEventArgs ev =  new ValueUpdatedEventArgs("family", "delete", value);
					valueUpdated_Event(sender, ev);
				}
			}
		}

		private void bkgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// The reported percentage is ignored: each report adds 10, so ten reports fill the bar
			// and the eleventh wraps it back to 0, which keeps the value inside the bar's 0 to 100
			// range.
			if(this.deleteFamilyProgressBar.Value >= 100)
				this.deleteFamilyProgressBar.Value = 0;
			else
				this.deleteFamilyProgressBar.Value = this.deleteFamilyProgressBar.Value + 10;
		}
	}
}
