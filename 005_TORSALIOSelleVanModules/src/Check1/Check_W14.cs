/*
 * Grades a document that should hold a series of letters, each made of a two-line sender header, a
 * three-line addressee block, a body and a closing date; Check picks one check by question ID and
 * returns that check's list of ResultInfo findings. Most checks walk the document's w:p paragraphs
 * in order with the same set of flags: a letter starts at the first paragraph or at the first
 * non-blank paragraph after a date paragraph, the next paragraph ends the header, the next three
 * paragraphs (leading blanks skipped) form the addressee block, and the rest is body until a
 * paragraph holding the year, month and day characters. Content checks compare block and body text
 * with fixed student records, while format checks read OOXML run and paragraph properties such as
 * w:sz, w:szCs, w:i, w:jc and w:ind. NumberTrans turns the running letter count into Chinese
 * numerals for the messages. Every check keeps its state in locals, so the checks can be called in
 * any order.
 */
using TORSALIO.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using AxEDOfficeLib;
using System.Windows.Forms;

namespace TORSALIO.SelleVan.Modules.Check1
{
    /// <summary>
    /// Exposes one public entry point, Check; all other members are private static helpers, and no
    /// static fields hold state between calls.
    /// </summary>
    public class Check_W14
    {
        /// <summary>
        /// The ID is compared after ToLower, so upper- and lower-case forms of an ID reach the same
        /// method. An ID with no matching case leaves Results as the empty list created below, so
        /// the caller gets no findings rather than an error; a null ID throws at ToLower. StartNode
        /// is passed through unchanged, and each check handles a null node itself by returning a
        /// single 'no document' finding.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID,TORSALIONode StartNode)
        {
            List<ResultInfo> Results = new List<ResultInfo>();

            switch (StepDetailQuestionID.ToLower())
            {
                case "d1401_00":
                    Results = d1401_00(StartNode);
                    break;
                case "d1401_02":
                    Results = d1401_02(StartNode);
                    break;
                case "d1401_03":
                    Results = d1401_03(StartNode);
                    break;
                case "d1401_04":
                    Results = d1401_04(StartNode);
                    break;
                case "d1401_05":
                    Results = d1401_05(StartNode);
                    break;
                case "d1401_06":
                    Results = d1401_06(StartNode);
                    break;
                case "d1401_07":
                    Results = d1401_07(StartNode);
                    break;
                case "d1401_08":
                    Results = d1401_08(StartNode);
                    break;
                case "d1401_09":
                    Results = d1401_09(StartNode);
                    break;
                case "d1401_10":
                    Results = d1401_10(StartNode);
                    break;
                case "d1401_11":
                    Results = d1401_11(StartNode);
                    break;
            }

            return Results;
        }

        /// <summary>
        /// Passes when the whole document text, with half-width spaces removed, contains each of
        /// the four fixed student names anywhere; position and order are not checked. Each name not
        /// found adds its own finding with the value -50, so a document missing all four yields
        /// four findings, and a null node yields one finding saying there is no document to grade.
        /// </summary>
        private static List<ResultInfo> d1401_00(TORSALIONode StartNode)
        {
            List<ResultInfo> Results = new List<ResultInfo>();

            if (StartNode != null)
            {
                // Only half-width spaces are removed; full-width spaces stay, so a name typed with
                // a full-width space between its characters does not match.
                string nodeText = StartNode.getNodeText().Replace(" ", "");
                List<string> studentList = new List<string> { "林雅婷", "吳佳穎", "黃思涵", "張心瑜" };

                for (int x = 0; x < studentList.Count; x++)
                {
                    if (!nodeText.Contains(studentList[x]))
                        Results.Add(new ResultInfo("找不到符合條件學生：" + studentList[x] + " 的信函內容", -50));
                }
            }
            else
            {
                Results.Add(new ResultInfo("找不到文件進行評分", -50));
            }

            return Results;
        }

