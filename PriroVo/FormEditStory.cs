/*
 * Provides one dialog for adding, editing or only viewing a member's story, chosen by the opcode
 * given to the constructor. On load, edit and detail fill the time, content and calendar fields
 * from the stored story row, while add starts with empty fields and the first calendar entry. The
 * OK button's checks run both when the mouse enters the button and when it is clicked. A click
 * saves only if every check passes: it builds a column-to-value dictionary and creates or updates
 * the story through the member-stories store. On success it raises ValueUpdatedEvent with the
 * member id, then closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;

using System.Windows.Forms;
using System.Data.SQLite;

using PriroVo.Utils;
using PriroVo.DbComm;

namespace PriroVo
{
	public class FormEditStory : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label editStoryTimeLabel;
		private System.Windows.Forms.Label editStoryTimeLabelEx;
		private System.Windows.Forms.TextBox editStoryIntroTextBox;
		private System.Windows.Forms.ComboBox editStoryTimeCalendarCombo;
		private System.Windows.Forms.TextBox editStoryTimeTextBox;
		private System.Windows.Forms.Label editStoryIntroLabel;
		private System.Windows.Forms.Label editStoryIntroLabelEx;
		private System.Windows.Forms.Button editStoryCancelBtn;
		private System.Windows.Forms.Button editStoryOkBtn;
		private Settings config = new Settings();
		// Set by the checks of the OK button: true when every field passed them.
		private bool fieldsValid;
		/// <summary>
		/// The one store used to read the story on load, get the next editing order, and create or
		/// update the story.
		/// </summary>
		private WelnotecMemberStories yms = new WelnotecMemberStories();

		//
		//  Event handling declaration.
		//
		private event ValueUpdatedHandler valueUpdated_Event;
		public event ValueUpdatedHandler ValueUpdatedEvent
		{
			add {valueUpdated_Event += value;}
			remove {valueUpdated_Event -= value;}
			}
	
		private string opCode;
		private long memberId;
		private long storyId;
		/// <summary>
		/// sid is needed only by edit and detail, which load and update by it; add leaves it at 0
		/// and links the new story through mid instead.
		/// </summary>
		public FormEditStory(string opcode, long mid, long sid = 0)
		{
			this.opCode = opcode;
			this.memberId = mid;
			this.storyId = sid;

			InitializeComponent();

			// This runs after InitializeComponent, which attaches the MouseEnter handler, so the
			// removal finds it and hovering in detail mode runs no checks.
			if(opcode.Contains("detail"))
			{
				this.editStoryOkBtn.Enabled = false;
				this.editStoryOkBtn.MouseEnter -= editStoryOkBtn_MouseEnter;
			}
		}
		private void EditStory_Load(System.Object sender, System.EventArgs e)
		{
			if(this.opCode == "edit" || this.opCode == "detail") 
			{	
				DataTable dt = new DataTable();
				dt = this.yms.GetStoryForEditing(this.storyId);
				// Only the first row is read, so the id must match a stored story; an empty table
				// throws here.
				DataRow dr = dt.Rows[0];

				this.editStoryTimeTextBox.Text = dr["story_time"].ToString();
		        this.editStoryIntroTextBox.Text = Strings.MakeStringForTextBox(dr["story_content"].ToString());

				ComboItem[] strings = PriroVoUtils.makeComboItems(WelnotecConsts.CalendarTypes, null, null);
				PriroVoUtils.placeComboBox(this.editStoryTimeCalendarCombo, strings);
				// The stored calendar value is parsed as a number and mapped back to its position
				// in the list, so the combo shows the item whose id was saved.
				this.editStoryTimeCalendarCombo.SelectedIndex = PriroVoUtils.getComboBoxIndex(this.editStoryTimeCalendarCombo, Int64.Parse(dr["story_calendar"].ToString()));
			}
			else if (this.opCode == "add") 
			{
				this.editStoryTimeTextBox.Text = String.Empty;
				this.editStoryIntroTextBox.Text = String.Empty;

				ComboItem[] strings = PriroVoUtils.makeComboItems(WelnotecConsts.CalendarTypes, null, null);
				PriroVoUtils.placeComboBox(this.editStoryTimeCalendarCombo, strings);
				this.editStoryTimeCalendarCombo.SelectedIndex = 0;
			}
		}
		private void editStoryIntroTextBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			TextBox tb = sender as TextBox;
			// Text.Length counts UTF-16 characters, the same measure the OK checks compare against
			// the configured limit.
			this.editStoryIntroLabelEx.Text = "字数=" + tb.Text.Length;		
		}
		private void editStoryIntroTextBox_MouseLeave(object sender, System.EventArgs e)
		{
			TextBox tb = sender as TextBox;
			int len = tb.Text.Length;

			int sl =  config.memberStoryAllowedStringLength;
		}
		private void editStoryTimeTextBox_MouseLeave(object sender, System.EventArgs e)
		{
			TextBox tb = sender as TextBox;
			if (tb.Text.Trim() == String.Empty) 
				return;

			if (!Strings.IsValidTimestamp(tb.Text))
			{
				int lc =  this.editStoryTimeCalendarCombo.SelectedIndex;
			}
		}
		private void banCombo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) 
		{
			// Keys below 0x20, such as backspace, tab and enter, pass through, and the list-only
			// combo keeps its item. Every printable key is swallowed, so a calendar can only be
			// picked, not typed.
			if (e.KeyChar < 0x20) 
				return;
			else 
				e.Handled = true;
		}

		#region 
		//
		//  mouse action.
		//
		private void editStoryOkBtn_MouseEnter(object sender, System.EventArgs e)
		{
			// The checks run in order, here and again on Click, and only the first failing one
			// shows a message.
			this.fieldsValid = false;
			if (this.editStoryTimeTextBox.Text.Trim() == String.Empty) 
			{  
				MessageBox.Show("对不起，您需要输入事记的时间。");
				this.editStoryTimeTextBox.Focus();
			}

			else if (!Strings.IsValidTimestamp(this.editStoryTimeTextBox.Text) && this.editStoryTimeCalendarCombo.SelectedIndex == 0)  
			{   
				// The timestamp format is enforced only when the first calendar entry is chosen;
				// with any other calendar, any non-empty time text passes.
				MessageBox.Show("对不起，您输入事记的公历时间格式不正确。");
				this.editStoryTimeTextBox.Focus();
			}

			else if(this.editStoryIntroTextBox.Text.Length > this.config.memberStoryAllowedStringLength)
			{
				MessageBox.Show("对不起，您输入的事记内容应该不超过" + this.config.memberStoryAllowedStringLength + "字。");
				// The count label is refreshed here as well because otherwise it changes only on
				// key-up, so loaded or dropped-in text can leave it stale.
				this.editStoryIntroLabelEx.Text = "字数=" + this.editStoryIntroTextBox.Text.Length;
				this.editStoryIntroTextBox.Focus();
			}

			else
			{
				this.fieldsValid = true;
			}

			//--  clear not allowed.
			this.editStoryIntroTextBox.Text = Strings.RemoveInvalidStrings(this.editStoryIntroTextBox.Text);
		}

		//
		//  Event code: Close this dialog.
		//
		private void editStoryCancelBtn_Click(object sender, System.EventArgs e)
		{
			// When called from the OK handler, sender is the OK button, which has the same parent
			// form, so both paths close this dialog.
			Button btn = (Button) sender;
			Control parent = btn.Parent;
			((Form)parent).Close();
		}
		//
		//  Event code: OK to modify my/this member value.
		//
		private void editStoryOkBtn_Click(object sender, System.EventArgs e)
		{
			// A click by keyboard, or after a warning, saves nothing while a field fails.
			this.editStoryOkBtn_MouseEnter(sender, e);
			if (!this.fieldsValid)
			{
				return;
			}

			// Keys are story columns; the four set next are written for both add and edit, and
			// admin_edit_time is stamped on every save.
			Dictionary<string, object> update = new Dictionary<string, object>();
			// The cast needs a selected ComboItem, which the list-only combo always holds.
			update["story_calendar"] = ((ComboItem) this.editStoryTimeCalendarCombo.SelectedItem).Id; 
			update["story_time"] = this.editStoryTimeTextBox.Text.Trim(); 
			update["story_content"] = Strings.MakeStringDatabaseStorable(this.editStoryIntroTextBox.Text);

			update["admin_edit_time"] = Timestamp.GetStandardLocalTimestamp();

			if(this.opCode == "add") 
			{
				update["member_id"] = this.memberId; //--  Add this extra element.
				update["story_subject"] = null; //--  Add this extra element.
				// The order value is asked from the store for this member at save time, just
				// before the insert.
				update["editing_order"] = this.yms.NextEditingOrder(this.memberId); 
				update["member_edit_time"] = null; //--  Add this extra element.
				update["hit_rates"] =  0; //--  Add this extra element.
				update["approved"] = 0; //--  Add this extra element.
				update["create_time"] =  Timestamp.GetStandardLocalTimestamp();

				long ret = 0;
				ret = this.yms.CreateStory(update);
				
				// A non-zero id from CreateStory counts as success; the event carries the member
				// id, not the new story id.
				if(ret != 0)
				{
					long[] Value = new long[]  { this.memberId };
					ValueUpdatedEventArgs ev =  new ValueUpdatedEventArgs("story", "add", Value);
					valueUpdated_Event(this, ev);
				}
			}
			else if (this.opCode == "edit") 
			{
				int ret = 0;
				ret = this.yms.UpdateStory(this.storyId, update);
				
				// For edit, only a positive count of updated rows raises the event; either way,
				// and for any opcode other than add or edit, the dialog then closes without a
				// message.
				if(ret > 0)
				{
					long[] Value = new long[]  { this.memberId };
					ValueUpdatedEventArgs ev =  new ValueUpdatedEventArgs("story", "edit", Value);
					valueUpdated_Event(this, ev);
				}
				//--  Member information is updated. 
			}

			//--  To close this dialog.
			editStoryCancelBtn_Click(sender, new EventArgs());
		}
		#endregion

		#region
		//
		//  Windows Form Designer generated code.
		//  Required method for Designer support - do not modify the content of this method 
		//  with the code editor.
		//
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditStory));
			this.editStoryTimeLabelEx = new System.Windows.Forms.Label();
			this.editStoryIntroTextBox = new System.Windows.Forms.TextBox();
			this.editStoryIntroLabelEx = new System.Windows.Forms.Label();
			this.editStoryTimeCalendarCombo = new System.Windows.Forms.ComboBox();
			this.editStoryTimeTextBox = new System.Windows.Forms.TextBox();
			this.editStoryIntroLabel = new System.Windows.Forms.Label();
			this.editStoryCancelBtn = new System.Windows.Forms.Button();
			this.editStoryOkBtn = new System.Windows.Forms.Button();
			this.editStoryTimeLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// editStoryTimeLabelEx
			// 
			this.editStoryTimeLabelEx.AutoSize = true;
			this.editStoryTimeLabelEx.Location = new System.Drawing.Point(258, 23);
			this.editStoryTimeLabelEx.Name = "editStoryTimeLabelEx";
			this.editStoryTimeLabelEx.Size = new System.Drawing.Size(317, 12);
			this.editStoryTimeLabelEx.TabIndex = 3;
			this.editStoryTimeLabelEx.Text = "* 必填项，最好如“12年3月4日”或“前12年3月4日”格式";
			// 
			// editStoryIntroTextBox
			// 
			this.editStoryIntroTextBox.AllowDrop = true;
			this.editStoryIntroTextBox.Location = new System.Drawing.Point(119, 47);
			this.editStoryIntroTextBox.Multiline = true;
			this.editStoryIntroTextBox.Name = "editStoryIntroTextBox";
			this.editStoryIntroTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.editStoryIntroTextBox.Size = new System.Drawing.Size(606, 136);
			this.editStoryIntroTextBox.TabIndex = 5;
			this.editStoryIntroTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.editStoryIntroTextBox_KeyUp);
			this.editStoryIntroTextBox.MouseLeave += new System.EventHandler(this.editStoryIntroTextBox_MouseLeave);
			// 
			// editStoryIntroLabelEx
			// 
			this.editStoryIntroLabelEx.AutoSize = true;
			this.editStoryIntroLabelEx.Location = new System.Drawing.Point(117, 193);
			this.editStoryIntroLabelEx.Name = "editStoryIntroLabelEx";
			this.editStoryIntroLabelEx.Size = new System.Drawing.Size(41, 12);
			this.editStoryIntroLabelEx.TabIndex = 6;
			this.editStoryIntroLabelEx.Text = "字数=0";
			// 
			// editStoryTimeCalendarCombo
			// 
			this.editStoryTimeCalendarCombo.AllowDrop = true;
			this.editStoryTimeCalendarCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.editStoryTimeCalendarCombo.FormattingEnabled = true;
			this.editStoryTimeCalendarCombo.Location = new System.Drawing.Point(119, 20);
			this.editStoryTimeCalendarCombo.Name = "editStoryTimeCalendarCombo";
			this.editStoryTimeCalendarCombo.Size = new System.Drawing.Size(47, 20);
			this.editStoryTimeCalendarCombo.TabIndex = 1;
			this.editStoryTimeCalendarCombo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.banCombo_KeyPress);
			// 
			// editStoryTimeTextBox
			// 
			this.editStoryTimeTextBox.AllowDrop = true;
			this.editStoryTimeTextBox.Location = new System.Drawing.Point(166, 20);
			this.editStoryTimeTextBox.Name = "editStoryTimeTextBox";
			this.editStoryTimeTextBox.Size = new System.Drawing.Size(86, 21);
			this.editStoryTimeTextBox.TabIndex = 2;
			this.editStoryTimeTextBox.MouseLeave += new System.EventHandler(this.editStoryTimeTextBox_MouseLeave);
			// 
			// editStoryIntroLabel
			// 
			this.editStoryIntroLabel.AutoSize = true;
			this.editStoryIntroLabel.Location = new System.Drawing.Point(60, 50);
			this.editStoryIntroLabel.Name = "editStoryIntroLabel";
			this.editStoryIntroLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.editStoryIntroLabel.Size = new System.Drawing.Size(53, 12);
			this.editStoryIntroLabel.TabIndex = 4;
			this.editStoryIntroLabel.Text = "事记内容";
			// 
			// editStoryCancelBtn
			// 
			this.editStoryCancelBtn.Location = new System.Drawing.Point(439, 219);
			this.editStoryCancelBtn.Name = "editStoryCancelBtn";
			this.editStoryCancelBtn.Size = new System.Drawing.Size(75, 23);
			this.editStoryCancelBtn.TabIndex = 8;
			this.editStoryCancelBtn.Text = "取消";
			this.editStoryCancelBtn.UseVisualStyleBackColor = true;
			this.editStoryCancelBtn.Click += new System.EventHandler(this.editStoryCancelBtn_Click);
			// 
			// editStoryOkBtn
			// 
			this.editStoryOkBtn.Location = new System.Drawing.Point(284, 219);
			this.editStoryOkBtn.Name = "editStoryOkBtn";
			this.editStoryOkBtn.Size = new System.Drawing.Size(75, 23);
			this.editStoryOkBtn.TabIndex = 7;
			this.editStoryOkBtn.Text = "确认";
			this.editStoryOkBtn.UseVisualStyleBackColor = true;
			this.editStoryOkBtn.Click += new System.EventHandler(this.editStoryOkBtn_Click);
			this.editStoryOkBtn.MouseEnter += new System.EventHandler(this.editStoryOkBtn_MouseEnter);
			// 
			// editStoryTimeLabel
			// 
			this.editStoryTimeLabel.AutoSize = true;
			this.editStoryTimeLabel.Location = new System.Drawing.Point(60, 23);
			this.editStoryTimeLabel.Name = "editStoryTimeLabel";
			this.editStoryTimeLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.editStoryTimeLabel.Size = new System.Drawing.Size(53, 12);
			this.editStoryTimeLabel.TabIndex = 0;
			this.editStoryTimeLabel.Text = "事记时间";
			// 
			// FormEditStory
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(806, 268);
			this.Controls.Add(this.editStoryIntroLabelEx);
			this.Controls.Add(this.editStoryTimeLabelEx);
			this.Controls.Add(this.editStoryIntroTextBox);
			this.Controls.Add(this.editStoryTimeCalendarCombo);
			this.Controls.Add(this.editStoryTimeTextBox);
			this.Controls.Add(this.editStoryIntroLabel);
			this.Controls.Add(this.editStoryCancelBtn);
			this.Controls.Add(this.editStoryOkBtn);
			this.Controls.Add(this.editStoryTimeLabel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "FormEditStory";
			this.Text = "编辑事记";
			this.Load += new System.EventHandler(this.EditStory_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
