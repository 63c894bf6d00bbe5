/*
 * Edits one family record in a dialog whose mode comes from the constructor's opcode. "add" starts
 * from blank fields. "edit" loads the row for the given id and saves changes back. "detail" loads
 * the same row but leaves the OK button disabled. Load turns the row's numeric codes into
 * radio-button choices and its province id into a combo selection; on OK the fields are checked,
 * packed into a column-name dictionary with the choices turned back into codes, and passed to the
 * family data access object. A successful insert or update raises ValueUpdatedEvent with the
 * affected id, and the form then disposes itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using PriroVo.DbComm;
using PriroVo.Utils;

namespace PriroVo
{
    public partial class FormEditFamily : Form
    {
        /// <summary>
        /// Supplies the length limits for the intro and pai texts and the user id stamped on newly
        /// created rows.
        /// </summary>
        private Settings config = new Settings();
        /// <summary>
        /// Data access for the family table, used once when loading in edit or detail mode and once
        /// when saving.
        /// </summary>
        private WelnotecFamilies yf = new WelnotecFamilies();
        // Set by the checks of the OK button: true when every field passed them.
        private bool fieldsValid;

        /// <summary>
        /// Expected to be "add", "edit" or "detail"; any other value leaves the OK button as the
        /// designer made it and makes Load fill nothing.
        /// </summary>
        private string opCode;
        /// <summary>
        /// Row key read in edit and detail modes and used as the update target; add mode ignores it
        /// and takes the new id from the insert instead.
        /// </summary>
        private long familyId;

        public FormEditFamily(string opcode, long fid)
        {
            opCode = opcode;
            familyId = fid;

            // The controls exist only after this call, so the button setup below must come after
            // it.
            InitializeComponent();

            if (opCode == "add" || opCode == "edit")
            {
                editFamilyOkBtn.Enabled = true;
            }
            else if (opCode == "detail")
            {
                editFamilyOkBtn.Enabled = false;
                // Unhooking the hover check keeps read-only viewing from popping validation
                // messages while the pointer passes over the disabled button.
                editFamilyOkBtn.MouseEnter -= editFamilyOkBtn_MouseEnter;
            }
        }

        private void EditFamily_Load(object sender, EventArgs e)
        {
            if (opCode == "add")
            {
                editFamilyNameTextBox.Text = "";
                editFamilySurnameTextBox.Text = "";
                editFamilyOriginalPlaceTextBox.Text = "";
                editFamilyIntroTextBox.Text = "";
                editFamilyEpigraphTextBox.Text = "";

                // These defaults match the designer's: public, natural generation order, and all
                // three permissions allowed.
                opennessYesRadioBtn.Checked = true;
                opennessNoRadioBtn.Checked = false;

                shihaoNaturalRadioBtn.Checked = true;
                shihaoSelectiveRadioBtn.Checked = false;

                allowMemberYesRadioBtn.Checked = true;
                allowMemberNoRadioBtn.Checked = false;

                allowArticleYesRadioBtn.Checked = true;
                allowArticleNoRadioBtn.Checked = false;

                allowTributeYesRadioBtn.Checked = true;
                allowTributeNoRadioBtn.Checked = false;
                
                // The list is built with a "请选择 ..." entry ahead of the province names, and index
                // 0 selects that entry.
                var staticItems = PriroVoUtils.makeComboItems(WelnotecConsts.ProvinceNames, "请选择 ...", null);
                PriroVoUtils.placeComboBox(editFamilyProvinceComboBox, staticItems);
                editFamilyProvinceComboBox.SelectedIndex = 0;                

                editFamilyKeywordsTextBox.Text = "";
                editFamilyPaiTextBox.Text = "";

                editFamilyFirstHeirNameTextBox.Text = "";
                editFamilyFirstHeirEmailTextBox.Text = "";

                editFamilySecondHeirNameTextBox.Text = "";
                editFamilySecondHeirEmailTextBox.Text = "";
            }
            else if (opCode == "edit" || opCode == "detail")
            {
                if (opCode == "edit")
                {
                    this.Text = "编辑家谱";
                }
                else if (opCode == "detail")
                {
                    this.Text = "家谱详细信息";
                }

                DataTable tmpTable = new DataTable();
                // Expects at least one row, since Rows[0] is read without a count check; a table
                // with no rows throws here.
                tmpTable = yf.GetFamilyForEditing(familyId);
                var dr = tmpTable.Rows[0];

                editFamilyNameTextBox.Text = dr["family_name"].ToString();
                editFamilySurnameTextBox.Text = dr["family_surname"].ToString();
                editFamilyOriginalPlaceTextBox.Text = dr["origin_place"].ToString();
                editFamilyIntroTextBox.Text = Strings.MakeStringForTextBox(dr["brief_intro"].ToString());
                editFamilyBranchNameTextBox.Text = dr["branch_name"].ToString();
                editFamilyEpigraphTextBox.Text = dr["epigraph"].ToString();

                // Code 8 means public and any other number private, the same pair Click writes
                // back (8 or 2); unlike the columns below, this one is parsed without an empty
                // check, so it must hold a number.
                if (Int32.Parse(dr["openness"].ToString()) == 8)
                {
                    opennessYesRadioBtn.Checked = true;
                    opennessNoRadioBtn.Checked = false;
                }
                else
                {
                    opennessYesRadioBtn.Checked = false;
                    opennessNoRadioBtn.Checked = true;
                }

                // A shihao_type of 1 selects natural order; an empty value, 2 or any other number
                // selects the ancestor baseline. Unchecking natural here raises its
                // CheckedChanged, but that handler stays silent because natural is then unchecked.
                if (dr["shihao_type"].ToString() != string.Empty && Int32.Parse(dr["shihao_type"].ToString()) == 1)
                {
                    shihaoNaturalRadioBtn.Checked = true;
                    shihaoSelectiveRadioBtn.Checked = false;
                }
                else
                {
                    shihaoNaturalRadioBtn.Checked = false;
                    shihaoSelectiveRadioBtn.Checked = true;
                }

                // Each permission column reads 1 as yes and anything else, including an empty
                // value, as no; Click writes these back as 1 or 0.
                if (dr["allow_member_edit"].ToString() != string.Empty && Int32.Parse(dr["allow_member_edit"].ToString()) == 1)
                {
                    allowMemberYesRadioBtn.Checked = true;
                    allowMemberNoRadioBtn.Checked = false;
                }
                else
                {
                    allowMemberYesRadioBtn.Checked = false;
                    allowMemberNoRadioBtn.Checked = true;
                }

                if (dr["allow_post_article"].ToString() != string.Empty && Int32.Parse(dr["allow_post_article"].ToString()) == 1)
                {
                    allowArticleYesRadioBtn.Checked = true;
                    allowArticleNoRadioBtn.Checked = false;
                }
                else
                {
                    allowArticleYesRadioBtn.Checked = false;
                    allowArticleNoRadioBtn.Checked = true;
                }

                if (dr["allow_pay_tribute"].ToString() != string.Empty && Int32.Parse(dr["allow_pay_tribute"].ToString()) == 1)
                {
                    allowTributeYesRadioBtn.Checked = true;
                    allowTributeNoRadioBtn.Checked = false;
                }
                else
                {
                    allowTributeYesRadioBtn.Checked = false;
                    allowTributeNoRadioBtn.Checked = true;
                }

                var staticItems = PriroVoUtils.makeComboItems(WelnotecConsts.ProvinceNames, "请选择 ...", null);
                PriroVoUtils.placeComboBox(editFamilyProvinceComboBox, staticItems);
                // An empty province_id is mapped to -1 before the lookup, so long.Parse never sees
                // an empty string; -1 is also the Id that Click stores with a null province name.
                editFamilyProvinceComboBox.SelectedIndex = PriroVoUtils.getComboBoxIndex(editFamilyProvinceComboBox, (dr["province_id"].ToString() != string.Empty) ? long.Parse(dr["province_id"].ToString()) : -1);

                editFamilyKeywordsTextBox.Text = dr["keywords"].ToString();
                editFamilyPaiTextBox.Text = Strings.MakeStringForTextBox(dr["pai_statement"].ToString());

                editFamilyFirstHeirNameTextBox.Text = dr["first_heir_name"].ToString();
                editFamilyFirstHeirEmailTextBox.Text = dr["first_heir_email"].ToString();
                editFamilySecondHeirNameTextBox.Text = dr["second_heir_name"].ToString();
                editFamilySecondHeirEmailTextBox.Text = dr["second_heir_email"].ToString();
            }
        }

        /// <summary>
        /// Only characters below a space, such as backspace, enter and escape, reach the list, which
        /// keeps its item.
        /// Everything else is marked handled.
        /// </summary>
        private void banCombo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Prevent keyboard entries in the drop-down list.

            // If the character does not require any processing, simply
            // return and let Windows process it as usual.
            if (e.KeyChar < ' ')
            {
                return;
            }

            // At this point, the character is neither a control char nor
            // a special character, which means the Windows entry field
            // or list must be navigated differently. The character is
            // handled here and not passed to the Windows list window.
            e.Handled = true;
        }

        /// <summary>
        /// Validation runs when the pointer enters the OK button, and Click runs it again before
        /// saving. The else-if chain reports only the first failing field.
        /// </summary>
        private void editFamilyOkBtn_MouseEnter(object sender, EventArgs e)
        {
            fieldsValid = false;
            // Trim makes whitespace-only input count as empty, so "  " fails here, while the
            // Chinese and punctuation checks further down see the untrimmed text.
            if (editFamilyNameTextBox.Text.Trim() == string.Empty)
            {
                MessageBox.Show("对不起，您应该输入一个家谱的名称。");
                editFamilyNameTextBox.Focus();
            }
            else if (!Strings.IsChineseByRegex(editFamilyNameTextBox.Text))
            {
                MessageBox.Show("对不起，您输入的名称应该仅是中文字字符。");
                editFamilyNameTextBox.Focus();
            }
            else if (Strings.HasChinesePunctuations(editFamilyNameTextBox.Text))
            {
                MessageBox.Show("对不起，您输入的名称里不应该包含标点符号字符。");
                editFamilyNameTextBox.Focus();
            }
            else if (editFamilySurnameTextBox.Text.Trim() == string.Empty)
            {
                MessageBox.Show("对不起，您应该输入一个家谱的姓氏。");
                editFamilySurnameTextBox.Focus();
            }
            else if (!Strings.IsChineseByRegex(editFamilySurnameTextBox.Text))
            {
                MessageBox.Show("对不起，您输入的姓氏应该仅是中文字字符。");
                editFamilySurnameTextBox.Focus();
            }
            else if (editFamilyOriginalPlaceTextBox.Text.Trim() == string.Empty)
            {
                MessageBox.Show("对不起，您应该输入一个家谱的起源地。");
                editFamilyOriginalPlaceTextBox.Focus();
            }
            else if (editFamilyIntroTextBox.Text.Trim() == string.Empty)
            {
                MessageBox.Show("对不起，您应该为家谱输入一段家训导语或者先公略史的文字。");
                editFamilyIntroTextBox.Focus();
            }
            else if (editFamilyIntroTextBox.Text.Length > config.familyDescAllowedStringLength)
            {
                MessageBox.Show("对不起，您输入的家训导语或者先公略史应该不超过" + config.familyDescAllowedStringLength + "字。");
                // Refreshing the counter matters because text pasted with the mouse changes the
                // length without a KeyUp, leaving the label stale; with a limit of, say, 500 and
                // 520 characters entered, it shows 字数=520.
                editFamilyIntroLabelEx2.Text = "字数=" + editFamilyIntroTextBox.Text.Length;
                editFamilyIntroTextBox.Focus();
            }
            else if (editFamilyPaiTextBox.Text.Length > config.familyPaiAllowedStringLength)
            {
                MessageBox.Show("对不起，您输入的字辈派语应该不超过" + config.familyPaiAllowedStringLength + "字。");
                editFamilyPaiLabelEx.Text = "字数=" + editFamilyPaiTextBox.Text.Length;
                editFamilyPaiTextBox.Focus();
            }
            else if (!Strings.IsValidEmailAddress(editFamilyFirstHeirEmailTextBox.Text) && editFamilyFirstHeirEmailTextBox.Text.Trim() != string.Empty)
            {
                // An empty address passes because the condition also requires non-blank text; only
                // a filled-in address that fails the format test stops the save.
                MessageBox.Show("对不起，您为家谱输入的第一继承人邮件地址格式不正确。");
                editFamilyFirstHeirEmailTextBox.Focus();
            }
            else if (!Strings.IsValidEmailAddress(editFamilySecondHeirEmailTextBox.Text) && editFamilySecondHeirEmailTextBox.Text.Trim() != string.Empty)
            {
                MessageBox.Show("对不起，您为家谱输入的第二继承人邮件地址格式不正确。");
                editFamilySecondHeirEmailTextBox.Focus();
            }
            else
            {
                fieldsValid = true;
            }

            // These lines run after the checks whatever their outcome, so every hover rewrites
            // both boxes, and the length limits above were measured on the text before cleaning.
            editFamilyIntroTextBox.Text = Strings.RemoveInvalidStrings(editFamilyIntroTextBox.Text);
            editFamilyPaiTextBox.Text = Strings.RemoveInvalidStrings(editFamilyPaiTextBox.Text);
        }

        private void editFamilyOkBtn_Click(object sender, EventArgs e)
        {
            // A click by keyboard, or after a warning, saves nothing while a field fails.
            editFamilyOkBtn_MouseEnter(sender, e);
            if (!fieldsValid)
            {
                return;
            }

            // Keys are column names of the family table, and the same dictionary serves both
            // CreateFamily and UpdateFamily.
            var kvps = new Dictionary<string, object>();

            kvps["family_name"] = editFamilyNameTextBox.Text;
            kvps["family_surname"] = editFamilySurnameTextBox.Text;
            kvps["origin_place"] = editFamilyOriginalPlaceTextBox.Text;
            kvps["brief_intro"] = Strings.MakeStringForTextBox(editFamilyIntroTextBox.Text);
            kvps["branch_name"] = editFamilyBranchNameTextBox.Text;
            kvps["epigraph"] = editFamilyEpigraphTextBox.Text;

            kvps["keywords"] = editFamilyKeywordsTextBox.Text;
            kvps["pai_statement"] = Strings.MakeStringForTextBox(editFamilyPaiTextBox.Text);
            // Relies on an item always being selected: Load sets an index, and the list-only box
            // keeps one.
            kvps["province_id"] = ((ComboItem)editFamilyProvinceComboBox.SelectedItem).Id;
            // The selected item's Id is stored either way, but an item with Id -1 gets a null
            // province name instead of its display text.
            kvps["province_name"] = (((ComboItem)editFamilyProvinceComboBox.SelectedItem).Id != -1) ? ((ComboItem)editFamilyProvinceComboBox.SelectedItem).Name : null;

            kvps["family_name"] = editFamilyNameTextBox.Text;
            kvps["family_surname"] = editFamilySurnameTextBox.Text;
            kvps["origin_place"] = editFamilyOriginalPlaceTextBox.Text;

            if (opennessYesRadioBtn.Checked)
            {
                // Only 8 reads back as public in Load; 2 is written for the private choice.
                kvps["openness"] = 8;
            }
            else
            {
                kvps["openness"] = 2;
            }

            if (shihaoNaturalRadioBtn.Checked == true)
            {
                // 1 is natural order and 2 the ancestor baseline, matching Load's test for 1.
                kvps["shihao_type"] = 1;
            }
            else
            {
                kvps["shihao_type"] = 2;
            }

            if (allowTributeYesRadioBtn.Checked == true)
            {
                // Permissions are written as 1 or 0, the pair Load reads back.
                kvps["allow_pay_tribute"] = 1;
            }
            else
            {
                kvps["allow_pay_tribute"] = 0;
            }


            if (allowArticleYesRadioBtn.Checked == true)
            {
                kvps["allow_post_article"] = 1;
            }
            else
            {
                kvps["allow_post_article"] = 0;
            }

            if (allowMemberYesRadioBtn.Checked == true)
            {
                kvps["allow_member_edit"] = 1;
            }
            else
            {
                kvps["allow_member_edit"] = 0;
            }

            kvps["first_heir_name"] = editFamilyFirstHeirNameTextBox.Text;
            kvps["first_heir_email"] = editFamilyFirstHeirEmailTextBox.Text;
            kvps["second_heir_name"] = editFamilySecondHeirNameTextBox.Text;
            kvps["second_heir_email"] = editFamilySecondHeirEmailTextBox.Text;
            // Both add and edit stamp the admin edit time, whereas create_time is set only for a
            // new row.
            kvps["admin_edit_time"] = Timestamp.GetStandardLocalTimestamp();

            if (opCode == "add")
            {
                // Columns that exist only on insert start as zeros and empty strings, with
                // member_edit_time left null.
                kvps["create_user_id"] = config.userId;
                kvps["country_id"] = 0;
                kvps["country_name"] = string.Empty;
                kvps["location"] = string.Empty;
                kvps["hit_rates"] = 0;
                kvps["member_count"] = 0;
                kvps["mcount_done"] = 0;
                kvps["search_done"] = 0;
                kvps["status"] = 0;
                kvps["create_time"] = Timestamp.GetStandardLocalTimestamp();
                kvps["member_edit_time"] = null;

                // Returns the new row's id; 0 is treated below as a failed insert.
                long lastDoneId = yf.CreateFamily(kvps);

                // On a 0 result no event is raised, yet the form still closes at the end of this
                // method.
                if (lastDoneId != 0)
                {
                    var lastDoneIds = new long[1];
                    lastDoneIds[0] = lastDoneId;

                    var eventArgs = new ValueUpdatedEventArgs("family", opCode, lastDoneIds);
                    // Invoked without a null check, so the opener must subscribe to
                    // ValueUpdatedEvent before a save can succeed.
                    ValueUpdatedEvent(this, eventArgs);
                }
            }
            else if (opCode == "edit")
            {
                int rowsAffected = 0;

                rowsAffected = yf.UpdateFamily(familyId, kvps);

                // Zero affected rows, for example when the id no longer matches a row, skips the
                // event but still closes the form.
                if (rowsAffected > 0)
                {
                    var lastDoneIds = new long[1];
                    lastDoneIds[0] = familyId;

                    var eventArgs = new ValueUpdatedEventArgs("family", opCode, lastDoneIds);
                    ValueUpdatedEvent(this, eventArgs);
                }
            }

            // Passing the OK button as sender works because the cancel handler disposes the
            // sender's parent, and both buttons sit directly on this form.
            editFamilyCancelBtn_Click(sender, new EventArgs());
        }

        private void editFamilyCancelBtn_Click(object sender, EventArgs e)
        {
            // Requires a Button as sender, because the cast throws for anything else; its Parent
            // is the control that gets closed.
            Button thisButton = (Button)sender;
            Control thisPanel = thisButton.Parent;
            // Disposing the form closes it and releases its controls; nothing is saved along this
            // path.
            thisPanel.Dispose();
        }

        private void editFamilyHeirEmailTextBox_MouseLeave(object sender, EventArgs e)
        {
            var thisTextBox = sender as TextBox;
            
            if (!Strings.IsValidEmailAddress(thisTextBox.Text))
            {
                if (thisTextBox.Text.Trim() != string.Empty){
                }
            }
        }

        private void editFamilyOriginalPlaceTextBox_MouseLeave(object sender, EventArgs e)
        {
            var thisTextBox = sender as TextBox;

            if (thisTextBox.Text.Trim() == string.Empty)
            {
            }
        }

        private void editFamilyIntroTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            var thisTextBox = sender as TextBox;

            // Length counts UTF-16 units, so a line break adds 2; two Chinese characters followed
            // by a newline show 字数=4. The label changes only when a key is released.
            editFamilyIntroLabelEx2.Text = "字数=" + thisTextBox.Text.Length;
        }

        private void editFamilyIntroTextBox_MouseLeave(object sender, EventArgs e)
        {
            var thisTextBox = sender as TextBox;

            int textLength = thisTextBox.Text.Length;
            int allowedLength = config.familyDescAllowedStringLength;

            if (textLength > allowedLength)
            {
                
            }
        }

        private void editFamilyPaiTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            var thisTextBox = sender as TextBox;

            // Counted the same way as the intro text; the configured limit is enforced only by the
            // OK-button check.
            editFamilyPaiLabelEx.Text = "字数=" + thisTextBox.Text.Length;
        }

        private void editFamilyPaiTextBox_MouseLeave(object sender, EventArgs e)
        {
            var thisTextBox = sender as TextBox;

            int textLength = thisTextBox.Text.Length;
            int allowedLength = config.familyPaiAllowedStringLength;

            if (textLength > allowedLength)
            {
            }
        }

        private void editFamilySurnameTextBox_MouseLeave(object sender, EventArgs e)
        {
            var thisTextBox = sender as TextBox;

            if (thisTextBox.Text.Trim() != string.Empty)
            {
                if (Strings.IsChineseByRegex(thisTextBox.Text))
                {
                }
            }
        }

        private void editFamilyNameTextBox_MouseLeave(object sender, EventArgs e)
        {
            var thisTextBox = sender as TextBox;
            if (thisTextBox.Text.Trim() != string.Empty)
            {
                if (Strings.IsChineseByRegex(thisTextBox.Text))
                {
                    if (Strings.HasChinesePunctuations(thisTextBox.Text))
                    {
                    }
                }
            }
        }

        private void shihaoNaturalRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both when natural is checked and when it is unchecked, and this
            // test limits the warning to switching onto natural. The designer sets the initial
            // check before attaching this handler, so opening the form shows no message.
            if (shihaoSelectiveRadioBtn.Checked == false && shihaoNaturalRadioBtn.Checked == true)
            {
                MessageBox.Show("从“先祖基准”切换到“自然辈份”之前，您可能需要重新调整世号。\r\n\r\n如果您的确要调整世号，请您就世图上“始祖”成员启用“以此为先祖基准”操作。");
            }
        }
    }
}