        //####判斷公文檢核答案之公文信函格式===[start]
        private static List<ResultInfo> d1401_02(TORSALIONode StartNode)
        {
            List<ResultInfo> Results = new List<ResultInfo>();

            if (StartNode != null)
            {
                //找出所有段落
                List<TORSALIONode> paraNodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:p");
                // Maps each expected student name (the three-character key cut from the end of the
                // third block line) to parent name, score and address separated by commas; only
                // fields 0 and 2 are read here. Keys are removed once their letter is found, so
                // whatever remains at the end is reported as missing.
                Dictionary<string, string> studentList = new Dictionary<string, string>();
                studentList.Add("林雅婷", "林志明,64,台中市範例區甲一路1號");
                studentList.Add("吳佳穎", "吳建宏,64,台中市範例區乙二路2號2F");
                studentList.Add("黃思涵", "黃國平,60,台中市範例區丙三路3號5F");
                studentList.Add("張心瑜", "張文雄,64,台中市範例區丁四路4號2F");
                List<string> findList = new List<string>();
                // isDate means a date paragraph was seen in the body, so the next non-blank
                // paragraph starts a new letter; isMessage means the previous paragraph was a
                // letter's first line; isStart means the addressee block has begun, so blank
                // paragraphs now count as block lines; isStudent means the block is done and
                // paragraphs are body text.
                bool isDate = false, isStart = false, isMessage = false, isStudent = false;
                // checkRow counts paragraphs seen while waiting for the block; checkColumn is the
                // 1-based line within the block, from 1 to 3; checkRow1 to checkRow3 keep the
                // block's text until the third line arrives.
                int checkRow = 0, checkColumn = 0;
                string checkRow1 = "", checkRow2 = "", checkRow3 = "", studentname = "";
                string studentNO = "";
                // Set only once a full three-line block has been read; if no letter gets that far,
                // the missing-student report is replaced by a single 'no letter content' finding.
                bool isCorrect = false;
                // Incremented before any message for the letter is built, so the first letter is
                // reported with the ordinal for one.
                int letterNumber = 0;
                for (int x = 0; x < paraNodes.Count; x++)
                {
                    // Half-width spaces are removed but full-width spaces stay, so the exact
                    // header comparisons below fail on a line padded with full-width spaces.
                    string nodeText = paraNodes[x].getNodeText().Replace(" ", "");

                    // A letter starts at paragraph 0 or, after a date paragraph, at the next
                    // paragraph that is not empty once full-width spaces are removed; blanks
                    // between the date and the next letter keep isDate set and fall to the body
                    // branch. Example: date at index 20, blanks at 21 and 22, school name at 23,
                    // so index 23 opens letter two.
                    if (x == 0 || (isDate && nodeText.Replace("　", "").Length > 0)) //信件開頭
                    {
                        //20170605-需求單1-值測有幾封信
                        letterNumber++;
                        // Compared for exact equality, so any extra text on the first header line,
                        // even a trailing full-width space, produces a -50 finding.
                        if (nodeText != "隆勝高級工商職業學校")
                            Results.Add(new ResultInfo("第"+ NumberTrans(letterNumber) +"封 信封第一段內容應為：隆勝高級工商職業學校", -50, "para=" + (x + 1)));

                        isDate = false; //需求異動: 抬頭有日期   [IF 增加判斷是否有日期]
                        isMessage = true;
                    }
                    else if (x == 1 || isMessage) //第一行
                    {
                        // Runs for the paragraph right after a letter's first line and needs exact
                        // equality with the school address.
                        if (nodeText != "台中市南屯區信五路246號")
                            Results.Add(new ResultInfo("第" + NumberTrans(letterNumber) + "封 信封第二段內容應為：台中市南屯區信五路246號", -50, "para=" + (x + 1)));

                        // Clearing both flags hands the next paragraph to the addressee branch;
                        // checkRow and checkColumn start at zero because they are zeroed whenever
                        // a block closes.
                        isMessage = false;
                        isStudent = false;
                    }
                    else if (!isStudent) //代啟人段落
                    {
                        // checkRow counts every paragraph in this branch, blank or not, so leading
                        // blanks are skipped only up to five: with six blank paragraphs before the
                        // block, checkRow reaches 6 on the sixth, 6 > 5, and that blank becomes
                        // line one.
                        checkRow++;

                        // Once isStart is set, blank paragraphs are taken as block lines too, so a
                        // blank between the address and the parent-name line becomes line two and
                        // the real parent line becomes line three.
                        if (nodeText.Length > 0 || isStart || checkRow > 5)
                        {
                            isStart = true;
                            checkColumn++;
                            // Only three lines are stored; checkColumn cannot pass 3 because the
                            // block is closed and reset as soon as it reaches 3.
                            switch (checkColumn)
                            {
                                case 1:
                                    checkRow1 = nodeText;
                                    break;
                                case 2:
                                    checkRow2 = nodeText;
                                    break;
                                case 3:
                                    checkRow3 = nodeText;
                                    break;
                            }
                            // Takes the attribute path when the paragraph has a w:ind leftChars or
                            // firstLineChars value, or a hangingChars value; otherwise the
                            // indentation is judged from spaces typed into the text.
                            if (!(paraNodes[x].SearchAttrByAttrName("w:ind", "w:leftChars") == null && paraNodes[x].SearchAttrByAttrName("w:ind", "w:firstLineChars") == null) 
                                || (paraNodes[x].SearchAttrByAttrName("w:ind", "w:hangingChars") != null))
                            {
                                double intSpace = 0;
                                if (paraNodes[x].SearchAttrByAttrName("w:ind", "w:leftChars") != null)
                                {
                                    intSpace = intSpace + Convert.ToDouble(paraNodes[x].SearchAttrByAttrName("w:ind", "w:leftChars").value);
                                }
                                if (paraNodes[x].SearchAttrByAttrName("w:ind", "w:firstLineChars") != null)
                                {
                                    intSpace = intSpace + Convert.ToDouble(paraNodes[x].SearchAttrByAttrName("w:ind", "w:firstLineChars").value);
                                }
                                if (paraNodes[x].SearchAttrByAttrName("w:ind", "w:hangingChars") != null)
                                {
                                    intSpace = intSpace + Convert.ToDouble(paraNodes[x].SearchAttrByAttrName("w:ind", "w:hangingChars").value);
                                }
                                if (intSpace < 750)
                                Results.Add(new ResultInfo("第" + NumberTrans(letterNumber) + "封 信封中間第" + checkColumn + "行應至少左邊縮排8字元", -50, "para=" + (x + 1)));
                            }
                            else
                            {
                                
                                //找出使用的是哪一種字串
                                string combineStr = "";
                                // Rebuilds the line from the w:t node found in each run, keeping
                                // the half-width spaces that nodeText dropped, and adds one extra
                                // space for each w:t that carries an xml:space attribute.
                                List<TORSALIONode> rNodes = TORSALIONodeHelper.SearchNodesByName(paraNodes[x], "w:r");
                                for (int y = 0; y < rNodes.Count; y++)
                                {
                                    TORSALIONode tNode = TORSALIONodeHelper.SearchNodeByName(rNodes[y], "w:t");
                                    TORSALIONode insTNode = TORSALIONodeHelper.SearchNodeByName(rNodes[y], "w:instrText");
                                    if (tNode != null) combineStr += tNode.value;
                                    // The extra space is added per w:t with xml:space, whatever
                                    // that attribute's value, so such runs raise the space count
                                    // below.
                                    if (tNode != null && tNode.attributes.Find(tNode.ByAttrName("xml:space")) != null) combineStr += " ";
                                }

                                // Counts half-width and full-width spaces anywhere in the rebuilt
                                // text, not only at the start, and flags a total below 3. Example:
                                // three full-width spaces before the address pass; two half-width
                                // spaces and nothing else fail.
                                Regex reg = new Regex(" ");
                                MatchCollection matchs2 = reg.Matches(combineStr);

                                Regex reg2 = new Regex("　");
                                MatchCollection matchs3 = reg2.Matches(combineStr);
                                if (matchs3.Count + matchs2.Count < 3)
                                    Results.Add(new ResultInfo("第" + NumberTrans(letterNumber) + "封 信封中間第" + checkColumn + "行應至少左邊縮排8字元", -50, "para=" + (x + 1)));
                            }
                        }
                        // The block is validated once its third line is stored; lines one and two
                        // are first checked only for a key character (the city character and the
                        // receipt character), and line three must be at least three characters
                        // long so its last three can be cut as the student key.
                        if (checkColumn >= 3)
                        {
                            // The para locators assume the three lines are consecutive paragraphs
                            // ending at index x: with line three at index 10, line one is reported
                            // as para 9 (x - 1), line two as para 10 (x) and line three as para 11
                            // (x + 1), all 1-based.
                            if (!checkRow1.Contains("市"))
                                Results.Add(new ResultInfo("第" + NumberTrans(letterNumber) + "封 信封中間第一行應為 學生住址", -50, "para=" + (x - 1)));
                            if (!checkRow2.Contains("收"))
                                Results.Add(new ResultInfo("第" + NumberTrans(letterNumber) + "封 信封中間第二行應為 家長姓名 先生 收", -50, "para=" + (x)));
                            // A line three shorter than three characters gets only this finding;
                            // no student key is taken for this letter, so its student can still be
                            // reported as missing at the end.
                            if (checkRow3.Length < 3)
                                Results.Add(new ResultInfo("第" + NumberTrans(letterNumber) + "封 信封中間第三行應為 108班 學生姓名", -50, "para=" + (x + 1)));
                            else
                            {
                                // The key is the last three characters of line three, so the name
                                // must end the line; any text after the name gives a key that is
                                // not in the table and produces the 'not on the list' finding
                                // instead.
                                studentNO = checkRow3.Substring(checkRow3.Length - 3, 3);
                                // The later comparisons use Contains on the stored lines, so the
                                // expected address or parent name may be surrounded by other text;
                                // a second letter for the same student is checked again and adds
                                // the key to findList twice.
                                if (studentList.ContainsKey(studentNO))
                                {
                                    findList.Add(studentNO);
                                    studentname = studentNO;
                                    string[] items = studentList[studentNO].Split(',');
                                    // Field 2 of the record is the address and field 0 the parent
                                    // name; each mismatch is its own -50 finding, so one letter
                                    // can collect up to three here.
                                    if (!checkRow1.Contains(items.GetValue(2).ToString()))
                                    {
                                        Results.Add(new ResultInfo("第" + NumberTrans(letterNumber) + "封 " + "學生【" + studentNO.Replace("　", "") + "】的信封第一行-住址應為：" + items.GetValue(2).ToString(), -50, "para=" + (x - 1)));
                                    }
                                    if (!checkRow2.Contains(items.GetValue(0).ToString()))
                                    {
                                        Results.Add(new ResultInfo("第" + NumberTrans(letterNumber) + "封 " + "學生【" + studentNO.Replace("　", "") + "】的信封第二行-家長應為：" + items.GetValue(0).ToString(), -50, "para=" + (x)));
                                    }
                                    // The class label only needs to appear somewhere in line
                                    // three, not at a fixed position.
                                    if (!checkRow3.Contains("108班"))
                                    {
                                        Results.Add(new ResultInfo("第" + NumberTrans(letterNumber) + "封 " + "學生【" + studentNO.Replace("　", "") + "】的信封第三行-左方應為：108班", -50, "para=" + (x + 1)));
                                    }
                                }
                                else
                                    Results.Add(new ResultInfo("第" + NumberTrans(letterNumber) + "封 " + "學生【" + studentNO.Replace("　", "") + "】並未符合需發函的名單之內", -50, "para=" + (x + 1)));
                            }
                            //結束判斷代啟單位
                            checkRow = 0;
                            // Resetting the block counters and setting isStudent moves the scan
                            // into body mode until a date paragraph, and lets the next letter's
                            // block start clean.
                            checkColumn = 0;
                            isStart = false;
                            isStudent = true;
                            isCorrect = true;
                        }
                    }
                    else //一般內文判斷
                    {
                        // A body paragraph containing all three date characters ends the letter;
                        // the next non-blank paragraph then starts the following one.
                        if (nodeText.Contains("年") && nodeText.Contains("月") && nodeText.Contains("日"))
                            isDate = true;
                    }
                }
                // With no completed block the per-student report is skipped, so an empty or
                // unrelated document yields one finding here rather than four missing-student
                // findings.
                if (!isCorrect)
                    Results.Add(new ResultInfo("找不到信函相關內容，無法進行資料評分", -50));
                else
                {
                    // Removes each found student so only unmatched keys remain; the ContainsKey
                    // guard covers keys listed twice in findList.
                    for (int x = 0; x < findList.Count; x++)
                    {
                        if (studentList.ContainsKey(findList[x]))
                        {
                            studentList.Remove(findList[x]);
                        }
                    }
                    // Each student left in the table produces one -50 finding.
                    foreach (KeyValuePair<string, string> pair in studentList)
                    {
                        Results.Add(new ResultInfo("找不到符合條件學生：" + pair.Key + "的信函內容", -50));
                    }
                }

            }
            else
            {
                Results.Add(new ResultInfo("找不到文件進行評分", -50));
            }

            return Results;
        }

