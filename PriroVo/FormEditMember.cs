/*
 * Fills one member's editing form from the database, then writes the form back as a column-name
 * dictionary. Load chooses between showing a stored row ("edit" and "detail") and filling defaults
 * ("add"); in add mode it also works out the member's level and shihao. The checks in
 * editMemberOkBtn_MouseEnter set fieldsValid, and editMemberOkBtn_Click reads it before saving.
 * Click either creates a member (downward under parentMemberId, or upward above memberId) or
 * updates memberId, raises ValueUpdatedEvent with the affected ids, and disposes the form. opCode,
 * addingDir, memberLevel and the ids are set by the constructor or Load and read again by Click.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using PriroVo.DbComm;
using PriroVo.Utils;

namespace PriroVo
{
    /// <summary>
    /// 编辑成员，包括父子关系，配偶，行年，籍贯及工作地点
    /// </summary>
    public partial class FormEditMember : Form
    {
        //============ private property ===============

        private Settings config = new Settings();
        // Set by the checks of the OK button: true when every field passed them.
        private bool fieldsValid;
        /// <summary>
        /// Member data access, used by Load for reading rows and head members and by Click for
        /// counting children, creating and updating.
        /// </summary>
        private WelnotecMembers ym = new WelnotecMembers(null);
        /// <summary>
        /// Spouse data access, used only by Load to fill the bio-parent combo.
        /// </summary>
        private WelnotecMemberSpouse yms = new WelnotecMemberSpouse(null);

        /// <summary>
        /// Compared in this class against "edit", "detail" and "add"; the constructor only tests
        /// whether it contains "detail".
        /// </summary>
        private string opCode;
        /// <summary>
        /// Family the member belongs to; passed to GetHeadMember, GetFamilySurname and
        /// CreateMember, and stored as family_id on add.
        /// </summary>
        private long familyId;
        /// <summary>
        /// In edit and detail, the member whose row is loaded and updated; in upward add, the
        /// existing member the new one is created against.
        /// </summary>
        private long memberId;
        /// <summary>
        /// Only computed in the add branch of Load (parent level + 1 downward, 1 upward), and
        /// written by Click as the new row's "level".
        /// </summary>
        private int memberLevel;
        /// <summary>
        /// Parent for downward add; also the argument of GetChildrenMemberCount when editing_order
        /// is built, and it defaults to 0 when not given.
        /// </summary>
        private long parentMemberId;
        private int parentMemberLevel;
        /// <summary>
        /// Either "upward" or "downward", fixed in the constructor and only consulted when opCode
        /// is "add".
        /// </summary>
        private string addingDir;

        //============== public property =============
        public event ValueUpdatedHandler ValueUpdatedEvent;

        //============== constructor ==================

        /// <summary>
        /// constructor, if mid != 0 ===> adding upward; mid == 0 ===> adding downward
        /// </summary>
        public FormEditMember(string opcode, long fid, long mid, long pmid= 0, int pmlevel= 0)
        {
            // Store the arguments before InitializeComponent, because the Load event handler reads
            // them later.
            this.opCode= opcode;
            this.familyId= fid;
            this.memberId= mid;
            this.parentMemberId= pmid;
            this.parentMemberLevel= pmlevel;

            // The direction depends only on mid. An edit call with a nonzero mid also gets
            // "upward", but no code outside the add paths reads it.
            if (mid != 0) this.addingDir= "upward";
            else this.addingDir= "downward";

            // Must run before the OK button is touched below, since the designer creates the
            // button here.
            InitializeComponent();

            // Any opcode that contains "detail" makes the form read-only for saving. Disabling the
            // button blocks clicks, and detaching MouseEnter stops the validation message boxes
            // from popping up on hover.
            if (this.opCode.Contains("detail"))
            {
                this.editMemberOkBtn.Enabled= false;
                this.editMemberOkBtn.MouseEnter-= this.editMemberOkBtn_MouseEnter;
            }
        }

        /// <summary>
        /// 载入并编辑家系成员信息
        /// </summary>
        /// <param name= "sender"></param>
        /// <param name= "e"></param>
        private void EditMember_Load(object sender, EventArgs e)
        {
            ComboItem[] comboItems;

            // Edit and detail share the same filling code; detail differs only in the disabled OK
            // button set in the constructor.
            if (this.opCode== "edit" || this.opCode== "detail")
            {
                // Rows[0] is read below, so the member id must match a row.
                DataTable memberDt= this.ym.GetMemberForEditing(this.memberId);
                DataTable bioParentsDt= this.yms.GetBioParents(this.memberId, -1);   // so we wont need last two parameters

                DataRow r= memberDt.Rows[0];

                // 必须显示的项目
                this.editMemberSurnameTextBox.Text= r["surname"].ToString();    // required
                this.editMemberNameTextBox.Text= r["given_name"].ToString();    // required
                this.editMemberNickNameTextBox.Text= r["nickname"].ToString();  // 小名
                this.editMemberOldNameTextBox.Text= r["old_name"].ToString();   // 别名，字号，堂号，笔名等等

                // Stored 0 checks male and 1 checks female; any other value leaves the designer
                // default, which is male.
                if (int.Parse(r["gender"].ToString())== 0)
                {
                    this.editMemberGenderMaleRadioBtn.Checked= true;
                    this.editMemberGenderFemaleRadioBtn.Checked= false;
                }
                else if (int.Parse(r["gender"].ToString())== 1)
                {
                    this.editMemberGenderMaleRadioBtn.Checked= false;
                    this.editMemberGenderFemaleRadioBtn.Checked= true;
                }

                this.editMemberZibeiTextBox.Text= r["zibei"].ToString();
                this.editMemberShihaoTextBox.Text= r["shihao"].ToString();
                this.editMemberZiTextBox.Text= r["zi_name"].ToString();
                this.editMemberHaoTextBox.Text= r["hao_name"].ToString();

                // 血亲父母，配偶
                if (r["parent_gender"].ToString()== "1") this.editMemberBioParentLabel.Text= "父亲";
                else this.editMemberBioParentLabel.Text= "母亲";

                // option_name supplies the shown text and spouse_id the item Id, after a leading
                // "请选择 ..." entry.
                comboItems= PriroVoUtils.makeComboItems(bioParentsDt, "option_name", "spouse_id", "请选择 ...");
                PriroVoUtils.placeComboBox(this.editMemberBioParentCombo, comboItems);
                // Empty database values are passed as -1 instead of being parsed, since long.Parse
                // would throw on an empty string. The same pattern is used for relation, ethnic
                // and province below.
                this.editMemberBioParentCombo.SelectedIndex= PriroVoUtils.getComboBoxIndex(this.editMemberBioParentCombo,
                    r["bio_parent"].ToString()!= string.Empty? long.Parse(r["bio_parent"].ToString()) : -1);

                comboItems= PriroVoUtils.makeComboItems(WelnotecConsts.RelationTypes, null, null);
                PriroVoUtils.placeComboBox(this.editMemberRelationCombo, comboItems);
                // Setting SelectedIndex raises SelectedIndexChanged. If the stored relation does
                // not land on index 0, the relation notice box appears while the form is loading.
                this.editMemberRelationCombo.SelectedIndex= PriroVoUtils.getComboBoxIndex(this.editMemberRelationCombo,
                    r["parent_relation"].ToString()!= string.Empty? long.Parse(r["parent_relation"].ToString()) : -1);

                comboItems= PriroVoUtils.makeComboItems(WelnotecConsts.EthnicNames, "请选择 ...", "汉");
                PriroVoUtils.placeComboBox(this.editMemberEthnicCombo, comboItems);
                this.editMemberEthnicCombo.SelectedIndex= PriroVoUtils.getComboBoxIndex(this.editMemberEthnicCombo,
                    r["ethnic_id"].ToString()!= string.Empty? long.Parse(r["ethnic_id"].ToString()) : -1);

                comboItems= PriroVoUtils.makeComboItems(WelnotecConsts.ProvinceNames, "请选择 ...", null);
                PriroVoUtils.placeComboBox(this.editMemberProvinceCombo, comboItems);
                this.editMemberProvinceCombo.SelectedIndex= PriroVoUtils.getComboBoxIndex(this.editMemberProvinceCombo,
                    r["province_id"].ToString()!= string.Empty? long.Parse(r["province_id"].ToString()) : -1);

                // Edit mode adds the "请选择 ..." entry to the alive combo, while add mode below does
                // not. This is why the visibility handler matches on item Id rather than index.
                comboItems= PriroVoUtils.makeComboItems(WelnotecConsts.IsAliveSelections, "请选择 ...", null);
                PriroVoUtils.placeComboBox(this.editMemberIsAliveCombo, comboItems);
                // Stored is_alive and combo Ids are mapped crosswise: stored 0 selects Id 2 (辞世),
                // stored 1 selects Id 1, and anything else selects Id 0. Example: a row with
                // is_alive=0 selects Id 2, the death fields become visible, and Click saves it
                // back as 0.
                if (int.Parse(r["is_alive"].ToString())== Convert.ToInt32(0))
                {
                    this.editMemberIsAliveCombo.SelectedIndex= PriroVoUtils.getComboBoxIndex(this.editMemberIsAliveCombo, Convert.ToInt64(2));
                }
                else if (int.Parse(r["is_alive"].ToString())== Convert.ToInt32(1))
                {
                    this.editMemberIsAliveCombo.SelectedIndex= PriroVoUtils.getComboBoxIndex(this.editMemberIsAliveCombo, Convert.ToInt64(1));
                }
                else this.editMemberIsAliveCombo.SelectedIndex= PriroVoUtils.getComboBoxIndex(this.editMemberIsAliveCombo, Convert.ToInt64(0));

                comboItems= PriroVoUtils.makeComboItems(WelnotecConsts.CalendarTypes, null, null);
                PriroVoUtils.placeComboBox(this.editMemberBirthdayCalendarCombo, comboItems);
                // The calendar columns are parsed without an empty check, so the row must hold a
                // number in birthday_calendar and deathday_calendar.
                this.editMemberBirthdayCalendarCombo.SelectedIndex= PriroVoUtils.getComboBoxIndex(this.editMemberBirthdayCalendarCombo,
                    long.Parse(r["birthday_calendar"].ToString()));
                this.editMemberBirthdayTextBox.Text= r["birthday"].ToString();
                this.editMemberBirthPlaceTextBox.Text= r["birth_place"].ToString();

                comboItems= PriroVoUtils.makeComboItems(WelnotecConsts.CalendarTypes, null, null);
                PriroVoUtils.placeComboBox(this.editMemberDeathdayCalendarCombo, comboItems);
                this.editMemberDeathdayCalendarCombo.SelectedIndex= PriroVoUtils.getComboBoxIndex(this.editMemberDeathdayCalendarCombo,
                    long.Parse(r["deathday_calendar"].ToString()));
                this.editMemberDeathdayTextBox.Text= r["deathday"].ToString();
                this.editMemberDeathPlaceTextBox.Text= r["death_place"].ToString();

                // Converted for display here; Click converts it back with
                // MakeStringDatabaseStorable before saving.
                this.editMemberIntroTextBox.Text= Strings.MakeStringForTextBox(r["description"].ToString());
                // The count uses the stored string's length. The KeyUp handler later recounts from
                // the text box itself.
                this.editMemberIntroLabelEx.Text= "字数="+ r["description"].ToString().Length;

                this.editMemberReligionTextBox.Text= r["religion"].ToString();
                this.editMemberOccupationTextBox.Text= r["occupation"].ToString();
                this.editMemberSiblingOrderTextBox.Text= r["sibling_order"].ToString();
                this.editMemberCityTextBox.Text= r["city_name"].ToString();

                // An empty value or anything other than 1 shows "否". The three permission pairs
                // below follow the same rule.
                if (r["is_celebrity"].ToString()!= string.Empty && int.Parse(r["is_celebrity"].ToString())== 1)
                {
                    this.editMemberAllowCelebrityNoRadioBtn.Checked= false; this.editMemberAllowCelebrityYesRadioBtn.Checked= true;
                }   // 缺省状态显示“不允许”
                else
                {
                    this.editMemberAllowCelebrityNoRadioBtn.Checked= true; this.editMemberAllowCelebrityYesRadioBtn.Checked= false;
                }

                if (r["allow_pay_tribute"].ToString()!= string.Empty && int.Parse(r["allow_pay_tribute"].ToString())== 1)
                {
                    this.editMemberAllowTributeNoRadioBtn.Checked= false; this.editMemberAllowTributeYesRadioBtn.Checked= true;
                }
                else
                {
                    this.editMemberAllowTributeNoRadioBtn.Checked= true; this.editMemberAllowTributeYesRadioBtn.Checked= false;
                }

                if (r["allow_post_article"].ToString()!= string.Empty && int.Parse(r["allow_post_article"].ToString())== 1)
                {
                    this.editMemberAllowArticleNoRadioBtn.Checked= false; this.editMemberAllowArticleYesRadioBtn.Checked= true;
                }
                else
                {
                    this.editMemberAllowArticleNoRadioBtn.Checked= true; this.editMemberAllowArticleYesRadioBtn.Checked= false;
                }

                if (r["allow_member_edit"].ToString()!= string.Empty && int.Parse(r["allow_member_edit"].ToString())== 1)
                {
                    this.editMemberAllowMemberNoRadioBtn.Checked= false; this.editMemberAllowMemberYesRadioBtn.Checked= true;
                }
                else
                {
                    this.editMemberAllowMemberNoRadioBtn.Checked= true; this.editMemberAllowMemberYesRadioBtn.Checked= false;
                }

                this.editMemberPhoneTextBox.Text= r["telephone_num"].ToString();
                this.editMemberBlogTextBox.Text= r["blog_address"].ToString();
                this.editMemberImTextBox.Text= r["im_address"].ToString();
                this.editMemberEmailTextBox.Text= r["email_address"].ToString();
            }
            else if (this.opCode== "add")
            {
                DataTable memberDt;
                // Starts empty so that upward add, which loads no spouses, still builds a combo
                // holding only the prompt item.
                DataTable bioParentsDt= new DataTable();
                WelnotecFamilies yf= new WelnotecFamilies(null);
                if (this.addingDir== "downward")
                {
                    // In downward add, the row loaded is the parent's, so r below describes the
                    // parent rather than the new member.
                    memberDt= this.ym.GetMemberForEditing(this.parentMemberId);
                    bioParentsDt= this.yms.GetSpouseForListing(this.parentMemberId);   // the bioparent's spouses list

                    // Example: a parent at level 3 gives the new member level 4.
                    this.memberLevel= this.parentMemberLevel+ 1;
                    DataTable headMemberDt= this.ym.GetHeadMember(this.familyId, this.parentMemberId);  // 找该层第一个成员的shihao
                    // A null head gives the fixed starting pair (level 1, "第一世"); otherwise the
                    // head's level and shihao are passed with the new level.
                    if (headMemberDt== null)
                    {
                        this.editMemberShihaoTextBox.Text= Strings.GetShihaoFromLevel(this.memberLevel, 1, "第一世");
                    }
                    else
                    {
                        this.editMemberShihaoTextBox.Text= Strings.GetShihaoFromLevel(this.memberLevel,
                            int.Parse(headMemberDt.Rows[0]["level"].ToString()), headMemberDt.Rows[0]["shihao"].ToString());
                    }
                }
                else
                {
                    // In upward mode bioParentsDt stays the empty table created above, so the bio-parent
                    // list is built from no spouse rows.
                    memberDt= this.ym.GetMemberForEditing(this.memberId);

                    // An upward add always places the new member at level 1.
                    this.memberLevel= 1;
                    DataTable headMemberDt= this.ym.GetHeadMember(this.familyId, this.memberId);  // 找该层第一个成员的shihao
                    if (headMemberDt== null)
                    {
                        this.editMemberShihaoTextBox.Text= Strings.GetShihaoFromLevel(this.memberLevel, 1, "第一世");
                    }
                    else
                    {
                        // The head's level is passed plus one in this direction. Example: a head
                        // at level 1 is passed as 2, together with its shihao and memberLevel 1.
                        this.editMemberShihaoTextBox.Text= Strings.GetShihaoFromLevel(this.memberLevel,
                            int.Parse(headMemberDt.Rows[0]["level"].ToString())+ 1, headMemberDt.Rows[0]["shihao"].ToString());
                    }
                }
                // Only the gender column of this row is used in add mode, to choose the bio-parent
                // label.
                DataRow r= memberDt.Rows[0];

                // 必须显示的项目
                this.editMemberSurnameTextBox.Text= yf.GetFamilySurname(this.familyId);    // make it easier, astead of getting last typed surname
                this.editMemberNameTextBox.Text= string.Empty;      // required
                this.editMemberNickNameTextBox.Text= string.Empty;  // 小名
                this.editMemberOldNameTextBox.Text= string.Empty;   // 别名，字号，堂号，笔名等等

                this.editMemberGenderMaleRadioBtn.Checked= true;
                this.editMemberGenderFemaleRadioBtn.Checked= false;

                this.editMemberZibeiTextBox.Text= string.Empty;
                this.editMemberZiTextBox.Text= string.Empty;
                this.editMemberHaoTextBox.Text= string.Empty;

                // 血亲父母，配偶
                if (r["gender"].ToString()== "1") this.editMemberBioParentLabel.Text= "父亲";
                else this.editMemberBioParentLabel.Text= "母亲";

                comboItems= PriroVoUtils.makeComboItems(bioParentsDt, "option_name", "spouse_id", "请选择 ...");
                PriroVoUtils.placeComboBox(this.editMemberBioParentCombo, comboItems);
                // Index 0 is the "请选择 ..." prompt, so no bio parent is chosen by default.
                this.editMemberBioParentCombo.SelectedIndex= 0; // default

                comboItems= PriroVoUtils.makeComboItems(WelnotecConsts.RelationTypes, null, null);
                PriroVoUtils.placeComboBox(this.editMemberRelationCombo, comboItems);
                this.editMemberRelationCombo.SelectedIndex= 0;

                comboItems= PriroVoUtils.makeComboItems(WelnotecConsts.EthnicNames, "请选择 ...", "汉");
                PriroVoUtils.placeComboBox(this.editMemberEthnicCombo, comboItems);
                this.editMemberEthnicCombo.SelectedIndex= 0; // default

                comboItems= PriroVoUtils.makeComboItems(WelnotecConsts.ProvinceNames, "请选择 ...", null);
                PriroVoUtils.placeComboBox(this.editMemberProvinceCombo, comboItems);
                this.editMemberProvinceCombo.SelectedIndex= 0; // default

                // No prompt item here, so index 0 is the first IsAliveSelections entry. Selecting
                // it fires the visibility handler, which shows or hides the death fields by that
                // entry's Id.
                comboItems= PriroVoUtils.makeComboItems(WelnotecConsts.IsAliveSelections, null, null);
                PriroVoUtils.placeComboBox(this.editMemberIsAliveCombo, comboItems);
                this.editMemberIsAliveCombo.SelectedIndex= 0;

                comboItems= PriroVoUtils.makeComboItems(WelnotecConsts.CalendarTypes, null, null);
                PriroVoUtils.placeComboBox(this.editMemberBirthdayCalendarCombo, comboItems);
                this.editMemberBirthdayCalendarCombo.SelectedIndex= 0; // default

                this.editMemberBirthdayTextBox.Text= string.Empty;
                this.editMemberBirthPlaceTextBox.Text= string.Empty;

                comboItems= PriroVoUtils.makeComboItems(WelnotecConsts.CalendarTypes, null, null);
                PriroVoUtils.placeComboBox(this.editMemberDeathdayCalendarCombo, comboItems);
                this.editMemberDeathdayCalendarCombo.SelectedIndex= 0; // default

                this.editMemberDeathdayTextBox.Text= string.Empty;
                this.editMemberDeathPlaceTextBox.Text= string.Empty;

                this.editMemberIntroTextBox.Text= string.Empty;

                this.editMemberReligionTextBox.Text= string.Empty;
                this.editMemberOccupationTextBox.Text= string.Empty;
                this.editMemberSiblingOrderTextBox.Text= string.Empty;
                this.editMemberCityTextBox.Text= string.Empty;

                // “不允许”授予名人身份
                this.editMemberAllowCelebrityNoRadioBtn.Checked= true; this.editMemberAllowCelebrityYesRadioBtn.Checked= false;
                // A new member starts allowed for tributes, articles and self-editing, but not as
                // a celebrity.
                this.editMemberAllowTributeNoRadioBtn.Checked= false; this.editMemberAllowTributeYesRadioBtn.Checked= true;
                this.editMemberAllowArticleNoRadioBtn.Checked= false; this.editMemberAllowArticleYesRadioBtn.Checked= true;
                this.editMemberAllowMemberNoRadioBtn.Checked= false; this.editMemberAllowMemberYesRadioBtn.Checked= true;

                this.editMemberPhoneTextBox.Text= string.Empty;
                this.editMemberBlogTextBox.Text= string.Empty;
                this.editMemberImTextBox.Text= string.Empty;
                this.editMemberEmailTextBox.Text= string.Empty;
            }
        }

        //======= validation functions ==========

        private void editMemberSurnameTextBox_MouseLeave(object sender, EventArgs e)
        {
            // Blank text is ignored. The check that blocks saving is repeated in
            // editMemberOkBtn_MouseEnter.
            TextBox tb= sender as TextBox;

            if (tb.Text.Trim()== string.Empty)
            {
                return;
            }
            else
            {
                Strings.IsChineseByRegex(tb.Text);
            }
        }

        /// <summary>
        /// Same behaviour as the surname handler, applied to the given name.
        /// </summary>
        private void editMemberNameTextBox_MouseLeave(object sender, EventArgs e)
        {
            TextBox tb= sender as TextBox;

            if (tb.Text.Trim()== string.Empty)
            {
                return;
            }
            else
            {
                Strings.IsChineseByRegex(tb.Text);
            }
        }

        /// <summary>
        /// Updates the count on every key release. Length counts UTF-16 code units, so each common
        /// Chinese character counts as one.
        /// </summary>
        private void editMemberIntroTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox tb= sender as TextBox;
            this.editMemberIntroLabelEx.Text= "字数="+ tb.Text.Length;
        }

        private void editMemberIntroTextBox_MouseLeave(object sender, EventArgs e)
        {
            TextBox tb= sender as TextBox;
            int totalLength= tb.Text.Length;
            int length= this.config.memberDescAllowedStringLength;
        }

        private void banCombo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every character code from 32 up (space and printable text) is swallowed, so combos
            // cannot be typed into. Backspace (8) and Enter (13) still pass through, and the
            // list-only combo keeps its item.
            if (e.KeyChar>= 32) //Keys.Space
            {
                e.Handled= true;
            }
        }

        /// <summary>
        /// 令“亡故时间”和"亡故地点”根据“辞世否”选择情况的变化而显示与否。支持非公历时间格式
        /// </summary>
        /// <param name= "sender"></param>
        /// <param name= "e"></param>
        private void editMemberIsAliveCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            ComboBox cb= sender as ComboBox;
            // SelectedItem is null when no item is selected, and the check below treats that the
            // same as alive or unknown.
            ComboItem ci= cb.SelectedItem as ComboItem;

            // This uses the item Id, not the index, since edit mode puts a "请选择 ..." item first
            // and add mode does not. Ids -1 and 1 hide the death fields, and Id 2 shows them. The
            // designer starts these fields hidden, so setting SelectedIndex in Load is what
            // reveals them for a deceased member.
            if (ci== null || ci.Id<= 1)   // 健在或不详
            {
                this.editMemberDeathdayCalendarCombo.Visible= false;
                this.editMemberDeathdayTextBox.Visible= false;
                this.editMemberDeathdayLabel.Visible= false;
                this.editMemberDeathdayLabelEx.Visible= false;
                this.editMemberDeathPlaceLabel.Visible= false;
                this.editMemberDeathPlaceTextBox.Visible= false;
            }
            else    // 辞世（==2）
            {
                this.editMemberDeathdayCalendarCombo.Visible= true;
                this.editMemberDeathdayTextBox.Visible= true;
                this.editMemberDeathdayLabel.Visible= true;
                this.editMemberDeathdayLabelEx.Visible= true;
                this.editMemberDeathPlaceLabel.Visible= true;
                this.editMemberDeathPlaceTextBox.Visible= true;
            }
        }

        /// <summary>
        /// Index 0 is treated as the default relation. Any other index shows the notice, whether
        /// the user picks it or Load sets it.
        /// </summary>
        private void editMemberParentRelation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.editMemberRelationCombo.SelectedIndex!= 0)
            {
                MessageBox.Show("选择与父母“非嫡亲”关系后，若某成员的嫡亲父母出自同一个家谱，他可以被重复添加。");
            }
        }

        private void editMemberDeathdayTextBox_MouseLeave(object sender, EventArgs e)
        {
            TextBox tb= sender as TextBox;

            if (Strings.IsValidTimestamp(tb.Text)== true) return;
            else
            {
                if (this.editMemberDeathdayCalendarCombo.SelectedIndex== 0 && tb.Text.Trim()!= string.Empty)
                {
                }
            }
        }

        private void editMemberBirthdayTextBox_MouseLeave(object sender, EventArgs e)
        {
            TextBox tb= sender as TextBox;

            if (Strings.IsValidTimestamp(tb.Text)== true) return;
            else
            {
                if (this.editMemberBirthdayCalendarCombo.SelectedIndex== 0 && tb.Text.Trim()!= string.Empty)
                {
                }
            }
        }

        private void editMemberEmailTextBox_MouseLeave(object sender, EventArgs e)
        {
            TextBox tb= sender as TextBox;

            if (Strings.IsValidEmailAddress(tb.Text)== true) return;
            else
            {
                if (tb.Text.Trim()!= string.Empty)
                {
                }
            }
        }

        //======= handling clicking events ========

        private void editMemberOkBtn_MouseEnter(object sender, EventArgs e)
        {
            // These checks run when the pointer enters OK, and again on Click. They stop at the
            // first failing field, show its message and move focus there.
            this.fieldsValid= false;
            if (this.editMemberSurnameTextBox.Text.Trim()== string.Empty)
            {
                MessageBox.Show("对不起，您需要输入成员的姓。");
                this.editMemberSurnameTextBox.Focus();
            }
            else if (!Strings.IsChineseByRegex(this.editMemberSurnameTextBox.Text))
            {
                MessageBox.Show("对不起，您输入的成员姓应该仅是中文字字符。");
                this.editMemberSurnameTextBox.Focus();
            }
            else if (this.editMemberNameTextBox.Text.Trim()== string.Empty)
            {
                MessageBox.Show("对不起，您需要输入成员的名。");
                this.editMemberNameTextBox.Focus();
            }
            else if (!Strings.IsChineseByRegex(this.editMemberNameTextBox.Text))
            {
                MessageBox.Show("对不起，您输入的成员名应该仅是中文字字符。");
                this.editMemberNameTextBox.Focus();
            }
            else if (this.editMemberIntroTextBox.Text.Length > this.config.memberDescAllowedStringLength)
            {
                MessageBox.Show("对不起，您输入的简介内容应该不超过"+ this.config.memberDescAllowedStringLength+ "字。");
                this.editMemberIntroLabelEx.Text= "字数="+ this.editMemberIntroTextBox.Text.Length;
                this.editMemberIntroTextBox.Focus();
            }

            else if (!Strings.IsValidTimestamp(this.editMemberBirthdayTextBox.Text) &&
                this.editMemberBirthdayCalendarCombo.SelectedIndex== 0 && this.editMemberBirthdayTextBox.Text.Trim()!= string.Empty)
            {
                MessageBox.Show("对不起，您所输入成员的公历出生时间格式不正确。");
                this.editMemberBirthdayTextBox.Focus();
            }

            else if (!Strings.IsValidTimestamp(this.editMemberDeathdayTextBox.Text) &&
                this.editMemberDeathdayCalendarCombo.SelectedIndex== 0 && this.editMemberDeathdayTextBox.Text.Trim()!= string.Empty)
            {
                MessageBox.Show("对不起，您所输入成员的公历辞世时间格式不正确。");
                this.editMemberDeathdayTextBox.Focus();
            }

            else if (!Strings.IsValidEmailAddress(this.editMemberEmailTextBox.Text) && this.editMemberEmailTextBox.Text.Trim()!= string.Empty)
            {
                MessageBox.Show("对不起，您所输入成员的邮件地址格式不正确。");
                this.editMemberEmailTextBox.Focus();
            }
            else
            {
                // Reached only when every check above passes; Click saves nothing unless this is
                // true.
                this.fieldsValid= true;
            }

            // Runs on every pass, including failed ones, so the intro text may change just by
            // moving the pointer onto OK.
            this.editMemberIntroTextBox.Text= Strings.RemoveInvalidStrings(this.editMemberIntroTextBox.Text);
        }

        private void editMemberOkBtn_Click(object sender, EventArgs e)
        {
            // A click by keyboard, or after a warning, saves nothing while a field fails.
            this.editMemberOkBtn_MouseEnter(sender, e);
            if (!this.fieldsValid)
            {
                return;
            }

            // Keys are column names, matching the ones Load reads, so a renamed column must be
            // changed in both places.
            Dictionary<string, object> d= new Dictionary<string, object>();

            // 必须显示的项目
            d["surname"]= this.editMemberSurnameTextBox.Text;
            d["given_name"]= this.editMemberNameTextBox.Text;
            d["nickname"]= this.editMemberNickNameTextBox.Text;
            d["old_name"]= this.editMemberOldNameTextBox.Text;

            d["zi_name"]= this.editMemberZiTextBox.Text;
            d["hao_name"]= this.editMemberHaoTextBox.Text;

            if (this.editMemberGenderMaleRadioBtn.Checked== true) d["gender"]= 0;
            else d["gender"]= 1;
            
            d["zibei"]= this.editMemberZibeiTextBox.Text;
            d["shihao"]= this.editMemberShihaoTextBox.Text;

            // 血亲父母，配偶
            d["bio_parent"]= ((ComboItem)this.editMemberBioParentCombo.SelectedItem).Id;
            d["parent_relation"]= ((ComboItem)this.editMemberRelationCombo.SelectedItem).Id;

            d["ethnic_id"]= ((ComboItem)this.editMemberEthnicCombo.SelectedItem).Id;
            d["province_id"]= ((ComboItem)this.editMemberProvinceCombo.SelectedItem).Id;

            // Despite its name, this holds the alive combo's item Id. Ids map to stored values as
            // -1→-1, 1→1 and 2→0, and any other Id leaves is_alive out of the dictionary.
            long deathdayCalendar= ((ComboItem)this.editMemberIsAliveCombo.SelectedItem).Id;
            if (deathdayCalendar== -1) d["is_alive"]= -1; // 不详
            else if (deathdayCalendar== 1) d["is_alive"]= 1; // 健在
            else if (deathdayCalendar== 2) d["is_alive"]= 0; // 辞世

            d["birthday_calendar"]= ((ComboItem)this.editMemberBirthdayCalendarCombo.SelectedItem).Id;

            d["deathday_calendar"]= ((ComboItem)this.editMemberDeathdayCalendarCombo.SelectedItem).Id;
            d["birthday"]= this.editMemberBirthdayTextBox.Text;
            d["birth_place"]= this.editMemberBirthPlaceTextBox.Text;

            // Ids -1 and 1 blank both death fields, so a date typed before switching to alive is
            // not saved.
            if (deathdayCalendar<= 1) // 不详或健在，why need this judgement here because in case of updaing, we cannot set data to yTM deathday without this check
            {
                d["deathday"]= string.Empty;
                d["death_place"]= string.Empty;
            }
            else if (deathdayCalendar== 2)  // 辞世
            {
                if (this.editMemberDeathdayTextBox.Text.Trim()== string.Empty) d["deathday"]= string.Empty;
                else d["deathday"]= this.editMemberDeathdayTextBox.Text.Trim();

                // A blank death place is stored as "(失考)", while a blank death date stays empty.
                if (this.editMemberDeathPlaceTextBox.Text.Trim()== string.Empty) d["death_place"]= "(失考)";
                else d["death_place"]= this.editMemberDeathPlaceTextBox.Text.Trim();
            }

            d["description"]= Strings.MakeStringDatabaseStorable(this.editMemberIntroTextBox.Text);
            d["religion"]= this.editMemberReligionTextBox.Text;
            d["occupation"]= this.editMemberOccupationTextBox.Text;
            d["sibling_order"]= this.editMemberSiblingOrderTextBox.Text;
            d["city_name"]= this.editMemberCityTextBox.Text;

            if (this.editMemberAllowCelebrityNoRadioBtn.Checked== true) d["is_celebrity"]= 0;
            else d["is_celebrity"]= 1;

            if (this.editMemberAllowTributeNoRadioBtn.Checked== true) d["allow_pay_tribute"]= 0;
            else d["allow_pay_tribute"]= 1;

            if (this.editMemberAllowArticleNoRadioBtn.Checked== true) d["allow_post_article"]= 0;
            else d["allow_post_article"]= 1;

            if (this.editMemberAllowMemberNoRadioBtn.Checked== true) d["allow_member_edit"]= 0;
            else d["allow_member_edit"]= 1;

            d["telephone_num"]= this.editMemberPhoneTextBox.Text;
            d["blog_address"]= this.editMemberBlogTextBox.Text;
            d["im_address"]= this.editMemberImTextBox.Text;
            d["email_address"]= this.editMemberEmailTextBox.Text;

            // Set on both add and update.
            d["admin_edit_time"]= Timestamp.GetStandardLocalTimestamp();

            if (this.opCode== "add")
            {
                d["family_id"]= this.familyId;
                // Level is written as a string, unlike the numeric fields around it.
                d["level"]= this.memberLevel.ToString();
                d["is_defacto_head"]= 0;
                d["member_type"]= 1;
                d["sf_member_id"]= 0;
                d["link_family_id"]= 0;
                d["monument_id"]= 0;
                d["has_children"]= 0;
                d["has_friends"]= 0;
                d["has_spouse"]= 0;
                // The new member is ordered after the existing count. Example: a count of 3 gives
                // 4. In upward add, parentMemberId is whatever the constructor received, 0 by
                // default.
                d["editing_order"]= 1+ this.ym.GetChildrenMemberCount(this.parentMemberId, 1);
                d["member_edit_time"]= null;
                d["ethnic_name"]= null;
                d["hit_rates"]= 0;
                d["allow_tribute_by"]= 1;
                d["openness"]= 1;
                d["mobile_num"]= null;
                d["province_name"]= null;

                long newMemberId= 0;
                if (this.addingDir== "downward")
                {
                    // In downward add the new row is linked to the parent; upward add below stores
                    // 0 instead.
                    d["parent_member_id"]= this.parentMemberId;

                    // A return value of 0 is treated as failure, and no event is raised.
                    newMemberId= this.ym.CreateMember(this.familyId, this.parentMemberId, d, this.addingDir);    // 创建一个成员时，是不关心birthsequece

                    if (newMemberId!= 0)
                    {
                        // Subscribers receive the parent id first, then the new id.
                        long[] ids= new long[2] { this.parentMemberId, newMemberId };
                        ValueUpdatedEventArgs args= new ValueUpdatedEventArgs("member", this.opCode, ids );   // page, optype,
                        ValueUpdatedEvent(this, args);
                    }
                }
                else    // upward
                {
                    d["parent_member_id"]= 0;

                    // In upward add, the existing member is passed where downward add passes the
                    // parent.
                    newMemberId= this.ym.CreateMember(this.familyId, this.memberId, d, this.addingDir);

                    if (newMemberId!= 0)
                    {
                        // Subscribers receive the existing member's id first, then the new id.
                        long[] ids= new long[2] { this.memberId, newMemberId };
                        ValueUpdatedEventArgs args= new ValueUpdatedEventArgs("member", this.opCode, ids );   // page, optype,
                        ValueUpdatedEvent(this, args);
                    }
                }
            }
            else        // === edit now!! ===
            {
                int totalUpdated= 0;

                // An update that changes no rows raises no event.
                totalUpdated= this.ym.UpdateMember(this.memberId, d);

                if (totalUpdated > 0)
                {
                    long[] ids= new long[1] { this.memberId };
                    ValueUpdatedEventArgs args= new ValueUpdatedEventArgs("member", this.opCode, ids );   // page, optype,
                    ValueUpdatedEvent(this, args);
                }
            }
            // Closes the form whether or not the save succeeded. The OK button is passed as
            // sender, and its Parent is the form.
            this.editMemberCancelBtn_Click(sender, new EventArgs());
        }

        private void editMemberCancelBtn_Click(object sender, EventArgs e)
        {
            // Both buttons are added straight to the form's Controls, so Parent is the form
            // itself, and disposing it closes the window.
            Button tempBtn= (Button)sender;
            Control f= tempBtn.Parent;
            f.Dispose();
        }
    }
}
