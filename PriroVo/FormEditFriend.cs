/*
 * Shows one friend's details for a member and saves them back. The constructor takes an op code
 * that picks the mode: "edit" and "detail" fill every control from the first row ymf returns for
 * friendId, "add" fills them with defaults, and "detail" also disables OK. OK's mouse-enter
 * handler checks the fields and sets fieldsValid, and the click handler runs it again before
 * building a column-name dictionary for CreateFriend or UpdateFriend. A successful save raises
 * ValueUpdatedEvent, then the form closes itself through the cancel handler.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using PriroVo.Utils;
using PriroVo.DbComm;

namespace PriroVo
{
    public partial class FormEditFriend : Form
    {
        /// <summary>
        /// Supplies memberDescAllowedStringLength, the limit the OK check applies to the
        /// description.
        /// </summary>
        private Settings config = new Settings();
        // Set by the checks of the OK button: true when every field passed them.
        private bool fieldsValid;
        /// <summary>
        /// Data access shared by Load, which reads the friend's row, and Click, which writes it and
        /// asks for the next editing order.
        /// </summary>
        WelnotecMemberFriends ymf = new WelnotecMemberFriends();

        /// <summary>
        /// Compared with the exact strings "add", "edit" and "detail"; any other value leaves the
        /// controls unfilled on load and saves nothing on OK.
        /// </summary>
        private string opCode;
        private long memberId;
        /// <summary>
        /// Stays 0 for "add"; only the load and update paths read it.
        /// </summary>
        private long friendId;
        public FormEditFriend(string opcode, long mid, long fid = 0)
        {
            opCode = opcode;
            memberId = mid;
            friendId = fid;

            InitializeComponent();

            // Contains, not equality, so any op code holding "detail" locks the form; detaching
            // the MouseEnter handler means moving over OK runs no checks and shows no message
            // boxes.
            if (opCode.Contains("detail"))
            {
                this.editFriendOkBtn.Enabled = false;
                this.editFriendOkBtn.MouseEnter -= new System.EventHandler(this.editFriendOkBtn_MouseEnter);
            }
        }

        private void EditFriend_Load(object sender, EventArgs e)
        {
            if (opCode == "edit" || opCode == "detail")
            {
                DataTable dt = new DataTable();
                dt = ymf.GetFriendForEditing(friendId);
                // Only the first row is read, so the load needs GetFriendForEditing to return at
                // least one row for friendId.
                DataRow dr = dt.Rows[0];

                ComboItem[] ethnicItems = PriroVoUtils.makeComboItems(WelnotecConsts.EthnicNames, "请选择 ...", "汉");
                PriroVoUtils.placeComboBox(editFriendEthnicCombo, ethnicItems);
                // An empty ethnic_id maps to -1 before the lookup, so a friend with no stored
                // ethnicity still loads.
                editFriendEthnicCombo.SelectedIndex = PriroVoUtils.getComboBoxIndex(editFriendEthnicCombo, dr["ethnic_id"].ToString() == string.Empty ? -1 : long.Parse(dr["ethnic_id"].ToString()));

                editFriendDeathPlaceTextBox.Text = dr["death_place"].ToString();
                editFriendDeathdayTextBox.Text = dr["deathday"].ToString();
                ComboItem[] dcalItems = PriroVoUtils.makeComboItems(WelnotecConsts.CalendarTypes);
                PriroVoUtils.placeComboBox(editFriendDeathdayCalendarCombo, dcalItems);
                // Unlike ethnic_id, the calendar columns go straight to long.Parse with no empty
                // check, so they must hold a number.
                editFriendDeathdayCalendarCombo.SelectedIndex = PriroVoUtils.getComboBoxIndex(editFriendDeathdayCalendarCombo, long.Parse(dr["deathday_calendar"].ToString()));

                ComboItem[] aliveItems = PriroVoUtils.makeComboItems(WelnotecConsts.IsAliveSelections, "请选择 ...");
                PriroVoUtils.placeComboBox(editFriendIsAliveCombo, aliveItems);
                // Runs after the death fields are filled because it reads them: both empty selects
                // the item with id 1, either one set selects id 2. Changing SelectedIndex raises
                // SelectedIndexChanged, which shows or hides the death controls to match.
                editFriendIsAliveCombo.SelectedIndex = editFriendDeathdayTextBox.Text == string.Empty && editFriendDeathPlaceTextBox.Text == string.Empty ?
                    PriroVoUtils.getComboBoxIndex(editFriendIsAliveCombo, 1) : PriroVoUtils.getComboBoxIndex(editFriendIsAliveCombo, 2);

                editFriendBirthPlaceTextBox.Text = dr["birth_place"].ToString();
                editFriendBirthdayTextBox.Text = dr["birthday"].ToString();
                ComboItem[] bcalItems = PriroVoUtils.makeComboItems(WelnotecConsts.CalendarTypes);
                PriroVoUtils.placeComboBox(editFriendBirthdayCalendarCombo, bcalItems);
                editFriendBirthdayCalendarCombo.SelectedIndex = PriroVoUtils.getComboBoxIndex(editFriendBirthdayCalendarCombo, long.Parse(dr["birthday_calendar"].ToString()));

                editFriendReligionTextBox.Text = dr["religion"].ToString();
                editFriendHaoTextBox.Text = dr["hao_name"].ToString();
                editFriendNickNameTextBox.Text = dr["nickname"].ToString();
                editFriendZiTextBox.Text = dr["zi_name"].ToString();
                editFriendOldNameTextBox.Text = dr["old_name"].ToString();
                editFriendOccupationTextBox.Text = dr["occupation"].ToString();
                // A stored id of 0 or blank shows an empty box; otherwise the box shows the Base64
                // of a page name, e.g. id 42 gives the Base64 of "f_public_42.html". Click turns
                // this text back into an id.
                editFriendLinkTextBox.Text =
                    dr["link_family_id"].ToString().Trim() == "0" || dr["link_family_id"].ToString().Trim() == string.Empty ?
                    string.Empty : Encodings.ToBase64EncodedString(@"f_public_" + dr["link_family_id"].ToString() + ".html");
                editFriendIntroTextBox.Text = Strings.MakeStringForTextBox(dr["description"].ToString());
                // Counts the raw stored description, before MakeStringForTextBox reshapes it for
                // the text box.
                editFriendIntroLabelEx.Text = @"字数=" + dr["description"].ToString().Length.ToString();

                // 0 means male and any other number female, matching the 0 and 1 that Click
                // writes.
                if (int.Parse(dr["gender"].ToString()) == 0)
                {
                    editFriendGenderMaleRadioBtn.Checked = true;
                    editFriendGenderFemaleRadioBtn.Checked = false;
                }
                else
                {
                    editFriendGenderMaleRadioBtn.Checked = false;
                    editFriendGenderFemaleRadioBtn.Checked = true;
                }

                editFriendNameTextBox.Text = dr["given_name"].ToString();
            }
            else if (opCode == "add")
            {
                ComboItem[] ethnicItems = PriroVoUtils.makeComboItems(WelnotecConsts.EthnicNames, "请选择 ...", "汉");
                PriroVoUtils.placeComboBox(editFriendEthnicCombo, ethnicItems);
                editFriendEthnicCombo.SelectedIndex = 0;

                ComboItem[] aliveItems = PriroVoUtils.makeComboItems(WelnotecConsts.IsAliveSelections, "请选择 ...");
                PriroVoUtils.placeComboBox(editFriendIsAliveCombo, aliveItems);
                // Index 0 is the state the OK check rejects, so a new friend cannot be saved until
                // an alive choice is made; the index change also hides the death controls.
                editFriendIsAliveCombo.SelectedIndex = 0;

                editFriendDeathPlaceTextBox.Text = string.Empty;
                editFriendDeathdayTextBox.Text = string.Empty;
                ComboItem[] dcalItems = PriroVoUtils.makeComboItems(WelnotecConsts.CalendarTypes);
                PriroVoUtils.placeComboBox(editFriendDeathdayCalendarCombo, dcalItems);
                editFriendDeathdayCalendarCombo.SelectedIndex = 0;

                editFriendBirthPlaceTextBox.Text = string.Empty;
                editFriendBirthdayTextBox.Text = string.Empty;
                ComboItem[] bcalItems = PriroVoUtils.makeComboItems(WelnotecConsts.CalendarTypes);
                PriroVoUtils.placeComboBox(editFriendBirthdayCalendarCombo, bcalItems);
                editFriendBirthdayCalendarCombo.SelectedIndex = 0;

                editFriendReligionTextBox.Text = string.Empty;
                editFriendHaoTextBox.Text = string.Empty;
                editFriendNickNameTextBox.Text = string.Empty;
                editFriendZiTextBox.Text = string.Empty;
                editFriendOldNameTextBox.Text = string.Empty;
                editFriendOccupationTextBox.Text = string.Empty;
                editFriendLinkTextBox.Text = string.Empty;
                editFriendIntroTextBox.Text = string.Empty;

                // New friends default to male, the same default the designer gives the radio
                // buttons.
                editFriendGenderMaleRadioBtn.Checked = true;
                editFriendGenderFemaleRadioBtn.Checked = false;

                editFriendNameTextBox.Text = string.Empty;
            }
        }

        private void editFriendIsAliveCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            // Index 0 and 1 both hide the six death controls; only index 2 and above show them, in
            // step with Click, which drops death data for ids up to 1.
            if (cb.SelectedIndex <= 1)
            {
                editFriendDeathdayCalendarCombo.Visible = false;
                editFriendDeathdayTextBox.Visible = false;
                editFriendDeathdayLabel.Visible = false;
                editFriendDeathdayLabelEx.Visible = false;
                this.editFriendDeathPlaceLabel.Visible = false;
                this.editFriendDeathPlaceTextBox.Visible = false;
            }
            else
            {
                editFriendDeathdayCalendarCombo.Visible = true;
                editFriendDeathdayTextBox.Visible = true;
                editFriendDeathdayLabel.Visible = true;
                editFriendDeathdayLabelEx.Visible = true;
                this.editFriendDeathPlaceLabel.Visible = true;
                this.editFriendDeathPlaceTextBox.Visible = true;
            }
        }

        private void editFriendDeathdayTextBox_MouseLeave(object sender, EventArgs e)
        {
        }

        private void editFriendBirthdayTextBox_MouseLeave(object sender, EventArgs e)
        {
        }

        private void editFriendIntroTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox tb = sender as TextBox;
            // Recounted on each key release; the length check under OK also refreshes this label.
            this.editFriendIntroLabelEx.Text = @"字数=" + tb.Text.Length;
        }

        private void editFriendIntroTextBox_MouseLeave(object sender, EventArgs e)
        {
        }

        private void editFriendNameTextBox_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shared by the calendar and ethnic combos. Control characters such as Backspace and Enter
        /// pass through, and the list-only combo keeps its item. Every printable key is swallowed,
        /// so a value can only be picked, not typed.
        /// </summary>
        private void banCombo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar < 32)
            {
                return;
            }

            e.Handled = true;
        }

        /// <summary>
        /// Checks run when the pointer enters OK, and again on click. Only the first failing check
        /// shows a message, and the rules are tested in this order.
        /// </summary>
        private void editFriendOkBtn_MouseEnter(object sender, EventArgs e)
        {
            // Cleared first so a pass from an earlier hover cannot carry over to a later click
            // once a field has changed.
            fieldsValid = false;
            if (editFriendNameTextBox.Text.Trim() == string.Empty)
            {
                MessageBox.Show(@"对不起，您需要输入好友的姓名。");
                editFriendNameTextBox.Focus();
            }
            else if (!Strings.IsChineseByRegex(editFriendNameTextBox.Text))
            {
                MessageBox.Show(@"对不起，您输入的好友姓名应该仅是中文字字符。");
                editFriendNameTextBox.Focus();
            }
            else if (Strings.HasChinesePunctuations(editFriendNameTextBox.Text))
            {
                MessageBox.Show(@"对不起，您输入的好友姓名里不应该包含标点符号字符。");
                editFriendNameTextBox.Focus();
            }
            else if (editFriendIsAliveCombo.SelectedIndex == 0)
            {
                MessageBox.Show(@"对不起，您需要对是否辞世做出选择。");
                editFriendIsAliveCombo.Focus();
            }
            else if (editFriendIntroTextBox.Text.Length > config.memberDescAllowedStringLength)
            {
                MessageBox.Show(
                    @"对不起，您输入的简介内容应该不超过" + config.memberDescAllowedStringLength + @"字。");
                editFriendIntroLabelEx.Text = @"字数=" + editFriendIntroTextBox.Text.Length;
                editFriendIntroTextBox.Focus();
            }
            else if (!Strings.IsValidTimestamp(editFriendBirthdayTextBox.Text) &&
                editFriendBirthdayCalendarCombo.SelectedIndex == 0 &&
                editFriendBirthdayTextBox.Text.Trim() != string.Empty)
            {
                // A birthday fails only when it is non-empty, the calendar combo is on index 0 and
                // IsValidTimestamp rejects it; dates under other calendars get no format check
                // here.
                MessageBox.Show(@"对不起，您所输入好友的公历出生时间格式不正确。");
                editFriendBirthdayTextBox.Focus();
            }
            else if (!Strings.IsValidTimestamp(editFriendDeathdayTextBox.Text) &&
                editFriendDeathdayCalendarCombo.SelectedIndex == 0 &&
                editFriendDeathdayTextBox.Text.Trim() != string.Empty)
            {
                MessageBox.Show(@"对不起，您所输入好友的公历辞世时间格式不正确。");
                editFriendDeathdayTextBox.Focus();
            }
            else
            {
                fieldsValid = true;
            }

            // Runs whether or not the checks passed, so every hover over OK rewrites the
            // description text box.
            editFriendIntroTextBox.Text = Strings.RemoveInvalidStrings(editFriendIntroTextBox.Text);
        }

        private void editFriendOkBtn_Click(object sender, EventArgs e)
        {
            // A click by keyboard, or after a warning, saves nothing while a field fails.
            editFriendOkBtn_MouseEnter(sender, e);
            if (!fieldsValid)
            {
                return;
            }

            Dictionary<string, object> dic = new Dictionary<string, object>();

            dic["given_name"] = editFriendNameTextBox.Text;
            if (editFriendGenderMaleRadioBtn.Checked)
            {
                dic["gender"] = 0;
            }
            else
            {
                dic["gender"] = 1;
            }

            dic["link_family_id"] = Strings.GetFamilyIdByEncodedUrl(editFriendLinkTextBox.Text);
            // A link typed in that gives 0 only warns; an empty box is no link. Saving still goes
            // ahead and stores link_family_id 0.
            if (long.Parse(dic["link_family_id"].ToString()) == 0 && editFriendLinkTextBox.Text.Trim() != string.Empty)
            {
                MessageBox.Show("您的亲友家谱链接字符串不正确。\r\n请在族脉网上获得某家谱的链接字符串。");
            }

            dic["zi_name"] = editFriendZiTextBox.Text;
            dic["hao_name"] = editFriendHaoTextBox.Text;
            dic["old_name"] = editFriendOldNameTextBox.Text;
            dic["nickname"] = editFriendNickNameTextBox.Text;

            object o = editFriendEthnicCombo.SelectedItem;
            if (null == o)
            {
                // A null selected item stores -1, the same value Load maps from an empty
                // ethnic_id.
                dic["ethnic_id"] = -1;
            }
            else
            {
                dic["ethnic_id"] = ((ComboItem)editFriendEthnicCombo.SelectedItem).Id;
            }

            // These casts need a selected item in each combo, which a list-only combo always
            // holds. The OK button's check keeps the alive combo off its prompt.
            long isAliveFlag = ((ComboItem)editFriendIsAliveCombo.SelectedItem).Id;
            dic["birthday_calendar"] = ((ComboItem)editFriendBirthdayCalendarCombo.SelectedItem).Id;
            dic["deathday_calendar"] = ((ComboItem)editFriendDeathdayCalendarCombo.SelectedItem).Id;

            // A blank date is stored as null here, but the alive branch below may replace deathday
            // with an empty string.
            dic["birthday"] = editFriendBirthdayTextBox.Text.Trim() == string.Empty ? null : editFriendBirthdayTextBox.Text.Trim();
            dic["birth_place"] = editFriendBirthPlaceTextBox.Text;
            dic["deathday"] = editFriendDeathdayTextBox.Text.Trim() == string.Empty ? null : editFriendDeathdayTextBox.Text.Trim();
            dic["death_place"] = editFriendDeathPlaceTextBox.Text;

            // Example: alive id 1 with "12年3月4日" typed into the hidden death box stores deathday
            // "" and death_place "". Id 2 with both boxes blank stores deathday "" and death_place
            // "(失考)".
            if (isAliveFlag <= 1)
            {
                dic["deathday"] = string.Empty;
                dic["death_place"] = string.Empty;
            }
            else if (isAliveFlag == 2)
            {
                if (editFriendDeathdayTextBox.Text.Trim() == string.Empty)
                {
                    dic["deathday"] = string.Empty;
                }
                else
                {
                    dic["deathday"] = editFriendDeathdayTextBox.Text.Trim();
                }

                if (editFriendDeathPlaceTextBox.Text.Trim() == string.Empty)
                {
                    dic["death_place"] = "(失考)";
                }
                else
                {
                    dic["death_place"] = editFriendDeathPlaceTextBox.Text.Trim();
                }
            }

            // Stored after MakeStringDatabaseStorable, while Load applies MakeStringForTextBox on
            // the way back into the text box.
            dic["description"] = Strings.MakeStringDatabaseStorable(editFriendIntroTextBox.Text);
            dic["religion"] = editFriendReligionTextBox.Text;
            dic["occupation"] = editFriendOccupationTextBox.Text;
            // Both add and edit stamp admin_edit_time with the local time.
            dic["admin_edit_time"] = Timestamp.GetStandardLocalTimestamp();

            if (opCode == "add")
            {
                // Columns only an insert needs; editing_order comes from ymf for this member, so
                // it depends on the member's existing friends.
                dic["member_id"] = memberId;
                dic["member_edit_time"] = null;
                dic["ethnic_name"] = string.Empty;
                dic["hobbies"] = string.Empty;
                dic["editing_order"] = ymf.NextEditingOrder(memberId);
                dic["monument_id"] = 0;
                dic["mobile_num"] = null;
                dic["expiration_time"] = null;

                long retval = 0;
                retval = ymf.CreateFriend(dic);
                // A return of 0 counts as failure and raises no event, yet the form still closes
                // below. Listeners receive the member id, not the new friend's id.
                if (retval != 0)
                {
                    long[] ids = { memberId };
                    ValueUpdatedEventArgs ex = new ValueUpdatedEventArgs(@"friend", opCode, ids);
                    ValueUpdatedEvent(this, ex);
                }
            }
            else if (opCode == "edit")
            {
                int retval = 0;
                retval = ymf.UpdateFriend(friendId, dic);
                // Only a positive count raises the event. "detail" and any other op code reach
                // neither branch and simply close.
                if (retval > 0)
                {
                    long[] ids = { memberId };
                    ValueUpdatedEventArgs ex = new ValueUpdatedEventArgs(@"friend", opCode, ids);
                    ValueUpdatedEvent(this, ex);
                }
            }

            // Passing the OK button as sender makes the cancel handler close the form both
            // buttons sit on.
            editFriendCancelBtn_Click(sender, new EventArgs());
        }

        private void editFriendCancelBtn_Click(object sender, EventArgs e)
        {
            // Closes the sender's parent, which is the form only because both buttons are added
            // straight to the form's Controls.
            Button btn = (Button)sender;
            Control c = btn.Parent;
            ((Form)c).Close();
        }

        /// <summary>
        /// Raised only after a successful add or edit, carrying "friend", the op code and the
        /// member id.
        /// </summary>
        public event ValueUpdatedHandler ValueUpdatedEvent;
    }
}