        /// <summary>
        /// Checks the conduct score stated in each letter's body against the fixed score for the
        /// student named in that letter. Letter and block splitting follow d1401_02, but only the
        /// third block line is kept, and the student key is cut from its last three characters. The
        /// body paragraph holding the conduct phrase is then read for the score; if the key is not
        /// a known student, a name is taken from the start of that paragraph instead.
        /// </summary>
        private static List<ResultInfo> d1401_03(TORSALIONode StartNode)
        {
            List<ResultInfo> Results = new List<ResultInfo>();

            if (StartNode != null)
            {
                //找出所有段落
                List<TORSALIONode> paraNodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:p");
                // Maps each student key to the expected conduct score, stored as text so it can be
                // compared with characters cut from the paragraph.
                Dictionary<string, string> studentList = new Dictionary<string, string>();
                studentList.Add("林雅婷", "64");
                studentList.Add("吳佳穎", "64");
                studentList.Add("黃思涵", "60");
                studentList.Add("張心瑜", "64");
                List<string> findList = new List<string>();
                bool isDate = false, isStart = false, isMessage = false, isStudent = false;
                int checkRow = 0, checkColumn = 0;
                string checkRow1 = "";
                string studentNO = "";
                // isCheck is true from the end of an addressee block until the first body
                // paragraph holding the conduct phrase, so each letter's score is checked at most
                // once.
                bool isCheck = false;
                bool isCorrect = false;
                int letterNumber = 0;
                for (int x = 0; x < paraNodes.Count; x++)
                {
                    // Only half-width spaces are removed here, so the three-character key and the
                    // fallback name keep any full-width spaces; messages strip them only for
                    // display.
                    string nodeText = paraNodes[x].getNodeText().Replace(" ", "");

                    if (x == 0 || (isDate && nodeText.Replace("　", "").Length > 0)) //信件開頭
                    {
                        //20170605-需求單1-值測有幾封信
                        letterNumber++;

                        isDate = false; //需求異動: 抬頭有日期   [IF 增加判斷是否有日期]
                        isMessage = true;
                    }
                    else if (x == 1 || isMessage) //第一行
                    {
                        isMessage = false;
                        isStudent = false;
                    }
                    else if (!isStudent) //代啟人段落
                    {
                        // The block opens at the first non-empty paragraph after the header; from
                        // then on every paragraph, blank or not, counts as a block line.
                        if (nodeText.Length > 0 || isStart || checkRow > 5)
                        {
                            isStart = true;
                            checkColumn++;
                            // The third line closes the block at once; a third line shorter than
                            // three characters leaves studentNO unchanged, usually empty because
                            // it is cleared after each score check, which sends the score check to
                            // the fallback name.
                            if (checkColumn == 3)
                            {
                                checkRow1 = nodeText;
                                if (checkRow1.Length >= 3)
                                {
                                    studentNO = checkRow1.Substring(checkRow1.Length - 3, 3);
                                }
                                checkColumn = 0;
                                isStart = false;
                                isStudent = true;
                                isCheck = true;
                            }
                        }
                    }
                    else //一般內文判斷
                    {
                        // While isCheck is set, the date test in the else branch is skipped, so a
                        // date paragraph before the conduct phrase does not end the letter.
                        if (isCheck)
                        {
                            // Only the paragraph holding the conduct phrase triggers the score
                            // check; other body paragraphs before it are ignored.
                            if (nodeText.Contains("經估算其操行"))
                            {
                                bool isFind = false;
                                // Fallback naming: when the block's key is unknown, a new key is
                                // read as the first three characters of the conduct paragraph
                                // after the honorific prefix is removed.
                                if (!studentList.ContainsKey(studentNO))
                                {
                                    string oldStudentNO = studentNO;
                                    studentNO = nodeText.Replace("貴子弟", "").Substring(0, 3);
                                    if (!studentList.ContainsKey(studentNO))
                                    {
                                        // Three outcomes for an unknown name: the block's key is
                                        // reported when one was cut; otherwise, when the three
                                        // fallback characters equal the fixed phrase compared
                                        // here, the message says no student name was found;
                                        // otherwise the fallback key is reported.
                                        if (oldStudentNO != "")
                                        Results.Add(new ResultInfo("第" + NumberTrans(letterNumber) + "封 " + "學生【" + oldStudentNO.Replace("　", "") + "】並未符合需發函的名單之內，無法進行成績比對", -50, "para=" + (x + 1)));
                                        else if(studentNO=="至本月")
                                        Results.Add(new ResultInfo("第" + NumberTrans(letterNumber) + "封 " + "找不到學生姓名，無法進行成績比對", -50, "para=" + (x + 1)));
                                        else
                                        Results.Add(new ResultInfo("第" + NumberTrans(letterNumber) + "封 " + "學生【"+ studentNO.Replace("　", "") + "】並未符合需發函的名單之內，無法進行成績比對", -50, "para=" + (x + 1)));
                                    }
                                    else
                                        isFind = true;
                                }
                                else
                                    isFind = true;

                                if (isFind)
                                {
                                    findList.Add(studentNO);
                                    // The expected score is read only after the key is confirmed,
                                    // so the dictionary lookup cannot miss here.
                                    string msg = studentList[studentNO];
                                    // This takes up to two characters after "操行成績為", whose length is
                                    // 5. A score also passes when the expected value appears
                                    // anywhere else in the paragraph.
                                    int pointRow = nodeText.IndexOf("操行成績為");
                                    string pointMsg = nodeText.Substring(pointRow + 5, Math.Min(2, nodeText.Length - (pointRow + 5)));
                                    // Example: with expected 64, a paragraph giving 60 after the
                                    // phrase yields pointMsg 60 and is flagged, unless 64 also
                                    // occurs elsewhere in the paragraph, for instance inside a
                                    // longer number.
                                    if (pointMsg != (msg) && !nodeText.Contains(msg))
                                        Results.Add(new ResultInfo("第" + NumberTrans(letterNumber) + "封 " + "學生【" + studentNO.Replace("　", "") + "】的操行成績應為：" + msg, -50, "para=" + (x + 1)));
                                }
                                // Clearing studentNO and isCheck ends this letter's score check;
                                // isCorrect records that at least one conduct paragraph was
                                // handled, which enables the missing-student report.
                                studentNO = "";
                                isCheck = false;
                                isCorrect = true;
                            }
                        }

                        else if (nodeText.Contains("年") && nodeText.Contains("月") && nodeText.Contains("日"))
                            isDate = true;
                    }
                }
                // Without any conduct paragraph, one 'no letter content' finding replaces the
                // per-student report.
                if (!isCorrect)
                    Results.Add(new ResultInfo("找不到信函相關內容，無法進行資料評分", -50));
                else
                {
                    for (int x = 0; x < findList.Count; x++)
                    {
                        if (studentList.ContainsKey(findList[x]))
                        {
                            studentList.Remove(findList[x]);
                        }
                    }
                    foreach (KeyValuePair<string, string> pair in studentList)
                    {
                        Results.Add(new ResultInfo("找不到符合條件學生：" + pair.Key + "的信函內容", -50));
                    }
                }

            }
            else
            {
                Results.Add(new ResultInfo("找不到文件進行評分", -50));
            }

            return Results;
        }
        //####判斷公文檢核答案之公文信函格式===[end]             7

