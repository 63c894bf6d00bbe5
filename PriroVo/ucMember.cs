/*
 * Shows one related person as a card, with text and a picture, and gives it a context menu whose
 * visible items depend on the group string passed to the constructor (celebrities, spouse,
 * children, friends or searched). The menu handlers call the member, spouse, friend and
 * content-catalog helpers to reorder, delete or drop photos, then call refreshAll; other handlers
 * open edit, detail or image windows whose ValueUpdatedEvent comes back through
 * listUpdateEventHandler to refreshAll. refreshAll either asks the main window to reload its tree
 * or disposes every card in this list and places fresh cards from a new query. The properties must
 * be set before Load, because Load copies the text and picture into the child controls. Every
 * handler matches the group by substring in a fixed order, so a group string holding two keys
 * takes the first branch that matches.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Resources;
using System.Security.Permissions;
using System.Data.SQLite;

using PriroVo.DbComm;
using PriroVo.Utils;

namespace PriroVo
{
    public partial class ucMember : UserControl
    {

        /// <summary>
        /// Tested with Contains in every handler, so a name such as "member-spouse" counts as a
        /// spouse list.
        /// </summary>
        private string groupType;
        private Int64 familyId;
        /// <summary>
        /// The person whose list this card sits in: refreshAll queries the list by this id, the
        /// reorder and delete calls receive it first, and listUpdateEventHandler compares it
        /// against the id an edit window reports.
        /// </summary>
        private Int64 objectId;
        private Int32 objectLevel;
        /// <summary>
        /// The person this card shows; 0 is passed in its place when a window opens to add a new
        /// person.
        /// </summary>
        private Int64 memberId;
        private Int32 memberType;
        /// <summary>
        /// The card's current position, handed to AdjustEditingOrder so the helper can move it by
        /// one place.
        /// </summary>
        private Int32 order;
        private string textualContentData;
        private Int64 photoContentId;
        private string photoType;
        private Image photoData;
        private string photoDescData;
        // The list this card was loaded into: an edit window the card opened may report its change
        // after a refresh of the list has disposed the card.
        private Control container;

        /// <summary>
        /// Read only for the spouse and friend limits checked by the add handler.
        /// </summary>
        Settings config = new Settings();

        /// <summary>
        /// Built with null and kept for the card's whole life; the menu handlers and refreshAll
        /// pick one by group.
        /// </summary>
        WelnotecMembers ym = new WelnotecMembers(null);
        WelnotecMemberSpouse yms = new WelnotecMemberSpouse(null);
        WelnotecMemberFriends ymf = new WelnotecMemberFriends(null);

        WelnotecFamilyContents fc = new WelnotecFamilyContents(null);
        WelnotecMemberContents mc = new WelnotecMemberContents(null);
        WelnotecMemberContentCatalogs mcc = new WelnotecMemberContentCatalogs(null);

        public ucMember(string group)
        {
            InitializeComponent();
            // Under Mono a text box keeps its own edit menu, which hides the card menu on a right click.
            ucMemberTextBox.ContextMenu = null;

            // Stays empty for an unknown group; Split then gives a single empty item that matches
            // no name, so every menu item keeps the hidden state the designer gave it.
            string contextMenuDisplayed = string.Empty;
            // Example: "spouse" shows eight items: edit, detail, photo detail, photo add, photo
            // delete, delete, up and down. None of the lists here contains "add", so the add item
            // stays hidden after construction.
            if (group.Contains("celebrities"))
            {
                contextMenuDisplayed = "highlight";
            }
            else if (group.Contains("spouse"))
            {
                contextMenuDisplayed = "edit,detail,pdetail,padd,pdelete,delete,up,down";
            }
            else if (group.Contains("children"))
            {
                contextMenuDisplayed = "up,down";
            }
            else if (group.Contains("friends"))
            {
                contextMenuDisplayed = "edit,detail,pdetail,padd,pdelete,delete,up,down";
            }
            else if (group.Contains("searched"))
            {
                contextMenuDisplayed = "highlight";
            }
            // Each name turns on one item, and a name that fits no branch is ignored.
            string[] menuItems = contextMenuDisplayed.Split(',');
            foreach (string menuItem in menuItems)
            {
                if (menuItem == "add")
                {
                    addMenuItem.Visible = true;
                }
                if (menuItem == "edit")
                {
                    editMenuItem.Visible = true;
                }
                if (menuItem == "highlight")
                {
                    highlightMenuItem.Visible = true;
                }
                if (menuItem == "detail")
                {
                    detailMenuItem.Visible = true;
                }
                if (menuItem == "pdetail")
                {
                    displayPhotoMenuItem.Visible = true;
                }
                if (menuItem == "padd")
                {
                    addPhotoMenuItem.Visible = true;
                }
                if (menuItem == "pdelete")
                {
                    deletePhotoMenuItem.Visible = true;
                }
                if (menuItem == "delete")
                {
                    deleteMenuItem.Visible = true;
                }
                if (menuItem == "up")
                {
                    moveUpMenuItem.Visible = true;
                }
                if (menuItem == "down")
                {
                    moveDownMenuItem.Visible = true;
                }
            }

            // Stored after the menu is set up; later changes through GroupType alter how the
            // handlers branch but leave the menu as it is.
            this.groupType = group;
        }

        /// <summary>
        /// The properties below only store values, so whoever places the card must fill them before
        /// it is shown.
        /// </summary>
        public String GroupType
        {
            get { return groupType; }
            set { this.groupType = value; }
        }

        public Int64 FamilyId
        {
            get { return familyId; }
            set { this.familyId = value; }
        }

        public Int64 ObjectId
        {
            get { return objectId; }
            set { this.objectId = value; }
        }

        public Int32 ObjectLevel
        {
            get { return objectLevel; }
            set { this.objectLevel = value; }
        }

        public Int32 MemberType
        {
            get { return memberType; }
            set { this.memberType = value; }
        }

        public Int64 MemberId
        {
            get { return memberId; }
            set { this.memberId = value; }
        }

        public string TextualContentData
        {
            get { return textualContentData; }
            set { this.textualContentData = value; }
        }

        public Int64 PhotoContentId
        {
            get { return photoContentId; }
            set { this.photoContentId = value; }
        }

        public string PhotoType
        {
            get { return photoType; }
            set { this.photoType = value; }
        }

        public Image PhotoData
        {
            get { return photoData; }
            set { this.photoData = value; }
        }

        public string PhotoDescData
        {
            get { return photoDescData; }
            set { this.photoDescData = value; }
        }

        public Int32 Order
        {
            get { return order; }
            set { this.order = value; }
        }

        private void ucMember_Load(object sender, EventArgs e)
        {
            // Kept so that refreshAll, reached from an edit window after this card was disposed,
            // can still find its list.
            container = this.Parent;

            // Load textual content
            ucMemberTextBox.Text = textualContentData;

            // Load image ...
            PriroVoUtils.LoadImageIntoPictureBox(photoData, photoDescData, this.ucMemberPictureBox);
        }

        //++ refreshAll ...
        public void refreshAll()
        {
            // Stays empty for celebrities or an unmatched group, so PlaceUcMembers receives an
            // empty table.
            DataTable dt = new DataTable();

            // dad is read first because this card is itself a child of Parent. If the dispose call
            // removes it, this.Parent becomes null; a card already disposed reaches its list
            // through the container it was loaded into.
            Control dad = this.IsDisposed ? container : this.Parent;
            // The main window's tree shows spouses and the children's order, and its reload fills
            // every list again, this one included, for the member selected now.
            FormMain fmMain = dad.TopLevelControl as FormMain;
            // A friends list on a card that still lives falls through to the local rebuild below.
            if (fmMain != null && (this.IsDisposed || groupType.Contains("spouse") || groupType.Contains("children")))
            {
                fmMain.ReloadTree();
                return;
            }
            // From this call on, only fields and dad are used, because this card may no longer
            // have a parent.
            PriroVoUtils.disposeChildrenControls(this.Parent);

            // FS4xx: added
            if (!groupType.Contains("celebrities"))
            {
                //++ FS103
                if (groupType.Contains("spouse"))
                {
                    // Replaces the empty table with the spouses of objectId.
                    dt = yms.GetSpouseForListing(this.objectId);
                }

                //++ FS113
                else if (groupType.Contains("children"))
                {
                    // member children listing
                    ym.GetChildrenMembersForTreeview(this.objectId, 1, ref dt);
                }

                //++ FS123
                else if (groupType.Contains("friends"))
                {
                    // Replaces the empty table with the friends of objectId.
                    dt = ymf.GetFriendsForListing(this.objectId);
                }
            }

            // groupType inherited from top-level control ...
            PriroVoUtils.PlaceUcMembers(groupType, familyId, objectId, dt, dad);
        }

        /// <summary>
        /// The last argument picks the direction: false here moves the card down, true in the
        /// handler below moves it up.
        /// </summary>
        private void moveDownMenuItem_Click(object sender, EventArgs e)
        {
            // FS4xx: added
            if (!groupType.Contains("celebrities"))
            {
                //++ FS10x
                if (groupType.Contains("spouse"))
                {
                    yms.AdjustEditingOrder(this.objectId, this.memberId, this.order, false);
                }

                //++ FS11x
                else if (groupType.Contains("children"))
                {
                    // Children are reordered through the member helper, and refreshAll then
                    // reloads the main tree, which shows the children's order.
                    ym.AdjustEditingOrder(this.objectId, this.memberId, this.order, false);
                }

                //++ FS12x
                else if (groupType.Contains("friends"))
                {
                    ymf.AdjustEditingOrder(this.objectId, this.memberId, this.order, false);
                }
            }
            
            // Runs for every group, even when no branch changed any stored data.
            refreshAll();
        }

        private void moveUpMenuItem_Click(object sender, EventArgs e)
        {
            // FS4xx: added
            if (!groupType.Contains("celebrities"))
            {
                //++ FS10x
                if (groupType.Contains("spouse"))
                {
                    yms.AdjustEditingOrder(this.objectId, this.memberId, this.order, true);
                }
                
                //++ FS11x
                else if (groupType.Contains("children"))
                {
                    ym.AdjustEditingOrder(this.objectId, this.memberId, this.order, true);
                }

                //++ FS12x
                else if (groupType.Contains("friends"))
                {
                    ymf.AdjustEditingOrder(this.objectId, this.memberId, this.order, true);
                }
            }

            refreshAll();
        }

        /// <summary>
        /// Deletes only the person's link in this list; the children branch does nothing, yet the
        /// list is still redrawn.
        /// </summary>
        private void deleteMenuItem_Click(object sender, EventArgs e)
        {
            // FS4xx: added
            // + Currently inoperative for 'celebrities'
            //
            if (!groupType.Contains("celebrities"))
            {
                //++ FS103
                if (groupType.Contains("spouse"))
                {
                    // membership type update
                    yms.DeleteSpouse(this.objectId, this.memberId, true);
                }

                //++ FS113 : inoperative for 'children' ...
                else if (groupType.Contains("children"))
                {
                    // NA
                }

                //++ FS123
                else if (groupType.Contains("friends"))
                {
                    // membership type update
                    ymf.DeleteFriend(this.objectId, this.memberId, true);
                }
            }

            refreshAll();
        }

        /// <summary>
        /// Opens a non-modal image window; its update event brings the change back through
        /// listUpdateEventHandler, which redraws this list.
        /// </summary>
        private void addPhotoMenuItem_Click(object sender, EventArgs e)
        {
            // FS4xx: added
            //
            if (groupType.Contains("celebrities"))
            {
                return;
            }

            //++ FS103:
            if (groupType.Contains("spouse"))
            {
                DialogAddImage dlg = new DialogAddImage(groupType, this.objectId, memberType, memberId);
                dlg.ValueUpdatedEvent += new ValueUpdatedHandler(this.listUpdateEventHandler);

                // The window is shown only if it was not already disposed when it was constructed.
                if (!dlg.IsDisposed)
                {
                    dlg.Show();
                }
            }

            //++ FS113
            else if (groupType.Contains("children"))
            {
                return;
            }

            //++ FS123:
            //
            else if (groupType.Contains("friends"))
            {
                DialogAddImage dlg = new DialogAddImage(groupType, this.objectId, memberType, memberId);
                dlg.ValueUpdatedEvent += new ValueUpdatedHandler(this.listUpdateEventHandler);

                if (!dlg.IsDisposed)
                {
                    dlg.Show();
                }
            }
        }

        /// <summary>
        /// Removes the stored photo content for this person by list owner, member type and member
        /// id, then rebuilds the list so the card no longer shows it.
        /// </summary>
        private void deletePhotoMenuItem_Click(object sender, EventArgs e)
        {
            // FS4xx: added
            if (!groupType.Contains("celebrities"))
            {
                //+ FS103:
                if (groupType.Contains("spouse"))
                {
                    mcc.DeleteContents(this.objectId, this.memberType, this.memberId, true);
                }

                //++ FS113
                else if (groupType.Contains("children"))
                {
                    // NA
                }

                //++ FS123: 'friends'
                else if (groupType.Contains("friends"))
                {
                    mcc.DeleteContents(this.objectId, this.memberType, this.memberId, true);
                }
            }

            refreshAll();
        }

        /// <summary>
        /// Shows the picture and description already held by this card without reading storage
        /// again; unlike the other handlers, it does not check the group.
        /// </summary>
        private void displayPhotoMenuItem_Click(object sender, EventArgs e)
        {
            // + FS2xx[s]
            FormPhotoDetail fpd = new FormPhotoDetail("member", this.photoContentId, this.photoData, this.photoDescData);
            if (!fpd.IsDisposed)
            {
                fpd.Show();
            }
        }

        /// <summary>
        /// Walks from the clicked item to its menu, then to the control that opened it (the text
        /// box, the only control holding this menu), then to the card that contains it, and asks
        /// the main window to select that member's node.
        /// </summary>
        private void highlightMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem mi = sender as ToolStripMenuItem;
            Control menu = mi.GetCurrentParent();
            Control parentThing = ((ContextMenuStrip)menu).SourceControl;
            ucMember um = parentThing.Parent as ucMember;
            Control topWin = um.TopLevelControl;
            FormMain fmMain = topWin as FormMain;
            fmMain.HighlightTreeNode("member", um.MemberId.ToString());
        }

        /// <summary>
        /// Detail mode changes nothing, so no update handler is attached and the list is not
        /// redrawn.
        /// </summary>
        private void detailMenuItem_Click(object sender, EventArgs e)
        {
            // FS4xx
            // NA
            if (groupType.Contains("celebrities"))
            {
                return;
            }

            //++ FS103:
            //
            if (groupType.Contains("spouse"))
            {
                // Display edit form in the 'detail' mode.
                FormEditSpouse dlg = new FormEditSpouse("detail", this.objectId, this.memberId);
                dlg.StartPosition = FormStartPosition.CenterScreen;

                if (!dlg.IsDisposed)
                {
                    // ShowDialog blocks until the window closes; a form shown modally is not
                    // disposed on close, so the next line frees it.
                    dlg.ShowDialog();
                    dlg.Dispose();
                }
            }

            //++ 'children'
            else if (groupType.Contains("children"))
            {
                return;
            }

            // FS123
            else if (groupType.Contains("friends"))
            {
                // Display edit form in the 'detail' mode.
                FormEditFriend dlg = new FormEditFriend("detail", this.objectId, this.memberId);
                dlg.StartPosition = FormStartPosition.CenterScreen;

                if (!dlg.IsDisposed)
                {
                    dlg.ShowDialog();
                    dlg.Dispose();
                }
            }
        }

        /// <summary>
        /// The edit window is non-modal, so this handler returns at once and the redraw happens
        /// later, when the window raises its update event.
        /// </summary>
        private void editMenuItem_Click(object sender, EventArgs e)
        {
            // FS4xx
            // NA
            if (groupType.Contains("celebrities"))
            {
                return;
            }

            //++ FS103 : 'spouse'
            //
            if (groupType.Contains("spouse"))
            {
                // spouse edit form - show
                FormEditSpouse dlg = new FormEditSpouse("edit", this.objectId, this.memberId);
                dlg.StartPosition = FormStartPosition.CenterScreen;

                dlg.ValueUpdatedEvent += new ValueUpdatedHandler(this.listUpdateEventHandler);

                if (!dlg.IsDisposed)
                {
                    dlg.Show();
                }
            }

            //++ FS113 : 'children'
            //
            else if (groupType.Contains("children"))
            {
                // NA
                return;
            }

            //++ FS123
            //
            // member edit
            else if (groupType.Contains("friends"))
            {
                // Display edit form in the 'edit' mode.
                FormEditFriend dlg = new FormEditFriend("edit", this.objectId, this.memberId);
                dlg.StartPosition = FormStartPosition.CenterScreen;

                dlg.ValueUpdatedEvent += new ValueUpdatedHandler(this.listUpdateEventHandler);

                if (!dlg.IsDisposed)
                {
                    dlg.Show();
                }
            }
        }

        /// <summary>
        /// The control that opened the menu is read first, because the spouse and friend limits are
        /// counted in it.
        /// </summary>
        private void addMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem mi = sender as ToolStripMenuItem;
            Control menu = mi.GetCurrentParent();
            Control parentThing = ((ContextMenuStrip)menu).SourceControl;

            // FS4xx
            //
            // NA
            if (groupType.Contains("celebrities"))
            {
                return;
            }

            // FS103
            if (groupType.Contains("spouse"))
            {
                //++ FS1xx :: Check criterion ...
                //
                // Criterion: spouse number will be checked
                //
                if (PriroVoUtils.findControlCountInContainer(parentThing, "ucMember") == config.allowedSpouseNumberPerMember)
                {
                    MessageBox.Show("对不起，每个成员的配偶限额是 " + config.allowedSpouseNumberPerMember + " 个。");
                    return;
                }

                // ... + Display edit form in the 'add' mode.
                FormEditSpouse dlg = new FormEditSpouse("add", this.objectId, 0);
                dlg.StartPosition = FormStartPosition.CenterScreen;

                dlg.ValueUpdatedEvent += new ValueUpdatedHandler(this.listUpdateEventHandler);

                if (!dlg.IsDisposed)
                {
                    dlg.Show();
                }
            }

            // FS113
            else if (groupType.Contains("children"))
            {
                //NA
                return;
            }

            // FS123
            //
            // FS1xx :: Check criterion ...
            //
            // Criterion: friend number will be checked
            //
            // member edit - in 'add' mode - New form instance ...
            else if (groupType.Contains("friends"))
            {
                if (PriroVoUtils.findControlCountInContainer(parentThing, "ucMember") == config.allowedFriendNumberPerMember)
                {
                    MessageBox.Show("对不起，每个成员的好友限额是 " + config.allowedFriendNumberPerMember + " 个。");
                    return;
                }

                // ... + Display edit form in the 'add' mode.
                FormEditFriend dlg = new FormEditFriend("add", this.objectId, 0);
                dlg.StartPosition = FormStartPosition.CenterScreen;

                dlg.ValueUpdatedEvent += new ValueUpdatedHandler(this.listUpdateEventHandler);

                if (!dlg.IsDisposed)
                {
                    dlg.Show();
                }
            }
        }

        /// <summary>
        /// Receives the update events of every window this card opened; refreshAll copes with a
        /// card that a redraw has already disposed by going through the saved container.
        /// </summary>
        private void listUpdateEventHandler(object sender, ValueUpdatedEventArgs e)
        {
            // Only the first id is checked: an event whose list owner differs from objectId is
            // ignored, and the list is left as it is.
            if (this.objectId != e.ObjectIds[0])
            {
                return;
            }

            refreshAll();
        }
    }
}
