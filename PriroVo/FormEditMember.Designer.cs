using System;

namespace PriroVo
{
    partial class FormEditMember
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof (PriroVo.FormEditMember));
            this.editMemberCancelBtn = new System.Windows.Forms.Button();
            this.editMemberOkBtn = new System.Windows.Forms.Button();
            this.editMemberIntroLabelEx = new System.Windows.Forms.Label();
            this.editMemberIntroTextBox = new System.Windows.Forms.TextBox();
            this.editMemberIntroLabel = new System.Windows.Forms.Label();
            this.editMemberCityTextBox = new System.Windows.Forms.TextBox();
            this.editMemberCityLabel = new System.Windows.Forms.Label();
            this.editMemberEthnicCombo = new System.Windows.Forms.ComboBox();
            this.editMemberEthnicLabel = new System.Windows.Forms.Label();
            this.editMemberAllowTributeLabel = new System.Windows.Forms.Label();
            this.editMemberAllowArticleLabel = new System.Windows.Forms.Label();
            this.editMemberAllowMemberLabel = new System.Windows.Forms.Label();
            this.editMemberGenderLabel = new System.Windows.Forms.Label();
            this.editMemberOccupationTextBox = new System.Windows.Forms.TextBox();
            this.editMemberOccupationLabel = new System.Windows.Forms.Label();
            this.editMemberNameLabelEx = new System.Windows.Forms.Label();
            this.editMemberNameTextBox = new System.Windows.Forms.TextBox();
            this.editMemberNameLabel = new System.Windows.Forms.Label();
            this.editMemberSurnameLabelEx = new System.Windows.Forms.Label();
            this.editMemberSurnameTextBox = new System.Windows.Forms.TextBox();
            this.editMemberSurnameLabel = new System.Windows.Forms.Label();
            this.editMemberZibeiTextBox = new System.Windows.Forms.TextBox();
            this.editMemberZibeiLabel = new System.Windows.Forms.Label();
            this.editMemberShihaoTextBox = new System.Windows.Forms.TextBox();
            this.editMemberShihaoLabel = new System.Windows.Forms.Label();
            this.editMemberAllowCelebrityLabelEx = new System.Windows.Forms.Label();
            this.editMemberAllowCelebrityLabel = new System.Windows.Forms.Label();
            this.editMemberZiTextBox = new System.Windows.Forms.TextBox();
            this.editMemberZiLabel = new System.Windows.Forms.Label();
            this.editMemberOldNameTextBox = new System.Windows.Forms.TextBox();
            this.editMemberOldNameLabel = new System.Windows.Forms.Label();
            this.editMemberHaoTextBox = new System.Windows.Forms.TextBox();
            this.editMemberHaoLabel = new System.Windows.Forms.Label();
            this.editMemberNickNameTextBox = new System.Windows.Forms.TextBox();
            this.editMemberNickNameLabel = new System.Windows.Forms.Label();
            this.editMemberReligionTextBox = new System.Windows.Forms.TextBox();
            this.editMemberReligionLabel = new System.Windows.Forms.Label();
            this.editMemberIsAliveCombo = new System.Windows.Forms.ComboBox();
            this.editMemberIsAliveLabel = new System.Windows.Forms.Label();
            this.editMemberRelationCombo = new System.Windows.Forms.ComboBox();
            this.editMemberRelationLabel = new System.Windows.Forms.Label();
            this.editMemberDeathdayTextBox = new System.Windows.Forms.TextBox();
            this.editMemberDeathdayLabel = new System.Windows.Forms.Label();
            this.editMemberDeathdayLabelEx = new System.Windows.Forms.Label();
            this.editMemberDeathPlaceTextBox = new System.Windows.Forms.TextBox();
            this.editMemberDeathdayCalendarCombo = new System.Windows.Forms.ComboBox();
            this.editMemberDeathPlaceLabel = new System.Windows.Forms.Label();
            this.editMemberBirthdayTextBox = new System.Windows.Forms.TextBox();
            this.editMemberBirthdayLabel = new System.Windows.Forms.Label();
            this.editMemberBirthdayLabelEx = new System.Windows.Forms.Label();
            this.editMemberBirthPlaceTextBox = new System.Windows.Forms.TextBox();
            this.editMemberBirthdayCalendarCombo = new System.Windows.Forms.ComboBox();
            this.editMemberBirthPlaceLabel = new System.Windows.Forms.Label();
            this.editMemberSiblingOrderLabelEx = new System.Windows.Forms.Label();
            this.editMemberSiblingOrderTextBox = new System.Windows.Forms.TextBox();
            this.editMemberSiblingOrderLabel = new System.Windows.Forms.Label();
            this.editMemberProvinceCombo = new System.Windows.Forms.ComboBox();
            this.editMemberProvinceLabel = new System.Windows.Forms.Label();
            this.editMemberBlogTextBox = new System.Windows.Forms.TextBox();
            this.editMemberBlogLabel = new System.Windows.Forms.Label();
            this.editMemberPhoneTextBox = new System.Windows.Forms.TextBox();
            this.editMemberPhoneLabel = new System.Windows.Forms.Label();
            this.editMemberImTextBox = new System.Windows.Forms.TextBox();
            this.editMemberImLabel = new System.Windows.Forms.Label();
            this.editMemberEmailTextBox = new System.Windows.Forms.TextBox();
            this.editMemberEmailLabel = new System.Windows.Forms.Label();
            this.editMemberBioParentCombo = new System.Windows.Forms.ComboBox();
            this.editMemberBioParentLabel = new System.Windows.Forms.Label();
            this.editMemberGroupBox = new System.Windows.Forms.GroupBox();
            this.allowCelebrityGroupBox = new System.Windows.Forms.GroupBox();
            this.editMemberAllowCelebrityYesRadioBtn = new System.Windows.Forms.RadioButton();
            this.editMemberAllowCelebrityNoRadioBtn = new System.Windows.Forms.RadioButton();
            this.AllowArticleGroupBox = new System.Windows.Forms.GroupBox();
            this.editMemberAllowArticleNoRadioBtn = new System.Windows.Forms.RadioButton();
            this.editMemberAllowArticleYesRadioBtn = new System.Windows.Forms.RadioButton();
            this.allowTributeGroupBox = new System.Windows.Forms.GroupBox();
            this.editMemberAllowTributeNoRadioBtn = new System.Windows.Forms.RadioButton();
            this.editMemberAllowTributeYesRadioBtn = new System.Windows.Forms.RadioButton();
            this.allowMemberGroupBox = new System.Windows.Forms.GroupBox();
            this.editMemberAllowMemberNoRadioBtn = new System.Windows.Forms.RadioButton();
            this.editMemberAllowMemberYesRadioBtn = new System.Windows.Forms.RadioButton();
            this.genderGroupBox = new System.Windows.Forms.GroupBox();
            this.editMemberGenderFemaleRadioBtn = new System.Windows.Forms.RadioButton();
            this.editMemberGenderMaleRadioBtn = new System.Windows.Forms.RadioButton();
            this.editMemberGroupBox.SuspendLayout();
            this.allowCelebrityGroupBox.SuspendLayout();
            this.AllowArticleGroupBox.SuspendLayout();
            this.allowTributeGroupBox.SuspendLayout();
            this.allowMemberGroupBox.SuspendLayout();
            this.genderGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // editMemberCancelBtn
            // 
            this.editMemberCancelBtn.Location = new System.Drawing.Point(495, 647);
            this.editMemberCancelBtn.Name = "editMemberCancelBtn";
            this.editMemberCancelBtn.Size = new System.Drawing.Size(75, 23);
            this.editMemberCancelBtn.TabIndex = 89;
            this.editMemberCancelBtn.Text = "取消";
            this.editMemberCancelBtn.UseVisualStyleBackColor = true;
            this.editMemberCancelBtn.Click += new System.EventHandler(this.editMemberCancelBtn_Click);
            // 
            // editMemberOkBtn
            // 
            this.editMemberOkBtn.Location = new System.Drawing.Point(340, 647);
            this.editMemberOkBtn.Name = "editMemberOkBtn";
            this.editMemberOkBtn.Size = new System.Drawing.Size(75, 23);
            this.editMemberOkBtn.TabIndex = 88;
            this.editMemberOkBtn.Text = "确认";
            this.editMemberOkBtn.UseVisualStyleBackColor = true;
            this.editMemberOkBtn.Click += new System.EventHandler(this.editMemberOkBtn_Click);
            this.editMemberOkBtn.MouseEnter += new System.EventHandler(this.editMemberOkBtn_MouseEnter);
            // 
            // editMemberIntroLabelEx
            // 
            this.editMemberIntroLabelEx.AutoSize = true;
            this.editMemberIntroLabelEx.Location = new System.Drawing.Point(115, 286);
            this.editMemberIntroLabelEx.Name = "editMemberIntroLabelEx";
            this.editMemberIntroLabelEx.Size = new System.Drawing.Size(41, 12);
            this.editMemberIntroLabelEx.TabIndex = 36;
            this.editMemberIntroLabelEx.Text = "字数=0";
            // 
            // editMemberIntroTextBox
            // 
            this.editMemberIntroTextBox.AllowDrop = true;
            this.editMemberIntroTextBox.Location = new System.Drawing.Point(117, 190);
            this.editMemberIntroTextBox.Multiline = true;
            this.editMemberIntroTextBox.Name = "editMemberIntroTextBox";
            this.editMemberIntroTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.editMemberIntroTextBox.Size = new System.Drawing.Size(603, 88);
            this.editMemberIntroTextBox.TabIndex = 35;
            this.editMemberIntroTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.editMemberIntroTextBox_KeyUp);
            this.editMemberIntroTextBox.MouseLeave += new System.EventHandler(this.editMemberIntroTextBox_MouseLeave);
            // 
            // editMemberIntroLabel
            // 
            this.editMemberIntroLabel.AutoSize = true;
            this.editMemberIntroLabel.Location = new System.Drawing.Point(58, 190);
            this.editMemberIntroLabel.Name = "editMemberIntroLabel";
            this.editMemberIntroLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.editMemberIntroLabel.Size = new System.Drawing.Size(53, 12);
            this.editMemberIntroLabel.TabIndex = 34;
            this.editMemberIntroLabel.Text = "简要介绍";
            // 
            // editMemberCityTextBox
            // 
            this.editMemberCityTextBox.AllowDrop = true;
            this.editMemberCityTextBox.Location = new System.Drawing.Point(130, 546);
            this.editMemberCityTextBox.Name = "editMemberCityTextBox";
            this.editMemberCityTextBox.Size = new System.Drawing.Size(133, 21);
            this.editMemberCityTextBox.TabIndex = 77;
            // 
            // editMemberCityLabel
            // 
            this.editMemberCityLabel.AutoSize = true;
            this.editMemberCityLabel.Location = new System.Drawing.Point(71, 550);
            this.editMemberCityLabel.Name = "editMemberCityLabel";
            this.editMemberCityLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.editMemberCityLabel.Size = new System.Drawing.Size(53, 12);
            this.editMemberCityLabel.TabIndex = 76;
            this.editMemberCityLabel.Text = "现居城市";
            // 
            // editMemberEthnicCombo
            // 
            this.editMemberEthnicCombo.AllowDrop = true;
            this.editMemberEthnicCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.editMemberEthnicCombo.FormattingEnabled = true;
            this.editMemberEthnicCombo.Location = new System.Drawing.Point(130, 382);
            this.editMemberEthnicCombo.Name = "editMemberEthnicCombo";
            this.editMemberEthnicCombo.Size = new System.Drawing.Size(133, 20);
            this.editMemberEthnicCombo.TabIndex = 46;
            this.editMemberEthnicCombo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.banCombo_KeyPress);
            // 
            // editMemberEthnicLabel
            // 
            this.editMemberEthnicLabel.AutoSize = true;
            this.editMemberEthnicLabel.Location = new System.Drawing.Point(95, 385);
            this.editMemberEthnicLabel.Name = "editMemberEthnicLabel";
            this.editMemberEthnicLabel.Size = new System.Drawing.Size(29, 12);
            this.editMemberEthnicLabel.TabIndex = 45;
            this.editMemberEthnicLabel.Text = "民族";
            // 
            // editMemberAllowTributeLabel
            // 
            this.editMemberAllowTributeLabel.AutoSize = true;
            this.editMemberAllowTributeLabel.Location = new System.Drawing.Point(11, 156);
            this.editMemberAllowTributeLabel.Name = "editMemberAllowTributeLabel";
            this.editMemberAllowTributeLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.editMemberAllowTributeLabel.Size = new System.Drawing.Size(101, 12);
            this.editMemberAllowTributeLabel.TabIndex = 25;
            this.editMemberAllowTributeLabel.Text = "允许接受抒怀留言";
            // 
            // editMemberAllowArticleLabel
            // 
            this.editMemberAllowArticleLabel.AutoSize = true;
            this.editMemberAllowArticleLabel.Location = new System.Drawing.Point(481, 124);
            this.editMemberAllowArticleLabel.Name = "editMemberAllowArticleLabel";
            this.editMemberAllowArticleLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.editMemberAllowArticleLabel.Size = new System.Drawing.Size(101, 12);
            this.editMemberAllowArticleLabel.TabIndex = 21;
            this.editMemberAllowArticleLabel.Text = "允许发布故事文选";
            // 
            // editMemberAllowMemberLabel
            // 
            this.editMemberAllowMemberLabel.AutoSize = true;
            this.editMemberAllowMemberLabel.Location = new System.Drawing.Point(11, 124);
            this.editMemberAllowMemberLabel.Name = "editMemberAllowMemberLabel";
            this.editMemberAllowMemberLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.editMemberAllowMemberLabel.Size = new System.Drawing.Size(101, 12);
            this.editMemberAllowMemberLabel.TabIndex = 17;
            this.editMemberAllowMemberLabel.Text = "允许成员自行编辑";
            // 
            // editMemberGenderLabel
            // 
            this.editMemberGenderLabel.AutoSize = true;
            this.editMemberGenderLabel.Location = new System.Drawing.Point(83, 63);
            this.editMemberGenderLabel.Name = "editMemberGenderLabel";
            this.editMemberGenderLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.editMemberGenderLabel.Size = new System.Drawing.Size(29, 12);
            this.editMemberGenderLabel.TabIndex = 6;
            this.editMemberGenderLabel.Text = "性别";
            // 
            // editMemberOccupationTextBox
            // 
            this.editMemberOccupationTextBox.AllowDrop = true;
            this.editMemberOccupationTextBox.Location = new System.Drawing.Point(130, 406);
            this.editMemberOccupationTextBox.Name = "editMemberOccupationTextBox";
            this.editMemberOccupationTextBox.Size = new System.Drawing.Size(133, 21);
            this.editMemberOccupationTextBox.TabIndex = 50;
            // 
            // editMemberOccupationLabel
            // 
            this.editMemberOccupationLabel.AutoSize = true;
            this.editMemberOccupationLabel.Location = new System.Drawing.Point(95, 409);
            this.editMemberOccupationLabel.Name = "editMemberOccupationLabel";
            this.editMemberOccupationLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.editMemberOccupationLabel.Size = new System.Drawing.Size(29, 12);
            this.editMemberOccupationLabel.TabIndex = 49;
            this.editMemberOccupationLabel.Text = "职业";
            // 
            // editMemberNameLabelEx
            // 
            this.editMemberNameLabelEx.AutoSize = true;
            this.editMemberNameLabelEx.Location = new System.Drawing.Point(726, 29);
            this.editMemberNameLabelEx.Name = "editMemberNameLabelEx";
            this.editMemberNameLabelEx.Size = new System.Drawing.Size(137, 12);
            this.editMemberNameLabelEx.TabIndex = 5;
            this.editMemberNameLabelEx.Text = "* 必填项，且必须是中文";
            // 
            // editMemberNameTextBox
            // 
            this.editMemberNameTextBox.AllowDrop = true;
            this.editMemberNameTextBox.Location = new System.Drawing.Point(588, 26);
            this.editMemberNameTextBox.Name = "editMemberNameTextBox";
            this.editMemberNameTextBox.Size = new System.Drawing.Size(133, 21);
            this.editMemberNameTextBox.TabIndex = 4;
            this.editMemberNameTextBox.MouseLeave += new System.EventHandler(this.editMemberNameTextBox_MouseLeave);
            // 
            // editMemberNameLabel
            // 
            this.editMemberNameLabel.AutoSize = true;
            this.editMemberNameLabel.Location = new System.Drawing.Point(565, 29);
            this.editMemberNameLabel.Name = "editMemberNameLabel";
            this.editMemberNameLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.editMemberNameLabel.Size = new System.Drawing.Size(17, 12);
            this.editMemberNameLabel.TabIndex = 3;
            this.editMemberNameLabel.Text = "名";
            // 
            // editMemberSurnameLabelEx
            // 
            this.editMemberSurnameLabelEx.AutoSize = true;
            this.editMemberSurnameLabelEx.Location = new System.Drawing.Point(259, 29);
            this.editMemberSurnameLabelEx.Name = "editMemberSurnameLabelEx";
            this.editMemberSurnameLabelEx.Size = new System.Drawing.Size(137, 12);
            this.editMemberSurnameLabelEx.TabIndex = 2;
            this.editMemberSurnameLabelEx.Text = "* 必填项，且必须是中文";
            // 
            // editMemberSurnameTextBox
            // 
            this.editMemberSurnameTextBox.AllowDrop = true;
            this.editMemberSurnameTextBox.Location = new System.Drawing.Point(118, 26);
            this.editMemberSurnameTextBox.Name = "editMemberSurnameTextBox";
            this.editMemberSurnameTextBox.Size = new System.Drawing.Size(133, 21);
            this.editMemberSurnameTextBox.TabIndex = 1;
            this.editMemberSurnameTextBox.MouseLeave += new System.EventHandler(this.editMemberSurnameTextBox_MouseLeave);
            // 
            // editMemberSurnameLabel
            // 
            this.editMemberSurnameLabel.AutoSize = true;
            this.editMemberSurnameLabel.Location = new System.Drawing.Point(95, 29);
            this.editMemberSurnameLabel.Name = "editMemberSurnameLabel";
            this.editMemberSurnameLabel.Size = new System.Drawing.Size(17, 12);
            this.editMemberSurnameLabel.TabIndex = 0;
            this.editMemberSurnameLabel.Text = "姓";
            // 
            // editMemberZibeiTextBox
            // 
            this.editMemberZibeiTextBox.AllowDrop = true;
            this.editMemberZibeiTextBox.Location = new System.Drawing.Point(588, 91);
            this.editMemberZibeiTextBox.Name = "editMemberZibeiTextBox";
            this.editMemberZibeiTextBox.Size = new System.Drawing.Size(133, 21);
            this.editMemberZibeiTextBox.TabIndex = 16;
            // 
            // editMemberZibeiLabel
            // 
            this.editMemberZibeiLabel.AutoSize = true;
            this.editMemberZibeiLabel.Location = new System.Drawing.Point(529, 94);
            this.editMemberZibeiLabel.Name = "editMemberZibeiLabel";
            this.editMemberZibeiLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.editMemberZibeiLabel.Size = new System.Drawing.Size(53, 12);
            this.editMemberZibeiLabel.TabIndex = 15;
            this.editMemberZibeiLabel.Text = "字辈称号";
            // 
            // editMemberShihaoTextBox
            // 
            this.editMemberShihaoTextBox.AllowDrop = true;
            this.editMemberShihaoTextBox.Location = new System.Drawing.Point(588, 60);
            this.editMemberShihaoTextBox.Name = "editMemberShihaoTextBox";
            this.editMemberShihaoTextBox.ReadOnly = true;
            this.editMemberShihaoTextBox.Size = new System.Drawing.Size(133, 21);
            this.editMemberShihaoTextBox.TabIndex = 11;
            // 
            // editMemberShihaoLabel
            // 
            this.editMemberShihaoLabel.AutoSize = true;
            this.editMemberShihaoLabel.Location = new System.Drawing.Point(553, 63);
            this.editMemberShihaoLabel.Name = "editMemberShihaoLabel";
            this.editMemberShihaoLabel.Size = new System.Drawing.Size(29, 12);
            this.editMemberShihaoLabel.TabIndex = 10;
            this.editMemberShihaoLabel.Text = "世号";
            // 
            // editMemberAllowCelebrityLabelEx
            // 
            this.editMemberAllowCelebrityLabelEx.AutoSize = true;
            this.editMemberAllowCelebrityLabelEx.Location = new System.Drawing.Point(726, 156);
            this.editMemberAllowCelebrityLabelEx.Name = "editMemberAllowCelebrityLabelEx";
            this.editMemberAllowCelebrityLabelEx.Size = new System.Drawing.Size(161, 12);
            this.editMemberAllowCelebrityLabelEx.TabIndex = 33;
            this.editMemberAllowCelebrityLabelEx.Text = "名人会打印在“名人集锦”中";
            // 
            // editMemberAllowCelebrityLabel
            // 
            this.editMemberAllowCelebrityLabel.AutoSize = true;
            this.editMemberAllowCelebrityLabel.Location = new System.Drawing.Point(480, 156);
            this.editMemberAllowCelebrityLabel.Name = "editMemberAllowCelebrityLabel";
            this.editMemberAllowCelebrityLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.editMemberAllowCelebrityLabel.Size = new System.Drawing.Size(101, 12);
            this.editMemberAllowCelebrityLabel.TabIndex = 29;
            this.editMemberAllowCelebrityLabel.Text = "允许授予名人身份";
            // 
            // editMemberZiTextBox
            // 
            this.editMemberZiTextBox.AllowDrop = true;
            this.editMemberZiTextBox.Location = new System.Drawing.Point(130, 358);
            this.editMemberZiTextBox.Name = "editMemberZiTextBox";
            this.editMemberZiTextBox.Size = new System.Drawing.Size(133, 21);
            this.editMemberZiTextBox.TabIndex = 42;
            // 
            // editMemberZiLabel
            // 
            this.editMemberZiLabel.AutoSize = true;
            this.editMemberZiLabel.Location = new System.Drawing.Point(107, 361);
            this.editMemberZiLabel.Name = "editMemberZiLabel";
            this.editMemberZiLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.editMemberZiLabel.Size = new System.Drawing.Size(17, 12);
            this.editMemberZiLabel.TabIndex = 41;
            this.editMemberZiLabel.Text = "字";
            // 
            // editMemberOldNameTextBox
            // 
            this.editMemberOldNameTextBox.AllowDrop = true;
            this.editMemberOldNameTextBox.Location = new System.Drawing.Point(130, 334);
            this.editMemberOldNameTextBox.Name = "editMemberOldNameTextBox";
            this.editMemberOldNameTextBox.Size = new System.Drawing.Size(133, 21);
            this.editMemberOldNameTextBox.TabIndex = 38;
            // 
            // editMemberOldNameLabel
            // 
            this.editMemberOldNameLabel.AutoSize = true;
            this.editMemberOldNameLabel.Location = new System.Drawing.Point(47, 337);
            this.editMemberOldNameLabel.Name = "editMemberOldNameLabel";
            this.editMemberOldNameLabel.Size = new System.Drawing.Size(77, 12);
            this.editMemberOldNameLabel.TabIndex = 37;
            this.editMemberOldNameLabel.Text = "别名或曾用名";
            // 
            // editMemberHaoTextBox
            // 
            this.editMemberHaoTextBox.AllowDrop = true;
            this.editMemberHaoTextBox.Location = new System.Drawing.Point(600, 358);
            this.editMemberHaoTextBox.Name = "editMemberHaoTextBox";
            this.editMemberHaoTextBox.Size = new System.Drawing.Size(133, 21);
            this.editMemberHaoTextBox.TabIndex = 44;
            // 
            // editMemberHaoLabel
            // 
            this.editMemberHaoLabel.AutoSize = true;
            this.editMemberHaoLabel.Location = new System.Drawing.Point(577, 361);
            this.editMemberHaoLabel.Name = "editMemberHaoLabel";
            this.editMemberHaoLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.editMemberHaoLabel.Size = new System.Drawing.Size(17, 12);
            this.editMemberHaoLabel.TabIndex = 43;
            this.editMemberHaoLabel.Text = "号";
            // 
            // editMemberNickNameTextBox
            // 
            this.editMemberNickNameTextBox.AllowDrop = true;
            this.editMemberNickNameTextBox.Location = new System.Drawing.Point(600, 334);
            this.editMemberNickNameTextBox.Name = "editMemberNickNameTextBox";
            this.editMemberNickNameTextBox.Size = new System.Drawing.Size(133, 21);
            this.editMemberNickNameTextBox.TabIndex = 40;
            // 
            // editMemberNickNameLabel
            // 
            this.editMemberNickNameLabel.AutoSize = true;
            this.editMemberNickNameLabel.Location = new System.Drawing.Point(565, 337);
            this.editMemberNickNameLabel.Name = "editMemberNickNameLabel";
            this.editMemberNickNameLabel.Size = new System.Drawing.Size(29, 12);
            this.editMemberNickNameLabel.TabIndex = 39;
            this.editMemberNickNameLabel.Text = "小名";
            // 
            // editMemberReligionTextBox
            // 
            this.editMemberReligionTextBox.AllowDrop = true;
            this.editMemberReligionTextBox.Location = new System.Drawing.Point(600, 382);
            this.editMemberReligionTextBox.Name = "editMemberReligionTextBox";
            this.editMemberReligionTextBox.Size = new System.Drawing.Size(133, 21);
            this.editMemberReligionTextBox.TabIndex = 48;
            // 
            // editMemberReligionLabel
            // 
            this.editMemberReligionLabel.AutoSize = true;
            this.editMemberReligionLabel.Location = new System.Drawing.Point(565, 385);
            this.editMemberReligionLabel.Name = "editMemberReligionLabel";
            this.editMemberReligionLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.editMemberReligionLabel.Size = new System.Drawing.Size(29, 12);
            this.editMemberReligionLabel.TabIndex = 47;
            this.editMemberReligionLabel.Text = "宗教";
            // 
            // editMemberIsAliveCombo
            // 
            this.editMemberIsAliveCombo.AllowDrop = true;
            this.editMemberIsAliveCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.editMemberIsAliveCombo.FormattingEnabled = true;
            this.editMemberIsAliveCombo.Location = new System.Drawing.Point(600, 407);
            this.editMemberIsAliveCombo.Name = "editMemberIsAliveCombo";
            this.editMemberIsAliveCombo.Size = new System.Drawing.Size(133, 20);
            this.editMemberIsAliveCombo.TabIndex = 52;
            this.editMemberIsAliveCombo.SelectedIndexChanged += new System.EventHandler(this.editMemberIsAliveCombo_SelectedIndexChanged);
            this.editMemberIsAliveCombo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.banCombo_KeyPress);
            // 
            // editMemberIsAliveLabel
            // 
            this.editMemberIsAliveLabel.AutoSize = true;
            this.editMemberIsAliveLabel.Location = new System.Drawing.Point(541, 410);
            this.editMemberIsAliveLabel.Name = "editMemberIsAliveLabel";
            this.editMemberIsAliveLabel.Size = new System.Drawing.Size(53, 12);
            this.editMemberIsAliveLabel.TabIndex = 51;
            this.editMemberIsAliveLabel.Text = "是否辞世";
            // 
            // editMemberRelationCombo
            // 
            this.editMemberRelationCombo.AllowDrop = true;
            this.editMemberRelationCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.editMemberRelationCombo.FormattingEnabled = true;
            this.editMemberRelationCombo.Location = new System.Drawing.Point(130, 448);
            this.editMemberRelationCombo.Name = "editMemberRelationCombo";
            this.editMemberRelationCombo.Size = new System.Drawing.Size(133, 20);
            this.editMemberRelationCombo.TabIndex = 61;
            this.editMemberRelationCombo.SelectedIndexChanged += new System.EventHandler(this.editMemberParentRelation_SelectedIndexChanged);
            this.editMemberRelationCombo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.banCombo_KeyPress);
            // 
            // editMemberRelationLabel
            // 
            this.editMemberRelationLabel.AutoSize = true;
            this.editMemberRelationLabel.Location = new System.Drawing.Point(35, 451);
            this.editMemberRelationLabel.Name = "editMemberRelationLabel";
            this.editMemberRelationLabel.Size = new System.Drawing.Size(89, 12);
            this.editMemberRelationLabel.TabIndex = 60;
            this.editMemberRelationLabel.Text = "与父母血缘关系";
            // 
            // editMemberDeathdayTextBox
            // 
            this.editMemberDeathdayTextBox.AllowDrop = true;
            this.editMemberDeathdayTextBox.Location = new System.Drawing.Point(177, 495);
            this.editMemberDeathdayTextBox.Name = "editMemberDeathdayTextBox";
            this.editMemberDeathdayTextBox.Size = new System.Drawing.Size(86, 21);
            this.editMemberDeathdayTextBox.TabIndex = 72;
            this.editMemberDeathdayTextBox.Visible = false;
            this.editMemberDeathdayTextBox.MouseLeave += new System.EventHandler(this.editMemberDeathdayTextBox_MouseLeave);
            // 
            // editMemberDeathdayLabel
            // 
            this.editMemberDeathdayLabel.AutoSize = true;
            this.editMemberDeathdayLabel.Location = new System.Drawing.Point(83, 498);
            this.editMemberDeathdayLabel.Name = "editMemberDeathdayLabel";
            this.editMemberDeathdayLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.editMemberDeathdayLabel.Size = new System.Drawing.Size(41, 12);
            this.editMemberDeathdayLabel.TabIndex = 70;
            this.editMemberDeathdayLabel.Text = "辞世日";
            this.editMemberDeathdayLabel.Visible = false;
            // 
            // editMemberDeathdayLabelEx
            // 
            this.editMemberDeathdayLabelEx.AutoSize = true;
            this.editMemberDeathdayLabelEx.Location = new System.Drawing.Point(269, 497);
            this.editMemberDeathdayLabelEx.Name = "editMemberDeathdayLabelEx";
            this.editMemberDeathdayLabelEx.Size = new System.Drawing.Size(257, 12);
            this.editMemberDeathdayLabelEx.TabIndex = 73;
            this.editMemberDeathdayLabelEx.Text = "最好如“12年3月4日”或“前12年3月4日”格式";
            this.editMemberDeathdayLabelEx.Visible = false;
            // 
            // editMemberDeathPlaceTextBox
            // 
            this.editMemberDeathPlaceTextBox.AllowDrop = true;
            this.editMemberDeathPlaceTextBox.Location = new System.Drawing.Point(599, 495);
            this.editMemberDeathPlaceTextBox.Name = "editMemberDeathPlaceTextBox";
            this.editMemberDeathPlaceTextBox.Size = new System.Drawing.Size(133, 21);
            this.editMemberDeathPlaceTextBox.TabIndex = 75;
            this.editMemberDeathPlaceTextBox.Visible = false;
            // 
            // editMemberDeathdayCalendarCombo
            // 
            this.editMemberDeathdayCalendarCombo.AllowDrop = true;
            this.editMemberDeathdayCalendarCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.editMemberDeathdayCalendarCombo.FormattingEnabled = true;
            this.editMemberDeathdayCalendarCombo.Location = new System.Drawing.Point(130, 495);
            this.editMemberDeathdayCalendarCombo.Name = "editMemberDeathdayCalendarCombo";
            this.editMemberDeathdayCalendarCombo.Size = new System.Drawing.Size(47, 20);
            this.editMemberDeathdayCalendarCombo.TabIndex = 71;
            this.editMemberDeathdayCalendarCombo.Visible = false;
            this.editMemberDeathdayCalendarCombo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.banCombo_KeyPress);
            // 
            // editMemberDeathPlaceLabel
            // 
            this.editMemberDeathPlaceLabel.AutoSize = true;
            this.editMemberDeathPlaceLabel.Location = new System.Drawing.Point(552, 498);
            this.editMemberDeathPlaceLabel.Name = "editMemberDeathPlaceLabel";
            this.editMemberDeathPlaceLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.editMemberDeathPlaceLabel.Size = new System.Drawing.Size(41, 12);
            this.editMemberDeathPlaceLabel.TabIndex = 74;
            this.editMemberDeathPlaceLabel.Text = "辞世地";
            this.editMemberDeathPlaceLabel.Visible = false;
            // 
            // editMemberBirthdayTextBox
            // 
            this.editMemberBirthdayTextBox.AllowDrop = true;
            this.editMemberBirthdayTextBox.Location = new System.Drawing.Point(177, 471);
            this.editMemberBirthdayTextBox.Name = "editMemberBirthdayTextBox";
            this.editMemberBirthdayTextBox.Size = new System.Drawing.Size(86, 21);
            this.editMemberBirthdayTextBox.TabIndex = 66;
            this.editMemberBirthdayTextBox.MouseLeave += new System.EventHandler(this.editMemberBirthdayTextBox_MouseLeave);
            // 
            // editMemberBirthdayLabel
            // 
            this.editMemberBirthdayLabel.AutoSize = true;
            this.editMemberBirthdayLabel.Location = new System.Drawing.Point(83, 474);
            this.editMemberBirthdayLabel.Name = "editMemberBirthdayLabel";
            this.editMemberBirthdayLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.editMemberBirthdayLabel.Size = new System.Drawing.Size(41, 12);
            this.editMemberBirthdayLabel.TabIndex = 64;
            this.editMemberBirthdayLabel.Text = "出生日";
            // 
            // editMemberBirthdayLabelEx
            // 
            this.editMemberBirthdayLabelEx.AutoSize = true;
            this.editMemberBirthdayLabelEx.Location = new System.Drawing.Point(269, 474);
            this.editMemberBirthdayLabelEx.Name = "editMemberBirthdayLabelEx";
            this.editMemberBirthdayLabelEx.Size = new System.Drawing.Size(257, 12);
            this.editMemberBirthdayLabelEx.TabIndex = 67;
            this.editMemberBirthdayLabelEx.Text = "最好如“12年3月4日”或“前12年3月4日”格式";
            // 
            // editMemberBirthPlaceTextBox
            // 
            this.editMemberBirthPlaceTextBox.AllowDrop = true;
            this.editMemberBirthPlaceTextBox.Location = new System.Drawing.Point(599, 471);
            this.editMemberBirthPlaceTextBox.Name = "editMemberBirthPlaceTextBox";
            this.editMemberBirthPlaceTextBox.Size = new System.Drawing.Size(133, 21);
            this.editMemberBirthPlaceTextBox.TabIndex = 69;
            // 
            // editMemberBirthdayCalendarCombo
            // 
            this.editMemberBirthdayCalendarCombo.AllowDrop = true;
            this.editMemberBirthdayCalendarCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.editMemberBirthdayCalendarCombo.FormattingEnabled = true;
            this.editMemberBirthdayCalendarCombo.Location = new System.Drawing.Point(130, 471);
            this.editMemberBirthdayCalendarCombo.Name = "editMemberBirthdayCalendarCombo";
            this.editMemberBirthdayCalendarCombo.Size = new System.Drawing.Size(47, 20);
            this.editMemberBirthdayCalendarCombo.TabIndex = 65;
            this.editMemberBirthdayCalendarCombo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.banCombo_KeyPress);
            // 
            // editMemberBirthPlaceLabel
            // 
            this.editMemberBirthPlaceLabel.AutoSize = true;
            this.editMemberBirthPlaceLabel.Location = new System.Drawing.Point(552, 474);
            this.editMemberBirthPlaceLabel.Name = "editMemberBirthPlaceLabel";
            this.editMemberBirthPlaceLabel.Size = new System.Drawing.Size(41, 12);
            this.editMemberBirthPlaceLabel.TabIndex = 68;
            this.editMemberBirthPlaceLabel.Text = "出生地";
            // 
            // editMemberSiblingOrderLabelEx
            // 
            this.editMemberSiblingOrderLabelEx.AutoSize = true;
            this.editMemberSiblingOrderLabelEx.Location = new System.Drawing.Point(259, 94);
            this.editMemberSiblingOrderLabelEx.Name = "editMemberSiblingOrderLabelEx";
            this.editMemberSiblingOrderLabelEx.Size = new System.Drawing.Size(65, 12);
            this.editMemberSiblingOrderLabelEx.TabIndex = 14;
            this.editMemberSiblingOrderLabelEx.Text = "如“长子”";
            // 
            // editMemberSiblingOrderTextBox
            // 
            this.editMemberSiblingOrderTextBox.AllowDrop = true;
            this.editMemberSiblingOrderTextBox.Location = new System.Drawing.Point(118, 91);
            this.editMemberSiblingOrderTextBox.Name = "editMemberSiblingOrderTextBox";
            this.editMemberSiblingOrderTextBox.Size = new System.Drawing.Size(133, 21);
            this.editMemberSiblingOrderTextBox.TabIndex = 13;
            // 
            // editMemberSiblingOrderLabel
            // 
            this.editMemberSiblingOrderLabel.AutoSize = true;
            this.editMemberSiblingOrderLabel.Location = new System.Drawing.Point(59, 94);
            this.editMemberSiblingOrderLabel.Name = "editMemberSiblingOrderLabel";
            this.editMemberSiblingOrderLabel.Size = new System.Drawing.Size(53, 12);
            this.editMemberSiblingOrderLabel.TabIndex = 12;
            this.editMemberSiblingOrderLabel.Text = "排行次序";
            // 
            // editMemberProvinceCombo
            // 
            this.editMemberProvinceCombo.AllowDrop = true;
            this.editMemberProvinceCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.editMemberProvinceCombo.FormattingEnabled = true;
            this.editMemberProvinceCombo.Location = new System.Drawing.Point(599, 547);
            this.editMemberProvinceCombo.Name = "editMemberProvinceCombo";
            this.editMemberProvinceCombo.Size = new System.Drawing.Size(133, 20);
            this.editMemberProvinceCombo.TabIndex = 79;
            this.editMemberProvinceCombo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.banCombo_KeyPress);
            // 
            // editMemberProvinceLabel
            // 
            this.editMemberProvinceLabel.AutoSize = true;
            this.editMemberProvinceLabel.Location = new System.Drawing.Point(541, 550);
            this.editMemberProvinceLabel.Name = "editMemberProvinceLabel";
            this.editMemberProvinceLabel.Size = new System.Drawing.Size(53, 12);
            this.editMemberProvinceLabel.TabIndex = 78;
            this.editMemberProvinceLabel.Text = "现居省份";
            // 
            // editMemberBlogTextBox
            // 
            this.editMemberBlogTextBox.AllowDrop = true;
            this.editMemberBlogTextBox.Location = new System.Drawing.Point(600, 594);
            this.editMemberBlogTextBox.Name = "editMemberBlogTextBox";
            this.editMemberBlogTextBox.Size = new System.Drawing.Size(133, 21);
            this.editMemberBlogTextBox.TabIndex = 87;
            // 
            // editMemberBlogLabel
            // 
            this.editMemberBlogLabel.AutoSize = true;
            this.editMemberBlogLabel.Location = new System.Drawing.Point(541, 597);
            this.editMemberBlogLabel.Name = "editMemberBlogLabel";
            this.editMemberBlogLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.editMemberBlogLabel.Size = new System.Drawing.Size(53, 12);
            this.editMemberBlogLabel.TabIndex = 86;
            this.editMemberBlogLabel.Text = "博客地址";
            // 
            // editMemberPhoneTextBox
            // 
            this.editMemberPhoneTextBox.AllowDrop = true;
            this.editMemberPhoneTextBox.Location = new System.Drawing.Point(600, 570);
            this.editMemberPhoneTextBox.Name = "editMemberPhoneTextBox";
            this.editMemberPhoneTextBox.Size = new System.Drawing.Size(133, 21);
            this.editMemberPhoneTextBox.TabIndex = 83;
            // 
            // editMemberPhoneLabel
            // 
            this.editMemberPhoneLabel.AutoSize = true;
            this.editMemberPhoneLabel.Location = new System.Drawing.Point(541, 573);
            this.editMemberPhoneLabel.Name = "editMemberPhoneLabel";
            this.editMemberPhoneLabel.Size = new System.Drawing.Size(53, 12);
            this.editMemberPhoneLabel.TabIndex = 82;
            this.editMemberPhoneLabel.Text = "联系电话";
            // 
            // editMemberImTextBox
            // 
            this.editMemberImTextBox.AllowDrop = true;
            this.editMemberImTextBox.Location = new System.Drawing.Point(130, 594);
            this.editMemberImTextBox.Name = "editMemberImTextBox";
            this.editMemberImTextBox.Size = new System.Drawing.Size(133, 21);
            this.editMemberImTextBox.TabIndex = 85;
            // 
            // editMemberImLabel
            // 
            this.editMemberImLabel.AutoSize = true;
            this.editMemberImLabel.Location = new System.Drawing.Point(71, 597);
            this.editMemberImLabel.Name = "editMemberImLabel";
            this.editMemberImLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.editMemberImLabel.Size = new System.Drawing.Size(53, 12);
            this.editMemberImLabel.TabIndex = 84;
            this.editMemberImLabel.Text = "聊天地址";
            // 
            // editMemberEmailTextBox
            // 
            this.editMemberEmailTextBox.AllowDrop = true;
            this.editMemberEmailTextBox.Location = new System.Drawing.Point(130, 570);
            this.editMemberEmailTextBox.Name = "editMemberEmailTextBox";
            this.editMemberEmailTextBox.Size = new System.Drawing.Size(133, 21);
            this.editMemberEmailTextBox.TabIndex = 81;
            this.editMemberEmailTextBox.MouseLeave += new System.EventHandler(this.editMemberEmailTextBox_MouseLeave);
            // 
            // editMemberEmailLabel
            // 
            this.editMemberEmailLabel.AutoSize = true;
            this.editMemberEmailLabel.Location = new System.Drawing.Point(71, 573);
            this.editMemberEmailLabel.Name = "editMemberEmailLabel";
            this.editMemberEmailLabel.Size = new System.Drawing.Size(53, 12);
            this.editMemberEmailLabel.TabIndex = 80;
            this.editMemberEmailLabel.Text = "邮箱地址";
            // 
            // editMemberBioParentCombo
            // 
            this.editMemberBioParentCombo.AllowDrop = true;
            this.editMemberBioParentCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.editMemberBioParentCombo.FormattingEnabled = true;
            this.editMemberBioParentCombo.Location = new System.Drawing.Point(599, 448);
            this.editMemberBioParentCombo.Name = "editMemberBioParentCombo";
            this.editMemberBioParentCombo.Size = new System.Drawing.Size(133, 20);
            this.editMemberBioParentCombo.TabIndex = 63;
            this.editMemberBioParentCombo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.banCombo_KeyPress);
            // 
            // editMemberBioParentLabel
            // 
            this.editMemberBioParentLabel.AutoSize = true;
            this.editMemberBioParentLabel.Location = new System.Drawing.Point(565, 451);
            this.editMemberBioParentLabel.Name = "editMemberBioParentLabel";
            this.editMemberBioParentLabel.Size = new System.Drawing.Size(29, 12);
            this.editMemberBioParentLabel.TabIndex = 62;
            this.editMemberBioParentLabel.Text = "母亲";
            // 
            // editMemberGroupBox
            // 
            this.editMemberGroupBox.Controls.Add(this.allowCelebrityGroupBox);
            this.editMemberGroupBox.Controls.Add(this.AllowArticleGroupBox);
            this.editMemberGroupBox.Controls.Add(this.allowTributeGroupBox);
            this.editMemberGroupBox.Controls.Add(this.allowMemberGroupBox);
            this.editMemberGroupBox.Controls.Add(this.genderGroupBox);
            this.editMemberGroupBox.Controls.Add(this.editMemberIntroLabelEx);
            this.editMemberGroupBox.Controls.Add(this.editMemberSiblingOrderLabelEx);
            this.editMemberGroupBox.Controls.Add(this.editMemberSiblingOrderTextBox);
            this.editMemberGroupBox.Controls.Add(this.editMemberSiblingOrderLabel);
            this.editMemberGroupBox.Controls.Add(this.editMemberAllowCelebrityLabelEx);
            this.editMemberGroupBox.Controls.Add(this.editMemberAllowCelebrityLabel);
            this.editMemberGroupBox.Controls.Add(this.editMemberZibeiTextBox);
            this.editMemberGroupBox.Controls.Add(this.editMemberZibeiLabel);
            this.editMemberGroupBox.Controls.Add(this.editMemberShihaoTextBox);
            this.editMemberGroupBox.Controls.Add(this.editMemberShihaoLabel);
            this.editMemberGroupBox.Controls.Add(this.editMemberIntroTextBox);
            this.editMemberGroupBox.Controls.Add(this.editMemberIntroLabel);
            this.editMemberGroupBox.Controls.Add(this.editMemberAllowTributeLabel);
            this.editMemberGroupBox.Controls.Add(this.editMemberAllowArticleLabel);
            this.editMemberGroupBox.Controls.Add(this.editMemberAllowMemberLabel);
            this.editMemberGroupBox.Controls.Add(this.editMemberGenderLabel);
            this.editMemberGroupBox.Controls.Add(this.editMemberNameLabelEx);
            this.editMemberGroupBox.Controls.Add(this.editMemberNameTextBox);
            this.editMemberGroupBox.Controls.Add(this.editMemberNameLabel);
            this.editMemberGroupBox.Controls.Add(this.editMemberSurnameLabelEx);
            this.editMemberGroupBox.Controls.Add(this.editMemberSurnameTextBox);
            this.editMemberGroupBox.Controls.Add(this.editMemberSurnameLabel);
            this.editMemberGroupBox.Location = new System.Drawing.Point(12, 12);
            this.editMemberGroupBox.Name = "editMemberGroupBox";
            this.editMemberGroupBox.Size = new System.Drawing.Size(893, 311);
            this.editMemberGroupBox.TabIndex = 0;
            this.editMemberGroupBox.TabStop = false;
            this.editMemberGroupBox.Text = "快速编辑";
            // 
            // allowCelebrityGroupBox
            // 
            this.allowCelebrityGroupBox.Controls.Add(this.editMemberAllowCelebrityYesRadioBtn);
            this.allowCelebrityGroupBox.Controls.Add(this.editMemberAllowCelebrityNoRadioBtn);
            this.allowCelebrityGroupBox.Location = new System.Drawing.Point(588, 145);
            this.allowCelebrityGroupBox.Name = "allowCelebrityGroupBox";
            this.allowCelebrityGroupBox.Size = new System.Drawing.Size(133, 30);
            this.allowCelebrityGroupBox.TabIndex = 30;
            this.allowCelebrityGroupBox.TabStop = false;
            // 
            // editMemberAllowCelebrityYesRadioBtn
            // 
            this.editMemberAllowCelebrityYesRadioBtn.AutoSize = true;
            this.editMemberAllowCelebrityYesRadioBtn.Checked = true;
            this.editMemberAllowCelebrityYesRadioBtn.Location = new System.Drawing.Point(6, 11);
            this.editMemberAllowCelebrityYesRadioBtn.Name = "editMemberAllowCelebrityYesRadioBtn";
            this.editMemberAllowCelebrityYesRadioBtn.Size = new System.Drawing.Size(35, 16);
            this.editMemberAllowCelebrityYesRadioBtn.TabIndex = 31;
            this.editMemberAllowCelebrityYesRadioBtn.TabStop = true;
            this.editMemberAllowCelebrityYesRadioBtn.Text = "是";
            this.editMemberAllowCelebrityYesRadioBtn.UseVisualStyleBackColor = true;
            // 
            // editMemberAllowCelebrityNoRadioBtn
            // 
            this.editMemberAllowCelebrityNoRadioBtn.AutoSize = true;
            this.editMemberAllowCelebrityNoRadioBtn.Location = new System.Drawing.Point(61, 11);
            this.editMemberAllowCelebrityNoRadioBtn.Name = "editMemberAllowCelebrityNoRadioBtn";
            this.editMemberAllowCelebrityNoRadioBtn.Size = new System.Drawing.Size(35, 16);
            this.editMemberAllowCelebrityNoRadioBtn.TabIndex = 32;
            this.editMemberAllowCelebrityNoRadioBtn.TabStop = true;
            this.editMemberAllowCelebrityNoRadioBtn.Text = "否";
            this.editMemberAllowCelebrityNoRadioBtn.UseVisualStyleBackColor = true;
            // 
            // AllowArticleGroupBox
            // 
            this.AllowArticleGroupBox.Controls.Add(this.editMemberAllowArticleNoRadioBtn);
            this.AllowArticleGroupBox.Controls.Add(this.editMemberAllowArticleYesRadioBtn);
            this.AllowArticleGroupBox.Location = new System.Drawing.Point(588, 112);
            this.AllowArticleGroupBox.Name = "AllowArticleGroupBox";
            this.AllowArticleGroupBox.Size = new System.Drawing.Size(133, 31);
            this.AllowArticleGroupBox.TabIndex = 22;
            this.AllowArticleGroupBox.TabStop = false;
            // 
            // editMemberAllowArticleNoRadioBtn
            // 
            this.editMemberAllowArticleNoRadioBtn.AutoSize = true;
            this.editMemberAllowArticleNoRadioBtn.Location = new System.Drawing.Point(61, 11);
            this.editMemberAllowArticleNoRadioBtn.Name = "editMemberAllowArticleNoRadioBtn";
            this.editMemberAllowArticleNoRadioBtn.Size = new System.Drawing.Size(35, 16);
            this.editMemberAllowArticleNoRadioBtn.TabIndex = 24;
            this.editMemberAllowArticleNoRadioBtn.TabStop = true;
            this.editMemberAllowArticleNoRadioBtn.Text = "否";
            this.editMemberAllowArticleNoRadioBtn.UseVisualStyleBackColor = true;
            // 
            // editMemberAllowArticleYesRadioBtn
            // 
            this.editMemberAllowArticleYesRadioBtn.AutoSize = true;
            this.editMemberAllowArticleYesRadioBtn.Checked = true;
            this.editMemberAllowArticleYesRadioBtn.Location = new System.Drawing.Point(6, 11);
            this.editMemberAllowArticleYesRadioBtn.Name = "editMemberAllowArticleYesRadioBtn";
            this.editMemberAllowArticleYesRadioBtn.Size = new System.Drawing.Size(35, 16);
            this.editMemberAllowArticleYesRadioBtn.TabIndex = 23;
            this.editMemberAllowArticleYesRadioBtn.TabStop = true;
            this.editMemberAllowArticleYesRadioBtn.Text = "是";
            this.editMemberAllowArticleYesRadioBtn.UseVisualStyleBackColor = true;
            // 
            // allowTributeGroupBox
            // 
            this.allowTributeGroupBox.Controls.Add(this.editMemberAllowTributeNoRadioBtn);
            this.allowTributeGroupBox.Controls.Add(this.editMemberAllowTributeYesRadioBtn);
            this.allowTributeGroupBox.Location = new System.Drawing.Point(118, 145);
            this.allowTributeGroupBox.Name = "allowTributeGroupBox";
            this.allowTributeGroupBox.Size = new System.Drawing.Size(133, 30);
            this.allowTributeGroupBox.TabIndex = 26;
            this.allowTributeGroupBox.TabStop = false;
            // 
            // editMemberAllowTributeNoRadioBtn
            // 
            this.editMemberAllowTributeNoRadioBtn.AutoSize = true;
            this.editMemberAllowTributeNoRadioBtn.Location = new System.Drawing.Point(61, 11);
            this.editMemberAllowTributeNoRadioBtn.Name = "editMemberAllowTributeNoRadioBtn";
            this.editMemberAllowTributeNoRadioBtn.Size = new System.Drawing.Size(35, 16);
            this.editMemberAllowTributeNoRadioBtn.TabIndex = 28;
            this.editMemberAllowTributeNoRadioBtn.TabStop = true;
            this.editMemberAllowTributeNoRadioBtn.Text = "否";
            this.editMemberAllowTributeNoRadioBtn.UseVisualStyleBackColor = true;
            // 
            // editMemberAllowTributeYesRadioBtn
            // 
            this.editMemberAllowTributeYesRadioBtn.AutoSize = true;
            this.editMemberAllowTributeYesRadioBtn.Checked = true;
            this.editMemberAllowTributeYesRadioBtn.Location = new System.Drawing.Point(6, 11);
            this.editMemberAllowTributeYesRadioBtn.Name = "editMemberAllowTributeYesRadioBtn";
            this.editMemberAllowTributeYesRadioBtn.Size = new System.Drawing.Size(35, 16);
            this.editMemberAllowTributeYesRadioBtn.TabIndex = 27;
            this.editMemberAllowTributeYesRadioBtn.TabStop = true;
            this.editMemberAllowTributeYesRadioBtn.Text = "是";
            this.editMemberAllowTributeYesRadioBtn.UseVisualStyleBackColor = true;
            // 
            // allowMemberGroupBox
            // 
            this.allowMemberGroupBox.Controls.Add(this.editMemberAllowMemberNoRadioBtn);
            this.allowMemberGroupBox.Controls.Add(this.editMemberAllowMemberYesRadioBtn);
            this.allowMemberGroupBox.Location = new System.Drawing.Point(118, 112);
            this.allowMemberGroupBox.Name = "allowMemberGroupBox";
            this.allowMemberGroupBox.Size = new System.Drawing.Size(133, 30);
            this.allowMemberGroupBox.TabIndex = 18;
            this.allowMemberGroupBox.TabStop = false;
            // 
            // editMemberAllowMemberNoRadioBtn
            // 
            this.editMemberAllowMemberNoRadioBtn.AutoSize = true;
            this.editMemberAllowMemberNoRadioBtn.Location = new System.Drawing.Point(61, 11);
            this.editMemberAllowMemberNoRadioBtn.Name = "editMemberAllowMemberNoRadioBtn";
            this.editMemberAllowMemberNoRadioBtn.Size = new System.Drawing.Size(35, 16);
            this.editMemberAllowMemberNoRadioBtn.TabIndex = 20;
            this.editMemberAllowMemberNoRadioBtn.TabStop = true;
            this.editMemberAllowMemberNoRadioBtn.Text = "否";
            this.editMemberAllowMemberNoRadioBtn.UseVisualStyleBackColor = true;
            // 
            // editMemberAllowMemberYesRadioBtn
            // 
            this.editMemberAllowMemberYesRadioBtn.AutoSize = true;
            this.editMemberAllowMemberYesRadioBtn.Checked = true;
            this.editMemberAllowMemberYesRadioBtn.Location = new System.Drawing.Point(6, 11);
            this.editMemberAllowMemberYesRadioBtn.Name = "editMemberAllowMemberYesRadioBtn";
            this.editMemberAllowMemberYesRadioBtn.Size = new System.Drawing.Size(35, 16);
            this.editMemberAllowMemberYesRadioBtn.TabIndex = 19;
            this.editMemberAllowMemberYesRadioBtn.TabStop = true;
            this.editMemberAllowMemberYesRadioBtn.Text = "是";
            this.editMemberAllowMemberYesRadioBtn.UseVisualStyleBackColor = true;
            // 
            // genderGroupBox
            // 
            this.genderGroupBox.Controls.Add(this.editMemberGenderFemaleRadioBtn);
            this.genderGroupBox.Controls.Add(this.editMemberGenderMaleRadioBtn);
            this.genderGroupBox.Location = new System.Drawing.Point(118, 50);
            this.genderGroupBox.Name = "genderGroupBox";
            this.genderGroupBox.Size = new System.Drawing.Size(133, 31);
            this.genderGroupBox.TabIndex = 7;
            this.genderGroupBox.TabStop = false;
            // 
            // editMemberGenderFemaleRadioBtn
            // 
            this.editMemberGenderFemaleRadioBtn.Location = new System.Drawing.Point(61, 11);
            this.editMemberGenderFemaleRadioBtn.Name = "editMemberGenderFemaleRadioBtn";
            this.editMemberGenderFemaleRadioBtn.Size = new System.Drawing.Size(49, 18);
            this.editMemberGenderFemaleRadioBtn.TabIndex = 9;
            this.editMemberGenderFemaleRadioBtn.TabStop = true;
            this.editMemberGenderFemaleRadioBtn.Text = "女";
            // 
            // editMemberGenderMaleRadioBtn
            // 
            this.editMemberGenderMaleRadioBtn.Checked = true;
            this.editMemberGenderMaleRadioBtn.Location = new System.Drawing.Point(6, 11);
            this.editMemberGenderMaleRadioBtn.Name = "editMemberGenderMaleRadioBtn";
            this.editMemberGenderMaleRadioBtn.Size = new System.Drawing.Size(49, 18);
            this.editMemberGenderMaleRadioBtn.TabIndex = 8;
            this.editMemberGenderMaleRadioBtn.TabStop = true;
            this.editMemberGenderMaleRadioBtn.Text = "男";
            // 
            // FormEditMember
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(917, 691);
            this.Controls.Add(this.editMemberIsAliveCombo);
            this.Controls.Add(this.editMemberIsAliveLabel);
            this.Controls.Add(this.editMemberGroupBox);
            this.Controls.Add(this.editMemberDeathPlaceTextBox);
            this.Controls.Add(this.editMemberDeathPlaceLabel);
            this.Controls.Add(this.editMemberBirthPlaceTextBox);
            this.Controls.Add(this.editMemberBirthPlaceLabel);
            this.Controls.Add(this.editMemberBlogTextBox);
            this.Controls.Add(this.editMemberBlogLabel);
            this.Controls.Add(this.editMemberPhoneTextBox);
            this.Controls.Add(this.editMemberPhoneLabel);
            this.Controls.Add(this.editMemberImTextBox);
            this.Controls.Add(this.editMemberImLabel);
            this.Controls.Add(this.editMemberEmailTextBox);
            this.Controls.Add(this.editMemberEmailLabel);
            this.Controls.Add(this.editMemberProvinceCombo);
            this.Controls.Add(this.editMemberProvinceLabel);
            this.Controls.Add(this.editMemberDeathdayLabelEx);
            this.Controls.Add(this.editMemberBirthdayLabelEx);
            this.Controls.Add(this.editMemberDeathdayCalendarCombo);
            this.Controls.Add(this.editMemberBirthdayCalendarCombo);
            this.Controls.Add(this.editMemberBioParentCombo);
            this.Controls.Add(this.editMemberBioParentLabel);
            this.Controls.Add(this.editMemberRelationCombo);
            this.Controls.Add(this.editMemberRelationLabel);
            this.Controls.Add(this.editMemberReligionTextBox);
            this.Controls.Add(this.editMemberReligionLabel);
            this.Controls.Add(this.editMemberHaoTextBox);
            this.Controls.Add(this.editMemberHaoLabel);
            this.Controls.Add(this.editMemberNickNameTextBox);
            this.Controls.Add(this.editMemberNickNameLabel);
            this.Controls.Add(this.editMemberZiTextBox);
            this.Controls.Add(this.editMemberZiLabel);
            this.Controls.Add(this.editMemberOldNameTextBox);
            this.Controls.Add(this.editMemberOldNameLabel);
            this.Controls.Add(this.editMemberDeathdayTextBox);
            this.Controls.Add(this.editMemberBirthdayTextBox);
            this.Controls.Add(this.editMemberCancelBtn);
            this.Controls.Add(this.editMemberOkBtn);
            this.Controls.Add(this.editMemberDeathdayLabel);
            this.Controls.Add(this.editMemberBirthdayLabel);
            this.Controls.Add(this.editMemberCityTextBox);
            this.Controls.Add(this.editMemberCityLabel);
            this.Controls.Add(this.editMemberEthnicCombo);
            this.Controls.Add(this.editMemberEthnicLabel);
            this.Controls.Add(this.editMemberOccupationTextBox);
            this.Controls.Add(this.editMemberOccupationLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormEditMember";
            this.Text = "编辑成员";
            this.Load += new System.EventHandler(this.EditMember_Load);
            this.editMemberGroupBox.ResumeLayout(false);
            this.editMemberGroupBox.PerformLayout();
            this.allowCelebrityGroupBox.ResumeLayout(false);
            this.allowCelebrityGroupBox.PerformLayout();
            this.AllowArticleGroupBox.ResumeLayout(false);
            this.AllowArticleGroupBox.PerformLayout();
            this.allowTributeGroupBox.ResumeLayout(false);
            this.allowTributeGroupBox.PerformLayout();
            this.allowMemberGroupBox.ResumeLayout(false);
            this.allowMemberGroupBox.PerformLayout();
            this.genderGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button editMemberCancelBtn;
        private System.Windows.Forms.Button editMemberOkBtn;
        private System.Windows.Forms.TextBox editMemberDeathdayTextBox;
        private System.Windows.Forms.TextBox editMemberBirthdayTextBox;
        private System.Windows.Forms.Label editMemberDeathdayLabel;
        private System.Windows.Forms.Label editMemberBirthdayLabel;
        private System.Windows.Forms.TextBox editMemberIntroTextBox;
        private System.Windows.Forms.Label editMemberIntroLabel;
        private System.Windows.Forms.TextBox editMemberCityTextBox;
        private System.Windows.Forms.Label editMemberCityLabel;
        private System.Windows.Forms.ComboBox editMemberEthnicCombo;
        private System.Windows.Forms.Label editMemberEthnicLabel;
        private System.Windows.Forms.Label editMemberAllowTributeLabel;
        private System.Windows.Forms.GroupBox allowTributeGroupBox;
        private System.Windows.Forms.RadioButton editMemberAllowTributeNoRadioBtn;
        private System.Windows.Forms.RadioButton editMemberAllowTributeYesRadioBtn;
        private System.Windows.Forms.Label editMemberAllowMemberLabel;
        private System.Windows.Forms.GroupBox allowMemberGroupBox;
        private System.Windows.Forms.RadioButton editMemberAllowMemberNoRadioBtn;
        private System.Windows.Forms.RadioButton editMemberAllowMemberYesRadioBtn;
        private System.Windows.Forms.Label editMemberAllowArticleLabel;
        private System.Windows.Forms.GroupBox AllowArticleGroupBox;
        private System.Windows.Forms.RadioButton editMemberAllowArticleNoRadioBtn;
        private System.Windows.Forms.RadioButton editMemberAllowArticleYesRadioBtn;
        private System.Windows.Forms.Label editMemberGenderLabel;
        private System.Windows.Forms.GroupBox genderGroupBox;
        private System.Windows.Forms.RadioButton editMemberGenderFemaleRadioBtn;
        private System.Windows.Forms.RadioButton editMemberGenderMaleRadioBtn;
        private System.Windows.Forms.Label editMemberAllowCelebrityLabel;
        private System.Windows.Forms.Label editMemberAllowCelebrityLabelEx;
        private System.Windows.Forms.GroupBox allowCelebrityGroupBox;
        private System.Windows.Forms.RadioButton editMemberAllowCelebrityNoRadioBtn;
        private System.Windows.Forms.RadioButton editMemberAllowCelebrityYesRadioBtn;
        private System.Windows.Forms.TextBox editMemberOccupationTextBox;
        private System.Windows.Forms.Label editMemberOccupationLabel;
        private System.Windows.Forms.Label editMemberNameLabelEx;
        private System.Windows.Forms.TextBox editMemberNameTextBox;
        private System.Windows.Forms.Label editMemberNameLabel;
        private System.Windows.Forms.Label editMemberSurnameLabelEx;
        private System.Windows.Forms.TextBox editMemberSurnameTextBox;
        private System.Windows.Forms.Label editMemberSurnameLabel;
        private System.Windows.Forms.TextBox editMemberZibeiTextBox;
        private System.Windows.Forms.Label editMemberZibeiLabel;
        private System.Windows.Forms.TextBox editMemberShihaoTextBox;
        private System.Windows.Forms.Label editMemberShihaoLabel;
        private System.Windows.Forms.TextBox editMemberZiTextBox;
        private System.Windows.Forms.Label editMemberZiLabel;
        private System.Windows.Forms.TextBox editMemberOldNameTextBox;
        private System.Windows.Forms.Label editMemberOldNameLabel;
        private System.Windows.Forms.TextBox editMemberHaoTextBox;
        private System.Windows.Forms.Label editMemberHaoLabel;
        private System.Windows.Forms.TextBox editMemberNickNameTextBox;
        private System.Windows.Forms.Label editMemberNickNameLabel;
        private System.Windows.Forms.TextBox editMemberReligionTextBox;
        private System.Windows.Forms.Label editMemberReligionLabel;
        private System.Windows.Forms.ComboBox editMemberIsAliveCombo;
        private System.Windows.Forms.Label editMemberIsAliveLabel;
        private System.Windows.Forms.ComboBox editMemberRelationCombo;
        private System.Windows.Forms.Label editMemberRelationLabel;
        private System.Windows.Forms.Label editMemberBioParentLabel;
        private System.Windows.Forms.ComboBox editMemberBirthdayCalendarCombo;
        private System.Windows.Forms.ComboBox editMemberDeathdayCalendarCombo;
        private System.Windows.Forms.Label editMemberBirthdayLabelEx;
        private System.Windows.Forms.Label editMemberDeathdayLabelEx;
        private System.Windows.Forms.TextBox editMemberSiblingOrderTextBox;
        private System.Windows.Forms.Label editMemberSiblingOrderLabel;
        private System.Windows.Forms.Label editMemberSiblingOrderLabelEx;
        private System.Windows.Forms.ComboBox editMemberProvinceCombo;
        private System.Windows.Forms.Label editMemberProvinceLabel;
        private System.Windows.Forms.TextBox editMemberBlogTextBox;
        private System.Windows.Forms.Label editMemberBlogLabel;
        private System.Windows.Forms.TextBox editMemberPhoneTextBox;
        private System.Windows.Forms.Label editMemberPhoneLabel;
        private System.Windows.Forms.TextBox editMemberImTextBox;
        private System.Windows.Forms.Label editMemberImLabel;
        private System.Windows.Forms.TextBox editMemberEmailTextBox;
        private System.Windows.Forms.Label editMemberEmailLabel;
        private System.Windows.Forms.TextBox editMemberDeathPlaceTextBox;
        private System.Windows.Forms.Label editMemberDeathPlaceLabel;
        private System.Windows.Forms.TextBox editMemberBirthPlaceTextBox;
        private System.Windows.Forms.Label editMemberBirthPlaceLabel;
        private System.Windows.Forms.ComboBox editMemberBioParentCombo;
        private System.Windows.Forms.GroupBox editMemberGroupBox;
        private System.Windows.Forms.Label editMemberIntroLabelEx;
    }
}