        //####判斷公文檢核答案之公文信函內容姓名===[start]
        private static List<ResultInfo> d1401_04(TORSALIONode StartNode)
        {
            List<ResultInfo> Results = new List<ResultInfo>();

            if (StartNode != null)
            {
                //找出所有段落
                List<TORSALIONode> paraNodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:p");
                // Maps each student key to the parent name expected in the salutation.
                Dictionary<string, string> studentList = new Dictionary<string, string>();
                studentList.Add("林雅婷", "林志明");
                studentList.Add("吳佳穎", "吳建宏");
                studentList.Add("黃思涵", "黃國平");
                studentList.Add("張心瑜", "張文雄");
                List<string> findList = new List<string>();
                bool isDate = false, isStart = false, isMessage = false, isStudent = false;
                int checkRow = 0, checkColumn = 0;
                string checkRow1 = "";
                string studentName = "";
                string studentNO = "";
                bool isCheck = false;
                bool isCorrect = false;
                int letterNumber = 0;
                for (int x = 0; x < paraNodes.Count; x++)
                {
                    string nodeText = paraNodes[x].getNodeText().Replace(" ", "");

                    if (x == 0 || (isDate && nodeText.Replace("　", "").Length > 0)) //信件開頭
                    {
                        //20170605-需求單1-值測有幾封信
                        letterNumber++;

                        isDate = false; //需求異動: 抬頭有日期   [IF 增加判斷是否有日期]
                        isMessage = true;
                    }
                    else if (x == 1 || isMessage) //第一行
                    {
                        isMessage = false;
                        isStudent = false;
                    }
                    else if (!isStudent) //代啟人段落
                    {
                        if (nodeText.Length > 0 || isStart || checkRow > 5)
                        {
                            isStart = true;
                            checkColumn++;
                            if (checkColumn == 3)
                            {
                                checkRow1 = nodeText;
                                if (checkRow1.Length >= 3)
                                {
                                    studentNO = checkRow1.Substring(checkRow1.Length - 3, 3);
                                }
                                checkColumn = 0;
                                isStart = false;
                                isStudent = true;
                                isCheck = true;
                            }
                        }
                    }
                    else //一般內文判斷
                    {
                        if (isCheck)
                        {
                            if (nodeText.Length > 0)
                            {
                                // Any non-empty body paragraph under ten characters is treated as
                                // the salutation, with the honorific-and-colon suffix removed; a
                                // later short paragraph overwrites an earlier one, so only the
                                // last one before the conduct paragraph is compared. Longer
                                // paragraphs without the conduct phrase are ignored.
                                if (nodeText.Length < 10)
                                {
                                    studentName = nodeText.Replace("先生：", "");
                                }
                                else if (nodeText.Contains("經估算其操行"))
                                {
                                    bool isFind = false;
                                    // Same fallback as d1401_03: an unknown block key is replaced
                                    // by the first three characters of the conduct paragraph after
                                    // the honorific prefix is removed.
                                    if (!studentList.ContainsKey(studentNO))
                                    {
                                        string oldStudentNO = studentNO;
                                        studentNO = nodeText.Replace("貴子弟", "").Substring(0, 3);
                                        if (!studentList.ContainsKey(studentNO))
                                        {
                                            if (oldStudentNO != "")
                                                Results.Add(new ResultInfo("第" + NumberTrans(letterNumber) + "封 " + "學生【" + oldStudentNO.Replace("　", "") + "】並未符合需發函的名單之內，無法進行信函內容[家長姓名]比對", -50, "para=" + x));
                                            else if (studentNO == "至本月")
                                                Results.Add(new ResultInfo("第" + NumberTrans(letterNumber) + "封 " + "找不到學生姓名，無法進行信函內容[家長姓名]比對", -50, "para=" + x));
                                            else
                                                Results.Add(new ResultInfo("第" + NumberTrans(letterNumber) + "封 " + "學生【" + studentNO.Replace("　", "") + "】並未符合需發函的名單之內，無法進行信函內容[家長姓名]比對", -50, "para=" + x));
                                        }
                                        else
                                            isFind = true;
                                    }
                                    else
                                        isFind = true;

                                    if (isFind)
                                    {
                                        findList.Add(studentNO);
                                        string msg = studentList[studentNO];
                                        // Passes when the salutation equals or contains the
                                        // expected parent name; an empty studentName, left when no
                                        // short paragraph was seen, fails because it cannot
                                        // contain a non-empty name.
                                        if (studentName != msg && !studentName.Contains(msg))
                                            Results.Add(new ResultInfo("第" + NumberTrans(letterNumber) + "封 " + "學生【" + studentNO.Replace("　", "") + "】信函內容的家長姓名應為：" + msg, -50, "para=" + (x)));
                                    }
                                    // studentName is cleared together with the key so a salutation
                                    // from one letter is never compared in the next.
                                    studentNO = "";
                                    studentName = "";
                                    isCheck = false;
                                    isCorrect = true;
                                }
                            }
                        }
                        else if (nodeText.Contains("年") && nodeText.Contains("月") && nodeText.Contains("日"))
                            isDate = true;
                    }
                }
                if (!isCorrect)
                    Results.Add(new ResultInfo("找不到信函相關內容，無法進行資料評分", -50));
                else
                {
                    for (int x = 0; x < findList.Count; x++)
                    {
                        if (studentList.ContainsKey(findList[x]))
                        {
                            studentList.Remove(findList[x]);
                        }
                    }
                    foreach (KeyValuePair<string, string> pair in studentList)
                    {
                        Results.Add(new ResultInfo("找不到符合條件學生：" + pair.Key + "的信函內容", -50));
                    }
                }

            }
            else
            {
                Results.Add(new ResultInfo("找不到文件進行評分", -50));
            }

            return Results;
        }
        //####判斷公文檢核答案之公文信函內容姓名===[end]         5

        //####判斷公文檢核答案之公文資訊===[start]
        private static List<ResultInfo> d1401_05(TORSALIONode StartNode)
        {
            List<ResultInfo> Results = new List<ResultInfo>();

            if (StartNode != null)
            {
                string nodeText = StartNode.getNodeText().Replace(" ", "");
                List<string> studentList = new List<string> { "林雅婷", "吳佳穎", "黃思涵", "張心瑜" };

                for (int x = 0; x < studentList.Count; x++)
                {
                    if (!nodeText.Contains(studentList[x]))
                        Results.Add(new ResultInfo("找不到合乎條件學生：" + studentList[x] + " 的信函內容", -50));
                }
            }
            else
            {
                Results.Add(new ResultInfo("找不到文件進行評分", -50));
            }

            return Results;
        }

        //####判斷公文檢核答案之公文信函版面配置===[start]	
        private static List<ResultInfo> d1401_06(TORSALIONode StartNode) //隆勝型 ok
        {
            List<ResultInfo> Results = new List<ResultInfo>();
            if (StartNode != null)
            {
                //找出段落內容
                List<TORSALIONode> paraNodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:p");
                bool isDate = false, isStart = false, isMessage = false, isStudent = false;
                int checkRow=0, checkColumn = 0, checkNull = 0, letterNumber = 0;
                bool isCheck = false, isFind=false;

                for (int x = 0; x < paraNodes.Count; x++)
                {
                    // Both half-width and full-width spaces are removed, so a paragraph holding
                    // only spaces counts as blank.
                    string nodeText = paraNodes[x].getNodeText().Replace(" ", "").Replace("　", "");

                    if (x == 0 || (isDate && nodeText.Replace("　", "").Length > 0)) //信件開頭
                    {
                        //20170605-需求單1-值測有幾封信
                        letterNumber++;
                        isDate = false;
                        isMessage = true;
                    }
                    else if (x == 1 || isMessage)
                    {
                        isMessage = false;
                        isStudent = false;
                        // checkNull restarts at each letter's second header line, so blanks after
                        // the previous letter are not carried over.
                        checkNull = 0;
                    }
                    else
                    {
                        // Counted before the branch below, so blanks before the block, after it,
                        // and any blank taken as a block line all add to one total. Example: three
                        // blanks before the block and four after make 7 and pass; three and three
                        // make 6 and produce a finding quoting 6.
                        if (nodeText.Length == 0)
                            checkNull++;

                        if (!isStudent) //判斷代啟人
                        {                            
                            // The block opens at the first non-empty paragraph; once open, its
                            // three lines are consumed without any content check.
                            if (nodeText.Length > 0 || isStart || checkRow > 5)
                            {
                                isStart = true;
                                checkColumn++;
                                if (checkColumn == 3)
                                {
                                    checkColumn = 0;
                                    isStart = false;
                                    isStudent = true;
                                    isCheck = true;
                                }
                            }
                        }
                        else if (isCheck) //一般內文
                        {
                            if (nodeText.Length > 0)
                            {
                                // Fires once per letter, at the first non-empty paragraph after
                                // the block, because isCheck is cleared right after.
                                if (checkNull < 7)
                                    Results.Add(new ResultInfo("第"+ NumberTrans(letterNumber)+"封 "+"信封前後至少空7行(目前只空"+checkNull+"行)，以佔A4紙的 1/3 大小", -10, "para=" + (x))); //以A4內文(29.7 - 8[上下邊界]) / 3 = 約需 7行
                                isCheck = false;
                                isFind = true;
                            }
                        }
                        else if (nodeText.Contains("年") && nodeText.Contains("月") && nodeText.Contains("日"))
                            isDate = true;                        
                    }
                }
                // isFind is set only when some letter reached its first body paragraph; otherwise
                // one 'no letter content' finding is added.
                if (!isFind)
                    Results.Add(new ResultInfo("找不到信函相關內容，無法進行資料評分", -10));
            }
            else
            {
                Results.Add(new ResultInfo("找不到文件進行評分", -10));
            }

            return Results;
        }

