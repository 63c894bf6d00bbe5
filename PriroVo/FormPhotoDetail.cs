/*
 * Shows one photo with its caption and lets the caption be edited and stored in the family or
 * member content records, chosen by the photo type passed in. The edit button is a two-state
 * toggle: its caption decides whether a click enters edit mode or saves. The description text box
 * switches between a read-only look and an editable look to match. Saving writes a cleaned copy of
 * the text through the content class for that photo type.
 */
using PriroVo.DbComm;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using PriroVo.Utils;

namespace PriroVo {
  /// <summary>
  /// Borderless, 580x560 (scaled with the font), topmost window that shows one photo and its
  /// caption, and lets the user edit and save the caption.
  /// </summary>
  public class FormPhotoDetail : Form {
    Settings config = new Settings();
    string photoType;
    long photoId;
    /// <summary>
    /// Image and caption are held here until Load puts them into the controls.
    /// </summary>
    Image photoData = null;
    string photoDescData = string.Empty;

    private IContainer components;
    private Button photoDetailEditBtn;
    private Button photoDetailCloseBtn;
    private PictureBox photoDetailPictureBox;
    private TextBox photoDetailDescTextBox;
    private Label photoDetailDescLabelEx;

    public FormPhotoDetail(string pt, long pid, Image img, string txt) {
      // The controls must exist before the constructor changes the edit button and text box below.
      InitializeComponent();
      // Any type containing "family_member" gets no editing at all.
      if (pt.Contains("family_member")) {
        photoDetailEditBtn.Enabled = false;
      }
      // The same limit is shown in the label while editing.
      photoDetailDescTextBox.MaxLength = config.photoDescStringLength;

      photoType = pt;
      photoId = pid;
      photoData = img;
      photoDescData = txt;
    }

    private void FormPhotoDetail_Load(object sender, EventArgs e) {
      // Runs when the form is shown, after the constructor has stored the image and caption.
      PriroVoUtils.LoadImageIntoPictureBox(photoData, photoDescData, photoDetailPictureBox, photoDetailDescTextBox);
    }

    private void photoDetailEditBtn_Click(object sender, EventArgs e) {
      // The mode is stored only in the button caption, so this literal and the caption set at the
      // end of the else branch must stay identical.
      if (photoDetailEditBtn.Text == "编辑说明") {
        Button myBtn = (Button)sender;

        photoDetailDescTextBox.ReadOnly = false;
        photoDetailDescTextBox.BackColor = SystemColors.ControlLight;
        photoDetailDescTextBox.ForeColor = SystemColors.ControlText;
        photoDetailDescTextBox.BorderStyle = BorderStyle.FixedSingle;
        photoDetailDescTextBox.Focus();

        // The label's text is set on every click, but it is visible only while editing.
        photoDetailDescLabelEx.Text = "(限" + config.photoDescStringLength + "字)";
        photoDetailDescLabelEx.Visible = true;
        photoDetailEditBtn.Text = "确认";
      }
      else {  // The button currently reads "确认", i.e., its function is to update the description string field.
        photoDetailDescTextBox.ReadOnly = true;
        photoDetailDescTextBox.BackColor = SystemColors.MenuBar;
        photoDetailDescTextBox.ForeColor = SystemColors.MenuHighlight;
        photoDetailDescTextBox.BorderStyle = BorderStyle.None;
        photoDetailEditBtn.Text = "编辑说明";

        photoDetailDescLabelEx.Text = "(限" + config.photoDescStringLength + "字)";
        photoDetailDescLabelEx.Visible = false;
        photoDetailCloseBtn.Focus();

        // Only exact matches save; for any other type the box returns to read-only but nothing is
        // written.
        if (photoType == "family") {
          WelnotecFamilyContents fcDb = new WelnotecFamilyContents(null);
          // The cleaned string is what gets saved, while the text box keeps showing the text as
          // typed.
          fcDb.UpdateContentDescription(photoId, Strings.RemoveInvalidStrings(photoDetailDescTextBox.Text));
        }
        else if (photoType == "member") {
          WelnotecMemberContents mcDb = new WelnotecMemberContents(null);
          mcDb.UpdateContentDescription(photoId, Strings.RemoveInvalidStrings(photoDetailDescTextBox.Text));
        }
      }
    }

