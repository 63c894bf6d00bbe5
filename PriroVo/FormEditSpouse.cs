/*
 * Loads one spouse record into the form's controls, or blanks them for a new spouse, then gathers
 * the fields into a dictionary keyed by column name and hands it to yms for an insert or an
 * update. opCode picks the path: "edit" and "detail" fill the controls from the row for spouseId,
 * "add" starts empty, and any opCode containing "detail" gets a disabled OK button. The field
 * checks run in editSpouseOkBtn_MouseEnter and leave their verdict in fieldsValid, which
 * editSpouseOkBtn_Click reads before saving. After an insert or update that reports a change,
 * ValueUpdatedEvent carries memberId to the listener, and the form then closes itself through the
 * cancel handler.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using PriroVo.DbComm;
using PriroVo.Utils;


namespace PriroVo
{
	public partial class FormEditSpouse : Form
	{

		/// <summary>
		/// Supplies memberDescAllowedStringLength, the intro length limit checked in the OK checks
		/// and in the intro MouseLeave handler.
		/// </summary>
		private Settings config = new Settings();
		// Set by the checks of the OK button: true when every field passed them.
		private bool fieldsValid;

		/*
		 * 每次只涉及到一个配偶的编辑操作。
		 * 这是配偶基本信息编辑界面的类。
		 * opCode == add 指添加一个新配偶
		 * opCode == edit 指编辑一个旧配偶
		 */
		string opCode;
		long memberId; // hoder成员id
		long spouseId; // 编辑时，编辑对象的配偶id（1对多）


		#region 被引用为家谱编辑界面的事件

		/// <summary>
		/// Raised after a create that returns a non-zero id or an update that changes at least one
		/// row, with the arguments "spouse", opCode and memberId.
		/// </summary>
		public event ValueUpdatedHandler ValueUpdatedEvent;

		#endregion


		#region 本界面私用的数据
		/// <summary>
		/// Shared data access for this form: Load reads the row through it, and Click uses it for
		/// NextEditingOrder, CreateSpouse and UpdateSpouse.
		/// </summary>
		WelnotecMemberSpouse yms = new WelnotecMemberSpouse(null);
		#endregion


		/// <summary>
		/// sid defaults to 0 and is read only by the "edit" and "detail" paths, so "add" callers
		/// can leave it out.
		/// </summary>
		public FormEditSpouse( string opcode, long mid, long sid=0 )
		{
			opCode = opcode;
			memberId = mid;
			spouseId = sid;

			// Must run before the detail check below, because editSpouseOkBtn only exists after
			// InitializeComponent.
			InitializeComponent();

			if ( opCode.Contains("detail") ) {
				editSpouseOkBtn.Enabled = false;
				// 查看详细资料状态下，确认按钮无效
				editSpouseOkBtn.MouseEnter -= editSpouseOkBtn_MouseEnter;
			}
		}


		#region 当前界面的功能方法

		/// <summary>
		/// Fills every combo and text box before the user sees the form; an opCode other than
		/// "add", "edit" or "detail" leaves the combos with no items.
		/// </summary>
		private void EditSpouse_Load( object sender, EventArgs e )
		{
			if ( opCode == "edit" || opCode == "detail" ) {
				DataTable dt = new DataTable();
				dt = yms.GetSpouseForEditing( spouseId );
				// Requires the query to return at least one row for spouseId.
				DataRow dr = dt.Rows[0];

				ComboItem[] ethnics = PriroVoUtils.makeComboItems( WelnotecConsts.EthnicNames, "请选择 ...", "汉" );
				PriroVoUtils.placeComboBox( editSpouseEthnicCombo, ethnics );
				// An empty ethnic_id is passed on as 0.
				editSpouseEthnicCombo.SelectedIndex = PriroVoUtils
					.getComboBoxIndex( editSpouseEthnicCombo,
												dr["ethnic_id"].ToString() != string.Empty ? Int64.Parse(dr["ethnic_id"].ToString()) : 0 );

				editSpouseDeathPlaceTextBox.Text = dr["death_place"].ToString();
				editSpouseDeathdayTextBox.Text = dr["deathday"].ToString();
				ComboItem[] deathday_types = PriroVoUtils.makeComboItems( WelnotecConsts.CalendarTypes, null, null );
				PriroVoUtils.placeComboBox( editSpouseDeathdayCalendarCombo, deathday_types );
				// Int64.Parse needs deathday_calendar to hold an integer; the same holds for
				// birthday_calendar below.
				editSpouseDeathdayCalendarCombo.SelectedIndex = PriroVoUtils
					.getComboBoxIndex( editSpouseDeathdayCalendarCombo, Int64.Parse(dr["deathday_calendar"].ToString()) );

				ComboItem[] is_alives = PriroVoUtils.makeComboItems( WelnotecConsts.IsAliveSelections, "请选择 ...", null );
				PriroVoUtils.placeComboBox( editSpouseIsAliveCombo, is_alives );
				// The alive state is not read from the row but derived from it: a non-empty death
				// day or death place selects item 2, otherwise item 1. Setting SelectedIndex here
				// raises SelectedIndexChanged, which shows or hides the death fields.
				if ( editSpouseDeathdayTextBox.Text != string.Empty || editSpouseDeathPlaceTextBox.Text != string.Empty ) {
					editSpouseIsAliveCombo.SelectedIndex = PriroVoUtils.getComboBoxIndex( editSpouseIsAliveCombo, 2 );
				} else {
					editSpouseIsAliveCombo.SelectedIndex = PriroVoUtils.getComboBoxIndex( editSpouseIsAliveCombo, 1 );
				}

				editSpouseBirthPlaceTextBox.Text = dr["birth_place"].ToString();
				editSpouseBirthdayTextBox.Text = dr["birthday"].ToString();
				ComboItem[] birthday_types = PriroVoUtils.makeComboItems( WelnotecConsts.CalendarTypes, null, null );
				PriroVoUtils.placeComboBox( editSpouseBirthdayCalendarCombo, birthday_types );
				editSpouseBirthdayCalendarCombo.SelectedIndex = PriroVoUtils
					.getComboBoxIndex( editSpouseBirthdayCalendarCombo, Int64.Parse(dr["birthday_calendar"].ToString()) );


				editSpouseReligionTextBox.Text = dr["religion"].ToString();
				editSpouseHaoTextBox.Text = dr["hao_name"].ToString();
				editSpouseNickNameTextBox.Text = dr["nickname"].ToString();
				editSpouseZiTextBox.Text = dr["zi_name"].ToString();
				editSpouseOldNameTextBox.Text = dr["old_name"].ToString();
				editSpouseOccupationTextBox.Text = dr["occupation"].ToString();

				editSpouseSiblingOrderTextBox.Text = dr["sibling_order"].ToString();

				// An id of 0 or an empty id shows an empty box; an id such as 25 shows the Base64
				// of "f_public_25.html", which Click turns back into an id through
				// Strings.GetFamilyIdByEncodedUrl.
				editSpouseLinkTextBox.Text = dr["link_family_id"].ToString().Trim() != "0" && dr["link_family_id"].ToString().Trim() != string.Empty
					? Encodings.ToBase64EncodedString( "f_public_" + dr["link_family_id"].ToString() + ".html" )
					: string.Empty;
				editSpouseIntroTextBox.Text = Strings.MakeStringForTextBox( dr["description"].ToString() );
				// Counts the stored string, not the converted text box text, so the count can
				// differ from the one the KeyUp handler shows after the first keystroke.
				editSpouseIntroLabelEx.Text = "字数=" + dr["description"].ToString().Length.ToString();

				// A gender of 0 means male, and any other value means female; Click writes back 0
				// or 1.
				if ( int.Parse(dr["gender"].ToString()) == 0 ) {
					editSpouseGenderMaleRadioBtn.Checked = true;
					editSpouseGenderFemaleRadioBtn.Checked = false;
				} else {
					editSpouseGenderMaleRadioBtn.Checked = false;
					editSpouseGenderFemaleRadioBtn.Checked = true;
				}

				editSpouseNameTextBox.Text = dr["given_name"].ToString();
			} else if ( opCode == "add" ) {
				#region 新建一个配偶

				ComboItem[] ethnics = PriroVoUtils.makeComboItems( WelnotecConsts.EthnicNames, "请选择 ...", "汉" );
				PriroVoUtils.placeComboBox( editSpouseEthnicCombo, ethnics );
				// Index 0 of the ethnic and alive combos is the "请选择 ..." placeholder; the alive
				// check on OK rejects index 0, so the user must pick a real entry.
				editSpouseEthnicCombo.SelectedIndex = 0;

				ComboItem[] is_alives = PriroVoUtils.makeComboItems( WelnotecConsts.IsAliveSelections, "请选择 ...", null );
				PriroVoUtils.placeComboBox( editSpouseIsAliveCombo, is_alives );
				editSpouseIsAliveCombo.SelectedIndex = 0;

				editSpouseDeathPlaceTextBox.Text = string.Empty;
				editSpouseDeathdayTextBox.Text = string.Empty;
				ComboItem[] deathday_types = PriroVoUtils.makeComboItems( WelnotecConsts.CalendarTypes, null, null );
				PriroVoUtils.placeComboBox( editSpouseDeathdayCalendarCombo, deathday_types );
				// The calendar combos have no placeholder, so index 0 is the first calendar type,
				// the one the date format checks apply to.
				editSpouseDeathdayCalendarCombo.SelectedIndex = 0;

				editSpouseBirthPlaceTextBox.Text = string.Empty;
				editSpouseBirthdayTextBox.Text = string.Empty;
				ComboItem[] birthday_types = PriroVoUtils.makeComboItems( WelnotecConsts.CalendarTypes, null, null );
				PriroVoUtils.placeComboBox( editSpouseBirthdayCalendarCombo, birthday_types );
				editSpouseBirthdayCalendarCombo.SelectedIndex = 0;

				editSpouseReligionTextBox.Text = string.Empty;
				editSpouseHaoTextBox.Text = string.Empty;
				editSpouseNickNameTextBox.Text = string.Empty;
				editSpouseZiTextBox.Text = string.Empty;
				editSpouseOldNameTextBox.Text = string.Empty;
				editSpouseOccupationTextBox.Text = string.Empty;

				editSpouseSiblingOrderTextBox.Text = string.Empty;

				editSpouseLinkTextBox.Text = string.Empty;
				editSpouseIntroTextBox.Text = string.Empty;
				// A new spouse starts with male checked, replacing the female default set in
				// InitializeComponent.
				editSpouseGenderMaleRadioBtn.Checked = true;
				editSpouseGenderFemaleRadioBtn.Checked = false;

				editSpouseNameTextBox.Text = string.Empty;

				#endregion
			}
		}

		private void editSpouseIsAliveCombo_SelectedIndexChanged( object sender, EventArgs e )
		{
			ComboBox c = sender as ComboBox;
			// Index 0 (placeholder) and index 1 hide the six death-day and death-place controls;
			// any higher index shows them.
			if ( c.SelectedIndex <= 1 ) {
				editSpouseDeathdayCalendarCombo.Visible = false;
				editSpouseDeathdayTextBox.Visible = false;
				editSpouseDeathdayLabel.Visible = false;
				editSpouseDeathdayLabelEx.Visible = false;

				editSpouseDeathPlaceLabel.Visible = false;
				editSpouseDeathPlaceTextBox.Visible = false;
			} else {
				editSpouseDeathdayCalendarCombo.Visible = true;
				editSpouseDeathdayTextBox.Visible = true;
				editSpouseDeathdayLabel.Visible = true;
				editSpouseDeathdayLabelEx.Visible = true;

				editSpouseDeathPlaceLabel.Visible = true;
				editSpouseDeathPlaceTextBox.Visible = true;
			}
		}

		private void editSpouseDeathdayTextBox_MouseLeave( object sender, EventArgs e )
		{
			TextBox t = sender as TextBox;
			if ( !Strings.IsValidTimestamp( t.Text )
				&& editSpouseDeathdayCalendarCombo.SelectedIndex == 0
				&& t.Text.Trim() != string.Empty ) {
			}
		}

		private void editSpouseBirthdayTextBox_MouseLeave( object sender, EventArgs e )
		{
			TextBox t = sender as TextBox;
			if ( !Strings.IsValidTimestamp( t.Text )
				&& editSpouseBirthdayCalendarCombo.SelectedIndex == 0
				&& t.Text.Trim() != string.Empty ) {
			}
		}

		private void editSpouseIntroTextBox_KeyUp( object sender, KeyEventArgs e )
		{
			TextBox t = sender as TextBox;
			// Updates the count after every key release so the user sees the length before the OK
			// check enforces memberDescAllowedStringLength.
			editSpouseIntroLabelEx.Text = "字数=" + t.Text.Length;
		}

		private void editSpouseIntroTextBox_MouseLeave( object sender, EventArgs e )
		{
			TextBox t = sender as TextBox;
			int len = t.Text.Length;
			if ( config.memberDescAllowedStringLength < len ) {
			}
		}

		private void editSpouseNameTextBox_MouseLeave( object sender, EventArgs e )
		{
			TextBox t = sender as TextBox;

			if ( t.Text.Trim() == string.Empty )
				return;

			if ( !Strings.IsChineseByRegex( t.Text ) )
				return;

			if ( Strings.HasChinesePunctuations( t.Text ) )
				return;
		}

		/// <summary>
		/// Swallows every printable character, so the combos can only be picked from the list.
		/// Control keys such as Backspace still pass, and the list-only combo keeps its item.
		/// </summary>
		private void banCombo_KeyPress( object sender, KeyPressEventArgs e )
		{
			// Characters below space are control characters such as Backspace and Enter, and they
			// are let through.
			if ( e.KeyChar >= ' ' ) {
				e.Handled = true;
			}
		}

		/// <summary>
		/// Runs the checks when the pointer enters the OK button, and again on Click, and shows
		/// only the first failing message. The date checks apply only when the calendar combo is at
		/// index 0 and the text is non-empty.
		/// </summary>
		private void editSpouseOkBtn_MouseEnter( object sender, EventArgs e )
		{
			// Cleared first so that a true left over from an earlier pass can't let Click save
			// fields that fail now.
			fieldsValid = false;
			if ( editSpouseNameTextBox.Text.Trim() == string.Empty ) {
				MessageBox.Show( "对不起，您需要输入配偶的姓名。" );
				editSpouseNameTextBox.Focus();
			} else if ( !Strings.IsChineseByRegex( editSpouseNameTextBox.Text ) ) {
				MessageBox.Show( "对不起，您输入的配偶姓名应该仅是中文字字符。" );
				editSpouseNameTextBox.Focus();
			} else if ( Strings.HasChinesePunctuations( editSpouseNameTextBox.Text ) ) {
				MessageBox.Show( "对不起，您输入的配偶姓名里不应该包含标点符号字符。" );
				editSpouseNameTextBox.Focus();
			} else if ( editSpouseIsAliveCombo.SelectedIndex == 0 ) {
				MessageBox.Show( "对不起，您需要对是否辞世做出选择。" );
				editSpouseIsAliveCombo.Focus();
			} else if ( editSpouseIntroTextBox.Text.Length > config.memberDescAllowedStringLength ) {
				MessageBox.Show( "对不起，您输入的简介内容应该不超过" + config.memberDescAllowedStringLength + "字。" );
				editSpouseIntroLabelEx.Text = "字数=" + editSpouseIntroTextBox.Text.Length;
				editSpouseIntroTextBox.Focus();
			} else if ( !Strings.IsValidTimestamp( editSpouseBirthdayTextBox.Text )
				&& editSpouseBirthdayCalendarCombo.SelectedIndex == 0
				&& editSpouseBirthdayTextBox.Text.Trim() != string.Empty ) {

				MessageBox.Show( "对不起，您所输入配偶的公历出生时间格式不正确。" );
				editSpouseBirthdayTextBox.Focus();
			} else if ( !Strings.IsValidTimestamp( editSpouseDeathdayTextBox.Text )
				&& editSpouseDeathdayCalendarCombo.SelectedIndex == 0
				&& editSpouseDeathdayTextBox.Text.Trim() != string.Empty ) {

				MessageBox.Show( "对不起，您所输入配偶的公历辞世时间格式不正确。" );
				editSpouseDeathdayTextBox.Focus();
			} else {
				fieldsValid = true;
			}

			// 结尾是用于存储到数据库的通用检查。（注意：多段检查应该是if(...)检查语句结尾时必须加else，以便不受结尾的影响）
			editSpouseIntroTextBox.Text = Strings.RemoveInvalidStrings( editSpouseIntroTextBox.Text );
		}

		private void editSpouseOkBtn_Click( object sender, EventArgs e )
		{
			// A click by keyboard, or after a warning, saves nothing while a field fails.
			editSpouseOkBtn_MouseEnter( sender, e );
			if ( !fieldsValid ) {
				return;
			}

			Dictionary<string, object> newData = new Dictionary<string, object>();

			newData["given_name"] = editSpouseNameTextBox.Text;

			if ( editSpouseGenderMaleRadioBtn.Checked ) {
				newData["gender"] = 0;
			} else {
				newData["gender"] = 1;
			}

			// A box that can't be read as a link yields an id of 0.
			newData["link_family_id"] = Strings.GetFamilyIdByEncodedUrl( editSpouseLinkTextBox.Text );
			// A link typed in that gives an id of 0 only shows the notice; an empty box is no link.
			// The save still goes ahead with 0, which Load later shows as an empty link box.
			if ( Int64.Parse( newData["link_family_id"].ToString() ) == 0 && editSpouseLinkTextBox.Text.Trim() != string.Empty ) {
				MessageBox.Show( "您的亲友家谱链接字符串不正确。\r\n请在族脉网上获得某家谱的链接字符串。" );
			}

			newData["zi_name"] = editSpouseZiTextBox.Text;
			newData["hao_name"] = editSpouseHaoTextBox.Text;
			newData["old_name"] = editSpouseOldNameTextBox.Text;
			newData["nickname"] = editSpouseNickNameTextBox.Text;

			// With no ethnic item selected, -1 is saved as the ethnic id.
			ComboItem cb = (ComboItem)editSpouseEthnicCombo.SelectedItem;
			if ( cb == null ) {
				newData["ethnic_id"] = -1;
			} else {
				newData["ethnic_id"] = ((ComboItem)editSpouseEthnicCombo.SelectedItem).Id;
			}

			// These casts need a selected item; Load selects one in each calendar combo.
			newData["birthday_calendar"] = ((ComboItem)editSpouseBirthdayCalendarCombo.SelectedItem).Id;
			newData["deathday_calendar"] = ((ComboItem)editSpouseDeathdayCalendarCombo.SelectedItem).Id;
			newData["birthday"] = editSpouseBirthdayTextBox.Text.Trim();
			newData["birth_place"] = editSpouseBirthPlaceTextBox.Text.Trim();

			long isAliveIndex = ((ComboItem)editSpouseIsAliveCombo.SelectedItem).Id;
			// Ids 0 and 1 save both death fields empty, whatever the hidden boxes still hold; id 2
			// keeps the trimmed death day and stores "(失考)" for an empty death place. An id above
			// 2 sets neither key.
			if ( isAliveIndex <= 1 ) {
				newData["deathday"] = string.Empty;
				newData["death_place"] = string.Empty;
			} else if ( isAliveIndex == 2 ) {
				if ( editSpouseDeathdayTextBox.Text.Trim() == string.Empty ) {
					newData["deathday"] = string.Empty;
				} else {
					newData["deathday"] = editSpouseDeathdayTextBox.Text.Trim();
				}

				if ( editSpouseDeathPlaceTextBox.Text.Trim() == string.Empty ) {
					newData["death_place"] = "(失考)";
				} else {
					newData["death_place"] = editSpouseDeathPlaceTextBox.Text.Trim();
				}
			}

			newData["description"] = Strings.MakeStringDatabaseStorable( editSpouseIntroTextBox.Text );
			newData["religion"] = editSpouseReligionTextBox.Text;
			newData["occupation"] = editSpouseOccupationTextBox.Text;
			newData["sibling_order"] = editSpouseSiblingOrderTextBox.Text;

			// Stamps every add and edit with the local edit time.
			newData["admin_edit_time"] = Timestamp.GetStandardLocalTimestamp();

			if ( opCode == "add" ) {
				newData["member_id"] = memberId;
				newData["member_edit_time"] = null;
				newData["ethnic_name"] = string.Empty;
				newData["hobbies"] = string.Empty;
				// The new spouse is ordered after the member's existing spouses by whatever
				// NextEditingOrder returns for memberId.
				newData["editing_order"] = yms.NextEditingOrder( memberId );
				newData["monument_id"] = 0;
				newData["mobile_num"] = null;
				newData["expiration_time"] = null;

				long insertedId = 0;
				insertedId = yms.CreateSpouse( newData );
				// A returned id of 0 means no row was created, so no listener is told; the form
				// still closes.
				if ( insertedId != 0 ) {
					// 如果有新建立的成员:
					long[] ids = { memberId };
					ValueUpdatedEventArgs e1 = new ValueUpdatedEventArgs( "spouse", opCode, ids );
					ValueUpdatedEvent( this, e1 );
				}
			} else if ( opCode == "edit" ) {
				int rowsAffected = 0;
				rowsAffected = yms.UpdateSpouse( spouseId, newData );
				// When no row changed, the event is skipped but the form still closes below.
				if ( rowsAffected > 0 ) {
					// 执行了更新成员数据操作:
					long[] ids = { memberId };
					ValueUpdatedEventArgs e1 = new ValueUpdatedEventArgs( "spouse", opCode, ids );
					ValueUpdatedEvent( this, e1 );
				}
			}

			// Closes the form through the cancel handler. That handler closes the Parent of the
			// sending button, which for the OK button is the form itself.
			editSpouseCancelBtn_Click( sender, new EventArgs() );
		}

		private void editSpouseCancelBtn_Click( object sender, EventArgs e )
		{
			// Requires sender to be a Button placed directly on the form. Closing ends a modal
			// loop and frees a modeless form.
			Button btn = (Button)sender;
			Control parent = btn.Parent;
			((Form)parent).Close();
		}
		#endregion

	}
}
