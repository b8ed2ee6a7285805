/*
 * Grades one spreadsheet, given as a tree of nodes, against fixed expectations for four question
 * IDs. Check lowercases the ID and routes it to one of four private routines, and each routine
 * returns its own list of ResultInfo findings. Every routine first needs the sheet node and its
 * header row, the row node found with r = "1". s1001_02 only checks that the expected header texts
 * exist. s1001_03 and s1001_04 find the column letter of each required header, walk the sheet's
 * cells in one key column, and compare each data row with built-in expected records, removing a
 * record once it matches so it is used only once. Student columns are the references containing a
 * letter A to L, the leave columns are all others, and nothing is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules.Check1
{
    /// <summary>
    /// Stateless holder of static check routines; each call builds its own lists and reads only the
    /// node tree it is given.
    /// </summary>
    public class Check_S10
    {
        /// <summary>
        /// Returns the findings for one question; an empty list means the check found nothing to
        /// report.
        /// </summary>
        public static List<ResultInfo> Check(String StepDetailQuestionID, TORSALIONode StartNode)
        {
            List<ResultInfo> RsltInfo = new List<ResultInfo>();

            // Matching ignores case, so "S1001_02" and "s1001_02" pick the same routine; an ID
            // matching no case falls through and returns the empty list made above, which looks
            // the same as a passing result.
            switch (StepDetailQuestionID.ToLower())
            {
                case "s1001_01": RsltInfo = s1001_01(StartNode); break;
                case "s1001_02": RsltInfo = s1001_02(StartNode); break;
                case "s1001_03": RsltInfo = s1001_03(StartNode); break;
                case "s1001_04": RsltInfo = s1001_04(StartNode); break;
            }

            // The list comes straight from the chosen routine, so its entries and their negative
            // values are decided there.
            return RsltInfo;
        }

        /// <summary>
        /// 【S1001_01】請核對非五專生出缺勤與請假情形
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s1001_01(TORSALIONode StartNode)
        {
            // Findings collected here; when the sheet and its header row both exist, nothing is
            // added and the empty list signals a pass.
            List<ResultInfo> rst = new List<ResultInfo>();

            // A null StartNode stands for a missing worksheet and gives a single -100 finding
            // naming the 1-0-OK sheet.
            if (StartNode != null)
            {
                // Looks up the header row, the row node whose r attribute is "1"; this routine
                // checks only that the row exists and never reads its contents.
                TORSALIONode mainNode = StartNode.SearchNodeByAttrVal("row", "r", "1");
                
                // A missing header row gives one -100 entry with an empty location, the same text
                // and value used in s1001_03 and s1001_04.
                if (mainNode == null)
                {
                    //找不到欄位
                    rst.Add(new ResultInfo("找不到任何欄位", -100, ""));
                }
            }
            else
            {
                //找不到Excel工作表
                rst.Add(new ResultInfo("找不到【1-0-OK】之工作表", -100, ""));
            }

            // At most one entry is ever returned here, since the two failure branches exclude each
            // other.
            return rst;
        }

        /// <summary>
        /// 【S1001_02】請核對非五專生出缺勤與請假情形
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s1001_02(TORSALIONode StartNode)
        {
            // Collects one finding per missing header, or a single -1100 finding when the sheet or
            // header row is absent.
            List<ResultInfo> rst = new List<ResultInfo>();

            if (StartNode != null)
            {
                // Same header-row lookup as the other routines; all header checks below read only
                // this row's cells.
                TORSALIONode mainNode = StartNode.SearchNodeByAttrVal("row", "r", "1");
                
                if (mainNode != null)
                {
                    // Cell nodes of the header row, each carrying an r reference such as "C1" and,
                    // when filled, a v child.
                    List<TORSALIONode> cNode = mainNode.SearchNodesByName("c");
                    // Drops cells that have no v child, meaning empty header cells; the i-- after
                    // RemoveAt keeps the index on the element that shifted into slot i, so two
                    // empty cells in a row are both removed.
                    for (int i = 0; i < cNode.Count; i++)
                    {
                        if (cNode[i].SearchNodeByName("v") == null)
                        {
                            cNode.RemoveAt(i);
                            i--;
                            continue;
                        }
                    }

                    // Header texts expected in the student block; each header found in the sheet
                    // removes its entry, and whatever is left at the end is reported missing.
                    List<string> tbStudent = new List<string>
                    { "科別名稱", "姓名", "學號", "身分證號碼", "出生年月日", "畢業國中",
                    "班級座號", "班級", "住址", "家長", "導師評分"};

                    // Header texts expected in the leave block, the cells whose reference has none
                    // of the letters A to L, for example "M1".
                    List<string> tbAbsenceShts = new List<string>
                    { "班級座號", "班級", "年月日", "月份",
                    "公假", "事假", "病假", "曠課"};

                    // One pass over the non-empty header cells, striking found headers off the two
                    // lists.
                    for (int i = 0; i < cNode.Count; i++)
                    {
                        // Stops early once both lists are empty, because every expected header has
                        // already been seen.
                        if (tbStudent.Count == 0 && tbAbsenceShts.Count == 0)
                        {
                            break;
                        }

                        // The cell's r attribute, its reference; the letters pick the block and
                        // the text is read through StartNode.
                        TORSALIOAttribute rNode = cNode[i].attributes.Find(cNode[i].ByAttrName("r"));
                        // Header text with ASCII spaces removed, so a header typed as "姓 名" still
                        // equals "姓名".
                        string stringNode = StartNode.getFieldValueString(rNode.value).Replace(" ", "");

                        // Any reference containing a letter A to L counts as the student block;
                        // the test is Contains, not a column range, so "C1" lands here and "M1"
                        // goes to the else branch.
                        if (rNode != null &&
                            (rNode.value.Contains("A") ||
                            rNode.value.Contains("B") ||
                            rNode.value.Contains("C") ||
                            rNode.value.Contains("D") ||
                            rNode.value.Contains("E") ||
                            rNode.value.Contains("F") ||
                            rNode.value.Contains("G") ||
                            rNode.value.Contains("H") ||
                            rNode.value.Contains("I") ||
                            rNode.value.Contains("J") ||
                            rNode.value.Contains("K") ||
                            rNode.value.Contains("L")))
                        {
                            // The department header is accepted loosely: any text with 科別 and
                            // without 代 counts, but only while 科別名稱 is still the first pending
                            // entry of tbStudent.
                            if (stringNode.Contains("科別") &&
                                !stringNode.Contains("代"))
                            {
                                // Relies on 科別名稱 being first in tbStudent; once another entry has
                                // been removed ahead of it this shortcut no longer fires and only
                                // the exact match below can strike it.
                                if (tbStudent.Count > 0 &&
                                    tbStudent[0].Contains("科別"))
                                {
                                    tbStudent.RemoveAt(0);
                                    // Skips the exact-match pass for this cell, since the
                                    // department entry has just been consumed.
                                    continue;
                                }
                            }

                            // Exact comparison after space removal; a match removes that entry, so
                            // a second header with the same text finds nothing left and adds
                            // nothing.
                            for (int k = 0; k < tbStudent.Count(); k++)
                            {
                                if (stringNode == tbStudent[k])
                                    tbStudent.RemoveAt(k);
                            }
                        }
                        else
                        {
                            // Leave-block headers also need exact text; a cell without an r
                            // attribute is ignored in both branches.
                            if (rNode != null)
                            {
                                for (int k = 0; k < tbAbsenceShts.Count(); k++)
                                {
                                    if (stringNode == tbAbsenceShts[k])
                                        tbAbsenceShts.RemoveAt(k);
                                }
                            }
                        }

                    }

                    // Each leftover student header costs 20 per character of its text, so a
                    // missing 姓名 gives -40 and a missing 科別名稱 gives -80; all point at A1 to K1 of
                    // sheet 1-0-OK.
                    for (int i = 0; i < tbStudent.Count; i++)
                    {
                        rst.Add(new ResultInfo("找不到【" + tbStudent[i] + "】欄位", -20 * tbStudent[i].Length, "1-0-OK=A1=K1"));
                    }

                    // Leftover leave headers use the same 20-per-character rule, for example -40
                    // for a missing 公假, and point at M1 to T1.
                    for (int i = 0; i < tbAbsenceShts.Count; i++)
                    {
                        rst.Add(new ResultInfo("找不到【" + tbAbsenceShts[i] + "】欄位", -20 * tbAbsenceShts[i].Length, "1-0-OK=M1=T1"));
                    }
                }
                else
                {
                    //找不到欄位
                    rst.Add(new ResultInfo("找不到附件一任何欄位（缺少55字）", -1100, "1-0-OK=A1=E1"));
                }
            }
            else
            {
                //找不到Excel工作表
                rst.Add(new ResultInfo("找不到【1-0-OK】之工作表（缺少55字）", -1100, ""));
            }

            // Holds either the per-header findings, the one -1100 finding, or nothing when every
            // expected header was present.
            return rst;
        }

        /// <summary>
        /// 【S1001_03】請核對非五專生出缺勤與請假情形
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s1001_03(TORSALIONode StartNode)
        {
            // Collects row-level mismatches, extra rows, or a single -100 finding when a required
            // header, the header row or the sheet is missing.
            List<ResultInfo> rst = new List<ResultInfo>();

            if (StartNode != null)
            {
                // Header row used only to learn which column holds each required field.
                TORSALIONode mainNode = StartNode.SearchNodeByAttrVal("row", "r", "1");
                // Without a header row no column letters can be found, so the routine stops with
                // one -100 finding.
                if (mainNode != null)
                {
                    // Header cells; those without a v child are pruned below exactly as in
                    // s1001_02.
                    List<TORSALIONode> cNode = mainNode.SearchNodesByName("c");
                    // The i-- after RemoveAt keeps the scan on the element that moved into the
                    // freed slot.
                    for (int i = 0; i < cNode.Count; i++)
                    {
                        if (cNode[i].SearchNodeByName("v") == null)
                        {
                            cNode.RemoveAt(i);
                            i--;
                            continue;
                        }
                    }

                    //1.檢查是否有必要欄位
                    //2.為避免欄位有順序之區分，直接讀取欄位名稱於列舉之value
                    string KeyName = "";
                    // Each Key* string holds the header text found for one required field; the
                    // empty string means not found, and the all-found test below depends on that.
                    string KeyDepart = "";
                    string KeyStudentID = "";
                    string KeyID = "";
                    string KeyBirth = "";
                    string KeyGrade = "";
                    string KeyClassSeat = "";
                    string KeyClass = "";
                    string KeyAdress = "";
                    string KeyParent = "";
                    string KeyScore = "";

                    //只有key+value
                    Dictionary<string, string> MustCompareRow
                        = new Dictionary<string, string>();

                    // Builds the role map from header cells in the student block; MustCompareRow
                    // stores cell reference to header text, so a role's column can later be
                    // recovered from its text.
                    for (int i = 0; i < cNode.Count; i++)
                    {
                        // Reference of the header cell, for example "B1"; it becomes the
                        // dictionary key when the header takes a role.
                        TORSALIOAttribute rNode = cNode[i].attributes.Find(cNode[i].ByAttrName("r"));

                        if (rNode != null &&
                            (rNode.value.Contains("A") ||
                            rNode.value.Contains("B") ||
                            rNode.value.Contains("C") ||
                            rNode.value.Contains("D") ||
                            rNode.value.Contains("E") ||
                            rNode.value.Contains("F") ||
                            rNode.value.Contains("G") ||
                            rNode.value.Contains("H") ||
                            rNode.value.Contains("I") ||
                            rNode.value.Contains("J") ||
                            rNode.value.Contains("K") ||
                            rNode.value.Contains("L")))
                        {
                            // Space-stripped header text used for the role tests below.
                            string stringNode = StartNode.getFieldValueString(rNode.value).Replace(" ", "");

                            bool Has = false;
                            // The else-if chain gives each header one role and the first test that
                            // matches wins, so a header containing both 姓名 and 科別 is taken as the
                            // name; a later header of the same role overwrites the Key* value.
                            if (stringNode.Contains("姓名"))
                            {
                                KeyName = stringNode;
                                Has = true;
                            }
                            else if (stringNode.Contains("科別"))
                            {
                                KeyDepart = stringNode;
                                Has = true;
                            }
                            else if (stringNode.Contains("學號"))
                            {
                                KeyStudentID = stringNode;
                                Has = true;
                            }
                            else if (stringNode.Contains("身分證"))
                            {
                                KeyID = stringNode;
                                Has = true;
                            }
                            else if (stringNode.Contains("出生"))
                            {
                                KeyBirth = stringNode;
                                Has = true;
                            }
                            else if (stringNode.Contains("畢業"))
                            {
                                KeyGrade = stringNode;
                                Has = true;
                            }
                            else if (stringNode == "班級座號")
                            {
                                KeyClassSeat = stringNode;
                                Has = true;
                            }
                            else if (stringNode == "班級")
                            {
                                KeyClass = stringNode;
                                Has = true;
                            }
                            else if (stringNode.Contains("住址"))
                            {
                                KeyAdress = stringNode;
                                Has = true;
                            }
                            else if (stringNode.Contains("家長"))
                            {
                                KeyParent = stringNode;
                                Has = true;
                            }
                            else if (stringNode.Contains("評分"))
                            {
                                KeyScore = stringNode;
                                Has = true;
                            }

                            // Only headers that took a role enter the map, so unrelated headers in
                            // A to L never affect the column lookup.
                            if (Has)
                                if (!MustCompareRow.ContainsKey(stringNode)) MustCompareRow.Add(rNode.value, stringNode);
                        }
                    }

                    // All eleven roles must be present before any data is compared; otherwise only
                    // the list of missing roles is reported.
                    if (KeyName != "" &&
                        KeyStudentID != "" &&
                        KeyID != "" &&
                        KeyBirth != "" &&
                        KeyGrade != "" &&
                        KeyClassSeat != "" &&
                        KeyClass != "" &&
                        KeyAdress != "" &&
                        KeyParent != "" &&
                        KeyScore != "" &&
                        KeyDepart != "")
                    {
                        // The column letter is the first character of the header cell's reference
                        // found by its text, so a name header at "B1" gives "B"; FirstOrDefault
                        // takes the first map entry whose text equals the stored header.
                        string name = MustCompareRow.FirstOrDefault(x => x.Value == KeyName).Key.Substring(0, 1);
                        string depart = MustCompareRow.FirstOrDefault(x => x.Value == KeyDepart).Key.Substring(0, 1);
                        string studentID = MustCompareRow.FirstOrDefault(x => x.Value == KeyStudentID).Key.Substring(0, 1);
                        string ID = MustCompareRow.FirstOrDefault(x => x.Value == KeyID).Key.Substring(0, 1);
                        string birth = MustCompareRow.FirstOrDefault(x => x.Value == KeyBirth).Key.Substring(0, 1);
                        string grade = MustCompareRow.FirstOrDefault(x => x.Value == KeyGrade).Key.Substring(0, 1);
                        string classSeat = MustCompareRow.FirstOrDefault(x => x.Value == KeyClassSeat).Key.Substring(0, 1);
                        string cls = MustCompareRow.FirstOrDefault(x => x.Value == KeyClass).Key.Substring(0, 1);
                        string adress = MustCompareRow.FirstOrDefault(x => x.Value == KeyAdress).Key.Substring(0, 1);
                        string parent = MustCompareRow.FirstOrDefault(x => x.Value == KeyParent).Key.Substring(0, 1);
                        string score = MustCompareRow.FirstOrDefault(x => x.Value == KeyScore).Key.Substring(0, 1);

                        // Expected student records, eleven comma-separated fields read by index in
                        // the switch below: 0 department, 1 name, 2 student number, 3 ID number, 4
                        // birth date, 5 junior high, 6 class seat, 7 class, 8 address, 9 parent,
                        // 10 score.
                        List<string> tb = new List<string>
                        { "室內佈置科,武嵋嵋,911001,C100000290,1984/2/18,台中市市立中正國中畢業,10101,101,台中市龍井區通明街53巷7號,武季緞,82",
                        "商業經營科,邵金瑜,911002,C200000309,1984/2/17,台中市市立建德國中修業,10102,101,台中市豐原區國安路30巷6號1F,邵德雄,64",
                        "國際貿易科,邱惠朗,911003,C100000316,1984/1/13,台中市市立信義國中畢業,10103,101,台中市霧峰區深澳坑路13-1號,邱翰霖,78",
                        "資料處理科,金惠甹,911004,C100000325,1984/2/11,台中市市立中正國中修業,10104,101,台中市大甲區中華路69巷52號,金明吉,64",
                        "幼兒保育科,侯保貴,911005,F100000337,1985/2/9,南投縣縣立雙溪國中修業,10105,101,南投縣水里鄉十三層路45號,侯菊枝,74",
                        "美容科,姜陵贏,911006,F100000346,1983/10/23,台中市市立信義國中修業,10106,101,台中市大安區259巷38號4F,姜福鈞,80",
                        "商業經營科,姚樺軒,911007,F100000355,1984/7/14,南投縣縣立汐止國中畢業,10107,101,南投縣信義鄉水源路二段184巷7號,姚金寶,81",
                        "國際貿易科,段雅惠,911008,C200000361,1983/11/14,台中市市立中山國中畢業,10108,101,台中市大肚區明德2路1巷111號2F,段兩傳,66",
                        "資料處理科,胡千慧,911009,F200000375,1984/10/6,台中市市立忠孝國中修業,10109,101,台中市大里區過港路10巷251號,胡修傳,65",
                        "幼兒保育科,范佳薇,911010,C200000381,1984/6/22,台中市市立中山國中畢業,10110,101,台中市大雅區明德3路93號,范進財,62",
                        "美容科,唐珮菁,911011,C200000390,1984/8/30,台中市市立信義國中修業,10111,101,台中市太平區義三路12巷37號,唐基旺,70",
                        "室內佈置科,夏欣怡,911012,C100000405,1983/12/15,台中市市立中山國中畢業,10112,101,台中市外埔區中平街51-13號,夏明輝,80",
                        "商業經營科,孫柔君,911013,C200000416,1984/6/2,台中市市立中正國中修業,10113,101,台中市石岡區華興街51巷1-3號4F,孫玉嬌,81",
                        "國際貿易科,徐文芳,911014,C200000425,1984/4/20,台中市市立百福國中畢業,10114,101,台中市后里區132巷44號2F,徐家銘,70",
                        "國際貿易科,余欣妮,914115,G100004167,1984/1/28,台中市市立中正國中畢業,10820,108,台中市太平區通仁路20巷46號,余美華,65",
                        "美容科,宋彥蓉,914118,M100004198,1984/9/19,台中市市立中山國中畢業,10823,108,台中市石岡區開元路104-1號2F,宋陳鎬,70",
                        "室內佈置科,於淑珍,914125,C100004261,1984/5/11,台中市市立安樂國中畢業,10830,108,台中市神岡區忠孝路131巷11弄4號5F,於書,60",
                        "資料處理科,武怡琴,914128,F100004291,1983/10/23,台中市市立安樂國中畢業,10833,108,台中市梧棲區劉銘傳路110巷34號2F,武啟輝,71"};

                        // Names that may appear in the sheet without being graded; such a name is
                        // removed on its first appearance and not reported, while a name found in
                        // neither tb nor this list is reported as an extra row.
                        List<string> tb1 = new List<string>
                        { "武嵋嵋","邵金瑜","邱惠朗","金惠甹","侯保貴","姜陵贏","姚樺軒","段雅惠","胡千慧","范佳薇",
                        "唐珮菁","夏欣怡","孫柔君","徐文芳","余欣妮","宋彥蓉","於淑珍","武怡琴","秦敏如","袁翊文",
                        "丁于穎","尹彗如","孔琇榆","文勝真","方玉婷","毛家男","王鳳如","史乾君","田泓宜","白金圓",
                        "石政華","任佩君","朱怡蓉","江欣欽","何秋桂","余進財","吳菁菁","呂意倫","宋時雨","李禬敏",
                        "杜晉華","沈慧如","汪純芬","周惠琴","孟亞秦","於秀雅","易益偲","林玟玲","郝郁儒","馬嘉禎",
                        "高惠榛","崔台分","常心怡","康渴欣","張麗婷","曹淑淨","梁瑩鵑","許心慈","郭佩臨","陳辛夷",
                        "陸加零","章肅贏","傅淑真","喬菊方","彭家慧","曾敬雯","湯意茹","程斯梅","賀晚零","馮燋鈴",
                        "黃雅軍","楊晚滎","萬宣芳","葉紫確","董佳旗","賈加靈","鄒品言","廖品瀛","熊秋勻","趙偉玲",
                        "劉淑遺","潘寵亞","蔣怡方","蔡井萱","鄭小瀅","鄧蘊潔","黎絮迎","盧佩熅","蕭玉奉","賴閿文",
                        "錢師亞","閻營君","龍會玢","戴明樺","薛金陵","謝惠頻","鍾玉文","韓亞坊","魏嘉汸","羅力欣",
                        "譚瑞頻","蘇安禎","顧秀霞","龔玉璿","丁淑華","尹詩萍","孔新怡","文秀豐","方玉茹","毛秀真",
                        "王惠琄","史欣青","田芳祝","白雅玲","石雅霖","任慈縈","朱嘉儀","江慧禎","何靜雯","余韻芬",
                        "吳秋萍","呂郁茹","宋亦菁","李淑樺","杜愛君","沈淑淋","汪慧君","周偵如","孟曉玲","於致聖",
                        "易嘉莉","林佳真","武惠玲","邵鳳玲","邱怡菁","金佳純","侯秋燕","姜玉茹","姚怡婷","段秀玉",
                        "胡月香","范蕙琴","唐千怡","夏喬后","孫小芬","徐姍珊","秦書敏","袁曉雯","郝雅萍","馬瑩純",
                        "高佳芬","崔秋萍","常雯蓉","康如宜","張玉如","曹佳穎","梁素瑩","許佩賢","郭婉琪","陳惠文",
                        "陸少衿","章意如","傅心怡","喬苑茹","彭曉茹","曾懷文","湯麗芳","程巧鈐","賀若霜","馮曉娟",
                        "黃玉燕","楊佳雯","萬明瑜","葉欣瑜","董婉婷","賈淑美","鄒雅玲","廖雅慧","熊蓉蓉","趙依萍",
                        "劉玲蓉","潘素麗","蔣鈺惠","蔡秀娟","鄭姍玫","鄧雅麟","黎惠雯","盧思雅","蕭淑真","賴純慧",
                        "錢婉怡","閻雅玲","龍曉韻","戴梅玉","薛秋菊","謝淑秋","鍾麗秋","韓淑真","魏賴琦","羅淑玲",
                        "譚心培","蘇富仙","顧怡芳","龔慧玉","丁嘉琪","尹伶霞","孔潔如","文元君","方姍珊","毛蕙琴",
                        "王思穎","史雪莉","田佳佳","白嘉惠","石欣玲","任千怡","朱秀容","江香君","何嘉容","余憶萍",
                        "吳秀玲","呂秀娟","宋依婷","李佳瑩","杜怡亭","沈雨欣","汪圓惠","周秀芬","孟涵","於偉齡",
                        "易心怡","林永安","武惟琇","邵喬后","邱麗梅","金瓊如","侯玉梅","姜亦潔","姚長怡","段音如",
                        "胡曉琳","范錦儒","唐靜華","夏麗玲","孫麗涵","徐雪如","秦佩芬","袁惠晴","郝瑞婷","馬嘉琪",
                        "高素鳳","崔曉芬","常鈺玟","康宜敏","張亦文","曹曉琪","梁怡芳","許書敏","郭巧真","陳曼雯",
                        "陸慧玉","章詩萍","傅佳怡","喬嘉瑋","彭君怡","曾靜瑩","湯怡珊","程錦芳","賀淑穎","馮筱慧",
                        "黃佳玲","楊雅惠","萬燕鈴","葉君美","董宜慧","賈淑芬","鄒家萱","廖怡芬","熊筑伶","趙雅琳",
                        "劉百合","潘春梅","蔣淑秋","蔡淑娟","鄭嘉燕","鄧賜華","黎麗玲","盧莉萍","蕭筱怡","賴雅雯",
                        "錢麗琴","閻慧蘭","龍苑君","戴亦芳","薛雅芳","謝佩君","鍾郁鈴","韓卓葳","魏佳琪","羅孟君",
                        "譚婷婷","蘇詩平","顧曉君","龔琬珊","丁曉琦","尹惠琳","孔秀雅","文鈺淳","方憶萍","毛尹華",
                        "王淑如","史嘉雯","田佳玲","白蕙如","石蕾苑","任婉菱","朱玉純","江欣蕙","何春蘭","余家妮",
                        "吳靜蘋","呂美桂","宋玉珊","李玉菁","杜若男","沈馨怡","汪玉真","周宛華","孟玫芳","於淑瑛",
                        "易美玲","林雯琪","武舒盈","邵佩茹","邱芷琳","金婉如","侯惠瑜","姜雅鳳","姚嘉玲","段慧琪",
                        "胡梅貴","范惠玲","唐雅君","夏嘉琳","孫雲婷","徐德芳","秦琇雯","袁佩琳","郝婉菁","馬曉甄",
                        "高嘉琳","崔筱穎","常佳昕","康思婷","張秀珍","曹意欣","梁秀萍","譚琇怡","蘇琬鈺","顧美芳",
                        "龔雅貞","丁婉禎","尹芳儀","孔玉茹","文麗婷","方秀瑩","毛怡雯","王文琪","史忞燕","田佳詩",
                        "白慧怡","石惠名","任瑞欣","朱玉萍","江惠瑩","何依婷","吳嘉玲","呂欣怡","李柏楨","杜慧玲",
                        "沈蕙敏","汪純慧","周雅君","孟伶樺","易惠如","林文琪","邵汶琪","邱惠茹","金鈺婷","侯佩純",
                        "姜雯菁","姚愷莉","段聖芳","胡嘉慧","范欣怡","許蓁齡","郭中慧","陳沛文","陸欣雅","章慧薰",
                        "傅婉如","喬郁庭","彭意琳","曾文泙","湯淑婷","程詩萍","賀昱呈","馮欣璇","黃湘儀","楊雅惠",
                        "萬雅琳","葉詩儀","董麗如","賈姵吟","鄒佩萱","廖惠君","熊雅莉","趙曉馨","劉美玲","潘可欣",
                        "蔣秀燕","蔡佳雯","鄭甫美","鄧靜苓","黎菲雯","盧雅琳","蕭宛真","賴惠茹","錢珊珊","閻秋琴",
                        "龍文雅","戴怡慈","薛秀鳳","謝鈺霞","鍾小芬","韓彩鳳","魏修吟","羅筱慧","唐利光","夏芳祺",
                        "孫雅嵐","徐文怡","秦佳芳","袁桂綾","郝怡珊","馬靖怡","高素惠","崔雅苓","常依雲","康佳靜",
                        "張淑梅","曹曉燕","梁心怡","許秀美","郭美冠","陳珮瑛","陸佳惠","章靜玉","傅璧如","喬琇婷",
                        "彭嘉純","曾銘芳","湯怡婷","程佳汎","賀淑珍","馮惠貞","黃潔如","楊靜漪","萬莉萍","葉玉婷",
                        "董佳琪","賈慧怡","鄒思怡","廖柔君","熊嘉慧","趙佳蕙","劉佳融","潘曉慧","蔣柏雲"};

                        // Counts name-column cells processed, the header cell and blank cells
                        // included; the test at the top of the loop stops after 51 of them.
                        int countRow = 0;
                        // Every c node under the sheet node, not only the header row, so data
                        // cells of all rows are scanned.
                        List<TORSALIONode> cNode1 = StartNode.SearchNodesByName("c");
                        for (int i = 0; i < cNode1.Count; i++)
                        {
                            // Caps the work at 51 name-column cells; rows after that are neither
                            // compared nor reported.
                            if (countRow > 50)
                            {
                                break;
                            }
                            // Stops once every expected record has been matched and removed.
                            if (tb.Count == 0)
                            {
                                break;
                            }

                            // Reference of the current cell; only its letters and row number are
                            // used from here on.
                            TORSALIOAttribute rNode = cNode1[i].attributes.Find(cNode1[i].ByAttrName("r"));

                            // Treats a cell as a name cell when its reference contains the name
                            // column letter; other cells of the sheet are passed over.
                            if (rNode != null &&
                                rNode.value.Contains(name))
                            {
                                // The name written in this row, spaces removed; it selects the
                                // expected record.
                                string NameVal = StartNode.getFieldValueString(rNode.value).Replace(" ", "");
                                // Removing the column letter leaves the row number, so "B7" with
                                // name column "B" gives "7"; it is appended to other letters to
                                // reach cells in the same row.
                                string rValueNum = rNode.value.Replace(name, "");

                                // The record is picked by substring: the first remaining tb entry
                                // whose text contains the written name anywhere.
                                if (NameVal != "" && tb.Find(x => x.Contains(NameVal)) != null)
                                {
                                    String remStr = tb.Find(x => x.Contains(NameVal));
                                    // Splits the record into its eleven fields; index l lines up
                                    // with the role table in the switch.
                                    string[] splitStr = remStr.Split(',');

                                    // Walks every field; roles without a case leave Key empty and
                                    // are skipped by the length test below.
                                    for (int l = 0; l < splitStr.Count(); l++)
                                    {
                                        string rTitle = "", Key = "";

                                        // Index 1, the name, falls to default and is never
                                        // compared, as it has already matched by finding the
                                        // record.
                                        switch (l)
                                        {
                                            case 0: rTitle = "科別名稱"; Key = depart + rValueNum; break;
                                            case 2: rTitle = "學號"; Key = studentID + rValueNum; break;
                                            case 3: rTitle = "身分證號碼"; Key = ID + rValueNum; break;
                                            case 4: rTitle = "出生年月日"; Key = birth + rValueNum; break;
                                            case 5: rTitle = "畢業國中"; Key = grade + rValueNum; break;
                                            case 6: rTitle = "班級座號"; Key = classSeat + rValueNum; break;
                                            case 7: rTitle = "班級"; Key = cls + rValueNum; break;
                                            case 8: rTitle = "住址"; Key = adress + rValueNum; break;
                                            case 9: rTitle = "家長"; Key = parent + rValueNum; break;
                                            case 10: rTitle = "導師評分"; Key = score + rValueNum; break;
                                            default: break;
                                        }

                                        // Reads the same row in the role's column; with department
                                        // column "A" and row "7" it reads cell "A7".
                                        String remVal = StartNode.getFieldValueString(Key).Replace(" ", "");

                                        // Index 4, the birth date, is read but never compared, so
                                        // a wrong date gives no finding.
                                        if (l == 4) continue;

                                        else
                                        {
                                            // A field is reported only when a cell key was built;
                                            // each wrong field costs -50 and points at that one
                                            // cell as both start and end.
                                            if (remVal != splitStr[l] && Key.Length > 0)
                                            {
                                                rst.Add(new ResultInfo("【" + Key + "】欄位" + NameVal + "的" + rTitle + "錯誤，應為：" + splitStr[l], -50, "1-0-OK=" + Key + "=" + Key));
                                            }
                                        }
                                    }
                                    // Removes the matched record so a later row with the same name
                                    // cannot match it again; such a row goes to the else branch.
                                    tb.Remove(remStr);
                                }
                                else
                                {
                                    // Skips blank name cells and the header cell, whose text
                                    // contains 姓名.
                                    if (NameVal != "" && !NameVal.Contains("姓名"))
                                    {
                                        // A name in neither list yields a -50 extra-row finding
                                        // pointing at the whole row as "row:row"; a name in tb1 is
                                        // struck off, so its second appearance would be reported.
                                        if (tb1.Find(x => x == NameVal) == null) rst.Add(new ResultInfo("第 " + rValueNum + " 列 " + NameVal + " 為多的內容，並無此人相關資料", -50, "1-0-OK=" + rValueNum + ":" + rValueNum + "=Type.Missing"));
                                        else tb1.Remove(NameVal);
                                    }
                                }
                                // Counts every name-column cell, matched or not, toward the
                                // 51-cell cap.
                                countRow++;
                            }
                        }
                    }
                    else
                    {
                        //其一缺失將隨便放置行列數
                        string loseKey = "";

                        // Builds the message from the missing roles joined by 、; if 姓名 and 學號 are
                        // both absent the list reads "姓名、學號".
                        if (KeyName == "") loseKey += loseKey == "" ? "姓名" : "、姓名";
                        if (KeyDepart == "") loseKey += loseKey == "" ? "科別名稱" : "、科別名稱";
                        if (KeyStudentID == "") loseKey += loseKey == "" ? "學號" : "、學號";
                        if (KeyID == "") loseKey += loseKey == "" ? "身分證號碼" : "、身分證號碼";
                        if (KeyBirth == "") loseKey += loseKey == "" ? "出生年月日" : "、出生年月日";
                        if (KeyGrade == "") loseKey += loseKey == "" ? "畢業國中" : "、畢業國中";
                        if (KeyClassSeat == "") loseKey += loseKey == "" ? "班級座號" : "、班級座號";
                        if (KeyClass == "") loseKey += loseKey == "" ? "班級" : "、班級";
                        if (KeyAdress == "") loseKey += loseKey == "" ? "住址" : "、住址";
                        if (KeyParent == "") loseKey += loseKey == "" ? "家長" : "、家長";
                        if (KeyScore == "") loseKey += loseKey == "" ? "導師評分" : "、導師評分";

                        // One -100 finding covers all missing roles and points at cell 1:1 of
                        // sheet 1-0-OK.
                        rst.Add(new ResultInfo("資料內容有誤 找不到：" + loseKey + " 等欄位，無法進行資料比對", -100, "1-0-OK=1:1=Type.Missing"));
                    }
                }
                else
                {
                    //找不到欄位
                    rst.Add(new ResultInfo("找不到任何欄位", -100, ""));
                }
            }
            else
            {
                //找不到Excel工作表
                rst.Add(new ResultInfo("找不到【1-0-OK】之工作表", -100, ""));
            }

            // Holds mismatches and extra rows, or one structural finding, or nothing when every
            // graded row matched.
            return rst;
        }

        /// <summary>
        /// 【S1001_04】請核對非五專生出缺勤與請假情形
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s1001_04(TORSALIONode StartNode)
        {
            // Same layout as s1001_03 but for the leave block: columns outside A to L, keyed by
            // class seat and date.
            List<ResultInfo> rst = new List<ResultInfo>();

            if (StartNode != null)
            {
                // Header row used to locate the leave columns by their header text.
                TORSALIONode mainNode = StartNode.SearchNodeByAttrVal("row", "r", "1");
                // Without a header row no column can be mapped, so one -100 finding is returned.
                if (mainNode != null)
                {
                    // Header cells, pruned of empty ones below so only filled headers are mapped.
                    List<TORSALIONode> cNode = mainNode.SearchNodesByName("c");

                    // The i-- after RemoveAt keeps the scan on the element that moved into the
                    // freed slot.
                    for (int i = 0; i < cNode.Count; i++)
                    {
                        if (cNode[i].SearchNodeByName("v") == null)
                        {
                            cNode.RemoveAt(i);
                            i--;
                            continue;
                        }
                    }

                    //1.檢查是否有必要欄位
                    //2.為避免欄位有順序之區分，直接讀取欄位名稱於列舉之value
                    string KeyClassSeat = "";
                    // Each Key* holds the header text found for one leave role; an empty string
                    // means the role is still missing.
                    string KeyClass = "";
                    string KeyDate = "";
                    string KeyMonth = "";
                    string KeyJobVacation = "";
                    string KeyThingVacation = "";
                    string KeySickVacation = "";
                    string KeyAbsenteeism = "";

                    //只有key+value
                    Dictionary<string, string> MustCompareRow
                        = new Dictionary<string, string>();

                    // Role mapping for the leave block only; cells whose reference contains a
                    // letter A to L are skipped outright.
                    for (int i = 0; i < cNode.Count; i++)
                    {
                        TORSALIOAttribute rNode = cNode[i].attributes.Find(cNode[i].ByAttrName("r"));

                        if (rNode != null &&
                            (rNode.value.Contains("A") ||
                            rNode.value.Contains("B") ||
                            rNode.value.Contains("C") ||
                            rNode.value.Contains("D") ||
                            rNode.value.Contains("E") ||
                            rNode.value.Contains("F") ||
                            rNode.value.Contains("G") ||
                            rNode.value.Contains("H") ||
                            rNode.value.Contains("I") ||
                            rNode.value.Contains("J") ||
                            rNode.value.Contains("K") ||
                            rNode.value.Contains("L")))
                        {
                            // Student-block headers play no part in this question.
                            continue;
                        }
                        else
                        {
                            // Cells without an r attribute are ignored, since no column can be
                            // derived from them.
                            if (rNode != null)
                            {
                                // Space-stripped header text used for the role tests.
                                string stringNode = StartNode.getFieldValueString(rNode.value).Replace(" ", "");

                                bool Has = false;
                                // Order matters here: 班級 is a substring of 班級座號, so the seat test
                                // must come first or the seat header would be taken as the class.
                                if (stringNode.Contains("班級座號"))
                                {
                                    KeyClassSeat = stringNode;
                                    Has = true;
                                }
                                else if (stringNode.Contains("班級"))
                                {
                                    KeyClass = stringNode;
                                    Has = true;
                                }
                                else if (stringNode.Contains("年月日"))
                                {
                                    KeyDate = stringNode;
                                    Has = true;
                                }
                                else if (stringNode.Contains("月份"))
                                {
                                    KeyMonth = stringNode;
                                    Has = true;
                                }
                                else if (stringNode.Contains("公假"))
                                {
                                    KeyJobVacation = stringNode;
                                    Has = true;
                                }
                                else if (stringNode.Contains("事假"))
                                {
                                    KeyThingVacation = stringNode;
                                    Has = true;
                                }
                                else if (stringNode == "病假")
                                {
                                    KeySickVacation = stringNode;
                                    Has = true;
                                }
                                else if (stringNode == "曠課")
                                {
                                    KeyAbsenteeism = stringNode;
                                    Has = true;
                                }

                                // Map entries are cell reference to header text, used below to
                                // recover each column letter.
                                if (Has)
                                    if (!MustCompareRow.ContainsKey(stringNode)) MustCompareRow.Add(rNode.value, stringNode);
                            }
                        }
                    }


                    // All eight leave roles must be present before rows are compared.
                    if (KeyClassSeat != "" &&
                        KeyClass != "" &&
                        KeyDate != "" &&
                        KeyMonth != "" &&
                        KeyJobVacation != "" &&
                        KeyThingVacation != "" &&
                        KeySickVacation != "" &&
                        KeyAbsenteeism != "")
                    {
                        // Column letter of each role, the first character of its header cell
                        // reference, for example "M1" gives "M".
                        string classSeat = MustCompareRow.FirstOrDefault(x => x.Value == KeyClassSeat).Key.Substring(0, 1);
                        string cls = MustCompareRow.FirstOrDefault(x => x.Value == KeyClass).Key.Substring(0, 1);
                        string date = MustCompareRow.FirstOrDefault(x => x.Value == KeyDate).Key.Substring(0, 1);
                        string month = MustCompareRow.FirstOrDefault(x => x.Value == KeyMonth).Key.Substring(0, 1);
                        string jobVacation = MustCompareRow.FirstOrDefault(x => x.Value == KeyJobVacation).Key.Substring(0, 1);
                        string thingVacation = MustCompareRow.FirstOrDefault(x => x.Value == KeyThingVacation).Key.Substring(0, 1);
                        string sickVacation = MustCompareRow.FirstOrDefault(x => x.Value == KeySickVacation).Key.Substring(0, 1);
                        string absenteeism = MustCompareRow.FirstOrDefault(x => x.Value == KeyAbsenteeism).Key.Substring(0, 1);

                        // Expected leave records with eight comma fields: 0 class seat, 1 class, 2
                        // the value matched against the 年月日 column, 3 month, 4 to 7 the four leave
                        // columns in the order the switch below reads them.
                        List<string> tb = new List<string>
                        { "10101,101,900327,03,0,0,0,6","10101,101,900328,03,0,0,4,0",
                        "10109,101,900228,02,2,0,0,1","10109,101,900302,03,0,0,2,0","10109,101,900305,03,0,0,2,0","10109,101,900307,03,1,0,0,0",
                        "10109,101,900308,03,0,2,0,0","10109,101,900309,03,0,0,4,0","10109,101,900312,03,0,4,0,0","10109,101,900312,03,0,4,0,0",
                        "10109,101,900313,03,0,2,0,0","10109,101,900314,03,4,0,0,0","10109,101,900315,03,1,0,0,0","10112,101,900307,03,1,0,0,0",
                        "10115,101,900307,03,0,2,0,0","10116,101,900326,03,6,0,0,0","10119,101,900320,03,0,0,2,0","10119,101,900327,03,6,0,0,0",
                        "10126,101,900226,02,0,1,4,1","10127,101,900226,02,0,0,4,1","10127,101,900302,03,0,0,4,0","10127,101,900314,03,0,0,0,6",
                        "10128,101,900226,02,1,1,4,0","10128,101,900302,03,1,1,0,0","10130,101,900226,02,1,0,4,0","10130,101,900302,03,1,0,4,0",
                        "10132,101,900302,03,0,2,0,1","10132,101,900305,03,0,0,0,8","10132,101,900307,03,0,0,3,0","10132,101,900308,03,0,0,6,0",
                        "10132,101,900312,03,0,0,4,0","10132,101,900313,03,0,2,0,0","10132,101,900314,03,0,2,0,0","10134,101,900302,03,0,2,0,0",
                        "10134,101,900305,03,0,0,2,0","10134,101,900308,03,0,0,6,0","10134,101,900312,03,0,0,4,0","10134,101,900313,03,0,2,0,0",
                        "10134,101,900314,03,0,2,0,0","10137,101,900228,02,0,3,0,1","10137,101,900309,03,0,4,0,0","10141,101,900302,03,0,0,4,2",
                        "10141,101,900305,03,0,8,0,0","10141,101,900306,03,0,0,4,0","10141,101,900308,03,0,0,0,7","10141,101,900313,03,0,2,0,0",
                        "10141,101,900314,03,0,4,0,0","10143,101,900228,02,1,0,1,0","10143,101,900309,03,0,4,0,0","10145,101,900308,03,0,0,0,7",
                        "10145,101,900312,03,0,4,0,0","10145,101,900313,03,0,2,0,0","10145,101,900314,03,0,4,0,0","10145,101,900320,03,0,0,2,0",
                        "10148,101,900319,03,0,0,2,0","10201,102,900226,02,0,1,4,0","10201,102,900228,02,0,1,4,2","10201,102,900302,03,8,0,0,0",
                        "10201,102,900302,03,0,6,0,0","10201,102,900309,03,0,0,0,4","10201,102,900314,03,0,0,0,6","10201,102,900316,03,0,0,4,0",
                        "10201,102,900328,03,0,0,4,0","10210,102,900226,02,0,3,0,0","10210,102,900302,03,8,0,0,0","10215,102,900326,03,0,0,0,8",
                        "10225,102,900302,03,4,0,0,0","10225,102,900314,03,0,0,0,6","10227,102,900305,03,8,0,0,0","10234,102,900226,02,8,0,0,0",
                        "10234,102,900302,03,4,0,0,0","10234,102,900309,03,0,0,0,4","10234,102,900328,03,0,0,0,2","10235,102,900306,03,0,4,0,0",
                        "10235,102,900315,03,0,8,0,0","10237,102,900302,03,0,0,8,0","10238,102,900328,03,0,0,0,2","10308,103,900308,03,0,0,3,0",
                        "10312,103,900326,03,0,0,0,8","10313,103,900312,03,0,0,4,0","10315,103,900305,03,4,0,0,0","10316,103,900326,03,0,0,0,8",
                        "10318,103,900306,03,8,0,0,0","10318,103,900312,03,0,0,4,0","10318,103,900326,03,0,0,6,0","10325,103,900308,03,0,0,4,0",
                        "10326,103,900302,03,8,0,0,0","10331,103,900314,03,0,0,0,8","10333,103,900319,03,0,0,6,0","10335,103,900312,03,0,4,0,0",
                        "10337,103,900315,03,0,8,0,0","10337,103,900326,03,0,6,0,0","10337,103,900328,03,0,0,0,2","10338,103,900307,03,0,0,0,4",
                        "10338,103,900321,03,0,4,0,0","10341,103,900312,03,0,0,4,0","10341,103,900312,03,0,8,0,0","10341,103,900319,03,0,0,6,0",
                        "10341,103,900321,03,0,4,0,0","10341,103,900326,03,0,0,0,8","10341,103,900327,03,6,0,0,0","10342,103,900319,03,0,5,0,0",
                        "10342,103,900319,03,0,0,7,0","10342,103,900320,03,0,4,0,0","10342,103,900326,03,0,6,0,0","10342,103,900328,03,0,0,6,0",
                        "10343,103,900312,03,0,0,4,0","10348,103,900322,03,6,0,0,0","10351,103,900306,03,0,8,0,0","10354,103,900312,03,0,4,0,0",
                        "10354,103,900316,03,0,0,4,0","10354,103,900319,03,0,0,7,0","10354,103,900320,03,0,4,0,0","10355,103,900312,03,0,8,0,0",
                        "10355,103,900319,03,0,0,7,0","10409,104,900312,03,0,2,0,0","10413,104,900307,03,0,8,0,0","10413,104,900326,03,0,0,6,0",
                        "10420,104,900312,03,2,0,0,0","10420,104,900313,03,0,0,4,0","10420,104,900314,03,0,0,0,8","10425,104,900226,02,8,0,0,0",
                        "10425,104,900302,03,4,0,0,0","10427,104,900302,03,0,8,0,0","10427,104,900326,03,0,0,0,8","10428,104,900313,03,0,0,4,0",
                        "10428,104,900320,03,0,4,0,0","10428,104,900326,03,0,0,0,8","10428,104,900326,03,0,0,6,0","10428,104,900327,03,6,0,0,0",
                        "10429,104,900327,03,6,0,0,0","10433,104,900305,03,0,4,0,0","10437,104,900315,03,0,8,0,0","10437,104,900319,03,0,5,0,0",
                        "10441,104,900327,03,6,0,0,0","10444,104,900312,03,0,4,0,0","10444,104,900315,03,0,8,0,0","10453,104,900326,03,0,0,8,0",
                        "10457,104,900307,03,0,0,8,0","10459,104,900312,03,2,0,0,0","10502,105,900402,04,0,0,4,0","10504,105,900306,03,0,0,6,0",
                        "10504,105,900319,03,0,5,0,0","10504,105,900402,04,1,0,0,3","10507,105,900319,03,0,0,0,0","10507,105,900405,04,0,0,5,0",
                        "10509,105,900405,04,0,2,0,0","10511,105,900226,02,8,0,0,0","10511,105,900302,03,0,0,2,0","10517,105,900313,03,0,0,4,0",
                        "10520,105,900326,03,0,0,8,0","10525,105,900326,03,0,4,0,0","10531,105,900326,03,0,4,0,0","10532,105,900314,03,0,0,0,5",
                        "10533,105,900306,03,0,0,0,8","10534,105,900326,03,0,4,0,0","10535,105,900302,03,0,0,8,0","10536,105,900312,03,0,8,0,0",
                        "10539,105,900307,03,0,0,8,0","10541,105,900312,03,2,0,0,0","10542,105,900326,03,0,4,0,6","10545,105,900309,03,0,0,0,6",
                        "10545,105,900319,03,0,0,8,0","10554,105,900309,03,0,6,0,0","10609,106,900320,03,0,4,0,0","10611,106,900328,03,0,0,6,0",
                        "10612,106,900302,03,0,0,0,8","10612,106,900305,03,8,0,0,0","10612,106,900313,03,0,0,4,0","10612,106,900314,03,0,0,0,5",
                        "10612,106,900315,03,0,0,4,0","10612,106,900327,03,6,0,0,0","10614,106,900321,03,0,4,0,0","10619,106,900314,03,0,0,0,5",
                        "10620,106,900226,02,8,0,0,0","10620,106,900302,03,0,4,0,0","10625,106,900307,03,0,0,4,0","10628,106,900328,03,0,0,6,0",
                        "10629,106,900316,03,0,0,6,0","10634,106,900307,03,0,0,4,0","10636,106,900312,03,0,2,0,0","10636,106,900314,03,1,0,0,0",
                        "10637,106,900319,03,0,0,5,0","10640,106,900312,03,0,0,0,2","10643,106,900309,03,0,6,0,0","10644,106,900307,03,0,4,0,0",
                        "10645,106,900309,03,0,0,6,0","10645,106,900327,03,6,0,0,0","10648,106,900312,03,0,4,0,0","10713,107,900321,03,0,4,0,0",
                        "10724,107,900306,03,0,0,0,8","10724,107,900307,03,0,4,0,0","10724,107,900308,03,0,0,4,0","10725,107,900307,03,0,0,0,4",
                        "10729,107,900314,03,1,0,0,0","10729,107,900328,03,0,4,0,0","10730,107,900307,03,0,0,0,4","10735,107,900307,03,4,0,0,0",
                        "10738,107,900312,03,0,4,0,0","10738,107,900328,03,0,4,0,0","10741,107,900302,03,8,0,0,0","10741,107,900305,03,0,2,0,0",
                        "10741,107,900306,03,0,0,8,0","10741,107,900308,03,4,0,0,0","10741,107,900309,03,0,0,6,0","10741,107,900312,03,0,0,0,2",
                        "10741,107,900313,03,0,0,4,0","10741,107,900314,03,1,0,0,0","10741,107,900315,03,0,0,4,0","10741,107,900316,03,0,0,6,0",
                        "10746,107,900307,03,4,0,0,0","10747,107,900305,03,0,0,4,0","10801,108,900412,04,0,0,0,2","10814,108,900327,03,6,0,0,0",
                        "10820,108,900309,03,0,4,4,0","10820,108,900316,03,0,0,6,0","10820,108,900412,04,0,8,0,0","10821,108,900326,03,0,0,0,8",
                        "10823,108,900412,04,0,0,0,6","10825,108,900305,03,0,0,0,4","10829,108,900308,03,0,4,0,0","10829,108,900412,04,0,0,0,3",
                        "10830,108,900312,03,0,8,0,0","10833,108,900302,03,0,8,0,0","10833,108,900312,03,0,0,0,6","10833,108,900412,04,0,6,0,0",
                        "10835,108,900322,03,6,0,0,0","10901,109,900312,03,0,0,2,0","10901,109,900319,03,0,0,0,5","10901,109,900319,03,0,0,8,0",
                        "10902,109,900302,03,0,0,8,0","10902,109,900312,03,0,8,0,0","10904,109,900326,03,0,0,8,0","10905,109,900309,03,0,8,0,0",
                        "10905,109,900313,03,4,0,0,0","10905,109,900326,03,0,6,0,0","10909,109,900321,03,0,4,0,0","10919,109,900313,03,4,0,0,0",
                        "10919,109,900321,03,6,0,0,0","10919,109,900326,03,4,0,0,0","10920,109,900312,03,0,0,2,0","10920,109,900313,03,4,0,0,0",
                        "10921,109,900306,03,0,0,8,0","10921,109,900320,03,0,4,0,0","10922,109,900326,03,0,6,0,0","10923,109,900326,03,0,0,8,0",
                        "10931,109,900309,03,0,8,0,0","10931,109,900327,03,0,6,0,0","10931,109,900328,03,0,4,0,0","10933,109,900313,03,4,0,0,0",
                        "10934,109,900313,03,4,0,0,0","10934,109,900319,03,0,0,8,0","10942,109,900226,02,0,4,1,0","10942,109,900302,03,0,4,0,0",
                        "10942,109,900302,03,0,0,0,8","10942,109,900305,03,2,0,0,0","10942,109,900321,03,6,0,0,0","10942,109,900327,03,0,6,0,0",
                        "10942,109,900328,03,6,0,0,0","11001,110,900305,03,0,2,0,0","11001,110,900306,03,8,0,0,0","11001,110,900307,03,0,2,0,0",
                        "11001,110,900319,03,0,0,6,0","11005,110,900302,03,0,0,2,0","11010,110,900314,03,1,0,0,0","11011,110,900309,03,0,8,0,0",
                        "11011,110,900312,03,0,0,2,0","11011,110,900321,03,6,0,0,0","11011,110,900326,03,0,0,0,8","11011,110,900326,03,0,0,0,6",
                        "11011,110,900327,03,0,0,4,0","11011,110,900328,03,6,0,0,0","11015,110,900302,03,8,0,0,0","11018,110,900313,03,4,0,0,0",
                        "11018,110,900319,03,0,0,7,0","11020,110,900326,03,6,0,0,0","11023,110,900312,03,0,8,0,0","11025,110,900319,03,0,0,7,0",
                        "11028,110,900312,03,0,0,2,0","11028,110,900322,03,6,0,0,0","11031,110,900326,03,0,0,6,0","11032,110,900227,02,0,1,0,7",
                        "11032,110,900305,03,0,0,0,4","11032,110,900308,03,0,4,0,0","11032,110,900312,03,0,2,0,0","11032,110,900316,03,0,0,6,0",
                        "11032,110,900319,03,0,0,8,0","11032,110,900320,03,0,4,0,0","11032,110,900321,03,6,0,0,0","11032,110,900322,03,0,0,0,8",
                        "11032,110,900326,03,0,0,0,6","11033,110,900227,02,0,0,2,0","11033,110,900308,03,0,0,4,0","11033,110,900321,03,6,0,0,0",
                        "11036,110,900326,03,0,6,0,0","11037,110,900319,03,0,0,8,0","11037,110,900326,03,0,6,0,0","11038,110,900319,03,0,0,7,0",
                        "11039,110,900319,03,0,0,8,0","11041,110,900302,03,0,8,0,0","11041,110,900326,03,0,6,0,0"};

                        // Counts seat-column data rows; the test at the top breaks after 51.
                        int countRow = 0;
                        // All c nodes under the sheet node, so data rows are reached as well as
                        // the header.
                        List<TORSALIONode> cNode1 = StartNode.SearchNodesByName("c");
                        for (int i = 0; i < cNode1.Count; i++)
                        {
                            // Caps the work at 51 data rows; later rows are neither compared nor
                            // reported.
                            if (countRow > 50)
                            {
                                break;
                            }
                            // Stops once every expected record has been consumed.
                            if (tb.Count == 0)
                            {
                                break;
                            }

                            // Reference of the current cell, used to find the seat column and the
                            // row number.
                            TORSALIOAttribute rNode = cNode1[i].attributes.Find(cNode1[i].ByAttrName("r"));

                            // Cells in the seat column except its header cell in row 1.
                            if (rNode != null &&
                                rNode.value.Contains(classSeat) && rNode.value != classSeat + "1")
                            {
                                // Seat value of this row, spaces removed.
                                string classSeatVal = StartNode.getFieldValueString(rNode.value).Replace(" ", "");
                                // Row number left after removing the seat letter, so "M12" with
                                // seat column "M" gives "12".
                                string rValueNum = rNode.value.Replace(classSeat, "");
                                // The same row's 年月日 cell; seat and date together choose the
                                // candidate records.
                                string cellVal = StartNode.getFieldValueString(date + rValueNum).Replace(" ", "");

                                // Counted before matching, so rows with no candidate also use up
                                // the cap.
                                countRow++;

                                // Candidates for this row; rebuilt for every row from what is left
                                // in tb.
                                List<string> newtb = new List<string>();

                                // A candidate is any remaining record whose text contains both the
                                // seat value and the date value as substrings, in any field.
                                for (int thumbIndex = 0; thumbIndex < tb.Count; thumbIndex++)
                                {
                                    if (tb[thumbIndex].Contains(classSeatVal) && tb[thumbIndex].Contains(cellVal))
                                    {
                                        newtb.Add(tb[thumbIndex]);
                                    }
                                }

                                // No candidate means the row has no expected counterpart; it costs
                                // -50 and points at columns M to U of that row.
                                if (newtb.Count == 0) rst.Add(new ResultInfo("第 " + rValueNum + " 列 班級座號" + classSeatVal + "、請假年月日" + cellVal + " 為多的內容，並無此相關資料", -50, "1-0-OK=M" + rValueNum + "=U" + rValueNum));
                                else
                                {
                                    Boolean contain = false;
                                    List<string> rtst = new List<string>();

                                    // Candidates are tried in tb order; the first one whose
                                    // compared fields all match is consumed and the rest are
                                    // ignored.
                                    for (int tbIndex = 0; tbIndex < newtb.Count; tbIndex++)
                                    {
                                        // Splits the candidate into its eight fields, indexed to
                                        // match the switch.
                                        string[] splitStr = newtb[tbIndex].Split(',');
                                        int zeroCheck = 0;

                                        // Accumulates this candidate's differences as text, joined
                                        // by 、.
                                        string errPos = "";

                                        for (int splitStrCount = 0; splitStrCount < splitStr.Count(); splitStrCount++)
                                        {
                                            string rTitle = "", Key = "";

                                            // Indices 0 and 2 leave Key empty and count as
                                            // matched, since they already served as the filter.
                                            switch (splitStrCount)
                                            {
                                                case 1: rTitle = "班級"; Key = cls + rValueNum; break;
                                                case 3: rTitle = "月份"; Key = month + rValueNum; break;
                                                case 4: rTitle = "公假"; Key = jobVacation + rValueNum; break;
                                                case 5: rTitle = "事假"; Key = thingVacation + rValueNum; break;
                                                case 6: rTitle = "病假"; Key = sickVacation + rValueNum; break;
                                                case 7: rTitle = "曠課"; Key = absenteeism + rValueNum; break;
                                                default: break;
                                            }

                                            // Reads the role's cell in the same row, for example
                                            // month column "P" and row "12" read "P12".
                                            string remVal = StartNode.getFieldValueString(Key).Replace(" ", "");

                                            // A field passes when the cell equals the record text
                                            // or no key was built; otherwise a note such as
                                            // "病假應為：4" is appended, so two errors read
                                            // "公假應為：2、病假應為：4".
                                            if (remVal == splitStr[splitStrCount] || Key.Length == 0)
                                                zeroCheck++;
                                            else errPos += errPos == "" ? rTitle + "應為：" + splitStr[splitStrCount] : "、" + rTitle + "應為：" + splitStr[splitStrCount];
                                        }

                                        // A candidate with any difference is kept in rtst for
                                        // reporting and the next candidate is tried.
                                        if (errPos.Length > 0)
                                            rtst.Add(errPos);
                                        else
                                        {
                                            // Consumes the matched record; List.Remove drops only
                                            // the first equal string, and tb holds some identical
                                            // strings, so each copy can absorb one sheet row.
                                            tb.Remove(newtb[tbIndex]);
                                            contain = true;
                                            break;
                                        }
                                    }

                                    // Reached only when every candidate had at least one
                                    // difference.
                                    if (!contain)
                                    {
                                        // Only the first candidate's differences are reported, as
                                        // one -50 finding spanning columns M to U of the row.
                                        rst.Add(new ResultInfo("第 " + rValueNum + " 列" + rtst[0], -50, "1-0-OK=M" + rValueNum + "=U" + rValueNum));
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        //其一缺失將隨便放置行列數
                        string loseKey = "";

                        // Builds the message from the missing leave roles joined by 、; for example
                        // missing 月份 and 曠課 reads "月份、曠課".
                        if (KeyClassSeat == "") loseKey += loseKey == "" ? "班級座號" : "、班級座號";
                        if (KeyClass == "") loseKey += loseKey == "" ? "班級" : "、班級";
                        if (KeyDate == "") loseKey += loseKey == "" ? "年月日" : "、年月日";
                        if (KeyMonth == "") loseKey += loseKey == "" ? "月份" : "、月份";
                        if (KeyJobVacation == "") loseKey += loseKey == "" ? "公假" : "、公假";
                        if (KeyThingVacation == "") loseKey += loseKey == "" ? "事假" : "、事假";
                        if (KeySickVacation == "") loseKey += loseKey == "" ? "病假" : "、病假";
                        if (KeyAbsenteeism == "") loseKey += loseKey == "" ? "曠課" : "、曠課";


                        // One -100 finding covers all missing roles and points at M1 to U1.
                        rst.Add(new ResultInfo("資料內容有誤 找不到：" + loseKey + " 等欄位，無法進行資料比對", -100, "1-0-OK=M1=U1"));
                    }
                }
                else
                {
                    //找不到欄位
                    rst.Add(new ResultInfo("找不到任何欄位", -100, ""));
                }
            }
            else
            {
                //找不到Excel工作表
                rst.Add(new ResultInfo("找不到【1-0-OK】之工作表", -100, ""));
            }

            // Holds mismatches and extra rows, or one structural finding, or nothing when every
            // graded row matched a record.
            return rst;
        }
    }
}