        /// <summary>
        /// Checks alignment and vertical placement in each letter: header lines, paragraphs right
        /// after the addressee block and ordinary body paragraphs that carry an explicit w:jc must
        /// be left aligned, the first body paragraph must be the fourteenth paragraph of its
        /// letter, and the document must contain no top-to-bottom text direction.
        /// </summary>
        private static List<ResultInfo> d1401_07(TORSALIONode StartNode) //隆勝型 ok
        {
            List<ResultInfo> Results = new List<ResultInfo>();
            if (StartNode != null)
            {
                //找出段落內容
                List<TORSALIONode> paraNodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:p");
                bool isDate = false, isStart = false, isMessage = false, isStudent = false;
                int checkRow = 0, checkColumn = 0, checkNull = 0, letterNumber = 0;
                bool isCheck = false, isFind = false;
                for (int x = 0; x < paraNodes.Count; x++)
                {
                    string nodeText = paraNodes[x].getNodeText().Replace(" ", "").Replace("　", "");

                    // With both kinds of space removed, a letter starts only at a paragraph
                    // holding visible text.
                    if (x == 0 || (isDate && nodeText.Replace("　", "").Length > 0)) //信件開頭
                    {
                        letterNumber++;
                        isDate = false;
                        isMessage = true;
                        // checkRow is reset and then incremented so the first header line counts
                        // as 1; every later paragraph of the letter, in any branch, adds one more.
                        checkRow = 0;
                        //-----
                        checkRow++;
                        // Only an explicit w:jc is judged: a paragraph without one passes, and one
                        // whose w:jc value is anything other than left, such as center, is
                        // flagged.
                        if (paraNodes[x].SearchNodeByName("w:jc") != null)
                            if (paraNodes[x].SearchNodeByAttrVal("w:jc", "w:val", "left") == null)
                                Results.Add(new ResultInfo("第" + NumberTrans(letterNumber) + "封 " + "第 "+(x+1)+" 段內容應靠左對齊", -10, "para=" + (x + 1)));
                    }
                    else if (x == 1 || isMessage)
                    {
                        isMessage = false;
                        isStudent = false;
                        //前面三行
                        checkRow++;
                        // The second header line gets the same explicit-alignment test as the
                        // first.
                        if (paraNodes[x].SearchNodeByName("w:jc") != null)
                            if (paraNodes[x].SearchNodeByAttrVal("w:jc", "w:val", "left") == null)
                                Results.Add(new ResultInfo("第" + NumberTrans(letterNumber) + "封 " + "第 " + (x + 1) + " 段內容應靠左對齊", -10, "para=" + (x + 1)));
                    }
                    else //文件內容
                    {                        
                        // The count includes blanks and block lines. Example: two header lines,
                        // eight blanks and three block lines make 13, so the first body paragraph
                        // is 14 and passes; one more blank makes it 15 and the finding quotes 15.
                        checkRow++;
                        if (!isStudent) //判斷代啟人
                        {                            
                            // Lines of the addressee block are not alignment-checked; the block
                            // opens at the first non-empty paragraph and then takes the next lines
                            // whatever they hold.
                            if (nodeText.Length > 0 || isStart || checkNull > 5)
                            {
                                isStart = true;
                                checkColumn++;
                                if (checkColumn == 3)
                                {
                                    checkColumn = 0;
                                    isStart = false;
                                    isStudent = true;
                                    isCheck = true;
                                }                                                                
                            }
                        }
                        else if (isCheck)
                        {
                            if (nodeText.Length > 0)
                            {
                                // Checked once per letter, at the first non-empty paragraph after
                                // the block; blank paragraphs between block and body keep isCheck
                                // set and still add to checkRow.
                                if (checkRow != 14)
                                    Results.Add(new ResultInfo("第" + NumberTrans(letterNumber) + "封 " + "信函內容開始前應為14行內容或空白(目前為"+checkRow+"行)，以距上邊緣約 12 公分", -10, "para=" + (x)));
                                isCheck = false;
                                isFind = true;
                            }
                            // While isCheck is set, alignment is also checked on blank paragraphs
                            // that carry a w:jc, and the date test is skipped.
                            if (paraNodes[x].SearchNodeByName("w:jc") != null)
                                if (paraNodes[x].SearchNodeByAttrVal("w:jc", "w:val", "left") == null)
                                    Results.Add(new ResultInfo("第" + NumberTrans(letterNumber) + "封 " + "第 " + (x+1) + " 段內容應靠左對齊", -10, "para=" + (x + 1)));
                        }
                        else // 一般內文判斷
                        {
                            // Date paragraphs are exempt from the left-alignment test because they
                            // take this branch; d1401_11 requires them to be right aligned.
                            if (nodeText.Contains("年") && nodeText.Contains("月") && nodeText.Contains("日"))
                                isDate = true; 
                            else
                            {
                                // Paragraphs containing the office marker are skipped as well;
                                // d1401_11 requires that closing signature to be right aligned.
                                if (!nodeText.Contains("學務處") && nodeText.Length > 0)
                                    if (paraNodes[x].SearchNodeByName("w:jc") != null)
                                        if (paraNodes[x].SearchNodeByAttrVal("w:jc", "w:val", "left") == null)
                                            Results.Add(new ResultInfo("第" + NumberTrans(letterNumber) + "封 " + "第 " + (x+1) + " 段內容應靠左對齊", -10, "para=" + (x + 1)));
                            }
                        }
                    }
                }
                if (!isFind)
                    Results.Add(new ResultInfo("找不到信函相關內容，無法進行資料評分", -10));

                // Searched over the whole document, so tbRl text direction anywhere, in one
                // paragraph or section, yields a single finding.
                if (StartNode.SearchNodeByAttrVal("w:textDirection", "w:val", "tbRl") != null)
                    Results.Add(new ResultInfo("信函內容應為橫向書寫方向", -10));            
            }
            else
            {
                Results.Add(new ResultInfo("找不到文件進行評分", -10));
            }

            return Results;
        }
        /// <summary>
        /// Checks the font size of the two sender header lines, found by text rather than position:
        /// each paragraph containing the school-type marker counts as a letter's first line and
        /// must use size 24, and each paragraph containing the street marker must use 16; w:sz and
        /// w:szCs count half-points, so these are 12 pt and 8 pt.
        /// </summary>
        private static List<ResultInfo> d1401_08(TORSALIONode StartNode)
        {
            List<ResultInfo> Results = new List<ResultInfo>();
            if (StartNode != null)
            {
                // Paragraphs are collected through the node's own SearchNodesByName rather than
                // the helper class used by the other checks.
                List<TORSALIONode> paraNodes = StartNode.SearchNodesByName("w:p");
                int letterNumber = 0;
                for (int x = 0; x < paraNodes.Count; x++)
                {
                    string nodeText = paraNodes[x].getNodeText().Replace(" ", "");
                    if (nodeText.Contains("高級工商"))
                    {
                        // letterNumber counts only first-line matches, so an address paragraph is
                        // reported under the letter of the last first line seen, or with an empty
                        // ordinal if it comes before any, because NumberTrans(0) returns an empty
                        // string.
                        letterNumber++;
                        int checkCharSpace = 0;
                        //>>原始 LOGIC
                        List<TORSALIONode> attrs = TORSALIONodeHelper.SearchNodesByName(paraNodes[x], "w:szCs");
                        if (attrs.Count == 0)
                            attrs = TORSALIONodeHelper.SearchNodesByName(paraNodes[x], "w:sz");
                        for (int y = 0; y < attrs.Count; y++)
                        {
                            if (attrs[y].attributes.Find(attrs[y].ByAttrName("w:val")) != null && attrs[y].attributes.Find(attrs[y].ByAttrName("w:val")).value != "24")
                                checkCharSpace += 1;
                        }
                        if (checkCharSpace > 0)
                            Results.Add(new ResultInfo("第" + NumberTrans(letterNumber) + "封 " + "發函單位「隆勝高級工商職業學校」應為12 點字型", -10, "para=" + (x + 1)));
                    }
                    else if (nodeText.Contains("台中市南屯區信五路"))
                    {
                        int checkCharSpace = 0;
                        //>>原始 LOGIC 
                        List<TORSALIONode> attrs = TORSALIONodeHelper.SearchNodesByName(paraNodes[x], "w:szCs");
                        if (attrs.Count == 0)
                            attrs = TORSALIONodeHelper.SearchNodesByName(paraNodes[x], "w:sz");
                        for (int y = 0; y < attrs.Count; y++)
                        {
                            // Same size scan as above with 16 as the required value.
                            if (attrs[y].attributes.Find(attrs[y].ByAttrName("w:val")) != null && attrs[y].attributes.Find(attrs[y].ByAttrName("w:val")).value != "16")
                                checkCharSpace += 1;
                        }
                        // Unlike the first line, the address line also fails when no size element
                        // is found at all.
                        if (checkCharSpace > 0 || attrs.Count == 0)
                                Results.Add(new ResultInfo("第" + NumberTrans(letterNumber) + "封 " + "發函地址「台中市南屯區信五路246 號」應為 8 點字型", -10, "para=" + (x + 1)));
                    }
                }
                // This presence test runs on the whole text without removing spaces, so a space
                // inside either marker adds a -50 finding even when size findings were already
                // added.
                if(!StartNode.getNodeText().Contains("高級工商職業學校") || !StartNode.getNodeText().Contains("台中市南屯區信五路"))
                    Results.Add(new ResultInfo("找不到信函相關內容，無法進行資料評分", -50));
            }
            else
            {
                Results.Add(new ResultInfo("找不到文件進行評分", -50));
            }

            return Results;
        }

