namespace PriroVo
{
	partial class FormEditSpouse
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FormEditSpouse ) );
			this.editSpouseGroupBox = new System.Windows.Forms.GroupBox();
			this.editSpouseLinkLabelEx = new System.Windows.Forms.Label();
			this.editSpouseIntroLabelEx = new System.Windows.Forms.Label();
			this.editSpouseSiblingOrderLabelEx = new System.Windows.Forms.Label();
			this.editSpouseSiblingOrderTextBox = new System.Windows.Forms.TextBox();
			this.editSpouseSiblingOrderLabel = new System.Windows.Forms.Label();
			this.editSpouseLinkTextBox = new System.Windows.Forms.TextBox();
			this.editSpouseLinkLabel = new System.Windows.Forms.Label();
			this.editSpouseIntroTextBox = new System.Windows.Forms.TextBox();
			this.editSpouseIntroLabel = new System.Windows.Forms.Label();
			this.editSpouseGenderLabel = new System.Windows.Forms.Label();
			this.editSpouseGenderGroupBox = new System.Windows.Forms.GroupBox();
			this.editSpouseGenderMaleRadioBtn = new System.Windows.Forms.RadioButton();
			this.editSpouseGenderFemaleRadioBtn = new System.Windows.Forms.RadioButton();
			this.editSpouseNameLabelEx = new System.Windows.Forms.Label();
			this.editSpouseNameTextBox = new System.Windows.Forms.TextBox();
			this.editSpouseNameLabel = new System.Windows.Forms.Label();
			this.editSpouseDeathPlaceTextBox = new System.Windows.Forms.TextBox();
			this.editSpouseDeathPlaceLabel = new System.Windows.Forms.Label();
			this.editSpouseBirthPlaceTextBox = new System.Windows.Forms.TextBox();
			this.editSpouseBirthPlaceLabel = new System.Windows.Forms.Label();
			this.editSpouseDeathdayLabelEx = new System.Windows.Forms.Label();
			this.editSpouseBirthdayLabelEx = new System.Windows.Forms.Label();
			this.editSpouseDeathdayCalendarCombo = new System.Windows.Forms.ComboBox();
			this.editSpouseBirthdayCalendarCombo = new System.Windows.Forms.ComboBox();
			this.editSpouseIsAliveCombo = new System.Windows.Forms.ComboBox();
			this.editSpouseIsAliveLabel = new System.Windows.Forms.Label();
			this.editSpouseIsAliveLabelEx = new System.Windows.Forms.Label();
			this.editSpouseReligionTextBox = new System.Windows.Forms.TextBox();
			this.editSpouseReligionLabel = new System.Windows.Forms.Label();
			this.editSpouseHaoTextBox = new System.Windows.Forms.TextBox();
			this.editSpouseHaoLabel = new System.Windows.Forms.Label();
			this.editSpouseNickNameTextBox = new System.Windows.Forms.TextBox();
			this.editSpouseNickNameLabel = new System.Windows.Forms.Label();
			this.editSpouseZiTextBox = new System.Windows.Forms.TextBox();
			this.editSpouseBirthdayTextBox = new System.Windows.Forms.TextBox();
			this.editSpouseDeathdayTextBox = new System.Windows.Forms.TextBox();
			this.editSpouseZiLabel = new System.Windows.Forms.Label();
			this.editSpouseOldNameTextBox = new System.Windows.Forms.TextBox();
			this.editSpouseOldNameLabel = new System.Windows.Forms.Label();
			this.editSpouseCancelBtn = new System.Windows.Forms.Button();
			this.editSpouseOkBtn = new System.Windows.Forms.Button();
			this.editSpouseBirthdayLabel = new System.Windows.Forms.Label();
			this.editSpouseDeathdayLabel = new System.Windows.Forms.Label();
			this.editSpouseEthnicCombo = new System.Windows.Forms.ComboBox();
			this.editSpouseOccupationLabel = new System.Windows.Forms.Label();
			this.editSpouseEthnicLabel = new System.Windows.Forms.Label();
			this.editSpouseOccupationTextBox = new System.Windows.Forms.TextBox();
			this.editSpouseGroupBox.SuspendLayout();
			this.editSpouseGenderGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// editSpouseGroupBox
			// 
			this.editSpouseGroupBox.Controls.Add( this.editSpouseLinkLabelEx );
			this.editSpouseGroupBox.Controls.Add( this.editSpouseIntroLabelEx );
			this.editSpouseGroupBox.Controls.Add( this.editSpouseSiblingOrderLabelEx );
			this.editSpouseGroupBox.Controls.Add( this.editSpouseSiblingOrderTextBox );
			this.editSpouseGroupBox.Controls.Add( this.editSpouseSiblingOrderLabel );
			this.editSpouseGroupBox.Controls.Add( this.editSpouseLinkTextBox );
			this.editSpouseGroupBox.Controls.Add( this.editSpouseLinkLabel );
			this.editSpouseGroupBox.Controls.Add( this.editSpouseIntroTextBox );
			this.editSpouseGroupBox.Controls.Add( this.editSpouseIntroLabel );
			this.editSpouseGroupBox.Controls.Add( this.editSpouseGenderLabel );
			this.editSpouseGroupBox.Controls.Add( this.editSpouseGenderGroupBox );
			this.editSpouseGroupBox.Controls.Add( this.editSpouseNameLabelEx );
			this.editSpouseGroupBox.Controls.Add( this.editSpouseNameTextBox );
			this.editSpouseGroupBox.Controls.Add( this.editSpouseNameLabel );
			this.editSpouseGroupBox.Location = new System.Drawing.Point( 11, 24 );
			this.editSpouseGroupBox.Name = "editSpouseGroupBox";
			this.editSpouseGroupBox.Size = new System.Drawing.Size( 782, 200 );
			this.editSpouseGroupBox.TabIndex = 0;
			this.editSpouseGroupBox.TabStop = false;
			this.editSpouseGroupBox.Text = "快速编辑";
			// 
			// editSpouseLinkLabelEx
			// 
			this.editSpouseLinkLabelEx.AutoSize = true;
			this.editSpouseLinkLabelEx.Location = new System.Drawing.Point( 239, 55 );
			this.editSpouseLinkLabelEx.Name = "editSpouseLinkLabelEx";
			this.editSpouseLinkLabelEx.Size = new System.Drawing.Size( 149, 12 );
			this.editSpouseLinkLabelEx.TabIndex = 9;
			this.editSpouseLinkLabelEx.Text = "请在网上家谱浏览页上获取";
			// 
			// editSpouseIntroLabelEx
			// 
			this.editSpouseIntroLabelEx.AutoSize = true;
			this.editSpouseIntroLabelEx.Location = new System.Drawing.Point( 97, 177 );
			this.editSpouseIntroLabelEx.Name = "editSpouseIntroLabelEx";
			this.editSpouseIntroLabelEx.Size = new System.Drawing.Size( 41, 12 );
			this.editSpouseIntroLabelEx.TabIndex = 15;
			this.editSpouseIntroLabelEx.Text = "字数=0";
			// 
			// editSpouseSiblingOrderLabelEx
			// 
			this.editSpouseSiblingOrderLabelEx.AutoSize = true;
			this.editSpouseSiblingOrderLabelEx.Location = new System.Drawing.Point( 710, 55 );
			this.editSpouseSiblingOrderLabelEx.Name = "editSpouseSiblingOrderLabelEx";
			this.editSpouseSiblingOrderLabelEx.Size = new System.Drawing.Size( 65, 12 );
			this.editSpouseSiblingOrderLabelEx.TabIndex = 12;
			this.editSpouseSiblingOrderLabelEx.Text = "如“原配”";
			// 
			// editSpouseSiblingOrderTextBox
			// 
			this.editSpouseSiblingOrderTextBox.AllowDrop = true;
			this.editSpouseSiblingOrderTextBox.Location = new System.Drawing.Point( 569, 52 );
			this.editSpouseSiblingOrderTextBox.Name = "editSpouseSiblingOrderTextBox";
			this.editSpouseSiblingOrderTextBox.Size = new System.Drawing.Size( 133, 21 );
			this.editSpouseSiblingOrderTextBox.TabIndex = 11;
			// 
			// editSpouseSiblingOrderLabel
			// 
			this.editSpouseSiblingOrderLabel.AutoSize = true;
			this.editSpouseSiblingOrderLabel.Location = new System.Drawing.Point( 510, 55 );
			this.editSpouseSiblingOrderLabel.Name = "editSpouseSiblingOrderLabel";
			this.editSpouseSiblingOrderLabel.Size = new System.Drawing.Size( 53, 12 );
			this.editSpouseSiblingOrderLabel.TabIndex = 10;
			this.editSpouseSiblingOrderLabel.Text = "房室排序";
			// 
			// editSpouseLinkTextBox
			// 
			this.editSpouseLinkTextBox.AllowDrop = true;
			this.editSpouseLinkTextBox.Location = new System.Drawing.Point( 99, 52 );
			this.editSpouseLinkTextBox.Name = "editSpouseLinkTextBox";
			this.editSpouseLinkTextBox.Size = new System.Drawing.Size( 133, 21 );
			this.editSpouseLinkTextBox.TabIndex = 8;
			// 
			// editSpouseLinkLabel
			// 
			this.editSpouseLinkLabel.AutoSize = true;
			this.editSpouseLinkLabel.Location = new System.Drawing.Point( 40, 55 );
			this.editSpouseLinkLabel.Name = "editSpouseLinkLabel";
			this.editSpouseLinkLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.editSpouseLinkLabel.Size = new System.Drawing.Size( 53, 12 );
			this.editSpouseLinkLabel.TabIndex = 7;
			this.editSpouseLinkLabel.Text = "亲友链接";
			// 
			// editSpouseIntroTextBox
			// 
			this.editSpouseIntroTextBox.AllowDrop = true;
			this.editSpouseIntroTextBox.Location = new System.Drawing.Point( 99, 82 );
			this.editSpouseIntroTextBox.Multiline = true;
			this.editSpouseIntroTextBox.Name = "editSpouseIntroTextBox";
			this.editSpouseIntroTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.editSpouseIntroTextBox.Size = new System.Drawing.Size( 603, 88 );
			this.editSpouseIntroTextBox.TabIndex = 14;
			this.editSpouseIntroTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler( this.editSpouseIntroTextBox_KeyUp );
			this.editSpouseIntroTextBox.MouseLeave += new System.EventHandler( this.editSpouseIntroTextBox_MouseLeave );
			// 
			// editSpouseIntroLabel
			// 
			this.editSpouseIntroLabel.AutoSize = true;
			this.editSpouseIntroLabel.Location = new System.Drawing.Point( 40, 82 );
			this.editSpouseIntroLabel.Name = "editSpouseIntroLabel";
			this.editSpouseIntroLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.editSpouseIntroLabel.Size = new System.Drawing.Size( 53, 12 );
			this.editSpouseIntroLabel.TabIndex = 13;
			this.editSpouseIntroLabel.Text = "简要介绍";
			// 
			// editSpouseGenderLabel
			// 
			this.editSpouseGenderLabel.AutoSize = true;
			this.editSpouseGenderLabel.Location = new System.Drawing.Point( 533, 28 );
			this.editSpouseGenderLabel.Name = "editSpouseGenderLabel";
			this.editSpouseGenderLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.editSpouseGenderLabel.Size = new System.Drawing.Size( 29, 12 );
			this.editSpouseGenderLabel.TabIndex = 3;
			this.editSpouseGenderLabel.Text = "性别";
			// 
			// editSpouseGenderGroupBox
			// 
			this.editSpouseGenderGroupBox.Controls.Add( this.editSpouseGenderMaleRadioBtn );
			this.editSpouseGenderGroupBox.Controls.Add( this.editSpouseGenderFemaleRadioBtn );
			this.editSpouseGenderGroupBox.Location = new System.Drawing.Point( 568, 15 );
			this.editSpouseGenderGroupBox.Name = "editSpouseGenderGroupBox";
			this.editSpouseGenderGroupBox.Size = new System.Drawing.Size( 133, 31 );
			this.editSpouseGenderGroupBox.TabIndex = 4;
			this.editSpouseGenderGroupBox.TabStop = false;
			// 
			// editSpouseGenderMaleRadioBtn
			// 
			this.editSpouseGenderMaleRadioBtn.Location = new System.Drawing.Point( 6, 10 );
			this.editSpouseGenderMaleRadioBtn.Name = "editSpouseGenderMaleRadioBtn";
			this.editSpouseGenderMaleRadioBtn.Size = new System.Drawing.Size( 49, 18 );
			this.editSpouseGenderMaleRadioBtn.TabIndex = 5;
			this.editSpouseGenderMaleRadioBtn.TabStop = true;
			this.editSpouseGenderMaleRadioBtn.Text = "男";
			// 
			// editSpouseGenderFemaleRadioBtn
			// 
			this.editSpouseGenderFemaleRadioBtn.Checked = true;
			this.editSpouseGenderFemaleRadioBtn.Location = new System.Drawing.Point( 61, 10 );
			this.editSpouseGenderFemaleRadioBtn.Name = "editSpouseGenderFemaleRadioBtn";
			this.editSpouseGenderFemaleRadioBtn.Size = new System.Drawing.Size( 49, 18 );
			this.editSpouseGenderFemaleRadioBtn.TabIndex = 6;
			this.editSpouseGenderFemaleRadioBtn.TabStop = true;
			this.editSpouseGenderFemaleRadioBtn.Text = "女";
			// 
			// editSpouseNameLabelEx
			// 
			this.editSpouseNameLabelEx.AutoSize = true;
			this.editSpouseNameLabelEx.Location = new System.Drawing.Point( 240, 28 );
			this.editSpouseNameLabelEx.Name = "editSpouseNameLabelEx";
			this.editSpouseNameLabelEx.Size = new System.Drawing.Size( 137, 12 );
			this.editSpouseNameLabelEx.TabIndex = 2;
			this.editSpouseNameLabelEx.Text = "* 必填项，且必须是中文";
			// 
			// editSpouseNameTextBox
			// 
			this.editSpouseNameTextBox.AllowDrop = true;
			this.editSpouseNameTextBox.Location = new System.Drawing.Point( 99, 25 );
			this.editSpouseNameTextBox.Name = "editSpouseNameTextBox";
			this.editSpouseNameTextBox.Size = new System.Drawing.Size( 133, 21 );
			this.editSpouseNameTextBox.TabIndex = 1;
			this.editSpouseNameTextBox.MouseLeave += new System.EventHandler( this.editSpouseNameTextBox_MouseLeave );
			// 
			// editSpouseNameLabel
			// 
			this.editSpouseNameLabel.AutoSize = true;
			this.editSpouseNameLabel.Location = new System.Drawing.Point( 64, 28 );
			this.editSpouseNameLabel.Name = "editSpouseNameLabel";
			this.editSpouseNameLabel.Size = new System.Drawing.Size( 29, 12 );
			this.editSpouseNameLabel.TabIndex = 0;
			this.editSpouseNameLabel.Text = "姓名";
			// 
			// editSpouseDeathPlaceTextBox
			// 
			this.editSpouseDeathPlaceTextBox.AllowDrop = true;
			this.editSpouseDeathPlaceTextBox.Location = new System.Drawing.Point( 579, 399 );
			this.editSpouseDeathPlaceTextBox.Name = "editSpouseDeathPlaceTextBox";
			this.editSpouseDeathPlaceTextBox.Size = new System.Drawing.Size( 133, 21 );
			this.editSpouseDeathPlaceTextBox.TabIndex = 44;
			// 
			// editSpouseDeathPlaceLabel
			// 
			this.editSpouseDeathPlaceLabel.AutoSize = true;
			this.editSpouseDeathPlaceLabel.Location = new System.Drawing.Point( 532, 402 );
			this.editSpouseDeathPlaceLabel.Name = "editSpouseDeathPlaceLabel";
			this.editSpouseDeathPlaceLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.editSpouseDeathPlaceLabel.Size = new System.Drawing.Size( 41, 12 );
			this.editSpouseDeathPlaceLabel.TabIndex = 43;
			this.editSpouseDeathPlaceLabel.Text = "辞世地";
			// 
			// editSpouseBirthPlaceTextBox
			// 
			this.editSpouseBirthPlaceTextBox.AllowDrop = true;
			this.editSpouseBirthPlaceTextBox.Location = new System.Drawing.Point( 579, 375 );
			this.editSpouseBirthPlaceTextBox.Name = "editSpouseBirthPlaceTextBox";
			this.editSpouseBirthPlaceTextBox.Size = new System.Drawing.Size( 133, 21 );
			this.editSpouseBirthPlaceTextBox.TabIndex = 38;
			// 
			// editSpouseBirthPlaceLabel
			// 
			this.editSpouseBirthPlaceLabel.AutoSize = true;
			this.editSpouseBirthPlaceLabel.Location = new System.Drawing.Point( 532, 378 );
			this.editSpouseBirthPlaceLabel.Name = "editSpouseBirthPlaceLabel";
			this.editSpouseBirthPlaceLabel.Size = new System.Drawing.Size( 41, 12 );
			this.editSpouseBirthPlaceLabel.TabIndex = 37;
			this.editSpouseBirthPlaceLabel.Text = "出生地";
			// 
			// editSpouseDeathdayLabelEx
			// 
			this.editSpouseDeathdayLabelEx.AutoSize = true;
			this.editSpouseDeathdayLabelEx.Location = new System.Drawing.Point( 249, 401 );
			this.editSpouseDeathdayLabelEx.Name = "editSpouseDeathdayLabelEx";
			this.editSpouseDeathdayLabelEx.Size = new System.Drawing.Size( 257, 12 );
			this.editSpouseDeathdayLabelEx.TabIndex = 42;
			this.editSpouseDeathdayLabelEx.Text = "最好如“12年3月4日”或“前12年3月4日”格式";
			// 
			// editSpouseBirthdayLabelEx
			// 
			this.editSpouseBirthdayLabelEx.AutoSize = true;
			this.editSpouseBirthdayLabelEx.Location = new System.Drawing.Point( 249, 378 );
			this.editSpouseBirthdayLabelEx.Name = "editSpouseBirthdayLabelEx";
			this.editSpouseBirthdayLabelEx.Size = new System.Drawing.Size( 257, 12 );
			this.editSpouseBirthdayLabelEx.TabIndex = 36;
			this.editSpouseBirthdayLabelEx.Text = "最好如“12年3月4日”或“前12年3月4日”格式";
			// 
			// editSpouseDeathdayCalendarCombo
			// 
			this.editSpouseDeathdayCalendarCombo.AllowDrop = true;
			this.editSpouseDeathdayCalendarCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.editSpouseDeathdayCalendarCombo.FormattingEnabled = true;
			this.editSpouseDeathdayCalendarCombo.Location = new System.Drawing.Point( 110, 399 );
			this.editSpouseDeathdayCalendarCombo.Name = "editSpouseDeathdayCalendarCombo";
			this.editSpouseDeathdayCalendarCombo.Size = new System.Drawing.Size( 47, 20 );
			this.editSpouseDeathdayCalendarCombo.TabIndex = 40;
			this.editSpouseDeathdayCalendarCombo.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.banCombo_KeyPress );
			// 
			// editSpouseBirthdayCalendarCombo
			// 
			this.editSpouseBirthdayCalendarCombo.AllowDrop = true;
			this.editSpouseBirthdayCalendarCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.editSpouseBirthdayCalendarCombo.FormattingEnabled = true;
			this.editSpouseBirthdayCalendarCombo.Location = new System.Drawing.Point( 110, 375 );
			this.editSpouseBirthdayCalendarCombo.Name = "editSpouseBirthdayCalendarCombo";
			this.editSpouseBirthdayCalendarCombo.Size = new System.Drawing.Size( 47, 20 );
			this.editSpouseBirthdayCalendarCombo.TabIndex = 34;
			this.editSpouseBirthdayCalendarCombo.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.banCombo_KeyPress );
			// 
			// editSpouseIsAliveCombo
			// 
			this.editSpouseIsAliveCombo.AllowDrop = true;
			this.editSpouseIsAliveCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.editSpouseIsAliveCombo.FormattingEnabled = true;
			this.editSpouseIsAliveCombo.Location = new System.Drawing.Point( 580, 315 );
			this.editSpouseIsAliveCombo.Name = "editSpouseIsAliveCombo";
			this.editSpouseIsAliveCombo.Size = new System.Drawing.Size( 133, 20 );
			this.editSpouseIsAliveCombo.TabIndex = 31;
			this.editSpouseIsAliveCombo.SelectedIndexChanged += new System.EventHandler( this.editSpouseIsAliveCombo_SelectedIndexChanged );
			// 
			// editSpouseIsAliveLabel
			// 
			this.editSpouseIsAliveLabel.AutoSize = true;
			this.editSpouseIsAliveLabel.Location = new System.Drawing.Point( 521, 318 );
			this.editSpouseIsAliveLabel.Name = "editSpouseIsAliveLabel";
			this.editSpouseIsAliveLabel.Size = new System.Drawing.Size( 53, 12 );
			this.editSpouseIsAliveLabel.TabIndex = 30;
			this.editSpouseIsAliveLabel.Text = "是否辞世";
			// 
			// editSpouseIsAliveLabelEx
			// 
			this.editSpouseIsAliveLabelEx.AutoSize = true;
			this.editSpouseIsAliveLabelEx.Location = new System.Drawing.Point( 721, 318 );
			this.editSpouseIsAliveLabelEx.Name = "editSpouseIsAliveLabelEx";
			this.editSpouseIsAliveLabelEx.Size = new System.Drawing.Size( 11, 12 );
			this.editSpouseIsAliveLabelEx.TabIndex = 32;
			this.editSpouseIsAliveLabelEx.Text = "*";
			// 
			// editSpouseReligionTextBox
			// 
			this.editSpouseReligionTextBox.AllowDrop = true;
			this.editSpouseReligionTextBox.Location = new System.Drawing.Point( 580, 291 );
			this.editSpouseReligionTextBox.Name = "editSpouseReligionTextBox";
			this.editSpouseReligionTextBox.Size = new System.Drawing.Size( 133, 21 );
			this.editSpouseReligionTextBox.TabIndex = 27;
			// 
			// editSpouseReligionLabel
			// 
			this.editSpouseReligionLabel.AutoSize = true;
			this.editSpouseReligionLabel.Location = new System.Drawing.Point( 545, 294 );
			this.editSpouseReligionLabel.Name = "editSpouseReligionLabel";
			this.editSpouseReligionLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.editSpouseReligionLabel.Size = new System.Drawing.Size( 29, 12 );
			this.editSpouseReligionLabel.TabIndex = 26;
			this.editSpouseReligionLabel.Text = "宗教";
			// 
			// editSpouseHaoTextBox
			// 
			this.editSpouseHaoTextBox.AllowDrop = true;
			this.editSpouseHaoTextBox.Location = new System.Drawing.Point( 580, 267 );
			this.editSpouseHaoTextBox.Name = "editSpouseHaoTextBox";
			this.editSpouseHaoTextBox.Size = new System.Drawing.Size( 133, 21 );
			this.editSpouseHaoTextBox.TabIndex = 23;
			// 
			// editSpouseHaoLabel
			// 
			this.editSpouseHaoLabel.AutoSize = true;
			this.editSpouseHaoLabel.Location = new System.Drawing.Point( 557, 270 );
			this.editSpouseHaoLabel.Name = "editSpouseHaoLabel";
			this.editSpouseHaoLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.editSpouseHaoLabel.Size = new System.Drawing.Size( 17, 12 );
			this.editSpouseHaoLabel.TabIndex = 22;
			this.editSpouseHaoLabel.Text = "号";
			// 
			// editSpouseNickNameTextBox
			// 
			this.editSpouseNickNameTextBox.AllowDrop = true;
			this.editSpouseNickNameTextBox.Location = new System.Drawing.Point( 580, 243 );
			this.editSpouseNickNameTextBox.Name = "editSpouseNickNameTextBox";
			this.editSpouseNickNameTextBox.Size = new System.Drawing.Size( 133, 21 );
			this.editSpouseNickNameTextBox.TabIndex = 19;
			// 
			// editSpouseNickNameLabel
			// 
			this.editSpouseNickNameLabel.AutoSize = true;
			this.editSpouseNickNameLabel.Location = new System.Drawing.Point( 545, 246 );
			this.editSpouseNickNameLabel.Name = "editSpouseNickNameLabel";
			this.editSpouseNickNameLabel.Size = new System.Drawing.Size( 29, 12 );
			this.editSpouseNickNameLabel.TabIndex = 18;
			this.editSpouseNickNameLabel.Text = "小名";
			// 
			// editSpouseZiTextBox
			// 
			this.editSpouseZiTextBox.AllowDrop = true;
			this.editSpouseZiTextBox.Location = new System.Drawing.Point( 110, 267 );
			this.editSpouseZiTextBox.Name = "editSpouseZiTextBox";
			this.editSpouseZiTextBox.Size = new System.Drawing.Size( 133, 21 );
			this.editSpouseZiTextBox.TabIndex = 21;
			// 
			// editSpouseBirthdayTextBox
			// 
			this.editSpouseBirthdayTextBox.AllowDrop = true;
			this.editSpouseBirthdayTextBox.Location = new System.Drawing.Point( 157, 375 );
			this.editSpouseBirthdayTextBox.Name = "editSpouseBirthdayTextBox";
			this.editSpouseBirthdayTextBox.Size = new System.Drawing.Size( 86, 21 );
			this.editSpouseBirthdayTextBox.TabIndex = 35;
			this.editSpouseBirthdayTextBox.MouseLeave += new System.EventHandler( this.editSpouseBirthdayTextBox_MouseLeave );
			// 
			// editSpouseDeathdayTextBox
			// 
			this.editSpouseDeathdayTextBox.AllowDrop = true;
			this.editSpouseDeathdayTextBox.Location = new System.Drawing.Point( 157, 399 );
			this.editSpouseDeathdayTextBox.Name = "editSpouseDeathdayTextBox";
			this.editSpouseDeathdayTextBox.Size = new System.Drawing.Size( 86, 21 );
			this.editSpouseDeathdayTextBox.TabIndex = 41;
			this.editSpouseDeathdayTextBox.MouseLeave += new System.EventHandler( this.editSpouseDeathdayTextBox_MouseLeave );
			// 
			// editSpouseZiLabel
			// 
			this.editSpouseZiLabel.AutoSize = true;
			this.editSpouseZiLabel.Location = new System.Drawing.Point( 87, 270 );
			this.editSpouseZiLabel.Name = "editSpouseZiLabel";
			this.editSpouseZiLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.editSpouseZiLabel.Size = new System.Drawing.Size( 17, 12 );
			this.editSpouseZiLabel.TabIndex = 20;
			this.editSpouseZiLabel.Text = "字";
			// 
			// editSpouseOldNameTextBox
			// 
			this.editSpouseOldNameTextBox.AllowDrop = true;
			this.editSpouseOldNameTextBox.Location = new System.Drawing.Point( 110, 243 );
			this.editSpouseOldNameTextBox.Name = "editSpouseOldNameTextBox";
			this.editSpouseOldNameTextBox.Size = new System.Drawing.Size( 133, 21 );
			this.editSpouseOldNameTextBox.TabIndex = 17;
			// 
			// editSpouseOldNameLabel
			// 
			this.editSpouseOldNameLabel.AutoSize = true;
			this.editSpouseOldNameLabel.Location = new System.Drawing.Point( 27, 246 );
			this.editSpouseOldNameLabel.Name = "editSpouseOldNameLabel";
			this.editSpouseOldNameLabel.Size = new System.Drawing.Size( 77, 12 );
			this.editSpouseOldNameLabel.TabIndex = 16;
			this.editSpouseOldNameLabel.Text = "别名或曾用名";
			// 
			// editSpouseCancelBtn
			// 
			this.editSpouseCancelBtn.Location = new System.Drawing.Point( 453, 452 );
			this.editSpouseCancelBtn.Name = "editSpouseCancelBtn";
			this.editSpouseCancelBtn.Size = new System.Drawing.Size( 75, 23 );
			this.editSpouseCancelBtn.TabIndex = 46;
			this.editSpouseCancelBtn.Text = "取消";
			this.editSpouseCancelBtn.UseVisualStyleBackColor = true;
			this.editSpouseCancelBtn.Click += new System.EventHandler( this.editSpouseCancelBtn_Click );
			// 
			// editSpouseOkBtn
			// 
			this.editSpouseOkBtn.Location = new System.Drawing.Point( 298, 452 );
			this.editSpouseOkBtn.Name = "editSpouseOkBtn";
			this.editSpouseOkBtn.Size = new System.Drawing.Size( 75, 23 );
			this.editSpouseOkBtn.TabIndex = 45;
			this.editSpouseOkBtn.Text = "确认";
			this.editSpouseOkBtn.UseVisualStyleBackColor = true;
			this.editSpouseOkBtn.Click += new System.EventHandler( this.editSpouseOkBtn_Click );
			this.editSpouseOkBtn.MouseEnter += new System.EventHandler( this.editSpouseOkBtn_MouseEnter );
			// 
			// editSpouseBirthdayLabel
			// 
			this.editSpouseBirthdayLabel.AutoSize = true;
			this.editSpouseBirthdayLabel.Location = new System.Drawing.Point( 63, 378 );
			this.editSpouseBirthdayLabel.Name = "editSpouseBirthdayLabel";
			this.editSpouseBirthdayLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.editSpouseBirthdayLabel.Size = new System.Drawing.Size( 41, 12 );
			this.editSpouseBirthdayLabel.TabIndex = 33;
			this.editSpouseBirthdayLabel.Text = "出生日";
			// 
			// editSpouseDeathdayLabel
			// 
			this.editSpouseDeathdayLabel.AutoSize = true;
			this.editSpouseDeathdayLabel.Location = new System.Drawing.Point( 63, 402 );
			this.editSpouseDeathdayLabel.Name = "editSpouseDeathdayLabel";
			this.editSpouseDeathdayLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.editSpouseDeathdayLabel.Size = new System.Drawing.Size( 41, 12 );
			this.editSpouseDeathdayLabel.TabIndex = 39;
			this.editSpouseDeathdayLabel.Text = "辞世日";
			// 
			// editSpouseEthnicCombo
			// 
			this.editSpouseEthnicCombo.AllowDrop = true;
			this.editSpouseEthnicCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.editSpouseEthnicCombo.FormattingEnabled = true;
			this.editSpouseEthnicCombo.Location = new System.Drawing.Point( 110, 291 );
			this.editSpouseEthnicCombo.Name = "editSpouseEthnicCombo";
			this.editSpouseEthnicCombo.Size = new System.Drawing.Size( 133, 20 );
			this.editSpouseEthnicCombo.TabIndex = 25;
			this.editSpouseEthnicCombo.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.banCombo_KeyPress );
			// 
			// editSpouseOccupationLabel
			// 
			this.editSpouseOccupationLabel.AutoSize = true;
			this.editSpouseOccupationLabel.Location = new System.Drawing.Point( 75, 317 );
			this.editSpouseOccupationLabel.Name = "editSpouseOccupationLabel";
			this.editSpouseOccupationLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.editSpouseOccupationLabel.Size = new System.Drawing.Size( 29, 12 );
			this.editSpouseOccupationLabel.TabIndex = 28;
			this.editSpouseOccupationLabel.Text = "职业";
			// 
			// editSpouseEthnicLabel
			// 
			this.editSpouseEthnicLabel.AutoSize = true;
			this.editSpouseEthnicLabel.Location = new System.Drawing.Point( 75, 294 );
			this.editSpouseEthnicLabel.Name = "editSpouseEthnicLabel";
			this.editSpouseEthnicLabel.Size = new System.Drawing.Size( 29, 12 );
			this.editSpouseEthnicLabel.TabIndex = 24;
			this.editSpouseEthnicLabel.Text = "民族";
			// 
			// editSpouseOccupationTextBox
			// 
			this.editSpouseOccupationTextBox.AllowDrop = true;
			this.editSpouseOccupationTextBox.Location = new System.Drawing.Point( 110, 314 );
			this.editSpouseOccupationTextBox.Name = "editSpouseOccupationTextBox";
			this.editSpouseOccupationTextBox.Size = new System.Drawing.Size( 133, 21 );
			this.editSpouseOccupationTextBox.TabIndex = 29;
			// 
			// FormEditSpouse
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 806, 500 );
			this.Controls.Add( this.editSpouseIsAliveLabelEx );
			this.Controls.Add( this.editSpouseIsAliveCombo );
			this.Controls.Add( this.editSpouseIsAliveLabel );
			this.Controls.Add( this.editSpouseGroupBox );
			this.Controls.Add( this.editSpouseDeathPlaceTextBox );
			this.Controls.Add( this.editSpouseDeathPlaceLabel );
			this.Controls.Add( this.editSpouseBirthPlaceTextBox );
			this.Controls.Add( this.editSpouseBirthPlaceLabel );
			this.Controls.Add( this.editSpouseDeathdayLabelEx );
			this.Controls.Add( this.editSpouseBirthdayLabelEx );
			this.Controls.Add( this.editSpouseDeathdayCalendarCombo );
			this.Controls.Add( this.editSpouseBirthdayCalendarCombo );
			this.Controls.Add( this.editSpouseReligionTextBox );
			this.Controls.Add( this.editSpouseReligionLabel );
			this.Controls.Add( this.editSpouseHaoTextBox );
			this.Controls.Add( this.editSpouseHaoLabel );
			this.Controls.Add( this.editSpouseNickNameTextBox );
			this.Controls.Add( this.editSpouseNickNameLabel );
			this.Controls.Add( this.editSpouseZiTextBox );
			this.Controls.Add( this.editSpouseBirthdayTextBox );
			this.Controls.Add( this.editSpouseDeathdayTextBox );
			this.Controls.Add( this.editSpouseZiLabel );
			this.Controls.Add( this.editSpouseOldNameTextBox );
			this.Controls.Add( this.editSpouseOldNameLabel );
			this.Controls.Add( this.editSpouseCancelBtn );
			this.Controls.Add( this.editSpouseOkBtn );
			this.Controls.Add( this.editSpouseBirthdayLabel );
			this.Controls.Add( this.editSpouseDeathdayLabel );
			this.Controls.Add( this.editSpouseEthnicCombo );
			this.Controls.Add( this.editSpouseOccupationLabel );
			this.Controls.Add( this.editSpouseEthnicLabel );
			this.Controls.Add( this.editSpouseOccupationTextBox );
			this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
			this.Name = "FormEditSpouse";
			this.Text = "编辑配偶";
			this.Load += new System.EventHandler( this.EditSpouse_Load );
			this.editSpouseGroupBox.ResumeLayout( false );
			this.editSpouseGroupBox.PerformLayout();
			this.editSpouseGenderGroupBox.ResumeLayout( false );
			this.ResumeLayout( false );
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.GroupBox editSpouseGroupBox;
		private System.Windows.Forms.Button editSpouseCancelBtn;
		private System.Windows.Forms.Button editSpouseOkBtn;
		private System.Windows.Forms.TextBox editSpouseDeathPlaceTextBox;
		private System.Windows.Forms.Label editSpouseDeathPlaceLabel;
		private System.Windows.Forms.Label editSpouseDeathdayLabelEx;
		private System.Windows.Forms.TextBox editSpouseDeathdayTextBox;
		private System.Windows.Forms.ComboBox editSpouseDeathdayCalendarCombo;
		private System.Windows.Forms.Label editSpouseDeathdayLabel;
		private System.Windows.Forms.TextBox editSpouseBirthPlaceTextBox;
		private System.Windows.Forms.Label editSpouseBirthPlaceLabel;
		private System.Windows.Forms.Label editSpouseBirthdayLabelEx;
		private System.Windows.Forms.TextBox editSpouseBirthdayTextBox;
		private System.Windows.Forms.ComboBox editSpouseBirthdayCalendarCombo;
		private System.Windows.Forms.Label editSpouseBirthdayLabel;
		private System.Windows.Forms.ComboBox editSpouseIsAliveCombo;
		private System.Windows.Forms.Label editSpouseIsAliveLabel;
		private System.Windows.Forms.Label editSpouseIsAliveLabelEx;
		private System.Windows.Forms.TextBox editSpouseReligionTextBox;
		private System.Windows.Forms.Label editSpouseReligionLabel;
		private System.Windows.Forms.TextBox editSpouseHaoTextBox;
		private System.Windows.Forms.Label editSpouseHaoLabel;
		private System.Windows.Forms.TextBox editSpouseNickNameTextBox;
		private System.Windows.Forms.Label editSpouseNickNameLabel;
		private System.Windows.Forms.TextBox editSpouseZiTextBox;
		private System.Windows.Forms.Label editSpouseZiLabel;
		private System.Windows.Forms.TextBox editSpouseOldNameTextBox;
		private System.Windows.Forms.Label editSpouseOldNameLabel;
		private System.Windows.Forms.ComboBox editSpouseEthnicCombo;
		private System.Windows.Forms.Label editSpouseEthnicLabel;
		private System.Windows.Forms.TextBox editSpouseOccupationTextBox;
		private System.Windows.Forms.Label editSpouseOccupationLabel;
		private System.Windows.Forms.Label editSpouseSiblingOrderLabelEx;
		private System.Windows.Forms.TextBox editSpouseSiblingOrderTextBox;
		private System.Windows.Forms.Label editSpouseSiblingOrderLabel;
		private System.Windows.Forms.Label editSpouseLinkLabelEx;
		private System.Windows.Forms.TextBox editSpouseLinkTextBox;
		private System.Windows.Forms.Label editSpouseLinkLabel;
		private System.Windows.Forms.Label editSpouseIntroLabelEx;
		private System.Windows.Forms.TextBox editSpouseIntroTextBox;
		private System.Windows.Forms.Label editSpouseIntroLabel;
		private System.Windows.Forms.Label editSpouseGenderLabel;
		private System.Windows.Forms.GroupBox editSpouseGenderGroupBox;
		private System.Windows.Forms.RadioButton editSpouseGenderMaleRadioBtn;
		private System.Windows.Forms.RadioButton editSpouseGenderFemaleRadioBtn;
		private System.Windows.Forms.Label editSpouseNameLabelEx;
		private System.Windows.Forms.TextBox editSpouseNameTextBox;
		private System.Windows.Forms.Label editSpouseNameLabel;
	}
}