    private void photoDetailCloseBtn_Click(object sender, EventArgs e) {
      // The cast assumes the button sits directly on the form.
      Button btn = (Button)sender;
      Control parentWindow = btn.Parent;
      ((Form)parentWindow).Close();
    }

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(FormPhotoDetail));
      photoDetailPictureBox = new PictureBox();
      photoDetailDescTextBox = new TextBox();
      photoDetailEditBtn = new Button();
      photoDetailCloseBtn = new Button();
      photoDetailDescLabelEx = new Label();
      ((ISupportInitialize)photoDetailPictureBox).BeginInit();
      this.SuspendLayout();
      //
      // photoDetailPictureBox
      //
      photoDetailPictureBox.BorderStyle = BorderStyle.FixedSingle;
      photoDetailPictureBox.Location = new Point(23, 23);
      photoDetailPictureBox.Name = "photoDetailPictureBox";
      photoDetailPictureBox.Size = new Size(532, 400);
      photoDetailPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
      photoDetailPictureBox.TabIndex = 1;
      photoDetailPictureBox.TabStop = false;
      //
      // photoDetailDescTextBox
      //
      photoDetailDescTextBox.BackColor = SystemColors.MenuBar;
      photoDetailDescTextBox.BorderStyle = BorderStyle.None;
      photoDetailDescTextBox.ForeColor = SystemColors.MenuHighlight;
      photoDetailDescTextBox.Location = new Point(73, 439);
      photoDetailDescTextBox.Multiline = true;
      photoDetailDescTextBox.Name = "photoDetailDescTextBox";
      photoDetailDescTextBox.ReadOnly = true;
      photoDetailDescTextBox.Size = new Size(433, 44);
      photoDetailDescTextBox.TabIndex = 2;
      photoDetailDescTextBox.TextAlign = HorizontalAlignment.Center;
      //
      // photoDetailEditBtn
      //
      photoDetailEditBtn.Location = new Point(212, 516);
      photoDetailEditBtn.Name = "photoDetailEditBtn";
      photoDetailEditBtn.Size = new Size(75, 23);
      photoDetailEditBtn.TabIndex = 3;
      photoDetailEditBtn.Text = "编辑说明";
      photoDetailEditBtn.UseVisualStyleBackColor = true;
      photoDetailEditBtn.Click += new EventHandler(photoDetailEditBtn_Click);
      //
      // photoDetailCloseBtn
      //
      photoDetailCloseBtn.Location = new Point(293, 516);
      photoDetailCloseBtn.Name = "photoDetailCloseBtn";
      photoDetailCloseBtn.Size = new Size(75, 23);
      photoDetailCloseBtn.TabIndex = 4;
      photoDetailCloseBtn.Text = "关闭";
      photoDetailCloseBtn.UseVisualStyleBackColor = true;
      photoDetailCloseBtn.Click += new EventHandler(photoDetailCloseBtn_Click);
      //
      // photoDetailDescLabelEx
      //
      photoDetailDescLabelEx.AutoSize = true;
      photoDetailDescLabelEx.Location = new Point(260, 490);
      photoDetailDescLabelEx.Name = "photoDetailDescLabelEx";
      photoDetailDescLabelEx.Size = new Size(0, 12);
      photoDetailDescLabelEx.TabIndex = 5;
      photoDetailDescLabelEx.Visible = false;
      //
      // FormPhotoDetail
      //
      this.AutoScaleDimensions = new SizeF(6F, 12F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(580, 560);
      this.Controls.Add(photoDetailDescLabelEx);
      this.Controls.Add(photoDetailEditBtn);
      this.Controls.Add(photoDetailDescTextBox);
      this.Controls.Add(photoDetailPictureBox);
      this.Controls.Add(photoDetailCloseBtn);
      this.FormBorderStyle = FormBorderStyle.None;
      this.Icon = (Icon)resources.GetObject("$this.Icon");
      this.Name = "FormPhotoDetail";
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "FormPhotoDetail";
      this.TopMost = true;
      this.Load += new EventHandler(FormPhotoDetail_Load);
      ((ISupportInitialize)photoDetailPictureBox).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