        /// <summary>
        /// Checks the font sizes of the three addressee lines in each letter, and italics for the
        /// parent name, using the same letter splitting as d1401_02. Line one must be size 24; in
        /// line two the honorific and receipt runs must be 24 and the name runs italic and 28; line
        /// three runs must be 20, or 18 when set through w:szCs.
        /// </summary>
        private static List<ResultInfo> d1401_09(TORSALIONode StartNode)
        {
            List<ResultInfo> Results = new List<ResultInfo>();
            if (StartNode != null)
            {
                // defSize is the fallback size for runs without their own; it drops to 20 when the
                // styles lookup finds a style whose w:name is Preformatted Text. The lookup is
                // given only a part path and element name, not StartNode.
                string defSize = "24";
                ////判斷是否為可用樣式
                TORSALIONode styleNode = TORSALIONodeHelper.getNode(
                    "\\word\\styles.xml", "w:styles");
                if (styleNode != null)
                {
                    if (styleNode.SearchNodeByAttrVal("w:name", "w:val", "Preformatted Text") != null)
                        defSize = "20";
                }
                //找出段落內容
                List<TORSALIONode> paraNodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:p");
                Dictionary<string, string> studentList = new Dictionary<string, string>();
                studentList.Add("林雅婷", "林志明,64,台中市範例市甲一路1號");
                studentList.Add("吳佳穎", "吳建宏,64,台中市範例區乙二路2號2F");
                studentList.Add("黃思涵", "黃國平,60,台中市範例區丙三路3號5F");
                studentList.Add("張心瑜", "張文雄,64,台中市範例區丁四路4號2F");
                List<string> findList = new List<string>();
                bool isDate = false, isStart = false, isMessage = false, isStudent = false;
                int checkRow = 0, checkColumn = 0;
                bool isFind = false;
                int letterNumber = 0;
                for (int x = 0; x < paraNodes.Count; x++)
                {
                    string nodeText = paraNodes[x].getNodeText().Replace(" ", "");

                    if (x == 0 || (isDate && nodeText.Replace("　", "").Length > 0)) //信件開頭
                    {
                        //20170605-需求單1-值測有幾封信
                        letterNumber++;
                        isDate = false; //需求異動: 抬頭有日期   [IF 增加判斷是否有日期]
                        isMessage = true;
                    }
                    else if (x == 1 || isMessage) //第一行
                    {
                        isMessage = false;
                        isStudent = false;
                    }
                    else if (!isStudent) //代啟人段落
                    {
                        // As in d1401_02, leading blanks are skipped only until checkRow passes 5.
                        checkRow++;
                        if (nodeText.Length > 0 || isStart || checkRow > 5)
                        {
                            isStart = true;
                            checkColumn++;
                            switch (checkColumn)
                            {
                                case 1: //抬頭字體
                                    //>>原始 LOGIC
                                    int checkCharSpace1 = 0;
                                    // Line one: every w:szCs value, or w:sz when no w:szCs exists,
                                    // must be 24; runs without an explicit size pass.
                                    List<TORSALIONode> attrs1 = TORSALIONodeHelper.SearchNodesByName(paraNodes[x], "w:szCs");
                                    if (attrs1.Count == 0)
                                        attrs1 = TORSALIONodeHelper.SearchNodesByName(paraNodes[x], "w:sz");
                                    for (int y = 0; y < attrs1.Count; y++)
                                    {
                                        if (attrs1[y].attributes.Find(attrs1[y].ByAttrName("w:val")) != null && attrs1[y].attributes.Find(attrs1[y].ByAttrName("w:val")).value != "24")
                                            checkCharSpace1 += 1;
                                    }
                                    if (checkCharSpace1 > 0) Results.Add(new ResultInfo("第" + NumberTrans(letterNumber) + "封 " + "信封中間第一行 學生住址 應為12 點字型", -10, "para=" + (x + 1)));
                                    break;
                                case 2: //姓名 and 收
                                    // Resolves this line's default size: defSize only if the
                                    // paragraph uses the PreformattedText style, else 24; a
                                    // w:szCs, or failing that a w:sz, found under the paragraph's
                                    // first subnode then overrides it. Example: in a document with
                                    // the Preformatted Text style, a paragraph using it with no
                                    // sizes resolves to 20.
                                    string defSize2 = defSize;
                                    if (paraNodes[x].SearchNodeByAttrVal("w:pStyle", "w:val", "PreformattedText") == null)
                                        defSize2 = "24";
                                    //>>檢查有沒有設定個別內容
                                    if (paraNodes[x].subnodes.Count > 0 && paraNodes[x].subnodes[0].SearchAttrByAttrName("w:szCs", "w:val") != null)
                                        defSize2 = paraNodes[x].subnodes[0].SearchAttrByAttrName("w:szCs", "w:val").value;
                                    else if (paraNodes[x].subnodes.Count > 0 && paraNodes[x].subnodes[0].SearchAttrByAttrName("w:sz", "w:val") != null)
                                        defSize2 = paraNodes[x].subnodes[0].SearchAttrByAttrName("w:sz", "w:val").value;

                                    int checkCharSpace2 = 0;
                                    List<TORSALIONode> rNode2 = TORSALIONodeHelper.SearchNodesByName(paraNodes[x], "w:r");                                    
                                    for (int y = 0; y < rNode2.Count; y++)
                                    {
                                        string strText = rNode2[y].getNodeText().Replace(" ", "").Replace("　", "");
                                        // Runs containing any of the characters 先, 生 or 收 are
                                        // treated as the honorific part and must be size 24, read
                                        // from the run's w:szCs first, then its w:sz, then the
                                        // paragraph default.
                                        if (strText.Length > 0 && (strText.Contains("先") || strText.Contains("生") || strText.Contains("收")))
                                        {
                                            if (rNode2[y].SearchAttrByAttrName("w:szCs", "w:val") == null)
                                            {
                                                if (rNode2[y].SearchAttrByAttrName("w:sz", "w:val") == null)
                                                {
                                                    // Example: with a resolved default of 20, an
                                                    // honorific run with no size of its own adds one to
                                                    // the count.
                                                    if (defSize2 != "24")
                                                        checkCharSpace2 += 1;
                                                }
                                                else if (rNode2[y].SearchAttrByAttrName("w:sz", "w:val").value != "24")
                                                    checkCharSpace2 += 1;
                                            }
                                            else if (rNode2[y].SearchAttrByAttrName("w:szCs", "w:val").value != "24")
                                                checkCharSpace2 += 1;

                                            // Such a run must hold nothing but those characters; a
                                            // run mixing the parent name with the honorific is
                                            // counted as an error, so the name must sit in its own
                                            // run.
                                            string nameStr = strText.Replace("先", "").Replace("生", "").Replace("收", "");
                                            if (nameStr.Length > 0)
                                                checkCharSpace2 += 1;
                                        }
                                        else if (strText.Length > 0)
                                        {
                                            // Every other non-blank run is taken as the parent
                                            // name and must carry w:i (italic) and size 28, with a
                                            // w:szCs of 24 also accepted. Example: a run with w:i
                                            // and w:sz 28 but no w:szCs passes; the same run
                                            // without w:i adds one.
                                            if (rNode2[y].SearchNodeByName("w:i") == null)
                                                checkCharSpace2 += 1;
                                            if (rNode2[y].SearchAttrByAttrName("w:szCs", "w:val") == null)
                                            {
                                                if (rNode2[y].SearchAttrByAttrName("w:sz", "w:val") == null)
                                                {
                                                    if (defSize2 != "28")
                                                        checkCharSpace2 += 1;
                                                }
                                                else if (rNode2[y].SearchAttrByAttrName("w:sz", "w:val").value != "28")
                                                    checkCharSpace2 += 1;
                                            }
                                            else if (rNode2[y].SearchAttrByAttrName("w:szCs", "w:val").value != "28" && rNode2[y].SearchAttrByAttrName("w:szCs", "w:val").value != "24")                                            
                                                checkCharSpace2 += 1;
                                            
                                        }
                                    }
                                    // A line with no runs also fails, so an empty line two cannot
                                    // pass by having nothing to check.
                                    if (checkCharSpace2 > 0 || rNode2.Count == 0)
                                    Results.Add(new ResultInfo("第" + NumberTrans(letterNumber) + "封 " + "信封中間第二行「收信人﹝家長﹞姓名」應為14 點、斜體字型，「先生收」應為12 點字型", -10, "para=" + (x + 1)));
                                    break;
                                case 3: //班級 學生姓名
                                    // Same default resolution as line two.
                                    string defSize3 = defSize;
                                    if (paraNodes[x].SearchNodeByAttrVal("w:pStyle", "w:val", "PreformattedText") == null)
                                        defSize3 = "24";
                                    //>>檢查有沒有設定個別內容
                                    if (paraNodes[x].subnodes.Count > 0 && paraNodes[x].subnodes[0].SearchAttrByAttrName("w:szCs", "w:val") != null)
                                        defSize3 = paraNodes[x].subnodes[0].SearchAttrByAttrName("w:szCs", "w:val").value;
                                    else if (paraNodes[x].subnodes.Count > 0 && paraNodes[x].subnodes[0].SearchAttrByAttrName("w:sz", "w:val") != null)
                                        defSize3 = paraNodes[x].subnodes[0].SearchAttrByAttrName("w:sz", "w:val").value;

                                    int checkCharSpace3 = 0;
                                    List<TORSALIONode> rNode3 = TORSALIONodeHelper.SearchNodesByName(paraNodes[x], "w:r");
                                    for (int y = 0; y < rNode3.Count; y++)
                                    {
                                        string strText = rNode3[y].getNodeText().Replace(" ", "").Replace("　", "");
                                        if (strText.Length > 0)
                                        {
                                            // Each non-blank run must be 20 through the same size
                                            // order, with 18 also accepted when set through
                                            // w:szCs; in a document whose resolved default is 20,
                                            // unsized runs pass.
                                            if (rNode3[y].SearchAttrByAttrName("w:szCs", "w:val") == null)
                                            {
                                                if (rNode3[y].SearchAttrByAttrName("w:sz", "w:val") == null)
                                                {
                                                    if (defSize3 != "20")
                                                        checkCharSpace3 += 1;
                                                }
                                                else if (rNode3[y].SearchAttrByAttrName("w:sz", "w:val").value != "20")
                                                    checkCharSpace3 += 1;
                                            }
                                            else if (rNode3[y].SearchAttrByAttrName("w:szCs", "w:val").value != "20" && rNode3[y].SearchAttrByAttrName("w:szCs", "w:val").value != "18")
                                                checkCharSpace3 += 1;
                                        }
                                    }
                                    if (checkCharSpace3 > 0 || rNode3.Count == 0)
                                    Results.Add(new ResultInfo("第" + NumberTrans(letterNumber) + "封 " + "信封中間第三行「班級」與「學生姓名」應為10 點字型", -10, "para=" + (x + 1)));
                                    break;
                            }
                        }
                        // The block closes after its third line as in d1401_02, and isFind records
                        // that at least one block was checked.
                        if (checkColumn >= 3)
                        {
                            checkRow = 0;
                            checkColumn = 0;
                            isStart = false;
                            isStudent = true;
                            isFind = true;
                        }
                    }
                    else //一般內文判斷
                    {
                        if (nodeText.Contains("年") && nodeText.Contains("月") && nodeText.Contains("日"))
                            isDate = true;
                    }
                }
                if (!isFind)
                    Results.Add(new ResultInfo("找不到信函相關內容，無法進行資料評分", -50));

            }
            else
            {
                Results.Add(new ResultInfo("找不到文件進行評分", -50));
            }

            return Results;
        }

