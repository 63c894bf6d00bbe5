namespace PriroVo
{
    partial class ucStory
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ucMemberStoryTextBox = new System.Windows.Forms.TextBox();
            this.ucMemberStoryContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.detailMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveUpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveDownMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ucMemberStoryContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucMemberStoryTextBox
            // 
            this.ucMemberStoryTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ucMemberStoryTextBox.ContextMenuStrip = this.ucMemberStoryContextMenu;
            this.ucMemberStoryTextBox.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ucMemberStoryTextBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ucMemberStoryTextBox.Location = new System.Drawing.Point(4, 10);
            this.ucMemberStoryTextBox.Multiline = true;
            this.ucMemberStoryTextBox.Name = "ucMemberStoryTextBox";
            this.ucMemberStoryTextBox.Size = new System.Drawing.Size(668, 55);
            this.ucMemberStoryTextBox.TabIndex = 0;
            // 
            // ucMemberStoryContextMenu
            // 
            this.ucMemberStoryContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addMenuItem,
            this.editMenuItem,
            this.detailMenuItem,
            this.deleteMenuItem,
            this.moveUpMenuItem,
            this.moveDownMenuItem});
            this.ucMemberStoryContextMenu.Name = "ucMemberStoryContextMenu";
            this.ucMemberStoryContextMenu.Size = new System.Drawing.Size(119, 136);
            // 
            // addMenuItem
            // 
            this.addMenuItem.Name = "addMenuItem";
            this.addMenuItem.Size = new System.Drawing.Size(118, 22);
            this.addMenuItem.Text = "添加";
            this.addMenuItem.Visible = false;
            this.addMenuItem.Click += new System.EventHandler(this.addMenuItem_Click);
            // 
            // editMenuItem
            // 
            this.editMenuItem.Name = "editMenuItem";
            this.editMenuItem.Size = new System.Drawing.Size(118, 22);
            this.editMenuItem.Text = "编辑";
            this.editMenuItem.Visible = false;
            this.editMenuItem.Click += new System.EventHandler(this.editMenuItem_Click);
            // 
            // detailMenuItem
            // 
            this.detailMenuItem.Name = "detailMenuItem";
            this.detailMenuItem.Size = new System.Drawing.Size(118, 22);
            this.detailMenuItem.Text = "详细";
            this.detailMenuItem.Visible = false;
            this.detailMenuItem.Click += new System.EventHandler(this.detailMenuItem_Click);
            // 
            // deleteMenuItem
            // 
            this.deleteMenuItem.Name = "deleteMenuItem";
            this.deleteMenuItem.Size = new System.Drawing.Size(118, 22);
            this.deleteMenuItem.Text = "删除";
            this.deleteMenuItem.Visible = false;
            this.deleteMenuItem.Click += new System.EventHandler(this.deleteMenuItem_Click);
            // 
            // moveUpMenuItem
            // 
            this.moveUpMenuItem.Name = "moveUpMenuItem";
            this.moveUpMenuItem.Size = new System.Drawing.Size(118, 22);
            this.moveUpMenuItem.Text = "排序上移";
            this.moveUpMenuItem.Visible = false;
            this.moveUpMenuItem.Click += new System.EventHandler(this.moveUpMenuItem_Click);
            // 
            // moveDownMenuItem
            // 
            this.moveDownMenuItem.Name = "moveDownMenuItem";
            this.moveDownMenuItem.Size = new System.Drawing.Size(118, 22);
            this.moveDownMenuItem.Text = "排序下移";
            this.moveDownMenuItem.Visible = false;
            this.moveDownMenuItem.Click += new System.EventHandler(this.moveDownMenuItem_Click);
            // 
            // ucStory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucMemberStoryTextBox);
            this.Name = "ucStory";
            this.Size = new System.Drawing.Size(675, 75);
            this.Load += new System.EventHandler(this.ucMemberStory_Load);
            this.ucMemberStoryContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox ucMemberStoryTextBox;
        private System.Windows.Forms.ContextMenuStrip ucMemberStoryContextMenu;
        private System.Windows.Forms.ToolStripMenuItem addMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editMenuItem;
        private System.Windows.Forms.ToolStripMenuItem detailMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveUpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveDownMenuItem;
    }
}
