/*
 * Builds the main window in code and keeps a tree of families and members in step with the
 * database, with eight tabbed lists for the selection. Each tree node is named "family" or
 * "member" plus its id, so it can be found again after a full rebuild, and its Tag carries the ids
 * the menus and buttons read. Selecting a node fills the lists again. Forms open modelessly
 * through OpenForm, which hooks their ValueUpdatedEvent either to a tree reload or to a list
 * refresh, depending on what the form changes. Every reload rebuilds the whole tree and then
 * selects a node again by name.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using PriroVo.DbComm;
using PriroVo.Utils;

namespace PriroVo
{
    /// <summary>
    /// The main window: the tree of families and their members on the left, the lists of the
    /// selected member and family on the right, and the menus that open every form.
    /// A tree node's Tag holds { family id, member id, member level }; a family node has member id 0.
    /// </summary>
    public class FormMain : Form
    {
        /// <summary>
        /// Read once when the window is built; the per-member list limits come from this instance,
        /// so values saved later do not reach it.
        /// </summary>
        private Settings config = new Settings();
        private TreeView familyTreeView;
        private TabControl detailTabControl;
        /// <summary>
        /// Each list panel sits on its own tab and holds only cards; RefreshLists and the search
        /// rebuild their contents.
        /// </summary>
        private Panel spousePanel;
        private Panel childrenPanel;
        private Panel friendsPanel;
        private Panel storiesPanel;
        private Panel memberPhotosPanel;
        private Panel familyPhotosPanel;
        private Panel celebritiesPanel;
        private Panel searchedPanel;
        /// <summary>
        /// Sits on the search tab beside its button, outside the results panel, so clearing the
        /// results keeps the typed words.
        /// </summary>
        private TextBox searchTextBox;

        public FormMain()
        {
            this.Text = "族脉家谱";
            this.ClientSize = new Size(1000, 680);
            this.StartPosition = FormStartPosition.CenterScreen;

            familyTreeView = new TreeView();
            familyTreeView.Name = "familyTreeView";
            familyTreeView.Dock = DockStyle.Left;
            familyTreeView.Width = 360;
            // Keeps the selected node highlighted while focus is in the lists or a dialog, since
            // the lists describe that node.
            familyTreeView.HideSelection = false;
            // Every selection change, by the user or by HighlightTreeNode, fills the lists again.
            familyTreeView.AfterSelect += new TreeViewEventHandler(familyTreeView_AfterSelect);

            detailTabControl = new TabControl();
            detailTabControl.Dock = DockStyle.Fill;
            // Each call adds a tab and returns its card panel; a null button text gives a tab
            // without a button, as for children and celebrities.
            spousePanel = AddListTab("配偶", "添加配偶", new EventHandler(addSpouseBtn_Click));
            childrenPanel = AddListTab("子女", null, null);
            friendsPanel = AddListTab("好友", "添加好友", new EventHandler(addFriendBtn_Click));
            storiesPanel = AddListTab("事记", "添加事记", new EventHandler(addStoryBtn_Click));
            memberPhotosPanel = AddListTab("成员图片", "添加图片", new EventHandler(addMemberPhotoBtn_Click));
            familyPhotosPanel = AddListTab("家谱图片", "添加图片", new EventHandler(addFamilyPhotoBtn_Click));
            celebritiesPanel = AddListTab("名人", null, null);
            searchedPanel = AddListTab("搜索", "搜索", new EventHandler(searchBtn_Click));
            searchTextBox = new TextBox();
            searchTextBox.Name = "searchTextBox";
            searchTextBox.Location = new Point(100, 9);
            searchTextBox.Width = 300;
            // The panel's parent is the search tab page, so the box sits to the right of the
            // search button on the same row.
            searchedPanel.Parent.Controls.Add(searchTextBox);

            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem familyMenu = new ToolStripMenuItem("家谱");
            familyMenu.DropDownItems.Add("新建家谱", null, delegate { OpenForm(new FormEditFamily("add", 0)); });
            // Family entries do nothing while no node is selected. A member node also carries its
            // family id, so they work from either kind of node.
            familyMenu.DropDownItems.Add("编辑家谱", null, delegate { if (SelectedFamilyId() != 0) OpenForm(new FormEditFamily("edit", SelectedFamilyId())); });
            familyMenu.DropDownItems.Add("家谱详情", null, delegate { if (SelectedFamilyId() != 0) OpenForm(new FormEditFamily("detail", SelectedFamilyId())); });
            familyMenu.DropDownItems.Add("删除家谱", null, delegate { if (SelectedFamilyId() != 0) OpenForm(new DialogDeleteFamily(SelectedFamilyId())); });
            familyMenu.DropDownItems.Add("备份家谱", null, delegate { if (SelectedFamilyId() != 0) OpenForm(new DialogFamilyExport(SelectedFamilyId())); });
            familyMenu.DropDownItems.Add("导入家谱", null, delegate { OpenForm(new DialogFamilyImport()); });
            ToolStripMenuItem memberMenu = new ToolStripMenuItem("成员");
            // Member entries need a member node, since a family node's Tag holds member id 0;
            // adding a child also passes the selected member's level.
            memberMenu.DropDownItems.Add("添加子女", null, delegate { if (SelectedMemberId() != 0) OpenForm(new FormEditMember("add", SelectedFamilyId(), 0, SelectedMemberId(), SelectedMemberLevel())); });
            // AddAncestor needs only a family, so it also works from a family node.
            memberMenu.DropDownItems.Add("添加先祖", null, delegate { AddAncestor(); });
            memberMenu.DropDownItems.Add("编辑成员", null, delegate { if (SelectedMemberId() != 0) OpenForm(new FormEditMember("edit", SelectedFamilyId(), SelectedMemberId())); });
            memberMenu.DropDownItems.Add("成员详情", null, delegate { if (SelectedMemberId() != 0) OpenForm(new FormEditMember("detail", SelectedFamilyId(), SelectedMemberId())); });
            memberMenu.DropDownItems.Add("删除成员", null, delegate { if (SelectedMemberId() != 0) OpenForm(new DialogDeleteMembers(SelectedMemberId())); });
            memberMenu.DropDownItems.Add("拷贝分支", null, delegate { if (SelectedMemberId() != 0) OpenForm(new DialogSubtreeCopy(SelectedFamilyId(), SelectedMemberId())); });
            memberMenu.DropDownItems.Add("粘贴分支", null, delegate { if (SelectedMemberId() != 0) OpenForm(new DialogSubtreePaste(SelectedFamilyId(), SelectedMemberId(), SelectedMemberLevel())); });
            memberMenu.DropDownItems.Add("重排世号", null, delegate { if (SelectedMemberId() != 0) OpenForm(new DialogReorgShihao(SelectedFamilyId(), SelectedMemberId(), SelectedMemberLevel())); });
            ToolStripMenuItem systemMenu = new ToolStripMenuItem("系统");
            systemMenu.DropDownItems.Add("注册", null, delegate { OpenForm(new DialogRegistration()); });
            systemMenu.DropDownItems.Add("设置", null, delegate { OpenForm(new DialogConfig()); });
            menu.Items.AddRange(new ToolStripItem[] { familyMenu, memberMenu, systemMenu });

            // The fill control is added first, so the later-added tree and menu take their edges
            // and the tabs fill what is left.
            this.Controls.Add(detailTabControl);
            this.Controls.Add(familyTreeView);
            this.Controls.Add(menu);
            this.MainMenuStrip = menu;

            // Builds the tree with nothing selected, so the lists start empty.
            LoadTree("family", 0);
        }

        /// <summary>
        /// Selects and shows the node of a family ("family") or a member ("member").
        /// </summary>
        public void HighlightTreeNode(string type, string id)
        {
            // Searches every level by node name: type "member" with id "42" finds the node named
            // "member42". With no match, the selection stays as it was.
            TreeNode[] found = familyTreeView.Nodes.Find(type + id, true);
            if (found.Length > 0)
            {
                familyTreeView.SelectedNode = found[0];
                found[0].EnsureVisible();
                familyTreeView.Focus();
            }
        }

        /// <summary>
        /// Opens a form modelessly, its ValueUpdatedEvent (raised with no null check) subscribed first.
        /// </summary>
        private void OpenForm(Form form)
        {
            // The default for forms whose changes show in the tree: their updates trigger a tree
            // reload.
            OpenForm(form, new ValueUpdatedHandler(treeUpdateEventHandler));
        }

        private void OpenForm(Form form, ValueUpdatedHandler handler)
        {
            // Found by reflection, so any form with a public event of this name gets the handler,
            // and a form without one is shown without it.
            System.Reflection.EventInfo ev = form.GetType().GetEvent("ValueUpdatedEvent");
            if (ev != null)
            {
                ev.AddEventHandler(form, handler);
            }
            // Show is skipped for a form that is already disposed by the time it gets here.
            if (!form.IsDisposed)
            {
                form.Show();
            }
        }

        private void AddAncestor()
        {
            long fid = SelectedFamilyId();
            if (fid == 0)
            {
                return;
            }
            // The form is given the id of the family's first head member; a family with no head
            // member opens nothing.
            DataTable head = new WelnotecMembers(null).GetHeadMember(fid);
            if (head.Rows.Count > 0)
            {
                OpenForm(new FormEditMember("add", fid, long.Parse(head.Rows[0]["member_id"].ToString())));
            }
        }

        /// <summary>
        /// Reloads the tree and keeps the changed object selected: a new member or family, or else
        /// the node that was selected before.
        /// </summary>
        private void treeUpdateEventHandler(object sender, ValueUpdatedEventArgs e)
        {
            // A family change other than a delete selects ids[0]. A member add with two or more
            // ids selects ids[1], so { 7, 42 } selects "member42". Every other change, deletes
            // included, selects the old node again by name.
            long[] ids = e.ObjectIds;
            if (e.ObjectName == "family" && e.OpCode != "delete")
            {
                LoadTree("family", ids[0]);
            }
            else if (e.ObjectName == "member" && e.OpCode == "add" && ids.Length > 1)
            {
                LoadTree("member", ids[1]);
            }
            else
            {
                ReloadTree();
            }
        }

        /// <summary>
        /// Reloads the tree, the node that was selected staying selected and open, so that its
        /// spouses and children show as they are now.
        /// </summary>
        public void ReloadTree()
        {
            // Node names are "family" or "member" followed by the id.
            TreeNode selected = familyTreeView.SelectedNode;
            // Both prefixes are six characters long, so "member42" splits into "member" and 42.
            // With nothing selected, the rebuild selects nothing.
            LoadTree(selected == null ? "family" : selected.Name.Substring(0, 6), selected == null ? 0 : long.Parse(selected.Name.Substring(6)));
            if (familyTreeView.SelectedNode != null)
            {
                // Rebuilt nodes start collapsed, so the selected one is opened again to show its
                // children.
                familyTreeView.SelectedNode.Expand();
            }
        }

        private void LoadTree(string type, long id)
        {
            WelnotecMembers members = new WelnotecMembers(null);
            WelnotecMemberSpouse spouses = new WelnotecMemberSpouse(null);
            // BeginUpdate holds off redrawing until the whole tree is rebuilt.
            familyTreeView.BeginUpdate();
            // Clearing drops every node, so node references held from before are stale; nodes are
            // found again by name.
            familyTreeView.Nodes.Clear();
            foreach (DataRow f in new WelnotecFamilies(null).GetFamiliesForTreeview().Rows)
            {
                long fid = long.Parse(f["family_id"].ToString());
                TreeNode familyNode = familyTreeView.Nodes.Add("family" + fid, f["family_name"].ToString());
                // Member id 0 marks a family node for the Selected helpers.
                familyNode.Tag = new long[] { fid, 0, 0 };
                // Each head member becomes a root branch of its own under the family node.
                foreach (DataRow head in members.GetHeadMember(fid).Rows)
                {
                    // Only the first row of this lookup is passed on to build the branch.
                    DataTable dt = members.GetMemberForTreeview(long.Parse(head["member_id"].ToString()));
                    AddMemberNode(familyNode.Nodes, fid, dt.Rows[0], members, spouses);
                }
            }
            familyTreeView.EndUpdate();
            if (id != 0)
            {
                // Selecting a node raises AfterSelect, which fills the lists.
                HighlightTreeNode(type, id.ToString());
            }
            // Clearing the tree drops the selection; a node selected again has filled the lists.
            if (familyTreeView.SelectedNode == null)
            {
                RefreshLists();
            }
        }

        /// <summary>
        /// Adds one member and then, depth first, all of its descendants. The node text joins the
        /// name, the shihao and the spouse text from the data layer with spaces.
        /// </summary>
        private void AddMemberNode(TreeNodeCollection nodes, long fid, DataRow r, WelnotecMembers members, WelnotecMemberSpouse spouses)
        {
            long mid = long.Parse(r["member_id"].ToString());
            TreeNode node = nodes.Add("member" + mid, r["member_name"] + " " + r["shihao"] + " " + spouses.GetSpouseForTreeview(mid));
            node.Tag = new long[] { fid, mid, long.Parse(r["level"].ToString()) };
            // The data layer fills this table through the ref parameter.
            DataTable children = new DataTable();
            members.GetChildrenMembersForTreeview(mid, 1, ref children);
            // The children come in descending editing order.
            for (int i = children.Rows.Count - 1; i >= 0; i--)
            {
                AddMemberNode(node.Nodes, fid, children.Rows[i], members, spouses);
            }
        }

        private long SelectedFamilyId()
        {
            // The Tag layout is { family id, member id, level }. No selection reads as 0, which
            // every caller treats as nothing to act on.
            return familyTreeView.SelectedNode == null ? 0 : ((long[])familyTreeView.SelectedNode.Tag)[0];
        }

        private long SelectedMemberId()
        {
            return familyTreeView.SelectedNode == null ? 0 : ((long[])familyTreeView.SelectedNode.Tag)[1];
        }

        private int SelectedMemberLevel()
        {
            // The level is kept as a long in the Tag and narrowed to int here.
            return familyTreeView.SelectedNode == null ? 0 : (int)((long[])familyTreeView.SelectedNode.Tag)[2];
        }

        private void familyTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            RefreshLists();
        }

        /// <summary>
        /// Fills every list from the data layer for the selected member and family.
        /// </summary>
        private void RefreshLists()
        {
            long fid = SelectedFamilyId();
            long mid = SelectedMemberId();
            // The search panel is left out, so search results stay while the selection moves.
            foreach (Panel p in new Panel[] { spousePanel, childrenPanel, friendsPanel, storiesPanel, memberPhotosPanel, familyPhotosPanel, celebritiesPanel })
            {
                PriroVoUtils.disposeChildrenControls(p);
            }
            // A family node has member id 0, so only its family lists are filled and the member
            // lists stay empty.
            if (mid != 0)
            {
                PriroVoUtils.PlaceUcMembers("spouse", fid, mid, new WelnotecMemberSpouse(null).GetSpouseForListing(mid), spousePanel);
                PriroVoUtils.PlaceUcMembers("children", fid, mid, new WelnotecMembers(null).GetChildrenMembersForListing(mid), childrenPanel);
                PriroVoUtils.PlaceUcMembers("friends", fid, mid, new WelnotecMemberFriends(null).GetFriendsForListing(mid), friendsPanel);
                PriroVoUtils.PlaceUcStories(mid, new WelnotecMemberStories(null).GetStoriesForListing(mid), storiesPanel);
                PriroVoUtils.PlaceUcPhotos("member", mid, new WelnotecMemberContentCatalogs(null).GetContents(mid), memberPhotosPanel);
            }
            if (fid != 0)
            {
                PriroVoUtils.PlaceUcPhotos("family", fid, new WelnotecFamilyContentCatalogs(null).GetContents(fid), familyPhotosPanel);
                // The selected member id goes along with the celebrities; it is 0 when a family
                // node is selected.
                PriroVoUtils.PlaceUcMembers("celebrities", fid, mid, new WelnotecMembers(null).GetAllCelebrities(fid), celebritiesPanel);
            }
        }

        private void listUpdateEventHandler(object sender, ValueUpdatedEventArgs e)
        {
            // Used by forms whose changes show only in the lists, not in the tree.
            RefreshLists();
        }

        private void addSpouseBtn_Click(object sender, EventArgs e)
        {
            // Counts the cards already shown, so the limit applies to the list as it was last
            // filled.
            if (SelectedMemberId() != 0 && !LimitReached(spousePanel, "ucMember", config.allowedSpouseNumberPerMember, "配偶"))
            {
                // Spouse names are part of a node's text, so this form gets the tree reload rather
                // than the list refresh.
                OpenForm(new FormEditSpouse("add", SelectedMemberId(), 0));
            }
        }

        private void addFriendBtn_Click(object sender, EventArgs e)
        {
            if (SelectedMemberId() != 0 && !LimitReached(friendsPanel, "ucMember", config.allowedFriendNumberPerMember, "好友"))
            {
                // Friends do not appear in the tree, so only the lists are filled again.
                OpenForm(new FormEditFriend("add", SelectedMemberId(), 0), new ValueUpdatedHandler(listUpdateEventHandler));
            }
        }

        private void addStoryBtn_Click(object sender, EventArgs e)
        {
            if (SelectedMemberId() != 0 && !LimitReached(storiesPanel, "ucStory", config.allowedStoryNumberPerMember, "事记"))
            {
                OpenForm(new FormEditStory("add", SelectedMemberId(), 0), new ValueUpdatedHandler(listUpdateEventHandler));
            }
        }

        /// <summary>
        /// The cards' own limit check: tells the user when a list already holds its allowed number.
        /// </summary>
        private static bool LimitReached(Panel panel, string card, int limit, string what)
        {
            // Counts the controls with the card's name in the panel. Only a count equal to the
            // limit stops the add: with the default limit of 5, a fifth spouse card blocks a sixth
            // spouse.
            if (PriroVoUtils.findControlCountInContainer(panel, card) != limit)
            {
                return false;
            }
            MessageBox.Show("对不起，每个成员的" + what + "限额是 " + limit + " 个。");
            return true;
        }

        private void addMemberPhotoBtn_Click(object sender, EventArgs e)
        {
            if (SelectedMemberId() != 0)
            {
                // Member photos pass member type 1 and the member id as both object and member,
                // which sends DialogAddImage to the member's own photos.
                OpenForm(new DialogAddImage("member", SelectedMemberId(), 1, SelectedMemberId()), new ValueUpdatedHandler(listUpdateEventHandler));
            }
        }

        private void addFamilyPhotoBtn_Click(object sender, EventArgs e)
        {
            if (SelectedFamilyId() != 0)
            {
                // Family photos do not use the member type or member id, so both are 0.
                OpenForm(new DialogAddImage("family", SelectedFamilyId(), 0, 0), new ValueUpdatedHandler(listUpdateEventHandler));
            }
        }

        private void searchBtn_Click(object sender, EventArgs e)
        {
            long fid = SelectedFamilyId();
            PriroVoUtils.disposeChildrenControls(searchedPanel);
            // The searches split the words at spaces and commas and need one word at least.
            string words = searchTextBox.Text.Trim(' ', ',', '，');
            // Trimming removes spaces and commas only at the ends, so " , " counts as empty; the
            // results panel is already cleared in that case.
            if (fid == 0 || words == string.Empty)
            {
                return;
            }
            // Members, spouses and friends that match the words within the selected family are
            // joined into one table and shown as cards.
            DataTable dt = WelnotecDbUtils.AddDataTables(new WelnotecMembers(null).SearchMembersByKeywords(fid, words),
                new WelnotecMemberSpouse(null).SearchSpouseByKeywords(fid, words));
            dt = WelnotecDbUtils.AddDataTables(dt, new WelnotecMemberFriends(null).SearchFriendsByKeywords(fid, words));
            PriroVoUtils.PlaceUcMembers("searched", fid, SelectedMemberId(), dt, searchedPanel);
        }

        /// <summary>
        /// A tab holding an optional button above a scrolling panel; the panel holds only cards,
        /// since a card's refresh disposes every control of its container.
        /// </summary>
        private Panel AddListTab(string title, string buttonText, EventHandler click)
        {
            TabPage page = new TabPage(title);
            Panel panel = new Panel();
            // The panel starts 40 pixels down to leave room for the button at y 8, and its anchors
            // make it grow with the tab page.
            panel.Location = new Point(0, 40);
            panel.Size = new Size(page.Width, page.Height - 40);
            panel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel.AutoScroll = true;
            page.Controls.Add(panel);
            if (buttonText != null)
            {
                Button btn = new Button();
                btn.Text = buttonText;
                btn.Location = new Point(8, 8);
                btn.Click += click;
                page.Controls.Add(btn);
            }
            detailTabControl.TabPages.Add(page);
            return panel;
        }
    }
}