        /// <summary>
        /// Checks that the body text of each letter is size 24: after the addressee block, each
        /// non-blank body paragraph is checked until a stop paragraph, with one -10 finding per
        /// failing paragraph.
        /// </summary>
        private static List<ResultInfo> d1401_10(TORSALIONode StartNode)
        {
            List<ResultInfo> Results = new List<ResultInfo>();
            if (StartNode != null)
            {
                string defSize = "24";
                ////判斷是否為可用樣式
                TORSALIONode styleNode = TORSALIONodeHelper.getNode(
                    "\\word\\styles.xml", "w:styles");
                if (styleNode != null)
                {
                    if (styleNode.SearchNodeByAttrVal("w:name", "w:val", "Preformatted Text") != null)
                        defSize = "20";
                }
                //找出段落內容
                List<TORSALIONode> paraNodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:p");
                bool isDate = false, isStart = false, isMessage = false, isStudent = false;
                int checkRow = 0, checkColumn = 0;
                bool isCheck = false;
                bool isFind = false;
                int letterNumber = 0;
                for (int x = 0; x < paraNodes.Count; x++)
                {
                    string nodeText = paraNodes[x].getNodeText().Replace(" ", "");

                    if (x == 0 || (isDate && nodeText.Replace("　", "").Length > 0)) //信件開頭
                    {
                        //20170605-需求單1-值測有幾封信
                        letterNumber++;
                        isDate = false; //需求異動: 抬頭有日期   [IF 增加判斷是否有日期]
                        isMessage = true;
                    }
                    else if (x == 1 || isMessage) //第一行
                    {
                        isMessage = false;
                        isStudent = false;
                    }
                    else if (!isStudent) //代啟人段落
                    {
                        // The block opens at the first non-empty paragraph after the header and
                        // its three lines are consumed without checks.
                        if (nodeText.Length > 0 || isStart || checkRow > 5)
                        {
                            isStart = true;
                            checkColumn++;
                            if (checkColumn == 3)
                            {
                                    checkColumn = 0;
                                    isStart = false;
                                    isStudent = true;
                                    isCheck = true;
                            }
                        }
                    }
                    else //一般內文判斷
                    {
                        if (isCheck)
                        {
                            if (nodeText.Length > 0)
                            {
                                // A paragraph containing the school marker or the year character
                                // ends the body check for this letter without being checked
                                // itself.
                                if (nodeText.Contains("隆勝") || nodeText.Contains("年"))
                                {
                                    isCheck = false;
                                }
                                else
                                {
                                    // This default leaves out the w:sz fallback used in the other
                                    // checks: it is defSize for PreformattedText paragraphs, else
                                    // 24, and is overridden only by a w:szCs under the first
                                    // subnode.
                                    string defSize4 = defSize;
                                    if (paraNodes[x].SearchNodeByAttrVal("w:pStyle", "w:val", "PreformattedText") == null)
                                        defSize4 = "24";
                                    //>>檢查有沒有設定個別內容
                                    if (paraNodes[x].subnodes.Count > 0 && paraNodes[x].subnodes[0].SearchAttrByAttrName("w:szCs", "w:val") != null)
                                        defSize4 = paraNodes[x].subnodes[0].SearchAttrByAttrName("w:szCs", "w:val").value;

                                    int checkCharSpace4 = 0;
                                    List<TORSALIONode> rNode4 = TORSALIONodeHelper.SearchNodesByName(paraNodes[x], "w:r");
                                    for (int y = 0; y < rNode4.Count; y++)
                                    {
                                        string strText = rNode4[y].getNodeText().Replace(" ", "").Replace("　", "");
                                        if (strText.Length > 0)
                                        {
                                            // Only w:szCs is read on each run; a run with just
                                            // w:sz is judged by the paragraph default. Example:
                                            // with default 24, a run with w:sz 28 and no w:szCs
                                            // passes.
                                            if (rNode4[y].SearchAttrByAttrName("w:szCs", "w:val") == null)
                                            {
                                                if (defSize4 != "24")
                                                    checkCharSpace4 += 1;
                                            }
                                            else if (rNode4[y].SearchAttrByAttrName("w:szCs", "w:val").value != "24")
                                                checkCharSpace4 += 1;
                                        }
                                    }

                                    // One finding per paragraph however many runs fail, and the
                                    // locator is the 1-based paragraph number.
                                    if (checkCharSpace4 > 0)
                                        Results.Add(new ResultInfo("第" + NumberTrans(letterNumber) + "封 " + "第 " + (x+1) + " 段 信函內容應為12 點字型", -10, "para=" + (x + 1)));
                                    // A paragraph containing this second marker is checked first
                                    // and then ends the body check for the letter.
                                    if (nodeText.Contains("大安"))
                                    {
                                        isCheck = false;
                                    }                                    
                                    // Set by any checked paragraph, pass or fail, so the final 'no
                                    // letter content' finding appears only when no body paragraph
                                    // was reached.
                                    isFind = true;
                                }
                            }
                        }
                        else if (nodeText.Contains("年") && nodeText.Contains("月") && nodeText.Contains("日"))
                            isDate = true;                                                    
                    }
                }
                if (!isFind)
                    Results.Add(new ResultInfo("找不到信函相關內容，無法進行資料評分", -10));
            }
            else
            {
                Results.Add(new ResultInfo("找不到文件進行評分", -10));
            }

            return Results;
        }

