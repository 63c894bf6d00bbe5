/*
 * Holds the program's fixed lookup data as static members: named regular-expression patterns keyed
 * by string, and ordered string arrays of Chinese labels for provinces, ethnic groups, genders,
 * relations, calendars and other choices. Each public property returns the same static instance it
 * wraps, so nothing is copied per call and no setup is needed before use.
 */
using System.Collections.Generic;

namespace PriroVo.Utils
{
    public class WelnotecConsts
    {
        /// <summary>
        /// Starts as an empty array, so OpCodes yields zero items rather than null.
        /// </summary>
        private static string[] opCodes = new string[0];

        public static Dictionary<string, string> RegEx
        {
            get { return regEx; }
        }

        public static string[] OpCodes
        {
            get { return opCodes; }
        }

        public static Dictionary<string, string> regEx = new Dictionary<string, string>()
        {
            { "allChinese" , @"^([\u4e00-\u9fa5])+$" },
            { "chinesePunctuations" , "[【】（）｛｝《》、：～－＝]" },
            { "emailAddress", @"^([a-z0-9_]([a-z0-9_]*[\-\.]+)*[a-z0-9_]+@([a-z0-9]+[\-\._]+)+(com|net|cn|org|gov|edu|biz|cc))$" },
            { "standardTimestamp" , "^([0-9]{1,4}年[0-9]{1,2}月[0-9]{1,2}日{0,1}|[0-9]{1,4}-[0-9]{1,2}-[0-9]{1,2})$" },
            { "incompleteStandardTimestamp" , "^([0-9]{1,4}年[0-9]{1,2})$" },
            { "validTimestamp", "^((前{0,1}[0-9]{1,4}年{1}[0-9]{1,2}月{1}[0-9]{1,2}日{0,1})|(前{0,1}[0-9]{1,4}年{1}[0-9]{1,2}月{0,1})|(前{0,1}[0-9]{1,4}年{0,1})|(前{0,1}[0-9]{1,4}-[0-9]{1,2}-[0-9]{1,2})|(前{0,1}[0-9]{1,4}-[0-9]{1,2})|(前{0,1}[0-9]{1,4})|())$" },
			{ "naturalNumber", @"^(\d+)$" },
            { "alphaString", @"^([a-zA-Z])+$" },
            { "alphaNumeric", @"^([a-zA-Z0-9])+$" }
        };

        private static string[] photoTypes = new string[]{
			"member-default",
            "family-member-default",
			"system-member-default",
            "family-default",
			"system-family-default"
		};

        /// <summary>
        /// Index 0 is a 请选择 ... (please select) prompt, so real provinces start at index 1.
        /// </summary>
        private static string[] provinceNames = new string[]{
			"请选择 ...",
			"北京",
			"河北",
			"辽宁",
			"吉林",
			"黑龙江",
			"江苏",
			"浙江",
			"安徽",
			"福建",
			"江西",
			"山东",
			"河南",
			"湖北",
			"湖南",
			"广东",
			"海南",
			"四川",
			"贵州",
			"云南",
			"陕西",
			"甘肃",
			"青海",
			"台湾",
			"山西",
			"天津",
			"上海",
			"重庆",
			"广西",
			"内蒙古",
			"西藏",
			"宁夏",
			"新疆",
            "香港",
            "澳门"
		};

        /// <summary>
        /// As with provinces, index 0 is the select prompt and ethnic names start at 1.
        /// </summary>
        private static string[] ethnicNames = new string[]{
            "请选择 ...",
            "汉",
            "回",
            "蒙",
            "藏",
            "朝鲜",
            "壮",
            "苗",
            "彝",
            "土家",
            "傣",
            "白",
            "布依",
            "满",
            "侗",
            "瑶",
            "哈尼",
            "哈萨克",
            "黎",
            "傈僳",
            "佤",
            "畲",
            "高山",
            "拉祜",
            "水",
            "东乡",
            "纳西",
            "景颇",
            "柯尔克孜",
            "土",
            "达斡尔",
            "仫佬",
            "羌",
            "布朗",
            "撒拉",
            "毛南",
            "仡佬",
            "锡伯",
            "阿昌",
            "普米",
            "塔吉克",
            "怒",
            "乌孜别克",
            "俄罗斯",
            "鄂温克",
            "德昂",
            "保安",
            "裕固",
            "京",
            "塔塔尔",
            "独龙",
            "鄂伦春",
            "赫哲",
            "门巴",
            "珞巴",
            "基诺",
			"维吾尔"
		};

        private static string[] familySecurityLevels = new string[]{
			"公开",
			"私密"
		};

        private static string[] shihaoTypes = new string[] {
			"自然排序",
			"先祖基准"
		};

        private static string[] genderTypes = new string[]{
			"男",
			"女"
		};

        private static string[] relationTypes = new string[] {
			"嫡亲",
			"(过)继入",
			"(过)继出",
			"领(养)入",
			"领(养)走",
			"入赘",
			"出赘"
		};

        private static string[] calendarTypes = new string[] {
			"公历",
			"农历",
			"其它"
		};

        /// <summary>
        /// 否 (no) sits at index 0 and 是 (yes) at index 1, matching false and true as 0 and 1.
        /// </summary>
        private static string[] isAliveSelections = new string[]{
			"否",
			"是"
		};

        /// <summary>
        /// These getters return the backing arrays themselves, so writing to an element changes it
        /// for every later reader.
        /// </summary>
        public static string[] PhotoTypes { get { return photoTypes; } }
        public static string[] ProvinceNames { get { return provinceNames; } }
        public static string[] EthnicNames { get { return ethnicNames; } }
        public static string[] FamilySecurityLevels { get { return familySecurityLevels; } }
        public static string[] ShihaoTypes { get { return shihaoTypes; } }
        public static string[] GenderTypes { get { return genderTypes; } }
        public static string[] RelationTypes { get { return relationTypes; } }
        public static string[] CalendarTypes { get { return calendarTypes; } }
        public static string[] IsAliveSelections { get { return isAliveSelections; } }
    }
}
