/*
 * Builds a borderless score report window from a test result passed in as an XML string.
 * showResult reads that string once, front to back, with XmlReader. As it goes, it draws sub-test
 * headings, item descriptions, red error lines and deduction labels into the scrolling vqContainer
 * panel, and fills three ReportItem lists and three subtotals chosen by the current subId. It then
 * tallies items by the first character of each description, writes tallies and subtotals to the
 * designer labels, and limits one subtotal to -30 when two or more sub-test headings were read.
 * The final score is 100 plus all deductions, never shown below 0, and fails below 60. The
 * constructor only stores the XML and the tester labels, so a caller must invoke showResult to
 * fill the report.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace _1TSeries
{
    public class frmShowFinalResultC : Form
    {
        /// <summary>
        /// The raw result XML given to the constructor and read by both getEtype2 and showResult.
        /// An empty string skips all parsing, so showResult then shows zero deductions, a total of
        /// 100 and no summary rows.
        /// </summary>
        private string XmlResult = "";

        /// <summary>
        /// Copies the XML and the tester's name, number and ID from ClsPublic into the header
        /// labels. No parsing happens here, and neither this constructor nor the empty Load handler
        /// calls showResult, so the result areas keep their designer text until a caller runs it.
        /// </summary>
        public frmShowFinalResultC(string XmlResult)
        {
            InitializeComponent();

            this.Icon = global::_1TSeries.Properties.Resources._1T_Labor;

            this.XmlResult = XmlResult;
            // The ClsPublic values are read once, at construction, and copied into the label
            // texts.
            lbName.Text = ClsPublic.TesterName;
            lbStudentNum.Text = ClsPublic.TesterNum;
            lbStudentID.Text = ClsPublic.TesterID;
        }

        /// <summary>
        /// Wired to Load in InitializeComponent but empty; all filling of the report is left to
        /// showResult.
        /// </summary>
        private void showFinalResult_Load(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Scans the XmlResult field for examresult elements and their subjectid attribute. T0001
        /// sets the index to 0, T0002 and T0003 set it to 1, and every match adds one to a counter.
        /// Exactly two matches return 2; otherwise it returns the index of the last match, or -1
        /// when nothing matched. Example: T0001 then T0002 return 2, while T0001, T0002, T0003 make
        /// count 3 and return 1.
        /// </summary>
        private int getEtype2(string gXmlResult)
        {
            int count = 0;
            int idx = -1;

            // With an empty result no reader is created and the method returns -1.
            if (XmlResult != "")
            {
                XmlReader reader = XmlReader.Create(new StringReader(XmlResult));

                string xName = "";
                /// 讀取XML檔案
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            xName = reader.Name.ToLower();
                            switch (xName)
                            {
                                // Only the subjectid attribute of examresult elements is looked
                                // at; all other elements and attributes pass through.
                                case "examresult":
                                    for (int i = 0; i < reader.AttributeCount; i++)
                                    {
                                        reader.MoveToAttribute(i);
                                        switch (reader.Name.ToLower())
                                        {
                                            case "subjectid":
                                                switch (reader.Value)
                                                {
                                                    case "T0001":
                                                        count++;
                                                        idx = 0;
                                                        break;
                                                    case "T0002":
                                                        count++;
                                                        idx = 1;
                                                        break;
                                                    // T0003 shares index 1 with T0002 in this method.
                                                    case "T0003":
                                                        count++;
                                                        idx = 1;
                                                        break;
                                                }

                                                break;

                                        }
                                    }

                                    break;

                            }
                            break;
                    }
                }
            }
            if (count == 2)
                return 2;
            else
                return idx;
        }
        /// <summary>
        /// Lays out the whole report from XmlResult in one streaming pass, then does the summary
        /// arithmetic. Elements are handled in the order they appear. A subsubject sets subId, each
        /// following textdesc opens a new ReportItem in that sub-test's list, and each following
        /// errmsg attaches to that item and may deduct points.
        /// </summary>
        public void showResult()
        {
            // Any exception clears the summary count, score and pass labels and shows its message,
            // so no designer text such as "100" and "合格" stays in place as a result.
            try
            {
                // This value is overwritten after parsing from count and singleIndex, so the
                // summary is driven only by that later value.
                int idx = getEtype2(XmlResult);

                // count is the number of recognised subsubject headings, duplicates included.
                // singleIndex is the kind of the last one: 0 for 合併列印, 1 for 文書處理, 3 for 目錄製作, or
                // -1 if none was read.
                int count = 0;
                int singleIndex = -1;

                // Only the detail panel is emptied here; labels added to vqContainer1 by an
                // earlier call stay in place.
                vqContainer.Controls.Clear();

                /// 存放合併列印錯誤訊息
                List<ReportItem> reportItem1 = new List<ReportItem>();
                /// 存放文書處理錯誤訊息
                List<ReportItem> reportItem2 = new List<ReportItem>();
                /// 存放目錄製作錯誤訊息
                List<ReportItem> reportItem3 = new List<ReportItem>();

                // score holds the scores attribute of the latest item element, or a fixed value
                // set below. subId is the code (T0001, T0002 or T0003) of the latest recognised
                // subsubject and routes items and deductions to the right list and subtotal.
                string score = "";
                string errScore = "";
                string subId = "";

                // wordErrCount counts errmsg entries since the latest textdesc, and errText is
                // that description's first character. Together they decide which errors deduct.
                int wordErrCount = 0;
                string errText = "";

                // Deduction sums per sub-test: subTotal3 for T0001, subTotal4 for T0002, subTotal1
                // for T0003. Each starts at zero and adds the signed value of every deduction
                // label drawn for that sub-test.
                int subTotal3 = 0;
                int subTotal4 = 0;
                int subTotal1 = 0;

                // Running vertical position in vqContainer. A heading adds 30 pixels, and a
                // description or error line adds its label height plus 5, so lines stack in XML
                // order.
                int y = 10;
                if (XmlResult != "")
                {
                    XmlReader reader = XmlReader.Create(new StringReader(XmlResult));
                    string xmlName = "";
                    /// 讀取XML檔案
                    while (reader.Read())
                    {
                        switch (reader.NodeType)
                        {
                            case XmlNodeType.Element:
                                // Element and attribute names are lowercased before matching, so
                                // their case does not matter. Attribute values such as the
                                // sub-test names are compared exactly.
                                xmlName = reader.Name.ToLower();
                                switch (xmlName)
                                {
                                    // The subjectname of subject becomes the title in label2;
                                    // totaltime is matched but nothing is done with it.
                                    case "subject":
                                        for (int i = 0; i < reader.AttributeCount; i++)
                                        {
                                            reader.MoveToAttribute(i);
                                            switch (reader.Name.ToLower())
                                            {
                                                case "totaltime":
                                                    break;
                                                case "subjectname":
                                                    label2.Text = reader.Value;
                                                    break;
                                            }
                                        }
                                        break;
                                    // Only the three exact sub-test names are recognised. Any
                                    // other subjectname leaves subId, count and singleIndex as
                                    // they were, so later items keep going to the previous
                                    // sub-test.
                                    case "subsubject":
                                        for (int i = 0; i < reader.AttributeCount; i++)
                                        {
                                            reader.MoveToAttribute(i);
                                            switch (reader.Name.ToLower())
                                            {
                                                case "subjectname":
                                                    switch (reader.Value)
                                                    {
                                                        // Each recognised name draws a bold heading, moves y
                                                        // down 30 pixels and sets subId, count and
                                                        // singleIndex for the items that follow.
                                                        case "合併列印":
                                                            Label txtName = new Label();
                                                            txtName.AutoSize = true;
                                                            txtName.Text = "【合併列印】";
                                                            txtName.Font = new Font("微軟正黑體", 15f, FontStyle.Bold);
                                                            txtName.Location = new Point(10, y);
                                                            vqContainer.Controls.Add(txtName);
                                                            y += 30;
                                                            subId = "T0001";
                                                            count++;
                                                            singleIndex = 0;
                                                            break;
                                                        case "文書處理":
                                                            Label txtName2 = new Label();
                                                            txtName2.AutoSize = true;
                                                            txtName2.Text = "【文書處理】";
                                                            txtName2.Font = new Font("微軟正黑體", 15f, FontStyle.Bold);
                                                            txtName2.Location = new Point(10, y);
                                                            vqContainer.Controls.Add(txtName2);
                                                            y += 30;
                                                            subId = "T0002";
                                                            count++;
                                                            singleIndex = 1;
                                                            break;
                                                        case "目錄製作":
                                                            Label txtName3 = new Label();
                                                            txtName3.AutoSize = true;
                                                            txtName3.Text = "【目錄製作】";
                                                            txtName3.Font = new Font("微軟正黑體", 15f, FontStyle.Bold);
                                                            txtName3.Location = new Point(10, y);
                                                            vqContainer.Controls.Add(txtName3);
                                                            y += 30;
                                                            subId = "T0003";
                                                            count++;
                                                            // The directory sub-test uses index 3, which picks
                                                            // its own single summary row when it is the only
                                                            // heading read.
                                                            singleIndex = 3;
                                                            break;
                                                    }
                                                    break;
                                            }
                                        }
                                        break;
                                    // categoryid supplies the question-group number shown in
                                    // questionNum. Every category element overwrites it, so the
                                    // last one read wins.
                                    case "category":
                                        for (int i = 0; i < reader.AttributeCount; i++)
                                        {
                                            reader.MoveToAttribute(i);
                                            switch (reader.Name.ToLower())
                                            {
                                                case "categoryid":
                                                    int start = 0,
                                                        end = 0,
                                                        len = 0;

                                                    // start ends up one past the last a or q, and end at
                                                    // the last c in the string. For "q3c2": q at 0 gives
                                                    // start 1, and c at 2 gives end 2.
                                                    for (int k = 0; k < reader.Value.Length; k++)
                                                    {
                                                        if (reader.Value.Substring(k, 1) == "a")
                                                            start = k + 1;
                                                        else if (reader.Value.Substring(k, 1) == "q")
                                                            start = k + 1;
                                                        if (reader.Value.Substring(k, 1) == "c")
                                                            end = k;
                                                    }

                                                    // len is the number of characters between those
                                                    // markers; for "q3c2" it is 1. A value without a c
                                                    // leaves end at 0 and len at zero or less, so
                                                    // Substring or the conversion throws and the catch
                                                    // block takes over.
                                                    len = end - start;

                                                    // The digits are cut from index 1 with length len,
                                                    // so the a or q is expected as the first character.
                                                    // "a12c1" gives start 1, end 3, len 2 and group 12.
                                                    int questionGroup = Convert.ToInt16(reader.Value.Substring(1, len));

                                                    // toChineseNum only covers 1 to 15; a larger group
                                                    // leaves just "題組" in the label.
                                                    questionNum.Text = "題組" + toChineseNum(Convert.ToInt16(questionGroup));

                                                    break;

                                            }
                                        }
                                        break;
                                    // The scores attribute of an item element stays in score until
                                    // the next item, or a △ or ● deduction, replaces it.
                                    case "item":
                                        for (int i = 0; i < reader.AttributeCount; i++)
                                        {
                                            reader.MoveToAttribute(i);
                                            switch (reader.Name.ToLower())
                                            {
                                                case "scores":
                                                    score = "";
                                                    score = reader.Value;
                                                    break;
                                            }
                                        }
                                        break;
                                    // Each text attribute draws a bold description line and starts
                                    // a new report entry for the current sub-test.
                                    case "textdesc":
                                        for (int i = 0; i < reader.AttributeCount; i++)
                                        {
                                            reader.MoveToAttribute(i);
                                            switch (reader.Name.ToLower())
                                            {
                                                case "text":
                                                    Label txtText = new Label();
                                                    txtText.Font = new Font("微軟正黑體", 12f, FontStyle.Bold);
                                                    txtText.AutoSize = true;
                                                    txtText.Text = reader.Value;
                                                    txtText.Location = new Point(10, y);
                                                    vqContainer.Controls.Add(txtText);
                                                    y += txtText.Height + 5;

                                                    // Resetting the counter makes the next errmsg the
                                                    // first error of this description, which always
                                                    // deducts.
                                                    wordErrCount = 0;
                                                    // With no recognised subsubject yet (subId empty),
                                                    // no ReportItem is created. The description's errors
                                                    // and score labels are still drawn, but they are
                                                    // neither stored nor added to any subtotal.
                                                    switch (subId)
                                                    {
                                                        case "T0001":
                                                            reportItem1.Add(new ReportItem());
                                                            reportItem1[reportItem1.Count - 1].DescText = txtText.Text;
                                                            break;
                                                        case "T0002":
                                                            reportItem2.Add(new ReportItem());
                                                            reportItem2[reportItem2.Count - 1].DescText = txtText.Text;
                                                            break;
                                                        case "T0003":
                                                            reportItem3.Add(new ReportItem());
                                                            reportItem3[reportItem3.Count - 1].DescText = txtText.Text;
                                                            break;
                                                    }

                                                    // Only the first character is kept. It is the mark
                                                    // that selects the fixed deductions for △ and ●
                                                    // below. An empty text leaves errText from the
                                                    // previous description.
                                                    if (reader.Value.Length > 0)
                                                        errText = reader.Value.Substring(0, 1);
                                                    break;

                                            }
                                        }
                                        break;
                                    // Each value attribute draws a red error line under the latest
                                    // description, records it in the report entry, and may draw a
                                    // deduction label beside it.
                                    case "errmsg":
                                        for (int i = 0; i < reader.AttributeCount; i++)
                                        {
                                            reader.MoveToAttribute(i);
                                            switch (reader.Name.ToLower())
                                            {
                                                case "value":
                                                    Label txtErr = new Label();
                                                    txtErr.Font = new Font("微軟正黑體", 11f);
                                                    txtErr.ForeColor = Color.FromArgb(243, 40, 54);
                                                    txtErr.AutoSize = true;
                                                    txtErr.Text = reader.Value;
                                                    txtErr.Location = new Point(10, y);
                                                    vqContainer.Controls.Add(txtErr);
                                                    // Index 0 puts the error label at the front of the
                                                    // panel's z-order, above other labels drawn at
                                                    // nearby positions.
                                                    vqContainer.Controls.SetChildIndex(txtErr, 0);
                                                    errScore = reader.Value;
                                                    // The error goes into the newest ReportItem of the
                                                    // current sub-test. If no textdesc has been read yet
                                                    // for that sub-test, the list is empty, indexing at
                                                    // -1 throws, and the catch block runs.
                                                    switch (subId)
                                                    {
                                                        case "T0001":
                                                            reportItem1[(reportItem1.Count - 1)].ErrMsg.Add(reader.Value);
                                                            break;
                                                        case "T0002":
                                                            reportItem2[(reportItem2.Count - 1)].ErrMsg.Add(reader.Value);
                                                            break;
                                                        case "T0003":
                                                            reportItem3[(reportItem3.Count - 1)].ErrMsg.Add(reader.Value);
                                                            break;
                                                    }

                                                    // For a △ or ● description every error deducts; for
                                                    // any other mark only the first error after the
                                                    // description does. Example: a △ description with
                                                    // three errors deducts 3 × 5 = 15, while a ★
                                                    // description with three errors deducts once, using
                                                    // the item's scores value.
                                                    if (wordErrCount == 0 || errText == "△" || errText == "●")
                                                    {
                                                        // The fixed value is written into score itself, so a
                                                        // later description with no new item element reuses
                                                        // -5 or -10 as its first-error deduction.
                                                        if (errText == "△")
                                                            score = "-5";
                                                        else if (errText == "●")
                                                            score = "-10";

                                                        Label txtScore = new Label();
                                                        txtScore.Font = new Font("微軟正黑體", 15f);
                                                        txtScore.ForeColor = Color.FromArgb(255, 0, 0);
                                                        txtScore.AutoSize = true;
                                                        txtScore.Text = score;
                                                        // The deduction label sits on the same line as its
                                                        // error, 5 pixels past the measured width of the
                                                        // error text.
                                                        txtScore.Location = new Point(10 + TextRenderer.MeasureText(txtErr.Text, txtErr.Font).Width + 5, y);
                                                        vqContainer.Controls.Add(txtScore);

                                                        // score must be an integer string here. An empty or
                                                        // non-numeric scores attribute makes Convert.ToInt32
                                                        // throw after the label has been drawn, and the
                                                        // catch block runs.
                                                        switch (subId)
                                                        {
                                                            case "T0001":
                                                                subTotal3 += Convert.ToInt32(score);
                                                                break;
                                                            case "T0002":
                                                                subTotal4 += Convert.ToInt32(score);
                                                                break;

                                                            case "T0003":
                                                                subTotal1 += Convert.ToInt32(score);
                                                                break;
                                                        }
                                                    }
                                                    // y moves down only after the deduction label is
                                                    // placed, so the error and its deduction share one
                                                    // line.
                                                    y += txtErr.Height + 5;
                                                    wordErrCount++;
                                                    break;

                                            }
                                        }
                                        break;

                                }

                                break;

                        }
                    }
                }

                // Two or more headings select the combined layout (2). Otherwise idx is the kind
                // of the single heading read, or -1 when none was recognised.
                if (count < 2) idx = singleIndex;
                else idx = 2;


                // Tallies for the 合併列印 list. ★, ●, ◎ and ※ count descriptions that have at least
                // one error, while △ adds up the number of errors, so the columns mix item counts
                // with error counts.
                int countMerge1 = 0;
                int countMerge2 = 0;
                int countMerge3 = 0;
                int countMerge4 = 0;
                int wordTotal = 0;

                for (int i = 0; i < reportItem1.Count; i++)
                {
                    // Items with no errors or an empty description are left out of every tally.
                    if (reportItem1[i].ErrMsg.Count > 0 && reportItem1[i].DescText.Length > 0)
                    {
                        switch (reportItem1[i].DescText.Substring(0, 1))
                        {
                            case "★":
                                countMerge1++;
                                break;
                            case "●":
                                countMerge3++;
                                break;
                            case "◎":
                                countMerge2++;
                                break;
                            case "※":
                                countMerge4++;
                                break;
                            case "△":
                                wordTotal += reportItem1[i].ErrMsg.Count;

                                break;

                        }
                    }

                }

                // The 合併列印 tallies go to the first line of designer labels. countMerge2 (◎) goes
                // to lbDCircle3 and countMerge3 (●) goes to lbCircle3.
                lbStar3.Text = countMerge1.ToString();
                lbDCircle3.Text = countMerge2.ToString();
                lbCircle3.Text = countMerge3.ToString();
                lbTriangle3.Text = wordTotal.ToString();
                lbSharp3.Text = countMerge4.ToString();

                // The same tallies for the 文書處理 list, written to the second line of designer
                // labels.
                int countWord1 = 0;
                int countWord2 = 0;
                int countWord3 = 0;
                int countWord4 = 0;
                int wordTotal1 = 0;

                for (int i = 0; i < reportItem2.Count; i++)
                {
                    if (reportItem2[i].ErrMsg.Count > 0 && reportItem2[i].DescText.Length > 0)
                    {
                        switch (reportItem2[i].DescText.Substring(0, 1))
                        {
                            case "★":
                                countWord1++;
                                break;
                            case "●":
                                countWord3++;
                                break;
                            case "◎":
                                countWord2++;
                                break;
                            case "※":
                                countWord4++;
                                break;
                            case "△":
                                wordTotal1 += reportItem2[i].ErrMsg.Count;

                                break;

                        }
                    }
                }

                lbStar4.Text = countWord1.ToString();
                lbDCircle4.Text = countWord2.ToString();
                lbCircle4.Text = countWord3.ToString();
                lbTriangle4.Text = wordTotal1.ToString();
                lbSharp4.Text = countWord4.ToString();

                /// 目錄製作

int countMenu1 = 0;
// The same tallies for the 目錄製作 list. These have no designer labels and appear only in the rows
// built in vqContainer1.
int countMenu2 = 0;
int countMenu3 = 0;
int countMenu4 = 0;
int wordTotal2 = 0;

for (int i = 0; i < reportItem3.Count; i++)
{
    if (reportItem3[i].ErrMsg.Count > 0 && reportItem3[i].DescText.Length > 0)
    {
        switch (reportItem3[i].DescText.Substring(0, 1))
        {
            case "★":
                countMenu1++;
                break;
            case "●":
                countMenu3++;
                break;
            case "◎":
                countMenu2++;
                break;
            case "※":
                countMenu4++;
                break;
            case "△":
                wordTotal2 += reportItem3[i].ErrMsg.Count;

                break;

        }
    }

}

// When the layout is a single 合併列印 or 文書處理 test, lbSum3 shows the raw 合併列印 subtotal. Otherwise it
// is held at no less than -30.
if (idx == 0 || idx == 1)
    lbSum3.Text = subTotal3.ToString();
else
{
    // Example: a subTotal3 of -45 in the combined layout is shown as -30, and -25 is shown as it
    // is.
    lbSum3.Text = subTotal3 > -30 ? subTotal3.ToString() : "-30";
}
lbSum4.Text = subTotal4.ToString();

// The total is parsed back from the label texts, so the -30 limit on lbSum3 carries into it, while
// subTotal1 is added unlimited. Example: -30 + -20 + -15 gives -65.
lbTotalSubs.Text = (Convert.ToInt32(lbSum3.Text) + Convert.ToInt32(lbSum4.Text) + subTotal1).ToString();

// The final score is 100 plus the deduction total, shown as 0 if it would go below zero. With -65
// it is 35.
int totalScores = 100 + Convert.ToInt32(lbTotalSubs.Text);
lbTotalScores.Text = totalScores < 0 ? "0" : totalScores.ToString();

// Only the failing case is written; a score of 60 or more leaves lbPassText with its designer text
// 合格.
if (Convert.ToInt32(lbTotalScores.Text) < 60)
    lbPassText.Text = "不合格";

// The report date is today's local date in the current culture's short date format.
lbDate.Text = DateTime.Now.ToShortDateString();

// Sets the limit notes beside the two designer subtotal lines. idx 3 and -1 match no case and keep
// the designer text.
switch (idx)
{
    case 0:
        lbMerge.Text = "單一測驗扣分無上限";
        lbWord.Text = "";
        break;
    case 1:
        lbMerge.Text = "";
        lbWord.Text = "無扣分上限";
        break;
    case 2:
        lbMerge.Text = "扣分上限30分";
        lbWord.Text = "無扣分上限";
        break;
}

// A single sub-test gets one summary row at y 10 in vqContainer1. All rows share the same x
// positions: name at 50, ★ at 220, ◎ at 293, ● at 367, △ error total at 442, ※ at 515, subtotal at
// 570 to 585, and limit note at 659.
if (idx == 0)

{

    Label lbTit1 = new Label();
    Label lbTit2 = new Label();
    Label lbTit3 = new Label();
    Label lbTit4 = new Label();
    Label lbTit5 = new Label();
    Label lbTit6 = new Label();
    Label lbTit7 = new Label();
    Label lbTit8 = new Label();

    lbTit1.Font = new Font("微軟正黑體", 15f, FontStyle.Bold);
    lbTit1.AutoSize = true;
    lbTit2.Font = new Font("微軟正黑體", 15f, FontStyle.Bold);
    lbTit2.AutoSize = true;
    lbTit3.Font = new Font("微軟正黑體", 15f, FontStyle.Bold);
    lbTit3.AutoSize = true;
    lbTit4.Font = new Font("微軟正黑體", 15f, FontStyle.Bold);
    lbTit4.AutoSize = true;
    lbTit5.Font = new Font("微軟正黑體", 15f, FontStyle.Bold);
    lbTit5.AutoSize = true;
    lbTit6.Font = new Font("微軟正黑體", 15f, FontStyle.Bold);
    lbTit6.AutoSize = true;
    lbTit7.Font = new Font("微軟正黑體", 15f, FontStyle.Bold);
    lbTit7.AutoSize = true;
    lbTit8.Font = new Font("微軟正黑體", 11f, FontStyle.Bold);
    lbTit8.AutoSize = true;


    lbTit1.Text = "合併列印";
    lbTit1.Location = new Point(50, 10);
    vqContainer1.Controls.Add(lbTit1);

    lbTit2.Text = countMerge1.ToString();
    lbTit2.Location = new Point(220, 10);
    vqContainer1.Controls.Add(lbTit2);

    lbTit3.Text = countMerge2.ToString();
    lbTit3.Location = new Point(293, 10);
    vqContainer1.Controls.Add(lbTit3);

    lbTit4.Text = countMerge3.ToString();
    lbTit4.Location = new Point(367, 10);
    vqContainer1.Controls.Add(lbTit4);

    lbTit5.Text = countMerge4.ToString();
    lbTit5.Location = new Point(515, 10);
    vqContainer1.Controls.Add(lbTit5);

    lbTit6.Text = wordTotal.ToString();
    lbTit6.Location = new Point(442, 10);
    vqContainer1.Controls.Add(lbTit6);

    lbTit7.Text = subTotal3.ToString();
    // The subtotal shifts left as its text gets longer: 0 sits at 585, -1 to -9 at 580, -11 to -99
    // at 575, and every other value, -10 included, at 570.
    if(subTotal3==0)
        lbTit7.Location = new Point(585, 10);
    else if(subTotal3<0&&subTotal3>-10)
        lbTit7.Location = new Point(580, 10);
    else if (subTotal3 < -10 && subTotal3 > -100)
        lbTit7.Location = new Point(575, 10);
    else
        lbTit7.Location = new Point(570, 10);
    vqContainer1.Controls.Add(lbTit7);

    lbTit8.Text = "無扣分上限";
    lbTit8.Location = new Point(659, 10);
    vqContainer1.Controls.Add(lbTit8);
}
else if (idx == 1) //文書
{
    // One row for 文書處理 alone, using the word tallies and subTotal4.
    Label lbTit1 = new Label();
    Label lbTit2 = new Label();
    Label lbTit3 = new Label();
    Label lbTit4 = new Label();
    Label lbTit5 = new Label();
    Label lbTit6 = new Label();
    Label lbTit7 = new Label();
    Label lbTit8 = new Label();

    lbTit1.Font = new Font("微軟正黑體", 15f, FontStyle.Bold);
    lbTit1.AutoSize = true;
    lbTit2.Font = new Font("微軟正黑體", 15f, FontStyle.Bold);
    lbTit2.AutoSize = true;
    lbTit3.Font = new Font("微軟正黑體", 15f, FontStyle.Bold);
    lbTit3.AutoSize = true;
    lbTit4.Font = new Font("微軟正黑體", 15f, FontStyle.Bold);
    lbTit4.AutoSize = true;
    lbTit5.Font = new Font("微軟正黑體", 15f, FontStyle.Bold);
    lbTit5.AutoSize = true;
    lbTit6.Font = new Font("微軟正黑體", 15f, FontStyle.Bold);
    lbTit6.AutoSize = true;
    lbTit7.Font = new Font("微軟正黑體", 15f, FontStyle.Bold);
    lbTit7.AutoSize = true;
    lbTit8.Font = new Font("微軟正黑體", 11f, FontStyle.Bold);
    lbTit8.AutoSize = true;

    lbTit1.Text = "文書處理";
    lbTit1.Location = new Point(50, 10);
    vqContainer1.Controls.Add(lbTit1);

    lbTit2.Text = countWord1.ToString();
    lbTit2.Location = new Point(220, 10);
    vqContainer1.Controls.Add(lbTit2);

    lbTit3.Text = countWord2.ToString();
    lbTit3.Location = new Point(293, 10);
    vqContainer1.Controls.Add(lbTit3);

    lbTit4.Text = countWord3.ToString();
    lbTit4.Location = new Point(367, 10);
    vqContainer1.Controls.Add(lbTit4);

    lbTit5.Text = countWord4.ToString();
    lbTit5.Location = new Point(515, 10);
    vqContainer1.Controls.Add(lbTit5);

    lbTit6.Text = wordTotal1.ToString();
    lbTit6.Location = new Point(442, 10);
    vqContainer1.Controls.Add(lbTit6);

    lbTit7.Text = subTotal4.ToString();
    if(subTotal4==0)
        lbTit7.Location = new Point(585, 10);
    else if(subTotal4<0&&subTotal4>-10)
        lbTit7.Location = new Point(580, 10);
    else if (subTotal4 < -10 && subTotal4 > -100)
        lbTit7.Location = new Point(575, 10);
    else
        lbTit7.Location = new Point(570, 10);
    vqContainer1.Controls.Add(lbTit7);

    lbTit8.Text = "無扣分上限";
    lbTit8.Location = new Point(659, 10);
    vqContainer1.Controls.Add(lbTit8);
}
else if (idx == 3)
{
    // One row for 目錄製作 alone, using the directory tallies and subTotal1, with the no-limit note.
    Label lbTit1 = new Label();
    Label lbTit2 = new Label();
    Label lbTit3 = new Label();
    Label lbTit4 = new Label();
    Label lbTit5 = new Label();
    Label lbTit6 = new Label();
    Label lbTit7 = new Label();
    Label lbTit8 = new Label();

    lbTit1.Font = new Font("微軟正黑體", 15f, FontStyle.Bold);
    lbTit1.AutoSize = true;
    lbTit2.Font = new Font("微軟正黑體", 15f, FontStyle.Bold);
    lbTit2.AutoSize = true;
    lbTit3.Font = new Font("微軟正黑體", 15f, FontStyle.Bold);
    lbTit3.AutoSize = true;
    lbTit4.Font = new Font("微軟正黑體", 15f, FontStyle.Bold);
    lbTit4.AutoSize = true;
    lbTit5.Font = new Font("微軟正黑體", 15f, FontStyle.Bold);
    lbTit5.AutoSize = true;
    lbTit6.Font = new Font("微軟正黑體", 15f, FontStyle.Bold);
    lbTit6.AutoSize = true;
    lbTit7.Font = new Font("微軟正黑體", 15f, FontStyle.Bold);
    lbTit7.AutoSize = true;
    lbTit8.Font = new Font("微軟正黑體", 11f, FontStyle.Bold);
    lbTit8.AutoSize = true;

    lbTit1.Text = "目錄製作";
    lbTit1.Location = new Point(50, 10);
    vqContainer1.Controls.Add(lbTit1);

    lbTit2.Text = countMenu1.ToString();
    lbTit2.Location = new Point(220, 10);
    vqContainer1.Controls.Add(lbTit2);

    lbTit3.Text = countMenu2.ToString();
    lbTit3.Location = new Point(293, 10);
    vqContainer1.Controls.Add(lbTit3);

    lbTit4.Text = countMenu3.ToString();
    lbTit4.Location = new Point(367, 10);
    vqContainer1.Controls.Add(lbTit4);

    lbTit5.Text = countMenu4.ToString();
    lbTit5.Location = new Point(515, 10);
    vqContainer1.Controls.Add(lbTit5);

    lbTit6.Text = wordTotal2.ToString();
    lbTit6.Location = new Point(442, 10);
    vqContainer1.Controls.Add(lbTit6);

    lbTit7.Text = subTotal1.ToString();
    if(subTotal1==0)
        lbTit7.Location = new Point(585, 10);
    else if (subTotal1 < 0 && subTotal1 > -10)
        lbTit7.Location = new Point(580, 10);
    else if (subTotal1 < -10 && subTotal1 > -100)
        lbTit7.Location = new Point(575, 10);
    else
        lbTit7.Location = new Point(570, 10);
    vqContainer1.Controls.Add(lbTit7);

    lbTit8.Text = "無扣分上限";
    lbTit8.Location = new Point(659, 10);
    vqContainer1.Controls.Add(lbTit8);
}
else if (idx == 2) //兩科標準
{
    // Combined layout: three rows at y 10, 40 and 70 for 目錄製作, 合併列印 and 文書處理, in that order. All
    // three are drawn whichever sub-tests appeared, with zeros for absent ones.
    Label lbTit1 = new Label();
    Label lbTit2 = new Label();
    Label lbTit3 = new Label();
    Label lbTit4 = new Label();
    Label lbTit5 = new Label();
    Label lbTit6 = new Label();
    Label lbTit7 = new Label();
    Label lbTit8 = new Label();

    lbTit1.Font = new Font("微軟正黑體", 15f, FontStyle.Bold);
    lbTit1.AutoSize = true;
    lbTit2.Font = new Font("微軟正黑體", 15f, FontStyle.Bold);
    lbTit2.AutoSize = true;
    lbTit3.Font = new Font("微軟正黑體", 15f, FontStyle.Bold);
    lbTit3.AutoSize = true;
    lbTit4.Font = new Font("微軟正黑體", 15f, FontStyle.Bold);
    lbTit4.AutoSize = true;
    lbTit5.Font = new Font("微軟正黑體", 15f, FontStyle.Bold);
    lbTit5.AutoSize = true;
    lbTit6.Font = new Font("微軟正黑體", 15f, FontStyle.Bold);
    lbTit6.AutoSize = true;
    lbTit7.Font = new Font("微軟正黑體", 15f, FontStyle.Bold);
    lbTit7.AutoSize = true;
    lbTit8.Font = new Font("微軟正黑體", 11f, FontStyle.Bold);
    lbTit8.AutoSize = true;

    lbTit1.Text = "目錄製作";
    lbTit1.Location = new Point(50, 10);
    vqContainer1.Controls.Add(lbTit1);

    lbTit2.Text = countMenu1.ToString();
    lbTit2.Location = new Point(220, 10);
    vqContainer1.Controls.Add(lbTit2);

    lbTit3.Text = countMenu2.ToString();
    lbTit3.Location = new Point(293, 10);
    vqContainer1.Controls.Add(lbTit3);

    lbTit4.Text = countMenu3.ToString();
    lbTit4.Location = new Point(367, 10);
    vqContainer1.Controls.Add(lbTit4);

    lbTit5.Text = countMenu4.ToString();
    lbTit5.Location = new Point(515, 10);
    vqContainer1.Controls.Add(lbTit5);

    lbTit6.Text = wordTotal2.ToString();
    lbTit6.Location = new Point(442, 10);
    vqContainer1.Controls.Add(lbTit6);

    lbTit7.Text = subTotal1.ToString();
    if(subTotal1==0)
        lbTit7.Location = new Point(585, 10);
    else if (subTotal1 < 0 && subTotal1 > -10)
        lbTit7.Location = new Point(580, 10);
    else if (subTotal1 < -10 && subTotal1 > -100)
        lbTit7.Location = new Point(575, 10);
    else
        lbTit7.Location = new Point(570, 10);
    vqContainer1.Controls.Add(lbTit7);

    lbTit8.Text = "無扣分上限";
    lbTit8.Location = new Point(659, 10);
    vqContainer1.Controls.Add(lbTit8);



    Label lbTit2_1 = new Label();
    Label lbTit3_1 = new Label();
    Label lbTit4_1 = new Label();
    Label lbTit5_1 = new Label();
    Label lbTit6_1 = new Label();
    Label lbTit7_1 = new Label();
    Label lbTit8_1 = new Label();
    Label lbTit9_1 = new Label();

    lbTit2_1.Font = new Font("微軟正黑體", 15f, FontStyle.Bold);
    lbTit2_1.AutoSize = true;
    lbTit3_1.Font = new Font("微軟正黑體", 15f, FontStyle.Bold);
    lbTit3_1.AutoSize = true;
    lbTit4_1.Font = new Font("微軟正黑體", 15f, FontStyle.Bold);
    lbTit4_1.AutoSize = true;
    lbTit5_1.Font = new Font("微軟正黑體", 15f, FontStyle.Bold);
    lbTit5_1.AutoSize = true;
    lbTit6_1.Font = new Font("微軟正黑體", 15f, FontStyle.Bold);
    lbTit6_1.AutoSize = true;
    lbTit7_1.Font = new Font("微軟正黑體", 15f, FontStyle.Bold);
    lbTit7_1.AutoSize = true;
    lbTit8_1.Font = new Font("微軟正黑體", 15f, FontStyle.Bold);
    lbTit8_1.AutoSize = true;
    lbTit9_1.Font = new Font("微軟正黑體", 11f, FontStyle.Bold);
    lbTit9_1.AutoSize = true;

    lbTit2_1.Text = "合併列印";
    lbTit2_1.Location = new Point(50, 40);
    vqContainer1.Controls.Add(lbTit2_1);

    lbTit3_1.Text = countMerge1.ToString();
    lbTit3_1.Location = new Point(220, 40);
    vqContainer1.Controls.Add(lbTit3_1);

    lbTit4_1.Text = countMerge2.ToString();
    lbTit4_1.Location = new Point(293, 40);
    vqContainer1.Controls.Add(lbTit4_1);

    lbTit5_1.Text = countMerge3.ToString();
    lbTit5_1.Location = new Point(367, 40);
    vqContainer1.Controls.Add(lbTit5_1);

    lbTit6_1.Text = countMerge4.ToString();
    lbTit6_1.Location = new Point(515, 40);
    vqContainer1.Controls.Add(lbTit6_1);

    lbTit7_1.Text = wordTotal.ToString();
    lbTit7_1.Location = new Point(442, 40);
    vqContainer1.Controls.Add(lbTit7_1);

    // This row shows the unlimited subTotal3, while lbSum3 and the total use the value held at
    // -30.
    lbTit8_1.Text = subTotal3.ToString();
    if (subTotal3 == 0)
        lbTit8_1.Location = new Point(585, 40);
    else if (subTotal3 < 0 && subTotal3 > -10)
        lbTit8_1.Location = new Point(580, 40);
    else if (subTotal3 < -10 && subTotal3 > -100)
        lbTit8_1.Location = new Point(575, 40);
    else
        lbTit8_1.Location = new Point(570, 40);
    vqContainer1.Controls.Add(lbTit8_1);

    // Placed at 649 instead of 659 because this note is longer than the no-limit note.
    lbTit9_1.Text = "扣分上限30分";
    lbTit9_1.Location = new Point(649, 40);
    vqContainer1.Controls.Add(lbTit9_1);

    Label lbTit1_2 = new Label();
    Label lbTit2_2 = new Label();
    Label lbTit3_2 = new Label();
    Label lbTit4_2 = new Label();
    Label lbTit5_2 = new Label();
    Label lbTit6_2 = new Label();
    Label lbTit7_2 = new Label();
    Label lbTit8_2 = new Label();

    lbTit1_2.Font = new Font("微軟正黑體", 15f, FontStyle.Bold);
    lbTit1_2.AutoSize = true;
    lbTit2_2.Font = new Font("微軟正黑體", 15f, FontStyle.Bold);
    lbTit2_2.AutoSize = true;
    lbTit3_2.Font = new Font("微軟正黑體", 15f, FontStyle.Bold);
    lbTit3_2.AutoSize = true;
    lbTit4_2.Font = new Font("微軟正黑體", 15f, FontStyle.Bold);
    lbTit4_2.AutoSize = true;
    lbTit5_2.Font = new Font("微軟正黑體", 15f, FontStyle.Bold);
    lbTit5_2.AutoSize = true;
    lbTit6_2.Font = new Font("微軟正黑體", 15f, FontStyle.Bold);
    lbTit6_2.AutoSize = true;
    lbTit7_2.Font = new Font("微軟正黑體", 15f, FontStyle.Bold);
    lbTit7_2.AutoSize = true;
    lbTit8_2.Font = new Font("微軟正黑體", 11f, FontStyle.Bold);
    lbTit8_2.AutoSize = true;

    lbTit1_2.Text = "文書處理";
    lbTit1_2.Location = new Point(50, 70);
    vqContainer1.Controls.Add(lbTit1_2);

    lbTit2_2.Text = countWord1.ToString();
    lbTit2_2.Location = new Point(220, 70);
    vqContainer1.Controls.Add(lbTit2_2);

    lbTit3_2.Text = countWord2.ToString();
    lbTit3_2.Location = new Point(293, 70);
    vqContainer1.Controls.Add(lbTit3_2);

    lbTit4_2.Text = countWord3.ToString();
    lbTit4_2.Location = new Point(367, 70);
    vqContainer1.Controls.Add(lbTit4_2);

    lbTit5_2.Text = countWord4.ToString();
    lbTit5_2.Location = new Point(515, 70);
    vqContainer1.Controls.Add(lbTit5_2);

    lbTit6_2.Text = wordTotal1.ToString();
    lbTit6_2.Location = new Point(442, 70);
    vqContainer1.Controls.Add(lbTit6_2);

    lbTit7_2.Text = subTotal4.ToString();
    if (subTotal4 == 0)
        lbTit7_2.Location = new Point(585, 70);
    else if (subTotal4 < 0 && subTotal4 > -10)
        lbTit7_2.Location = new Point(580, 70);
    else if (subTotal4 < -10 && subTotal4 > -100)
        lbTit7_2.Location = new Point(575, 70);
    else
        lbTit7_2.Location = new Point(570, 70);
    vqContainer1.Controls.Add(lbTit7_2);

    lbTit8_2.Text = "無扣分上限";
    lbTit8_2.Location = new Point(659, 70);
    vqContainer1.Controls.Add(lbTit8_2);
}
            }
            catch (Exception ex)
            {
                foreach (Label lb in new Label[] { lbStar3, lbStar4, lbDCircle3, lbDCircle4, lbCircle3, lbCircle4, lbTriangle3, lbTriangle4, lbSharp3, lbSharp4, lbSum3, lbSum4, lbTotalSubs, lbTotalScores, lbPassText })
                    lb.Text = "";
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Maps 1 to 15 to Chinese numerals with a fixed table.
        /// </summary>
        private string toChineseNum(int i)
        {
            switch (i)
            {
                case 1:
                    return "一";
                case 2:
                    return "二";
                case 3:
                    return "三";
                case 4:
                    return "四";
                case 5:
                    return "五";
                case 6:
                    return "六";
                case 7:
                    return "七";
                case 8:
                    return "八";
                case 9:
                    return "九";
                case 10:
                    return "十";
                case 11:
                    return "十一";
                case 12:
                    return "十二";
                case 13:
                    return "十三";
                case 14:
                    return "十四";
                case 15:
                    return "十五";
                // Any other value, including 0 and negatives, gives an empty string.
                default:
                    return "";
            }
        }



        /// <summary>
        /// The form is borderless and has no title-bar close button; clicking this picture box
        /// closes it.
        /// </summary>
        private void pbClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// With no title bar, every mouse-down on the form surface is passed, together with the
        /// form, to ClsPublic.Move_Form.
        /// </summary>
        private void showFinalResult_MouseDown(object sender, MouseEventArgs e)
        {
            ClsPublic.Move_Form(this, e);
        }

        /// <summary>
        /// Designer component container, disposed with the form when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. It creates and positions every label and both panels, wires
        /// pbClose, Load and MouseDown, and sets placeholder texts such as "100" that the
        /// constructor and showResult overwrite. BackColor and TransparencyKey are both Purple, so
        /// purple areas of the form are drawn transparent.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbName = new System.Windows.Forms.Label();
            this.lbDate = new System.Windows.Forms.Label();
            this.lbPassText = new System.Windows.Forms.Label();
            this.vqContainer = new System.Windows.Forms.Panel();
            this.lbStar3 = new System.Windows.Forms.Label();
            this.lbStar4 = new System.Windows.Forms.Label();
            this.lbDCircle3 = new System.Windows.Forms.Label();
            this.lbDCircle4 = new System.Windows.Forms.Label();
            this.lbCircle3 = new System.Windows.Forms.Label();
            this.lbCircle4 = new System.Windows.Forms.Label();
            this.lbTriangle3 = new System.Windows.Forms.Label();
            this.lbTriangle4 = new System.Windows.Forms.Label();
            this.lbSharp3 = new System.Windows.Forms.Label();
            this.lbSharp4 = new System.Windows.Forms.Label();
            this.lbSum3 = new System.Windows.Forms.Label();
            this.lbSum4 = new System.Windows.Forms.Label();
            this.lbTotalSubs = new System.Windows.Forms.Label();
            this.lbTotalScores = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.questionNum = new System.Windows.Forms.Label();
            this.lbStudentNum = new System.Windows.Forms.Label();
            this.lbStudentID = new System.Windows.Forms.Label();
            this.lbWord = new System.Windows.Forms.Label();
            this.lbMerge = new System.Windows.Forms.Label();
            this.vqContainer1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            this.SuspendLayout();
            // 
            // lbName
            // 
            this.lbName.BackColor = System.Drawing.Color.Transparent;
            this.lbName.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbName.Location = new System.Drawing.Point(143, 51);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(118, 23);
            this.lbName.TabIndex = 0;
            this.lbName.Text = "王大明";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbDate
            // 
            this.lbDate.BackColor = System.Drawing.Color.Transparent;
            this.lbDate.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbDate.Location = new System.Drawing.Point(405, 51);
            this.lbDate.Name = "lbDate";
            this.lbDate.Size = new System.Drawing.Size(118, 23);
            this.lbDate.TabIndex = 1;
            this.lbDate.Text = "2014/1/1";
            this.lbDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbPassText
            // 
            this.lbPassText.BackColor = System.Drawing.Color.Transparent;
            this.lbPassText.Font = new System.Drawing.Font("微軟正黑體", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbPassText.Location = new System.Drawing.Point(665, 51);
            this.lbPassText.Name = "lbPassText";
            this.lbPassText.Size = new System.Drawing.Size(118, 58);
            this.lbPassText.TabIndex = 2;
            this.lbPassText.Text = "合格";
            this.lbPassText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // vqContainer
            // 
            this.vqContainer.AutoScroll = true;
            this.vqContainer.BackColor = System.Drawing.Color.White;
            this.vqContainer.Location = new System.Drawing.Point(18, 152);
            this.vqContainer.Name = "vqContainer";
            this.vqContainer.Size = new System.Drawing.Size(764, 283);
            this.vqContainer.TabIndex = 3;
            // 
            // lbStar3
            // 
            this.lbStar3.BackColor = System.Drawing.Color.Transparent;
            this.lbStar3.Font = new System.Drawing.Font("新細明體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbStar3.Location = new System.Drawing.Point(210, 487);
            this.lbStar3.Name = "lbStar3";
            this.lbStar3.Size = new System.Drawing.Size(65, 23);
            this.lbStar3.TabIndex = 4;
            this.lbStar3.Text = "100";
            this.lbStar3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbStar4
            // 
            this.lbStar4.BackColor = System.Drawing.Color.Transparent;
            this.lbStar4.Font = new System.Drawing.Font("新細明體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbStar4.Location = new System.Drawing.Point(210, 520);
            this.lbStar4.Name = "lbStar4";
            this.lbStar4.Size = new System.Drawing.Size(65, 23);
            this.lbStar4.TabIndex = 5;
            this.lbStar4.Text = "100";
            this.lbStar4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbDCircle3
            // 
            this.lbDCircle3.BackColor = System.Drawing.Color.Transparent;
            this.lbDCircle3.Font = new System.Drawing.Font("新細明體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbDCircle3.Location = new System.Drawing.Point(283, 487);
            this.lbDCircle3.Name = "lbDCircle3";
            this.lbDCircle3.Size = new System.Drawing.Size(65, 23);
            this.lbDCircle3.TabIndex = 6;
            this.lbDCircle3.Text = "100";
            this.lbDCircle3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbDCircle4
            // 
            this.lbDCircle4.BackColor = System.Drawing.Color.Transparent;
            this.lbDCircle4.Font = new System.Drawing.Font("新細明體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbDCircle4.Location = new System.Drawing.Point(283, 520);
            this.lbDCircle4.Name = "lbDCircle4";
            this.lbDCircle4.Size = new System.Drawing.Size(65, 23);
            this.lbDCircle4.TabIndex = 7;
            this.lbDCircle4.Text = "100";
            this.lbDCircle4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbCircle3
            // 
            this.lbCircle3.BackColor = System.Drawing.Color.Transparent;
            this.lbCircle3.Font = new System.Drawing.Font("新細明體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbCircle3.Location = new System.Drawing.Point(357, 487);
            this.lbCircle3.Name = "lbCircle3";
            this.lbCircle3.Size = new System.Drawing.Size(65, 23);
            this.lbCircle3.TabIndex = 8;
            this.lbCircle3.Text = "100";
            this.lbCircle3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbCircle4
            // 
            this.lbCircle4.BackColor = System.Drawing.Color.Transparent;
            this.lbCircle4.Font = new System.Drawing.Font("新細明體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbCircle4.Location = new System.Drawing.Point(357, 520);
            this.lbCircle4.Name = "lbCircle4";
            this.lbCircle4.Size = new System.Drawing.Size(65, 23);
            this.lbCircle4.TabIndex = 9;
            this.lbCircle4.Text = "100";
            this.lbCircle4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbTriangle3
            // 
            this.lbTriangle3.BackColor = System.Drawing.Color.Transparent;
            this.lbTriangle3.Font = new System.Drawing.Font("新細明體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbTriangle3.Location = new System.Drawing.Point(432, 487);
            this.lbTriangle3.Name = "lbTriangle3";
            this.lbTriangle3.Size = new System.Drawing.Size(65, 23);
            this.lbTriangle3.TabIndex = 10;
            this.lbTriangle3.Text = "100";
            this.lbTriangle3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbTriangle4
            // 
            this.lbTriangle4.BackColor = System.Drawing.Color.Transparent;
            this.lbTriangle4.Font = new System.Drawing.Font("新細明體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbTriangle4.Location = new System.Drawing.Point(432, 521);
            this.lbTriangle4.Name = "lbTriangle4";
            this.lbTriangle4.Size = new System.Drawing.Size(65, 23);
            this.lbTriangle4.TabIndex = 11;
            this.lbTriangle4.Text = "100";
            this.lbTriangle4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSharp3
            // 
            this.lbSharp3.BackColor = System.Drawing.Color.Transparent;
            this.lbSharp3.Font = new System.Drawing.Font("新細明體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbSharp3.Location = new System.Drawing.Point(505, 487);
            this.lbSharp3.Name = "lbSharp3";
            this.lbSharp3.Size = new System.Drawing.Size(65, 23);
            this.lbSharp3.TabIndex = 12;
            this.lbSharp3.Text = "100";
            this.lbSharp3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSharp4
            // 
            this.lbSharp4.BackColor = System.Drawing.Color.Transparent;
            this.lbSharp4.Font = new System.Drawing.Font("新細明體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbSharp4.Location = new System.Drawing.Point(505, 521);
            this.lbSharp4.Name = "lbSharp4";
            this.lbSharp4.Size = new System.Drawing.Size(65, 23);
            this.lbSharp4.TabIndex = 13;
            this.lbSharp4.Text = "100";
            this.lbSharp4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSum3
            // 
            this.lbSum3.BackColor = System.Drawing.Color.Transparent;
            this.lbSum3.Font = new System.Drawing.Font("新細明體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbSum3.Location = new System.Drawing.Point(580, 487);
            this.lbSum3.Name = "lbSum3";
            this.lbSum3.Size = new System.Drawing.Size(65, 23);
            this.lbSum3.TabIndex = 14;
            this.lbSum3.Text = "0";
            this.lbSum3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSum4
            // 
            this.lbSum4.BackColor = System.Drawing.Color.Transparent;
            this.lbSum4.Font = new System.Drawing.Font("新細明體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbSum4.Location = new System.Drawing.Point(580, 521);
            this.lbSum4.Name = "lbSum4";
            this.lbSum4.Size = new System.Drawing.Size(65, 23);
            this.lbSum4.TabIndex = 15;
            this.lbSum4.Text = "0";
            this.lbSum4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbTotalSubs
            // 
            this.lbTotalSubs.BackColor = System.Drawing.Color.Transparent;
            this.lbTotalSubs.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbTotalSubs.Location = new System.Drawing.Point(210, 554);
            this.lbTotalSubs.Name = "lbTotalSubs";
            this.lbTotalSubs.Size = new System.Drawing.Size(212, 30);
            this.lbTotalSubs.TabIndex = 16;
            this.lbTotalSubs.Text = "100";
            this.lbTotalSubs.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbTotalScores
            // 
            this.lbTotalScores.BackColor = System.Drawing.Color.Transparent;
            this.lbTotalScores.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbTotalScores.Location = new System.Drawing.Point(580, 554);
            this.lbTotalScores.Name = "lbTotalScores";
            this.lbTotalScores.Size = new System.Drawing.Size(202, 30);
            this.lbTotalScores.TabIndex = 17;
            this.lbTotalScores.Text = "100";
            this.lbTotalScores.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label2.Location = new System.Drawing.Point(14, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(162, 24);
            this.label2.TabIndex = 18;
            this.label2.Text = "丙級檢定文書處理";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbClose
            // 
            this.pbClose.BackColor = System.Drawing.Color.Transparent;
            this.pbClose.BackgroundImage = global::_1TSeries.Properties.Resources._03_btn_rclose;
            this.pbClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbClose.Location = new System.Drawing.Point(757, 12);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(32, 32);
            this.pbClose.TabIndex = 19;
            this.pbClose.TabStop = false;
            this.pbClose.Click += new System.EventHandler(this.pbClose_Click);
            // 
            // questionNum
            // 
            this.questionNum.AutoSize = true;
            this.questionNum.BackColor = System.Drawing.Color.Transparent;
            this.questionNum.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.questionNum.Location = new System.Drawing.Point(226, 20);
            this.questionNum.Name = "questionNum";
            this.questionNum.Size = new System.Drawing.Size(67, 24);
            this.questionNum.TabIndex = 20;
            this.questionNum.Text = "題組一";
            // 
            // lbStudentNum
            // 
            this.lbStudentNum.BackColor = System.Drawing.Color.Transparent;
            this.lbStudentNum.Font = new System.Drawing.Font("微軟正黑體", 14.25F);
            this.lbStudentNum.Location = new System.Drawing.Point(408, 85);
            this.lbStudentNum.Name = "lbStudentNum";
            this.lbStudentNum.Size = new System.Drawing.Size(114, 24);
            this.lbStudentNum.TabIndex = 21;
            this.lbStudentNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbStudentID
            // 
            this.lbStudentID.BackColor = System.Drawing.Color.Transparent;
            this.lbStudentID.Font = new System.Drawing.Font("微軟正黑體", 14.25F);
            this.lbStudentID.Location = new System.Drawing.Point(147, 85);
            this.lbStudentID.Name = "lbStudentID";
            this.lbStudentID.Size = new System.Drawing.Size(114, 24);
            this.lbStudentID.TabIndex = 21;
            this.lbStudentID.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbWord
            // 
            this.lbWord.BackColor = System.Drawing.Color.Transparent;
            this.lbWord.Font = new System.Drawing.Font("微軟正黑體", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbWord.ForeColor = System.Drawing.Color.Red;
            this.lbWord.Location = new System.Drawing.Point(639, 521);
            this.lbWord.Name = "lbWord";
            this.lbWord.Size = new System.Drawing.Size(156, 23);
            this.lbWord.TabIndex = 25;
            this.lbWord.Text = "無扣分上限";
            this.lbWord.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbMerge
            // 
            this.lbMerge.BackColor = System.Drawing.Color.Transparent;
            this.lbMerge.Font = new System.Drawing.Font("微軟正黑體", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbMerge.ForeColor = System.Drawing.Color.Red;
            this.lbMerge.Location = new System.Drawing.Point(639, 487);
            this.lbMerge.Name = "lbMerge";
            this.lbMerge.Size = new System.Drawing.Size(157, 23);
            this.lbMerge.TabIndex = 24;
            this.lbMerge.Text = "單一測驗扣分無上限";
            this.lbMerge.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // vqContainer1
            // 
            this.vqContainer1.AutoScroll = true;
            this.vqContainer1.BackColor = System.Drawing.Color.White;
            this.vqContainer1.Location = new System.Drawing.Point(13, 481);
            this.vqContainer1.Name = "vqContainer1";
            this.vqContainer1.Size = new System.Drawing.Size(773, 67);
            this.vqContainer1.TabIndex = 4;
            // 
            // frmShowFinalResultC
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Purple;
            this.BackgroundImage = global::_1TSeries.Properties.Resources._21_bg;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.vqContainer1);
            this.Controls.Add(this.lbWord);
            this.Controls.Add(this.lbMerge);
            this.Controls.Add(this.lbStudentID);
            this.Controls.Add(this.lbStudentNum);
            this.Controls.Add(this.questionNum);
            this.Controls.Add(this.pbClose);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbTotalScores);
            this.Controls.Add(this.lbTotalSubs);
            this.Controls.Add(this.lbSum4);
            this.Controls.Add(this.lbSum3);
            this.Controls.Add(this.lbSharp4);
            this.Controls.Add(this.lbSharp3);
            this.Controls.Add(this.lbTriangle4);
            this.Controls.Add(this.lbTriangle3);
            this.Controls.Add(this.lbCircle4);
            this.Controls.Add(this.lbCircle3);
            this.Controls.Add(this.lbDCircle4);
            this.Controls.Add(this.lbDCircle3);
            this.Controls.Add(this.lbStar4);
            this.Controls.Add(this.lbStar3);
            this.Controls.Add(this.vqContainer);
            this.Controls.Add(this.lbPassText);
            this.Controls.Add(this.lbDate);
            this.Controls.Add(this.lbName);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmShowFinalResultC";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "丙軟成績報表";
            this.TransparencyKey = System.Drawing.Color.Purple;
            this.Load += new System.EventHandler(this.showFinalResult_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.showFinalResult_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Header labels: name, date and pass text. Only the pass text depends on the score, and it
        /// changes only on a fail.
        /// </summary>
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.Label lbDate;
        private System.Windows.Forms.Label lbPassText;
        /// <summary>
        /// Scrolling detail panel (AutoScroll) for headings, descriptions, errors and deduction
        /// labels. showResult clears it before drawing.
        /// </summary>
        private System.Windows.Forms.Panel vqContainer;
        private System.Windows.Forms.Label lbStar3;
        private System.Windows.Forms.Label lbStar4;
        private System.Windows.Forms.Label lbDCircle3;
        private System.Windows.Forms.Label lbDCircle4;
        private System.Windows.Forms.Label lbCircle3;
        private System.Windows.Forms.Label lbCircle4;
        private System.Windows.Forms.Label lbTriangle3;
        private System.Windows.Forms.Label lbTriangle4;
        private System.Windows.Forms.Label lbSharp3;
        private System.Windows.Forms.Label lbSharp4;
        /// <summary>
        /// Also used as storage: showResult writes the possibly limited 合併列印 subtotal here and
        /// parses it back for the total.
        /// </summary>
        private System.Windows.Forms.Label lbSum3;
        private System.Windows.Forms.Label lbSum4;
        private System.Windows.Forms.Label lbTotalSubs;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pbClose;
        private System.Windows.Forms.Label questionNum;
        private System.Windows.Forms.Label lbStudentNum;
        private System.Windows.Forms.Label lbStudentID;
        private System.Windows.Forms.Label lbWord;
        private System.Windows.Forms.Label lbMerge;
        /// <summary>
        /// Public, unlike the other labels, so code outside the form can read the final score text.
        /// </summary>
        public System.Windows.Forms.Label lbTotalScores;
        /// <summary>
        /// Summary-row panel whose labels are built at run time by showResult; it is not cleared
        /// between calls.
        /// </summary>
        private System.Windows.Forms.Panel vqContainer1;

        /// <summary>
        /// One description line plus the error messages that followed it. The first character of
        /// DescText picks the tally column, and ErrMsg decides whether and how much the item
        /// counts.
        /// </summary>
        public class ReportItem
        {
            private int Index = 0;
            public string DescText = "";

            /// <summary>
            /// Filled in XML order by errmsg elements. An empty list keeps the item out of every
            /// tally.
            /// </summary>
            public List<string> ErrMsg = new List<string>();
        }
    }
}
