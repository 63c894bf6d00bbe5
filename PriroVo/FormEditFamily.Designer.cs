#pragma warning disable 1591

namespace PriroVo
{
    partial class FormEditFamily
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
            // components stays null unless the designer adds a non-control component, hence the
            // check; base.Dispose must run either way so the controls themselves are released.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PriroVo.FormEditFamily));
            this.editFamilyNameLabel = new System.Windows.Forms.Label();
            this.editFamilyNameTextBox = new System.Windows.Forms.TextBox();
            this.editFamilyNameLabelEx = new System.Windows.Forms.Label();
            this.editFamilySurnameLabel = new System.Windows.Forms.Label();
            this.editFamilySurnameTextBox = new System.Windows.Forms.TextBox();
            this.editFamilySurnameLabelEx = new System.Windows.Forms.Label();
            this.editFamilyOriginalPlaceLabel = new System.Windows.Forms.Label();
            this.editFamilyOriginalPlaceTextBox = new System.Windows.Forms.TextBox();
            this.editFamilyOriginalPlaceLabelEx = new System.Windows.Forms.Label();
            this.editFamilyIntroLabel = new System.Windows.Forms.Label();
            this.editFamilyIntroTextBox = new System.Windows.Forms.TextBox();
            this.editFamilyIntroLabelEx1 = new System.Windows.Forms.Label();
            this.editFamilyIntroLabelEx2 = new System.Windows.Forms.Label();
            this.editFamilyBranchNameLabel = new System.Windows.Forms.Label();
            this.editFamilyBranchNameTextBox = new System.Windows.Forms.TextBox();
            this.editFamilyEpigraphLabel = new System.Windows.Forms.Label();
            this.editFamilyEpigraphTextBox = new System.Windows.Forms.TextBox();
            this.editFamilyOpennessLabel = new System.Windows.Forms.Label();
            this.editFamilyOpenessLabelEx = new System.Windows.Forms.Label();
            this.editFamilyShihaoLabel = new System.Windows.Forms.Label();
            this.shihaoNaturalRadioBtn = new System.Windows.Forms.RadioButton();
            this.shihaoSelectiveRadioBtn = new System.Windows.Forms.RadioButton();
            this.editFamilyShihaoLabelEx = new System.Windows.Forms.Label();
            this.editFamilyAllowMemberLabel = new System.Windows.Forms.Label();
            this.editFamilyAllowArticleLabel = new System.Windows.Forms.Label();
            this.allowArticleYesRadioBtn = new System.Windows.Forms.RadioButton();
            this.allowArticleNoRadioBtn = new System.Windows.Forms.RadioButton();
            this.editFamilyAllowTributeLabel = new System.Windows.Forms.Label();
            this.allowTributeYesRadioBtn = new System.Windows.Forms.RadioButton();
            this.allowTributeNoRadioBtn = new System.Windows.Forms.RadioButton();
            this.editFamilyProvinceLabel = new System.Windows.Forms.Label();
            this.editFamilyProvinceComboBox = new System.Windows.Forms.ComboBox();
            this.editFamilyKeywordsLabel = new System.Windows.Forms.Label();
            this.editFamilyKeywordsTextBox = new System.Windows.Forms.TextBox();
            this.editFamilyKeywordsLabelEx = new System.Windows.Forms.Label();
            this.editFamilyPaiLabel = new System.Windows.Forms.Label();
            this.editFamilyPaiTextBox = new System.Windows.Forms.TextBox();
            this.editFamilyPaiLabelEx = new System.Windows.Forms.Label();
            this.editFamilyFirstHeirLabel = new System.Windows.Forms.Label();
            this.editFamilyFirstHeirNameLabel = new System.Windows.Forms.Label();
            this.editFamilyFirstHeirNameTextBox = new System.Windows.Forms.TextBox();
            this.editFamilyFirstHeirEmailTextBox = new System.Windows.Forms.TextBox();
            this.editFamilyFirstHeirEmailLabel = new System.Windows.Forms.Label();
            this.editFamilySecondHeirLabel = new System.Windows.Forms.Label();
            this.editFamilySecondHeirNameLabel = new System.Windows.Forms.Label();
            this.editFamilySecondHeirNameTextBox = new System.Windows.Forms.TextBox();
            this.editFamilySecondHeirEmailLabel = new System.Windows.Forms.Label();
            this.editFamilySecondHeirEmailTextBox = new System.Windows.Forms.TextBox();
            this.editFamilyOkBtn = new System.Windows.Forms.Button();
            this.editFamilyCancelBtn = new System.Windows.Forms.Button();
            this.allowArticleGroupBox = new System.Windows.Forms.GroupBox();
            this.shihaoGroupBox = new System.Windows.Forms.GroupBox();
            this.opennessGroupBox = new System.Windows.Forms.GroupBox();
            this.opennessNoRadioBtn = new System.Windows.Forms.RadioButton();
            this.opennessYesRadioBtn = new System.Windows.Forms.RadioButton();
            this.allowMemberGroupBox = new System.Windows.Forms.GroupBox();
            this.allowMemberNoRadioBtn = new System.Windows.Forms.RadioButton();
            this.allowMemberYesRadioBtn = new System.Windows.Forms.RadioButton();
            this.allowTributeGroupBox = new System.Windows.Forms.GroupBox();
            this.allowArticleGroupBox.SuspendLayout();
            this.shihaoGroupBox.SuspendLayout();
            this.opennessGroupBox.SuspendLayout();
            this.allowMemberGroupBox.SuspendLayout();
            this.allowTributeGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // editFamilyNameLabel
            // 
            this.editFamilyNameLabel.AutoSize = true;
            this.editFamilyNameLabel.Location = new System.Drawing.Point(99, 10);
            this.editFamilyNameLabel.Name = "editFamilyNameLabel";
            this.editFamilyNameLabel.Size = new System.Drawing.Size(53, 12);
            this.editFamilyNameLabel.TabIndex = 0;
            this.editFamilyNameLabel.Text = "家谱名称";
            // 
            // editFamilyNameTextBox
            // 
            this.editFamilyNameTextBox.AllowDrop = true;
            this.editFamilyNameTextBox.Location = new System.Drawing.Point(158, 7);
            this.editFamilyNameTextBox.Name = "editFamilyNameTextBox";
            this.editFamilyNameTextBox.Size = new System.Drawing.Size(303, 21);
            this.editFamilyNameTextBox.TabIndex = 1;
            this.editFamilyNameTextBox.MouseLeave += new System.EventHandler(this.editFamilyNameTextBox_MouseLeave);
            // 
            // editFamilyNameLabelEx
            // 
            this.editFamilyNameLabelEx.AutoSize = true;
            this.editFamilyNameLabelEx.Location = new System.Drawing.Point(477, 10);
            this.editFamilyNameLabelEx.Name = "editFamilyNameLabelEx";
            this.editFamilyNameLabelEx.Size = new System.Drawing.Size(266, 12);
            this.editFamilyNameLabelEx.TabIndex = 2;
            this.editFamilyNameLabelEx.Text = "* 必填项，且必须是中文，如“江苏徐州王文远”";
            // 
            // editFamilySurnameLabel
            // 
            this.editFamilySurnameLabel.AutoSize = true;
            this.editFamilySurnameLabel.Location = new System.Drawing.Point(123, 37);
            this.editFamilySurnameLabel.Name = "editFamilySurnameLabel";
            this.editFamilySurnameLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.editFamilySurnameLabel.Size = new System.Drawing.Size(29, 12);
            this.editFamilySurnameLabel.TabIndex = 3;
            this.editFamilySurnameLabel.Text = "姓氏";
            // 
            // editFamilySurnameTextBox
            // 
            this.editFamilySurnameTextBox.AllowDrop = true;
            this.editFamilySurnameTextBox.Location = new System.Drawing.Point(158, 34);
            this.editFamilySurnameTextBox.Name = "editFamilySurnameTextBox";
            this.editFamilySurnameTextBox.Size = new System.Drawing.Size(303, 21);
            this.editFamilySurnameTextBox.TabIndex = 4;
            this.editFamilySurnameTextBox.MouseLeave += new System.EventHandler(this.editFamilySurnameTextBox_MouseLeave);
            // 
            // editFamilySurnameLabelEx
            // 
            this.editFamilySurnameLabelEx.AutoSize = true;
            this.editFamilySurnameLabelEx.Location = new System.Drawing.Point(477, 37);
            this.editFamilySurnameLabelEx.Name = "editFamilySurnameLabelEx";
            this.editFamilySurnameLabelEx.Size = new System.Drawing.Size(318, 12);
            this.editFamilySurnameLabelEx.TabIndex = 5;
            this.editFamilySurnameLabelEx.Text = "* 必填项，且必须是中文，如“张”、“王”、或“欧阳” ";
            // 
            // editFamilyOriginalPlaceLabel
            // 
            this.editFamilyOriginalPlaceLabel.AutoSize = true;
            this.editFamilyOriginalPlaceLabel.Location = new System.Drawing.Point(87, 64);
            this.editFamilyOriginalPlaceLabel.Name = "editFamilyOriginalPlaceLabel";
            this.editFamilyOriginalPlaceLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.editFamilyOriginalPlaceLabel.Size = new System.Drawing.Size(65, 12);
            this.editFamilyOriginalPlaceLabel.TabIndex = 6;
            this.editFamilyOriginalPlaceLabel.Text = "起源地地名";
            // 
            // editFamilyOriginalPlaceTextBox
            // 
            this.editFamilyOriginalPlaceTextBox.AllowDrop = true;
            this.editFamilyOriginalPlaceTextBox.Location = new System.Drawing.Point(158, 61);
            this.editFamilyOriginalPlaceTextBox.Name = "editFamilyOriginalPlaceTextBox";
            this.editFamilyOriginalPlaceTextBox.Size = new System.Drawing.Size(303, 21);
            this.editFamilyOriginalPlaceTextBox.TabIndex = 7;
            this.editFamilyOriginalPlaceTextBox.MouseLeave += new System.EventHandler(this.editFamilyOriginalPlaceTextBox_MouseLeave);
            // 
            // editFamilyOriginalPlaceLabelEx
            // 
            this.editFamilyOriginalPlaceLabelEx.AutoSize = true;
            this.editFamilyOriginalPlaceLabelEx.Location = new System.Drawing.Point(477, 64);
            this.editFamilyOriginalPlaceLabelEx.Name = "editFamilyOriginalPlaceLabelEx";
            this.editFamilyOriginalPlaceLabelEx.Size = new System.Drawing.Size(194, 12);
            this.editFamilyOriginalPlaceLabelEx.TabIndex = 8;
            this.editFamilyOriginalPlaceLabelEx.Text = "* 市、镇、村或者当地人熟知的地名";
            // 
            // editFamilyIntroLabel
            // 
            this.editFamilyIntroLabel.AutoSize = true;
            this.editFamilyIntroLabel.Location = new System.Drawing.Point(27, 91);
            this.editFamilyIntroLabel.Name = "editFamilyIntroLabel";
            this.editFamilyIntroLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.editFamilyIntroLabel.Size = new System.Drawing.Size(125, 12);
            this.editFamilyIntroLabel.TabIndex = 9;
            this.editFamilyIntroLabel.Text = "家训导语以及先公略史";
            // 
            // editFamilyIntroTextBox
            // 
            this.editFamilyIntroTextBox.AllowDrop = true;
            this.editFamilyIntroTextBox.Location = new System.Drawing.Point(158, 91);
            this.editFamilyIntroTextBox.Multiline = true;
            this.editFamilyIntroTextBox.Name = "editFamilyIntroTextBox";
            this.editFamilyIntroTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.editFamilyIntroTextBox.Size = new System.Drawing.Size(303, 105);
            this.editFamilyIntroTextBox.TabIndex = 10;
            this.editFamilyIntroTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.editFamilyIntroTextBox_KeyUp);
            this.editFamilyIntroTextBox.MouseLeave += new System.EventHandler(this.editFamilyIntroTextBox_MouseLeave);
            // 
            // editFamilyIntroLabelEx1
            // 
            this.editFamilyIntroLabelEx1.AutoSize = true;
            this.editFamilyIntroLabelEx1.Location = new System.Drawing.Point(477, 91);
            this.editFamilyIntroLabelEx1.Name = "editFamilyIntroLabelEx1";
            this.editFamilyIntroLabelEx1.Size = new System.Drawing.Size(50, 12);
            this.editFamilyIntroLabelEx1.TabIndex = 11;
            this.editFamilyIntroLabelEx1.Text = "* 必填项";
            // 
            // editFamilyIntroLabelEx2
            // 
            this.editFamilyIntroLabelEx2.AutoSize = true;
            this.editFamilyIntroLabelEx2.Location = new System.Drawing.Point(156, 204);
            this.editFamilyIntroLabelEx2.Name = "editFamilyIntroLabelEx2";
            this.editFamilyIntroLabelEx2.Size = new System.Drawing.Size(42, 12);
            this.editFamilyIntroLabelEx2.TabIndex = 12;
            this.editFamilyIntroLabelEx2.Text = "字数=0";
            // 
            // editFamilyBranchNameLabel
            // 
            this.editFamilyBranchNameLabel.AutoSize = true;
            this.editFamilyBranchNameLabel.Location = new System.Drawing.Point(123, 409);
            this.editFamilyBranchNameLabel.Name = "editFamilyBranchNameLabel";
            this.editFamilyBranchNameLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.editFamilyBranchNameLabel.Size = new System.Drawing.Size(29, 12);
            this.editFamilyBranchNameLabel.TabIndex = 35;
            this.editFamilyBranchNameLabel.Text = "派系";
            // 
            // editFamilyBranchNameTextBox
            // 
            this.editFamilyBranchNameTextBox.AllowDrop = true;
            this.editFamilyBranchNameTextBox.Location = new System.Drawing.Point(158, 406);
            this.editFamilyBranchNameTextBox.Name = "editFamilyBranchNameTextBox";
            this.editFamilyBranchNameTextBox.Size = new System.Drawing.Size(303, 21);
            this.editFamilyBranchNameTextBox.TabIndex = 36;
            // 
            // editFamilyEpigraphLabel
            // 
            this.editFamilyEpigraphLabel.AutoSize = true;
            this.editFamilyEpigraphLabel.Location = new System.Drawing.Point(123, 438);
            this.editFamilyEpigraphLabel.Name = "editFamilyEpigraphLabel";
            this.editFamilyEpigraphLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.editFamilyEpigraphLabel.Size = new System.Drawing.Size(29, 12);
            this.editFamilyEpigraphLabel.TabIndex = 37;
            this.editFamilyEpigraphLabel.Text = "堂号";
            // 
            // editFamilyEpigraphTextBox
            // 
            this.editFamilyEpigraphTextBox.AllowDrop = true;
            this.editFamilyEpigraphTextBox.Location = new System.Drawing.Point(158, 435);
            this.editFamilyEpigraphTextBox.Name = "editFamilyEpigraphTextBox";
            this.editFamilyEpigraphTextBox.Size = new System.Drawing.Size(303, 21);
            this.editFamilyEpigraphTextBox.TabIndex = 38;
            // 
            // editFamilyOpennessLabel
            // 
            this.editFamilyOpennessLabel.AutoSize = true;
            this.editFamilyOpennessLabel.Location = new System.Drawing.Point(75, 235);
            this.editFamilyOpennessLabel.Name = "editFamilyOpennessLabel";
            this.editFamilyOpennessLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.editFamilyOpennessLabel.Size = new System.Drawing.Size(77, 12);
            this.editFamilyOpennessLabel.TabIndex = 13;
            this.editFamilyOpennessLabel.Text = "家谱是否公开";
            // 
            // opennessGroupBox
            // 
            this.opennessGroupBox.Controls.Add(this.opennessNoRadioBtn);
            this.opennessGroupBox.Controls.Add(this.opennessYesRadioBtn);
            this.opennessGroupBox.Location = new System.Drawing.Point(158, 221);
            this.opennessGroupBox.Name = "opennessGroupBox";
            this.opennessGroupBox.Size = new System.Drawing.Size(303, 34);
            this.opennessGroupBox.TabIndex = 14;
            this.opennessGroupBox.TabStop = false;
            // 
            // opennessYesRadioBtn
            // 
            this.opennessYesRadioBtn.Checked = true;
            this.opennessYesRadioBtn.Location = new System.Drawing.Point(4, 10);
            this.opennessYesRadioBtn.Name = "opennessYesRadioBtn";
            this.opennessYesRadioBtn.Size = new System.Drawing.Size(52, 21);
            this.opennessYesRadioBtn.TabIndex = 15;
            this.opennessYesRadioBtn.TabStop = true;
            this.opennessYesRadioBtn.Text = "公开";
            // 
            // opennessNoRadioBtn
            // 
            this.opennessNoRadioBtn.Location = new System.Drawing.Point(125, 10);
            this.opennessNoRadioBtn.Name = "opennessNoRadioBtn";
            this.opennessNoRadioBtn.Size = new System.Drawing.Size(52, 21);
            this.opennessNoRadioBtn.TabIndex = 16;
            this.opennessNoRadioBtn.TabStop = true;
            this.opennessNoRadioBtn.Text = "私密";
            // 
            // editFamilyOpenessLabelEx
            // 
            this.editFamilyOpenessLabelEx.AutoSize = true;
            this.editFamilyOpenessLabelEx.Location = new System.Drawing.Point(478, 235);
            this.editFamilyOpenessLabelEx.Name = "editFamilyOpenessLabelEx";
            this.editFamilyOpenessLabelEx.Size = new System.Drawing.Size(201, 12);
            this.editFamilyOpenessLabelEx.TabIndex = 17;
            this.editFamilyOpenessLabelEx.Text = "家谱成员内容“公开”或只限于成员 ";
            // 
            // editFamilyShihaoLabel
            // 
            this.editFamilyShihaoLabel.AutoSize = true;
            this.editFamilyShihaoLabel.Location = new System.Drawing.Point(75, 271);
            this.editFamilyShihaoLabel.Name = "editFamilyShihaoLabel";
            this.editFamilyShihaoLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.editFamilyShihaoLabel.Size = new System.Drawing.Size(77, 12);
            this.editFamilyShihaoLabel.TabIndex = 18;
            this.editFamilyShihaoLabel.Text = "世号排序方法";
            // 
            // shihaoGroupBox
            // 
            this.shihaoGroupBox.Controls.Add(this.shihaoSelectiveRadioBtn);
            this.shihaoGroupBox.Controls.Add(this.shihaoNaturalRadioBtn);
            this.shihaoGroupBox.Location = new System.Drawing.Point(158, 257);
            this.shihaoGroupBox.Name = "shihaoGroupBox";
            this.shihaoGroupBox.Size = new System.Drawing.Size(303, 34);
            this.shihaoGroupBox.TabIndex = 19;
            this.shihaoGroupBox.TabStop = false;
            // 
            // shihaoNaturalRadioBtn
            // 
            this.shihaoNaturalRadioBtn.AutoSize = true;
            this.shihaoNaturalRadioBtn.Checked = true;
            this.shihaoNaturalRadioBtn.Location = new System.Drawing.Point(4, 13);
            this.shihaoNaturalRadioBtn.Name = "shihaoNaturalRadioBtn";
            this.shihaoNaturalRadioBtn.Size = new System.Drawing.Size(71, 16);
            this.shihaoNaturalRadioBtn.TabIndex = 20;
            this.shihaoNaturalRadioBtn.TabStop = true;
            this.shihaoNaturalRadioBtn.Text = "自然辈份";
            this.shihaoNaturalRadioBtn.UseVisualStyleBackColor = true;
            this.shihaoNaturalRadioBtn.CheckedChanged += new System.EventHandler(this.shihaoNaturalRadioBtn_CheckedChanged);
            // 
            // shihaoSelectiveRadioBtn
            // 
            this.shihaoSelectiveRadioBtn.AutoSize = true;
            this.shihaoSelectiveRadioBtn.Location = new System.Drawing.Point(125, 13);
            this.shihaoSelectiveRadioBtn.Name = "shihaoSelectiveRadioBtn";
            this.shihaoSelectiveRadioBtn.Size = new System.Drawing.Size(71, 16);
            this.shihaoSelectiveRadioBtn.TabIndex = 21;
            this.shihaoSelectiveRadioBtn.TabStop = true;
            this.shihaoSelectiveRadioBtn.Text = "先祖基准";
            this.shihaoSelectiveRadioBtn.UseVisualStyleBackColor = true;
            // 
            // editFamilyShihaoLabelEx
            // 
            this.editFamilyShihaoLabelEx.AutoSize = true;
            this.editFamilyShihaoLabelEx.Location = new System.Drawing.Point(477, 271);
            this.editFamilyShihaoLabelEx.Name = "editFamilyShihaoLabelEx";
            this.editFamilyShihaoLabelEx.Size = new System.Drawing.Size(389, 12);
            this.editFamilyShihaoLabelEx.TabIndex = 22;
            this.editFamilyShihaoLabelEx.Text = "“自然辈份”永远以“始祖”为基准，“先祖基准”则以任意成员为基准";
            // 
            // editFamilyAllowMemberLabel
            // 
            this.editFamilyAllowMemberLabel.AutoSize = true;
            this.editFamilyAllowMemberLabel.Location = new System.Drawing.Point(75, 307);
            this.editFamilyAllowMemberLabel.Name = "editFamilyAllowMemberLabel";
            this.editFamilyAllowMemberLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.editFamilyAllowMemberLabel.Size = new System.Drawing.Size(77, 12);
            this.editFamilyAllowMemberLabel.TabIndex = 23;
            this.editFamilyAllowMemberLabel.Text = "允许成员编辑";
            // 
            // allowMemberGroupBox
            // 
            this.allowMemberGroupBox.Controls.Add(this.allowMemberNoRadioBtn);
            this.allowMemberGroupBox.Controls.Add(this.allowMemberYesRadioBtn);
            this.allowMemberGroupBox.Location = new System.Drawing.Point(158, 293);
            this.allowMemberGroupBox.Name = "allowMemberGroupBox";
            this.allowMemberGroupBox.Size = new System.Drawing.Size(303, 34);
            this.allowMemberGroupBox.TabIndex = 24;
            this.allowMemberGroupBox.TabStop = false;
            // 
            // allowMemberYesRadioBtn
            // 
            this.allowMemberYesRadioBtn.AutoSize = true;
            this.allowMemberYesRadioBtn.Checked = true;
            this.allowMemberYesRadioBtn.Location = new System.Drawing.Point(4, 13);
            this.allowMemberYesRadioBtn.Name = "allowMemberYesRadioBtn";
            this.allowMemberYesRadioBtn.Size = new System.Drawing.Size(35, 16);
            this.allowMemberYesRadioBtn.TabIndex = 25;
            this.allowMemberYesRadioBtn.TabStop = true;
            this.allowMemberYesRadioBtn.Text = "是";
            this.allowMemberYesRadioBtn.UseVisualStyleBackColor = true;
            // 
            // allowMemberNoRadioBtn
            // 
            this.allowMemberNoRadioBtn.AutoSize = true;
            this.allowMemberNoRadioBtn.Location = new System.Drawing.Point(125, 13);
            this.allowMemberNoRadioBtn.Name = "allowMemberNoRadioBtn";
            this.allowMemberNoRadioBtn.Size = new System.Drawing.Size(35, 16);
            this.allowMemberNoRadioBtn.TabIndex = 26;
            this.allowMemberNoRadioBtn.TabStop = true;
            this.allowMemberNoRadioBtn.Text = "否";
            this.allowMemberNoRadioBtn.UseVisualStyleBackColor = true;
            // 
            // editFamilyAllowArticleLabel
            // 
            this.editFamilyAllowArticleLabel.AutoSize = true;
            this.editFamilyAllowArticleLabel.Location = new System.Drawing.Point(75, 343);
            this.editFamilyAllowArticleLabel.Name = "editFamilyAllowArticleLabel";
            this.editFamilyAllowArticleLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.editFamilyAllowArticleLabel.Size = new System.Drawing.Size(77, 12);
            this.editFamilyAllowArticleLabel.TabIndex = 27;
            this.editFamilyAllowArticleLabel.Text = "允许故事文选";
            // 
            // allowArticleGroupBox
            // 
            this.allowArticleGroupBox.Controls.Add(this.allowArticleNoRadioBtn);
            this.allowArticleGroupBox.Controls.Add(this.allowArticleYesRadioBtn);
            this.allowArticleGroupBox.Location = new System.Drawing.Point(158, 329);
            this.allowArticleGroupBox.Name = "allowArticleGroupBox";
            this.allowArticleGroupBox.Size = new System.Drawing.Size(303, 34);
            this.allowArticleGroupBox.TabIndex = 28;
            this.allowArticleGroupBox.TabStop = false;
            // 
            // allowArticleYesRadioBtn
            // 
            this.allowArticleYesRadioBtn.AutoSize = true;
            this.allowArticleYesRadioBtn.Checked = true;
            this.allowArticleYesRadioBtn.Location = new System.Drawing.Point(4, 13);
            this.allowArticleYesRadioBtn.Name = "allowArticleYesRadioBtn";
            this.allowArticleYesRadioBtn.Size = new System.Drawing.Size(35, 16);
            this.allowArticleYesRadioBtn.TabIndex = 29;
            this.allowArticleYesRadioBtn.TabStop = true;
            this.allowArticleYesRadioBtn.Text = "是";
            this.allowArticleYesRadioBtn.UseVisualStyleBackColor = true;
            // 
            // allowArticleNoRadioBtn
            // 
            this.allowArticleNoRadioBtn.AutoSize = true;
            this.allowArticleNoRadioBtn.Location = new System.Drawing.Point(125, 13);
            this.allowArticleNoRadioBtn.Name = "allowArticleNoRadioBtn";
            this.allowArticleNoRadioBtn.Size = new System.Drawing.Size(35, 16);
            this.allowArticleNoRadioBtn.TabIndex = 30;
            this.allowArticleNoRadioBtn.TabStop = true;
            this.allowArticleNoRadioBtn.Text = "否";
            this.allowArticleNoRadioBtn.UseVisualStyleBackColor = true;
            // 
            // editFamilyAllowTributeLabel
            // 
            this.editFamilyAllowTributeLabel.AutoSize = true;
            this.editFamilyAllowTributeLabel.Location = new System.Drawing.Point(75, 380);
            this.editFamilyAllowTributeLabel.Name = "editFamilyAllowTributeLabel";
            this.editFamilyAllowTributeLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.editFamilyAllowTributeLabel.Size = new System.Drawing.Size(77, 12);
            this.editFamilyAllowTributeLabel.TabIndex = 31;
            this.editFamilyAllowTributeLabel.Text = "允许抒怀留言";
            // 
            // allowTributeGroupBox
            // 
            this.allowTributeGroupBox.Controls.Add(this.allowTributeNoRadioBtn);
            this.allowTributeGroupBox.Controls.Add(this.allowTributeYesRadioBtn);
            this.allowTributeGroupBox.Location = new System.Drawing.Point(158, 365);
            this.allowTributeGroupBox.Name = "allowTributeGroupBox";
            this.allowTributeGroupBox.Size = new System.Drawing.Size(303, 34);
            this.allowTributeGroupBox.TabIndex = 32;
            this.allowTributeGroupBox.TabStop = false;
            // 
            // allowTributeYesRadioBtn
            // 
            this.allowTributeYesRadioBtn.AutoSize = true;
            this.allowTributeYesRadioBtn.Checked = true;
            this.allowTributeYesRadioBtn.Location = new System.Drawing.Point(4, 13);
            this.allowTributeYesRadioBtn.Name = "allowTributeYesRadioBtn";
            this.allowTributeYesRadioBtn.Size = new System.Drawing.Size(35, 16);
            this.allowTributeYesRadioBtn.TabIndex = 33;
            this.allowTributeYesRadioBtn.TabStop = true;
            this.allowTributeYesRadioBtn.Text = "是";
            this.allowTributeYesRadioBtn.UseVisualStyleBackColor = true;
            // 
            // allowTributeNoRadioBtn
            // 
            this.allowTributeNoRadioBtn.AutoSize = true;
            this.allowTributeNoRadioBtn.Location = new System.Drawing.Point(125, 13);
            this.allowTributeNoRadioBtn.Name = "allowTributeNoRadioBtn";
            this.allowTributeNoRadioBtn.Size = new System.Drawing.Size(35, 16);
            this.allowTributeNoRadioBtn.TabIndex = 34;
            this.allowTributeNoRadioBtn.TabStop = true;
            this.allowTributeNoRadioBtn.Text = "否";
            this.allowTributeNoRadioBtn.UseVisualStyleBackColor = true;
            // 
            // editFamilyProvinceLabel
            // 
            this.editFamilyProvinceLabel.AutoSize = true;
            this.editFamilyProvinceLabel.Location = new System.Drawing.Point(75, 468);
            this.editFamilyProvinceLabel.Name = "editFamilyProvinceLabel";
            this.editFamilyProvinceLabel.Size = new System.Drawing.Size(77, 12);
            this.editFamilyProvinceLabel.TabIndex = 39;
            this.editFamilyProvinceLabel.Text = "近代起源省份";
            // 
            // editFamilyProvinceComboBox
            // 
            this.editFamilyProvinceComboBox.AllowDrop = true;
            this.editFamilyProvinceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.editFamilyProvinceComboBox.FormattingEnabled = true;
            this.editFamilyProvinceComboBox.Location = new System.Drawing.Point(158, 465);
            this.editFamilyProvinceComboBox.Name = "editFamilyProvinceComboBox";
            this.editFamilyProvinceComboBox.Size = new System.Drawing.Size(303, 20);
            this.editFamilyProvinceComboBox.TabIndex = 40;
            this.editFamilyProvinceComboBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.banCombo_KeyPress);
            // 
            // editFamilyKeywordsLabel
            // 
            this.editFamilyKeywordsLabel.AutoSize = true;
            this.editFamilyKeywordsLabel.Location = new System.Drawing.Point(87, 494);
            this.editFamilyKeywordsLabel.Name = "editFamilyKeywordsLabel";
            this.editFamilyKeywordsLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.editFamilyKeywordsLabel.Size = new System.Drawing.Size(65, 12);
            this.editFamilyKeywordsLabel.TabIndex = 41;
            this.editFamilyKeywordsLabel.Text = "家谱关键词";
            // 
            // editFamilyKeywordsTextBox
            // 
            this.editFamilyKeywordsTextBox.AllowDrop = true;
            this.editFamilyKeywordsTextBox.Location = new System.Drawing.Point(158, 491);
            this.editFamilyKeywordsTextBox.Name = "editFamilyKeywordsTextBox";
            this.editFamilyKeywordsTextBox.Size = new System.Drawing.Size(303, 21);
            this.editFamilyKeywordsTextBox.TabIndex = 42;
            // 
            // editFamilyKeywordsLabelEx
            // 
            this.editFamilyKeywordsLabelEx.AutoSize = true;
            this.editFamilyKeywordsLabelEx.Location = new System.Drawing.Point(477, 494);
            this.editFamilyKeywordsLabelEx.Name = "editFamilyKeywordsLabelEx";
            this.editFamilyKeywordsLabelEx.Size = new System.Drawing.Size(221, 12);
            this.editFamilyKeywordsLabelEx.TabIndex = 43;
            this.editFamilyKeywordsLabelEx.Text = "如“李庄，大杨树”等，并请用逗号隔开";
            // 
            // editFamilyPaiLabel
            // 
            this.editFamilyPaiLabel.AutoSize = true;
            this.editFamilyPaiLabel.Location = new System.Drawing.Point(99, 521);
            this.editFamilyPaiLabel.Name = "editFamilyPaiLabel";
            this.editFamilyPaiLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.editFamilyPaiLabel.Size = new System.Drawing.Size(53, 12);
            this.editFamilyPaiLabel.TabIndex = 44;
            this.editFamilyPaiLabel.Text = "字辈派语";
            // 
            // editFamilyPaiTextBox
            // 
            this.editFamilyPaiTextBox.AllowDrop = true;
            this.editFamilyPaiTextBox.Location = new System.Drawing.Point(158, 518);
            this.editFamilyPaiTextBox.Multiline = true;
            this.editFamilyPaiTextBox.Name = "editFamilyPaiTextBox";
            this.editFamilyPaiTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.editFamilyPaiTextBox.Size = new System.Drawing.Size(303, 105);
            this.editFamilyPaiTextBox.TabIndex = 45;
            this.editFamilyPaiTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.editFamilyPaiTextBox_KeyUp);
            this.editFamilyPaiTextBox.MouseLeave += new System.EventHandler(this.editFamilyPaiTextBox_MouseLeave);
            // 
            // editFamilyPaiLabelEx
            // 
            this.editFamilyPaiLabelEx.AutoSize = true;
            this.editFamilyPaiLabelEx.Location = new System.Drawing.Point(156, 632);
            this.editFamilyPaiLabelEx.Name = "editFamilyPaiLabelEx";
            this.editFamilyPaiLabelEx.Size = new System.Drawing.Size(42, 12);
            this.editFamilyPaiLabelEx.TabIndex = 46;
            this.editFamilyPaiLabelEx.Text = "字数=0";
            // 
            // editFamilyFirstHeirLabel
            // 
            this.editFamilyFirstHeirLabel.AutoSize = true;
            this.editFamilyFirstHeirLabel.Location = new System.Drawing.Point(87, 664);
            this.editFamilyFirstHeirLabel.Name = "editFamilyFirstHeirLabel";
            this.editFamilyFirstHeirLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.editFamilyFirstHeirLabel.Size = new System.Drawing.Size(65, 12);
            this.editFamilyFirstHeirLabel.TabIndex = 47;
            this.editFamilyFirstHeirLabel.Text = "第一继承人";
            // 
            // editFamilyFirstHeirNameLabel
            // 
            this.editFamilyFirstHeirNameLabel.AutoSize = true;
            this.editFamilyFirstHeirNameLabel.Location = new System.Drawing.Point(156, 664);
            this.editFamilyFirstHeirNameLabel.Name = "editFamilyFirstHeirNameLabel";
            this.editFamilyFirstHeirNameLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.editFamilyFirstHeirNameLabel.Size = new System.Drawing.Size(29, 12);
            this.editFamilyFirstHeirNameLabel.TabIndex = 48;
            this.editFamilyFirstHeirNameLabel.Text = "姓名";
            // 
            // editFamilyFirstHeirNameTextBox
            // 
            this.editFamilyFirstHeirNameTextBox.AllowDrop = true;
            this.editFamilyFirstHeirNameTextBox.Location = new System.Drawing.Point(191, 661);
            this.editFamilyFirstHeirNameTextBox.Name = "editFamilyFirstHeirNameTextBox";
            this.editFamilyFirstHeirNameTextBox.Size = new System.Drawing.Size(112, 21);
            this.editFamilyFirstHeirNameTextBox.TabIndex = 49;
            // 
            // editFamilyFirstHeirEmailTextBox
            // 
            this.editFamilyFirstHeirEmailTextBox.AllowDrop = true;
            this.editFamilyFirstHeirEmailTextBox.Location = new System.Drawing.Point(349, 661);
            this.editFamilyFirstHeirEmailTextBox.Name = "editFamilyFirstHeirEmailTextBox";
            this.editFamilyFirstHeirEmailTextBox.Size = new System.Drawing.Size(112, 21);
            this.editFamilyFirstHeirEmailTextBox.TabIndex = 51;
            this.editFamilyFirstHeirEmailTextBox.MouseLeave += new System.EventHandler(this.editFamilyHeirEmailTextBox_MouseLeave);
            // 
            // editFamilyFirstHeirEmailLabel
            // 
            this.editFamilyFirstHeirEmailLabel.AutoSize = true;
            this.editFamilyFirstHeirEmailLabel.Location = new System.Drawing.Point(314, 664);
            this.editFamilyFirstHeirEmailLabel.Name = "editFamilyFirstHeirEmailLabel";
            this.editFamilyFirstHeirEmailLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.editFamilyFirstHeirEmailLabel.Size = new System.Drawing.Size(29, 12);
            this.editFamilyFirstHeirEmailLabel.TabIndex = 50;
            this.editFamilyFirstHeirEmailLabel.Text = "邮箱";
            // 
            // editFamilySecondHeirLabel
            // 
            this.editFamilySecondHeirLabel.AutoSize = true;
            this.editFamilySecondHeirLabel.Location = new System.Drawing.Point(87, 692);
            this.editFamilySecondHeirLabel.Name = "editFamilySecondHeirLabel";
            this.editFamilySecondHeirLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.editFamilySecondHeirLabel.Size = new System.Drawing.Size(65, 12);
            this.editFamilySecondHeirLabel.TabIndex = 52;
            this.editFamilySecondHeirLabel.Text = "第二继承人";
            // 
            // editFamilySecondHeirNameLabel
            // 
            this.editFamilySecondHeirNameLabel.AutoSize = true;
            this.editFamilySecondHeirNameLabel.Location = new System.Drawing.Point(156, 692);
            this.editFamilySecondHeirNameLabel.Name = "editFamilySecondHeirNameLabel";
            this.editFamilySecondHeirNameLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.editFamilySecondHeirNameLabel.Size = new System.Drawing.Size(29, 12);
            this.editFamilySecondHeirNameLabel.TabIndex = 53;
            this.editFamilySecondHeirNameLabel.Text = "姓名";
            // 
            // editFamilySecondHeirNameTextBox
            // 
            this.editFamilySecondHeirNameTextBox.AllowDrop = true;
            this.editFamilySecondHeirNameTextBox.Location = new System.Drawing.Point(191, 689);
            this.editFamilySecondHeirNameTextBox.Name = "editFamilySecondHeirNameTextBox";
            this.editFamilySecondHeirNameTextBox.Size = new System.Drawing.Size(112, 21);
            this.editFamilySecondHeirNameTextBox.TabIndex = 54;
            // 
            // editFamilySecondHeirEmailTextBox
            // 
            this.editFamilySecondHeirEmailTextBox.AllowDrop = true;
            this.editFamilySecondHeirEmailTextBox.Location = new System.Drawing.Point(349, 689);
            this.editFamilySecondHeirEmailTextBox.Name = "editFamilySecondHeirEmailTextBox";
            this.editFamilySecondHeirEmailTextBox.Size = new System.Drawing.Size(112, 21);
            this.editFamilySecondHeirEmailTextBox.TabIndex = 56;
            this.editFamilySecondHeirEmailTextBox.MouseLeave += new System.EventHandler(this.editFamilyHeirEmailTextBox_MouseLeave);
            // 
            // editFamilySecondHeirEmailLabel
            // 
            this.editFamilySecondHeirEmailLabel.AutoSize = true;
            this.editFamilySecondHeirEmailLabel.Location = new System.Drawing.Point(314, 692);
            this.editFamilySecondHeirEmailLabel.Name = "editFamilySecondHeirEmailLabel";
            this.editFamilySecondHeirEmailLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.editFamilySecondHeirEmailLabel.Size = new System.Drawing.Size(29, 12);
            this.editFamilySecondHeirEmailLabel.TabIndex = 55;
            this.editFamilySecondHeirEmailLabel.Text = "邮箱";
            // 
            // editFamilyOkBtn
            // 
            this.editFamilyOkBtn.Location = new System.Drawing.Point(325, 722);
            this.editFamilyOkBtn.Name = "editFamilyOkBtn";
            this.editFamilyOkBtn.Size = new System.Drawing.Size(75, 23);
            this.editFamilyOkBtn.TabIndex = 57;
            this.editFamilyOkBtn.Text = "确认";
            this.editFamilyOkBtn.UseVisualStyleBackColor = true;
            this.editFamilyOkBtn.Click += new System.EventHandler(this.editFamilyOkBtn_Click);
            this.editFamilyOkBtn.MouseEnter += new System.EventHandler(this.editFamilyOkBtn_MouseEnter);
            // 
            // editFamilyCancelBtn
            // 
            this.editFamilyCancelBtn.Location = new System.Drawing.Point(480, 722);
            this.editFamilyCancelBtn.Name = "editFamilyCancelBtn";
            this.editFamilyCancelBtn.Size = new System.Drawing.Size(75, 23);
            this.editFamilyCancelBtn.TabIndex = 58;
            this.editFamilyCancelBtn.Text = "取消";
            this.editFamilyCancelBtn.UseVisualStyleBackColor = true;
            this.editFamilyCancelBtn.Click += new System.EventHandler(this.editFamilyCancelBtn_Click);
            // 
            // EditFamily
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(876, 752);
            this.Controls.Add(this.allowTributeGroupBox);
            this.Controls.Add(this.allowMemberGroupBox);
            this.Controls.Add(this.opennessGroupBox);
            this.Controls.Add(this.shihaoGroupBox);
            this.Controls.Add(this.allowArticleGroupBox);
            this.Controls.Add(this.editFamilySecondHeirEmailTextBox);
            this.Controls.Add(this.editFamilyFirstHeirEmailTextBox);
            this.Controls.Add(this.editFamilySecondHeirNameTextBox);
            this.Controls.Add(this.editFamilyFirstHeirNameTextBox);
            this.Controls.Add(this.editFamilyCancelBtn);
            this.Controls.Add(this.editFamilyOkBtn);
            this.Controls.Add(this.editFamilySecondHeirEmailLabel);
            this.Controls.Add(this.editFamilySecondHeirNameLabel);
            this.Controls.Add(this.editFamilySecondHeirLabel);
            this.Controls.Add(this.editFamilyFirstHeirEmailLabel);
            this.Controls.Add(this.editFamilyFirstHeirNameLabel);
            this.Controls.Add(this.editFamilyFirstHeirLabel);
            this.Controls.Add(this.editFamilyPaiTextBox);
            this.Controls.Add(this.editFamilyPaiLabel);
            this.Controls.Add(this.editFamilyPaiLabelEx);
            this.Controls.Add(this.editFamilyKeywordsLabelEx);
            this.Controls.Add(this.editFamilyKeywordsTextBox);
            this.Controls.Add(this.editFamilyKeywordsLabel);
            this.Controls.Add(this.editFamilyProvinceComboBox);
            this.Controls.Add(this.editFamilyProvinceLabel);
            this.Controls.Add(this.editFamilyShihaoLabelEx);
            this.Controls.Add(this.editFamilyAllowTributeLabel);
            this.Controls.Add(this.editFamilyAllowArticleLabel);
            this.Controls.Add(this.editFamilyAllowMemberLabel);
            this.Controls.Add(this.editFamilyShihaoLabel);
            this.Controls.Add(this.editFamilyIntroLabelEx1);
            this.Controls.Add(this.editFamilyIntroLabelEx2);
            this.Controls.Add(this.editFamilyOpenessLabelEx);
            this.Controls.Add(this.editFamilyOpennessLabel);
            this.Controls.Add(this.editFamilyBranchNameTextBox);
            this.Controls.Add(this.editFamilyBranchNameLabel);
            this.Controls.Add(this.editFamilyEpigraphTextBox);
            this.Controls.Add(this.editFamilyEpigraphLabel);
            this.Controls.Add(this.editFamilyIntroTextBox);
            this.Controls.Add(this.editFamilyIntroLabel);
            this.Controls.Add(this.editFamilyOriginalPlaceLabelEx);
            this.Controls.Add(this.editFamilyOriginalPlaceTextBox);
            this.Controls.Add(this.editFamilyOriginalPlaceLabel);
            this.Controls.Add(this.editFamilySurnameLabelEx);
            this.Controls.Add(this.editFamilySurnameTextBox);
            this.Controls.Add(this.editFamilySurnameLabel);
            this.Controls.Add(this.editFamilyNameLabelEx);
            this.Controls.Add(this.editFamilyNameTextBox);
            this.Controls.Add(this.editFamilyNameLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormEditFamily";
            this.Load += new System.EventHandler(this.EditFamily_Load);
            this.allowArticleGroupBox.ResumeLayout(false);
            this.allowArticleGroupBox.PerformLayout();
            this.shihaoGroupBox.ResumeLayout(false);
            this.shihaoGroupBox.PerformLayout();
            this.opennessGroupBox.ResumeLayout(false);
            this.allowMemberGroupBox.ResumeLayout(false);
            this.allowMemberGroupBox.PerformLayout();
            this.allowTributeGroupBox.ResumeLayout(false);
            this.allowTributeGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// The controls below are assigned only in InitializeComponent and stay null until it has
        /// run.
        /// </summary>
        private System.Windows.Forms.Label editFamilyNameLabel;
        private System.Windows.Forms.TextBox editFamilyNameTextBox;
        private System.Windows.Forms.Label editFamilyNameLabelEx;
        private System.Windows.Forms.Label editFamilySurnameLabel;
        private System.Windows.Forms.TextBox editFamilySurnameTextBox;
        private System.Windows.Forms.Label editFamilySurnameLabelEx;
        private System.Windows.Forms.Label editFamilyOriginalPlaceLabel;
        private System.Windows.Forms.TextBox editFamilyOriginalPlaceTextBox;
        private System.Windows.Forms.Label editFamilyOriginalPlaceLabelEx;
        private System.Windows.Forms.Label editFamilyIntroLabel;
        private System.Windows.Forms.TextBox editFamilyIntroTextBox;
        private System.Windows.Forms.Label editFamilyIntroLabelEx1;
        /// <summary>
        /// Shows "字数=" plus the intro length, refreshed on key release and by the OK hover check
        /// when the limit is exceeded.
        /// </summary>
        private System.Windows.Forms.Label editFamilyIntroLabelEx2;
        private System.Windows.Forms.Label editFamilyBranchNameLabel;
        private System.Windows.Forms.TextBox editFamilyBranchNameTextBox;
        private System.Windows.Forms.Label editFamilyEpigraphLabel;
        private System.Windows.Forms.TextBox editFamilyEpigraphTextBox;
        private System.Windows.Forms.Label editFamilyOpennessLabel;
        private System.Windows.Forms.Label editFamilyOpenessLabelEx;
        /// <summary>
        /// Each Yes/No pair sits in its own GroupBox, so checking one button clears only its
        /// partner, not the buttons in the other groups.
        /// </summary>
        private System.Windows.Forms.GroupBox opennessGroupBox;
        private System.Windows.Forms.RadioButton opennessNoRadioBtn;
        private System.Windows.Forms.RadioButton opennessYesRadioBtn;
        private System.Windows.Forms.Label editFamilyShihaoLabel;
        private System.Windows.Forms.GroupBox shihaoGroupBox;
        private System.Windows.Forms.RadioButton shihaoNaturalRadioBtn;
        private System.Windows.Forms.RadioButton shihaoSelectiveRadioBtn;
        private System.Windows.Forms.Label editFamilyShihaoLabelEx;
        private System.Windows.Forms.Label editFamilyAllowMemberLabel;
        private System.Windows.Forms.GroupBox allowMemberGroupBox;
        private System.Windows.Forms.RadioButton allowMemberNoRadioBtn;
        private System.Windows.Forms.RadioButton allowMemberYesRadioBtn;
        private System.Windows.Forms.Label editFamilyAllowArticleLabel;
        private System.Windows.Forms.GroupBox allowArticleGroupBox;
        private System.Windows.Forms.RadioButton allowArticleYesRadioBtn;
        private System.Windows.Forms.RadioButton allowArticleNoRadioBtn;
        private System.Windows.Forms.Label editFamilyAllowTributeLabel;
        private System.Windows.Forms.GroupBox allowTributeGroupBox;
        private System.Windows.Forms.RadioButton allowTributeYesRadioBtn;
        private System.Windows.Forms.RadioButton allowTributeNoRadioBtn;
        private System.Windows.Forms.Label editFamilyProvinceLabel;
        /// <summary>
        /// Its KeyPress goes to banCombo_KeyPress, which swallows printable keys, so a province can
        /// only be picked from the list.
        /// </summary>
        private System.Windows.Forms.ComboBox editFamilyProvinceComboBox;
        private System.Windows.Forms.Label editFamilyKeywordsLabel;
        private System.Windows.Forms.TextBox editFamilyKeywordsTextBox;
        private System.Windows.Forms.Label editFamilyKeywordsLabelEx;
        private System.Windows.Forms.Label editFamilyPaiLabel;
        private System.Windows.Forms.TextBox editFamilyPaiTextBox;
        /// <summary>
        /// Same "字数=" counter as the intro label, for the generation poem box.
        /// </summary>
        private System.Windows.Forms.Label editFamilyPaiLabelEx;
        private System.Windows.Forms.Label editFamilyFirstHeirLabel;
        private System.Windows.Forms.Label editFamilyFirstHeirNameLabel;
        private System.Windows.Forms.TextBox editFamilyFirstHeirNameTextBox;
        private System.Windows.Forms.Label editFamilyFirstHeirEmailLabel;
        private System.Windows.Forms.TextBox editFamilyFirstHeirEmailTextBox;
        private System.Windows.Forms.Label editFamilySecondHeirLabel;
        private System.Windows.Forms.Label editFamilySecondHeirNameLabel;
        private System.Windows.Forms.TextBox editFamilySecondHeirNameTextBox;
        private System.Windows.Forms.Label editFamilySecondHeirEmailLabel;
        private System.Windows.Forms.TextBox editFamilySecondHeirEmailTextBox;
        private System.Windows.Forms.Button editFamilyCancelBtn;
        private System.Windows.Forms.Button editFamilyOkBtn;

        /// <summary>
        /// Raised by the OK handler with no null check, so a listener has to be attached before a
        /// save succeeds.
        /// </summary>
        public event ValueUpdatedHandler ValueUpdatedEvent;
    }
}
    
#pragma warning restore 1591
