/*
 * Checks where a picture in a Word document is anchored, horizontally or vertically, against
 * allowed positions given as colon-separated clause strings. checkImagePosition finds the
 * w:drawing and reads the wp:positionH or wp:positionV element and its relativeFrom. It decides
 * whether the position is an alignment, an absolute offset or a percentage offset, parses the
 * clauses with getValidPoses, and hands off to the matching checker. Each checker returns a
 * default ResultInfo when the first rule with the same relativeFrom accepts the value. Otherwise
 * it returns a Chinese suggestion message with the given score and the getPicture tag. The
 * remaining helpers turn OOXML keywords into the Chinese labels used in those messages.
 */
using System;
using System.Collections.Generic;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules
{
    // 圖片位置檢查：取自 004 的 TORSALIONodeHelper（Check_W65 使用）。
    public partial class TORSALIONodeHelper
    {
        /// <summary>
        /// Tag string attached to every failure result from this file, so the caller can tell the
        /// finding concerns a picture.
        /// </summary>
        public static string getPicture() {
            return "picture=1";
        }

        /// <summary>
        /// pt selects the element suffix: (int)pt == 0 reads wp:positionH, any other value reads
        /// wp:positionV. scores is copied into every failure result. Clauses are parsed anew on
        /// each call.
        /// </summary>
        public static ResultInfo checkImagePosition(TORSALIONode rootNode, PositionType pt, int scores, params string[] clauses) {

            // Default ResultInfo, the same value the checkers return on success; it is returned
            // as-is when the position uses none of the three recognised forms.
            ResultInfo ret = new ResultInfo();
            // Only the first w:drawing under rootNode is checked; Check_W65 passes the w:drawing
            // itself.
            TORSALIONode drawingNode = rootNode != null && rootNode.name == "w:drawing" ? rootNode : SearchNodeByName(rootNode, "w:drawing");
            if (drawingNode == null) {
                ret = new ResultInfo("找不到圖片", scores, "");
                return ret;
            }
            // Both this lookup and the relativeFrom lookup take the first element of that name
            // under the drawing, so they read the same position element.
            TORSALIONode posNode = SearchNodeByName(drawingNode, "wp:position" + ((int)pt == 0 ? "H" : "V"));
            TORSALIOAttribute relateFromAttr = SearchAttrByAttrName(drawingNode, "wp:position" + ((int)pt == 0 ? "H" : "V"), "relativeFrom");
            // A picture placed inline with text has no position element. Check_W65 recognises
            // "圖片未設置水平位置" and then judges the picture by the text around it.
            if (relateFromAttr == null) return new ResultInfo("圖片未設置" + (pt == PositionType.PositionH ? "水平" : "垂直") + "位置", scores, getPicture());
            string value = relateFromAttr.value;
            // The tests run in a fixed order: an absolute offset is taken before an alignment, and
            // an alignment before a percentage. The percentage form is accepted under either the
            // wp or the wp14 prefix.
            OffsetPosType opt = OffsetPosType.Unknown;
            if (SearchNodeByName(posNode, "wp:posOffset") != null) {
                opt = OffsetPosType.PosOffset;
            } else if (SearchNodeByName(posNode, "wp:align") != null) {
                opt = OffsetPosType.Align;
            } else if (SearchNodeByName(posNode, "wp:pctPosHOffset") != null) {
                opt = OffsetPosType.pctPosOffset;
            } else if (SearchNodeByName(posNode, "wp14:pctPosHOffset") != null) {
                opt = OffsetPosType.pctPosOffset;
            }

            List<ValidPose> lsVP = getValidPoses(clauses);

            switch (opt) {
                case OffsetPosType.Align:
                    return checkLayoutAlign(posNode, pt, value, lsVP, scores);//若您希望偏移位置在所指定的左方，請設定為靠左對齊；若希
                //望偏移位置在所指定的右方，請設定為靠右對齊；若您希望偏移位置在
                //所指定的上方，請設定為靠上對齊；若您希望偏移位置在所指定的下方，
                //請設定為靠下對齊。
                case OffsetPosType.PosOffset:
                    return checkLayoutAbsPos(posNode, pt, value, lsVP, scores);//若您希望偏移位置在所指定的左方，請設定為0；若您希
                //望偏移位置在所指定的右方，請設定為0.01公分以上；若您希望偏移位置
                //在所指定的上方，請設定為0或設定為0.01公分以下；若您希望偏移位置
                //在所指定的下方，請設定為0.01公分以上。
                case OffsetPosType.pctPosOffset:
                    return checkLayoutPctPos(posNode, pt, value, lsVP, scores);
                default: break;
            }

            return ret;
        }

        /// <summary>
        /// Each parameter is split on ':' and only entries whose first field is "position" are
        /// used. Recognised forms are "position:align:&lt;relativeFrom&gt;:&lt;value&gt;",
        /// "position:posoffset:&lt;relativeFrom&gt;:&lt;min&gt;:&lt;max&gt;" and
        /// "position:pctposhoffset:&lt;relativeFrom&gt;:&lt;min&gt;:&lt;max&gt;". Example:
        /// "position:posoffset:column:0:0.5" becomes an HPosOffset for "column" accepting 0 to 0.5.
        /// The first two fields are matched case-insensitively, while relativeFrom and values are
        /// kept exactly as written. Unknown kinds are skipped. Too few fields throws
        /// IndexOutOfRangeException from GetValue, and a non-numeric min or max throws
        /// FormatException.
        /// </summary>
        public static List<ValidPose> getValidPoses(params string[] parameters) {
            List<ValidPose> lsVP = new List<ValidPose>();
            for (int i = 0; i < parameters.Length; i++) {
                string[] paras = parameters[i].ToString().Split(':');
                switch (paras.GetValue(0).ToString().ToLower()) {
                    case "position":
                        switch (paras.GetValue(1).ToString().ToLower()) {
                            case "align":
                                HAlign VPa = new HAlign();
                                VPa.relativeFrom = paras.GetValue(2).ToString();
                                VPa.Value = paras.GetValue(3).ToString();
                                lsVP.Add(VPa);
                                break;
                            case "posoffset":
                                HPosOffset VPp = new HPosOffset();
                                VPp.relativeFrom = paras.GetValue(2).ToString();
                                VPp.MinValue = Convert.ToDouble(paras.GetValue(3).ToString());
                                VPp.MaxValue = Convert.ToDouble(paras.GetValue(4).ToString());
                                lsVP.Add(VPp);
                                break;
                            case "pctposhoffset":
                                HPctPosHOffset VPpct = new HPctPosHOffset();
                                VPpct.relativeFrom = paras.GetValue(2).ToString();
                                VPpct.MinValue = Convert.ToDouble(paras.GetValue(3).ToString());
                                VPpct.MaxValue = Convert.ToDouble(paras.GetValue(4).ToString());
                                lsVP.Add(VPpct);
                                break;
                            default: break;
                        }


                        break;
                    default: break;
                }
            }
            return lsVP;
        }
        /// <summary>
        /// The stored value is divided by 1000: 25000 becomes 25 and is shown as "25%". The rounded
        /// value must lie within MinValue..MaxValue inclusive. Only HPctPosHOffset rules count, and
        /// the first one whose relativeFrom matches exactly decides pass or fail. When none
        /// matches, the generic suggestion from getValidSuggesstedText is returned.
        /// </summary>
        private static ResultInfo checkLayoutPctPos(TORSALIONode position, PositionType pt, string relativeFrom, List<ValidPose> lsVP, int scores) {
            TORSALIONode pos = SearchNodeByName(position, "wp:pctPosHOffset");
            if (pos == null) pos = SearchNodeByName(position, "wp14:pctPosHOffset");
            double pctVal = Convert.ToDouble(pos.value) / 1000;
            string pctNow = Math.Round(pctVal, 2).ToString() + "%";
            for (int a = 0; a < lsVP.Count; a++) {
                switch (lsVP[a].vt) {
                    case ValidType.HPctPosHOffset:
                        HPctPosHOffset presult = (HPctPosHOffset)lsVP[a];
                        string psrc = Math.Round(presult.MinValue + (presult.MaxValue - presult.MinValue) / 1000, 2).ToString() + "%";

                        if (presult.relativeFrom == relativeFrom) {
                            if (Math.Round(pctVal, 2) >= presult.MinValue && Math.Round(pctVal, 2) <= presult.MaxValue) {
                                return new ResultInfo();//有合法
                            } else
                                return new ResultInfo((pt == PositionType.PositionH ? "水平" : "垂直") + "：" + "您使用相對位置「" + pctNow + "」相對於「" + toRelativeFromName(relativeFrom) + "」，建議可以使用" + getValidSuggesstedText(lsVP), scores, getPicture());

                        }
                        break;
                    default:
                        break;
                }
            }
            return new ResultInfo((pt == PositionType.PositionH ? "水平" : "垂直") + "：" + "您使用相對位置「" + pctNow + "」相對於「" + toRelativeFromName(relativeFrom) + "」，建議可以使用" + getValidSuggesstedText(lsVP), scores, getPicture());
        }
        /// <summary>
        /// wp:posOffset is in EMU (914400 per inch), converted to centimetres. Example: 360000 /
        /// 914400 × 2.54 = 1.0, shown as "1公分". Only HPosOffset rules count. The first rule with
        /// the same relativeFrom compares the value rounded to two decimals, inclusive at both
        /// ends. If the value is out of range, the message quotes that rule's range; if no rule
        /// shares the relativeFrom, the generic suggestion is used.
        /// </summary>
        private static ResultInfo checkLayoutAbsPos(TORSALIONode position, PositionType pt, string relativeFrom, List<ValidPose> lsVP, int scores) {
            TORSALIONode posOff = SearchNodeByName(position, "wp:posOffset");
            double cmVal = Convert.ToDouble(posOff.value) / 914400 * 2.54;//值為emu要換成cm
            string cmNow = Math.Round(cmVal, 2).ToString() + "公分";//與目前的值
            for (int a = 0; a < lsVP.Count; a++) {
                switch (lsVP[a].vt) {
                    case ValidType.HPosOffset:
                        HPosOffset presult = (HPosOffset)lsVP[a];
                        string cmSrc = Math.Round(presult.MinValue + (presult.MaxValue - presult.MinValue) / 2, 2).ToString() + "公分";
                        if (presult.relativeFrom == relativeFrom) {
                            if (Math.Round(cmVal, 2) >= presult.MinValue && Math.Round(cmVal, 2) <= presult.MaxValue) {
                                return new ResultInfo();//有合法
                            } else
                                return new ResultInfo((pt == PositionType.PositionH ? "水平" : "垂直") + "：" + "您使用絕對位置「" + cmNow + "」" + (pt == PositionType.PositionH ? "右方" : "之下") + "的「" + toRelativeFromName(relativeFrom) + "」，建議可以使用絕對位置「" + presult.MinValue + "公分~" + presult.MaxValue + "公分」" + (pt == PositionType.PositionH ? "右方" : "之下") + "的「" + toRelativeFromName(presult.relativeFrom) + "」。", scores, getPicture());
                        }

                        break;
                    default:
                        break;
                }
            }
            return new ResultInfo((pt == PositionType.PositionH ? "水平" : "垂直") + "：" + "您使用絕對位置「" + cmNow + "」" + (pt == PositionType.PositionH ? "右方" : "之下") + "的「" + toRelativeFromName(relativeFrom) + "」，建議可以使用" + getValidSuggesstedText(lsVP), scores, getPicture());
        }
        /// <summary>
        /// Passes when the first HAlign rule with the same relativeFrom (exact, case-sensitive) has
        /// a Value equal to the wp:align text, for example "center". When relativeFrom is inside or
        /// outside (any case), the message wording switches from alignment to book layout.
        /// </summary>
        private static ResultInfo checkLayoutAlign(TORSALIONode position, PositionType pt, string relativeFrom, List<ValidPose> lsVP, int scores) {
            TORSALIONode align = SearchNodeByName(position, "wp:align");
            for (int a = 0; a < lsVP.Count; a++) {
                switch (lsVP[a].vt) {
                    case ValidType.HAlign:
                        HAlign aresult = (HAlign)lsVP[a];
                        if (aresult.relativeFrom == relativeFrom) {
                            if (aresult.Value == align.value) {
                                return new ResultInfo();//有合法
                            } else
                                return new ResultInfo((pt == PositionType.PositionH ? "水平" : "垂直") + "：" + "您使用" + (relativeFrom.ToLower() == "inside" || relativeFrom.ToLower() == "outside" ? "書本配置" : "對齊方式") + "「" + toChineseAlign(pt, ValidType.HAlign, align.value) + "」" + (relativeFrom.ToLower() == "inside" || relativeFrom.ToLower() == "outside" ? "的" : "相對於") + "「" + toRelativeFromName(relativeFrom) + "」，建議可以使用對齊方式「" + toChineseAlign(pt, aresult.vt, aresult.Value) + "」相對於「" + toRelativeFromName(aresult.relativeFrom) + "」。", scores, getPicture());

                        }
                        break;
                    default:
                        break;
                }
            }
            return new ResultInfo((pt == PositionType.PositionH ? "水平" : "垂直") + "：" + "您使用" + (relativeFrom.ToLower() == "inside" || relativeFrom.ToLower() == "outside" ? "書本配置" : "對齊方式") + "「" + toChineseAlign(pt, ValidType.HAlign, align.value) + "」" + (relativeFrom.ToLower() == "inside" || relativeFrom.ToLower() == "outside" ? "的" : "相對於") + "「" + toRelativeFromName(relativeFrom) + "」，建議可以使用" + getValidSuggesstedText(lsVP), scores, getPicture());
        }

        /// <summary>
        /// Case-sensitive on dir. "center" gets the shorter label only for a vertical position
        /// judged as HAlign; any unlisted keyword yields "未知".
        /// </summary>
        private static string toChineseAlign(PositionType pt, ValidType vt, string dir) {
            switch (dir) {
                case "left": return "靠左對齊";
                case "center":
                    if (pt == PositionType.PositionV && vt == ValidType.HAlign)
                        return "置中";
                    return "置中對齊";
                case "right": return "靠右對齊";
                case "inside": return "內部";
                case "outside": return "外部";
                case "top": return "靠上";
                case "bottom": return "靠下";
                default: return "未知";
            }
        }
        /// <summary>
        /// Matched case-insensitively, so "leftMargin" and "leftmargin" give the same label;
        /// unlisted values yield "未知".
        /// </summary>
        private static string toRelativeFromName(string alignName) {
            switch (alignName.ToLower()) {
                case "margin": return "邊界";
                case "page": return "頁";
                case "column": return "欄";
                case "character": return "字元";
                case "leftmargin": return "左邊界";
                case "topmargin": return "上邊界";
                case "rightmargin": return "右邊界";
                case "bottommargin": return "下邊界";
                case "insidemargin": return "內邊界";
                case "outsidemargin": return "外邊界";
                case "line": return "線段";
                case "paragraph": return "段落";
                default:
                    return "未知";
            }
        }
        /// <summary>
        /// Builds a suggestion from the first HPosOffset rule only, using the midpoint of its
        /// range. Example: Min 0 and Max 0.5 give "0.25公分". Other rule kinds are passed over, and
        /// with no HPosOffset rule a fixed notice is returned.
        /// </summary>
        private static string getValidSuggesstedText(List<ValidPose> lsVP) {
            for (int a = 0; a < lsVP.Count; a++) {
                switch (lsVP[a].vt) {
                    case ValidType.HPosOffset:
                        HPosOffset presult = (HPosOffset)lsVP[a];
                        string cmSrc = Math.Round(presult.MinValue + (presult.MaxValue - presult.MinValue) / 2, 2).ToString() + "公分";
                        return "絕對位置「" + cmSrc + "」右方的「" + toRelativeFromName(presult.relativeFrom) + "」。";
                    default: break;
                }
            }
            return "【未設定合法的絕對位置職】";
        }
    }
}
