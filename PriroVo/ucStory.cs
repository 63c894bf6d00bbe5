/*
 * Shows one story of an object as a borderless text card with a context menu of edit, detail,
 * delete and reordering actions. Its ids, text and order come from the properties, and the text is
 * copied into the box on load. Delete and both moves change the stored stories and then rebuild
 * the whole list through refreshAll, which disposes every card in the parent and places fresh ones
 * from a new query. Edit and add open non-modal windows whose update event comes back into
 * listUpdateEventHandler, which rebuilds only for the same object id.
 */
using System;
using System.Data;
using System.Windows.Forms;
using PriroVo.Utils;
using PriroVo.DbComm;

namespace PriroVo
{
    public partial class ucStory : UserControl
    {
        private Settings config = new Settings();
        /// <summary>
        /// Performs the database work behind every menu action and the listing query used by
        /// refreshAll.
        /// </summary>
        private WelnotecMemberStories yms = new WelnotecMemberStories(null);

        private long objectId;
        private long storyId;
        private String textualContentData;
        private int order;
        // The list this card was loaded into: an edit window the card opened may report its change
        // after a refresh of the list has disposed the card.
        private Control container;

        public ucStory()
        {
            InitializeComponent();
            // Under Mono a text box keeps its own edit menu, which hides the card menu on a right click.
            ucMemberStoryTextBox.ContextMenu = null;

            // Only items named in this list are shown; "add" is absent, so the add item stays
            // hidden as the designer left it.
            String operationItems = @"edit,detail,delete,up,down";

            String[] opItems = operationItems.Split(',');

            foreach (var opItem in opItems)
            {
                if (opItem == "add") addMenuItem.Visible = true;
                if (opItem == "edit") editMenuItem.Visible = true;
                if (opItem == "detail") detailMenuItem.Visible = true;
                if (opItem == "delete") deleteMenuItem.Visible = true;
                if (opItem == "up") moveUpMenuItem.Visible = true;
                if (opItem == "down") moveDownMenuItem.Visible = true;
            }
        }

        public long ObjectId
        {
            get { return objectId; }
            set { objectId = value; }
        }

        public long StoryId
        {
            get { return storyId; }
            set { storyId = value; }
        }

        public String TextualContentData
        {
            get { return textualContentData; }
            set { textualContentData = value; }
        }

        public int Order
        {
            get { return order; }
            set { order = value; }
        }

        /// <summary>
        /// Text is copied only here, so setting TextualContentData after load does not change the
        /// box.
        /// </summary>
        private void ucMemberStory_Load(object sender, EventArgs e)
        {
            container = this.Parent;
            ucMemberStoryTextBox.Text = textualContentData;
        }

        public void refreshAll()
        {
            var dt = new DataTable();

            // The parent is taken before clearing, because if this control is disposed along with
            // its siblings, this.Parent becomes null; a card already disposed reaches its list
            // through the container it was loaded into, and the main window, when it holds the
            // list, fills it for the member selected now.
            var parent = this.IsDisposed ? container : this.Parent;
            // A disposed card inside the main window reloads the whole tree rather than rebuilding
            // a list it no longer belongs to.
            FormMain fmMain = parent.TopLevelControl as FormMain;
            if (fmMain != null && this.IsDisposed)
            {
                fmMain.ReloadTree();
                return;
            }

            // This disposes every card in the list, this one included; the rebuild then uses only
            // the saved parent and the objectId field.
            PriroVoUtils.disposeChildrenControls(parent);

            dt = yms.GetStoriesForListing(this.ObjectId);

            PriroVoUtils.PlaceUcStories(this.ObjectId, dt, parent);
        }

        private void moveDownMenuItem_Click(object sender, EventArgs e)
        {
            // The move-down item passes false and move-up passes true, with this card's current
            // order; the rebuild then shows the new order.
            yms.AdjustEditingOrder(objectId, storyId, order, false);

            refreshAll();
        }

        private void moveUpMenuItem_Click(object sender, EventArgs e)
        {
            yms.AdjustEditingOrder(objectId, storyId, order, true);

            refreshAll();
        }

        private void deleteMenuItem_Click(object sender, EventArgs e)
        {
            yms.DeleteStory(this.storyId, true);

            refreshAll();
        }

        private void detailMenuItem_Click(object sender, EventArgs e)
        {
            // Details open modally and subscribe to no update event, so closing them never
            // triggers a rebuild.
            var fe = new FormEditStory("detail", this.objectId, this.storyId);
            fe.StartPosition = FormStartPosition.CenterScreen;
            if (!fe.IsDisposed) fe.ShowDialog();
            fe.Dispose();
        }

        private void editMenuItem_Click(object sender, EventArgs e)
        {
            var fe = new FormEditStory("edit", this.objectId, this.storyId);
            fe.StartPosition = FormStartPosition.CenterScreen;
            // The window is non-modal, so its update may arrive after a rebuild has already
            // disposed this card.
            fe.ValueUpdatedEvent += new ValueUpdatedHandler(this.listUpdateEventHandler);
            if (!fe.IsDisposed) fe.Show();
        }

        private void addMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuitem = sender as ToolStripMenuItem;
            Control owner = menuitem.GetCurrentParent();
            // This local hides the container field and takes the control that opened the menu.
            var container = ((ContextMenuStrip)owner).SourceControl;

            // Adding is refused when the number of story cards equals the configured per-member
            // limit.
            if (PriroVoUtils.findControlCountInContainer(container, "ucStory") == config.allowedStoryNumberPerMember)
            {
                MessageBox.Show("对不起，每个成员的事记限额是 " + config.allowedStoryNumberPerMember + " 个。");
                return;
            }

            // Story id 0 is passed because a new story has no id yet.
            var fe = new FormEditStory("add", this.objectId, 0);
            fe.StartPosition = FormStartPosition.CenterScreen;
            fe.ValueUpdatedEvent += new ValueUpdatedHandler(this.listUpdateEventHandler);
            if (!fe.IsDisposed) fe.Show();
        }

        private void listUpdateEventHandler(object sender, ValueUpdatedEventArgs e)
        {
            // Only the first id in the event is compared, and updates for any other object are
            // ignored.
            if (this.objectId != e.ObjectIds[0]) return;

            refreshAll();
        }
    }
}