        /// <summary>
        /// Checks the closing signature and date lines anywhere in the document, without letter
        /// splitting. Each paragraph holding both the short school name and the office marker must
        /// be size 28 (or w:szCs 24) and right aligned; each paragraph holding the year, month and
        /// day characters must be italic, size 24, right aligned and equal to today's date.
        /// Findings cite the 1-based paragraph number instead of a letter ordinal.
        /// </summary>
        private static List<ResultInfo> d1401_11(TORSALIONode StartNode)
        {
            List<ResultInfo> Results = new List<ResultInfo>();
            if (StartNode != null)
            {
                string defSize = "24";
                ////判斷是否為可用樣式
                TORSALIONode styleNode = TORSALIONodeHelper.getNode(
                    "\\word\\styles.xml", "w:styles");
                if (styleNode != null)
                {
                    if (styleNode.SearchNodeByAttrVal("w:name", "w:val", "Preformatted Text") != null)
                        defSize = "20";
                }
                // Count the matched signature and date paragraphs; either staying zero adds its
                // own not-found finding at the end.
                int checkData1 = 0;
                int checkData3 = 0;
                List<TORSALIONode> paraNodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:p");                
                for (int x = 0; x < paraNodes.Count; x++)
                {
                    string nodeText = paraNodes[x].getNodeText().Replace(" ", "");
                    if (nodeText.Contains("隆勝工商") && nodeText.Contains("學務處")) //隆勝工商 學務處 啟
                    {
                        checkData1++;

                        // Same default resolution as in d1401_09: defSize only for
                        // PreformattedText paragraphs, else 24, then a size under the first
                        // subnode overrides it.
                        string defSize5 = defSize;
                        if (paraNodes[x].SearchNodeByAttrVal("w:pStyle", "w:val", "PreformattedText") == null)
                            defSize5 = "24";
                        //>>檢查有沒有設定個別內容
                        if (paraNodes[x].subnodes.Count > 0 && paraNodes[x].subnodes[0].SearchAttrByAttrName("w:szCs", "w:val") != null)
                            defSize5 = paraNodes[x].subnodes[0].SearchAttrByAttrName("w:szCs", "w:val").value;
                        else if (paraNodes[x].subnodes.Count > 0 && paraNodes[x].subnodes[0].SearchAttrByAttrName("w:sz", "w:val") != null)
                            defSize5 = paraNodes[x].subnodes[0].SearchAttrByAttrName("w:sz", "w:val").value;

                        int checkCharSpace5 = 0;
                        List<TORSALIONode> rNode5 = TORSALIONodeHelper.SearchNodesByName(paraNodes[x], "w:r");
                        for (int y = 0; y < rNode5.Count; y++)
                        {
                            string strText = rNode5[y].getNodeText().Replace(" ", "").Replace("　", "");
                            if (strText.Length > 0)
                            {
                                // Each non-blank run must be 28 by run w:szCs, then run w:sz, then
                                // the default, with a w:szCs of 24 also accepted; one bad run
                                // fails the whole line.
                                if (rNode5[y].SearchAttrByAttrName("w:szCs", "w:val") == null)
                                {
                                    if (rNode5[y].SearchAttrByAttrName("w:sz", "w:val") == null)
                                    {
                                        if (defSize5 != "28")
                                            checkCharSpace5 += 1;
                                    }
                                    else if (rNode5[y].SearchAttrByAttrName("w:sz", "w:val").value != "28")
                                        checkCharSpace5 += 1;
                                }
                                else if (rNode5[y].SearchAttrByAttrName("w:szCs", "w:val").value != "28" && rNode5[y].SearchAttrByAttrName("w:szCs", "w:val").value != "24")
                                    checkCharSpace5 += 1;
                            }
                        }
                        
                        // One finding per signature paragraph regardless of how many runs failed.
                        if (checkCharSpace5 > 0)
                            Results.Add(new ResultInfo("第" + (x + 1) + "段 信末「隆勝工商 學務處 啟」應為14 點字型", -10, "para=" + (x + 1)));
                        // Fails when there is no w:jc or when no w:jc with value right is found,
                        // so both the default left alignment and an explicit center fail.
                        if (paraNodes[x].SearchNodeByName("w:jc") == null || paraNodes[x].SearchNodeByAttrVal("w:jc", "w:val", "right") == null)
                            Results.Add(new ResultInfo("第" + (x + 1) + "段 信末「隆勝工商 學務處 啟」應：靠右對齊", -10, "para=" + (x + 1)));
                    }
                    // This test is separate from the signature test, so a paragraph matching both
                    // is checked twice, and any paragraph with the three date characters,
                    // including a body sentence, is treated as a date line.
                    if (nodeText.Contains("年") && nodeText.Contains("月") && nodeText.Contains("日"))
                    {
                        checkData3++;

                        // The date default always starts at 24 whatever the styles part holds,
                        // then takes a size found under the first subnode if there is one.
                        string defSize6 = "24";
                        if (paraNodes[x].subnodes.Count > 0 && paraNodes[x].subnodes[0].SearchAttrByAttrName("w:szCs", "w:val") != null)
                            defSize6 = paraNodes[x].subnodes[0].SearchAttrByAttrName("w:szCs", "w:val").value;
                        else if (paraNodes[x].subnodes.Count > 0 && paraNodes[x].subnodes[0].SearchAttrByAttrName("w:sz", "w:val") != null)
                            defSize6 = paraNodes[x].subnodes[0].SearchAttrByAttrName("w:sz", "w:val").value;

                        int checkCharSpace6 = 0;
                        List<TORSALIONode> rNode6 = TORSALIONodeHelper.SearchNodesByName(paraNodes[x], "w:r");
                        for (int y = 0; y < rNode6.Count; y++)
                        {
                            string strText = rNode6[y].getNodeText().Replace(" ", "").Replace("　", "");
                            if (strText.Length > 0)
                            {
                                // ## 發函日期 "i"為斜體
                                if (rNode6[y].SearchNodeByName("w:i") == null)
                                    checkCharSpace6 += 1;
                                // Each non-blank run must be size 24 by run w:szCs, then run w:sz,
                                // then the default; missing italics and a wrong size are counted
                                // separately but give a single finding.
                                if (rNode6[y].SearchAttrByAttrName("w:szCs", "w:val") == null)
                                {
                                    if (rNode6[y].SearchAttrByAttrName("w:sz", "w:val") == null)
                                    {
                                        if (defSize6 != "24")
                                            checkCharSpace6 += 1;
                                    }
                                    else if (rNode6[y].SearchAttrByAttrName("w:sz", "w:val").value != "24")
                                        checkCharSpace6 += 1;
                                }
                                else if (rNode6[y].SearchAttrByAttrName("w:szCs", "w:val").value != "24")
                                    checkCharSpace6 += 1;
                            }
                        }

                        if (checkCharSpace6 > 0)
                            Results.Add(new ResultInfo("第" + (x + 1) + "段 信末 發函日期 應為 斜體、12 點字型", -10, "para=" + (x + 1)));
                        // Builds today's date from the local clock in Republic of China form: the
                        // four-digit year minus 1911, then the two-digit month and day, so months
                        // and days below ten need a leading zero in the document.
                        string ROCYear = (Convert.ToInt16(DateTime.Now.ToString("yyyy")) - 1911).ToString();
                        string Month = DateTime.Now.ToString("MM");
                        string Day = DateTime.Now.ToString("dd");
                        string outputMsg = ROCYear + "年" + Month + "月" + Day + "日";
                        // The paragraph text, with half-width spaces removed, must equal that
                        // string exactly, so any extra text on the date line fails, as does a date
                        // from another day.
                        if (nodeText != outputMsg)
                            Results.Add(new ResultInfo("第"+(x+1)+"段 信末 發函日期(測驗當天之日期)應為："+ outputMsg, -10, "para=" + (x + 1)));
                        if (paraNodes[x].SearchNodeByName("w:jc") == null || paraNodes[x].SearchNodeByAttrVal("w:jc", "w:val", "right") == null)
                            Results.Add(new ResultInfo("第" + (x + 1) + "段 信末 發函日期(測驗當天之日期)應：靠右對齊", -10, "para=" + (x + 1)));
                    }
                }
                // Not-found findings are added even when the document has no letters at all,
                // giving two findings for an empty document.
                if (checkData1 == 0)
                    Results.Add(new ResultInfo("找不到信末：「隆勝工商 學務處 啟」之內容", -10));
                if (checkData3 == 0)
                    Results.Add(new ResultInfo("找不到信末：「發函日期」之內容", -10));
            }
            else
            {
                Results.Add(new ResultInfo("找不到文件進行評分", -10));
            }

            return Results;
        }

        /// <summary>
        /// Writes a count from 1 to 99 in Chinese numerals: a tens part from the first digit for 10
        /// to 99, then the units digit, with a zero digit giving nothing. Examples: 7 gives 七, 10
        /// gives 十, 23 gives 二十三. For 0 the result is empty, and for 100 or more only the last
        /// digit is kept, so 105 gives 五.
        /// </summary>
        private static string NumberTrans(int Number)
        {
            string Result = "";
            string strNum;
            if (Number > 9 && Number < 100)
            {
                // The tens part for a leading 1 is 十 alone, so 12 becomes 十二 rather than a form
                // with 一 before 十.
                string strNum02 = Number.ToString().Substring(0, 1);
                switch (strNum02)
                {
                    case "1":
                        strNum02 = "十";
                        break;
                    case "2":
                        strNum02 = "二十";
                        break;
                    case "3":
                        strNum02 = "三十";
                        break;
                    case "4":
                        strNum02 = "四十";
                        break;
                    case "5":
                        strNum02 = "五十";
                        break;
                    case "6":
                        strNum02 = "六十";
                        break;
                    case "7":
                        strNum02 = "七十";
                        break;
                    case "8":
                        strNum02 = "八十";
                        break;
                    case "9":
                        strNum02 = "九十";
                        break;
                }
                Result = strNum02;
            }

            // The units digit is the last character of the decimal string; the default case maps 0
            // to an empty string, so 20 becomes 二十 with nothing added.
            strNum = Number.ToString().Substring(Number.ToString().Length-1, 1);
            switch (strNum)
            {
                case "1":
                    strNum = "一";
                    break;
                case "2":
                    strNum = "二";
                    break;
                case "3":
                    strNum = "三";
                    break;
                case "4":
                    strNum = "四";
                    break;
                case "5":
                    strNum = "五";
                    break;
                case "6":
                    strNum = "六";
                    break;
                case "7":
                    strNum = "七";
                    break;
                case "8":
                    strNum = "八";
                    break;
                case "9":
                    strNum = "九";
                    break;
                default:
                    strNum = "";
                    break;
            }
            Result += strNum;

            return Result;
        }

    }
}
