/*
 * Shows one photo of a member or a family as a 72-pixel card with a right-click menu. The
 * properties carry the data the card needs, and on Load the picture box is drawn from PhotoData
 * and PhotoDescData. Each menu action calls the member or the family tables, chosen by whether the
 * group type contains "family". refreshAll then disposes every card in the parent and places new
 * ones from the database, this card included.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using PriroVo.DbComm;

namespace PriroVo
{
    /// <summary>
    /// A photo card of a member ("member") or a family ("family"), placed by
    /// PriroVoUtils.PlaceUcPhotos. Its menu shows the photo with its caption, makes it the default
    /// photo or an album photo, and deletes it; each change redraws the cards of its container.
    /// </summary>
    public class ucPhoto : UserControl
    {
        /// <summary>
        /// Tested only for containing "family"; any other value means the member tables.
        /// </summary>
        private string groupType;
        private long objectId;
        private int photoType;
        private long photoId;
        /// <summary>
        /// Drawn on Load and passed unchanged to the detail form.
        /// </summary>
        private Image photoData;
        private string photoDescData;
        private PictureBox ucPhotoPictureBox;

        public ucPhoto(string group)
        {
            this.groupType = group;
            // Every photo card gets the same name, so a search of its container by name finds them
            // all.
            this.Name = "ucPhoto";
            this.Size = new Size(72, 72);
            ucPhotoPictureBox = new PictureBox();
            ucPhotoPictureBox.Location = new Point(4, 4);
            ucPhotoPictureBox.Size = new Size(64, 64);
            ucPhotoPictureBox.ContextMenuStrip = new ContextMenuStrip();
            ucPhotoPictureBox.ContextMenuStrip.Items.Add("查看图片", null, new EventHandler(detailMenuItem_Click));
            ucPhotoPictureBox.ContextMenuStrip.Items.Add("设为省缺图片", null, new EventHandler(setDefaultMenuItem_Click));
            ucPhotoPictureBox.ContextMenuStrip.Items.Add("设为影集图片", null, new EventHandler(unsetDefaultMenuItem_Click));
            ucPhotoPictureBox.ContextMenuStrip.Items.Add("删除图片", null, new EventHandler(deleteMenuItem_Click));
            this.Controls.Add(ucPhotoPictureBox);
            // Drawing waits for Load, so it uses the property values set before the card is shown.
            this.Load += new EventHandler(ucPhoto_Load);
        }

        public string GroupType
        {
            get { return groupType; }
            set { groupType = value; }
        }

        public long ObjectId
        {
            get { return objectId; }
            set { objectId = value; }
        }

        public int PhotoType
        {
            get { return photoType; }
            set { photoType = value; }
        }

        public long PhotoId
        {
            get { return photoId; }
            set { photoId = value; }
        }

        public Image PhotoData
        {
            get { return photoData; }
            set { photoData = value; }
        }

        public string PhotoDescData
        {
            get { return photoDescData; }
            set { photoDescData = value; }
        }

        /// <summary>
        /// Marks the card of a default photo.
        /// </summary>
        public void selectThis(bool selected)
        {
            // Highlight marks the card; false restores the normal control colour.
            this.BackColor = selected ? SystemColors.Highlight : SystemColors.Control;
        }

        private void ucPhoto_Load(object sender, EventArgs e)
        {
            PriroVoUtils.LoadImageIntoPictureBox(photoData, photoDescData, ucPhotoPictureBox);
        }

        /// <summary>
        /// Rebuilds every photo card of this member or family from the database.
        /// </summary>
        public void refreshAll()
        {
            // Taken first because disposing the cards removes this one from its parent, and Parent
            // is then null.
            Control parent = this.Parent;
            PriroVoUtils.disposeChildrenControls(parent);
            // Family photos come from the family content table by family id, and all others from
            // the member table by member id.
            DataTable dt = groupType.Contains("family")
                ? new WelnotecFamilyContentCatalogs(null).GetContents(objectId)
                : new WelnotecMemberContentCatalogs(null).GetContents(objectId);
            PriroVoUtils.PlaceUcPhotos(groupType, objectId, dt, parent);
        }

        private void detailMenuItem_Click(object sender, EventArgs e)
        {
            // The detail form is told exactly "family" or "member", whatever else the group type
            // holds.
            FormPhotoDetail fpd = new FormPhotoDetail(groupType.Contains("family") ? "family" : "member", photoId, photoData, photoDescData);
            if (!fpd.IsDisposed)
            {
                // Opened modally, so the refresh below runs only after the detail form closes.
                fpd.ShowDialog();
                fpd.Dispose();
            }
            // Runs whether or not the detail form was shown, so the cards are read from the
            // database again either way.
            refreshAll();
        }

        private void setDefaultMenuItem_Click(object sender, EventArgs e)
        {
            if (groupType.Contains("family"))
            {
                new WelnotecFamilyContents(null).SetDefaultContent(photoId);
            }
            else
            {
                new WelnotecMemberContents(null).SetDefaultContent(photoId);
            }
            // Each change is followed by a full rebuild, because this card and its siblings may
            // show a different default photo afterwards.
            refreshAll();
        }

        private void unsetDefaultMenuItem_Click(object sender, EventArgs e)
        {
            if (groupType.Contains("family"))
            {
                new WelnotecFamilyContents(null).UnsetDefaultContent(photoId);
            }
            else
            {
                new WelnotecMemberContents(null).UnsetDefaultContent(photoId);
            }
            refreshAll();
        }

        private void deleteMenuItem_Click(object sender, EventArgs e)
        {
            if (groupType.Contains("family"))
            {
                new WelnotecFamilyContents(null).DeleteContentById(photoId, false);
            }
            else
            {
                new WelnotecMemberContents(null).DeleteContentById(photoId, false);
            }
            // This card is disposed by the rebuild, so nothing may use it after this call.
            refreshAll();
        }
    }
}
