/*
 * Builds and lays out the WinForms controls for display screens from database rows, and carries
 * change notices in an event-args type that holds an object name, an op code and an id array. The
 * PlaceUc* methods each turn a DataTable into ucPhoto, ucStory or ucMember controls. They set each
 * control's properties from named columns and add it to a parent at a computed position, with
 * layout suspended until all rows are added. makeComboItems turns strings or table rows into
 * ComboItem arrays, placeComboBox adds such an array to a ComboBox, and getComboBoxIndex finds an
 * entry by Id. GenerateImageDimensions computes the fit size that LoadImageIntoPictureBox uses to
 * put a scaled copy of an image into a PictureBox.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

//for dictionaries
using PriroVo.DbComm;
using PriroVo.Utils;


namespace PriroVo
{
    // 定义传值信号事件参数类型.
    public class ValueUpdatedEventArgs : EventArgs
    {
        /// <summary>
        /// The three fields are set only in the constructor and exposed read-only, so the event
        /// data is fixed once it is raised.
        /// </summary>
        private string opCode;
        private string objectName;
        private long[] objectIds;
        /// <summary>
        /// The ids array is stored as the same reference, so later changes by the caller to that
        /// array show through ObjectIds.
        /// </summary>
        public ValueUpdatedEventArgs(string tname, string opcode, long[] ids)
        {
            this.objectName = tname; this.opCode = opcode; this.objectIds = ids;
        }

        public string ObjectName { get { return this.objectName; } }
        public string OpCode { get { return this.opCode;} }
        public long[] ObjectIds { get { return this.objectIds; } }
    }
    //协助程序系统运行，显示界面效果之类的正式代码
    public class PriroVoUtils
    {
        // esc下退出
        public static void FormEsc_KeyPress(Object sender, KeyPressEventArgs e)
        {
            // Character 27 is Escape. The sender is expected to be the Form itself, because it is
            // closed and disposed through the as-cast.
            if (e.KeyChar == 27)
            {
                Form f = sender as Form;
                f.Close();
                f.Dispose();
            }
        }

        /// <summary>
        /// Makes one ucPhoto per row in a single horizontal strip, 80 px apart from x = 24 at y =
        /// 25, so row index 2 lands at x = 184.
        /// </summary>
        public static void PlaceUcPhotos(string group, Int64 objectId, DataTable dt, Control parentControl)
        {
            // An empty table returns before SuspendLayout, so the parent is left untouched.
            if (dt.Rows.Count == 0) {
                return;
            }

            // Layout is suspended while all rows are added and resumed once at the end, so the
            // parent is laid out once instead of once per added control.
            parentControl.SuspendLayout();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow itemRow = dt.Rows[i];
                ucPhoto uP = new ucPhoto(group);
                uP.BorderStyle = BorderStyle.None;
                uP.Location = new Point(24 + i * 80, 25);
                uP.GroupType = group;
                uP.ObjectId = objectId;
                uP.PhotoType = int.Parse(itemRow["content_attr_type"].ToString());

                // This is a substring test, so any group name that contains "family" reads
                // family_content_id. Every other group reads member_content_id.
                if (group.Contains("family"))
                {
                    uP.PhotoId = long.Parse(itemRow["family_content_id"].ToString());
                }
                else
                {
                    uP.PhotoId = long.Parse(itemRow["member_content_id"].ToString());
                }
                // content_data must hold a byte array; a DBNull there fails the cast and stops the
                // loop partway, with the earlier photos already added.
                uP.PhotoData = Encodings.ToImageFromBase64EncodedBytes((byte[])itemRow["content_data"]);
                uP.PhotoDescData = itemRow["description"].ToString();
                parentControl.Controls.Add(uP);

                // Only photo types 1 and 3 are selected, and only after the control is in the
                // parent; every other type, including 5, stays unselected.
                if (uP.PhotoType != 5)//not rotated photo
                {
                    if (uP.PhotoType == 1 || uP.PhotoType == 3) {
                        uP.selectThis(true);
                    }
                }
            }
            parentControl.ResumeLayout();
            parentControl.PerformLayout();

        }

        /// <summary>
        /// Stacks one ucStory per row vertically at x = 14, 72 px apart from y = 8, so the third
        /// row (i = 2) sits at y = 152.
        /// </summary>
        public static void PlaceUcStories(Int64 objectId, DataTable dt, Control parentControl)
        {
            if (dt.Rows.Count == 0) {
                return;
            }
            
            parentControl.SuspendLayout();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow itemRow = dt.Rows[i];

                ucStory uS = new ucStory();
                uS.BorderStyle = BorderStyle.None;
                uS.Location = new Point(14, 72 * i + 8);
                uS.ObjectId = objectId;
                uS.StoryId = long.Parse(itemRow["story_id"].ToString());
                uS.Order = int.Parse(itemRow["editing_order"].ToString());
                // The calendar name and the time are joined with no separator. A single space then
                // sets off the story text, which is passed through Strings.GetListedTextString.
                uS.TextualContentData = itemRow["story_calendar_name"].ToString() + itemRow["story_time"].ToString() + " " + Strings.GetListedTextString(itemRow["story_content"].ToString());

                parentControl.Controls.Add(uS);
            }
            parentControl.ResumeLayout();
            parentControl.PerformLayout();
        }

        /// <summary>
        /// The group string picks one branch by substring, tested in this order: celebrities,
        /// spouse, children, friends, searched. The first match wins. A group matching none still
        /// gets a control with only its position and GroupType set.
        /// </summary>
        public static void PlaceUcMembers(string group, Int64 fid, Int64 oid, DataTable dt, Control parentControl)
        {
            if (dt.Rows.Count == 0) {
                return;
            }
            
            parentControl.SuspendLayout();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow itemRow;
                // Children are read from the last row backwards while positions still grow with i.
                // With 3 rows, row 2 is drawn at the top (y = 48) and row 0 at the bottom (y =
                // 200).
                if (group.Contains("children"))
                {
                    itemRow = dt.Rows[dt.Rows.Count - 1 - i];
                }
                else
                {
                    itemRow = dt.Rows[i];
                }
                
                ucMember uM = new ucMember(group);
                uM.BorderStyle = BorderStyle.None;
                // The vertical step is 76 px from y = 48, whichever row was picked.
                uM.Location = new Point(11, 76 * i + 48);
                uM.GroupType = group;
                //如果是祖宗和本人级显示所有的信息
                if (group.Contains("celebrities"))
                {
                    uM.FamilyId = fid;
                    uM.ObjectId = oid;
                    uM.ObjectLevel = int.Parse(itemRow["level"].ToString());
                    uM.MemberId = long.Parse(itemRow["member_id"].ToString());
                    uM.MemberType = 1;
                    // The birth and death parts appear only when the trimmed date text is
                    // non-empty. Only then is the matching calendar column parsed with int.Parse,
                    // and "其它" is removed from the calendar name. An empty date still leaves its
                    // separating spaces in the text.
                    uM.TextualContentData = itemRow["member_name"].ToString() + " " + itemRow["sibling_order"].ToString() + " " + itemRow["shihao"].ToString() + " " + Strings.GetGenderName(itemRow["gender"].ToString()) + " " + (itemRow["birthday"].ToString().Trim() != "" ? "出生于" + Misc.GetCalendarName(int.Parse(itemRow["birthday_calendar"].ToString())).Replace("其它", "") + itemRow["birthday"].ToString() : "") + " " + (itemRow["deathday"].ToString().Trim() != "" ? "辞世于" + Misc.GetCalendarName(int.Parse(itemRow["deathday_calendar"].ToString())).Replace("其它", "") + itemRow["deathday"].ToString() : "");
                    // Celebrities pass the member id as the second argument and 0 as the fourth.
                    // The tuple is then mapped as Item4 content id, Item3 photo type, Item2 image
                    // and Item1 description, the same mapping in every branch.
                    Tuple<string, Image, string, Int64> tp = WelnotecDbUtils.GetMemberDefaultContent(uM.FamilyId, uM.MemberId, 1, 0);
                    uM.PhotoContentId = tp.Item4;
                    uM.PhotoType = tp.Item3;
                    uM.PhotoData = tp.Item2;
                    uM.PhotoDescData = tp.Item1;
                }

                else if (group.Contains("spouse")) //不取lsid,只用sid
                {
                    uM.FamilyId = fid;
                    uM.ObjectId = oid;
                    // Spouses get a fixed level of 0 and member type 2, and their id comes from
                    // spouse_id.
                    uM.ObjectLevel = 0;
                    uM.MemberId = long.Parse(itemRow["spouse_id"].ToString());
                    uM.MemberType = 2;
                    uM.Order = int.Parse(itemRow["editing_order"].ToString());
                    // Unlike the celebrity text, this one has no shihao part. It adds a line break
                    // and the description, passed through Strings.GetListedTextString.
                    uM.TextualContentData = itemRow["spouse_name"].ToString() + " " + itemRow["sibling_order"].ToString() + " " + Strings.GetGenderName(itemRow["gender"].ToString()) + " " + (itemRow["birthday"].ToString().Trim() != "" ? "出生于" + Misc.GetCalendarName(int.Parse(itemRow["birthday_calendar"].ToString())).Replace("其它", "") + itemRow["birthday"].ToString() : "") + " " + (itemRow["deathday"].ToString().Trim() != "" ? "辞世于" + Misc.GetCalendarName(int.Parse(itemRow["deathday_calendar"].ToString())).Replace("其它", "") + itemRow["deathday"].ToString() : "") + "\r\n" + Strings.GetListedTextString(itemRow["description"].ToString());

                    // Spouse and friend rows pass the object id second and the member id fourth,
                    // unlike the celebrity and children calls.
                    Tuple<string, Image, string, Int64> tp = WelnotecDbUtils.GetMemberDefaultContent(uM.FamilyId, uM.ObjectId, uM.MemberType, uM.MemberId);
                    uM.PhotoContentId = tp.Item4;
                    uM.PhotoType = tp.Item3;
                    uM.PhotoData = tp.Item2;
                    uM.PhotoDescData = tp.Item1;
                }
                else if (group.Contains("children"))
                {
                    uM.FamilyId = fid;
                    uM.ObjectId = oid;
                    // Children take their level from the row, like celebrities, but also read
                    // editing_order into Order.
                    uM.ObjectLevel = int.Parse(itemRow["level"].ToString());
                    uM.MemberId =long.Parse(itemRow["member_id"].ToString());
                    uM.MemberType = 1;
                    uM.Order = int.Parse(itemRow["editing_order"].ToString());
                    uM.TextualContentData = itemRow["member_name"].ToString()+ " " + itemRow["sibling_order"].ToString() + " " + itemRow["shihao"].ToString() + " " + Strings.GetGenderName(itemRow["gender"].ToString()) + " " + (itemRow["birthday"].ToString().Trim() != "" ? "出生于" + Misc.GetCalendarName(int.Parse(itemRow["birthday_calendar"].ToString())).Replace("其它", "") + itemRow["birthday"].ToString() : "") + " " + (itemRow["deathday"].ToString().Trim() != "" ? "辞世于" + Misc.GetCalendarName(int.Parse(itemRow["deathday_calendar"].ToString())).Replace("其它", "") + itemRow["deathday"].ToString() : "");
                    // Same argument pattern as the celebrity call: member id second, type 1 and 0
                    // fourth.
                    Tuple<string, Image, string, Int64> tp = WelnotecDbUtils.GetMemberDefaultContent(uM.FamilyId, uM.MemberId, 1, 0);
                    uM.PhotoContentId = tp.Item4;
                    uM.PhotoType = tp.Item3;
                    uM.PhotoData = tp.Item2;
                    uM.PhotoDescData = tp.Item1;
                }
                else if (group.Contains("friends"))
                {
                    uM.FamilyId = fid;
                    uM.ObjectId = oid;
                    uM.ObjectLevel = 0;
                    uM.MemberId = long.Parse(itemRow["friend_id"].ToString());
                    // Friends are member type 3, and their text has neither sibling_order nor
                    // shihao.
                    uM.MemberType = 3;
                    uM.Order = int.Parse(itemRow["editing_order"].ToString());
                    uM.TextualContentData = itemRow["friend_name"].ToString() + " " + Strings.GetGenderName(itemRow["gender"].ToString()) + " " + (itemRow["birthday"].ToString().Trim() != "" ? "出生于" + Misc.GetCalendarName(int.Parse(itemRow["birthday_calendar"].ToString())).Replace("其它", "") + itemRow["birthday"].ToString() : "") + " " + (itemRow["deathday"].ToString().Trim() != "" ? "辞世于" + Misc.GetCalendarName(int.Parse(itemRow["deathday_calendar"].ToString())).Replace("其它", "") + itemRow["deathday"].ToString() : "") + "\r\n" + Strings.GetListedTextString(itemRow["description"].ToString());

                    Tuple<string, Image, string, Int64> tp = WelnotecDbUtils.GetMemberDefaultContent(uM.FamilyId, uM.ObjectId, uM.MemberType, uM.MemberId);
                    uM.PhotoContentId = tp.Item4;
                    uM.PhotoType = tp.Item3;
                    uM.PhotoData = tp.Item2;
                    uM.PhotoDescData = tp.Item1;
                }

                else if (group.Contains("searched"))
                {
                    uM.FamilyId = fid;
                    uM.ObjectId = oid;
                    uM.ObjectLevel = 0;
                    uM.MemberId = long.Parse(itemRow["member_id"].ToString());
                    // Search results read the member type from the row instead of fixing it per
                    // branch, and it also chooses the relation suffix below.
                    uM.MemberType = int.Parse(itemRow["member_type"].ToString());
                    //搜索不管什么情况，都只显示姓名+性别+生卒日期
                    String relationSuffix = String.Empty;
                    // Types 2 and 3 append a relation word and sf_name right after the name, with
                    // no space. Any other type leaves the suffix empty.
                    if(uM.MemberType==2) {
                        relationSuffix = "之配偶" + itemRow["sf_name"].ToString();
                    }
                    else if (uM.MemberType == 3) {
                        relationSuffix = "之好友" + itemRow["sf_name"].ToString();
                    }
                    else {
                        relationSuffix="";
                    }
                    uM.TextualContentData = itemRow["member_name"].ToString() + relationSuffix + " " + itemRow["shihao"].ToString() + " " + Strings.GetGenderName(itemRow["gender"].ToString()) + " " + (itemRow["birthday"].ToString().Trim() != "" ? "出生于" + Misc.GetCalendarName(int.Parse(itemRow["birthday_calendar"].ToString())).Replace("其它", "") + itemRow["birthday"].ToString() : "") + " " + (itemRow["deathday"].ToString().Trim() != "" ? "辞世于" + Misc.GetCalendarName(int.Parse(itemRow["deathday_calendar"].ToString())).Replace("其它", "") + itemRow["deathday"].ToString() : "");

                    // The member id is passed both second and fourth here, with the row's own
                    // member type third.
                    Tuple<string, Image, string, Int64> tp = WelnotecDbUtils.GetMemberDefaultContent(uM.FamilyId, uM.MemberId, uM.MemberType,uM.MemberId);
                    uM.PhotoContentId = tp.Item4;
                    uM.PhotoType = tp.Item3;
                    uM.PhotoData = tp.Item2;
                    uM.PhotoDescData = tp.Item1;
                }              
                parentControl.Controls.Add(uM);
            }
            parentControl.ResumeLayout();
            parentControl.PerformLayout();
        }
        
        /// <summary> 
        /// 预设property的字典，array以Combo items的形式返回
        /// </summary>
        /// <param name="items">property的字符串数组</param>
        /// <returns>property的字典array</returns>
        public static ComboItem[] makeComboItems(string[] items, string veryFirstItemText = null,string firstItemText=null) {
            // Ids are one-based. Without veryFirstItemText, items keep their input order with ids
            // 1..n. With firstItemText, slot 0 also holds a copy of the matching item with that
            // item's id. For items {"a","b","c"} and firstItemText "b", the result is b(2), a(1),
            // b(2), c(3).
            ComboItem[] listItems;
            if (veryFirstItemText == null) {
                if (firstItemText != null) {
                    listItems = new ComboItem[items.Length + 1];
                }
                else {
                    listItems = new ComboItem[items.Length];
                }

                for (int i = 0; i < items.Length; i++) {
                    if (firstItemText != null) {
                        listItems[i + 1] = new ComboItem(items[i], i + 1);
                        // If several items equal firstItemText, each match overwrites slot 0, so
                        // the last one's id is kept.
                        if (items[i] == firstItemText) {
                            listItems[0] = new ComboItem(firstItemText, i + 1);
                        }
                    }
                    else {
                        listItems[i] = new ComboItem(items[i], i + 1);
                    }
                }
            }
            else {
                // In this branch empty and whitespace-only entries are removed before sizing, so
                // the filtered array sets both the slot count and the positions passed to sorting.
                items=items.Where(s => s != "").ToArray();
                items = items.Where(s => !string.IsNullOrWhiteSpace(s)).ToArray();

                if (firstItemText != null) {
                    listItems = new ComboItem[items.Length + 2];
                }
                else {
                    listItems = new ComboItem[items.Length + 1];
                }
                
                // Strings.SortStringArray reorders items through the ref parameter. Each item's id
                // is the value it returned for that position plus one, not the position itself.
                var orders = Strings.SortStringArray(ref items,null);
                for (int i = 0; i < items.Length; i++) {
                    if (firstItemText != null) {
                        // Layout here is header at 0, optional repeated default at 1, then the
                        // sorted items from 2; if firstItemText is not among the filtered items,
                        // slot 1 stays null and is dropped at the end.
                        listItems[i + 2] = new ComboItem(items[i], orders[i] + 1);
                        if (items[i] == firstItemText) {
                            listItems[1] = new ComboItem(firstItemText, orders[i] + 1);
                        }
                    }
                    else {
                        listItems[i + 1] = new ComboItem(items[i], orders[i] + 1);
                    }
                }
                // The header is written after the loop but into slot 0, which the loop never uses
                // in this branch. Its id of -1 keeps it apart from the ids of real entries, which
                // start at 1.
                listItems[0] = new ComboItem(veryFirstItemText, -1);
            }
            // A default text that is not among the items leaves its slot empty, and it is dropped.
            return listItems.Where(item => item != null).ToArray();
        }

        /// <summary> 
        /// 预设property的字典，array以Combo items的形式返回
        /// </summary>
        /// <param name="dt">property的数据表</param>
        /// <returns>property的字典array</returns>
        public static ComboItem[] makeComboItems(DataTable dt, string nameColumnName,string idColumnName,string veryFirstItemText=null) {
            // Each id is parsed with long.Parse from idColumnName, so a null or non-numeric id
            // value throws. With veryFirstItemText, a header with id -1 is put in front and the
            // rows shift up by one.
            ComboItem[] listItems;
            if (veryFirstItemText == null) {
                //walk through custom item array
                listItems = new ComboItem[dt.Rows.Count];
                for (int i = 0; i < dt.Rows.Count; i++) {
                    DataRow dr = dt.Rows[i];
                    listItems[i] = new ComboItem(dr[nameColumnName].ToString(), long.Parse(dr[idColumnName].ToString()));
                }
                return listItems;
            }
            else {
                listItems = new ComboItem[dt.Rows.Count + 1];
                listItems[0]= new ComboItem(veryFirstItemText, -1);
                //walk through custom item array
                for (int i = 0; i < dt.Rows.Count; i++) {
                    DataRow dr = dt.Rows[i];
                    listItems[i + 1] = new ComboItem(dr[nameColumnName].ToString(), long.Parse(dr[idColumnName].ToString()));
                }
                return listItems;
            }
            
        }

        /// <summary> 
        /// 找到下拉菜单的索引
        /// </summary>
        /// <param name="cb">下拉菜单控件</param>
        /// <param name="id">item的Id</param>
        /// <returns>ComboBox的索引</returns>
        public static int getComboBoxIndex(ComboBox cb, long id)
        {
            // A linear scan by Id. Every item in the box must be a ComboItem or the cast throws.
            for (int i = 0; i < cb.Items.Count; i++)
            {
                ComboItem ci = (ComboItem)cb.Items[i];
                if (ci.Id == id) return i;
            }
            // A missing id gives 0, the same index as the first entry, so callers cannot tell "not
            // found" from a match at index 0.
            return 0;
        }

        /// <summary> 
        /// 放置下拉菜单的各项
        /// </summary>
        /// <param name="cb">下拉菜单控件</param>
        /// <param name="listItems">下拉菜单的各项</param>
        /// <returns>空</returns>
        public static void placeComboBox(ComboBox cb, ComboItem[] listItems)
        {
            // Items are appended in array order after whatever the box already holds; the box is
            // not cleared first.
            for (Int64 i = 0; i < listItems.Length; i++)
            {
                cb.Items.Add(listItems[i]);
            }
        }
           
        /// <summary>
        /// 从定名字的ucMember里，去数控件的数量
        /// </summary>
        /// <param name="container">容器控件名</param>
        /// <param name="name">控件的标识名</param>
        ///<returns>容器里控件的数量</returns>
        public static int findControlCountInContainer(Control container,string name)
        {
            // Counts only direct children whose Name contains the given text, case-sensitively. So
            // "ucMember" also counts "ucMember1" and "ucMember12".
            int cnt = 0;
            foreach (Control x in container.Controls)
            {
                if (x.Name.Contains(name))
                {
                    cnt++;
                }
            }
            return cnt;
            
        }

        /// <summary>
        /// 删除某个容器里的子控件
        /// </summary>
        ///<param name="container">容器控件</param>
        ///<returns>空</returns>
        public static void disposeChildrenControls(Control container)
        {
            // Disposing a child detaches it from container.Controls while that collection is being
            // walked, so the outer loop repeats until no child is left.
            while (container.Controls.Count != 0)
            {
                foreach (Control v in container.Controls)
                {
                    v.Visible = false;
                    v.Dispose();
                }
            }
            container.Refresh();
        }

        /*To make a thumbnail of a single picture, 
         * you need to call out GetThumbnailImage() ,
         * which requires the width and height, as well as callback and 
         * callBackData parameters, however, I set the callback and callBackData to null.*/
        public Image GetThumbnail(Image img, int squareLength)
        {
            // Unlike the other helpers this method is an instance method. The longer side becomes
            // squareLength and the other is scaled by integer division: 400×300 with 100 gives
            // 100×75. A square image takes the else branch and yields squareLength on both sides.
            int width;
            int height;

            //get thumbnail info
            if (img.Width > img.Height)
            {
                width = squareLength;
                height = squareLength * img.Height / img.Width;
            }
            else
            {
                height = squareLength;
                width = squareLength * img.Width / img.Height;
            }
            return  img.GetThumbnailImage(width, height, null, System.IntPtr.Zero);
        }

        /// <summary> 
        /// Generate image dimensions
        /// </summary>
        /// <param name="currW">the width of the picture to be  resized</param>
        /// <param name="currH">the height of the picture to be  resized</param>
        /// <param name="destW">proper width of the picture to be  resized</param>
        /// <param name="destH">proper height of the picture to be resized</param>
        /// <returns>the size of the picture after resized</returns>
        public static Size GenerateImageDimensions(int currW, int currH, int destW, int destH)
        {
            // Both cases compute the same thing, the smaller of destW/currW and destH/currH.
            // Fitting 800×600 into 200×200 compares 0.333 with 0.25, takes 0.25 and gives 200×150.
            // Small images are enlarged as well: 100×50 into 200×200 gives 200×100.
            Double scale = 0.0;

            switch ((currH > currW ? "portrait" : "landscape").ToLower())
            {
                // The smaller of the two ratios is taken, so the image fits the box both ways.
                case "portrait":
                    if ((Double)destH / (Double)currH > (Double)destW / (Double)currW)
                    {
                        scale = (Double)destW / (Double)currW;
                    }
                    else
                    {
                        scale = (Double)destH / (Double)currH;
                    }
                    break;
                case "landscape":
                    if ((Double)destH / (Double)currH > (Double)destW / (Double)currW)
                    {
                        scale = (Double)destW / (Double)currW;
                    }
                    else
                    {
                        scale = (Double)destH / (Double)currH;
                    }
                    break;
            }
            // The cast to int truncates, so a result can be one pixel short of the box.
            return new Size((int)(currW * scale), (int)(currH * scale));
        }

        /// <summary> 
        /// 将数据库中的图片数据显示到容器中
        /// </summary>
        /// <param name="img">读取的图像</param>
        /// <param name="txt">图像所携带的注释文本</param>
        /// <param name="pb">显示图像的容器</param>
        /// <param name="tb">注释文本</param>
        public static void LoadImageIntoPictureBox(Image img, String txt, PictureBox pb, TextBox tb = null)
        {
            // Any exception, from sizing or from building the bitmap, is shown in a message box
            // and not rethrown. The box may then already be cleared.
            try
            {
              
                //指定缩放尺寸
                Size szNeed = GenerateImageDimensions(img.Width, img.Height, pb.Width, pb.Height);
                //顺序不能乱
                if (pb.Image != null) pb.Image.Dispose();   // the previous image was made here
                // The box is cleared right after the old image is disposed, so it never points at
                // a disposed image.
                pb.Image = null;        //清图
                // CenterImage draws the bitmap at its own size. Since it was scaled to fit the
                // box, it is centred without stretching or cropping.
                pb.SizeMode = PictureBoxSizeMode.CenterImage;
                // new Bitmap makes a separate scaled copy, so the box owns that copy and the
                // caller's img stays with the caller.
                pb.Image = new Bitmap(img, szNeed.Width, szNeed.Height);      //转换为缩小的图像
 
                // The description is written only when a text box is supplied; with no text box,
                // txt is ignored.
                if (tb != null) tb.Text = txt;        //连带图像的描述信息
            }
            catch (System.Exception ex_)
            {
                MessageBox.Show(ex_.Message);
            }
        }

    }
}
