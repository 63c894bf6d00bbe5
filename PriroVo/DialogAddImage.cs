/*
 * Lets the user pick a picture file, checks that it decodes as an image, and stores its Base64
 * text as a photo row through the data layer. The constructor fixes the target (group type, object
 * id, member type, member id) and builds the controls. Browse only fills the path box; OK reads,
 * checks and stores the file, then notifies. Subscribers get ValueUpdatedEvent after the row is
 * created, and the dialog then closes itself.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using PriroVo.DbComm;
using PriroVo.Utils;

namespace PriroVo
{
    /// <summary>
    /// Adds a picture file: to a family ("family"), to a member (member type 1), or as the photo
    /// of a member's spouse or friend (member type 2 or 3). The picture is stored as Base64 text.
    /// </summary>
    public class DialogAddImage : Form
    {
        /// <summary>
        /// Only tested for containing "family"; it is also the object name sent with
        /// ValueUpdatedEvent.
        /// </summary>
        private string groupType;
        private long objectId;
        /// <summary>
        /// Chooses among the member branches: 2 or 3 stores through CreateSfContent with memberId,
        /// any other value stores the member's own photo.
        /// </summary>
        private int memberType;
        private long memberId;
        private TextBox addImageFileNameTextBox;
        private Button addImageBrowseBtn;
        private Button addImageOkBtn;
        private Button addImageCancelBtn;

        public event ValueUpdatedHandler ValueUpdatedEvent;

        public DialogAddImage(string groupType, long objectId, int memberType, long memberId)
        {
            this.groupType = groupType;
            this.objectId = objectId;
            this.memberType = memberType;
            this.memberId = memberId;

            this.Text = "添加图片";
            this.ClientSize = new Size(460, 90);
            this.StartPosition = FormStartPosition.CenterScreen;
            addImageFileNameTextBox = new TextBox();
            addImageFileNameTextBox.Location = new Point(12, 14);
            addImageFileNameTextBox.Width = 340;
            addImageBrowseBtn = new Button();
            addImageBrowseBtn.Text = "浏览...";
            addImageBrowseBtn.Location = new Point(362, 12);
            addImageBrowseBtn.Click += new EventHandler(addImageBrowseBtn_Click);
            addImageOkBtn = new Button();
            addImageOkBtn.Text = "确定";
            addImageOkBtn.Location = new Point(276, 52);
            addImageOkBtn.Click += new EventHandler(addImageOkBtn_Click);
            addImageCancelBtn = new Button();
            addImageCancelBtn.Text = "取消";
            addImageCancelBtn.Location = new Point(362, 52);
            addImageCancelBtn.Click += delegate { this.Close(); };
            this.Controls.AddRange(new Control[] { addImageFileNameTextBox, addImageBrowseBtn, addImageOkBtn, addImageCancelBtn });
            // Enter presses OK and Escape presses Cancel.
            this.AcceptButton = addImageOkBtn;
            this.CancelButton = addImageCancelBtn;
        }

        private void addImageBrowseBtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "图片文件 (*.jpg;*.jpeg;*.png;*.gif;*.bmp)|*.jpg;*.jpeg;*.png;*.gif;*.bmp";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                addImageFileNameTextBox.Text = dlg.FileName;
            }
            dlg.Dispose();
        }

        private void addImageOkBtn_Click(object sender, EventArgs e)
        {
            byte[] data;
            try
            {
                data = File.ReadAllBytes(addImageFileNameTextBox.Text);
                // Decodes the bytes once and discards the image, only to turn away files that are
                // not pictures. The raw file bytes, not a re-encoded image, are what get stored.
                Image.FromStream(new MemoryStream(data)).Dispose();
            }
            catch (Exception ex)
            {
                // Any read or decode failure, a missing path included, ends here and leaves the
                // dialog open for another try.
                MessageBox.Show("对不起，您选择的不是一个图片文件。\r\n\r\n(" + ex.Message.RemoveLinefeeds() + ")");
                return;
            }

            // Base64 text is pure ASCII, so these UTF-8 bytes are what
            // Encodings.ToBase64DecodedBytes(byte[]) reads back as ASCII. Every 3 file bytes
            // become 4 characters, so a 30,000-byte file is stored as 40,000 bytes.
            byte[] photo = Encoding.UTF8.GetBytes(Encodings.ToBase64EncodedString(data));
            if (groupType.Contains("family"))
            {
                new WelnotecFamilyContentCatalogs(null).CreateContent(objectId, 2, photo);
            }
            else if (memberType == 2 || memberType == 3)
            {
                new WelnotecMemberContentCatalogs(null).CreateSfContent(objectId, memberType, memberId, photo);
            }
            else
            {
                new WelnotecMemberContentCatalogs(null).CreateContent(objectId, 2, photo);
            }
            // Sends the group type, op code "add" and the object id. FormMain opens this dialog
            // with its list handler, so the photo lists are filled again.
            ValueUpdatedEvent(this, new ValueUpdatedEventArgs(groupType, "add", new long[] { objectId }));
            this.Close();
        }
    }
}
