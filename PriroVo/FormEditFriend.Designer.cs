namespace PriroVo
{
    partial class FormEditFriend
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditFriend));
            this.editFriendNameLabelEx = new System.Windows.Forms.Label();
            this.editFriendNameLabel = new System.Windows.Forms.Label();
            this.editFriendNameTextBox = new System.Windows.Forms.TextBox();
            this.editFriendGroupBox = new System.Windows.Forms.GroupBox();
            this.editFriendGenderGroupBox = new System.Windows.Forms.GroupBox();
            this.editFriendGenderMaleRadioBtn = new System.Windows.Forms.RadioButton();
            this.editFriendGenderFemaleRadioBtn = new System.Windows.Forms.RadioButton();
            this.editFriendLinkLabelEx = new System.Windows.Forms.Label();
            this.editFriendIntroLabelEx = new System.Windows.Forms.Label();
            this.editFriendLinkTextBox = new System.Windows.Forms.TextBox();
            this.editFriendLinkLabel = new System.Windows.Forms.Label();
            this.editFriendIntroTextBox = new System.Windows.Forms.TextBox();
            this.editFriendIntroLabel = new System.Windows.Forms.Label();
            this.editFriendGenderLabel = new System.Windows.Forms.Label();
            this.editFriendDeathPlaceTextBox = new System.Windows.Forms.TextBox();
            this.editFriendDeathPlaceLabel = new System.Windows.Forms.Label();
            this.editFriendBirthPlaceTextBox = new System.Windows.Forms.TextBox();
            this.editFriendBirthPlaceLabel = new System.Windows.Forms.Label();
            this.editFriendDeathdayLabelEx = new System.Windows.Forms.Label();
            this.editFriendBirthdayLabelEx = new System.Windows.Forms.Label();
            this.editFriendDeathdayCalendarCombo = new System.Windows.Forms.ComboBox();
            this.editFriendBirthdayCalendarCombo = new System.Windows.Forms.ComboBox();
            this.editFriendIsAliveCombo = new System.Windows.Forms.ComboBox();
            this.editFriendIsAliveLabel = new System.Windows.Forms.Label();
            this.editFriendReligionTextBox = new System.Windows.Forms.TextBox();
            this.editFriendReligionLabel = new System.Windows.Forms.Label();
            this.editFriendHaoTextBox = new System.Windows.Forms.TextBox();
            this.editFriendHaoLabel = new System.Windows.Forms.Label();
            this.editFriendNickNameTextBox = new System.Windows.Forms.TextBox();
            this.editFriendNickNameLabel = new System.Windows.Forms.Label();
            this.editFriendZiTextBox = new System.Windows.Forms.TextBox();
            this.editFriendBirthdayTextBox = new System.Windows.Forms.TextBox();
            this.editFriendDeathdayTextBox = new System.Windows.Forms.TextBox();
            this.editFriendZiLabel = new System.Windows.Forms.Label();
            this.editFriendOldNameTextBox = new System.Windows.Forms.TextBox();
            this.editFriendOldNameLabel = new System.Windows.Forms.Label();
            this.editFriendCancelBtn = new System.Windows.Forms.Button();
            this.editFriendOkBtn = new System.Windows.Forms.Button();
            this.editFriendBirthdayLabel = new System.Windows.Forms.Label();
            this.editFriendDeathdayLabel = new System.Windows.Forms.Label();
            this.editFriendEthnicCombo = new System.Windows.Forms.ComboBox();
            this.editFriendOccupationLabel = new System.Windows.Forms.Label();
            this.editFriendEthnicLabel = new System.Windows.Forms.Label();
            this.editFriendOccupationTextBox = new System.Windows.Forms.TextBox();
            this.editFriendIsAliveLabelEx = new System.Windows.Forms.Label();
            this.editFriendGroupBox.SuspendLayout();
            this.editFriendGenderGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // editFriendNameLabelEx
            // 
            this.editFriendNameLabelEx.AutoSize = true;
            this.editFriendNameLabelEx.Location = new System.Drawing.Point(266, 28);
            this.editFriendNameLabelEx.Name = "editFriendNameLabelEx";
            this.editFriendNameLabelEx.Size = new System.Drawing.Size(137, 12);
            this.editFriendNameLabelEx.TabIndex = 2;
            this.editFriendNameLabelEx.Text = "* 必填项，且必须是中文";
            // 
            // editFriendNameLabel
            // 
            this.editFriendNameLabel.AutoSize = true;
            this.editFriendNameLabel.Location = new System.Drawing.Point(90, 28);
            this.editFriendNameLabel.Name = "editFriendNameLabel";
            this.editFriendNameLabel.Size = new System.Drawing.Size(29, 12);
            this.editFriendNameLabel.TabIndex = 0;
            this.editFriendNameLabel.Text = "姓名";
            // 
            // editFriendNameTextBox
            // 
            this.editFriendNameTextBox.AllowDrop = true;
            this.editFriendNameTextBox.Location = new System.Drawing.Point(125, 25);
            this.editFriendNameTextBox.Name = "editFriendNameTextBox";
            this.editFriendNameTextBox.Size = new System.Drawing.Size(133, 21);
            this.editFriendNameTextBox.TabIndex = 1;
            this.editFriendNameTextBox.MouseLeave += new System.EventHandler(this.editFriendNameTextBox_MouseLeave);
            // 
            // editFriendGroupBox
            // 
            this.editFriendGroupBox.Controls.Add(this.editFriendGenderGroupBox);
            this.editFriendGroupBox.Controls.Add(this.editFriendLinkLabelEx);
            this.editFriendGroupBox.Controls.Add(this.editFriendIntroLabelEx);
            this.editFriendGroupBox.Controls.Add(this.editFriendLinkTextBox);
            this.editFriendGroupBox.Controls.Add(this.editFriendLinkLabel);
            this.editFriendGroupBox.Controls.Add(this.editFriendIntroTextBox);
            this.editFriendGroupBox.Controls.Add(this.editFriendIntroLabel);
            this.editFriendGroupBox.Controls.Add(this.editFriendGenderLabel);
            this.editFriendGroupBox.Controls.Add(this.editFriendNameLabelEx);
            this.editFriendGroupBox.Controls.Add(this.editFriendNameTextBox);
            this.editFriendGroupBox.Controls.Add(this.editFriendNameLabel);
            this.editFriendGroupBox.Location = new System.Drawing.Point(12, 25);
            this.editFriendGroupBox.Name = "editFriendGroupBox";
            this.editFriendGroupBox.Size = new System.Drawing.Size(782, 204);
            this.editFriendGroupBox.TabIndex = 0;
            this.editFriendGroupBox.TabStop = false;
            this.editFriendGroupBox.Text = "快速编辑";
            // 
            // editFriendGenderGroupBox
            // 
            this.editFriendGenderGroupBox.Controls.Add(this.editFriendGenderMaleRadioBtn);
            this.editFriendGenderGroupBox.Controls.Add(this.editFriendGenderFemaleRadioBtn);
            this.editFriendGenderGroupBox.Location = new System.Drawing.Point(594, 15);
            this.editFriendGenderGroupBox.Name = "editFriendGenderGroupBox";
            this.editFriendGenderGroupBox.Size = new System.Drawing.Size(133, 31);
            this.editFriendGenderGroupBox.TabIndex = 4;
            this.editFriendGenderGroupBox.TabStop = false;
            // 
            // editFriendGenderMaleRadioBtn
            // 
            this.editFriendGenderMaleRadioBtn.Checked = true;
            this.editFriendGenderMaleRadioBtn.Location = new System.Drawing.Point(6, 9);
            this.editFriendGenderMaleRadioBtn.Name = "editFriendGenderMaleRadioBtn";
            this.editFriendGenderMaleRadioBtn.Size = new System.Drawing.Size(49, 20);
            this.editFriendGenderMaleRadioBtn.TabIndex = 5;
            this.editFriendGenderMaleRadioBtn.TabStop = true;
            this.editFriendGenderMaleRadioBtn.Text = "男";
            // 
            // editFriendGenderFemaleRadioBtn
            // 
            this.editFriendGenderFemaleRadioBtn.Location = new System.Drawing.Point(61, 9);
            this.editFriendGenderFemaleRadioBtn.Name = "editFriendGenderFemaleRadioBtn";
            this.editFriendGenderFemaleRadioBtn.Size = new System.Drawing.Size(49, 20);
            this.editFriendGenderFemaleRadioBtn.TabIndex = 6;
            this.editFriendGenderFemaleRadioBtn.TabStop = true;
            this.editFriendGenderFemaleRadioBtn.Text = "女";
            // 
            // editFriendLinkLabelEx
            // 
            this.editFriendLinkLabelEx.AutoSize = true;
            this.editFriendLinkLabelEx.Location = new System.Drawing.Point(265, 55);
            this.editFriendLinkLabelEx.Name = "editFriendLinkLabelEx";
            this.editFriendLinkLabelEx.Size = new System.Drawing.Size(149, 12);
            this.editFriendLinkLabelEx.TabIndex = 9;
            this.editFriendLinkLabelEx.Text = "请在网上家谱浏览页上获取";
            // 
            // editFriendIntroLabelEx
            // 
            this.editFriendIntroLabelEx.AutoSize = true;
            this.editFriendIntroLabelEx.Location = new System.Drawing.Point(123, 178);
            this.editFriendIntroLabelEx.Name = "editFriendIntroLabelEx";
            this.editFriendIntroLabelEx.Size = new System.Drawing.Size(41, 12);
            this.editFriendIntroLabelEx.TabIndex = 12;
            this.editFriendIntroLabelEx.Text = "字数=0";
            // 
            // editFriendLinkTextBox
            // 
            this.editFriendLinkTextBox.AllowDrop = true;
            this.editFriendLinkTextBox.Location = new System.Drawing.Point(125, 52);
            this.editFriendLinkTextBox.Name = "editFriendLinkTextBox";
            this.editFriendLinkTextBox.Size = new System.Drawing.Size(133, 21);
            this.editFriendLinkTextBox.TabIndex = 8;
            // 
            // editFriendLinkLabel
            // 
            this.editFriendLinkLabel.AutoSize = true;
            this.editFriendLinkLabel.Location = new System.Drawing.Point(66, 55);
            this.editFriendLinkLabel.Name = "editFriendLinkLabel";
            this.editFriendLinkLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.editFriendLinkLabel.Size = new System.Drawing.Size(53, 12);
            this.editFriendLinkLabel.TabIndex = 7;
            this.editFriendLinkLabel.Text = "亲友链接";
            // 
            // editFriendIntroTextBox
            // 
            this.editFriendIntroTextBox.AllowDrop = true;
            this.editFriendIntroTextBox.Location = new System.Drawing.Point(125, 82);
            this.editFriendIntroTextBox.Multiline = true;
            this.editFriendIntroTextBox.Name = "editFriendIntroTextBox";
            this.editFriendIntroTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.editFriendIntroTextBox.Size = new System.Drawing.Size(603, 88);
            this.editFriendIntroTextBox.TabIndex = 11;
            this.editFriendIntroTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.editFriendIntroTextBox_KeyUp);
            this.editFriendIntroTextBox.MouseLeave += new System.EventHandler(this.editFriendIntroTextBox_MouseLeave);
            // 
            // editFriendIntroLabel
            // 
            this.editFriendIntroLabel.AutoSize = true;
            this.editFriendIntroLabel.Location = new System.Drawing.Point(66, 82);
            this.editFriendIntroLabel.Name = "editFriendIntroLabel";
            this.editFriendIntroLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.editFriendIntroLabel.Size = new System.Drawing.Size(53, 12);
            this.editFriendIntroLabel.TabIndex = 10;
            this.editFriendIntroLabel.Text = "简要介绍";
            // 
            // editFriendGenderLabel
            // 
            this.editFriendGenderLabel.AutoSize = true;
            this.editFriendGenderLabel.Location = new System.Drawing.Point(559, 28);
            this.editFriendGenderLabel.Name = "editFriendGenderLabel";
            this.editFriendGenderLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.editFriendGenderLabel.Size = new System.Drawing.Size(29, 12);
            this.editFriendGenderLabel.TabIndex = 3;
            this.editFriendGenderLabel.Text = "性别";
            // 
            // editFriendDeathPlaceTextBox
            // 
            this.editFriendDeathPlaceTextBox.AllowDrop = true;
            this.editFriendDeathPlaceTextBox.Location = new System.Drawing.Point(606, 403);
            this.editFriendDeathPlaceTextBox.Name = "editFriendDeathPlaceTextBox";
            this.editFriendDeathPlaceTextBox.Size = new System.Drawing.Size(133, 21);
            this.editFriendDeathPlaceTextBox.TabIndex = 41;
            // 
            // editFriendDeathPlaceLabel
            // 
            this.editFriendDeathPlaceLabel.AutoSize = true;
            this.editFriendDeathPlaceLabel.Location = new System.Drawing.Point(559, 406);
            this.editFriendDeathPlaceLabel.Name = "editFriendDeathPlaceLabel";
            this.editFriendDeathPlaceLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.editFriendDeathPlaceLabel.Size = new System.Drawing.Size(41, 12);
            this.editFriendDeathPlaceLabel.TabIndex = 40;
            this.editFriendDeathPlaceLabel.Text = "辞世地";
            // 
            // editFriendBirthPlaceTextBox
            // 
            this.editFriendBirthPlaceTextBox.AllowDrop = true;
            this.editFriendBirthPlaceTextBox.Location = new System.Drawing.Point(606, 379);
            this.editFriendBirthPlaceTextBox.Name = "editFriendBirthPlaceTextBox";
            this.editFriendBirthPlaceTextBox.Size = new System.Drawing.Size(133, 21);
            this.editFriendBirthPlaceTextBox.TabIndex = 35;
            // 
            // editFriendBirthPlaceLabel
            // 
            this.editFriendBirthPlaceLabel.AutoSize = true;
            this.editFriendBirthPlaceLabel.Location = new System.Drawing.Point(559, 382);
            this.editFriendBirthPlaceLabel.Name = "editFriendBirthPlaceLabel";
            this.editFriendBirthPlaceLabel.Size = new System.Drawing.Size(41, 12);
            this.editFriendBirthPlaceLabel.TabIndex = 34;
            this.editFriendBirthPlaceLabel.Text = "出生地";
            // 
            // editFriendDeathdayLabelEx
            // 
            this.editFriendDeathdayLabelEx.AutoSize = true;
            this.editFriendDeathdayLabelEx.Location = new System.Drawing.Point(276, 405);
            this.editFriendDeathdayLabelEx.Name = "editFriendDeathdayLabelEx";
            this.editFriendDeathdayLabelEx.Size = new System.Drawing.Size(257, 12);
            this.editFriendDeathdayLabelEx.TabIndex = 39;
            this.editFriendDeathdayLabelEx.Text = "最好如“12年3月4日”或“前12年3月4日”格式";
            // 
            // editFriendBirthdayLabelEx
            // 
            this.editFriendBirthdayLabelEx.AutoSize = true;
            this.editFriendBirthdayLabelEx.Location = new System.Drawing.Point(276, 382);
            this.editFriendBirthdayLabelEx.Name = "editFriendBirthdayLabelEx";
            this.editFriendBirthdayLabelEx.Size = new System.Drawing.Size(257, 12);
            this.editFriendBirthdayLabelEx.TabIndex = 33;
            this.editFriendBirthdayLabelEx.Text = "最好如“12年3月4日”或“前12年3月4日”格式";
            // 
            // editFriendDeathdayCalendarCombo
            // 
            this.editFriendDeathdayCalendarCombo.AllowDrop = true;
            this.editFriendDeathdayCalendarCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.editFriendDeathdayCalendarCombo.FormattingEnabled = true;
            this.editFriendDeathdayCalendarCombo.Location = new System.Drawing.Point(137, 403);
            this.editFriendDeathdayCalendarCombo.Name = "editFriendDeathdayCalendarCombo";
            this.editFriendDeathdayCalendarCombo.Size = new System.Drawing.Size(47, 20);
            this.editFriendDeathdayCalendarCombo.TabIndex = 37;
            this.editFriendDeathdayCalendarCombo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.banCombo_KeyPress);
            // 
            // editFriendBirthdayCalendarCombo
            // 
            this.editFriendBirthdayCalendarCombo.AllowDrop = true;
            this.editFriendBirthdayCalendarCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.editFriendBirthdayCalendarCombo.FormattingEnabled = true;
            this.editFriendBirthdayCalendarCombo.Location = new System.Drawing.Point(137, 379);
            this.editFriendBirthdayCalendarCombo.Name = "editFriendBirthdayCalendarCombo";
            this.editFriendBirthdayCalendarCombo.Size = new System.Drawing.Size(47, 20);
            this.editFriendBirthdayCalendarCombo.TabIndex = 31;
            this.editFriendBirthdayCalendarCombo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.banCombo_KeyPress);
            // 
            // editFriendIsAliveCombo
            // 
            this.editFriendIsAliveCombo.AllowDrop = true;
            this.editFriendIsAliveCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.editFriendIsAliveCombo.FormattingEnabled = true;
            this.editFriendIsAliveCombo.Location = new System.Drawing.Point(607, 319);
            this.editFriendIsAliveCombo.Name = "editFriendIsAliveCombo";
            this.editFriendIsAliveCombo.Size = new System.Drawing.Size(133, 20);
            this.editFriendIsAliveCombo.TabIndex = 28;
            this.editFriendIsAliveCombo.SelectedIndexChanged += new System.EventHandler(this.editFriendIsAliveCombo_SelectedIndexChanged);
            // 
            // editFriendIsAliveLabel
            // 
            this.editFriendIsAliveLabel.AutoSize = true;
            this.editFriendIsAliveLabel.Location = new System.Drawing.Point(548, 322);
            this.editFriendIsAliveLabel.Name = "editFriendIsAliveLabel";
            this.editFriendIsAliveLabel.Size = new System.Drawing.Size(53, 12);
            this.editFriendIsAliveLabel.TabIndex = 27;
            this.editFriendIsAliveLabel.Text = "是否辞世";
            // 
            // editFriendReligionTextBox
            // 
            this.editFriendReligionTextBox.AllowDrop = true;
            this.editFriendReligionTextBox.Location = new System.Drawing.Point(607, 295);
            this.editFriendReligionTextBox.Name = "editFriendReligionTextBox";
            this.editFriendReligionTextBox.Size = new System.Drawing.Size(133, 21);
            this.editFriendReligionTextBox.TabIndex = 24;
            // 
            // editFriendReligionLabel
            // 
            this.editFriendReligionLabel.AutoSize = true;
            this.editFriendReligionLabel.Location = new System.Drawing.Point(572, 298);
            this.editFriendReligionLabel.Name = "editFriendReligionLabel";
            this.editFriendReligionLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.editFriendReligionLabel.Size = new System.Drawing.Size(29, 12);
            this.editFriendReligionLabel.TabIndex = 23;
            this.editFriendReligionLabel.Text = "宗教";
            // 
            // editFriendHaoTextBox
            // 
            this.editFriendHaoTextBox.AllowDrop = true;
            this.editFriendHaoTextBox.Location = new System.Drawing.Point(607, 271);
            this.editFriendHaoTextBox.Name = "editFriendHaoTextBox";
            this.editFriendHaoTextBox.Size = new System.Drawing.Size(133, 21);
            this.editFriendHaoTextBox.TabIndex = 20;
            // 
            // editFriendHaoLabel
            // 
            this.editFriendHaoLabel.AutoSize = true;
            this.editFriendHaoLabel.Location = new System.Drawing.Point(584, 274);
            this.editFriendHaoLabel.Name = "editFriendHaoLabel";
            this.editFriendHaoLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.editFriendHaoLabel.Size = new System.Drawing.Size(17, 12);
            this.editFriendHaoLabel.TabIndex = 19;
            this.editFriendHaoLabel.Text = "号";
            // 
            // editFriendNickNameTextBox
            // 
            this.editFriendNickNameTextBox.AllowDrop = true;
            this.editFriendNickNameTextBox.Location = new System.Drawing.Point(607, 247);
            this.editFriendNickNameTextBox.Name = "editFriendNickNameTextBox";
            this.editFriendNickNameTextBox.Size = new System.Drawing.Size(133, 21);
            this.editFriendNickNameTextBox.TabIndex = 16;
            // 
            // editFriendNickNameLabel
            // 
            this.editFriendNickNameLabel.AutoSize = true;
            this.editFriendNickNameLabel.Location = new System.Drawing.Point(572, 250);
            this.editFriendNickNameLabel.Name = "editFriendNickNameLabel";
            this.editFriendNickNameLabel.Size = new System.Drawing.Size(29, 12);
            this.editFriendNickNameLabel.TabIndex = 15;
            this.editFriendNickNameLabel.Text = "小名";
            // 
            // editFriendZiTextBox
            // 
            this.editFriendZiTextBox.AllowDrop = true;
            this.editFriendZiTextBox.Location = new System.Drawing.Point(137, 271);
            this.editFriendZiTextBox.Name = "editFriendZiTextBox";
            this.editFriendZiTextBox.Size = new System.Drawing.Size(133, 21);
            this.editFriendZiTextBox.TabIndex = 18;
            // 
            // editFriendBirthdayTextBox
            // 
            this.editFriendBirthdayTextBox.AllowDrop = true;
            this.editFriendBirthdayTextBox.Location = new System.Drawing.Point(184, 379);
            this.editFriendBirthdayTextBox.Name = "editFriendBirthdayTextBox";
            this.editFriendBirthdayTextBox.Size = new System.Drawing.Size(86, 21);
            this.editFriendBirthdayTextBox.TabIndex = 32;
            this.editFriendBirthdayTextBox.MouseLeave += new System.EventHandler(this.editFriendBirthdayTextBox_MouseLeave);
            // 
            // editFriendDeathdayTextBox
            // 
            this.editFriendDeathdayTextBox.AllowDrop = true;
            this.editFriendDeathdayTextBox.Location = new System.Drawing.Point(184, 403);
            this.editFriendDeathdayTextBox.Name = "editFriendDeathdayTextBox";
            this.editFriendDeathdayTextBox.Size = new System.Drawing.Size(86, 21);
            this.editFriendDeathdayTextBox.TabIndex = 38;
            this.editFriendDeathdayTextBox.MouseLeave += new System.EventHandler(this.editFriendDeathdayTextBox_MouseLeave);
            // 
            // editFriendZiLabel
            // 
            this.editFriendZiLabel.AutoSize = true;
            this.editFriendZiLabel.Location = new System.Drawing.Point(114, 274);
            this.editFriendZiLabel.Name = "editFriendZiLabel";
            this.editFriendZiLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.editFriendZiLabel.Size = new System.Drawing.Size(17, 12);
            this.editFriendZiLabel.TabIndex = 17;
            this.editFriendZiLabel.Text = "字";
            // 
            // editFriendOldNameTextBox
            // 
            this.editFriendOldNameTextBox.AllowDrop = true;
            this.editFriendOldNameTextBox.Location = new System.Drawing.Point(137, 247);
            this.editFriendOldNameTextBox.Name = "editFriendOldNameTextBox";
            this.editFriendOldNameTextBox.Size = new System.Drawing.Size(133, 21);
            this.editFriendOldNameTextBox.TabIndex = 14;
            // 
            // editFriendOldNameLabel
            // 
            this.editFriendOldNameLabel.AutoSize = true;
            this.editFriendOldNameLabel.Location = new System.Drawing.Point(54, 250);
            this.editFriendOldNameLabel.Name = "editFriendOldNameLabel";
            this.editFriendOldNameLabel.Size = new System.Drawing.Size(77, 12);
            this.editFriendOldNameLabel.TabIndex = 13;
            this.editFriendOldNameLabel.Text = "别名或曾用名";
            // 
            // editFriendCancelBtn
            // 
            this.editFriendCancelBtn.Location = new System.Drawing.Point(454, 453);
            this.editFriendCancelBtn.Name = "editFriendCancelBtn";
            this.editFriendCancelBtn.Size = new System.Drawing.Size(75, 23);
            this.editFriendCancelBtn.TabIndex = 43;
            this.editFriendCancelBtn.Text = "取消";
            this.editFriendCancelBtn.UseVisualStyleBackColor = true;
            this.editFriendCancelBtn.Click += new System.EventHandler(this.editFriendCancelBtn_Click);
            // 
            // editFriendOkBtn
            // 
            this.editFriendOkBtn.Location = new System.Drawing.Point(299, 453);
            this.editFriendOkBtn.Name = "editFriendOkBtn";
            this.editFriendOkBtn.Size = new System.Drawing.Size(75, 23);
            this.editFriendOkBtn.TabIndex = 42;
            this.editFriendOkBtn.Text = "确认";
            this.editFriendOkBtn.UseVisualStyleBackColor = true;
            this.editFriendOkBtn.Click += new System.EventHandler(this.editFriendOkBtn_Click);
            this.editFriendOkBtn.MouseEnter += new System.EventHandler(this.editFriendOkBtn_MouseEnter);
            // 
            // editFriendBirthdayLabel
            // 
            this.editFriendBirthdayLabel.AutoSize = true;
            this.editFriendBirthdayLabel.Location = new System.Drawing.Point(90, 382);
            this.editFriendBirthdayLabel.Name = "editFriendBirthdayLabel";
            this.editFriendBirthdayLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.editFriendBirthdayLabel.Size = new System.Drawing.Size(41, 12);
            this.editFriendBirthdayLabel.TabIndex = 30;
            this.editFriendBirthdayLabel.Text = "出生日";
            // 
            // editFriendDeathdayLabel
            // 
            this.editFriendDeathdayLabel.AutoSize = true;
            this.editFriendDeathdayLabel.Location = new System.Drawing.Point(90, 406);
            this.editFriendDeathdayLabel.Name = "editFriendDeathdayLabel";
            this.editFriendDeathdayLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.editFriendDeathdayLabel.Size = new System.Drawing.Size(41, 12);
            this.editFriendDeathdayLabel.TabIndex = 36;
            this.editFriendDeathdayLabel.Text = "辞世日";
            // 
            // editFriendEthnicCombo
            // 
            this.editFriendEthnicCombo.AllowDrop = true;
            this.editFriendEthnicCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.editFriendEthnicCombo.FormattingEnabled = true;
            this.editFriendEthnicCombo.Location = new System.Drawing.Point(137, 295);
            this.editFriendEthnicCombo.Name = "editFriendEthnicCombo";
            this.editFriendEthnicCombo.Size = new System.Drawing.Size(133, 20);
            this.editFriendEthnicCombo.TabIndex = 22;
            this.editFriendEthnicCombo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.banCombo_KeyPress);
            // 
            // editFriendOccupationLabel
            // 
            this.editFriendOccupationLabel.AutoSize = true;
            this.editFriendOccupationLabel.Location = new System.Drawing.Point(102, 321);
            this.editFriendOccupationLabel.Name = "editFriendOccupationLabel";
            this.editFriendOccupationLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.editFriendOccupationLabel.Size = new System.Drawing.Size(29, 12);
            this.editFriendOccupationLabel.TabIndex = 25;
            this.editFriendOccupationLabel.Text = "职业";
            // 
            // editFriendEthnicLabel
            // 
            this.editFriendEthnicLabel.AutoSize = true;
            this.editFriendEthnicLabel.Location = new System.Drawing.Point(102, 298);
            this.editFriendEthnicLabel.Name = "editFriendEthnicLabel";
            this.editFriendEthnicLabel.Size = new System.Drawing.Size(29, 12);
            this.editFriendEthnicLabel.TabIndex = 21;
            this.editFriendEthnicLabel.Text = "民族";
            // 
            // editFriendOccupationTextBox
            // 
            this.editFriendOccupationTextBox.AllowDrop = true;
            this.editFriendOccupationTextBox.Location = new System.Drawing.Point(137, 318);
            this.editFriendOccupationTextBox.Name = "editFriendOccupationTextBox";
            this.editFriendOccupationTextBox.Size = new System.Drawing.Size(133, 21);
            this.editFriendOccupationTextBox.TabIndex = 26;
            // 
            // editFriendIsAliveLabelEx
            // 
            this.editFriendIsAliveLabelEx.AutoSize = true;
            this.editFriendIsAliveLabelEx.Location = new System.Drawing.Point(746, 321);
            this.editFriendIsAliveLabelEx.Name = "editFriendIsAliveLabelEx";
            this.editFriendIsAliveLabelEx.Size = new System.Drawing.Size(11, 12);
            this.editFriendIsAliveLabelEx.TabIndex = 29;
            this.editFriendIsAliveLabelEx.Text = "*";
            // 
            // FormEditFriend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(806, 500);
            this.Controls.Add(this.editFriendIsAliveLabelEx);
            this.Controls.Add(this.editFriendIsAliveCombo);
            this.Controls.Add(this.editFriendIsAliveLabel);
            this.Controls.Add(this.editFriendGroupBox);
            this.Controls.Add(this.editFriendDeathPlaceTextBox);
            this.Controls.Add(this.editFriendDeathPlaceLabel);
            this.Controls.Add(this.editFriendBirthPlaceTextBox);
            this.Controls.Add(this.editFriendBirthPlaceLabel);
            this.Controls.Add(this.editFriendDeathdayLabelEx);
            this.Controls.Add(this.editFriendBirthdayLabelEx);
            this.Controls.Add(this.editFriendDeathdayCalendarCombo);
            this.Controls.Add(this.editFriendBirthdayCalendarCombo);
            this.Controls.Add(this.editFriendReligionTextBox);
            this.Controls.Add(this.editFriendReligionLabel);
            this.Controls.Add(this.editFriendHaoTextBox);
            this.Controls.Add(this.editFriendHaoLabel);
            this.Controls.Add(this.editFriendNickNameTextBox);
            this.Controls.Add(this.editFriendNickNameLabel);
            this.Controls.Add(this.editFriendZiTextBox);
            this.Controls.Add(this.editFriendBirthdayTextBox);
            this.Controls.Add(this.editFriendDeathdayTextBox);
            this.Controls.Add(this.editFriendZiLabel);
            this.Controls.Add(this.editFriendOldNameTextBox);
            this.Controls.Add(this.editFriendOldNameLabel);
            this.Controls.Add(this.editFriendCancelBtn);
            this.Controls.Add(this.editFriendOkBtn);
            this.Controls.Add(this.editFriendBirthdayLabel);
            this.Controls.Add(this.editFriendDeathdayLabel);
            this.Controls.Add(this.editFriendEthnicCombo);
            this.Controls.Add(this.editFriendOccupationLabel);
            this.Controls.Add(this.editFriendEthnicLabel);
            this.Controls.Add(this.editFriendOccupationTextBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormEditFriend";
            this.Text = "编辑好友";
            this.Load += new System.EventHandler(this.EditFriend_Load);
            this.editFriendGroupBox.ResumeLayout(false);
            this.editFriendGroupBox.PerformLayout();
            this.editFriendGenderGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox editFriendGroupBox;
        private System.Windows.Forms.Label editFriendNameLabelEx;
        private System.Windows.Forms.TextBox editFriendNameTextBox;
        private System.Windows.Forms.Label editFriendNameLabel;
        private System.Windows.Forms.RadioButton editFriendGenderMaleRadioBtn;
        private System.Windows.Forms.RadioButton editFriendGenderFemaleRadioBtn;
        private System.Windows.Forms.Label editFriendGenderLabel;
        private System.Windows.Forms.GroupBox editFriendGenderGroupBox;
        private System.Windows.Forms.Label editFriendLinkLabelEx;
        private System.Windows.Forms.TextBox editFriendLinkTextBox;
        private System.Windows.Forms.Label editFriendLinkLabel;
        private System.Windows.Forms.ComboBox editFriendIsAliveCombo;
        private System.Windows.Forms.Label editFriendIsAliveLabel;
        private System.Windows.Forms.Label editFriendIsAliveLabelEx;
        private System.Windows.Forms.TextBox editFriendDeathPlaceTextBox;
        private System.Windows.Forms.Label editFriendDeathPlaceLabel;
        private System.Windows.Forms.Label editFriendDeathdayLabelEx;
        private System.Windows.Forms.TextBox editFriendDeathdayTextBox;
        private System.Windows.Forms.ComboBox editFriendDeathdayCalendarCombo;
        private System.Windows.Forms.Label editFriendDeathdayLabel;
        private System.Windows.Forms.TextBox editFriendBirthPlaceTextBox;
        private System.Windows.Forms.Label editFriendBirthPlaceLabel;
        private System.Windows.Forms.Label editFriendBirthdayLabelEx;
        private System.Windows.Forms.TextBox editFriendBirthdayTextBox;
        private System.Windows.Forms.ComboBox editFriendBirthdayCalendarCombo;
        private System.Windows.Forms.Label editFriendBirthdayLabel;
        private System.Windows.Forms.Label editFriendIntroLabelEx;
        private System.Windows.Forms.TextBox editFriendIntroTextBox;
        private System.Windows.Forms.Label editFriendIntroLabel;
        private System.Windows.Forms.TextBox editFriendReligionTextBox;
        private System.Windows.Forms.Label editFriendReligionLabel;
        private System.Windows.Forms.TextBox editFriendHaoTextBox;
        private System.Windows.Forms.Label editFriendHaoLabel;
        private System.Windows.Forms.TextBox editFriendNickNameTextBox;
        private System.Windows.Forms.Label editFriendNickNameLabel;
        private System.Windows.Forms.TextBox editFriendZiTextBox;
        private System.Windows.Forms.Label editFriendZiLabel;
        private System.Windows.Forms.TextBox editFriendOldNameTextBox;
        private System.Windows.Forms.Label editFriendOldNameLabel;
        private System.Windows.Forms.ComboBox editFriendEthnicCombo;
        private System.Windows.Forms.Label editFriendEthnicLabel;
        private System.Windows.Forms.TextBox editFriendOccupationTextBox;
        private System.Windows.Forms.Label editFriendOccupationLabel;
        private System.Windows.Forms.Button editFriendCancelBtn;
        private System.Windows.Forms.Button editFriendOkBtn;
    }
}
