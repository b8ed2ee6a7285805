/*
 * Maps a step identifier to an ordered list of key and text pairs, where each text is one
 * requirement statement for a report, chart or document layout. A first pass looks for a 't' or
 * 'd' anywhere in the lower-cased identifier. If it finds one, it uses the first two characters to
 * append three shared page-setup entries for that group, then rewrites every uppercase 'T' to 'D'.
 * A second switch, exact and case-sensitive, then appends the entries for the identifier as
 * rewritten: 'E' codes gather several 'S' blocks, an 'S' code gives one block, and a 'D' code
 * gives its own 'd'-keyed block. The method holds no state, so each call builds a new list, and
 * that list is empty when neither pass matches.
 */
using TORSALIO.Systems.QCreator.Professional;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TORSALIO.SelleVan.Modules
{
    public partial class ProQuestionExtractor
    {
        /// <summary>
        /// The only input is StepId and the only output is the returned list. StepId must not be
        /// null, because ToLower is called on it before anything else. An identifier that contains
        /// a 't' or 'd' must have at least two characters, because that branch takes Substring(0,
        /// 2), which throws ArgumentOutOfRangeException on a shorter string. Any other value,
        /// including an empty string, passes both switches without a match and gets an empty list
        /// back.
        /// </summary>
        public static List<TORSALIO.Systems.QCreator.Professional.ListItem> getfullScriptId(string StepId)
        {

            // ListItem here resolves through the using directive at the top to the same type the
            // return signature names in full. A new list is created on every call and handed
            // straight back, so a caller that adds, removes or reorders entries affects only the
            // list it received. Later calls rebuild everything from the literals below.
            List<ListItem> ListAll = new List<ListItem>();

            // The test covers the whole lower-cased identifier, not only its first character.
            // 'D1001', 'T1001' and 'd1001' all enter this branch, while 'E1', 'S1001' and 'S2401'
            // do not, since none of them holds a 't' or 'd'. A string that carries either letter
            // later on, such as 'Xd', also enters. It then depends on the two-character key below
            // matching a case.
            if (StepId.ToLower().Contains("t") || StepId.ToLower().Contains("d"))
            {
                // Only the first two characters pick the group, and they are lower-cased, so
                // 'D2501', 'd2001' and 'T2999' all give 't2' or 'd2' and fall into the second
                // block. The digits after position two play no part in the choice. A one-character
                // identifier such as 'd' passes the test above and then throws here, because there
                // are not two characters to take.
                string StepKey = StepId.ToLower().Substring(0, 2);
                // Each 'tN' and 'dN' pair shares one block. The entries it adds always have keys
                // that start with 't' followed by the group digit and '001', whichever letter the
                // input used. Keys with no case, such as 'd7' or 'te', add nothing here, and
                // execution still goes on to the Replace below and the main switch.
                switch (StepKey)
                {
                    // Group 1 adds its three entries in this order: paper size and margins, font
                    // assignment, and header and footer rules, keyed t1001_01 to t1001_03. Worked
                    // through: 'D1101' lower-cases to 'd1101', which contains 'd', gives key 'd1'
                    // and lands here. The main switch then adds D1101's fifteen entries after
                    // these three, so the caller receives eighteen.
                    case "t1":
                    case "d1":
                        ListAll.Add(new ListItem("t1001_01", "△ 紙張設定為A4 格式，頁面內文之上、下邊界皆為3 公分，左、右邊界亦為3 公分。因印表機紙張定位有所不同時，左、右邊界可允許有少許誤差，惟左、右邊界之總和仍為6 公分"));
                        ListAll.Add(new ListItem("t1001_02", "△ 中文設定為新細明體或細明體字型，英文及數字設定為Times New Roman字型，但圖表的標題皆設為新細明體或細明體"));
                        ListAll.Add(new ListItem("t1001_03", "△ 頁首之下與頁尾之上，各以一條1 點之橫線與本文間相隔，頁首之下的橫線與頁緣距離為3 公分，頁尾之上的橫線與頁緣距離為3 公分。並於頁首左邊以10 點字型加印題組及附件編號，例如「題組一附件一」，且加框線及灰色網底"));
                        break;

                    // Group 2 adds the same three rules as group 1 under keys t2001_01 to
                    // t2001_03. Only the third text differs: its header-label example names the
                    // second group rather than the first. 'D2501' lands here through key 'd2', so
                    // its result starts with these three entries before the eleven from its own
                    // case.
                    case "t2":
                    case "d2":

                        ListAll.Add(new ListItem("t2001_01", "△ 紙張設定為A4 格式，頁面內文之上、下邊界皆為3 公分，左、右邊界亦為3 公分。因印表機紙張定位有所不同時，左、右邊界可允許有少許誤差，惟左、右邊界之總和仍為6 公分"));
                        ListAll.Add(new ListItem("t2001_02", "△ 中文設定為新細明體或細明體字型，英文及數字設定為Times New Roman字型，但圖表的標題皆設為新細明體或細明體"));
                        ListAll.Add(new ListItem("t2001_03", "△ 頁首之下與頁尾之上，各以一條1 點之橫線與本文間相隔，頁首之下的橫線與頁緣距離為3 公分，頁尾之上的橫線與頁緣距離為3 公分。並於頁首左邊以10 點字型加印題組及附件編號，例如「題組二附件一」，且加框線及灰色網底"));
                        break;

                    // Group 3 adds the same three rules under keys t3001_01 to t3001_03, with the
                    // header-label example naming the third group. Every 'D3xxx' identifier
                    // reaches this block, so 'D3001', 'D3101' and 'D3501' each start with these
                    // three entries ahead of their own.
                    case "t3":
                    case "d3":
                        ListAll.Add(new ListItem("t3001_01", "△ 紙張設定為A4 格式，頁面內文之上、下邊界皆為3 公分，左、右邊界亦為3 公分。因印表機紙張定位有所不同時，左、右邊界可允許有少許誤差，惟左、右邊界之總和仍為6 公分"));
                        ListAll.Add(new ListItem("t3001_02", "△ 中文設定為新細明體或細明體字型，英文及數字設定為Times New Roman字型，但圖表的標題皆設為新細明體或細明體"));
                        ListAll.Add(new ListItem("t3001_03", "△ 頁首之下與頁尾之上，各以一條1 點之橫線與本文間相隔，頁首之下的橫線與頁緣距離為3 公分，頁尾之上的橫線與頁緣距離為3 公分。並於頁首左邊以10 點字型加印題組及附件編號，例如「題組三附件一」，且加框線及灰色網底"));
                        break;

                    // Group 4 adds the same three rules under keys t4001_01 to t4001_03, with the
                    // header-label example naming the fourth group. For 'D4101' the result is
                    // these three followed by twenty-five entries from its own case, twenty-eight
                    // in all.
                    case "t4":
                    case "d4":
                        ListAll.Add(new ListItem("t4001_01", "△ 紙張設定為A4 格式，頁面內文之上、下邊界皆為3 公分，左、右邊界亦為3 公分。因印表機紙張定位有所不同時，左、右邊界可允許有少許誤差，惟左、右邊界之總和仍為6 公分"));
                        ListAll.Add(new ListItem("t4001_02", "△ 中文設定為新細明體或細明體字型，英文及數字設定為Times New Roman字型，但圖表的標題皆設為新細明體或細明體"));
                        ListAll.Add(new ListItem("t4001_03", "△ 頁首之下與頁尾之上，各以一條1 點之橫線與本文間相隔，頁首之下的橫線與頁緣距離為3 公分，頁尾之上的橫線與頁緣距離為3 公分。並於頁首左邊以10 點字型加印題組及附件編號，例如「題組四附件一」，且加框線及灰色網底"));
                        break;

                    // Group 5 adds the same three rules under keys t5001_01 to t5001_03, with the
                    // header-label example naming the fifth group. 'D5201' reaches it through key
                    // 'd5' and ends with twenty-six entries: these three plus the twenty-three
                    // from its own case.
                    case "t5":
                    case "d5":
                        ListAll.Add(new ListItem("t5001_01", "△ 紙張設定為A4 格式，頁面內文之上、下邊界皆為3 公分，左、右邊界亦為3 公分。因印表機紙張定位有所不同時，左、右邊界可允許有少許誤差，惟左、右邊界之總和仍為6 公分"));
                        ListAll.Add(new ListItem("t5001_02", "△ 中文設定為新細明體或細明體字型，英文及數字設定為Times New Roman字型，但圖表的標題皆設為新細明體或細明體"));
                        ListAll.Add(new ListItem("t5001_03", "△ 頁首之下與頁尾之上，各以一條1 點之橫線與本文間相隔，頁首之下的橫線與頁緣距離為3 公分，頁尾之上的橫線與頁緣距離為3 公分。並於頁首左邊以10 點字型加印題組及附件編號，例如「題組五附件一」，且加框線及灰色網底"));
                        break;

                    // Group 6 adds the same three rules under keys t6001_01 to t6001_03, with the
                    // header-label example naming the sixth group. It is the last group this
                    // switch knows. A 'd7' or 't7' prefix gets no entries here and relies entirely
                    // on the main switch, which has no case for it either.
                    case "t6":
                    case "d6":
                        ListAll.Add(new ListItem("t6001_01", "△ 紙張設定為A4 格式，頁面內文之上、下邊界皆為3 公分，左、右邊界亦為3 公分。因印表機紙張定位有所不同時，左、右邊界可允許有少許誤差，惟左、右邊界之總和仍為6 公分"));
                        ListAll.Add(new ListItem("t6001_02", "△ 中文設定為新細明體或細明體字型，英文及數字設定為Times New Roman字型，但圖表的標題皆設為新細明體或細明體"));
                        ListAll.Add(new ListItem("t6001_03", "△ 頁首之下與頁尾之上，各以一條1 點之橫線與本文間相隔，頁首之下的橫線與頁緣距離為3 公分，頁尾之上的橫線與頁緣距離為3 公分。並於頁首左邊以10 點字型加印題組及附件編號，例如「題組六附件一」，且加框線及灰色網底"));
                        break;
                }
                // Replace compares ordinally and case-sensitively, and it changes every uppercase
                // 'T', not only the first. So 'T1101' becomes 'D1101' and then picks up the same
                // fifteen entries as 'D1101', which gives an identical eighteen-entry result.
                // Lowercase 't1101' is left as it is, matches no case below, and returns only the
                // three group entries. The rewrite changes only the local parameter, and the
                // caller's string is untouched.
                StepId = StepId.Replace("T", "D");
            }

            // The match is exact and case-sensitive on the identifier as possibly rewritten above,
            // and there is no default branch. So 'e1' or 's1101' in lower case adds nothing, and
            // the list keeps only what the group pass added. Each case appends in source order, so
            // the list order is the order of the Add calls, not the order of the keys.
            switch (StepId)
            {
                //----------E1--------
                case "E1":
                    // E1 chains the S1101, S1201, S1301, S1401 and S1501 blocks in that order,
                    // with the same keys and texts. That gives 32 entries: 9 + 6 + 10 + 3 + 4.
                    // S1001's four entries are not included. Each of these texts is written out
                    // both here and under its own 'S' case, so editing a rule means editing both
                    // copies to keep the two results alike.
                    ListAll.Add(new ListItem("s1101_01", "● 每頁列印 7 位新生資料"));
                    ListAll.Add(new ListItem("s1101_02", "● 資料列印順序，按學號由小至大順序列印"));
                    ListAll.Add(new ListItem("s1101_03", "● 性別欄依身分證字號第二碼判定男女。(1：男生，2：女生)"));
                    ListAll.Add(new ListItem("s1101_04", "● 入學資格代號依國中畢業證書判定。(001：國中畢業，002：國中補校畢業，003：國中補校結業，004：國中修業)"));
                    // This layout text names where each column sits beneath another in the roster.
                    // It is stored as a single string, so any caller that shows it gets the whole
                    // paragraph as one entry with one key, s1101_05.
                    ListAll.Add(new ListItem("s1101_05", "● 名冊以表格方式印出，且科別代號欄與科別名稱欄上下排列，學號欄下並列姓名欄與性別欄，出生欄下並列年、月、日三欄，入學資格欄內前有三小欄為新生入學資格代號欄，後為畢業國中資料欄。(欄位排列方式如附件一)"));
                    ListAll.Add(new ListItem("s1101_06", "▲ 名冊內含「科別代號、科別名稱、學號、姓名、性別、身分證字號、出生年月日、入學資格(證明文件)、備註」等欄位"));
                    ListAll.Add(new ListItem("s1101_07", "※ 學生基本資料檔中的出生年，格式為西元年。新生名冊內的格式為民國年"));
                    ListAll.Add(new ListItem("s1101_08", "※ 檢驗學生各科科別代號"));
                    ListAll.Add(new ListItem("s1101_09", "※ 檢驗學生入學資格代號"));

                    // The S1201 part of E1 starts here. Entry s1201_04 is added before s1201_03,
                    // so list order does not follow key order. A caller that reads entries by
                    // position sees the total-periods rule before the attendance-rate formula,
                    // while a caller that sorts by key gets the opposite order.
                    ListAll.Add(new ListItem("s1201_01", "●	資料內容依班級代號遞增排序"));
                    ListAll.Add(new ListItem("s1201_02", "●	事假、病假、公假及曠課之數據為全班之合計數"));
                    ListAll.Add(new ListItem("s1201_04", "●	三月份每位學生應上課之總節數為：156節"));
                    // The stored formula, worked through: 156 periods × 30 students = 4,680. With
                    // 46 periods of leave and absence in total, (4,680 − 46) ÷ 4,680 = 0.990171,
                    // which shows as 99.02% once the third decimal is rounded. The <br/> tags
                    // inside the text are stored as they are and are passed through unchanged.
                    ListAll.Add(new ListItem("s1201_03", "●	每班到課率計算方法為：<br/>(總節數 × 人數－事假－病假－公假－曠課) ÷（總節數 × 人數）。<br/>到課率以百分比表示，計算到小數點第二位，並將第三位四捨五入；<br/>並依到課率由高至低，依序加入名次"));
                    ListAll.Add(new ListItem("s1201_05", "▲	報表欄位的名稱依序為「班級、事假、病假、公假、曠課、到課率、名次」"));
                    ListAll.Add(new ListItem("s1201_06", "※	表格內的數據置中對齊"));

                    // The S1301 part of E1 opens with key s1301_99 and then s1301_00, ahead of
                    // s1301_01 to s1301_08. The two out-of-sequence keys therefore come first in
                    // list order, and the chart title rule comes before the bar layout rules.
                    ListAll.Add(new ListItem("s1301_99", "△ 圖表的標題皆設為新細明體或細明體"));
                    ListAll.Add(new ListItem("s1301_00", "▲ 標題：「三月份各班曠缺課統計圖」"));
                    ListAll.Add(new ListItem("s1301_01", "● 每班有四條長條圖並排，由下而上，分別代表事假、病假、公假和曠課"));
                    ListAll.Add(new ListItem("s1301_02", "●	每條長條圖加上資料標記，數字格式為整數數值"));
                    ListAll.Add(new ListItem("s1301_03", "※	圖表需加外框"));
                    ListAll.Add(new ListItem("s1301_04", "※	標題為16 點、斜體字型，框內靠上置中對齊，並加框及陰影"));
                    // The axis range in this text runs from 0 to 100 in steps of 10. That makes
                    // eleven labelled values on the horizontal axis: 0, 10, 20, and so on up to
                    // 100.
                    ListAll.Add(new ListItem("s1301_05", "※ 橫軸座標標題「節數」（二字橫列），縱軸座標標題「班級」（二字直列），且均為14 點字型，橫軸範圍為0 到100（每一長度單位為10）"));
                    ListAll.Add(new ListItem("s1301_06", "※ 橫軸及縱軸之座標軸數字格式為12 點、斜體字型"));
                    ListAll.Add(new ListItem("s1301_07", "※ 圖例（Legend）說明中之字型格式為10 點字型，置於圖右下"));
                    ListAll.Add(new ListItem("s1301_08", "※ 每條長條圖的資料標記為10 點字型"));

                    ListAll.Add(new ListItem("s1401_01", "●	找出 108 班到四月份為止，操行成績低於(不含)65 分的同學資料"));
                    // The conduct-score rule, worked from the text: a teacher score of 80, with 10
                    // absent periods and 25 personal-leave periods, costs 10 points for absence
                    // and about 2 for leave (25 ÷ 12). That gives 68 after rounding to an integer.
                    // Sick and official leave cost nothing under this rule.
                    ListAll.Add(new ListItem("s1401_02", "●	操行成績＝導師評分－曠課扣分－事假扣分。<br/>操行成績計算至整數位，小數位四捨五入。<br/>其中曠課 1 節扣1 分，事假12 節扣1 分，但未達12 節不扣分，公假及病假不扣分。導師評分直接利用操行成績檔內的導師評分即可"));
                    ListAll.Add(new ListItem("s1401_03", "●	為嵌入信封內容須從資料庫中擷取，因此Excel資料內容需包含學生的：地址、家長姓名、班級、學生姓名、操行成績(操行成績為經上列公式計算後之成績)"));

                    // The S1501 part of E1 opens with s1501_99, the chart-font rule, so it comes
                    // before s1501_01 to s1501_03 in the list. This is the last block of E1, and
                    // the list holds 32 entries after its four are added.
                    ListAll.Add(new ListItem("s1501_99", "△ 圖表的標題皆設為新細明體或細明體"));
                    ListAll.Add(new ListItem("s1501_01", "●	擷取 109 班的三月份請假資料，繪製該班各種假別的比例圖﹝立體圓形圖﹞"));
                    ListAll.Add(new ListItem("s1501_02", "●	假別比例計算以百分比表示，計算到小數點後第一位，並將第二位取四捨五入"));
                    ListAll.Add(new ListItem("s1501_03", "※	圖形外加細框，標題為「109 班假別比例圖」，斜體字型、加框及陰影，並將標題置於外框上緣之內、圓形圖之上"));
                    break;

                // S1001 adds four entries, s1001_01 to s1001_04, and appears only under this
                // identifier, not inside E1. The keys are lowercase 's' while the case label is
                // uppercase 'S'. A caller that takes an identifier from a key must change its case
                // to get back here.
                case "S1001":
                    ListAll.Add(new ListItem("s1001_01", "★ 尋找［1-0-OK］之工作表"));
                    ListAll.Add(new ListItem("s1001_02", "▲ 檢查各附件報表所必要之欄位"));
                    ListAll.Add(new ListItem("s1001_03", "★ 比對所有資料是否有誤 (學生基本資料、學生操行成績)"));
                    ListAll.Add(new ListItem("s1001_04", "★ 比對所有資料是否有誤 (學生曠缺課)"));
                    break;

                // S1101 adds nine entries with the same keys and texts as the first nine entries
                // of E1, from s1101_01 to s1101_09 in order. 'S1101' contains no 't' or 'd', so no
                // group entries come first, and the result is exactly these nine.
                case "S1101":
                    ListAll.Add(new ListItem("s1101_01", "● 每頁列印 7 位新生資料"));
                    ListAll.Add(new ListItem("s1101_02", "● 資料列印順序，按學號由小至大順序列印"));
                    ListAll.Add(new ListItem("s1101_03", "● 性別欄依身分證字號第二碼判定男女。(1：男生，2：女生)"));
                    ListAll.Add(new ListItem("s1101_04", "● 入學資格代號依國中畢業證書判定。(001：國中畢業，002：國中補校畢業，003：國中補校結業，004：國中修業)"));
                    ListAll.Add(new ListItem("s1101_05", "● 名冊以表格方式印出，且科別代號欄與科別名稱欄上下排列，學號欄下並列姓名欄與性別欄，出生欄下並列年、月、日三欄，入學資格欄內前有三小欄為新生入學資格代號欄，後為畢業國中資料欄。(欄位排列方式如附件一)"));
                    ListAll.Add(new ListItem("s1101_06", "▲ 名冊內含「科別代號、科別名稱、學號、姓名、性別、身分證字號、出生年月日、入學資格(證明文件)、備註」等欄位"));
                    ListAll.Add(new ListItem("s1101_07", "※ 學生基本資料檔中的出生年，格式為西元年。新生名冊內的格式為民國年"));
                    ListAll.Add(new ListItem("s1101_08", "※ 檢驗學生各科科別代號"));
                    ListAll.Add(new ListItem("s1101_09", "※ 檢驗學生入學資格代號"));
                    break;

                // S1201 adds six entries. As in E1, s1201_04 is added before s1201_03, so the
                // third list position holds the total-periods rule and the fourth holds the
                // attendance-rate formula. Keys and texts match the E1 copy entry for entry.
                case "S1201":
                    ListAll.Add(new ListItem("s1201_01", "●	資料內容依班級代號遞增排序"));
                    ListAll.Add(new ListItem("s1201_02", "●	事假、病假、公假及曠課之數據為全班之合計數"));
                    ListAll.Add(new ListItem("s1201_04", "●	三月份每位學生應上課之總節數為：156節"));
                    ListAll.Add(new ListItem("s1201_03", "●	每班到課率計算方法為：<br/>(總節數 × 人數－事假－病假－公假－曠課) ÷（總節數 × 人數）。<br/>到課率以百分比表示，計算到小數點第二位，並將第三位四捨五入；<br/>並依到課率由高至低，依序加入名次"));
                    ListAll.Add(new ListItem("s1201_05", "▲	報表欄位的名稱依序為「班級、事假、病假、公假、曠課、到課率、名次」"));
                    ListAll.Add(new ListItem("s1201_06", "※	表格內的數據置中對齊"));
                    break;

                // S1301 adds ten entries in this order: s1301_99, s1301_00, then s1301_01 to
                // s1301_08. The font rule and the chart title rule come first. The same ten appear
                // in E1, between the S1201 and S1401 parts.
                case "S1301":
                    ListAll.Add(new ListItem("s1301_99", "△ 圖表的標題皆設為新細明體或細明體"));
                    ListAll.Add(new ListItem("s1301_00", "▲ 標題：「三月份各班曠缺課統計圖」"));
                    ListAll.Add(new ListItem("s1301_01", "● 每班有四條長條圖並排，由下而上，分別代表事假、病假、公假和曠課"));
                    ListAll.Add(new ListItem("s1301_02", "●	每條長條圖加上資料標記，數字格式為整數數值"));
                    ListAll.Add(new ListItem("s1301_03", "※	圖表需加外框"));
                    ListAll.Add(new ListItem("s1301_04", "※	標題為16 點、斜體字型，框內靠上置中對齊，並加框及陰影"));
                    ListAll.Add(new ListItem("s1301_05", "※ 橫軸座標標題「節數」（二字橫列），縱軸座標標題「班級」（二字直列），且均為14 點字型，橫軸範圍為0 到100（每一長度單位為10）"));
                    ListAll.Add(new ListItem("s1301_06", "※ 橫軸及縱軸之座標軸數字格式為12 點、斜體字型"));
                    ListAll.Add(new ListItem("s1301_07", "※ 圖例（Legend）說明中之字型格式為10 點字型，置於圖右下"));
                    ListAll.Add(new ListItem("s1301_08", "※ 每條長條圖的資料標記為10 點字型"));
                    break;

                // S1401 adds three entries, s1401_01 to s1401_03. It covers selecting students
                // below a conduct-score cutoff, the score formula, and the fields the merge data
                // must carry. This is the shortest block that E1 includes.
                case "S1401":
                    ListAll.Add(new ListItem("s1401_01", "●	找出 108 班到四月份為止，操行成績低於(不含)65 分的同學資料"));
                    ListAll.Add(new ListItem("s1401_02", "●	操行成績＝導師評分－曠課扣分－事假扣分。<br/>操行成績計算至整數位，小數位四捨五入。<br/>其中曠課 1 節扣1 分，事假12 節扣1 分，但未達12 節不扣分，公假及病假不扣分。導師評分直接利用操行成績檔內的導師評分即可"));
                    ListAll.Add(new ListItem("s1401_03", "●	為嵌入信封內容須從資料庫中擷取，因此Excel資料內容需包含學生的：地址、家長姓名、班級、學生姓名、操行成績(操行成績為經上列公式計算後之成績)"));
                    break;

                // S1501 adds four entries, with s1501_99 first and then s1501_01 to s1501_03. The
                // percentage rule in s1501_02 rounds at the second decimal. For example, 7 of 45
                // leave periods is 15.56%, which shows as 15.6%.
                case "S1501":
                    ListAll.Add(new ListItem("s1501_99", "△ 圖表的標題皆設為新細明體或細明體"));
                    ListAll.Add(new ListItem("s1501_01", "●	擷取 109 班的三月份請假資料，繪製該班各種假別的比例圖﹝立體圓形圖﹞"));
                    ListAll.Add(new ListItem("s1501_02", "●	假別比例計算以百分比表示，計算到小數點後第一位，並將第二位取四捨五入"));
                    ListAll.Add(new ListItem("s1501_03", "※	圖形外加細框，標題為「109 班假別比例圖」，斜體字型、加框及陰影，並將標題置於外框上緣之內、圓形圖之上"));
                    break;

                //----------E2--------
                case "E2":
                    // E2 chains the S2101, S2201, S2301 and S2401 blocks in that order, 11 + 13 +
                    // 12 + 12 = 48 entries, with the same keys and texts as those cases. S2001's
                    // nine entries are not included. 'E2' contains no 't' or 'd', so the group
                    // pass adds nothing first.
                    ListAll.Add(new ListItem("s2101_01", "● 未休假天數＝（年假天數 - 已休假天數）。其中已休假天數為各種假別之總和，而未休假天數最少為0 天"));
                    // The bonus formula, worked: a monthly salary of 42,000 ÷ 28 = 1,500 per day,
                    // and 3 unused days gives 4,500. Under s2101_01 the unused days never go below
                    // 0, so a staff member who took more days than allowed gets 0 and, by this
                    // text, is left out of the printout.
                    ListAll.Add(new ListItem("s2101_02", "● 未休假獎金＝（月薪 ÷ 28）× 未休假天數。金額以整數計算，小數四捨五入。未休假獎金為 0 者，不須列印"));
                    ListAll.Add(new ListItem("s2101_03", "● 部門加總為該課未休假獎金之總和"));
                    ListAll.Add(new ListItem("s2101_04", "● 未休假獎金總計金額為整個業務部門未休假獎金之總和"));
                    ListAll.Add(new ListItem("s2101_05", "● 以課別遞增排序方式分別製表，並於每一課開始列加入課別名稱"));
                    ListAll.Add(new ListItem("s2101_06", "● 每一課別內列出該課所有應發放未休假獎金之員工相關資料，依月薪遞減排序方式列出，其中月薪相同者，以姓名筆劃遞增排序"));
                    ListAll.Add(new ListItem("s2101_07", "▲ 備註欄中將已休假天數為 0 者，標記「未休」"));
                    ListAll.Add(new ListItem("s2101_08", "▲ 報表含「員工姓名、職稱、月薪、年假天數、未休天數、未休假獎金、備註」等欄位"));
                    ListAll.Add(new ListItem("s2101_09", "※ 報表中的所有數值均應標示千分位符號，且靠右對齊"));
                    ListAll.Add(new ListItem("s2101_10", "※ 於員工資料列印完畢後，列印「部門加總」。「部門加總」字樣與員工姓名欄對齊"));
                    ListAll.Add(new ListItem("s2101_11", "※ 所有課別列印完畢後，列印「未休假獎金總計金額」。「未休假獎金總計金額」字樣靠左對齊，未休假獎金之總和靠右與未休假獎金對齊。「未休假獎金總計金額」列與所列印最後一個部門資料間至少以一空白列予以間隔"));

                    // The S2201 part of E2 starts here. Its thirteen entries run from s2201_01 to
                    // s2201_13 in key order, and they include two rules, s2201_12 and s2201_13,
                    // for a summary table placed after the main report.
                    ListAll.Add(new ListItem("s2201_01", "●	以部門名稱遞增排序方式分別製表，並於每個部門開始列加入部門名稱"));
                    ListAll.Add(new ListItem("s2201_02", "●	每一部門內列出該部門所有應發加班費之員工相關資料，依月薪遞減排序方式列出，其中月薪相同者以姓名筆劃遞增排序"));
                    // The overtime formula, worked: a monthly salary of 44,800 ÷ 224 = 200 per
                    // hour, × 1.5 = 300, × 10 hours = 3,000. The ratio rule in s2201_04 then gives
                    // 3,000 ÷ 44,800 = 6.696%, shown as 6.70%.
                    ListAll.Add(new ListItem("s2201_03", "●	加班費＝（月薪 ÷ 224） × 1.5 × 全年總加班時數，金額以整數計算，小數四捨五入。無加班費者，不須列印資料"));
                    ListAll.Add(new ListItem("s2201_04", "●	佔月薪比例＝（加班費 ÷ 薪水）之百分比，以「%」表示，計算到小數點第二位，並將第三位四捨五入"));
                    ListAll.Add(new ListItem("s2201_05", "●	部門加總為該部門加班費之總和"));
                    ListAll.Add(new ListItem("s2201_06", "●	加班費總計金額為整個研發部門加班費之總和"));
                    ListAll.Add(new ListItem("s2201_07", "▲	報表含「員工姓名、職稱、月薪、加班時數、加班費、佔月薪比例」等欄位"));
                    ListAll.Add(new ListItem("s2201_08", "※	部門名稱與員工姓名欄對齊"));
                    ListAll.Add(new ListItem("s2201_09", "※	報表中的所有數值均應標示千分位符號，且靠右對齊"));
                    ListAll.Add(new ListItem("s2201_10", "※ 於員工資料列印完畢後，列印「部門加總」。「部門加總」字樣與員工姓名欄對齊"));
                    ListAll.Add(new ListItem("s2201_11", "※ 所有部門列印完畢後，列印「加班費總計金額」。「加班費總計金額」字樣靠左對齊，加班費總金額應靠右與加班費欄位對齊。「加班費總計金額」列與所列印最後一個部門不需間隔"));
                    ListAll.Add(new ListItem("s2201_12", "● 附表為加班時數摘要，各部門依職稱分別計算其加班時數，並加上小計"));
                    ListAll.Add(new ListItem("s2201_13", "● 附表以部門名稱遞增排序，職稱由左至右，分別依筆劃遞增順序排列"));

                    // The S2301 part of E2 starts here, with twelve entries from s2301_01 to
                    // s2301_12. Its pay formulas repeat those of S2101 and S2201, but without the
                    // floor at zero days that s2101_01 states.
                    ListAll.Add(new ListItem("s2301_01", "● 以部門遞增排序方式分別製表，並於每個部門開始列加入部門名稱"));
                    ListAll.Add(new ListItem("s2301_02", "●	每一部門內列出該部門所有員工相關資料，依年薪資遞減排序方式列出，其中年薪資相同者以姓名筆劃遞增排序"));
                    ListAll.Add(new ListItem("s2301_03", "●	未休假獎金＝（月薪 ÷ 28） × （年假天數-已休假天數），金額以整數計算，小數四捨五入"));
                    ListAll.Add(new ListItem("s2301_04", "●	加班費＝（月薪 ÷ 224） × 1.5 × 全年總加班時數，金額以整數計算，小數四捨五入"));
                    // The annual-pay rule, worked: a monthly salary of 40,000 × 16.5 = 660,000.
                    // This is twelve months plus the 4.5 months of year-end bonus that the text
                    // names.
                    ListAll.Add(new ListItem("s2301_05", "● 年終獎金以4.5 個月薪資計算，年薪資＝（月薪 × 16.5），金額以整數計算，小數四捨五入"));
                    ListAll.Add(new ListItem("s2301_06", "● 業績總額 = (該業務員所售出之所有產品數量) × (各產品之單價)之總和，金額以整數計算，小數四捨五入"));
                    // The ratio rule, worked: a payout of 4,500 + 3,000 + 660,000 = 667,500.
                    // Against sales of 1,000,000, that gives 1,000,000 ÷ 667,500 = 1.498, shown as
                    // 1.50:1 after rounding the third decimal.
                    ListAll.Add(new ListItem("s2301_07", "● 計算比例指業績總額與支領總額之比例，其中：<br/>支領總額 =（未休假獎金＋ 加班費 ＋ 年薪資）<br/>比例 =（業績總額 ÷ 支領總額）：1，計算到小數點第二位，並將第三位四捨五入"));
                    ListAll.Add(new ListItem("s2301_08", "● 部門加總要分別計算該部門未休假獎金、加班費、年薪資、業績總額的加總"));
                    ListAll.Add(new ListItem("s2301_09", "▲ 報表含「員工姓名、職稱、未休假獎金、加班費、年薪資、業績總額、比例」等欄位"));
                    ListAll.Add(new ListItem("s2301_10", "※ 部門名稱與員工姓名欄對齊，且部門與部門之間，以一個空白列間隔"));
                    ListAll.Add(new ListItem("s2301_11", "※ 報表中的所有數值均應標示千分位符號，且靠右對齊"));
                    ListAll.Add(new ListItem("s2301_12", "※ 於員工資料列印完畢後，列印「部門加總」。「部門加總」字樣與員工姓名欄對齊"));

                    // The S2401 part of E2 starts with s2401_99, then s2401_01 to s2401_11, twelve
                    // entries in all. That brings E2 to its total of 48. The chart rules that
                    // follow describe two vertical axes: a primary one for salary and bonus, and a
                    // secondary one for overtime.
                    ListAll.Add(new ListItem("s2401_99", "△ 圖表的標題皆設為新細明體或細明體"));
                    ListAll.Add(new ListItem("s2401_01", "●	折線圖必須顯示數值標籤"));
                    ListAll.Add(new ListItem("s2401_02", "●	所有金額均以整數計算，小數四捨五入"));
                    ListAll.Add(new ListItem("s2401_03", "●	圖表所示之人事成本包括：<br/>	(1)	部門的每月平均薪資（部門內所有員工每個月薪資之平均）<br/>	(2)	部門的平均未休假獎金（部門內所有員工未休假獎金之平均，其中未休假獎金以第 1 子題之計算方式為準）<br/>	(3)	部門的平均加班費（部門內所有員工加班費之平均，其中加班費以第 2 子題之計算方式為準）"));
                    ListAll.Add(new ListItem("s2401_04", "▲ 圖表標題：「頂新資訊公司各部門人事支出分析圖」"));
                    ListAll.Add(new ListItem("s2401_05", "※ 圖表不加外框"));
                    ListAll.Add(new ListItem("s2401_06", "※ 圖表標題為24 點字型，標題文字不加框線，設定為偏右下方之陰影。圖表標題右側對齊副座標軸"));
                    // The primary axis in this text runs from 0 to 200,000 in steps of 40,000,
                    // which gives six labelled values: 0, 40,000, 80,000, 120,000, 160,000 and
                    // 200,000.
                    ListAll.Add(new ListItem("s2401_07", "※ 圖表的主縱軸座標標題「薪資、獎金」（直列），字體為14 點字型。主縱軸使用長條圖表示部門的每月平均薪資及部門的平均未休假獎金，範圍為 0 到200000（每一長度單位為40000），表內需有單位水平格線，字體為12 點字型"));
                    // The secondary axis in this text runs from 0 to 3,000 in steps of 500, which
                    // gives seven labelled values.
                    ListAll.Add(new ListItem("s2401_08", "※ 圖表的副縱軸座標標題「加班費」直列，字體為14 點字型。副縱軸使用折線圖表示部門的平均加班費，範圍為 0 到3000（每一長度單位為500），字體為12點字型"));
                    ListAll.Add(new ListItem("s2401_09", "※ 折線圖之轉折點符號設定為方塊，並顯示數值標籤，字體為10 點字型"));
                    ListAll.Add(new ListItem("s2401_10", "※ 橫軸座標標題「部門名稱」（四字橫列），字體為 14 點字型。橫軸依「部門名稱」筆劃遞增由左到右排列，每一部門名稱均直列為一行，置於橫軸的下端，字體為 12 點字型"));
                    ListAll.Add(new ListItem("s2401_11", "※ 圖例（Legend）之說明置於圖表左上方，在圖表標題的左側，字體為 10 點字型"));
                    break;

                // S2001 adds nine entries, and s2001_09 is added before s2001_08. So the
                // sort-order rule sits in the eighth list position and the data-check entry comes
                // last. Like S1001, this block is not part of E2.
                case "S2001":
                    ListAll.Add(new ListItem("s2001_01", "★ 尋找［2-0-OK］之工作表"));
                    ListAll.Add(new ListItem("s2001_02", "▲ 檢查各附件報表所必要之欄位"));
                    ListAll.Add(new ListItem("s2001_03", "● 未休假天數＝（年假天數 - 已休假天數）<br/>其中已休假天數為各種假別之總和，而未休假天數最少為0 天"));
                    ListAll.Add(new ListItem("s2001_04", "● 未休假獎金＝（月薪 ÷ 28） × 未休假天數<br/>金額以整數計算，小數四捨五入"));
                    ListAll.Add(new ListItem("s2001_05", "● 加班費＝（月薪 ÷ 224） × 1.5 × 全年總加班時數<br/>金額以整數計算，小數四捨五入"));
                    ListAll.Add(new ListItem("s2001_06", "● 年終獎金以4.5 個月薪資計算，年薪資＝（月薪 × 16.5），<br/>金額以整數計算，小數四捨五入"));
                    ListAll.Add(new ListItem("s2001_07", "● 業績總額 = (該業務員所售出之所有產品數量) × (各產品之單價)之總和，<br/>金額以整數計算，小數四捨五入"));
                    ListAll.Add(new ListItem("s2001_09", "● 以部門名稱遞增排序方式製表，其次依月薪遞減排序方式列出，其中月薪相同者，以姓名筆劃遞增排序"));
                    ListAll.Add(new ListItem("s2001_08", "★ 比對所有資料是否有誤"));
                    break;

                // S2101 adds eleven entries, s2101_01 to s2101_11, with the same keys and texts as
                // the opening of E2. 'S2101' has no 't' or 'd', so the result is exactly these
                // eleven.
                case "S2101":
                    ListAll.Add(new ListItem("s2101_01", "● 未休假天數＝（年假天數 - 已休假天數）。其中已休假天數為各種假別之總和，而未休假天數最少為0 天"));
                    ListAll.Add(new ListItem("s2101_02", "● 未休假獎金＝（月薪 ÷ 28）× 未休假天數。金額以整數計算，小數四捨五入。未休假獎金為 0 者，不須列印"));
                    ListAll.Add(new ListItem("s2101_03", "● 部門加總為該課未休假獎金之總和"));
                    ListAll.Add(new ListItem("s2101_04", "● 未休假獎金總計金額為整個業務部門未休假獎金之總和"));
                    ListAll.Add(new ListItem("s2101_05", "● 以課別遞增排序方式分別製表，並於每一課開始列加入課別名稱"));
                    ListAll.Add(new ListItem("s2101_06", "● 每一課別內列出該課所有應發放未休假獎金之員工相關資料，依月薪遞減排序方式列出，其中月薪相同者，以姓名筆劃遞增排序"));
                    ListAll.Add(new ListItem("s2101_07", "▲ 備註欄中將已休假天數為 0 者，標記「未休」"));
                    ListAll.Add(new ListItem("s2101_08", "▲ 報表含「員工姓名、職稱、月薪、年假天數、未休天數、未休假獎金、備註」等欄位"));
                    ListAll.Add(new ListItem("s2101_09", "※ 報表中的所有數值均應標示千分位符號，且靠右對齊"));
                    ListAll.Add(new ListItem("s2101_10", "※ 於員工資料列印完畢後，列印「部門加總」。「部門加總」字樣與員工姓名欄對齊"));
                    ListAll.Add(new ListItem("s2101_11", "※ 所有課別列印完畢後，列印「未休假獎金總計金額」。「未休假獎金總計金額」字樣靠左對齊，未休假獎金之總和靠右與未休假獎金對齊。「未休假獎金總計金額」列與所列印最後一個部門資料間至少以一空白列予以間隔"));
                    break;

                // S2201 adds thirteen entries, s2201_01 to s2201_13, matching the second part of
                // E2. The last two describe the summary table that follows the main report.
                case "S2201":
                    ListAll.Add(new ListItem("s2201_01", "●	以部門名稱遞增排序方式分別製表，並於每個部門開始列加入部門名稱"));
                    ListAll.Add(new ListItem("s2201_02", "●	每一部門內列出該部門所有應發加班費之員工相關資料，依月薪遞減排序方式列出，其中月薪相同者以姓名筆劃遞增排序"));
                    ListAll.Add(new ListItem("s2201_03", "●	加班費＝（月薪 ÷ 224） × 1.5 × 全年總加班時數，金額以整數計算，小數四捨五入。無加班費者，不須列印資料"));
                    ListAll.Add(new ListItem("s2201_04", "●	佔月薪比例＝（加班費 ÷ 薪水）之百分比，以「%」表示，計算到小數點第二位，並將第三位四捨五入"));
                    ListAll.Add(new ListItem("s2201_05", "●	部門加總為該部門加班費之總和"));
                    ListAll.Add(new ListItem("s2201_06", "●	加班費總計金額為整個研發部門加班費之總和"));
                    ListAll.Add(new ListItem("s2201_07", "▲	報表含「員工姓名、職稱、月薪、加班時數、加班費、佔月薪比例」等欄位"));
                    ListAll.Add(new ListItem("s2201_08", "※	部門名稱與員工姓名欄對齊"));
                    ListAll.Add(new ListItem("s2201_09", "※	報表中的所有數值均應標示千分位符號，且靠右對齊"));
                    ListAll.Add(new ListItem("s2201_10", "※ 於員工資料列印完畢後，列印「部門加總」。「部門加總」字樣與員工姓名欄對齊"));
                    ListAll.Add(new ListItem("s2201_11", "※ 所有部門列印完畢後，列印「加班費總計金額」。「加班費總計金額」字樣靠左對齊，加班費總金額應靠右與加班費欄位對齊。「加班費總計金額」列與所列印最後一個部門不需間隔"));
                    ListAll.Add(new ListItem("s2201_12", "● 附表為加班時數摘要，各部門依職稱分別計算其加班時數，並加上小計"));
                    ListAll.Add(new ListItem("s2201_13", "● 附表以部門名稱遞增排序，職稱由左至右，分別依筆劃遞增順序排列"));
                    break;

                // S2301 adds twelve entries, s2301_01 to s2301_12, matching the third part of E2.
                // Several formulas here also appear in S2001, but under 's2001' keys, so a caller
                // matching by key does not find them as the same entries.
                case "S2301":
                    ListAll.Add(new ListItem("s2301_01", "● 以部門遞增排序方式分別製表，並於每個部門開始列加入部門名稱"));
                    ListAll.Add(new ListItem("s2301_02", "●	每一部門內列出該部門所有員工相關資料，依年薪資遞減排序方式列出，其中年薪資相同者以姓名筆劃遞增排序"));
                    ListAll.Add(new ListItem("s2301_03", "●	未休假獎金＝（月薪 ÷ 28） × （年假天數-已休假天數），金額以整數計算，小數四捨五入"));
                    ListAll.Add(new ListItem("s2301_04", "●	加班費＝（月薪 ÷ 224） × 1.5 × 全年總加班時數，金額以整數計算，小數四捨五入"));
                    ListAll.Add(new ListItem("s2301_05", "● 年終獎金以4.5 個月薪資計算，年薪資＝（月薪 × 16.5），金額以整數計算，小數四捨五入"));
                    ListAll.Add(new ListItem("s2301_06", "● 業績總額 = (該業務員所售出之所有產品數量) × (各產品之單價)之總和，金額以整數計算，小數四捨五入"));
                    ListAll.Add(new ListItem("s2301_07", "● 計算比例指業績總額與支領總額之比例，其中：<br/>支領總額 =（未休假獎金＋ 加班費 ＋ 年薪資）<br/>比例 =（業績總額 ÷ 支領總額）：1，計算到小數點第二位，並將第三位四捨五入"));
                    ListAll.Add(new ListItem("s2301_08", "● 部門加總要分別計算該部門未休假獎金、加班費、年薪資、業績總額的加總"));
                    ListAll.Add(new ListItem("s2301_09", "▲ 報表含「員工姓名、職稱、未休假獎金、加班費、年薪資、業績總額、比例」等欄位"));
                    ListAll.Add(new ListItem("s2301_10", "※ 部門名稱與員工姓名欄對齊，且部門與部門之間，以一個空白列間隔"));
                    ListAll.Add(new ListItem("s2301_11", "※ 報表中的所有數值均應標示千分位符號，且靠右對齊"));
                    ListAll.Add(new ListItem("s2301_12", "※ 於員工資料列印完畢後，列印「部門加總」。「部門加總」字樣與員工姓名欄對齊"));
                    break;

                // S2401 adds twelve entries, with s2401_99 first and then s2401_01 to s2401_11,
                // matching the last part of E2.
                case "S2401":
                    ListAll.Add(new ListItem("s2401_99", "△ 圖表的標題皆設為新細明體或細明體"));
                    ListAll.Add(new ListItem("s2401_01", "●	折線圖必須顯示數值標籤"));
                    ListAll.Add(new ListItem("s2401_02", "●	所有金額均以整數計算，小數四捨五入"));
                    ListAll.Add(new ListItem("s2401_03", "●	圖表所示之人事成本包括：<br/>	(1)	部門的每月平均薪資（部門內所有員工每個月薪資之平均）<br/>	(2)	部門的平均未休假獎金（部門內所有員工未休假獎金之平均，其中未休假獎金以第 1 子題之計算方式為準）<br/>	(3)	部門的平均加班費（部門內所有員工加班費之平均，其中加班費以第 2 子題之計算方式為準）"));
                    ListAll.Add(new ListItem("s2401_04", "▲ 圖表標題：「頂新資訊公司各部門人事支出分析圖」"));
                    ListAll.Add(new ListItem("s2401_05", "※ 圖表不加外框"));
                    ListAll.Add(new ListItem("s2401_06", "※ 圖表標題為24 點字型，標題文字不加框線，設定為偏右下方之陰影。圖表標題右側對齊副座標軸"));
                    ListAll.Add(new ListItem("s2401_07", "※ 圖表的主縱軸座標標題「薪資、獎金」（直列），字體為14 點字型。主縱軸使用長條圖表示部門的每月平均薪資及部門的平均未休假獎金，範圍為 0 到200000（每一長度單位為40000），表內需有單位水平格線，字體為12 點字型"));
                    ListAll.Add(new ListItem("s2401_08", "※ 圖表的副縱軸座標標題「加班費」直列，字體為14 點字型。副縱軸使用折線圖表示部門的平均加班費，範圍為 0 到3000（每一長度單位為500），字體為12點字型"));
                    ListAll.Add(new ListItem("s2401_09", "※ 折線圖之轉折點符號設定為方塊，並顯示數值標籤，字體為10 點字型"));
                    ListAll.Add(new ListItem("s2401_10", "※ 橫軸座標標題「部門名稱」（四字橫列），字體為 14 點字型。橫軸依「部門名稱」筆劃遞增由左到右排列，每一部門名稱均直列為一行，置於橫軸的下端，字體為 12 點字型"));
                    ListAll.Add(new ListItem("s2401_11", "※ 圖例（Legend）之說明置於圖表左上方，在圖表標題的左側，字體為 10 點字型"));
                    break;
                //----------E3--------
                case "E3":

                    // E3 chains the S3101, S3201, S3301 and S3401 blocks, 9 + 9 + 14 + 9 = 41
                    // entries, with S3001 left out. Inside the first part, s3101_09 is added
                    // between s3101_04 and s3101_05. The alignment rule therefore comes before the
                    // four candidate filters in list order.
                    ListAll.Add(new ListItem("s3101_01", "● 以年資遞減排序方式製表，其中若年資相同，則以部門名稱遞增排序"));
                    // The text of s3101_02 is an empty string. It is still added, so it counts
                    // toward the list size and takes up the second position. A caller that shows
                    // entries by index gets a blank line there.
                    ListAll.Add(new ListItem("s3101_02", ""));
                    ListAll.Add(new ListItem("s3101_03", "▲ 報表含「姓名、現任職稱、部門名稱、年齡、年資」等欄位"));
                    ListAll.Add(new ListItem("s3101_04", "※ 其中「現任職稱」請參考人事主檔(employee.xml)之「現任職稱」"));
                    ListAll.Add(new ListItem("s3101_09", "※ 欄位內各項資料，皆以置中對齊方式編排"));
                    // The candidate filters from s3101_05 to s3101_08 cover an age band, past
                    // roles, a specialty, and a minimum tenure. Each is stored as its own entry,
                    // so a caller can mark them one by one.
                    ListAll.Add(new ListItem("s3101_05", "● 年齡：30～40 歲"));
                    ListAll.Add(new ListItem("s3101_06", "● 歷練：曾在以前公司或本公司擔任過「研發」相關職務，且未曾在本公司擔任過「研發經理」一職"));
                    ListAll.Add(new ListItem("s3101_07", "● 專長為：「電子電路」或「數位電路」"));
                    ListAll.Add(new ListItem("s3101_08", "● 在本公司年資：三年(含)以上"));

                    // The S3201 part of E3 starts here, with nine entries from s3201_01 to
                    // s3201_09 in key order.
                    ListAll.Add(new ListItem("s3201_01", "●	以課別遞增排序方式製表，其中若部門名稱相同，則以姓名遞增排序"));
                    ListAll.Add(new ListItem("s3201_02", "●	90 年度業績 ＝產品「單價」× 90 年度銷售「數量」，並彙總"));
                    ListAll.Add(new ListItem("s3201_03", "●	沒有業績的業務員，不須列印"));
                    // The achievement rate, worked: sales of 4,500,000 against a target of
                    // 6,000,000 gives 75.00%. A rate of 2/3 would show as 66.67% after the third
                    // decimal is rounded.
                    ListAll.Add(new ListItem("s3201_04", "●	業績達成率 ＝（90 年度業績 ÷ 90 年度業績目標），以 % 表示，計算至百分比小數點第二位，小數點第三位四捨五入"));
                    ListAll.Add(new ListItem("s3201_05", "●	達成毛利 ＝ (產品之「單價」-產品之「成本」) ×「數量」，並彙總"));
                    ListAll.Add(new ListItem("s3201_06", "●	所有課別列印完畢後，加印一列總計金額，計算出整個業務部門業績目標、90 年業績、達成毛利之總和"));
                    ListAll.Add(new ListItem("s3201_07", "▲	報表含「部門名稱、業務姓名、業績目標、90 年業績、業績達成率、達成毛利」等欄位"));
                    ListAll.Add(new ListItem("s3201_08", "※	報表內數值欄位皆以靠右對齊方式編排"));
                    ListAll.Add(new ListItem("s3201_09", "※	「總計金額」列與所列印最後一個課的資料間，以三列空白列予以間隔"));

                    // The S3301 part of E3 starts here, with fourteen entries from s3301_01 to
                    // s3301_14. It is the largest block in E3.
                    ListAll.Add(new ListItem("s3301_01", "● 以課別遞增排序方式分別製表，並於每一課開始列加入課別名稱"));
                    ListAll.Add(new ListItem("s3301_02", "●	每一課內列出該課員工之相關資料，並依業務姓名筆劃遞增排序"));
                    ListAll.Add(new ListItem("s3301_03", "●	於員工資料列印完畢後，加印一列「部門加總」，計算出該課業績目標、90 年業績、達成毛利、業績獎金之總和"));
                    ListAll.Add(new ListItem("s3301_04", "●	90 年業績 ＝ 產品「單價」× 90 年度銷售「數量」，並彙總"));
                    ListAll.Add(new ListItem("s3301_05", "● 沒有業績的業務員，不須列印"));
                    ListAll.Add(new ListItem("s3301_06", "● 業績達成率 ＝（90 年度業績 ÷ 90 年度業績目標），以 % 表示，計算至百分比小數點第二位，小數點第三位四捨五入"));
                    ListAll.Add(new ListItem("s3301_07", "● 達成毛利 ＝ 產品（「單價」-「成本」）×「數量」，並彙總"));
                    ListAll.Add(new ListItem("s3301_08", "● 毛利達成率 ＝（達成毛利 ÷ 業績目標），以 % 表示，計算至百分比小數點第二位，小數點第三位四捨五入"));
                    ListAll.Add(new ListItem("s3301_09", "● 業績達成率需達到60％，毛利達成率需達到25％才發給業績獎金"));
                    // The bonus rule, worked: a monthly salary of 50,000 gives 600,000 a year
                    // under s3301_11. With a 75% achievement rate the bonus is 600,000 × 40% × 75%
                    // = 180,000. The text truncates any fraction, and the bonus applies only when
                    // the rate reaches 60% and the margin rate reaches 25%.
                    ListAll.Add(new ListItem("s3301_10", "● 業績獎金 ＝ 年薪 × 40％ × 業績達成率，金額以整數計算，小數後無條件捨去"));
                    ListAll.Add(new ListItem("s3301_11", "● 年薪 ＝ 目前月薪資 × 12"));
                    ListAll.Add(new ListItem("s3301_12", "▲ 報表含「部門名稱、業務姓名、年薪、業績目標、90 年業績、業績達成率、達成毛利、毛利達成率、業績獎金」等欄位"));
                    ListAll.Add(new ListItem("s3301_13", "※ 課別名稱與部門名稱欄對齊，且課與課間以二空白列予以間隔"));
                    ListAll.Add(new ListItem("s3301_14", "※ 報表內數值欄位皆以靠右對齊方式編排"));

                    // The S3401 part of E3 starts with s3401_99, then s3401_01 to s3401_08, nine
                    // entries, and brings E3 to 41.
                    ListAll.Add(new ListItem("s3401_99", "△ 圖表的標題皆設為新細明體或細明體"));
                    ListAll.Add(new ListItem("s3401_01", "●	資料標記位於每條立體長條圖之上，計算到小數點第一位，並將第二位四捨五入"));
                    ListAll.Add(new ListItem("s3401_02", "▲	圖表標題：「90 年業務部門各課業績分析圖」"));
                    ListAll.Add(new ListItem("s3401_03", "※	圖表不加外框"));
                    ListAll.Add(new ListItem("s3401_04", "※ 圖表標題為24 點字型，靠上置中對齊，並加外框及陰影"));
                    // The axis in this text runs from 0 to 30,000 in steps of 5,000, which gives
                    // seven labelled values.
                    ListAll.Add(new ListItem("s3401_05", "※ 縱軸座標標題「業績[萬新台幣]」（逆時針旋轉90 度），字體為14 點字型。長條圖表示各課的總業績，範圍為 0 到30000（每一長度單位為5000），表內需有單位水平格線，字體為12 點字型"));
                    ListAll.Add(new ListItem("s3401_06", "※ 橫軸座標無標題。橫軸依課別筆劃遞增由左到右排列，每一課名稱均橫列，置於橫軸的下端，字體為12 點字型"));
                    ListAll.Add(new ListItem("s3401_07", "※ 無圖例（Legend）"));
                    ListAll.Add(new ListItem("s3401_08", "※ 圖表內的資料標記，字體為12 點字型"));
                    break;

                // S3001 adds eight entries, s3001_01 to s3001_08. The text of s3001_03 is empty
                // but still takes the third position. This block is reached only by its own
                // identifier.
                case "S3001":
                    ListAll.Add(new ListItem("s3001_01", "★ 尋找［3-0-OK］之工作表"));
                    ListAll.Add(new ListItem("s3001_02", "▲ 檢查附件一所必要之欄位"));
                    ListAll.Add(new ListItem("s3001_03", ""));
                    ListAll.Add(new ListItem("s3001_04", "▲ 檢查附件二~五所必要之欄位"));
                    ListAll.Add(new ListItem("s3001_05", "● 90 年業績 ＝產品「單價」× 90 年度銷售「數量」"));
                    ListAll.Add(new ListItem("s3001_06", "● 達成毛利 ＝ (產品之「單價」-產品之「成本」) ×「數量」"));
                    ListAll.Add(new ListItem("s3001_07", "● 年薪 ＝ 目前月薪資 × 12"));
                    ListAll.Add(new ListItem("s3001_08", "★ 比對所有資料是否有誤"));
                    break;

                // S3101 adds nine entries with the same keys, texts and order as the first part of
                // E3. That includes the empty s3101_02 and s3101_09 coming before s3101_05.
                case "S3101":
                    ListAll.Add(new ListItem("s3101_01", "● 以年資遞減排序方式製表，其中若年資相同，則以部門名稱遞增排序"));
                    ListAll.Add(new ListItem("s3101_02", ""));
                    ListAll.Add(new ListItem("s3101_03", "▲ 報表含「姓名、現任職稱、部門名稱、年齡、年資」等欄位"));
                    ListAll.Add(new ListItem("s3101_04", "※ 其中「現任職稱」請參考人事主檔(employee.xml)之「現任職稱」"));
                    ListAll.Add(new ListItem("s3101_09", "※ 欄位內各項資料，皆以置中對齊方式編排"));
                    ListAll.Add(new ListItem("s3101_05", "● 年齡：30～40 歲"));
                    ListAll.Add(new ListItem("s3101_06", "● 歷練：曾在以前公司或本公司擔任過「研發」相關職務，且未曾在本公司擔任過「研發經理」一職"));
                    ListAll.Add(new ListItem("s3101_07", "● 專長為：「電子電路」或「數位電路」"));
                    ListAll.Add(new ListItem("s3101_08", "● 在本公司年資：三年(含)以上"));
                    break;

                // S3201 adds nine entries, s3201_01 to s3201_09, matching the second part of E3.
                case "S3201":
                    ListAll.Add(new ListItem("s3201_01", "●	以課別遞增排序方式製表，其中若部門名稱相同，則以姓名遞增排序"));
                    ListAll.Add(new ListItem("s3201_02", "●	90 年度業績 ＝產品「單價」× 90 年度銷售「數量」，並彙總"));
                    ListAll.Add(new ListItem("s3201_03", "●	沒有業績的業務員，不須列印"));
                    ListAll.Add(new ListItem("s3201_04", "●	業績達成率 ＝（90 年度業績 ÷ 90 年度業績目標），以 % 表示，計算至百分比小數點第二位，小數點第三位四捨五入"));
                    ListAll.Add(new ListItem("s3201_05", "●	達成毛利 ＝ (產品之「單價」-產品之「成本」) ×「數量」，並彙總"));
                    ListAll.Add(new ListItem("s3201_06", "●	所有課別列印完畢後，加印一列總計金額，計算出整個業務部門業績目標、90 年業績、達成毛利之總和"));
                    ListAll.Add(new ListItem("s3201_07", "▲	報表含「部門名稱、業務姓名、業績目標、90 年業績、業績達成率、達成毛利」等欄位"));
                    ListAll.Add(new ListItem("s3201_08", "※	報表內數值欄位皆以靠右對齊方式編排"));
                    ListAll.Add(new ListItem("s3201_09", "※	「總計金額」列與所列印最後一個課的資料間，以三列空白列予以間隔"));
                    break;

                // S3301 adds fourteen entries, s3301_01 to s3301_14, matching the third part of
                // E3.
                case "S3301":
                    ListAll.Add(new ListItem("s3301_01", "● 以課別遞增排序方式分別製表，並於每一課開始列加入課別名稱"));
                    ListAll.Add(new ListItem("s3301_02", "●	每一課內列出該課員工之相關資料，並依業務姓名筆劃遞增排序"));
                    ListAll.Add(new ListItem("s3301_03", "●	於員工資料列印完畢後，加印一列「部門加總」，計算出該課業績目標、90 年業績、達成毛利、業績獎金之總和"));
                    ListAll.Add(new ListItem("s3301_04", "●	90 年業績 ＝ 產品「單價」× 90 年度銷售「數量」，並彙總"));
                    ListAll.Add(new ListItem("s3301_05", "● 沒有業績的業務員，不須列印"));
                    ListAll.Add(new ListItem("s3301_06", "● 業績達成率 ＝（90 年度業績 ÷ 90 年度業績目標），以 % 表示，計算至百分比小數點第二位，小數點第三位四捨五入"));
                    ListAll.Add(new ListItem("s3301_07", "● 達成毛利 ＝ 產品（「單價」-「成本」）×「數量」，並彙總"));
                    ListAll.Add(new ListItem("s3301_08", "● 毛利達成率 ＝（達成毛利 ÷ 業績目標），以 % 表示，計算至百分比小數點第二位，小數點第三位四捨五入"));
                    ListAll.Add(new ListItem("s3301_09", "● 業績達成率需達到60％，毛利達成率需達到25％才發給業績獎金"));
                    ListAll.Add(new ListItem("s3301_10", "● 業績獎金 ＝ 年薪 × 40％ × 業績達成率，金額以整數計算，小數後無條件捨去"));
                    ListAll.Add(new ListItem("s3301_11", "● 年薪 ＝ 目前月薪資 × 12"));
                    ListAll.Add(new ListItem("s3301_12", "▲ 報表含「部門名稱、業務姓名、年薪、業績目標、90 年業績、業績達成率、達成毛利、毛利達成率、業績獎金」等欄位"));
                    ListAll.Add(new ListItem("s3301_13", "※ 課別名稱與部門名稱欄對齊，且課與課間以二空白列予以間隔"));
                    ListAll.Add(new ListItem("s3301_14", "※ 報表內數值欄位皆以靠右對齊方式編排"));
                    break;

                // S3401 adds nine entries, with s3401_99 first, matching the last part of E3.
                case "S3401":
                    ListAll.Add(new ListItem("s3401_99", "△ 圖表的標題皆設為新細明體或細明體"));
                    ListAll.Add(new ListItem("s3401_01", "●	資料標記位於每條立體長條圖之上，計算到小數點第一位，並將第二位四捨五入"));
                    ListAll.Add(new ListItem("s3401_02", "▲	圖表標題：「90 年業務部門各課業績分析圖」"));
                    ListAll.Add(new ListItem("s3401_03", "※	圖表不加外框"));
                    ListAll.Add(new ListItem("s3401_04", "※ 圖表標題為24 點字型，靠上置中對齊，並加外框及陰影"));
                    ListAll.Add(new ListItem("s3401_05", "※ 縱軸座標標題「業績[萬新台幣]」（逆時針旋轉90 度），字體為14 點字型。長條圖表示各課的總業績，範圍為 0 到30000（每一長度單位為5000），表內需有單位水平格線，字體為12 點字型"));
                    ListAll.Add(new ListItem("s3401_06", "※ 橫軸座標無標題。橫軸依課別筆劃遞增由左到右排列，每一課名稱均橫列，置於橫軸的下端，字體為12 點字型"));
                    ListAll.Add(new ListItem("s3401_07", "※ 無圖例（Legend）"));
                    ListAll.Add(new ListItem("s3401_08", "※ 圖表內的資料標記，字體為12 點字型"));
                    break;

                //----------E4--------
                case "E4":
                    // E4 chains the S4101, S4201, S4301, S4401 and S4501 blocks, 18 + 7 + 10 + 8 +
                    // 3 = 46 entries, with S4001 left out. The first part alone has eighteen
                    // entries because the department subtotal and company total rows each get five
                    // entries of their own.
                    ListAll.Add(new ListItem("s4101_01", "● 資料內容分三個層次：第一個層次先依序列出各部門名稱，並依「業務一課」、「業務二課」、… 遞增排序，最後再列出公司年度總和；第二個層次為主管姓名及部門總和；第三個層次為業務員姓名，依姓名筆劃遞增排序"));
                    ListAll.Add(new ListItem("s4101_02", "● 個人之達成業績係指業務員個人所完成的業績總和。<br/>　 業績 = 產品「單價」× 交易「數量」"));
                    ListAll.Add(new ListItem("s4101_03", "● 個人達成業績若為零者，不須列印"));
                    // The rate rule, worked: 3,456,000 achieved against a 4,000,000 target gives
                    // 86.4%, rounded at the second decimal to one place.
                    ListAll.Add(new ListItem("s4101_04", "● 業績達成率＝（達成業績 ÷ 業績目標）以百分比表示，計算到小數點第一位，並將第二位四捨五入"));
                    ListAll.Add(new ListItem("s4101_05", "● 毛利＝（各項產品的單價 － 各項產品的成本） × 銷售數量"));
                    ListAll.Add(new ListItem("s4101_06", "▲ (1)（在主管姓名欄位下列出）「部門總和」標題"));
                    ListAll.Add(new ListItem("s4101_07", "● (2)（在業績目標欄位下列出）部門內所有業務同仁業績目標之總和"));
                    ListAll.Add(new ListItem("s4101_08", "● (3)（在達成業績欄位下列出）部門內所有業務同仁達成業績之總和"));
                    ListAll.Add(new ListItem("s4101_09", "● (4)（在業績達成率欄位下列出）部門的業績達成率"));
                    ListAll.Add(new ListItem("s4101_10", "● (5)（在毛利欄位下列出）部門內所有業務同仁毛利之總和"));
                    ListAll.Add(new ListItem("s4101_11", "▲ (1)（在部門名稱欄位下列出）「公司年度總和」標題"));
                    ListAll.Add(new ListItem("s4101_12", "● (2)（在業績目標欄位下列出）公司內所有部門業績目標之總和"));
                    ListAll.Add(new ListItem("s4101_13", "● (3)（在達成業績欄位下列出）公司內所有部門達成業績之總和"));
                    ListAll.Add(new ListItem("s4101_14", "● (4)（在業績達成率欄位下列出）公司的總業績達成率"));
                    ListAll.Add(new ListItem("s4101_15", "● (5)（在毛利欄位下列出）公司內所有部門毛利之總和"));
                    ListAll.Add(new ListItem("s4101_16", "▲ 報表含「部門名稱、主管姓名、業務員姓名、業績目標、達成業績、業績達成率、毛利」等欄位"));
                    ListAll.Add(new ListItem("s4101_17", "※ 部門總和之記錄置於該部門同仁的記錄下，與下一個部門間以一空白列相間隔，但與公司年度總和之記錄以二空白列相間隔"));
                    ListAll.Add(new ListItem("s4101_18", "※ 全部的數字資料，一律靠右對齊(含欄位的標題)，其餘靠左對齊"));

                    // The S4201 part of E4 starts here, with seven entries from s4201_01 to
                    // s4201_07.
                    ListAll.Add(new ListItem("s4201_01", "●	交易額請以萬元為單位，列印到小數點第二位，並將第三位四捨五入"));
                    // The share rule, worked: a customer with 3,000,000 in sales out of a company
                    // total of 80,000,000 holds 3.75%. That passes the 3% cutoff in s4201_03, so
                    // the customer is listed.
                    ListAll.Add(new ListItem("s4201_02", "●	佔公司營業額＝(該公司交易額 ÷ 本公司業績總和)之百分比，計算到小數點第二位，並將第三位四捨五入"));
                    ListAll.Add(new ListItem("s4201_03", "●	列印的資料內容為90 年與公司交易額佔公司總營業額3%以上（含）的客戶寶號，依交易額遞減排序，其中交易額相同者，以客戶寶號筆劃遞增排序"));
                    ListAll.Add(new ListItem("s4201_04", "▲	報表含「客戶寶號、交易額、佔公司營業額、業務員姓名（負責該客戶之業務員之姓名）」等欄位"));
                    ListAll.Add(new ListItem("s4201_05", "※	欄位內容「客戶寶號」，靠左對齊，其餘欄位置中對齊"));
                    ListAll.Add(new ListItem("s4201_06", "※	每一筆資料記錄皆以一空白列相隔開"));
                    ListAll.Add(new ListItem("s4201_07", "※ 於最後一列資料記錄後加入「交易額單位：新台幣萬元」字樣，靠右對齊"));

                    // The S4301 part of E4 starts with s4301_99, then s4301_01 to s4301_09, ten
                    // entries.
                    ListAll.Add(new ListItem("s4301_99", "△ 圖表的標題皆設為新細明體或細明體"));
                    ListAll.Add(new ListItem("s4301_01", "●	每一部門均有三條立體長條圖形，左側為部門總業績目標，中間為部門總達成業績，右側為毛利"));
                    ListAll.Add(new ListItem("s4301_02", "●	每條立體長條圖資料標記，以萬元為單位，計算到小數點第二位，並將第三位四捨五入"));
                    ListAll.Add(new ListItem("s4301_03", "▲	圖表標題：「90 年公司營業部門之業績目標、達成業績、毛利比較圖」"));
                    ListAll.Add(new ListItem("s4301_04", "※	圖表需加粗外框"));
                    ListAll.Add(new ListItem("s4301_05", "※ 圖表標題為 16 點斜體字型，框內靠上置中對齊，並加單線底線"));
                    // The axis in this text runs from 0 to 40,000 in steps of 5,000, which gives
                    // nine labelled values.
                    ListAll.Add(new ListItem("s4301_06", "※ 縱軸座標標題「金額」（二字直列），字體為14 點字型。縱軸每一長度單位為5000 萬元，範圍為0 到40000 萬元，表內需有單位水平格線，字體為10 點字型"));
                    ListAll.Add(new ListItem("s4301_07", "※ 橫軸依「業務一課」至「業務四課」由左到右排列，每一部門名稱均直列為一行，置於橫軸的下端，字體為10 點字型。橫軸座標標題「部門名稱」（四字橫列），置於「業務二課」與「業務三課」等字的下方置中，字體為14 點字型"));
                    ListAll.Add(new ListItem("s4301_08", "※ 圖例（Legend）之說明置於圖表外框內的右下，字型格式為10 點字型"));
                    ListAll.Add(new ListItem("s4301_09", "※ 每條立體長條圖資料標記之字型格式為10 點字型"));

                    // Both bonus branches, worked. At an 80% rate, a margin of 2,000,000 × 2% ×
                    // 80% = 32,000. At a 70% rate, an annual pay of 720,000 × 30% × 70% = 151,200.
                    // The 75% boundary belongs to the first branch.
                    ListAll.Add(new ListItem("s4401_01", "●	業績獎金，以整數計算，小數點後四捨五入，發放方式為：<br/>	(1)	「業績達成率」達到 75%（含）者，獎金發放方式為： <br/>　　部門毛利 × 2% ×  業績達成率<br/>	(2)	「業績達成率」未達到 75%者，獎金發放方式為： <br/>　　全年年薪 × 30% ×  業績達成率<br/>其中 「業績達成率」及「毛利」係分別指該部門「業績達成率」的總和及「毛利」的總和，而「年薪」及「獎金」則分別指該業務部門主管的「年薪」及「獎金」"));
                    ListAll.Add(new ListItem("s4401_02", "●	業績達成率以百分比表示，計算到小數點第二位，並將第三位四捨五入"));
                    ListAll.Add(new ListItem("s4401_03", "●	年薪 ＝ 月薪 × 12"));
                    ListAll.Add(new ListItem("s4401_04", "● 部門主管獎金總計為各部門獎金之總和"));
                    ListAll.Add(new ListItem("s4401_05", "● 資料內容依業績達成率遞增排序，業績達成率相同者以部門名稱筆劃遞增排序"));
                    ListAll.Add(new ListItem("s4401_06", "▲ 報表含「部門名稱 主管姓名 業績達成率 毛利 年薪 獎金」等欄位"));
                    ListAll.Add(new ListItem("s4401_07", "※ 每一筆資料記錄皆以一空白列相隔開"));
                    ListAll.Add(new ListItem("s4401_08", "※ 最後在年薪欄位下加上「部門主管獎金總計」，但數值資料與獎金欄位對齊"));

                    // The S4501 part of E4 adds three entries, with s4501_99 first. After it, E4
                    // holds its full 46.
                    ListAll.Add(new ListItem("s4501_99", "△ 圖表的標題皆設為新細明體或細明體"));
                    ListAll.Add(new ListItem("s4501_01", "●	圖形內之圓形圖為「分裂式立體圓形圖」，並於每一分裂部份標示部門名稱及其達成業績所佔公司總業績之比例。比例計算到小數點第二位，並將第三位四捨五入"));
                    ListAll.Add(new ListItem("s4501_02", "▲	圓形圖之標題為「營業部門達成業績比例圖」"));
                    break;

                // S4001 adds seven entries. Keys run s4001_01, then s4001_03 to s4001_08, so no
                // entry carries key s4001_02. A caller that looks up keys by number must not
                // expect every number in the range to be present.
                case "S4001":
                    ListAll.Add(new ListItem("s4001_01", "★ 尋找［4-0-OK］之工作表"));
                    ListAll.Add(new ListItem("s4001_03", "▲ 檢查各附件報表所必要之欄位"));
                    ListAll.Add(new ListItem("s4001_04", "● 資料內容為民國90年的交易"));
                    ListAll.Add(new ListItem("s4001_05", "● 個人之達成業績係指業務員個人所完成的業績總和。<br/>　 業績 = 產品「單價」× 交易「數量」"));
                    ListAll.Add(new ListItem("s4001_06", "● 毛利＝（各項產品的單價 － 各項產品的成本） × 銷售數量"));
                    ListAll.Add(new ListItem("s4001_07", "● 年薪＝月薪×12"));
                    ListAll.Add(new ListItem("s4001_08", "★ 比對所有資料是否有誤"));
                    break;

                // S4101 adds eighteen entries, s4101_01 to s4101_18, matching the first part of
                // E4.
                case "S4101":
                    ListAll.Add(new ListItem("s4101_01", "● 資料內容分三個層次：第一個層次先依序列出各部門名稱，並依「業務一課」、「業務二課」、… 遞增排序，最後再列出公司年度總和；第二個層次為主管姓名及部門總和；第三個層次為業務員姓名，依姓名筆劃遞增排序"));
                    ListAll.Add(new ListItem("s4101_02", "● 個人之達成業績係指業務員個人所完成的業績總和。<br/>　 業績 = 產品「單價」× 交易「數量」"));
                    ListAll.Add(new ListItem("s4101_03", "● 個人達成業績若為零者，不須列印"));
                    ListAll.Add(new ListItem("s4101_04", "● 業績達成率＝（達成業績 ÷ 業績目標）以百分比表示，計算到小數點第一位，並將第二位四捨五入"));
                    ListAll.Add(new ListItem("s4101_05", "● 毛利＝（各項產品的單價 － 各項產品的成本） × 銷售數量"));
                    ListAll.Add(new ListItem("s4101_06", "▲ (1)（在主管姓名欄位下列出）「部門總和」標題"));
                    ListAll.Add(new ListItem("s4101_07", "● (2)（在業績目標欄位下列出）部門內所有業務同仁業績目標之總和"));
                    ListAll.Add(new ListItem("s4101_08", "● (3)（在達成業績欄位下列出）部門內所有業務同仁達成業績之總和"));
                    ListAll.Add(new ListItem("s4101_09", "● (4)（在業績達成率欄位下列出）部門的業績達成率"));
                    ListAll.Add(new ListItem("s4101_10", "● (5)（在毛利欄位下列出）部門內所有業務同仁毛利之總和"));
                    ListAll.Add(new ListItem("s4101_11", "▲ (1)（在部門名稱欄位下列出）「公司年度總和」標題"));
                    ListAll.Add(new ListItem("s4101_12", "● (2)（在業績目標欄位下列出）公司內所有部門業績目標之總和"));
                    ListAll.Add(new ListItem("s4101_13", "● (3)（在達成業績欄位下列出）公司內所有部門達成業績之總和"));
                    ListAll.Add(new ListItem("s4101_14", "● (4)（在業績達成率欄位下列出）公司的總業績達成率"));
                    ListAll.Add(new ListItem("s4101_15", "● (5)（在毛利欄位下列出）公司內所有部門毛利之總和"));
                    ListAll.Add(new ListItem("s4101_16", "▲ 報表含「部門名稱、主管姓名、業務員姓名、業績目標、達成業績、業績達成率、毛利」等欄位"));
                    ListAll.Add(new ListItem("s4101_17", "※ 部門總和之記錄置於該部門同仁的記錄下，與下一個部門間以一空白列相間隔，但與公司年度總和之記錄以二空白列相間隔"));
                    ListAll.Add(new ListItem("s4101_18", "※ 全部的數字資料，一律靠右對齊(含欄位的標題)，其餘靠左對齊"));
                    break;

                // S4201 adds seven entries, s4201_01 to s4201_07, matching the second part of E4.
                case "S4201":
                    ListAll.Add(new ListItem("s4201_01", "●	交易額請以萬元為單位，列印到小數點第二位，並將第三位四捨五入"));
                    ListAll.Add(new ListItem("s4201_02", "●	佔公司營業額＝(該公司交易額 ÷ 本公司業績總和)之百分比，計算到小數點第二位，並將第三位四捨五入"));
                    ListAll.Add(new ListItem("s4201_03", "●	列印的資料內容為90 年與公司交易額佔公司總營業額3%以上（含）的客戶寶號，依交易額遞減排序，其中交易額相同者，以客戶寶號筆劃遞增排序"));
                    ListAll.Add(new ListItem("s4201_04", "▲	報表含「客戶寶號、交易額、佔公司營業額、業務員姓名（負責該客戶之業務員之姓名）」等欄位"));
                    ListAll.Add(new ListItem("s4201_05", "※	欄位內容「客戶寶號」，靠左對齊，其餘欄位置中對齊"));
                    ListAll.Add(new ListItem("s4201_06", "※	每一筆資料記錄皆以一空白列相隔開"));
                    ListAll.Add(new ListItem("s4201_07", "※ 於最後一列資料記錄後加入「交易額單位：新台幣萬元」字樣，靠右對齊"));
                    break;

                // S4301 adds ten entries, with s4301_99 first, matching the third part of E4.
                case "S4301":
                    ListAll.Add(new ListItem("s4301_99", "△ 圖表的標題皆設為新細明體或細明體"));
                    ListAll.Add(new ListItem("s4301_01", "●	每一部門均有三條立體長條圖形，左側為部門總業績目標，中間為部門總達成業績，右側為毛利"));
                    ListAll.Add(new ListItem("s4301_02", "●	每條立體長條圖資料標記，以萬元為單位，計算到小數點第二位，並將第三位四捨五入"));
                    ListAll.Add(new ListItem("s4301_03", "▲	圖表標題：「90 年公司營業部門之業績目標、達成業績、毛利比較圖」"));
                    ListAll.Add(new ListItem("s4301_04", "※	圖表需加粗外框"));
                    ListAll.Add(new ListItem("s4301_05", "※ 圖表標題為 16 點斜體字型，框內靠上置中對齊，並加單線底線"));
                    ListAll.Add(new ListItem("s4301_06", "※ 縱軸座標標題「金額」（二字直列），字體為14 點字型。縱軸每一長度單位為5000 萬元，範圍為0 到40000 萬元，表內需有單位水平格線，字體為10 點字型"));
                    ListAll.Add(new ListItem("s4301_07", "※ 橫軸依「業務一課」至「業務四課」由左到右排列，每一部門名稱均直列為一行，置於橫軸的下端，字體為10 點字型。橫軸座標標題「部門名稱」（四字橫列），置於「業務二課」與「業務三課」等字的下方置中，字體為14 點字型"));
                    ListAll.Add(new ListItem("s4301_08", "※ 圖例（Legend）之說明置於圖表外框內的右下，字型格式為10 點字型"));
                    ListAll.Add(new ListItem("s4301_09", "※ 每條立體長條圖資料標記之字型格式為10 點字型"));
                    break;

                // S4401 adds eight entries, s4401_01 to s4401_08, matching the fourth part of E4.
                case "S4401":
                    ListAll.Add(new ListItem("s4401_01", "●	業績獎金，以整數計算，小數點後四捨五入，發放方式為：<br/>	(1)	「業績達成率」達到 75%（含）者，獎金發放方式為： <br/>　　部門毛利 × 2% ×  業績達成率<br/>	(2)	「業績達成率」未達到 75%者，獎金發放方式為： <br/>　　全年年薪 × 30% ×  業績達成率<br/>其中 「業績達成率」及「毛利」係分別指該部門「業績達成率」的總和及「毛利」的總和，而「年薪」及「獎金」則分別指該業務部門主管的「年薪」及「獎金」"));
                    ListAll.Add(new ListItem("s4401_02", "●	業績達成率以百分比表示，計算到小數點第二位，並將第三位四捨五入"));
                    ListAll.Add(new ListItem("s4401_03", "●	年薪 ＝ 月薪 × 12"));
                    ListAll.Add(new ListItem("s4401_04", "● 部門主管獎金總計為各部門獎金之總和"));
                    ListAll.Add(new ListItem("s4401_05", "● 資料內容依業績達成率遞增排序，業績達成率相同者以部門名稱筆劃遞增排序"));
                    ListAll.Add(new ListItem("s4401_06", "▲ 報表含「部門名稱 主管姓名 業績達成率 毛利 年薪 獎金」等欄位"));
                    ListAll.Add(new ListItem("s4401_07", "※ 每一筆資料記錄皆以一空白列相隔開"));
                    ListAll.Add(new ListItem("s4401_08", "※ 最後在年薪欄位下加上「部門主管獎金總計」，但數值資料與獎金欄位對齊"));
                    break;

                // S4501 adds three entries, with s4501_99 first, matching the end of E4.
                case "S4501":
                    ListAll.Add(new ListItem("s4501_99", "△ 圖表的標題皆設為新細明體或細明體"));
                    ListAll.Add(new ListItem("s4501_01", "●	圖形內之圓形圖為「分裂式立體圓形圖」，並於每一分裂部份標示部門名稱及其達成業績所佔公司總業績之比例。比例計算到小數點第二位，並將第三位四捨五入"));
                    ListAll.Add(new ListItem("s4501_02", "▲	圓形圖之標題為「營業部門達成業績比例圖」"));
                    break;

                //----------E5--------
                case "E5":
                    // E5 chains the S5101, S5201, S5301, S5401 and S5501 blocks, 5 + 12 + 7 + 10 +
                    // 2 = 36 entries, with S5001 left out.
                    ListAll.Add(new ListItem("s5101_01", "● 「總額」為該筆交易之「單價」 × 「數量」"));
                    ListAll.Add(new ListItem("s5101_02", "● 資料內容依「總額」遞減排序，總額相同者依「單價」遞減、「數量」遞減、「業務姓名」遞增排序"));
                    // The threshold in this text includes its bound: 500 units at 20,000 each
                    // totals exactly 10,000,000, so that sale is listed.
                    ListAll.Add(new ListItem("s5101_03", "● 資料內容為民國90 年「總額」大於10,000,000（含）的所有交易"));
                    ListAll.Add(new ListItem("s5101_04", "▲ 報表含「業務姓名、客戶寶號、數量、單價、總額」等欄位"));
                    ListAll.Add(new ListItem("s5101_05", "※ 所有數字，每三位加一逗號，例如：41,500，並靠右對齊"));

                    // The S5201 part of E5 starts here, with twelve entries from s5201_01 to
                    // s5201_12 in key order.
                    ListAll.Add(new ListItem("s5201_01", "● 資料內容為民國 90 年的所有交易"));
                    ListAll.Add(new ListItem("s5201_02", "● 資料內容依「部門名稱」分組，且依「部門名稱」遞增排序，每一「部門名稱」只能出現一次（亦即「部門名稱」不重複列印）"));
                    ListAll.Add(new ListItem("s5201_03", "● 針對每一個「部門名稱」列出其所屬「業務姓名」之交易，依「業務姓名」遞增排序，但沒有任何交易之「業務姓名」不用列印"));
                    ListAll.Add(new ListItem("s5201_04", "● 針對每一個「業務姓名」計算其每一「客戶寶號」之「總額」，並將同一「業務姓名」之資料記錄集中在一起，依「總額」遞減排序"));
                    ListAll.Add(new ListItem("s5201_05", "● 單筆交易之「總額」 = 「單價」 × 「數量」，其中：<br/>同一「客戶寶號」若有多筆交易，應將其「總額」予以加總，因此，對某一「業務姓名」而言，每一「客戶寶號」只出現一次"));
                    ListAll.Add(new ListItem("s5201_06", "● 在同一「業務姓名」所有資料記錄下、「總額」欄位中應列出該「業務姓名」之「總額」小計，每一「業務姓名」只能出現一次，即「業務姓名」不重複列印"));
                    ListAll.Add(new ListItem("s5201_07", "● 在同一「部門名稱」所有資料記錄下，加印一列「部門加總」，並計算出該部門所有「業務姓名」之「總額」的加總"));
                    ListAll.Add(new ListItem("s5201_08", "● 所有部門列印完畢後，加印一列「銷售總額」，計算出所有部門加總之總和"));
                    ListAll.Add(new ListItem("s5201_09", "▲ 報表含 部門名稱、業務姓名、客戶寶號、聯絡人、總額 等欄位"));
                    ListAll.Add(new ListItem("s5201_10", "※ 所有數字每三位加一逗號，例如：41,500，並靠右對齊"));
                    ListAll.Add(new ListItem("s5201_11", "※ 在同一「業務姓名」之資料記錄下，不同「業務姓名」資料記錄間以一空白列相隔"));
                    ListAll.Add(new ListItem("s5201_12", "※ 「銷售總額」與最後一個部門之資料間，以三個空白列間隔"));

                    // The S5301 part of E5 starts here, with seven entries from s5301_01 to
                    // s5301_07.
                    ListAll.Add(new ListItem("s5301_01", "● 資料內容依「產品名稱」遞增排序"));
                    ListAll.Add(new ListItem("s5301_02", "● 第一季、第二季、第三季、第四季中，各季交易數量計算所屬月份：第一季為 1 至 3 月、第二季為 4 到 6月、第三季為 7 到 9 月、第四季為 10 到12 月"));
                    // The average rule, worked: quarterly quantities of 120, 95, 130 and 101 sum
                    // to 446, and 446 ÷ 4 = 111.5, shown as 111.50 at two decimals.
                    ListAll.Add(new ListItem("s5301_03", "● 平均數量為平均一季的交易數量，即平均數量 =（四季總數量÷4），計算到小數點第二位，並將第三位四捨五入"));
                    ListAll.Add(new ListItem("s5301_04", "● 銷售額：該產品「單價」 × 該產品「四季總數量」"));
                    ListAll.Add(new ListItem("s5301_05", "● 銷售百分比 = 該產品「銷售額」 ÷ 所有產品之總銷售額，以百分比 (%)表示，計算到小數點第二位，並將第三位四捨五入"));
                    ListAll.Add(new ListItem("s5301_06", "▲ 報表含「產品名稱、第一季、第二季、第三季、第四季、平均數量、銷售額、銷售百分比」等欄位"));
                    ListAll.Add(new ListItem("s5301_07", "※ 所有數字每三位加一逗號，例如：41,500，並靠右對齊"));

                    // The S5401 part of E5 starts with s5401_99, then s5401_01 to s5401_09, ten
                    // entries. The axis in s5401_03 runs from 0 to 3,500 in steps of 500, which
                    // gives eight labelled values.
                    ListAll.Add(new ListItem("s5401_99", "△ 圖表的標題皆設為新細明體或細明體"));
                    ListAll.Add(new ListItem("s5401_01", "● 製作 Super VGA 相關產品的折線圖"));
                    ListAll.Add(new ListItem("s5401_02", "▲ 圖表標題：「民國 90 年 SuperVGA 產品數量統計圖」"));
                    ListAll.Add(new ListItem("s5401_03", "※ 縱軸的刻度單位為500（最小值為0，最大值3500），字體為12 點字型"));
                    ListAll.Add(new ListItem("s5401_04", "※ 圖表標題為18 點斜體字型，置中對齊，並加單線底線"));
                    ListAll.Add(new ListItem("s5401_05", "※ 縱軸座標標題「數量」（二字直列），字體為14 點字型，數字刻度則為12 點字型"));
                    ListAll.Add(new ListItem("s5401_06", "※ 橫軸座標標題「產品類別」（四字橫列），置於橫軸的下端，字體為14點字型"));
                    ListAll.Add(new ListItem("s5401_07", "※ 橫軸列出各項SuperVGA 產品名稱，字體為12 點字型"));
                    ListAll.Add(new ListItem("s5401_08", "※ 圖內需有格線，將不同產品分隔"));
                    ListAll.Add(new ListItem("s5401_09", "※ 圖例（Legend）位於圖的右側中央，字體為12 點字型"));

                    // The S5501 part of E5 adds two entries and closes the block at 36.
                    ListAll.Add(new ListItem("s5501_01", "▲ 報表含「產品名稱、第一季、第二季、第三季、第四季、平均數量」等欄位"));
                    ListAll.Add(new ListItem("s5501_02", "※ 檢驗內容是否有誤"));
                    break;

                // S5001 adds five entries, s5001_01 to s5001_05, and is reached only by its own
                // identifier.
                case "S5001":
                    ListAll.Add(new ListItem("s5001_01", "★ 尋找［5-0-OK］之工作表"));
                    ListAll.Add(new ListItem("s5001_02", "▲ 檢查各附件報表所必要之欄位"));
                    ListAll.Add(new ListItem("s5001_03", "● 單筆交易之「總額」 = 「單價」 × 「數量」"));
                    ListAll.Add(new ListItem("s5001_04", "● 資料內容為民國90年的所有交易"));
                    ListAll.Add(new ListItem("s5001_05", "★ 比對所有資料是否有誤"));
                    break;

                // S5101 adds five entries, s5101_01 to s5101_05, matching the start of E5.
                case "S5101":
                    ListAll.Add(new ListItem("s5101_01", "● 「總額」為該筆交易之「單價」 × 「數量」"));
                    ListAll.Add(new ListItem("s5101_02", "● 資料內容依「總額」遞減排序，總額相同者依「單價」遞減、「數量」遞減、「業務姓名」遞增排序"));
                    ListAll.Add(new ListItem("s5101_03", "● 資料內容為民國90 年「總額」大於10,000,000（含）的所有交易"));
                    ListAll.Add(new ListItem("s5101_04", "▲ 報表含「業務姓名、客戶寶號、數量、單價、總額」等欄位"));
                    ListAll.Add(new ListItem("s5101_05", "※ 所有數字，每三位加一逗號，例如：41,500，並靠右對齊"));
                    break;

                // S5201 adds twelve entries, s5201_01 to s5201_12, matching the second part of E5.
                case "S5201":
                    ListAll.Add(new ListItem("s5201_01", "● 資料內容為民國 90 年的所有交易"));
                    ListAll.Add(new ListItem("s5201_02", "● 資料內容依「部門名稱」分組，且依「部門名稱」遞增排序，每一「部門名稱」只能出現一次（亦即「部門名稱」不重複列印）"));
                    ListAll.Add(new ListItem("s5201_03", "● 針對每一個「部門名稱」列出其所屬「業務姓名」之交易，依「業務姓名」遞增排序，但沒有任何交易之「業務姓名」不用列印"));
                    ListAll.Add(new ListItem("s5201_04", "● 針對每一個「業務姓名」計算其每一「客戶寶號」之「總額」，並將同一「業務姓名」之資料記錄集中在一起，依「總額」遞減排序"));
                    ListAll.Add(new ListItem("s5201_05", "● 單筆交易之「總額」 = 「單價」 × 「數量」，其中：<br/>同一「客戶寶號」若有多筆交易，應將其「總額」予以加總，因此，對某一「業務姓名」而言，每一「客戶寶號」只出現一次"));
                    ListAll.Add(new ListItem("s5201_06", "● 在同一「業務姓名」所有資料記錄下、「總額」欄位中應列出該「業務姓名」之「總額」小計，每一「業務姓名」只能出現一次，即「業務姓名」不重複列印"));
                    ListAll.Add(new ListItem("s5201_07", "● 在同一「部門名稱」所有資料記錄下，加印一列「部門加總」，並計算出該部門所有「業務姓名」之「總額」的加總"));
                    ListAll.Add(new ListItem("s5201_08", "● 所有部門列印完畢後，加印一列「銷售總額」，計算出所有部門加總之總和"));
                    ListAll.Add(new ListItem("s5201_09", "▲ 報表含 部門名稱、業務姓名、客戶寶號、聯絡人、總額 等欄位"));
                    ListAll.Add(new ListItem("s5201_10", "※ 所有數字每三位加一逗號，例如：41,500，並靠右對齊"));
                    ListAll.Add(new ListItem("s5201_11", "※ 在同一「業務姓名」之資料記錄下，不同「業務姓名」資料記錄間以一空白列相隔"));
                    ListAll.Add(new ListItem("s5201_12", "※ 「銷售總額」與最後一個部門之資料間，以三個空白列間隔"));
                    break;

                // S5301 adds seven entries, s5301_01 to s5301_07, matching the third part of E5.
                case "S5301":
                    ListAll.Add(new ListItem("s5301_01", "● 資料內容依「產品名稱」遞增排序"));
                    ListAll.Add(new ListItem("s5301_02", "● 第一季、第二季、第三季、第四季中，各季交易數量計算所屬月份：第一季為 1 至 3 月、第二季為 4 到 6月、第三季為 7 到 9 月、第四季為 10 到12 月"));
                    ListAll.Add(new ListItem("s5301_03", "● 平均數量為平均一季的交易數量，即平均數量 =（四季總數量÷4），計算到小數點第二位，並將第三位四捨五入"));
                    ListAll.Add(new ListItem("s5301_04", "● 銷售額：該產品「單價」 × 該產品「四季總數量」"));
                    ListAll.Add(new ListItem("s5301_05", "● 銷售百分比 = 該產品「銷售額」 ÷ 所有產品之總銷售額，以百分比 (%)表示，計算到小數點第二位，並將第三位四捨五入"));
                    ListAll.Add(new ListItem("s5301_06", "▲ 報表含「產品名稱、第一季、第二季、第三季、第四季、平均數量、銷售額、銷售百分比」等欄位"));
                    ListAll.Add(new ListItem("s5301_07", "※ 所有數字每三位加一逗號，例如：41,500，並靠右對齊"));
                    break;

                // S5401 adds ten entries, with s5401_99 first, matching the fourth part of E5.
                case "S5401":
                    ListAll.Add(new ListItem("s5401_99", "△ 圖表的標題皆設為新細明體或細明體"));
                    ListAll.Add(new ListItem("s5401_01", "● 製作 Super VGA 相關產品的折線圖"));
                    ListAll.Add(new ListItem("s5401_02", "▲ 圖表標題：「民國 90 年 SuperVGA 產品數量統計圖」"));
                    ListAll.Add(new ListItem("s5401_03", "※ 縱軸的刻度單位為500（最小值為0，最大值3500），字體為12 點字型"));
                    ListAll.Add(new ListItem("s5401_04", "※ 圖表標題為18 點斜體字型，置中對齊，並加單線底線"));
                    ListAll.Add(new ListItem("s5401_05", "※ 縱軸座標標題「數量」（二字直列），字體為14 點字型，數字刻度則為12 點字型"));
                    ListAll.Add(new ListItem("s5401_06", "※ 橫軸座標標題「產品類別」（四字橫列），置於橫軸的下端，字體為14點字型"));
                    ListAll.Add(new ListItem("s5401_07", "※ 橫軸列出各項SuperVGA 產品名稱，字體為12 點字型"));
                    ListAll.Add(new ListItem("s5401_08", "※ 圖內需有格線，將不同產品分隔"));
                    ListAll.Add(new ListItem("s5401_09", "※ 圖例（Legend）位於圖的右側中央，字體為12 點字型"));
                    break;

                // S5501 adds two entries, s5501_01 and s5501_02, matching the end of E5. It is one
                // of the two smallest results the main switch can produce.
                case "S5501":
                    ListAll.Add(new ListItem("s5501_01", "▲ 報表含「產品名稱、第一季、第二季、第三季、第四季、平均數量」等欄位"));
                    ListAll.Add(new ListItem("s5501_02", "※ 檢驗內容是否有誤"));
                    break;

                //----------E6--------
                case "E6":
                    // E6 chains the S6101, S6201, S6301 and S6401 blocks, 11 + 10 + 12 + 7 = 40
                    // entries, with S6001 left out.
                    ListAll.Add(new ListItem("s6101_01", "● 近三年是指民國90 年、91 年、92 年"));
                    ListAll.Add(new ListItem("s6101_02", "● 年度「交易」 = 產品「單價」 × 產品「數量」"));
                    ListAll.Add(new ListItem("s6101_03", "● 相同的業務姓名及客戶寶號，應先加總成一筆資料"));
                    ListAll.Add(new ListItem("s6101_04", "● 資料內容依「業務姓名」、再依「客戶寶號」順序遞增排序"));
                    ListAll.Add(new ListItem("s6101_05", "● 若年度沒有交易，則以「無交易」表示"));
                    ListAll.Add(new ListItem("s6101_06", "● 近三年完全沒有交易之業務員，不需列印"));
                    ListAll.Add(new ListItem("s6101_07", "● 報表最後再計算90 年交易、91 年交易、及92 年交易之總計金額"));
                    ListAll.Add(new ListItem("s6101_08", "▲	報表欄位「業務姓名、客戶寶號、90 年交易、91 年交易、92 年交易」"));
                    ListAll.Add(new ListItem("s6101_09", "※	「業務姓名」及「客戶寶號」二欄靠左對齊，「90 年交易」、「91 年交易」及「92 年交易」三欄則靠右對齊"));
                    ListAll.Add(new ListItem("s6101_10", "※	各年度交易金額數字，每三位加一個逗號，例如：9,999,999"));
                    ListAll.Add(new ListItem("s6101_11", "※	報表最後之「總計金額」列，以二列空白與原資料間隔。「總計金額」字樣靠左對齊，「總計金額」之數字則靠右並分別與該年度交易欄位對齊"));

                    // The S6201 part of E6 starts here, with ten entries from s6201_01 to
                    // s6201_10.
                    ListAll.Add(new ListItem("s6201_01", "● 年度「交易」 = 產品「單價」× 產品「數量」"));
                    ListAll.Add(new ListItem("s6201_02", "● 資料內容依「業務姓名」順序遞增排序"));
                    // Both s6201_03 and s6201_04 carry empty texts. They still take the third and
                    // fourth positions of this part and count toward the 40-entry total.
                    ListAll.Add(new ListItem("s6201_03", ""));
                    ListAll.Add(new ListItem("s6201_04", ""));
                    ListAll.Add(new ListItem("s6201_05", "● 年度成長以百分比列出，計算至小數點第二位，並將第三位四捨五入"));
                    // The growth rule, worked: 1,000,000 then 1,100,000 is 10.00% growth. A
                    // following year of 1,089,000 is −1.00%, so this salesperson fails the rule of
                    // two positive years. A year with no sales also drops the row.
                    ListAll.Add(new ListItem("s6201_06", "● 列出連續二年成長皆大於0.00%的資料，有任一年度未交易者，不列入計算"));
                    ListAll.Add(new ListItem("s6201_07", "▲ 報表欄位「業務姓名、90 年交易、91 年交易、92 年交易、90-91 年成長、91-92 年成長」"));
                    ListAll.Add(new ListItem("s6201_08", "※ 每個欄位皆以「置中對齊」方式對齊"));
                    ListAll.Add(new ListItem("s6201_09", "※ 每一筆資料，以一個空白列間隔"));
                    ListAll.Add(new ListItem("s6201_10", "※ 年度交易金額，數字每三位加一個逗號，例如：9,999,999"));

                    // The S6301 part of E6 starts with s6301_99, then s6301_01 to s6301_11, twelve
                    // entries.
                    ListAll.Add(new ListItem("s6301_99", "△ 圖表的標題皆設為新細明體或細明體"));
                    ListAll.Add(new ListItem("s6301_01", "● 圖表格式為「立體圓形圖」"));
                    ListAll.Add(new ListItem("s6301_02", "●	資料順序依「業務一課」「業務二課」「業務三課」「業務四課」順序排列，並計算各課所佔之百分比，計算至小數二位，第三位四捨五入"));
                    ListAll.Add(new ListItem("s6301_03", "●	業績為近三年(民國90 年、91 年、92 年)之交易總和"));
                    ListAll.Add(new ListItem("s6301_04", "●	年度「交易」 = 產品「單價」× 產品「數量」"));
                    ListAll.Add(new ListItem("s6301_05", "▲ 每一課之資料標籤必須有「課別」及「百分比」二組資料"));
                    ListAll.Add(new ListItem("s6301_06", "▲ 圖表標題為「頂新資訊公司近三年業績比例圖」"));
                    ListAll.Add(new ListItem("s6301_07", "※ 圖表標題為18 點字型，並加細外框及陰影"));
                    ListAll.Add(new ListItem("s6301_08", "※ 將佔比例最多的業務課別，單獨分離"));
                    ListAll.Add(new ListItem("s6301_09", "※ 資料標籤格式為16 點，並置於所屬課別之內"));
                    ListAll.Add(new ListItem("s6301_10", "※ 不要顯示圖例"));
                    ListAll.Add(new ListItem("s6301_11", "※ 圖表外加一粗框"));

                    // The S6401 part of E6 adds seven entries, s6401_01 to s6401_07, and brings E6
                    // to 40.
                    ListAll.Add(new ListItem("s6401_01", "●	資料內容依「交易年」順序遞增排序。交易年為88 年、89 年、90 年"));
                    ListAll.Add(new ListItem("s6401_02", "●	在交易年下方加一總計列，分別計算各課三年的交易總和及公司全部的總計金額"));
                    ListAll.Add(new ListItem("s6401_03", "▲	報表欄位「交易年、業務一課、業務二課、業務三課、業務四課、總計」"));
                    ListAll.Add(new ListItem("s6401_04", "▲ 在交易年最下方加列「總計」二字"));
                    ListAll.Add(new ListItem("s6401_05", "※ 交易金額及總計數字，每三位加一個逗號，例如：9,999,999"));
                    ListAll.Add(new ListItem("s6401_06", "※ 報表中各欄位皆以「置中對齊」方式列印"));
                    ListAll.Add(new ListItem("s6401_07", "※ 報表最後之「總計」"));
                    break;

                // S6001 adds five entries. The text of s6001_03 is empty but still takes the third
                // position. The block is reached only by its own identifier.
                case "S6001":
                    ListAll.Add(new ListItem("s6001_01", "★ 尋找［6-0-OK］之工作表"));
                    ListAll.Add(new ListItem("s6001_02", "▲ 檢查各附件報表所必要之欄位"));
                    ListAll.Add(new ListItem("s6001_03", ""));
                    ListAll.Add(new ListItem("s6001_04", "● 年度「交易」 = 產品「單價」 × 產品「數量」"));
                    ListAll.Add(new ListItem("s6001_05", "★ 比對所有資料是否有誤"));
                    break;

                // S6101 adds eleven entries, s6101_01 to s6101_11, matching the start of E6.
                case "S6101":
                    ListAll.Add(new ListItem("s6101_01", "● 近三年是指民國90 年、91 年、92 年"));
                    ListAll.Add(new ListItem("s6101_02", "● 年度「交易」 = 產品「單價」 × 產品「數量」"));
                    ListAll.Add(new ListItem("s6101_03", "● 相同的業務姓名及客戶寶號，應先加總成一筆資料"));
                    ListAll.Add(new ListItem("s6101_04", "● 資料內容依「業務姓名」、再依「客戶寶號」順序遞增排序"));
                    ListAll.Add(new ListItem("s6101_05", "● 若年度沒有交易，則以「無交易」表示"));
                    ListAll.Add(new ListItem("s6101_06", "● 近三年完全沒有交易之業務員，不需列印"));
                    ListAll.Add(new ListItem("s6101_07", "● 報表最後再計算90 年交易、91 年交易、及92 年交易之總計金額"));
                    ListAll.Add(new ListItem("s6101_08", "▲	報表欄位「業務姓名、客戶寶號、90 年交易、91 年交易、92 年交易」"));
                    ListAll.Add(new ListItem("s6101_09", "※	「業務姓名」及「客戶寶號」二欄靠左對齊，「90 年交易」、「91 年交易」及「92 年交易」三欄則靠右對齊"));
                    ListAll.Add(new ListItem("s6101_10", "※	各年度交易金額數字，每三位加一個逗號，例如：9,999,999"));
                    ListAll.Add(new ListItem("s6101_11", "※	報表最後之「總計金額」列，以二列空白與原資料間隔。「總計金額」字樣靠左對齊，「總計金額」之數字則靠右並分別與該年度交易欄位對齊"));
                    break;

                // S6201 adds ten entries, including the two empty texts s6201_03 and s6201_04,
                // matching the second part of E6.
                case "S6201":
                    ListAll.Add(new ListItem("s6201_01", "● 年度「交易」 = 產品「單價」× 產品「數量」"));
                    ListAll.Add(new ListItem("s6201_02", "● 資料內容依「業務姓名」順序遞增排序"));
                    ListAll.Add(new ListItem("s6201_03", ""));
                    ListAll.Add(new ListItem("s6201_04", ""));
                    ListAll.Add(new ListItem("s6201_05", "● 年度成長以百分比列出，計算至小數點第二位，並將第三位四捨五入"));
                    ListAll.Add(new ListItem("s6201_06", "● 列出連續二年成長皆大於0.00%的資料，有任一年度未交易者，不列入計算"));
                    ListAll.Add(new ListItem("s6201_07", "▲ 報表欄位「業務姓名、90 年交易、91 年交易、92 年交易、90-91 年成長、91-92 年成長」"));
                    ListAll.Add(new ListItem("s6201_08", "※ 每個欄位皆以「置中對齊」方式對齊"));
                    ListAll.Add(new ListItem("s6201_09", "※ 每一筆資料，以一個空白列間隔"));
                    ListAll.Add(new ListItem("s6201_10", "※ 年度交易金額，數字每三位加一個逗號，例如：9,999,999"));
                    break;

                // S6301 adds twelve entries, with s6301_99 first, matching the third part of E6.
                case "S6301":
                    ListAll.Add(new ListItem("s6301_99", "△ 圖表的標題皆設為新細明體或細明體"));
                    ListAll.Add(new ListItem("s6301_01", "● 圖表格式為「立體圓形圖」"));
                    ListAll.Add(new ListItem("s6301_02", "●	資料順序依「業務一課」「業務二課」「業務三課」「業務四課」順序排列，並計算各課所佔之百分比，計算至小數二位，第三位四捨五入"));
                    ListAll.Add(new ListItem("s6301_03", "●	業績為近三年(民國90 年、91 年、92 年)之交易總和"));
                    ListAll.Add(new ListItem("s6301_04", "●	年度「交易」 = 產品「單價」× 產品「數量」"));
                    ListAll.Add(new ListItem("s6301_05", "▲ 每一課之資料標籤必須有「課別」及「百分比」二組資料"));
                    ListAll.Add(new ListItem("s6301_06", "▲ 圖表標題為「頂新資訊公司近三年業績比例圖」"));
                    ListAll.Add(new ListItem("s6301_07", "※ 圖表標題為18 點字型，並加細外框及陰影"));
                    ListAll.Add(new ListItem("s6301_08", "※ 將佔比例最多的業務課別，單獨分離"));
                    ListAll.Add(new ListItem("s6301_09", "※ 資料標籤格式為16 點，並置於所屬課別之內"));
                    ListAll.Add(new ListItem("s6301_10", "※ 不要顯示圖例"));
                    ListAll.Add(new ListItem("s6301_11", "※ 圖表外加一粗框"));
                    break;

                // S6401 adds seven entries, s6401_01 to s6401_07, matching the end of E6.
                case "S6401":
                    ListAll.Add(new ListItem("s6401_01", "●	資料內容依「交易年」順序遞增排序。交易年為88 年、89 年、90 年"));
                    ListAll.Add(new ListItem("s6401_02", "●	在交易年下方加一總計列，分別計算各課三年的交易總和及公司全部的總計金額"));
                    ListAll.Add(new ListItem("s6401_03", "▲	報表欄位「交易年、業務一課、業務二課、業務三課、業務四課、總計」"));
                    ListAll.Add(new ListItem("s6401_04", "▲ 在交易年最下方加列「總計」二字"));
                    ListAll.Add(new ListItem("s6401_05", "※ 交易金額及總計數字，每三位加一個逗號，例如：9,999,999"));
                    ListAll.Add(new ListItem("s6401_06", "※ 報表中各欄位皆以「置中對齊」方式列印"));
                    ListAll.Add(new ListItem("s6401_07", "※ 報表最後之「總計」"));
                    break;


                //---題目二-------

               
                case "D1001":
                    // 'D1001' contains 'd', so by the time this case runs the group pass has
                    // already added t1001_01 to t1001_03. These eight follow, and the caller
                    // receives eleven. The page-setup texts in d1001_02 to d1001_04 closely repeat
                    // those three group texts, so both versions end up in the same list under
                    // different keys.
                    ListAll.Add(new ListItem("d1001_01", "★ 檢驗所有檔案是否存在"));
                    ListAll.Add(new ListItem("d1001_02", "△ 紙張設定為 A4 格式，頁面內文之上、下邊界皆為3 公分，左、右邊界亦為3 公分。因印表機紙張定位有所不同時，左、右邊界可允許有少許誤差，惟左、右邊界之總和仍為6 公分"));
                    ListAll.Add(new ListItem("d1001_03", "△ 中文設定為新細明體或細明體字型，英文及數字設定為Times New Roman字型，但圖表的標題皆設為新細明體或細明體"));
                    ListAll.Add(new ListItem("d1001_04", "△ 頁首之下與頁尾之上，各以一條1 點之橫線與本文間相隔，頁首之下的橫線與頁緣距離為3 公分，頁尾之上的橫線與頁緣距離為3 公分。並於頁首左邊以10 點字型加印題組及附件編號，例如「題組一附件一」，且加框線及灰色網底。"));
                    ListAll.Add(new ListItem("d1001_05", "※【附件一】在每頁頁面左下方以10 點字型加入您的姓名、准考證號碼，分別以一個全形空白予以間隔。頁面中下方以10 點字型加上頁碼，其格式為「第X頁」(X 以阿拉伯數字表示)。頁面右下方以10 點字型加上測驗當天日期，其格式為「Y/M/D」。(其中Y、M、D 分別為民國年、月、日，且皆以阿拉伯數字表示)"));
                    ListAll.Add(new ListItem("d1001_06", "※【附件二】在每頁頁面右上方以10 點字型加上頁碼，格式：第X頁，如「第1頁」。<br/>在每頁頁面左下方以10 點字型加入您的姓名、准考證號碼及測驗當天日期，分別以一個全形空白予以間隔，其日期格式為「Y/M/D」。(Y、M、D 分別為民國年、月、日，且皆以阿拉伯數字表示)"));
                    ListAll.Add(new ListItem("d1001_07", "※【附件三】、【附件四】、【附件五】在每頁頁面左下方以10 點字型加入您的姓名、准考證號碼及測驗當天日期，分別以一個全形空白予以間隔，其中日期格式為「Y/M/D」。(Y、M 及D 分別為民國年、月、日，且皆以阿拉伯數字表示)。頁面右下方以10 點字型加上頁碼，如「1」"));
                    // Paper orientation for all five parts of the group is kept in one entry, with
                    // a <br/> between the landscape and portrait lists.
                    ListAll.Add(new ListItem("d1001_08", "●【附件一】、【附件三】紙張設定為橫式；<br/>　【附件二】、【附件四】、【附件五】紙張設定為直式"));
                    break;

                // D1101 adds fifteen entries, d1101_01 to d1101_15, on top of the three group
                // entries, eighteen in all. It carries the rules of S1101 under 'd' keys, plus
                // orientation, a title, title styling, spacing, font size and footer rules. A
                // caller that matches on keys treats the S and D versions of a rule as different
                // entries.
                case "D1101":
                    ListAll.Add(new ListItem("d1101_01", "● 紙張設定為橫式"));
                    ListAll.Add(new ListItem("d1101_02", "● 每頁列印7 位新生資料"));
                    ListAll.Add(new ListItem("d1101_03", "● 資料列印順序，按學號由小至大順序列印"));
                    ListAll.Add(new ListItem("d1101_04", "● 標題：「校名 XXXXXX　XX 學年度第 X 學期 X 年級　新生名冊」。(校名 XXXXXX 為校名代號，XX 及 X 皆為阿拉伯數字)。隆勝工商校名代號為(221H01)"));
                    ListAll.Add(new ListItem("d1101_05", "● 性別欄依身分證字號第二碼判定男女。(1：男生，2：女生)"));
                    ListAll.Add(new ListItem("d1101_06", "● 入學資格代號依國中畢業證書判定。(001：國中畢業，002：國中補校畢業，003：國中補校結業，004：國中修業)"));
                    ListAll.Add(new ListItem("d1101_07", "● 名冊以表格方式印出，且科別代號欄與科別名稱欄上下排列，學號欄下並列姓名欄與性別欄，出生欄下並列年、月、日三欄，入學資格欄內前有三小欄為新生入學資格代號欄，後為畢業國中資料欄。(欄位排列方式如附件一)"));
                    ListAll.Add(new ListItem("d1101_08", "▲ 名冊內含「科別代號、科別名稱、學號、姓名、性別、身分證字號、出生年月日、入學資格(證明文件)、備註」等欄位"));
                    ListAll.Add(new ListItem("d1101_09", "※ 學生基本資料檔中的出生年，格式為西元年。新生名冊內的格式為民國年"));
                    ListAll.Add(new ListItem("d1101_10", "※ 標題字型設為20點字型，上下置中，其中校名代號，學年度，學期，年級之數字均應加外框及格線，標題外並加2 1/4 點框線"));
                    ListAll.Add(new ListItem("d1101_11", "※ 標題與欄名列之間，以一空白列予以間隔"));
                    ListAll.Add(new ListItem("d1101_12", "※ 檢驗學生各科科別代號"));
                    ListAll.Add(new ListItem("d1101_13", "※ 檢驗學生入學資格代號"));
                    ListAll.Add(new ListItem("d1101_14", "※ 欄位名稱及資料內容以12 點字型列印"));
                    ListAll.Add(new ListItem("d1101_15", "※ 在每頁頁面左下方以10 點字型加入您的姓名、准考證號碼，分別以一個全形空白予以間隔。頁面中下方以10 點字型加上頁碼，其格式為「第X頁」(X 以阿拉伯數字表示)。頁面右下方以10 點字型加上測驗當天日期，其格式為「Y/M/D」。(其中Y、M、D 分別為民國年、月、日，且皆以阿拉伯數字表示)"));
                    break;

                // D1201 adds fourteen entries. Keys run d1201_01 to d1201_03, then d1201_06 before
                // d1201_05, then d1201_07 to d1201_15. No key d1201_04 is produced, and list order
                // differs from key order. With the group entries the total is seventeen.
                case "D1201":
                    ListAll.Add(new ListItem("d1201_01", "● 紙張設定為直式"));
                    ListAll.Add(new ListItem("d1201_02", "● 資料內容依班級代號遞增排序"));
                    ListAll.Add(new ListItem("d1201_03", "● 事假、病假、公假及曠課之數據為全班之合計數"));
                    ListAll.Add(new ListItem("d1201_06", "● 三月份每位學生應上課之總節數為：156節"));
                    ListAll.Add(new ListItem("d1201_05", "● 每班到課率計算方法為：<br/>(總節數 × 人數－事假－病假－公假－曠課) ÷（總節數 × 人數）。<br/>到課率以百分比表示，計算到小數點第二位，並將第三位四捨五入；<br/>並依到課率由高至低，依序加入名次"));
                    ListAll.Add(new ListItem("d1201_07", "▲ 標題：「全年級三月份到課率統計表 」"));
                    ListAll.Add(new ListItem("d1201_08", "▲ 報表欄位的名稱依序為「班級、事假、病假、公假、曠課、到課率、名次」"));
                    ListAll.Add(new ListItem("d1201_09", "※ 標題為18 點、斜體字型，並加單線底線，置中對齊"));
                    ListAll.Add(new ListItem("d1201_10", "※ 表格加外框，欄與欄間及列與列間，須加框線"));
                    ListAll.Add(new ListItem("d1201_11", "※ 表格與標題之間，以一空白列予以間隔"));
                    ListAll.Add(new ListItem("d1201_12", "※ 表格內的數據置中對齊"));
                    ListAll.Add(new ListItem("d1201_13", "※ 資料內容以12 點字型列印"));
                    ListAll.Add(new ListItem("d1201_14", "※ 在每頁頁面右上方以10 點字型加上頁碼，格式：第X頁，如「第1頁」"));
                    ListAll.Add(new ListItem("d1201_15", "※ 在每頁頁面左下方以10 點字型加入您的姓名、准考證號碼及測驗當天日期，分別以一個全形空白予以間隔，其日期格式為「Y/M/D」。(Y、M、D 分別為民國年、月、日，且皆以阿拉伯數字表示)"));
                    break;

                // D1301 adds eleven entries, d1301_01 to d1301_11. Here the title rule comes
                // first, while the S1301 block leads with a font rule under key _99. The total
                // with the group entries is fourteen.
                case "D1301":
                    ListAll.Add(new ListItem("d1301_01", "▲ 標題：「三月份各班曠缺課統計圖」"));
                    ListAll.Add(new ListItem("d1301_02", "● 每班有四條長條圖並排，由下而上，分別代表事假、病假、公假和曠課"));
                    ListAll.Add(new ListItem("d1301_03", "● 每條長條圖加上資料標記，數字格式為整數數值"));
                    ListAll.Add(new ListItem("d1301_04", "● 紙張設定為橫式"));
                    ListAll.Add(new ListItem("d1301_05", "※ 圖表需加外框"));
                    ListAll.Add(new ListItem("d1301_06", "※ 標題為16 點、斜體字型，框內靠上置中對齊，並加框及陰影"));
                    ListAll.Add(new ListItem("d1301_07", "※ 橫軸座標標題「節數」（二字橫列），縱軸座標標題「班級」（二字直列），且均為14 點字型，橫軸範圍為0 到100（每一長度單位為10）"));
                    ListAll.Add(new ListItem("d1301_08", "※ 橫軸及縱軸之座標軸數字格式為12 點、斜體字型"));
                    ListAll.Add(new ListItem("d1301_09", "※ 圖例（Legend）說明中之字型格式為10 點字型，置於圖右下"));
                    ListAll.Add(new ListItem("d1301_10", "※ 每條長條圖的資料標記為10 點字型"));
                    ListAll.Add(new ListItem("d1301_11", "※ 在每頁頁面左下方以10 點字型加入您的姓名、准考證號碼及測驗當天日期，分別以一個全形空白予以間隔，其中日期格式為「Y/M/D」。(Y、M 及D 分別為民國年、月、日，且皆以阿拉伯數字表示)。頁面右下方以10 點字型加上頁碼，如「1」"));
                    break;

                // D1401 adds thirteen entries. d1401_00 is added after d1401_01, so the selection
                // rule sits second in the list. With the three group entries the result holds
                // sixteen.
                case "D1401":
                    ListAll.Add(new ListItem("d1401_01", "● 紙張設定為直式"));
                    ListAll.Add(new ListItem("d1401_00", "● 找出 108 班到四月份為止，操行成績低於(不含)65 分的同學資料"));
                    ListAll.Add(new ListItem("d1401_02", "● 信封左上為發函單位與地址，中間為學生地址及收信人﹝家長﹞姓名，其下方為班級與學生姓名"));
                    ListAll.Add(new ListItem("d1401_03", "● 操行成績＝導師評分－曠課扣分－事假扣分。<br/>操行成績計算至整數位，小數位四捨五入。<br/>其中曠課 1 節扣1 分，事假12 節扣1 分，但未達12 節不扣分，公假及病假不扣分。導師評分直接利用操行成績檔內的導師評分即可"));
                    ListAll.Add(new ListItem("d1401_04", "● 嵌入信封及信函中的收信人地址、家長姓名、學生姓名及操行成績(操行成績為經上列公式計算後之成績)，均須從資料庫中擷取"));
                    ListAll.Add(new ListItem("d1401_05", "● 合乎條件的學生，每位學生均需列印一封信函"));
                    ListAll.Add(new ListItem("d1401_06", "※ 信封大小佔縱向A4 紙的上1/3 大小"));
                    ListAll.Add(new ListItem("d1401_07", "※ 信函從縱向 A4 紙，距上邊緣約 12 公分處，由左開始橫向書寫"));
                    ListAll.Add(new ListItem("d1401_08", "※ 發函單位「隆勝高級工商職業學校」為12 點字型，發函地址「台中市南屯區信五路246 號」為 8 點字型"));
                    ListAll.Add(new ListItem("d1401_09", "※ 「學生地址」為12 點字型，「收信人﹝家長﹞姓名」為14 點、斜體字型，「先生 收」為12 點字型，「班級」與「學生姓名」為10 點字型"));
                    ListAll.Add(new ListItem("d1401_10", "※ 信函之內容為12 點字型"));
                    ListAll.Add(new ListItem("d1401_11", "※ 信末「隆勝工商 學務處 啟」為 14 點字型，發函日期為12 點、斜體字型，並為測驗當天之日期，其中「年」為民國年"));
                    ListAll.Add(new ListItem("d1401_12", "※ 在每頁頁面左下方以10 點字型加入您的姓名、准考證號碼及測驗當天日期，分別以一個全形空白予以間隔，其日期格式為「Y/M/D」。(Y、M 及D 分別為民國年、月、日，且皆以阿拉伯數字表示)。頁面右下方以 10 點字型加上頁碼，如「1」"));
                    break;

                // D1501 adds seven entries, d1501_01 to d1501_07, ten with the group entries. It
                // covers placing the chart inside a text document as well as the percentage rule.
                case "D1501":
                    ListAll.Add(new ListItem("d1501_01", "● 紙張設定為直式"));
                    ListAll.Add(new ListItem("d1501_02", "● 讀取文書檔，立體圓形圖嵌入第二段開始的左側，第二段開頭與圖形相鄰為七列，寬度為 14 個中文字"));
                    ListAll.Add(new ListItem("d1501_03", "● 文書資料之內容為12 點字型"));
                    ListAll.Add(new ListItem("d1501_04", "● 假別比例計算以百分比表示，計算到小數點後第一位，並將第二位取四捨五入"));
                    ListAll.Add(new ListItem("d1501_05", "※ 每段落開始縮排兩個中文字元"));
                    ListAll.Add(new ListItem("d1501_06", "※ 圖形外加細框，標題為「109 班假別比例圖」，斜體字型、加框及陰影，並將標題置於外框上緣之內、圓形圖之上"));
                    ListAll.Add(new ListItem("d1501_07", "※ 在每頁頁面左下方以10 點字型加入您的姓名、准考證號碼及測驗當天日期，分別以一個全形空白予以間隔，其日期格式為「Y/M/D」。其中Y、M、D 分別為民國年、月、日，且皆以阿拉伯數字表示。頁面右下方以10 點字型加上頁碼，如「1」"));
                    break;

                // D2001 adds eight entries after the three t2001 group entries, eleven in all.
                // d2001_02 to d2001_04 restate the group page-setup rules under 'd' keys.
                case "D2001":
                    ListAll.Add(new ListItem("d2001_01", "★ 檢驗所有檔案是否存在"));
                    ListAll.Add(new ListItem("d2001_02", "△ 紙張設定為 A4 格式，頁面內文之上、下邊界皆為3 公分，左、右邊界亦為3 公分。因印表機紙張定位有所不同時，左、右邊界可允許有少許誤差，惟左、右邊界之總和仍為6 公分"));
                    ListAll.Add(new ListItem("d2001_03", "△ 中文設定為新細明體或細明體字型，英文及數字設定為Times New Roman字型，但圖表的標題皆設為新細明體或細明體"));
                    ListAll.Add(new ListItem("d2001_04", "△ 頁首之下與頁尾之上，各以一條1 點之橫線與本文間相隔，頁首之下的橫線與頁緣距離為3 公分，頁尾之上的橫線與頁緣距離為3 公分。並於頁首左邊以10 點字型加印題組及附件編號，例如「題組二附件一」，且加框線及灰色網底。"));
                    ListAll.Add(new ListItem("d2001_05", "※【附件一】、【附件二】、【附件三】、【附件五】在每頁頁面左下方以10 點字型加入您的准考證號碼，右下方以10 點字型加入您的姓名，頁面下方中間以10 點字型加上頁碼"));
                    ListAll.Add(new ListItem("d2001_06", "※【附件四】在每頁面右上方加入測驗當天的日期，其格式為民國Ｘ年Ｘ月Ｘ日、10 點字型（Ｘ以中文數字表示）"));
                    ListAll.Add(new ListItem("d2001_07", "※【附件四】在每頁頁面左下方以10 點字型加入您的准考證號碼，右下方以10 點字型加入「製作人：」字樣及您的姓名，頁面下方中間以10 點字型加上頁碼"));
                    ListAll.Add(new ListItem("d2001_08", "※【附件一】、【附件二】、【附件五】紙張設定為直式；<br/>　【附件三】、【附件四】紙張設定為橫式"));
                    break;

                // D2101 adds eighteen entries, d2101_01 to d2101_18, and twenty-one with the group
                // entries. Beyond the S2101 rules it adds a title, a date line, header rules that
                // repeat on each page, subtotal line styles and shading.
                case "D2101":
                    ListAll.Add(new ListItem("d2101_01", "● 紙張設定為直式"));
                    ListAll.Add(new ListItem("d2101_02", "● 未休假天數＝（年假天數 - 已休假天數）。其中已休假天數為各種假別之總和，而未休假天數最少為0天"));
                    ListAll.Add(new ListItem("d2101_03", "● 未休假獎金＝（月薪 ÷ 28） × 未休假天數。金額以整數計算，小數四捨五入。未休假獎金為0者，不須列印"));
                    ListAll.Add(new ListItem("d2101_04", "● 部門加總為該課未休假獎金之總和"));
                    ListAll.Add(new ListItem("d2101_05", "● 未休假獎金總計金額為整個業務部門未休假獎金之總和"));
                    ListAll.Add(new ListItem("d2101_06", "● 以課別遞增排序方式分別製表，並於每一課開始列加入課別名稱"));
                    ListAll.Add(new ListItem("d2101_07", "● 每一課別內列出該課所有應發放未休假獎金之員工相關資料，依月薪遞減排序方式列出，其中月薪相同者，以姓名筆劃遞增排序"));
                    ListAll.Add(new ListItem("d2101_08", "▲ 備註欄中將已休假天數為 0 者，標記「未休」"));
                    ListAll.Add(new ListItem("d2101_09", "▲ 報表標題：「頂新資訊公司民國八十九年業務部門員工未休假獎金統計報表」"));
                    ListAll.Add(new ListItem("d2101_10", "▲ 報表含「員工姓名、職稱、月薪、年假天數、未休天數、未休假獎金、備註」等欄位"));
                    ListAll.Add(new ListItem("d2101_11", "※ 報表標題為15 點字型，置中對齊，並加單線底線"));
                    ListAll.Add(new ListItem("d2101_12", "※ 在標題的下一行靠右加入測驗當天的日期，其格式為民國Ｘ年Ｘ月Ｘ日、12 點字型（Ｘ以中文數字表示）"));
                    ListAll.Add(new ListItem("d2101_13", "※ 欄位的名稱為12 點字型，每個欄位以一個（含）以上的空白予以間隔，且上下均標以一條2 1/4 點之橫線。每頁重覆顯示欄位名稱及橫線"));
                    ListAll.Add(new ListItem("d2101_14", "※ 課別名稱與員工姓名欄對齊"));
                    ListAll.Add(new ListItem("d2101_15", "※ 報表中的所有數值均應標示千分位符號，且靠右對齊"));
                    ListAll.Add(new ListItem("d2101_16", "※ 於員工資料列印完畢後，列印「部門加總」。「部門加總」字樣與員工姓名欄對齊。「部門加總」列之上方標以一條1 1/2 點之橫線，下方標以一條1 1/2 點之雙橫線。「部門加總」列需加上網底"));
                    ListAll.Add(new ListItem("d2101_17", "※ 所有課別列印完畢後，列印「未休假獎金總計金額」。「未休假獎金總計金額」字樣靠左對齊，未休假獎金之總和靠右與未休假獎金對齊。「未休假獎金總計金額」列與所列印最後一個部門資料間至少以一空白列予以間隔，並且整列套用網底"));
                    ListAll.Add(new ListItem("d2101_18", "※ 在每頁頁面左下方以10 點字型加入您的准考證號碼，右下方以10 點字型加入您的姓名，頁面下方中間以10 點字型加上頁碼"));
                    break;

                // D2201 adds twenty-one entries, d2201_01 to d2201_21, and twenty-four with the
                // group entries. The summary-table rules appear both as content (_08, _09) and as
                // layout (_12, _20).
                case "D2201":
                    ListAll.Add(new ListItem("d2201_01", "● 紙張設定為直式"));
                    ListAll.Add(new ListItem("d2201_02", "● 以部門名稱遞增排序方式分別製表，並於每個部門開始列加入部門名稱"));
                    ListAll.Add(new ListItem("d2201_03", "● 每一部門內列出該部門所有應發加班費之員工相關資料，依月薪遞減排序方式列出，其中月薪相同者以姓名筆劃遞增排序"));
                    ListAll.Add(new ListItem("d2201_04", "● 加班費＝（月薪 ÷ 224） × 1.5 × 全年總加班時數，金額以整數計算，小數四捨五入。無加班費者，不須列印資料"));
                    ListAll.Add(new ListItem("d2201_05", "● 佔月薪比例＝（加班費 ÷ 薪水）之百分比，以「%」表示，計算到小數點第二位，並將第三位四捨五入"));
                    ListAll.Add(new ListItem("d2201_06", "● 部門加總為該部門加班費之總和"));
                    ListAll.Add(new ListItem("d2201_07", "● 加班費總計金額為整個研發部門加班費之總和"));
                    ListAll.Add(new ListItem("d2201_08", "● 附表為加班時數摘要，各部門依職稱分別計算其加班時數，並加上小計"));
                    ListAll.Add(new ListItem("d2201_09", "● 附表以部門名稱遞增排序，職稱由左至右，分別依筆劃遞增順序排列"));
                    ListAll.Add(new ListItem("d2201_10", "▲ 報表標題：「頂新資訊公司民國八十九年研發部門員工加班費支領統計清冊」"));
                    ListAll.Add(new ListItem("d2201_11", "▲ 報表含「員工姓名、職稱、月薪、加班時數、加班費、佔月薪比例」等欄位"));
                    ListAll.Add(new ListItem("d2201_12", "※ 附表置於加班費總計金額下方，附表名稱為「附表：加班時數摘要」"));
                    ListAll.Add(new ListItem("d2201_13", "※ 報表標題為15 點字型，置中對齊，並加框及陰影。每頁重覆顯示報表標題"));
                    ListAll.Add(new ListItem("d2201_14", "※ 在標題的下一行靠右加入測驗當天的日期，其格式為民國Ｘ年Ｘ月Ｘ日、12 點字型（Ｘ以中文數字表示）。且每頁重覆顯示日期"));
                    ListAll.Add(new ListItem("d2201_15", "※ 欄位的名稱以12 點字型表現，每個欄位以一個（含）以上的空白予以間隔，且上下均標以一條2 1/4 點之橫線。每頁重覆顯示欄位名稱及橫線"));
                    ListAll.Add(new ListItem("d2201_16", "※ 部門名稱與員工姓名欄對齊"));
                    ListAll.Add(new ListItem("d2201_17", "※ 報表中的所有數值均應標示千分位符號，且靠右對齊"));
                    ListAll.Add(new ListItem("d2201_18", "※ 於員工資料列印完畢後，列印「部門加總」。「部門加總」字樣與員工姓名欄對齊。「部門加總」列之上方標以一條1 1/2 點之橫線，下方標以一條1 1/2 點之雙橫線。「部門加總」列需加上網底"));
                    ListAll.Add(new ListItem("d2201_19", "※ 所有部門列印完畢後，列印「加班費總計金額」。「加班費總計金額」字樣靠左對齊，加班費總金額應靠右與加班費欄位對齊。「加班費總計金額」列與所列印最後一個部門不需間隔"));
                    ListAll.Add(new ListItem("d2201_20", "※ 附表中所有欄位均置中對齊。欄位名稱上下均標以一條2 1/4 點之橫線，最後一列之小計上方標以一條 1 1/2 點之橫線，下方標以一條1 1/2 點之雙橫線"));
                    ListAll.Add(new ListItem("d2201_21", "※ 在每頁頁面左下方以10 點字型加入您的准考證號碼，右下方以10 點字型加入您的姓名，頁面下方中間以10 點字型加上頁碼"));
                    break;

                // D2301 adds twenty entries, d2301_01 to d2301_20, and twenty-three with the group
                // entries.
                case "D2301":
                    ListAll.Add(new ListItem("d2301_01", "● 紙張設定為橫式"));
                    ListAll.Add(new ListItem("d2301_02", "● 以部門遞增排序方式分別製表，並於每個部門開始列加入部門名稱"));
                    ListAll.Add(new ListItem("d2301_03", "● 每一部門內列出該部門所有員工相關資料，依年薪資遞減排序方式列出，其中年薪資相同者以姓名筆劃遞增排序"));
                    ListAll.Add(new ListItem("d2301_04", "● 未休假獎金＝（月薪 ÷ 28） × （年假天數-已休假天數），金額以整數計算，小數四捨五入"));
                    ListAll.Add(new ListItem("d2301_05", "● 加班費＝（月薪 ÷ 224） × 1.5 × 全年總加班時數，金額以整數計算，小數四捨五入"));
                    ListAll.Add(new ListItem("d2301_06", "● 年終獎金以4.5 個月薪資計算，年薪資＝（月薪 × 16.5），金額以整數計算，小數四捨五入"));
                    ListAll.Add(new ListItem("d2301_07", "● 業績總額 = (該業務員所售出之所有產品數量) × (各產品之單價)之總和，金額以整數計算，小數四捨五入"));
                    ListAll.Add(new ListItem("d2301_08", "● 計算比例指業績總額與支領總額之比例，其中：<br/>支領總額 =（未休假獎金＋ 加班費 ＋ 年薪資）<br/>比例 =（業績總額 ÷ 支領總額）：1，計算到小數點第二位，並將第三位四捨五入"));
                    ListAll.Add(new ListItem("d2301_09", "● 部門加總要分別計算該部門未休假獎金、加班費、年薪資、業績總額的加總"));
                    ListAll.Add(new ListItem("d2301_10", "▲ 報表標題：「頂新資訊公司民國八十九年業務部門績效評比報表」"));
                    ListAll.Add(new ListItem("d2301_11", "▲ 報表含「員工姓名、職稱、未休假獎金、加班費、年薪資、業績總額、比例」等欄位"));
                    ListAll.Add(new ListItem("d2301_12", "※ 報表標題為20 點字型，置中對齊，並設定粗體"));
                    ListAll.Add(new ListItem("d2301_13", "※ 在標題的下一行靠右加入測驗當天的日期，其格式為民國Ｘ年Ｘ月Ｘ日、12 點字型（Ｘ以中文數字表示）"));
                    ListAll.Add(new ListItem("d2301_14", "※ 日期列之後，以一空白列與其他資料間隔"));
                    ListAll.Add(new ListItem("d2301_15", "※ 欄位的名稱為12 點字型，每個欄位以一個（含）以上的空白予以間隔，且上下均標以一條2 1/4 點之橫線"));
                    ListAll.Add(new ListItem("d2301_16", "※ 每一頁報表皆有標題、日期及欄位名稱(含上下橫線)"));
                    ListAll.Add(new ListItem("d2301_17", "※ 部門名稱與員工姓名欄對齊，且部門與部門之間，以一個空白列間隔"));
                    ListAll.Add(new ListItem("d2301_18", "※ 報表中的所有數值均應標示千分位符號，且靠右對齊"));
                    ListAll.Add(new ListItem("d2301_19", "※ 於員工資料列印完畢後，列印「部門加總」。「部門加總」字樣與員工姓名欄對齊。部門加總金額需靠右，並分別與各欄對齊，「部門加總」列需整列套用網底。「部門加總」列之上方標以一條1 1/2 點之橫線，下方標以一條1 1/2 點之雙橫線"));
                    ListAll.Add(new ListItem("d2301_20", "※ 在每頁頁面左下方以10 點字型加入您的准考證號碼，右下方以10 點字型加入您的姓名，頁面下方中間以10 點字型加上頁碼"));
                    break;

                // D2401 adds fourteen entries, d2401_01 to d2401_14, and seventeen with the group
                // entries. The last two add a date in the header and footer text to the chart
                // rules of S2401.
                case "D2401":
                    ListAll.Add(new ListItem("d2401_01", "● 紙張設定為橫式"));
                    ListAll.Add(new ListItem("d2401_02", "● 折線圖必須顯示數值標籤"));
                    ListAll.Add(new ListItem("d2401_03", "● 所有金額均以整數計算，小數四捨五入"));
                    ListAll.Add(new ListItem("d2401_04", "● 圖表所示之人事成本包括：<br/>	(1)	部門的每月平均薪資（部門內所有員工每個月薪資之平均）<br/>	(2)	部門的平均未休假獎金（部門內所有員工未休假獎金之平均，其中未休假獎金以第 1 子題之計算方式為準）<br/>	(3)	部門的平均加班費（部門內所有員工加班費之平均，其中加班費以第 2 子題之計算方式為準）"));
                    ListAll.Add(new ListItem("d2401_05", "▲ 圖表標題：「頂新資訊公司各部門人事支出分析圖」"));
                    ListAll.Add(new ListItem("d2401_06", "※ 圖表不加外框"));
                    ListAll.Add(new ListItem("d2401_07", "※ 圖表標題為24 點字型，標題文字不加框線，設定為偏右下方之陰影。圖表標題右側對齊副座標軸"));
                    ListAll.Add(new ListItem("d2401_08", "※ 圖表的主縱軸座標標題「薪資、獎金」（直列），字體為14 點字型。主縱軸使用長條圖表示部門的每月平均薪資及部門的平均未休假獎金，範圍為 0 到200000（每一長度單位為40000），表內需有單位水平格線，字體為12 點字型"));
                    ListAll.Add(new ListItem("d2401_09", "※ 圖表的副縱軸座標標題「加班費」直列，字體為14 點字型。副縱軸使用折線圖表示部門的平均加班費，範圍為 0 到3000（每一長度單位為500），字體為12點字型"));
                    ListAll.Add(new ListItem("d2401_10", "※ 折線圖之轉折點符號設定為方塊，並顯示數值標籤，字體為10 點字型"));
                    ListAll.Add(new ListItem("d2401_11", "※ 橫軸座標標題「部門名稱」（四字橫列），字體為14 點字型。橫軸依「部門名稱」筆劃遞增由左到右排列，每一部門名稱均直列為一行，置於橫軸的下端，字體為 12 點字型"));
                    ListAll.Add(new ListItem("d2401_12", "※ 圖例（Legend）之說明置於圖表左上方，在圖表標題的左側，字體為10 點字型"));
                    ListAll.Add(new ListItem("d2401_13", "※ 在每頁面右上方加入測驗當天的日期，其格式為民國Ｘ年Ｘ月Ｘ日、10 點字型（Ｘ以中文數字表示）"));
                    ListAll.Add(new ListItem("d2401_14", "※ 在每頁頁面左下方以10 點字型加入您的准考證號碼，右下方以10 點字型加入「製作人：」字樣及您的姓名，頁面下方中間以10 點字型加上頁碼"));
                    break;

                // D2501 adds eleven entries, d2501_01 to d2501_11. With the three t2001 entries
                // added first, the caller gets fourteen.
                case "D2501":
                    ListAll.Add(new ListItem("d2501_01", "● 紙張設定為直式"));
                    ListAll.Add(new ListItem("d2501_02", "● 讀取文書檔，以二欄（欄間距為1 公分）、左右對齊方式編排，圖形嵌入第一頁的右上方及左下方。插入的圖形與文字相鄰為八列，每列六個中文字元"));
                    ListAll.Add(new ListItem("d2501_03", "▲ 文件的中央位置，插入浮水印(色彩淡化)，每頁重覆顯示浮水印圖案"));
                    ListAll.Add(new ListItem("d2501_04", "▲ 報告的標題為「民國八十九年公司業務狀況及部門業績報告」"));
                    ListAll.Add(new ListItem("d2501_05", "※ 每個段落開始縮排兩個中文字元"));
                    ListAll.Add(new ListItem("d2501_06", "※ 首頁標題為20 點斜體字型，置中對齊，每頁必須重覆顯示標題"));
                    ListAll.Add(new ListItem("d2501_07", "※ 在標題的下一行靠右加入測驗當天的日期，其格式為民國Ｘ年Ｘ月Ｘ日、12 點字型（Ｘ以中文數字表示）。日期與文書資料之間加上一條雙橫線。每頁重覆顯示標題"));
                    ListAll.Add(new ListItem("d2501_08", "※ 文書資料之文字內容為12 點字型"));
                    ListAll.Add(new ListItem("d2501_09", "※ 插入的圖形需加上外框，右上方之圖形具偏右上方之陰影，左下方之圖形具偏左下方之陰影"));
                    ListAll.Add(new ListItem("d2501_10", "※ 浮水印需加上外框，高為八列，寬為橫跨左右兩欄各四個中文字"));
                    ListAll.Add(new ListItem("d2501_11", "※ 在每頁頁面左下方以10 點字型加入您的准考證號碼，右下方以10 點字型加入您的姓名，頁面下方中間以10 點字型加上頁碼"));
                    break;

                // D3001 adds seven entries after the three t3001 group entries, ten in all.
                case "D3001":
                    ListAll.Add(new ListItem("d3001_01", "★ 檢驗所有檔案是否存在"));
                    ListAll.Add(new ListItem("d3001_02", "△ 紙張設定為 A4 格式，頁面內文之上、下邊界皆為3 公分，左、右邊界亦為3 公分。因印表機紙張定位有所不同時，左、右邊界可允許有少許誤差，惟左、右邊界之總和仍為6 公分"));
                    ListAll.Add(new ListItem("d3001_03", "△ 中文設定為新細明體或細明體字型，英文及數字設定為Times New Roman字型，但圖表的標題皆設為新細明體或細明體"));
                    ListAll.Add(new ListItem("d3001_04", "△ 頁首之下與頁尾之上，各以一條1 點之橫線與本文間相隔，頁首之下的橫線與頁緣距離為3 公分，頁尾之上的橫線與頁緣距離為3 公分。並於頁首左邊以10 點字型加印題組及附件編號，例如「題組三附件一」，且加框線及灰色網底。"));
                    ListAll.Add(new ListItem("d3001_05", "※ 在每頁頁面右上方以10 點字型加入測驗當天的日期，其格式為「民國Ｘ年Ｘ月Ｘ日」（Ｘ皆以阿拉伯數字表示）"));
                    ListAll.Add(new ListItem("d3001_06", "※ 在每頁頁面左下方以10 點字型加入您的姓名、准考證號碼，姓名及准考證號碼間以一個空白予以間隔，並加上外框。頁面右下方以10 點字型加上頁碼，其格式為「第X頁」，如「第1頁」"));
                    ListAll.Add(new ListItem("d3001_07", "●【附件一】、【附件二】、【附件五】紙張設定為直式；<br/>　【附件三】、【附件四】紙張設定為橫式"));
                    break;

                // D3101 adds fifteen entries, and d3101_03 has an empty text. It still counts, so
                // the result with the group entries is eighteen, one of them blank.
                case "D3101":
                    ListAll.Add(new ListItem("d3101_01", "● 紙張設定為直式"));
                    ListAll.Add(new ListItem("d3101_02", "● 以年資遞減排序方式製表，其中若年資相同，則以部門名稱遞增排序"));
                    ListAll.Add(new ListItem("d3101_03", ""));
                    ListAll.Add(new ListItem("d3101_04", "● 年齡：30～40 歲"));
                    ListAll.Add(new ListItem("d3101_05", "● 歷練：曾在以前公司或本公司擔任過「研發」相關職務，且未曾在本公司擔任過「研發經理」一職"));
                    ListAll.Add(new ListItem("d3101_06", "● 專長為：「電子電路」或「數位電路」"));
                    ListAll.Add(new ListItem("d3101_07", "● 在本公司年資：三年(含)以上"));
                    ListAll.Add(new ListItem("d3101_08", "▲ 報表標題：<br/>主標題：「頂新資訊公司」<br/>副標題：「90 年研發經理候選人名單」"));
                    ListAll.Add(new ListItem("d3101_09", "▲ 報表含「姓名、現任職稱、部門名稱、年齡、年資」等欄位"));
                    ListAll.Add(new ListItem("d3101_10", "※ 主標題為20 點字型，置中對齊，並加網底。副標題為16 點字型，置中對齊，並加單線底線。主標題與副標題之間，以一空白列間隔"));
                    ListAll.Add(new ListItem("d3101_11", "※ 欄位的名稱為12 點字型，每個欄位以一個（含）以上的空白予以間隔，且下標以一條2 1/4 點之橫線。其中「現任職稱」請參考人事主檔(employee.xml)之「現任職稱」"));
                    ListAll.Add(new ListItem("d3101_12", "※ 副標題與欄位的名稱列之間以一空白列予以間隔"));
                    ListAll.Add(new ListItem("d3101_13", "※ 欄位內各項資料，皆以置中對齊方式編排"));
                    ListAll.Add(new ListItem("d3101_14", "※ 在每頁頁面右上方以10 點字型加入測驗當天的日期，其格式為「民國Ｘ年Ｘ月Ｘ日」（Ｘ皆以阿拉伯數字表示）"));
                    ListAll.Add(new ListItem("d3101_15", "※ 在每頁頁面左下方以10 點字型加入您的姓名、准考證號碼，姓名及准考證號碼間以一個空白予以間隔，並加上外框。頁面右下方以10 點字型加上頁碼，其格式為「第X頁」，如「第1頁」"));
                    break;

                // D3201 adds sixteen entries, d3201_01 to d3201_16, and nineteen with the group
                // entries.
                case "D3201":
                    ListAll.Add(new ListItem("d3201_01", "● 紙張設定為直式"));
                    ListAll.Add(new ListItem("d3201_02", "● 以課別遞增排序方式製表，其中若部門名稱相同，則以姓名遞增排序"));
                    ListAll.Add(new ListItem("d3201_03", "● 90 年度業績 ＝產品「單價」× 90 年度銷售「數量」，並彙總"));
                    ListAll.Add(new ListItem("d3201_04", "● 沒有業績的業務員，不須列印"));
                    ListAll.Add(new ListItem("d3201_05", "● 業績達成率 ＝（90 年度業績 ÷ 90 年度業績目標），以 % 表示，計算至百分比小數點第二位，小數點第三位四捨五入"));
                    ListAll.Add(new ListItem("d3201_06", "● 達成毛利 ＝ (產品之「單價」-產品之「成本」) ×「數量」，並彙總"));
                    ListAll.Add(new ListItem("d3201_07", "● 所有課別列印完畢後，加印一列總計金額，計算出整個業務部門業績目標、90 年業績、達成毛利之總和"));
                    ListAll.Add(new ListItem("d3201_08", "▲ 報表標題：<br/>主標題：「頂新資訊公司」<br/>副標題：「90 年業務部門業績匯總報表」"));
                    ListAll.Add(new ListItem("d3201_09", "▲ 報表含「部門名稱、業務姓名、業績目標、90 年業績、業績達成率、達成毛利」等欄位"));
                    ListAll.Add(new ListItem("d3201_10", "※ 主標題為20 點字型，置中對齊，並加網底。副標題為16 點字型，置中對齊，並加單線底線。主標題與副標題之間，以一空白列間隔"));
                    ListAll.Add(new ListItem("d3201_11", "※ 欄位的名稱為12 點字型，每個欄位以一個（含）以上的空白予以間隔，且其下須標以一條2 1/4 點之橫線"));
                    ListAll.Add(new ListItem("d3201_12", "※ 副標題與欄位的名稱列之間以一空白列予以間隔"));
                    ListAll.Add(new ListItem("d3201_13", "※ 報表內數值欄位皆以靠右對齊方式編排"));
                    ListAll.Add(new ListItem("d3201_14", "※ 最後一列「總計金額」字樣靠左對齊，整列之上須標以一條1 1/2 點之橫線，之下須標以一條1 1/2 點之雙橫線。「總計金額」列與所列印最後一個課的資料間，以三列空白列予以間，且整列加上網底"));
                    ListAll.Add(new ListItem("d3201_15", "※ 在每頁頁面右上方以10 點字型加入測驗當天的日期，其格式為「民國Ｘ年Ｘ月Ｘ日」（Ｘ皆以阿拉伯數字表示）"));
                    ListAll.Add(new ListItem("d3201_16", "※ 在每頁左下方以10 點字型加入您的姓名、准考證號碼，姓名及准考證號碼間以一個空白予以間隔，並加上外框。頁面右下方以10 點字型加上頁碼，其格式為「第X頁」，如「第1頁」"));
                    break;

                // D3301 adds twenty-three entries, d3301_01 to d3301_23, and twenty-six with the
                // group entries, the largest result in group 3.
                case "D3301":
                    ListAll.Add(new ListItem("d3301_01", "● 報表為橫式列印"));
                    ListAll.Add(new ListItem("d3301_02", "● 以課別遞增排序方式分別製表，並於每一課開始列加入課別名稱"));
                    ListAll.Add(new ListItem("d3301_03", "● 每一課內列出該課員工之相關資料，並依業務姓名筆劃遞增排序"));
                    ListAll.Add(new ListItem("d3301_04", "● 於員工資料列印完畢後，加印一列「部門加總」，計算出該課業績目標、90 年業績、達成毛利、業績獎金之總和"));
                    ListAll.Add(new ListItem("d3301_05", "● 90 年業績 ＝ 產品「單價」× 90 年度銷售「數量」，並彙總"));
                    ListAll.Add(new ListItem("d3301_06", "● 沒有業績的業務員，不須列印"));
                    ListAll.Add(new ListItem("d3301_07", "● 業績達成率 ＝（90 年度業績 ÷ 90 年度業績目標），以 % 表示，計算至百分比小數點第二位，小數點第三位四捨五入"));
                    ListAll.Add(new ListItem("d3301_08", "● 達成毛利 ＝ 產品（「單價」-「成本」）×「數量」，並彙總"));
                    ListAll.Add(new ListItem("d3301_09", "● 毛利達成率 ＝（達成毛利 ÷ 業績目標），以 % 表示，計算至百分比小數點第二位，小數點第三位四捨五入"));
                    ListAll.Add(new ListItem("d3301_10", "● 業績達成率需達到60％，毛利達成率需達到25％才發給業績獎金"));
                    ListAll.Add(new ListItem("d3301_11", "● 業績獎金 ＝ 年薪 × 40％ × 業績達成率，金額以整數計算，小數後無條件捨去"));
                    ListAll.Add(new ListItem("d3301_12", "● 年薪 ＝ 目前月薪資 × 12"));
                    ListAll.Add(new ListItem("d3301_13", "▲ 報表標題：<br/>主標題：「頂新資訊公司」<br/>副標題：「90 年業務部門業績獎金報表」"));
                    ListAll.Add(new ListItem("d3301_14", "▲ 報表含「部門名稱、業務姓名、年薪、業績目標、90 年業績、業績達成率、達成毛利、毛利達成率、業績獎金」等欄位"));
                    ListAll.Add(new ListItem("d3301_15", "※ 每一頁報表皆有標題及欄位名稱"));
                    ListAll.Add(new ListItem("d3301_16", "※ 主標題為20 點字型，置中對齊，並加網底。副標題為16 點字型，置中對齊，並加單線底線"));
                    ListAll.Add(new ListItem("d3301_17", "※ 欄位的名稱以12 點字型列印，每個欄位以一個（含）以上的空白予以間隔，且上下皆標以一條2 1/4 點之橫線"));
                    ListAll.Add(new ListItem("d3301_18", "※ 副標題與欄位的名稱列之間以一空白列予以間隔"));
                    ListAll.Add(new ListItem("d3301_19", "※ 課別名稱與部門名稱欄對齊，且課與課間以二空白列予以間隔"));
                    ListAll.Add(new ListItem("d3301_20", "※ 報表內數值欄位皆以靠右對齊方式編排"));
                    ListAll.Add(new ListItem("d3301_21", "※ 「部門加總」字樣與部門名稱欄對齊。「部門加總」列之上須標以一條1 1/2 點之橫線，之下須標以一條1 1/2 點之雙橫線，整列加網底"));
                    ListAll.Add(new ListItem("d3301_22", "※ 在每頁頁面右上方以10 點字型加入測驗當天的日期，其格式為「民國Ｘ年Ｘ月Ｘ日」（Ｘ皆以阿拉伯數字表示）"));
                    ListAll.Add(new ListItem("d3301_23", "※ 在每頁頁面左下方以10 點字型加入您的姓名、准考證號碼，姓名及准考證號碼間以一個空白予以間隔，並加上外框。頁面右下方以10 點字型加上頁碼，其格式為「第X頁」，如「第1頁」"));
                    break;

                // D3401 adds eleven entries, d3401_01 to d3401_11, and fourteen with the group
                // entries.
                case "D3401":
                    ListAll.Add(new ListItem("d3401_01", "● 紙張設定為橫式"));
                    ListAll.Add(new ListItem("d3401_02", "● 資料標記位於每條立體長條圖之上，計算到小數點第一位，並將第二位四捨五入"));
                    ListAll.Add(new ListItem("d3401_03", "▲ 圖表標題：「90 年業務部門各課業績分析圖」"));
                    ListAll.Add(new ListItem("d3401_04", "※ 圖表不加外框"));
                    ListAll.Add(new ListItem("d3401_05", "※ 圖表標題為24 點字型，靠上置中對齊，並加外框及陰影"));
                    ListAll.Add(new ListItem("d3401_06", "※ 縱軸座標標題「業績[萬新台幣]」（逆時針旋轉90 度），字體為14 點字型。長條圖表示各課的總業績，範圍為0 到30000（每一長度單位為5000），表內需有單位水平格線，字體為12 點字型"));
                    ListAll.Add(new ListItem("d3401_07", "※ 橫軸座標無標題。橫軸依課別筆劃遞增由左到右排列，每一課名稱均橫列，置於橫軸的下端，字體為12 點字型"));
                    ListAll.Add(new ListItem("d3401_08", "※ 無圖例（Legend）"));
                    ListAll.Add(new ListItem("d3401_09", "※ 圖表內的資料標記，字體為12 點字型"));
                    ListAll.Add(new ListItem("d3401_10", "※ 在每頁頁面右上方以10 點字型加入測驗當天的日期，其格式為「民國Ｘ年Ｘ月Ｘ日」（Ｘ皆以阿拉伯數字表示）"));
                    ListAll.Add(new ListItem("d3401_11", "※ 在每頁頁面左下方以10 點字型加入您的姓名、准考證號碼，姓名及准考證號碼間以一個空白予以間隔，並加上外框。頁面右下方以10 點字型加上頁碼，其格式為「第X頁」，如「第1頁」"));
                    break;

                // D3501 adds fourteen entries, d3501_01 to d3501_14, and seventeen with the group
                // entries. The two image sizes are stated separately in d3501_04 and d3501_05.
                case "D3501":
                    ListAll.Add(new ListItem("d3501_01", "● 紙張設定為直式"));
                    ListAll.Add(new ListItem("d3501_02", "● 讀取文書檔，文書上下對齊直式編排"));
                    ListAll.Add(new ListItem("d3501_03", "● 圖形檔之圖形嵌入文件左上方"));
                    ListAll.Add(new ListItem("d3501_04", "● 將第 4 題所完成之圖嵌入文件右下方，圖形的高為 4 公分，寬為 6 公分"));
                    ListAll.Add(new ListItem("d3501_05", "● 將圖形檔之圖形，嵌入文件左上方，圖形的高為 4 公分，寬為 4 公分"));
                    ListAll.Add(new ListItem("d3501_06", "▲ 報告的標題為「90 年公司業務部門業績報告」"));
                    ListAll.Add(new ListItem("d3501_07", "※ 每段落開始縮排兩個中文字元"));
                    ListAll.Add(new ListItem("d3501_08", "※ 首頁標題橫列，為20 點斜體字型，加雙底線，置中對齊，每頁必須重覆顯示標題"));
                    ListAll.Add(new ListItem("d3501_09", "※ 文書資料與頁首之下的橫線距離為2 公分，內容為12 點字型"));
                    ListAll.Add(new ListItem("d3501_10", "※ 右下方的圖形，加外框，圖形位置分別與右邊界和下邊界對齊。圖形具矩形的文繞圖效果，上方與左方文字距外框距離為0.5 公分"));
                    ListAll.Add(new ListItem("d3501_11", "※ 左上方的圖形，加外框，圖形位置與上邊界的橫線距離為2 公分，且和左邊界對齊；圖形具矩形的文繞圖效果，下方與右方文字距外框距離為0.5公分"));
                    ListAll.Add(new ListItem("d3501_12", "※ 文書資料每個段落，對齊方式採為左右對齊"));
                    ListAll.Add(new ListItem("d3501_13", "※ 在每頁頁面右上方以10 點字型加入測驗當天的日期，其格式為「民國Ｘ年Ｘ月Ｘ日」（Ｘ皆以阿拉伯數字表示）"));
                    ListAll.Add(new ListItem("d3501_14", "※ 在每頁頁面左下方以10 點字型加入您的姓名、准考證號碼，姓名及准考證號碼間以一個空白予以間隔，並加上外框。頁面右下方以10 點字型加上頁碼，其格式為「第X頁」，如「第1頁」"));
                    break;

                // D4001 adds seven entries after the three t4001 group entries, ten in all.
                case "D4001":
                    ListAll.Add(new ListItem("d4001_01", "★ 檢驗所有檔案是否存在"));
                    ListAll.Add(new ListItem("d4001_02", "△ 紙張設定為 A4 格式，頁面內文之上、下邊界皆為3 公分，左、右邊界亦為3 公分。因印表機紙張定位有所不同時，左、右邊界可允許有少許誤差，惟左、右邊界之總和仍為6 公分"));
                    ListAll.Add(new ListItem("d4001_03", "△ 中文設定為新細明體或細明體字型，英文及數字設定為Times New Roman字型，但圖表的標題皆設為新細明體或細明體"));
                    ListAll.Add(new ListItem("d4001_04", "△ 頁首之下與頁尾之上，各以一條1 點之橫線與本文間相隔，頁首之下的橫線與頁緣距離為3 公分，頁尾之上的橫線與頁緣距離為3 公分。並於頁首左邊以10 點字型加印題組及附件編號，例如「題組四附件一」，且加框線及灰色網底。"));
                    ListAll.Add(new ListItem("d4001_05", "※【附件一】、【附件三】、【附件四】、【附件五】在每頁頁面左下方以10 點字型加入您的姓名、准考證號碼，姓名及准考證號碼間以一個空白予以間隔。頁面右下方以 10 點字型加上頁碼"));
                    ListAll.Add(new ListItem("d4001_06", "※【附件二】在每頁頁面左下方以 10 點字型加入您的姓名、准考證號碼，姓名及准考證號碼間以一個空白予以間隔。頁面右下方以10 點字型加上頁碼，格式：第X頁，如「第1頁」"));
                    ListAll.Add(new ListItem("d4001_07", "●【附件一】、【附件二】、【附件四】、【附件五】紙張設定為直式；<br/>　【附件三】紙張設定為橫式"));
                    break;

                // D4101 adds twenty-five entries, d4101_01 to d4101_25, and twenty-eight with the
                // group entries. This is the largest single 'D' case.
                case "D4101":
                    ListAll.Add(new ListItem("d4101_01", "● 紙張設定為直式"));
                    ListAll.Add(new ListItem("d4101_02", "● 資料內容分三個層次：第一個層次先依序列出各部門名稱，並依「業務一課」、「業務二課」、… 遞增排序，最後再列出公司年度總和；第二個層次為主管姓名及部門總和；第三個層次為業務員姓名，依姓名筆劃遞增排序"));
                    ListAll.Add(new ListItem("d4101_03", "● 個人之達成業績係指業務員個人所完成的業績總和。<br/>　 業績 = 產品「單價」× 交易「數量」"));
                    ListAll.Add(new ListItem("d4101_04", "● 個人達成業績若為零者，不須列印"));
                    ListAll.Add(new ListItem("d4101_05", "● 業績達成率＝（達成業績 ÷ 業績目標）以百分比表示，計算到小數點第一位，並將第二位四捨五入"));
                    ListAll.Add(new ListItem("d4101_06", "● 毛利＝（各項產品的單價 － 各項產品的成本） × 銷售數量"));
                    ListAll.Add(new ListItem("d4101_07", "▲ (1)（在主管姓名欄位下列出）「部門總和」標題"));
                    ListAll.Add(new ListItem("d4101_08", "● (2)（在業績目標欄位下列出）部門內所有業務同仁業績目標之總和"));
                    ListAll.Add(new ListItem("d4101_09", "● (3)（在達成業績欄位下列出）部門內所有業務同仁達成業績之總和"));
                    ListAll.Add(new ListItem("d4101_10", "● (4)（在業績達成率欄位下列出）部門的業績達成率"));
                    ListAll.Add(new ListItem("d4101_11", "● (5)（在毛利欄位下列出）部門內所有業務同仁毛利之總和"));
                    ListAll.Add(new ListItem("d4101_12", "▲ (1)（在部門名稱欄位下列出）「公司年度總和」標題"));
                    ListAll.Add(new ListItem("d4101_13", "● (2)（在業績目標欄位下列出）公司內所有部門業績目標之總和"));
                    ListAll.Add(new ListItem("d4101_14", "● (3)（在達成業績欄位下列出）公司內所有部門達成業績之總和"));
                    ListAll.Add(new ListItem("d4101_15", "● (4)（在業績達成率欄位下列出）公司的總業績達成率"));
                    ListAll.Add(new ListItem("d4101_16", "● (5)（在毛利欄位下列出）公司內所有部門毛利之總和"));
                    ListAll.Add(new ListItem("d4101_17", "▲ 報表標題：「90 年公司各部門業績統計報表」"));
                    ListAll.Add(new ListItem("d4101_18", "▲ 報表含「部門名稱、主管姓名、業務員姓名、業績目標、達成業績、業績達成率、毛利」等欄位"));
                    ListAll.Add(new ListItem("d4101_19", "※ 每一頁報表均有標題，標題為18 點字型，置中對齊，並加單線底線"));
                    ListAll.Add(new ListItem("d4101_20", "※ 在標題的下一行靠右加入測驗當天的日期，其格式為31-Jan-2001、12 點字型"));
                    ListAll.Add(new ListItem("d4101_21", "※ 欄位的名稱為，12 點字型，每個欄位以一個（含）以上的空白予以間隔，且上下均標以一條2 1/4 點之橫線分別與標題、日期及資料內容相隔開"));
                    ListAll.Add(new ListItem("d4101_22", "※ 部門總和之記錄置於該部門同仁的記錄下，並以一條1 點之橫線與其相隔，與下一個部門間以一空白列相間隔，但與公司年度總和之記錄以二空白列相間隔"));
                    ListAll.Add(new ListItem("d4101_23", "※ 全部的數字資料，一律靠右對齊(含欄位的標題)，其餘靠左對齊"));
                    ListAll.Add(new ListItem("d4101_24", "※ 報表最後的「公司年度總和」記錄之下，需標一條2 1/4 點之橫線"));
                    ListAll.Add(new ListItem("d4101_25", "※ 在每頁頁面左下方以10 點字型加入您的姓名、准考證號碼，姓名及准考證號碼間以一個空白予以間隔。頁面右下方以 10 點字型加上頁碼"));
                    break;

                // D4201 adds thirteen entries, d4201_01 to d4201_13, and sixteen with the group
                // entries.
                case "D4201":
                    ListAll.Add(new ListItem("d4201_01", "● 紙張設定為直式"));
                    ListAll.Add(new ListItem("d4201_02", "● 交易額請以萬元為單位，列印到小數點第二位，並將第三位四捨五入"));
                    ListAll.Add(new ListItem("d4201_03", "● 佔公司營業額＝(該公司交易額 ÷ 本公司業績總和)之百分比，計算到小數點第二位，並將第三位四捨五入"));
                    ListAll.Add(new ListItem("d4201_04", "● 列印的資料內容為90 年與公司交易額佔公司總營業額3%以上（含）的客戶寶號，依交易額遞減排序，其中交易額相同者，以客戶寶號筆劃遞增排序"));
                    ListAll.Add(new ListItem("d4201_05", "▲ 報表標題：「90 年公司重要客戶交易統計」"));
                    ListAll.Add(new ListItem("d4201_06", "▲ 報表含「客戶寶號、交易額、佔公司營業額、業務員姓名（負責該客戶之業務員之姓名）」等欄位"));
                    ListAll.Add(new ListItem("d4201_07", "※ 標題為 18 點斜體字型，置中對齊，並加單線底線"));
                    ListAll.Add(new ListItem("d4201_08", "※ 在標題的下一行靠右加入測驗當天的日期，其格式為 31-Jan-2001、12 點字型"));
                    ListAll.Add(new ListItem("d4201_09", "※ 欄位的名稱依序為「客戶寶號、交易額、佔公司營業額、業務員姓名」，14 點字型，每個欄位以一個（含）以上的空白予以間隔，且上下均標以一條2 1/4 點之橫線，分別與標題、日期及資料內容相隔開"));
                    ListAll.Add(new ListItem("d4201_10", "※ 欄位內容「客戶寶號」，靠左對齊，其餘欄位置中對齊"));
                    ListAll.Add(new ListItem("d4201_11", "※ 每一筆資料記錄皆以一空白列相隔開"));
                    ListAll.Add(new ListItem("d4201_12", "※ 於最後一列資料記錄後加印一條 2 1/4 點之橫線。並於橫線下加入「交易額單位：新台幣萬元」字樣，靠右對齊"));
                    ListAll.Add(new ListItem("d4201_13", "※ 在每頁頁面左下方以 10 點字型加入您的姓名、准考證號碼，姓名及准考證號碼間以一個空白予以間隔。頁面右下方以10 點字型加上頁碼，格式：第X頁，如「第1頁」"));
                    break;

                // D4301 adds twelve entries, d4301_01 to d4301_12, and fifteen with the group
                // entries.
                case "D4301":
                    ListAll.Add(new ListItem("d4301_01", "● 紙張設定為橫式"));
                    ListAll.Add(new ListItem("d4301_02", "● 每一部門均有三條立體長條圖形，左側為部門總業績目標，中間為部門總達成業績，右側為毛利"));
                    ListAll.Add(new ListItem("d4301_03", "● 每條立體長條圖資料標記，以萬元為單位，計算到小數點第二位，並將第三位四捨五入"));
                    ListAll.Add(new ListItem("d4301_04", "▲ 圖表標題：「90 年公司營業部門之業績目標、達成業績、毛利比較圖」"));
                    ListAll.Add(new ListItem("d4301_05", "※ 圖表需加粗外框"));
                    ListAll.Add(new ListItem("d4301_06", "※ 圖表標題為 16 點斜體字型，框內靠上置中對齊，並加單線底線"));
                    ListAll.Add(new ListItem("d4301_07", "※ 在圖表右上加入測驗當天的日期，其格式為 31-Jan-2001、12 點字型"));
                    ListAll.Add(new ListItem("d4301_08", "※ 縱軸座標標題「金額」（二字直列），縱軸上方並需標示「單位：萬元」，字體為14 點字型。縱軸每一長度單位為5000 萬元，範圍為0 到40000 萬元，表內需有單位水平格線，字體為10 點字型"));
                    ListAll.Add(new ListItem("d4301_09", "※ 橫軸依「業務一課」至「業務四課」由左到右排列，每一部門名稱均直列為一行，置於橫軸的下端，字體為10 點字型。橫軸座標標題「部門名稱」（四字橫列），置於「業務二課」與「業務三課」等字的下方置中，字體為14 點字型"));
                    ListAll.Add(new ListItem("d4301_10", "※ 圖例（Legend）之說明置於圖表外框內的右下，字型格式為10 點字型"));
                    ListAll.Add(new ListItem("d4301_11", "※ 每條立體長條圖資料標記之字型格式為10 點字型"));
                    ListAll.Add(new ListItem("d4301_12", "※ 在每頁頁面左下方以10 點字型加入您的姓名、准考證號碼，姓名及准考證號碼間以一個空白予以間隔。頁面右下方以10 點字型加上頁碼"));
                    break;

                // D4401 adds fourteen entries. Here the bonus rule is d4401_01 and orientation is
                // d4401_02, while most 'D' cases put orientation first. With the group entries the
                // total is seventeen.
                case "D4401":
                    ListAll.Add(new ListItem("d4401_01", "● 業績獎金，以整數計算，小數點後四捨五入，發放方式為：<br/>	(1)	「業績達成率」達到 75%（含）者，獎金發放方式為： <br/>　　部門毛利 × 2% ×  業績達成率<br/>	(2)	「業績達成率」未達到 75%者，獎金發放方式為： <br/>　　全年年薪 × 30% ×  業績達成率<br/>其中 「業績達成率」及「毛利」係分別指該部門「業績達成率」的總和及「毛利」的總和，而「年薪」及「獎金」則分別指該業務部門主管的「年薪」及「獎金」"));
                    ListAll.Add(new ListItem("d4401_02", "● 紙張設定為直式"));
                    ListAll.Add(new ListItem("d4401_03", "● 業績達成率以百分比表示，計算到小數點第二位，並將第三位四捨五入"));
                    ListAll.Add(new ListItem("d4401_04", "● 年薪＝ 月薪 × 12"));
                    ListAll.Add(new ListItem("d4401_05", "● 部門主管獎金總計為各部門獎金之總和"));
                    ListAll.Add(new ListItem("d4401_06", "● 資料內容依業績達成率遞增排序，業績達成率相同者以部門名稱筆劃遞增排序"));
                    ListAll.Add(new ListItem("d4401_07", "▲ 報表標題：「90 年業務部門主管業績獎金統計表」"));
                    ListAll.Add(new ListItem("d4401_08", "▲ 報表含「部門名稱 主管姓名 業績達成率 毛利 年薪 獎金」等欄位"));
                    ListAll.Add(new ListItem("d4401_09", "※ 標題為 18 點斜體字型，置中對齊，並加單線底線"));
                    ListAll.Add(new ListItem("d4401_10", "※ 在標題的下一行靠右加入測驗當天的日期，其格式為 31-Jan-2001、12 點字型"));
                    ListAll.Add(new ListItem("d4401_11", "※ 欄位的名稱為 14 點字型，每個欄位以一個（含）以上的空白予以間隔，且上下均標以一條2 1/4 點之橫線，分別與標題、日期及資料內容相隔開"));
                    ListAll.Add(new ListItem("d4401_12", "※ 每一筆資料記錄皆以一空白列相隔開"));
                    ListAll.Add(new ListItem("d4401_13", "※ 最後在年薪欄位下加上「部門主管獎金總計」，但數值資料與獎金欄位對齊，且下標以一條2 1/4 點之橫線"));
                    ListAll.Add(new ListItem("d4401_14", "※ 在每頁頁面左下方以10 點字型加入您的姓名、准考證號碼，姓名及准考證號碼間以一個空白予以間隔。頁面右下方以10 點字型加上頁碼"));
                    break;

                // D4501 adds thirteen entries, d4501_01 to d4501_13, and sixteen with the group
                // entries.
                case "D4501":
                    ListAll.Add(new ListItem("d4501_01", "● 紙張設定為直式"));
                    ListAll.Add(new ListItem("d4501_02", "● 圖形內之圓形圖為「分裂式立體圓形圖」，並於每一分裂部份標示部門名稱及其達成業績所佔公司總業績之比例。比例計算到小數點第二位，並將第三位四捨五入"));
                    ListAll.Add(new ListItem("d4501_03", "● 讀取文書檔，以三欄（每欄欄寬均為10 個中文字元）、左右對齊方式編排，立體圓形圖嵌入第二及第三欄的上方，與第一段文章之首列平齊"));
                    ListAll.Add(new ListItem("d4501_04", "● 立體圓形圖嵌入第二及第三欄的上方，寬度為第二欄及第三欄之寬度，高度為十列"));
                    ListAll.Add(new ListItem("d4501_05", "▲ 報告的標題為「90 年公司業務狀況及部門業績報告」"));
                    ListAll.Add(new ListItem("d4501_06", "▲ 圓形圖之標題為「營業部門達成業績比例圖」"));
                    ListAll.Add(new ListItem("d4501_07", "※ 每段落開始縮排兩個中文字元"));
                    ListAll.Add(new ListItem("d4501_08", "※ 標題為 18 點斜體字型，置中對齊，並加單線底線"));
                    ListAll.Add(new ListItem("d4501_09", "※ 在標題的下一行靠右加入測驗當天的日期，其格式為 31-Jan-2001、12 點字型。日期與文書資料之距離為一列"));
                    ListAll.Add(new ListItem("d4501_10", "※ 文書資料之內容為12 點字型"));
                    ListAll.Add(new ListItem("d4501_11", "※ 圖形與第一段文章之首列平齊，與第二欄及第三欄之距離為一列"));
                    ListAll.Add(new ListItem("d4501_12", "※ 圖形外加細框，並將標題置於外框上緣之內、圓形圖之上"));
                    ListAll.Add(new ListItem("d4501_13", "※ 在每頁頁面左下方以 10 點字型加入您的姓名及准考證號碼，以一個空白予以間隔。頁面右下方以10 點字型加上頁碼"));
                    break;

                // D5001 adds seven entries after the three t5001 group entries, ten in all.
                case "D5001":
                    ListAll.Add(new ListItem("d5001_01", "★ 檢驗所有檔案是否存在"));
                    ListAll.Add(new ListItem("d5001_02", "△ 紙張設定為 A4 格式，頁面內文之上、下邊界皆為3 公分，左、右邊界亦為3 公分。因印表機紙張定位有所不同時，左、右邊界可允許有少許誤差，惟左、右邊界之總和仍為6 公分"));
                    ListAll.Add(new ListItem("d5001_03", "△ 中文設定為新細明體或細明體字型，英文及數字設定為Times New Roman字型，但圖表的標題皆設為新細明體或細明體"));
                    ListAll.Add(new ListItem("d5001_04", "△ 頁首之下與頁尾之上，各以一條1 點之橫線與本文間相隔，頁首之下的橫線與頁緣距離為3 公分，頁尾之上的橫線與頁緣距離為3 公分。並於頁首左邊以10 點字型加印題組及附件編號，例如「題組五附件一」，且加框線及灰色網底。"));
                    ListAll.Add(new ListItem("d5001_05", "※ 每頁頁面右上方以10 點字型加上頁碼，其格式為「PageX」，如「Page1」"));
                    ListAll.Add(new ListItem("d5001_06", "※ 每頁頁面的下方中間處以10 點字型加上您的准考證號碼"));
                    ListAll.Add(new ListItem("d5001_07", "●【附件一】、【附件二】、【附件五】紙張設定為直式<br/>　【附件三】、【附件四】紙張設定為橫式"));
                    break;

                // D5101 adds nineteen entries, d5101_01 to d5101_19, and twenty-two with the group
                // entries.
                case "D5101":
                    ListAll.Add(new ListItem("d5101_01", "● 紙張設定為直式"));
                    ListAll.Add(new ListItem("d5101_02", "● 「總額」為該筆交易之「單價」 ╳ 「數量」"));
                    ListAll.Add(new ListItem("d5101_03", "● 資料內容依「總額」遞減排序，總額相同者依「單價」遞減、「數量」遞減、「業務姓名」遞增排序"));
                    ListAll.Add(new ListItem("d5101_04", "● 資料內容為民國 90 年「總額」大於 10,000,000（含）的所有交易"));
                    ListAll.Add(new ListItem("d5101_05", "▲ 報表標題：「民國90 年產品銷售狀況」"));
                    ListAll.Add(new ListItem("d5101_06", "▲ 報表含「業務姓名、客戶寶號、數量、單價、總額」等欄位"));
                    ListAll.Add(new ListItem("d5101_07", "※ 每一頁報表均有標題，標題為16 點斜體字型，置中對齊，並加單線底線"));
                    ListAll.Add(new ListItem("d5101_08", "※ 每一頁報表均有欄位名稱"));
                    ListAll.Add(new ListItem("d5101_09", "※ 全部的數字資料，一律靠右對齊(含欄位的標題)，其餘靠左對齊"));
                    ListAll.Add(new ListItem("d5101_10", "※ 欄位名稱為12 點字型，每個欄位以一個（含）以上的空白予以間隔"));
                    ListAll.Add(new ListItem("d5101_11", "※ 欄位名稱列之上、下均標以一條2 1/4 點之橫線，分別與標題及資料內容相隔開"));
                    ListAll.Add(new ListItem("d5101_12", "※ 標題與欄位名稱列間有一空白列"));
                    ListAll.Add(new ListItem("d5101_13", "※ 資料內容為12 點字型"));
                    ListAll.Add(new ListItem("d5101_14", "※ 資料記錄欄位與欄位間以一條1 1/2 點之直線相隔開"));
                    ListAll.Add(new ListItem("d5101_15", "※ 最後一筆資料內容之下加一條2 1/4 點之橫線"));
                    ListAll.Add(new ListItem("d5101_16", "※ 列印時所有數字，每三位加一逗號，例如：41,500，並靠右對齊"));
                    ListAll.Add(new ListItem("d5101_17", "※ 與標題列同列的左邊以12 點字型加入測驗當天的日期，其格式為「2001-01-31」。與標題列同列的右邊以12 點字型加入您的姓名"));
                    ListAll.Add(new ListItem("d5101_18", "※ 每頁頁面右上方以10 點字型加上頁碼，其格式為「PageX」，如「Page1」"));
                    ListAll.Add(new ListItem("d5101_19", "※ 每頁頁面的下方中間處以10 點字型加上您的准考證號碼"));
                    break;

                // D5201 adds twenty-three entries, d5201_01 to d5201_23, and twenty-six with the
                // group entries.
                case "D5201":
                    ListAll.Add(new ListItem("d5201_01", "● 紙張設定為直式"));
                    ListAll.Add(new ListItem("d5201_02", "● 資料內容為民國 90 年的所有交易"));
                    ListAll.Add(new ListItem("d5201_03", "● 資料內容依「部門名稱」分組，且依「部門名稱」遞增排序，每一「部門名稱」只能出現一次（亦即「部門名稱」不重複列印）"));
                    ListAll.Add(new ListItem("d5201_04", "● 針對每一個「部門名稱」列出其所屬「業務姓名」之交易，依「業務姓名」遞增排序，但沒有任何交易之「業務姓名」不用列印"));
                    ListAll.Add(new ListItem("d5201_05", "● 接著，針對每一個「業務姓名」計算其每一「客戶寶號」之「總額」，並將同一「業務姓名」之資料記錄集中在一起，依「總額」遞減排序"));
                    ListAll.Add(new ListItem("d5201_06", "● 單筆交易之「總額」 = 「單價」 × 「數量」，其中：<br/>同一「客戶寶號」若有多筆交易，應將其「總額」予以加總，因此，對某一「業務姓名」而言，每一「客戶寶號」只出現一次"));
                    ListAll.Add(new ListItem("d5201_07", "● 在同一「業務姓名」所有資料記錄下、「總額」欄位中應列出該「業務姓名」之「總額」小計，「總額」小計與資料記錄間以一條 1 1/2 點之橫線相隔，每一「業務姓名」只能出現一次，即「業務姓名」不重複列印"));
                    ListAll.Add(new ListItem("d5201_08", "● 在同一「部門名稱」所有資料記錄下，加印一列「部門加總」，並計算出該部門所有「業務姓名」之「總額」的加總"));
                    ListAll.Add(new ListItem("d5201_09", "● 所有部門列印完畢後，加印一列「銷售總額」，計算出所有部門加總之總和"));
                    ListAll.Add(new ListItem("d5201_10", "▲ 報表標題：「民國 90 年業務部門銷售狀況與統計」"));
                    ListAll.Add(new ListItem("d5201_11", "▲ 報表含  部門名稱、業務姓名、客戶寶號、聯絡人、總額  等欄位"));
                    ListAll.Add(new ListItem("d5201_12", "※ 每一頁報表均有標題，標題為 16 點字型，置中對齊，並加外框"));
                    ListAll.Add(new ListItem("d5201_13", "※ 每一頁報表均有欄位名稱，欄位名稱為 12 點字型，每個欄位以一個（含）以上的空白予以間隔。欄位的上下各標示 2 1/4 的橫線"));
                    ListAll.Add(new ListItem("d5201_14", "※ 資料內容為 12 點字型"));
                    ListAll.Add(new ListItem("d5201_15", "※ 標題與欄位名稱之間，以一空白列間隔"));
                    ListAll.Add(new ListItem("d5201_16", "※ 資料記錄欄位與欄位間，不要以直線相隔"));
                    ListAll.Add(new ListItem("d5201_17", "※ 列印時所有數字每三位加一逗號，例如：41,500，並靠右對齊"));
                    ListAll.Add(new ListItem("d5201_18", "※ 在同一「業務姓名」之資料記錄下，「總額」小計與資料記錄間再以一條1 1/2 點之短橫線相隔，不同「業務姓名」資料記錄間以一空白列相隔"));
                    ListAll.Add(new ListItem("d5201_19", "※ 在同一「部門名稱」所有資料記錄下之「部門加總」列中，加上「部門加總」四個字，並與「部門名稱」欄位對齊；「部門加總」之金額應靠右與「總額」欄位對齊；「部門加總」列之上下，各標以一條 1 1/2 點之橫線分別與資料記錄相隔"));
                    ListAll.Add(new ListItem("d5201_20", "※ 「銷售總額」字樣靠左對齊，且「銷售總額」之金額應靠右並與「總額」欄位對齊；「銷售總額」與最後一個部門之資料間，以三個空白列間隔"));
                    ListAll.Add(new ListItem("d5201_21", "※ 與標題列同列的左邊以 12 點字型加入測驗當天的日期，其格式為「2001-01-31」。與標題列同列的右邊以 12 點字型加入您的姓名"));
                    ListAll.Add(new ListItem("d5201_22", "※ 每頁頁面右上方以10 點字型加上頁碼，其格式為「PageX」，如「Page1」"));
                    ListAll.Add(new ListItem("d5201_23", "※ 每頁頁面的下方中間處以 10 點字型加上您的准考證號碼"));
                    break;

                // D5301 adds twenty entries, d5301_01 to d5301_20, and twenty-three with the group
                // entries. d5301_02 adds a rule that drops products with zero sales, which S5301
                // does not state.
                case "D5301":
                    ListAll.Add(new ListItem("d5301_01", "● 紙張設定為橫式"));
                    ListAll.Add(new ListItem("d5301_02", "● 資料內容為民國90年的所有交易，其中銷售額為0之產品名稱，不需列出"));
                    ListAll.Add(new ListItem("d5301_03", "● 資料內容依「產品名稱」遞增排序"));
                    ListAll.Add(new ListItem("d5301_04", "● 第一季、第二季、第三季、第四季中，各季交易數量計算所屬月份：第一季為1至3月、第二季為4到6月、第三季為7到9月、第四季為10到12月"));
                    ListAll.Add(new ListItem("d5301_05", "● 平均數量為平均一季的交易數量，即平均數量=（四季總數量÷4），計算到小數點第二位，並將第三位四捨五入"));
                    ListAll.Add(new ListItem("d5301_06", "● 銷售額：該產品「單價」╳該產品「四季總數量」"));
                    ListAll.Add(new ListItem("d5301_07", "● 銷售百分比=該產品「銷售額」÷所有產品之總銷售額，以百分比(%)表示，計算到小數點第二位，並將第三位四捨五入"));
                    ListAll.Add(new ListItem("d5301_08", "▲ 報表標題：「民國90年產品銷售數量季報表」"));
                    ListAll.Add(new ListItem("d5301_09", "▲ 報表含「產品名稱、第一季、第二季、第三季、第四季、平均數量、銷售額、銷售百分比」等欄位"));
                    ListAll.Add(new ListItem("d5301_10", "※ 每一頁報表均有標題，標題為16點字型，置中對齊，並加單線底線"));
                    ListAll.Add(new ListItem("d5301_11", "※ 每一頁報表均有欄位名稱，欄位名稱為12點字型，每個欄位以一個（含）以上的空白予以間隔"));
                    ListAll.Add(new ListItem("d5301_12", "※ 欄位名稱列之上、下均標以一條2 1/4點之橫線，分別與標題及資料內容相隔開"));
                    ListAll.Add(new ListItem("d5301_13", "※ 標題與欄位名稱之間，以一空白列間隔"));
                    ListAll.Add(new ListItem("d5301_14", "※ 列印時所有數字每三位加一逗號，例如：41,500，並靠右對齊"));
                    ListAll.Add(new ListItem("d5301_15", "※ 資料內容以12點字型表現"));
                    ListAll.Add(new ListItem("d5301_16", "※ 資料記錄欄位與欄位間不要以直線相隔開"));
                    ListAll.Add(new ListItem("d5301_17", "※ 最後一筆資料內容之下加一條2 1/4點之橫線"));
                    ListAll.Add(new ListItem("d5301_18", "※ 與標題列同列的左邊以12點字型加入測驗當天的日期，其格式為「2001-01-31」。與標題列同列的右邊以12點字型加入您的姓名"));
                    ListAll.Add(new ListItem("d5301_19", "※ 每頁頁面右上方以10 點字型加上頁碼，其格式為「PageX」，如「Page1」"));
                    ListAll.Add(new ListItem("d5301_20", "※ 每頁頁面的下方中間處以10點字型加上您的准考證號碼"));
                    break;

                // D5401 adds thirteen entries, d5401_01 to d5401_13, and sixteen with the group
                // entries.
                case "D5401":
                    ListAll.Add(new ListItem("d5401_01", "● 紙張設定為橫式"));
                    ListAll.Add(new ListItem("d5401_02", "● 製作SuperVGA相關產品的折線圖"));
                    ListAll.Add(new ListItem("d5401_03", "▲ 圖表標題：「民國90年SuperVGA產品數量統計圖」"));
                    ListAll.Add(new ListItem("d5401_04", "※ 縱軸的刻度單位為500（最小值為0，最大值3500），字體為12點字型"));
                    ListAll.Add(new ListItem("d5401_05", "※ 圖表標題為18點斜體字型，置中對齊，並加單線底線"));
                    ListAll.Add(new ListItem("d5401_06", "※ 縱軸座標標題「數量」（二字直列），字體為14點字型，數字刻度則為12點字型"));
                    ListAll.Add(new ListItem("d5401_07", "※ 橫軸座標標題「產品類別」（四字橫列），置於橫軸的下端，字體為14點字型"));
                    ListAll.Add(new ListItem("d5401_08", "※ 橫軸列出各項SuperVGA產品名稱，字體為12點字型"));
                    ListAll.Add(new ListItem("d5401_09", "※ 圖內需有格線，將不同產品分隔"));
                    ListAll.Add(new ListItem("d5401_10", "※ 圖例（Legend）位於圖的右側中央，字體為12點字型"));
                    ListAll.Add(new ListItem("d5401_11", "※ 與標題列同列的左邊以12點字型加入測驗當天的日期，其格式為「2001-01-31」。與標題列同列的右邊以12點字型加入您的姓名"));
                    ListAll.Add(new ListItem("d5401_12", "※ 每頁頁面右上方以10 點字型加上頁碼，其格式為「PageX」，如「Page1」"));
                    ListAll.Add(new ListItem("d5401_13", "※ 每頁頁面的下方中間處以10點字型加上您的准考證號碼"));
                    break;

                // D5501 adds fifteen entries, d5501_01 to d5501_15, and eighteen with the group
                // entries. Its S counterpart S5501 has only two entries.
                case "D5501":
                    ListAll.Add(new ListItem("d5501_01", "● 紙張設定為直式"));
                    ListAll.Add(new ListItem("d5501_02", "● 讀取文書檔，第一、二個段落及最後一個段落以單欄方式編排，其他段落則皆以三欄方式編排，分欄的欄間距為1公分"));
                    ListAll.Add(new ListItem("d5501_03", "● 報表（不含標題）嵌入第二個段落之後，第三個段落之前"));
                    ListAll.Add(new ListItem("d5501_04", "▲ 報表標題：「產品數量銷售報告」"));
                    ListAll.Add(new ListItem("d5501_05", "▲ 在報表上方第二個段落之後，加入表格標題「民國90年產品銷售數量季報表」"));
                    ListAll.Add(new ListItem("d5501_06", "※ 報表標題為16點斜體字型，置中對齊，並加外框及網底"));
                    ListAll.Add(new ListItem("d5501_07", "※ 文書資料之內容為12點字型"));
                    ListAll.Add(new ListItem("d5501_08", "※ 每段落開始縮排兩個中文字元"));
                    ListAll.Add(new ListItem("d5501_09", "※ 文章皆以左右對齊方式編排，其中分欄的段落加上分隔線"));
                    ListAll.Add(new ListItem("d5501_10", "※ 報表中之表格資料，字體為12點字型，欄位名稱的上下及報表的左右各加上一條2 1/4點的線，資料記錄欄位與欄位間不要以直線相隔開"));
                    ListAll.Add(new ListItem("d5501_11", "※ 報表中之表格標題，字型為12點斜體，置中對齊"));
                    ListAll.Add(new ListItem("d5501_12", "※ 表格與左、右邊界切齊，與前、後段落各以一空白列相隔"));
                    ListAll.Add(new ListItem("d5501_13", "※ 與標題列同列的左邊以12點字型加入測驗當天的日期，其格式為「2001-01-31」。與標題列同列的右邊以12點字型加入您的姓名"));
                    ListAll.Add(new ListItem("d5501_14", "※ 每頁頁面右上方以10 點字型加上頁碼，其格式為「PageX」，如「Page1」"));
                    ListAll.Add(new ListItem("d5501_15", "※ 每頁頁面的下方中間處以10點字型加上您的准考證號碼"));
                    break;

                // D6001 adds seven entries after the three t6001 group entries, ten in all. Its
                // header text in d6001_04 is its own string, separate from t6001_03.
                case "D6001":
                    ListAll.Add(new ListItem("d6001_01", "★ 檢驗所有檔案是否存在"));
                    ListAll.Add(new ListItem("d6001_02", "△ 紙張設定為 A4 格式，頁面內文之上、下邊界皆為3 公分，左、右邊界亦為3 公分。因印表機紙張定位有所不同時，左、右邊界可允許有少許誤差，惟左、右邊界之總和仍為6 公分"));
                    ListAll.Add(new ListItem("d6001_03", "△ 中文設定為新細明體或細明體字型，英文及數字設定為Times New Roman字型，但圖表的標題皆設為新細明體或細明體"));
                    ListAll.Add(new ListItem("d6001_04", "△ 頁首之下與頁尾之上，各以一條1 點之橫線與本文間相隔，頁首之下的橫線與頁緣距離為3 公分，頁尾之上的橫線與頁緣距離為3 公分。並於頁首左邊以10 點字型加印題組及附件編號，例如「題組三附件一」，且加框線及灰色網底。"));
                    ListAll.Add(new ListItem("d6001_05", "※ 在每頁頁首右側以10 點字型加入測驗當天日期及星期，格式如「民國一○○年十二月三十一日星期六」"));
                    ListAll.Add(new ListItem("d6001_06", "※ 在每頁頁尾左側加入您的姓名及准考證號碼，中間以一個空白間隔，右側為「第x頁」，如「第1頁」，且均為10 點字型"));
                    ListAll.Add(new ListItem("d6001_07", "●【附件一】、【附件二】、【附件四】、【附件五】紙張設定為直式；【附件三】紙張設定為橫式"));
                    break;

                // D6101 adds seventeen entries, d6101_01 to d6101_17, and twenty with the group
                // entries.
                case "D6101":
                    ListAll.Add(new ListItem("d6101_01", "● 紙張設定為直式"));
                    ListAll.Add(new ListItem("d6101_02", "● 近三年是指民國90 年、91 年、92 年"));
                    ListAll.Add(new ListItem("d6101_03", "● 年度「交易」 = 產品「單價」 × 產品「數量」"));
                    ListAll.Add(new ListItem("d6101_04", "● 相同的業務姓名及客戶寶號，應先加總成一筆資料"));
                    ListAll.Add(new ListItem("d6101_05", "● 資料內容依「業務姓名」、再依「客戶寶號」順序遞增排序"));
                    ListAll.Add(new ListItem("d6101_06", "● 若年度沒有交易，則以「無交易」表示"));
                    ListAll.Add(new ListItem("d6101_07", "● 近三年完全沒有交易之業務員，不需列印"));
                    ListAll.Add(new ListItem("d6101_08", "● 報表最後再計算90 年交易、91 年交易、及92 年交易之總計金額"));
                    ListAll.Add(new ListItem("d6101_09", "▲ 報表標題「頂新資訊公司近三年業務報表」"));
                    ListAll.Add(new ListItem("d6101_10", "▲ 報表欄位「業務姓名、客戶寶號、90 年交易、91 年交易、92 年交易」"));
                    ListAll.Add(new ListItem("d6101_11", "※ 每一頁報表均需有標題及欄位名稱，標題為16 點字型，置中對齊，並加單線橫線"));
                    ListAll.Add(new ListItem("d6101_12", "※ 報表欄位，上下均標以一條2 1/4 點之橫線，且欄位與欄位之間最少以一個空白間隔之"));
                    ListAll.Add(new ListItem("d6101_13", "※ 「業務姓名」及「客戶寶號」二欄靠左對齊，「90 年交易」、「91 年交易」及「92 年交易」三欄則靠右對齊"));
                    ListAll.Add(new ListItem("d6101_14", "※ 各年度交易金額數字，每三位加一個逗號，例如：9,999,999"));
                    ListAll.Add(new ListItem("d6101_15", "※ 報表最後之「總計金額」列，以二列空白與原資料間隔。「總計金額」字樣靠左對齊，「總計金額」之數字則靠右並分別與該年度交易欄位對齊，且在下方加一條2 1/4 的橫線"));
                    ListAll.Add(new ListItem("d6101_16", "※ 在每頁頁首右側以10 點字型加入測驗當天日期及星期，格式如「民國一○○年十二月三十一日星期六」"));
                    ListAll.Add(new ListItem("d6101_17", "※ 在每頁頁尾左側加入您的姓名及准考證號碼，中間以一個空白間隔，右側為「第x頁」，如「第1頁」，且均為10 點字型"));
                    break;

                // D6201 adds sixteen entries, and d6201_04 and d6201_05 have empty texts. The
                // total with the group entries is nineteen, two of them blank.
                case "D6201":
                    ListAll.Add(new ListItem("d6201_01", "● 紙張設定為直式"));
                    ListAll.Add(new ListItem("d6201_02", "● 年度「交易」 = 產品「單價」× 產品「數量」"));
                    ListAll.Add(new ListItem("d6201_03", "● 資料內容依「業務姓名」順序遞增排序"));
                    ListAll.Add(new ListItem("d6201_04", ""));
                    ListAll.Add(new ListItem("d6201_05", ""));
                    ListAll.Add(new ListItem("d6201_06", "● 年度成長以百分比列出，計算至小數點第二位，並將第三位四捨五入"));
                    ListAll.Add(new ListItem("d6201_07", "● 列出連續二年成長皆大於0.00%的資料，有任一年度未交易者，不列入計算"));
                    ListAll.Add(new ListItem("d6201_08", "▲ 報表標題「頂新資訊公司優良業務員報表」"));
                    ListAll.Add(new ListItem("d6201_09", "▲ 報表欄位「業務姓名、90 年交易、91 年交易、92 年交易、90-91 年成長、91-92 年成長」"));
                    ListAll.Add(new ListItem("d6201_10", "※ 每一頁報表均需有標題，標題為16 點字型，置中對齊，並加單線橫線"));
                    ListAll.Add(new ListItem("d6201_11", "※ 報表欄位，上下均標以一條2 1/4 點之橫線表示，且欄位與欄位之間最少以一個空白間隔之"));
                    ListAll.Add(new ListItem("d6201_12", "※ 每個欄位皆以「置中對齊」方式對齊"));
                    ListAll.Add(new ListItem("d6201_13", "※ 每一筆資料，以一個空白列間隔"));
                    ListAll.Add(new ListItem("d6201_14", "※ 年度交易金額，數字每三位加一個逗號，例如：9,999,999"));
                    ListAll.Add(new ListItem("d6201_15", "※ 頁首右側以10 點字型加入測驗當天日期及星期，格式如「民國一○○年十二月三十一日星期六」"));
                    ListAll.Add(new ListItem("d6201_16", "※ 頁尾左側加入您的姓名及准考證號碼，中間以一個空白間隔，右側為「第x頁」，如「第1頁」，且均為10 點字型"));
                    break;

                // D6301 adds fourteen entries, d6301_01 to d6301_14, and seventeen with the group
                // entries.
                case "D6301":
                    ListAll.Add(new ListItem("d6301_01", "● 紙張設定為橫式"));
                    ListAll.Add(new ListItem("d6301_02", "● 圖表格式為「立體圓形圖」"));
                    ListAll.Add(new ListItem("d6301_03", "● 資料順序依「業務一課」「業務二課」「業務三課」「業務四課」順序排列，並計算各課所佔之百分比，計算至小數二位，第三位四捨五入"));
                    ListAll.Add(new ListItem("d6301_04", "● 業績為近三年(民國90 年、91 年、92 年)之交易總和"));
                    ListAll.Add(new ListItem("d6301_05", "● 年度「交易」 = 產品「單價」× 產品「數量」"));
                    ListAll.Add(new ListItem("d6301_06", "▲ 每一課之資料標籤必須有「課別」及「百分比」二組資料"));
                    ListAll.Add(new ListItem("d6301_07", "▲ 圖表標題為「頂新資訊公司近三年業績比例圖」"));
                    ListAll.Add(new ListItem("d6301_08", "※ 圖表標題為18 點字型，並加細外框及陰影"));
                    ListAll.Add(new ListItem("d6301_09", "※ 將佔比例最多的業務課別，單獨分離"));
                    ListAll.Add(new ListItem("d6301_10", "※ 資料標籤格式為16 點，並置於所屬課別之內"));
                    ListAll.Add(new ListItem("d6301_11", "※ 不要顯示圖例"));
                    ListAll.Add(new ListItem("d6301_12", "※ 圖表外加一粗框"));
                    ListAll.Add(new ListItem("d6301_13", "※ 在每頁頁首右側以10 點字型加入測驗當天日期及星期，格式如「民國一○○年十二月三十一日星期六」"));
                    ListAll.Add(new ListItem("d6301_14", "※ 在每頁頁尾左側加入您的姓名及准考證號碼，中間以一個空白間隔。右側為「第x頁」，如「第1頁」，且均為10 點字型"));
                    break;

                // D6401 adds thirteen entries, d6401_01 to d6401_13, and sixteen with the group
                // entries.
                case "D6401":
                    ListAll.Add(new ListItem("d6401_01", "● 紙張設定為直式"));
                    ListAll.Add(new ListItem("d6401_02", "● 資料內容依「交易年」順序遞增排序。交易年為88 年、89 年、90 年"));
                    ListAll.Add(new ListItem("d6401_03", "● 在交易年下方加一總計列，分別計算各課三年的交易總和及公司全部的總計金額"));
                    ListAll.Add(new ListItem("d6401_04", "▲ 報表標題「頂新資訊公司業績統計表」"));
                    ListAll.Add(new ListItem("d6401_05", "▲ 報表欄位「交易年、業務一課、業務二課、業務三課、業務四課、總計」"));
                    ListAll.Add(new ListItem("d6401_06", "※ 在交易年最下方加列「總計」二字"));
                    ListAll.Add(new ListItem("d6401_07", "※ 每一頁報表均有標題，標題為18 點字型，置中對齊，並加單線橫線"));
                    ListAll.Add(new ListItem("d6401_08", "※ 報表欄位，上下均標以一條2 1/4 點之橫線，且欄位與欄位之間最少以一個空白間隔"));
                    ListAll.Add(new ListItem("d6401_09", "※ 交易金額及總計數字，每三位加一個逗號，例如：9,999,999"));
                    ListAll.Add(new ListItem("d6401_10", "※ 報表中各欄位皆以「置中對齊」方式列印"));
                    ListAll.Add(new ListItem("d6401_11", "※ 報表最後之「總計」列在上方加一條2 1/4 的橫線"));
                    ListAll.Add(new ListItem("d6401_12", "※ 在每頁頁首右側以10 點字型加入測驗當天日期及星期，格式如「民國一○○年十二月三十一日星期六」"));
                    ListAll.Add(new ListItem("d6401_13", "※ 在每頁頁尾左側加入您的姓名及准考證號碼，中間以一個空白間隔。右側為「第x頁」，如「第1頁」，且均為10 點字型"));
                    break;

                // D6501 adds twelve entries, d6501_01 to d6501_12, and fifteen with the group
                // entries. It is the last case, and after it the switch ends with no default.
                case "D6501":
                    ListAll.Add(new ListItem("d6501_01", "● 紙張設定為直式"));
                    ListAll.Add(new ListItem("d6501_02", "● 讀取文書檔，分成三欄，其中欄間距為0.5 公分，直書排列，文件左右對齊"));
                    ListAll.Add(new ListItem("d6501_03", "● 圖形嵌入在第二欄中央，對齊欄高，且左右各有七行資料"));
                    ListAll.Add(new ListItem("d6501_04", "▲ 報表標題為「頂新資訊公司員工進修心得報告」"));
                    ListAll.Add(new ListItem("d6501_05", "※ 報表標題下方，輸入「報告人：ＸＸＸ」，其中「ＸＸＸ」為您的姓名"));
                    ListAll.Add(new ListItem("d6501_06", "※ 報表標題為18 點字型、斜體字，置中對齊"));
                    ListAll.Add(new ListItem("d6501_07", "※ 報表標題下方「報告人：ＸＸＸ」以12 點斜體字型，靠右對齊"));
                    ListAll.Add(new ListItem("d6501_08", "※ 報表內文，距文件上方5 公分"));
                    ListAll.Add(new ListItem("d6501_09", "※ 每段落開始縮排兩個中文字元"));
                    ListAll.Add(new ListItem("d6501_10", "※ 圖形需加細框"));
                    ListAll.Add(new ListItem("d6501_11", "※ 在每頁頁首右側以10 點字型，加入測驗當天日期及星期，格式如「民國一○○年十二月三十一日星期六」，表示"));
                    ListAll.Add(new ListItem("d6501_12", "※ 在每頁頁尾左側加入您的姓名及准考證號碼，中間以一個空白間隔。右側為「第x頁」，如「第1頁」，且均為10 點字型"));
                    break;
            }

            // The list returned is never null. Its size is the group-pass entries plus the
            // main-switch entries: 0 for 'X9', 3 for 't1101', 9 for 'S1101', 18 for both 'D1101'
            // and 'T1101', and 32 for 'E1'.
            return ListAll;
        }

    }
}
