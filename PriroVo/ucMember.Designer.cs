namespace PriroVo
{
    partial class ucMember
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ucMemberPictureBox = new System.Windows.Forms.PictureBox();
            this.ucMemberTextBox = new System.Windows.Forms.TextBox();
            this.ucMemberContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.highlightMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addPhotoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deletePhotoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayPhotoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveUpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveDownMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.detailMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.ucMemberPictureBox)).BeginInit();
            this.ucMemberContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucMemberPictureBox
            // 
            this.ucMemberPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucMemberPictureBox.Location = new System.Drawing.Point(7, 3);
            this.ucMemberPictureBox.Name = "ucMemberPictureBox";
            this.ucMemberPictureBox.Size = new System.Drawing.Size(66, 69);
            this.ucMemberPictureBox.TabIndex = 0;
            this.ucMemberPictureBox.TabStop = false;
            // 
            // ucMemberTextBox
            // 
            this.ucMemberTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ucMemberTextBox.ContextMenuStrip = this.ucMemberContextMenu;
            this.ucMemberTextBox.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ucMemberTextBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ucMemberTextBox.Location = new System.Drawing.Point(86, 11);
            this.ucMemberTextBox.Multiline = true;
            this.ucMemberTextBox.Name = "ucMemberTextBox";
            this.ucMemberTextBox.Size = new System.Drawing.Size(586, 55);
            this.ucMemberTextBox.TabIndex = 2;
            // 
            // ucMemberContextMenu
            // 
            this.ucMemberContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addMenuItem,
            this.editMenuItem,
            this.highlightMenuItem,
            this.detailMenuItem,
            this.addPhotoMenuItem,
            this.deletePhotoMenuItem,
            this.displayPhotoMenuItem,
            this.deleteMenuItem,
            this.moveUpMenuItem,
            this.moveDownMenuItem});
            this.ucMemberContextMenu.Name = "ucMemberContextMenu";
            this.ucMemberContextMenu.Size = new System.Drawing.Size(119, 180);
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
            // highlightMenuItem
            // 
            this.highlightMenuItem.Name = "highlightMenuItem";
            this.highlightMenuItem.Size = new System.Drawing.Size(118, 22);
            this.highlightMenuItem.Text = "世图定位";
            this.highlightMenuItem.Visible = false;
            this.highlightMenuItem.Click += new System.EventHandler(this.highlightMenuItem_Click);
            // 
            // addPhotoMenuItem
            // 
            this.addPhotoMenuItem.Name = "addPhotoMenuItem";
            this.addPhotoMenuItem.Size = new System.Drawing.Size(118, 22);
            this.addPhotoMenuItem.Text = "编辑图片";
            this.addPhotoMenuItem.Visible = false;
            this.addPhotoMenuItem.Click += new System.EventHandler(this.addPhotoMenuItem_Click);
            // 
            // deletePhotoMenuItem
            // 
            this.deletePhotoMenuItem.Name = "deletePhotoMenuItem";
            this.deletePhotoMenuItem.Size = new System.Drawing.Size(118, 22);
            this.deletePhotoMenuItem.Text = "删除图片";
            this.deletePhotoMenuItem.Visible = false;
            this.deletePhotoMenuItem.Click += new System.EventHandler(this.deletePhotoMenuItem_Click);
            // 
            // displayPhotoMenuItem
            // 
            this.displayPhotoMenuItem.Name = "displayPhotoMenuItem";
            this.displayPhotoMenuItem.Size = new System.Drawing.Size(118, 22);
            this.displayPhotoMenuItem.Text = "显示编辑";
            this.displayPhotoMenuItem.Visible = false;
            this.displayPhotoMenuItem.Click += new System.EventHandler(this.displayPhotoMenuItem_Click);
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
            // detailMenuItem
            // 
            this.detailMenuItem.Name = "detailMenuItem";
            this.detailMenuItem.Size = new System.Drawing.Size(118, 22);
            this.detailMenuItem.Text = "详细";
            this.detailMenuItem.Visible = false;
            this.detailMenuItem.Click += new System.EventHandler(this.detailMenuItem_Click);
            // 
            // ucMember
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucMemberTextBox);
            this.Controls.Add(this.ucMemberPictureBox);
            this.Name = "ucMember";
            this.Size = new System.Drawing.Size(675, 75);
            this.Load += new System.EventHandler(this.ucMember_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ucMemberPictureBox)).EndInit();
            this.ucMemberContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox ucMemberPictureBox;
        private System.Windows.Forms.TextBox ucMemberTextBox;
        private System.Windows.Forms.ContextMenuStrip ucMemberContextMenu;
        private System.Windows.Forms.ToolStripMenuItem addMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editMenuItem;
        private System.Windows.Forms.ToolStripMenuItem detailMenuItem;
        private System.Windows.Forms.ToolStripMenuItem highlightMenuItem;
        private System.Windows.Forms.ToolStripMenuItem displayPhotoMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addPhotoMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deletePhotoMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveUpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveDownMenuItem;
    }
}
