/*
 * Grades the layout of attachment five of test group two from the main document tree. Check first
 * builds the list of non-blank paragraphs and finds the report title once. It then applies the
 * single check that the scoring-item id selects and returns the deductions for it. Body-paragraph
 * checks skip the first two non-blank paragraphs. The watermark item reads header1.xml instead of
 * StartNode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules.Check2
{
    /// <summary>
    /// 題組二附件五（D2501）：「民國八十九年公司業務狀況及部門業績報告」的編排。評分依 ProQuestionExtractor 的評分項目；
    /// 沒有列在這裡的項目不扣分。
    /// </summary>
    public class Check_W25
    {
        /// <summary>
        /// Paragraph text is compared after its ASCII spaces are removed, so a title typed with
        /// spaces between characters still matches.
        /// </summary>
        const string Title = "民國八十九年公司業務狀況及部門業績報告";

        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();
            // Blank paragraphs are dropped so that Skip(2) counts only paragraphs that have text.
            List<TORSALIONode> paras = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:p").FindAll(p => TORSALIONodeHelper.getNodeText(p).Trim() != "");
            TORSALIONode title = paras.Find(p => TORSALIONodeHelper.getNodeText(p).Replace(" ", "").Contains(Title));
            switch (StepDetailQuestionID.ToLower())
            {
                case "d2501_02": // 二欄，欄間距 1 公分（567），左右對齊
                    // Column count and spacing are searched anywhere under StartNode. Spacing 567
                    // twips is 1 cm, and it is checked only once two columns are found.
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "w:cols", "w:num", "2") == null)
                        Result.Add(new ResultInfo("文件應以二欄編排", -50));
                    else if (TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "w:cols", "w:space", "567") == null)
                        Result.Add(new ResultInfo("欄間距應為1公分", -50));
                    // Body paragraphs pass with justified (both) or distributed alignment. Any
                    // number of failing paragraphs gives a single -50.
                    if (paras.Skip(2).Any(p => TORSALIONodeHelper.SearchNodeByAttrVal(p, "w:jc", "w:val", "both") == null && TORSALIONodeHelper.SearchNodeByAttrVal(p, "w:jc", "w:val", "distribute") == null))
                        Result.Add(new ResultInfo("內文應設定左右對齊", -50));
                    break;
                case "d2501_03": // 浮水印：頁首中的圖案
                    TORSALIONode header = TORSALIONodeHelper.getNode("word\\header1.xml", "w:hdr");
                    if (header == null || (TORSALIONodeHelper.SearchNodeByName(header, "w:pict") == null && TORSALIONodeHelper.SearchNodeByName(header, "w:drawing") == null))
                        Result.Add(new ResultInfo("文件未插入浮水印", -50));
                    break;
                case "d2501_04": // 報告標題
                    if (title == null)
                        Result.Add(new ResultInfo("報告標題應為「" + Title + "」", -50));
                    break;
                case "d2501_05": // 段落開始縮排兩個中文字元
                    // firstLineChars is in hundredths of a character, so 200 means two characters.
                    // For example, three unindented paragraphs give one message citing 3 but a
                    // single -10.
                    int n = paras.Skip(2).Count(p => TORSALIONodeHelper.SearchNodeByAttrVal(p, "w:ind", "w:firstLineChars", "200") == null);
                    if (n > 0)
                        Result.Add(new ResultInfo("共有 " + n + " 個段落開始未縮排兩個中文字元", -10));
                    break;
                case "d2501_06": // 標題 20 點斜體，置中
                    if (title == null)
                        Result.Add(new ResultInfo("找不到報告標題", -10));
                    else
                    {
                        // w:sz is in half-points, so 40 means 20 pt. Each failing property is a
                        // separate -10 tagged with the title's paragraph number.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(title, "w:sz", "w:val", "40") == null)
                            Result.Add(new ResultInfo("標題應為20點字型", -10, TORSALIONodeHelper.getParagraphNum(StartNode, title)));
                        if (TORSALIONodeHelper.SearchNodeByName(title, "w:i") == null)
                            Result.Add(new ResultInfo("標題應為斜體字型", -10, TORSALIONodeHelper.getParagraphNum(StartNode, title)));
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(title, "w:jc", "w:val", "center") == null)
                            Result.Add(new ResultInfo("標題應置中對齊", -10, TORSALIONodeHelper.getParagraphNum(StartNode, title)));
                    }
                    break;
                case "d2501_08": // 內文 12 點
                    // A paragraph counts once if any w:sz in it has a value other than 24 (12 pt).
                    // Paragraphs with no explicit size pass.
                    int m = paras.Skip(2).Count(p => TORSALIONodeHelper.SearchNodesByName(p, "w:sz").Exists(s => s.attributes.Exists(a => a.name == "w:val" && a.value != "24")));
                    if (m > 0)
                        Result.Add(new ResultInfo("共有 " + m + " 個段落文字不是12點字型", -10));
                    break;
                case "d2501_09": // 圖形加外框
                    List<TORSALIONode> pics = TORSALIONodeHelper.SearchNodesByName(StartNode, "pic:spPr");
                    // At least two picture shape properties must exist anywhere in the document.
                    // If any of them lacks an a:ln outline, one -10 is given with the picture=1
                    // marker.
                    if (pics.Count < 2)
                        Result.Add(new ResultInfo("第一頁應插入兩個圖形", -10));
                    else if (pics.Any(p => TORSALIONodeHelper.SearchNodeByName(p, "a:ln") == null))
                        Result.Add(new ResultInfo("插入的圖形需加上外框", -10, "picture=1"));
                    break;
            }
            return Result;
        }
    }
}
