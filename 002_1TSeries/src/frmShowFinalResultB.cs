/*
 * Shows a scored report for an XML result. The constructor builds an HTML page from the XML and
 * loads it into the embedded browser. getScores reads the same string separately with a
 * forward-only reader to compute the total shown at the top. Each subsubject with category/item
 * entries becomes a red heading followed by one box per item, holding its score, its question text
 * and either its error messages or a blue correct mark. Exceptions while building the page are
 * swallowed, so the window still opens with whatever HTML was built. The borderless form is
 * dragged by mouse handlers that share a pressed flag and the press point.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Xml.XPath;

namespace _1TSeries
{
    public partial class frmShowFinalResultB : Form
    {
        /// <summary>
        /// Shared by the three mouse handlers, which are also attached to the title label so
        /// dragging either one moves the window. The flag is set on press and cleared on release,
        /// and the point is the press position relative to the control that raised the event.
        /// </summary>
        private bool MouseMoveDown = false;
        private Point MouseDownPoint = new Point(0, 0);

        /// <summary>
        /// Expects XMLResult to have a root element named subject; with any other root the body
        /// holds only the score line.
        /// </summary>
        public frmShowFinalResultB(string XMLResult)
        {
            InitializeComponent();
            this.Icon = _1TSeries.Properties.Resources._1T_Labor;
            lbTitle.Text = "成績報表";

            string html = "";
            // These handlers cancel dragging, the context menu and text selection inside the
            // embedded browser.
            html += "<html onDRAGSTART=\"window.event.returnValue=false\"\n";
            html += "      onCONTEXTMENU=\"window.event.returnValue=false\"\n";
            html += "      onSelectStart=\"event.returnValue=false\">\n";
            html += "<head>\n";
            html += "    <meta charset=\"utf-8\" />\n";
            html += "    <style type=\"text/css\">\n";
            html += "        html, body, select, button {\n";
            html += "            font-family: 'Microsoft JhengHei';\n";
            html += "            font-size: 15px;\n";
            html += "        }\n";
            html += "\n";
            html += "        .type {\n";
            html += "            font-size: 20px;\n";
            html += "            color: white;\n";
            html += "            font-weight: bold;\n";
            html += "            background: #c32228;\n";
            html += "            margin-top:15px;\n";
            html += "            padding: 5px 8px;\n";
            html += "        }\n";
            html += "\n";
            html += "        .group {\n";
            html += "            background: #faf9ff;\n";
            html += "            border: 1px solid #c1b8d0;\n";
            html += "            margin-bottom:0px;\n";
            html += "            padding: 5px;\n";
            html += "            word-break: break-all;/*強制超過時,自動換行*/\n";
            html += "        }\n";
            html += "\n";
            html += "        .title {\n";
            html += "            font-size: 16px;\n";
            html += "            color: red;\n";
            html += "            text-align: right;\n";
            html += "            font-weight: bold;\n";
            html += "            background: #ead8ea;\n";
            html += "            padding: 2px;\n";
            html += "        }\n";
            html += "\n";
            html += "        .spanOK, .spanNG {\n";
            html += "            margin-right: 6px;\n";
            html += "            padding: 3px 5px;\n";
            html += "            color: white;\n";
            html += "            font-weight: bold;\n";
            html += "        }\n";
            html += "\n";
            html += "        .spanOK {\n";
            html += "            background: #2478de;\n";
            html += "        }\n";
            html += "\n";
            html += "        .spanNG {\n";
            html += "            background: #bf57d8;\n";
            html += "        }\n";
            html += "\n";
            html += "        .error-count {\n";
            html += "            display: inline;\n";
            html += "            float: right;\n";
            html += "            margin-top: -22px;\n";
            html += "            margin-right: 5px;\n";
            html += "            color: #eeebf8;\n";
            html += "        }\n";
            html += "\n";
            html += "        .question {\n";
            html += "            padding: 5px;\n";
            html += "        }\n";
            html += "\n";
            html += "        ul {\n";
            html += "            margin: 0px auto 0px 20px;\n";
            html += "           list-style-type:circle;\n";
            html += "        }\n";
            html += "        li {\n";
            html += "            content: \"-\";\n";
            html += "        }\n";
            html += "        li:before {\n";
            html += "            content: \"-\";\n";
            html += "        }\n";
            html += "\n";
            html += "        .ul-error {\n";
            html += "            color: red;\n";
            html += "        }\n";
            html += "    </style>\n";
            html += "</head>\n";
            html += "<body>\n";
            html += "\n";
            // Everything from the score line onward is inside this try, so an exception leaves
            // html holding only what was appended before it, and the closing tags below are still
            // added.
            try
            {
                // getScores parses XMLResult on its own; if it throws, nothing after the head is
                // appended, not even the score line.
                html += string.Format("<center><span style='font-size:18px;font-weight:bold;padding:10px;'>分　　數：{0}</span></center><br/>", getScores(XMLResult));
                // DTDs are parsed here, but with XmlResolver set to null no external entity or DTD
                // file is fetched.
                System.Xml.XmlReaderSettings _XmlReaderSettings = new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Parse, XmlResolver = null };
                XPathDocument _XPathDocument = new XPathDocument(System.Xml.XmlReader.Create(new StringReader(XMLResult), _XmlReaderSettings));
                XPathNavigator _XPathNavigator = _XPathDocument.CreateNavigator();

                // Relative to the document root, this matches only a top-level element named
                // subject; its presence merely gates the loop below, which then searches the whole
                // document for subsubject elements at any depth.
                XPathNodeIterator _XPathNodeIterator1 = _XPathNavigator.Select("subject");
                if (_XPathNodeIterator1.MoveNext())
                {
                    XPathNodeIterator _XPathNodeIterator2 = _XPathNavigator.Select("//subsubject");
                    while (_XPathNodeIterator2.MoveNext())
                    {
                        XPathNavigator _nav2 = _XPathNodeIterator2.Current;

                        XPathNodeIterator _XPathNodeIterator3 = _nav2.Select("category/item");
                        // Count works on a clone of the iterator, so it does not advance it;
                        // subsubjects without category/item children get no heading.
                        if (_XPathNodeIterator3.Count != 0)
                            html += "<div class='type'>" + WebUtility.HtmlEncode(_nav2.GetAttribute("subjectname", "")) + "</div>\n";
                        while (_XPathNodeIterator3.MoveNext())
                        {
                            html += "    <div class=\"group\">\n";
                            XPathNavigator _nav = _XPathNodeIterator3.Current;

                            double grade = 0;
                            // A missing or unparsable scores attribute leaves grade at 0.
                            double.TryParse(_nav.GetAttribute("scores", ""), out grade);
                            // An item without a textdesc child makes SelectSingleNode return null
                            // and this line throw, ending the report after the previous item.
                            string title = _nav.SelectSingleNode("textdesc").GetAttribute("text", "");

                            List<string> errormsg = new List<string>(); errormsg.Clear();
                            XPathNodeIterator _XPathNodeIterator4 = _nav.Select("errmsg");
                            while (_XPathNodeIterator4.MoveNext())
                            {
                                XPathNavigator _nav4 = _XPathNodeIterator4.Current;
                                errormsg.Add(_nav4.GetAttribute("value", ""));
                            }

                            // The raw double is printed with the current culture, so 7.5 shows as
                            // 7.5 or 7,5 depending on the system locale.
                            html += "        <div class=\"title\">" + grade.ToString() + "</div>\n";
                            html += "        <div class=\"question\">\n";
                            // The title is HTML-encoded before the symbol replacements so that the
                            // inserted span tags are not themselves escaped; each listed symbol is
                            // wrapped to render in a specific font.
                            html += "          " + WebUtility.HtmlEncode(title).Replace("★", "<span style=\"font-family:'新細明體';\">★</span>")
                                            .Replace("●", "<span style=\"font-family:'新細明體';\">●</span>")
                                            .Replace("◎", "<span style=\"font-family:'新細明體';\">◎</span>")
                                            .Replace("※", "<span style=\"font-family:'新細明體';\">※</span>")
                                            .Replace("△", "<span style=\"font-family:'新細明體';\">△</span>");
                            html += "            <div class=\"qq\">\n";
                            html += "                <ul>\n";
                            // An item with no errmsg children shows a single blue correct entry;
                            // otherwise each message becomes its own red, encoded list item.
                            if (errormsg.Count == 0)
                                html += "                            <li><span style='color:blue'>正確</span></li>\n";
                            else
                            {
                                for (int o = 0; o < errormsg.Count; o++)
                                {
                                    html += "                            <li><span style='color:red'>" + WebUtility.HtmlEncode(errormsg[o]) + "</span></li>\n";
                                }
                            }
                            html += "                </ul>\n";
                            html += "            </div>\n";
                            html += "        </div>\n";
                            html += "    </div>\n";
                        }
                    }
                }

            }
            catch
            {
            }
            html += "\n";
            html += "</body>\n";
            html += "</html>\n";

            // Assigning DocumentText makes the browser render the string as its page.
            webBrowser1.DocumentText = html;
        }

        /// <summary>
        /// 計算總分
        /// </summary>
        /// <param name="DecryptedXml"></param>
        /// <returns></returns>
        public int getScores(string DecryptedXml)
        {
            // Walks every element once. Item scores are rounded and summed, 100 is added and a
            // negative result clamps to 0. If any category id contains S and there are at least
            // two subsubjects, the sum of the subsubjects' totalscores attributes is returned
            // instead. Only an exactly empty string returns 0 without parsing.
            if (DecryptedXml != "")
            {
                int gradeTotal = 0, _TotalScores = 0, subsubjectCount = 0;
                bool IsListening = false;
                int totelscores = 0;
                // Created with default settings, unlike the constructor's reader, so a document
                // containing a DTD throws here because DTD processing is prohibited by default.
                System.Xml.XmlReader rdr = System.Xml.XmlReader.Create(new System.IO.StringReader(DecryptedXml));
                string nodename = "";

                while (rdr.Read())
                {
                    switch (rdr.NodeType)
                    {
                        case System.Xml.XmlNodeType.Element:
                            // Element names are lowercased before matching, so SubSubject or ITEM
                            // are handled too.
                            nodename = rdr.Name.ToLower();
                            switch (nodename)
                            {
                                case "subsubject":
                                    // Every subsubject is counted, including ones without items.
                                    subsubjectCount++;
                                    for (int i = 0; i < rdr.AttributeCount; i++)
                                    {
                                        rdr.MoveToAttribute(i);
                                        switch (rdr.Name.ToLower())
                                        {
                                            case "subjectname":
                                                break;
                                            case "totalscores":
                                                // Convert.ToInt32 on a string accepts only integer
                                                // text, so a value like 12.5 or an empty attribute
                                                // throws FormatException out of this method.
                                                totelscores += Convert.ToInt32(rdr.Value);
                                                break;
                                        }
                                    }
                                    break;
                                case "category":
                                    for (int i = 0; i < rdr.AttributeCount; i++)
                                    {
                                        rdr.MoveToAttribute(i);
                                        switch (rdr.Name.ToLower())
                                        {
                                            case "categoryid":
                                                // One matching category anywhere sets the flag for
                                                // the whole document; the test ignores case, so ids
                                                // such as s1 or LS2 both match.
                                                if (rdr.Value.ToUpper().Contains("S"))
                                                    IsListening = true;
                                                break;
                                        }
                                    }
                                    break;
                                case "item":
                                    string strscores = "";

                                    for (int i = 0; i < rdr.AttributeCount; i++)
                                    {
                                        rdr.MoveToAttribute(i);
                                        switch (rdr.Name.ToLower())
                                        {
                                            case "scores":
                                                int Scores = 0;
                                                double _dScores = 0;
                                                double.TryParse(rdr.Value, out _dScores);
                                                // Convert.ToInt32 on a double rounds halves to even:
                                                // 15.5 becomes 16 and 14.5 becomes 14.
                                                Scores = Convert.ToInt32(_dScores);
                                                gradeTotal += ((Scores > 0) ? 20 : 0);
                                                strscores = Scores.ToString();
                                                // The value parsed above, rounded to the nearest
                                                // integer, is added to the total.
                                                _TotalScores += Scores;
                                                break;
                                        }
                                    }
                                    break;
                            }
                            break;
                    }
                }
                // Example: item scores 10, 15.5 and -5 round to 10, 16 and -5, summing 21, and
                // adding 100 gives 121. A sum of -130 gives -30, which the next line clamps to 0.
                _TotalScores += 100;// 加入單字總分
                gradeTotal = (_TotalScores < 0) ? 0 : _TotalScores;

                // Example: with a category id S01 and two subsubjects whose totalscores are 40 and
                // 45, the result is 85 regardless of item scores.
                if (IsListening && subsubjectCount > 1)
                    gradeTotal = totelscores;
                return (gradeTotal);
            }
            else
                return (0);
        }

        private void pbClose_Click(object sender, EventArgs e)
        {
            // The borderless form has no title bar, so this picture box is the way to close it.
            this.Close();
        }

        private void frmShowFinalResultB_MouseDown(object sender, MouseEventArgs e)
        {
            MouseMoveDown = true;
            MouseDownPoint = e.Location;
        }

        private void frmShowFinalResultB_MouseMove(object sender, MouseEventArgs e)
        {
            if (MouseMoveDown)
            {
                // The window moves with the cursor, so the press point stays under the cursor
                // relative to the control, and each move shifts the window by the cursor's offset
                // from it. Pressed at (100,10) and moved to (130,25), the window moves by (30,15).
                Location = new Point(Location.X + (e.Location.X - MouseDownPoint.X), Location.Y + (e.Location.Y - MouseDownPoint.Y));
            }
        }

        private void frmShowFinalResultB_MouseUp(object sender, MouseEventArgs e)
        {
            // Clearing the flag ends the drag, so later moves leave the window in place.
            MouseMoveDown = false;
        }
    }
}
