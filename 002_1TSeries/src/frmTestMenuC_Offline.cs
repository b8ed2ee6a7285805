/*
 * Gathers the candidate's name, seat number and ID, shows a preset question set and task type, and
 * sends the chosen Word files to the TORSALIO grading module in "mode=load". The constructor
 * parses the preset from a key=value string, and Load locks the two combo boxes to it.
 * pbLoad_Click checks the input and copies it into the static ClsPublic tester fields and the
 * cbQ_/cbE_ snapshot fields, then runs InvokeMethod on a separate STA thread. InvokeMethod shows
 * the file picker, matches file names against name+seat patterns and posts confirmation and
 * grading back to the UI thread. On a successful run the returned string goes into ExamResult and
 * the form closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using TORSALIO;

namespace _1TSeries
{
  public partial class frmTestMenuC_Offline : Form
  {
    /// <summary>
    /// Both stay 0 when TestData lacks the key. Load uses them as combo indexes, and InvokeMethod
    /// branches on Etype: 0 and 2 take several files, 1 and 3 take a single file.
    /// </summary>
    private int Qid = 0, Etype = 0;
    /// <summary>
    /// Set only after the grading module returns, so it stays empty if the form is closed without a
    /// successful run; callers read it once the form has closed.
    /// </summary>
    public string ExamResult = "";
    /// <summary>
    /// Snapshots of the combo selections, taken in pbLoad_Click on the UI thread, so InvokeMethod
    /// reads these fields instead of the controls from its own thread. The value is -1 until the
    /// first valid click.
    /// </summary>
    private int cbQ_Index = -1;
    private string cbQ_Val = "";
    private string cbE_Type = "";

    /// <summary>
    /// TestData is split on ',' and each piece on '='. For example, "q=3,e=1" gives Qid 3 and Etype
    /// 1, and other keys are ignored. A "q" or "e" piece with no '=' or with a non-numeric value
    /// throws here.
    /// </summary>
    public frmTestMenuC_Offline(string TestData, string RealName)
    {
      InitializeComponent();
      Icon = Properties.Resources._1T_Labor;
      txTester.Text = RealName;
      string[] ResultAry = TestData.Split(',');
      for (int i = 0; i < ResultAry.Length; i++)
      {
        string[] KeyValueAry = ResultAry[i].Split('=');
        switch (KeyValueAry[0])
        {
          case "q":
            Qid = Convert.ToInt32(KeyValueAry[1]);
            break;
          case "e":
            Etype = Convert.ToInt32(KeyValueAry[1]);
            break;
        }
      }
      // This default text stays only when Etype is 3, because Load replaces it for Etype 0, 1 and
      // 2.
      lbSelectMsg.Text = "載入檔案請依測驗的題組及附件，" + Environment.NewLine +
                               "將進行評分的 Docx 檔進行載入。";
    }

    private void pbClose_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    private void frmTestMenuC_Load(object sender, EventArgs e)
    {
      // The items are added directly, without a DataSource, so DisplayMember makes each entry show
      // its Text. pbLoad_Click later casts SelectedItem back to ComboBoxItem to read its Value.
      cbEtype.ValueMember = "Value";
      cbEtype.DisplayMember = "Text";
      cbEtype.Items.AddRange(new ComboBoxItem[]
      {
          new ComboBoxItem() { Text = "合併列印", Value = "0" },
          new ComboBoxItem() { Text = "文書處理", Value = "1" },
          new ComboBoxItem() { Text = "完整題組", Value = "2" },
          new ComboBoxItem() { Text = "目錄製作", Value = "3" }
      });

      cbQuestion.ValueMember = "Value";
      cbQuestion.DisplayMember = "Text";
      cbQuestion.Items.AddRange(new ComboBoxItem[]
      {
          new ComboBoxItem() { Text = "題組一", Value = "0" },
          new ComboBoxItem() { Text = "題組二", Value = "1" },
          new ComboBoxItem() { Text = "題組三", Value = "2" },
          new ComboBoxItem() { Text = "題組四", Value = "3" },
          new ComboBoxItem() { Text = "題組五", Value = "4" },
          new ComboBoxItem() { Text = "題組六", Value = "5" },
          new ComboBoxItem() { Text = "題組七", Value = "6" },
          new ComboBoxItem() { Text = "題組八", Value = "7" },
          new ComboBoxItem() { Text = "題組九", Value = "8" },
          new ComboBoxItem() { Text = "題組十", Value = "9" },
          new ComboBoxItem() { Text = "題組十一", Value = "10" },
          new ComboBoxItem() { Text = "題組十二", Value = "11" },
          new ComboBoxItem() { Text = "題組十三", Value = "12" },
          new ComboBoxItem() { Text = "題組十四", Value = "13" },
          new ComboBoxItem() { Text = "題組十五", Value = "14" },
          new ComboBoxItem() { Text = "題組十六", Value = "15" }
      });
            
      // Qid is used as a 0-based index into the sixteen question sets and Etype as an index into
      // the four task types, so they must be 0..15 and 0..3. Out-of-range values make
      // SelectedIndex throw.
      cbQuestion.SelectedIndex = Qid;
      cbEtype.SelectedIndex = Etype;

      // For Etype 0, the ID box and its caption are disabled, which matches pbLoad_Click, where
      // the ID is required only when Etype is not 0. Etype 3 has no case here.
      switch (Etype)
      {
        case 0:
          lbSelectMsg.Text = "載入評分檔將依測驗項目中題目所規定的檔名進行評分：" + Environment.NewLine +
                                   "【合併列印】" + Environment.NewLine +
                                   "　> 原始設定檔案：姓名+座號+m (例如：王小明99m.docx)" + Environment.NewLine +
                                   "　> 結果檔案：姓名+座號+a (例如：王小明99a.docx)";
          txTestID.Enabled = false;
          label4.Enabled = false;
          break;
        case 1:
          lbSelectMsg.Text = "載入評分檔將依測驗項目中題目所規定的檔名進行評分：" + Environment.NewLine +
                                   "【文書處理】"   + Environment.NewLine +
                                   "　> 結果檔案：姓名+座號 (例如：王小明99.docx)";
          break;
        case 2:
          lbSelectMsg.Text = "載入評分檔將依測驗項目中題目所規定的檔名進行評分：" + Environment.NewLine +
                                   "【合併列印】" + Environment.NewLine +
                                    "　> 原始設定檔案：姓名+座號+m (例如：王小明99m.docx)" + Environment.NewLine +
                                    "　> 結果檔案：姓名+座號+a (例如：王小明99a.docx)" + Environment.NewLine +
                                    "【文書處理】" + Environment.NewLine +
                                    "　> 結果檔案：姓名+座號 (例如：王小明99.docx)";

          break;
      }

      // The combos cannot be changed by the user. lbQName and lbSName sit at the same positions
      // and were added to panel1 before the combos, so they are drawn on top and show the selected
      // text in place of the disabled combos.
      cbQuestion.Enabled = false;
      cbEtype.Enabled = false;

      lbQName.Text = cbQuestion.Text;
      lbSName.Text = cbEtype.Text;
    }

    private void InvokeMethod()
    {
      //FileRoot
      //0 合併m
      //1 合併a
      //2 文書
      string Qid = ""; //題組
      // Clearing FileName first means a cancelled dialog leaves it empty, and the later FileName
      // != "" checks then skip all work. The local Qid above hides the Qid field inside this
      // method.
      openFileDialog1.FileName = "";
      openFileDialog1.Filter = "*.docx|*.docx";
      openFileDialog1.InitialDirectory = Path.Combine("C:");
      // This is the MD5 of today's date; the '/' in the format becomes the culture's date
      // separator. It is passed as the second argument to Start in both branches.
      string DecryptXMLPassword = TORSALIO.Security.DataCryptor.getMD5(DateTime.Now.ToString("yyyy/MM/dd"));
      if (Etype == 0 || Etype == 2)
      {
        openFileDialog1.Multiselect = true;
        openFileDialog1.ShowDialog();
        if (openFileDialog1.FileName != "")
        {
          // Slot 0 holds the m file, slot 1 the a file, slot 2 the word-processing file and slot 3
          // the table-of-contents file. The list always has four entries, and an empty string
          // means the file was not supplied.
          List<string> FileRoot = new List<string>();
          for (int j = 0; j < 4; j++) //因預留一個檔案具replace
            FileRoot.Add("");

          //取路徑
          string path = "";
          // Strips the selected file's name from FileName to recover its folder. For example,
          // "D:\exam\A1m.docx" minus "A1m.docx" leaves "D:\exam\", and each expected name is
          // appended to this folder.
          for (int i = 0; i < openFileDialog1.SafeFileNames.Count(); i++)
          {
            if (openFileDialog1.FileName.Contains(openFileDialog1.SafeFileNames[i]))
            {
              path = openFileDialog1.FileName.Replace(openFileDialog1.SafeFileNames[i], "");
              break;

            }
          }
          // This is the 1-based set number used in messages; for example, index 2 gives "3", which
          // TransNumber shows as 三.
          Qid = (cbQ_Index + 1).ToString();

          // Index i of Search fills slot i of FileRoot, so the m file goes to slot 0, the a file
          // to slot 1 and the plain file to slot 2. The match is exact and case-sensitive, and
          // selected files with other names are ignored.
          string[] Search = { ClsPublic.TesterName + ClsPublic.TesterNum + "m.docx",
                              ClsPublic.TesterName + ClsPublic.TesterNum + "a.docx",
                              ClsPublic.TesterName + ClsPublic.TesterNum + ".docx"};

          for (int i = 0; i < Search.Count(); i++)
          {
            for (int j = 0; j < openFileDialog1.SafeFileNames.Count(); j++)
            {
              if (Search[i] == openFileDialog1.SafeFileNames[j])
              {
                FileRoot[i] = path + Search[i];
                break;
              }
            }
          }

          // Counts the missing required files: slots 0 and 1 for Etype 0 and 2, and slot 2 only
          // for Etype 2. Slot 3 is never checked. error_name joins the missing names with "、".
          int Notified = 0;
          string error_name = "";
          string select_name = Etype == 0 ? "合併列印" : "完整題組";
          for (int i = 0; i < FileRoot.Count; i++)
          {
            if ((Etype == 0 || Etype == 2) && FileRoot[i] == "" && i == 0)
            {
              Notified++;
              error_name += error_name == "" ? ClsPublic.TesterName + ClsPublic.TesterNum + "m.docx" : "、" + ClsPublic.TesterName + ClsPublic.TesterNum + "m.docx";
            }
            else if ((Etype == 0 || Etype == 2) && FileRoot[i] == "" && i == 1)
            {
              Notified++;
              error_name += error_name == "" ? ClsPublic.TesterName + ClsPublic.TesterNum + "a.docx" : "、" + ClsPublic.TesterName + ClsPublic.TesterNum + "a.docx";
            }
            else if (Etype == 2 && FileRoot[i] == "" && i == 2)
            {
              Notified++;
              error_name += error_name == "" ? ClsPublic.TesterName + ClsPublic.TesterNum + ".docx" : "、" + ClsPublic.TesterName + ClsPublic.TesterNum + ".docx";
            }
          }

          // For a mail-merge-only run, slot 2 is cleared so that a plain file picked along with
          // the m and a files is not passed on.
          if (Etype == 0)
          {
            FileRoot[2] = "";
          }

          if (Notified >= 1)
          {
            // BeginInvoke posts to the UI thread. That thread is blocked in Join in pbLoad_Click,
            // so the message box appears only after this picker thread ends.
            this.BeginInvoke(new Action(() =>
            {
              MessageBox.Show("找不到" + "題組" + TransNumber(Qid) + "相關附件檔案！" + "\n" +
                              "還缺少選取：" + error_name + "\n" +
                              "請重新載入！", "檔案不正確", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }));
          }
          else
          {
            select_name = TransNumber(select_name);
            this.BeginInvoke(new Action(() =>
            {         
              
              // This runs on the UI thread. Cancel does nothing further, so the form stays open
              // for another load.
              DialogResult dialogResult = MessageBox.Show("您將進行：\n" + select_name + " - 題組" + TransNumber(Qid) + " 之評分，" +  "\n" +
                                                          "按確定後系統將進行附件評分，" + "\n" +
                                                          "如欲重新選取附件請按取消。", "即將進行評分", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
              if (dialogResult == DialogResult.OK)
              {              
                // The q argument gets cbQ_Val, the selected item's Value string from "0" to "15",
                // not the 1-based number shown in the messages.
                Qid = cbQ_Val;

                #region 評分
                string TesterName = ClsPublic.TesterName;
                string TesterNum = ClsPublic.TesterNum;
                string TesterID = ClsPublic.TesterID;

                TORSALIO.SelleVan.Modules.M01WP002 _M01WP002 = new TORSALIO.SelleVan.Modules.M01WP002();

                // The four-slot list is serialized, encrypted with a key from SHA-256 of a fixed
                // string, and Base64-encoded. Base64 has no commas, so the result can sit inside
                // the comma-separated argument string.
                string MyFileRoot = System.Convert.ToBase64String(TORSALIO.Security.DataCryptor.Encrypt(TORSALIO.Security.DataCryptor.ObjectToBytes(FileRoot), TORSALIO.Security.DataCryptor.getSHA256("YOUR_DECRYPTION_KEY")));
                string IsCorrect;
                try
                {
                  // The last argument is a comma-separated key=value string, so the tester fields
                  // must not contain commas, which pbLoad_Click enforces before this point.
                  IsCorrect = _M01WP002.Start(this, new object[] { "4811a593-e59f-456e-80eb-12543229bbac", DecryptXMLPassword, "T0001",//#測驗代碼ExamCode, 
                                                                       "mode=load" + "," +                                        //考試模式mode：submit、load
                                                                       "q=" + Qid + "," +                                        //題組q：1～16
                                                                       "tna=" + TesterName + "," +                               //考生姓名，mode=submit 時才需要，
                                                                       "tnu=" + TesterNum + "," +                                //考生座號，mode=submit 時才需要，
                                                                       "tid=" + TesterID + "," +                                 //准考證號碼，合併列印需要，
                                                                       "Root=" + MyFileRoot });

                  // Close is posted instead of called, so it runs after this action finishes,
                  // including the CleanFolder call below.
                  this.ExamResult = IsCorrect;
                  this.BeginInvoke(new Action(this.Close));
                  
                }
                catch (Exception ex)
                {
                  // On failure, the minimize is posted, so it runs after the message box below is
                  // dismissed. ExamResult keeps its earlier value.
                  this.BeginInvoke(new Action(() =>
                  {
                    WindowState = FormWindowState.Minimized;
                  }));
                  MessageBox.Show(ex.ToString());
                }
                // The tmp folder under the startup path is cleaned after both a successful and a
                // failed grading call.
                ClsPublic.CleanFolder(Application.StartupPath + @"\tmp");
                #endregion
              }
            }));
          }
        }
      }
      else if (Etype == 1 || Etype == 3)
      {
        // Word processing and table of contents each grade one file, so only a single selection is
        // allowed.
        openFileDialog1.Multiselect = false;
        openFileDialog1.ShowDialog();


        if (openFileDialog1.FileName != "")
        {
          List<string> FileRoot = new List<string>();
          for (int j = 0; j < 4; j++) //因預留一個檔案具replace
            FileRoot.Add("");

          Qid = (cbQ_Index + 1).ToString();

          // Word processing accepts only the single file named name+seat+.docx (slot 2), the table
          // of contents only name+seat+c.docx (slot 3); the other slots stay empty.
          string sFileName = ClsPublic.TesterName + ClsPublic.TesterNum + (Etype == 3 ? "c" : "") + ".docx";
          // An exact, case-sensitive name match is required. For example, name A and seat 1 with
          // Etype 3 expect "A1c.docx", and any other name only shows the error.
          if (openFileDialog1.SafeFileNames.Length != 0 && openFileDialog1.SafeFileNames[0] != sFileName)
          {
            this.BeginInvoke(new Action(() =>
            {
              MessageBox.Show("找不到【題組"+ TransNumber(Qid) + cbE_Type + "】指定的附件檔案名稱！" + "\n" +
                              "應選取："+ sFileName +"\n" +
                              "請重新載入！", "檔案不正確", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }));
          }
          else
          {
            this.BeginInvoke(new Action(() =>
            {
              DialogResult dialogResult = MessageBox.Show("您將進行：【題組" + TransNumber(Qid)  + " - " + cbE_Type + "】之評分，" +
                                                          "\n" + "您選取的檔案名稱為：【" + openFileDialog1.SafeFileName + "】" + "\n" +
                                                          "請確定檔案是否正確，" + "\n" +
                                                          "按確定後系統將進行附件評分及成績的上傳，" + "\n" +
                                                          "如欲重新選取附件請按取消。", "即將進行評分", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
              if (dialogResult == DialogResult.OK)
              {
             
                // The path is stored only after the user confirms: slot 3 for the table of
                // contents, slot 2 for word processing. It is read on the UI thread after the
                // picker thread has finished.
                FileRoot[Etype == 3 ? 3 : 2] = openFileDialog1.FileName;

                Qid = cbQ_Val;

                #region 評分
                string TesterName = ClsPublic.TesterName;
                string TesterNum = ClsPublic.TesterNum;
                string TesterID = ClsPublic.TesterID;

                TORSALIO.SelleVan.Modules.M01WP002 _M01WP002 = new TORSALIO.SelleVan.Modules.M01WP002();

                string MyFileRoot = System.Convert.ToBase64String(TORSALIO.Security.DataCryptor.Encrypt(TORSALIO.Security.DataCryptor.ObjectToBytes(FileRoot), TORSALIO.Security.DataCryptor.getSHA256("YOUR_DECRYPTION_KEY")));
                try
                {
                  string IsCorrect = _M01WP002.Start(this, new object[] { "4811a593-e59f-456e-80eb-12543229bbac", DecryptXMLPassword, "T0001",//#測驗代碼ExamCode, 
                                                                       "mode=load" + "," +                                        //考試模式mode：submit、load
                                                                       "q=" + Qid + "," +                                        //題組q：1～16
                                                                       "tna=" + TesterName + "," +                               //考生姓名，mode=submit 時才需要，
                                                                       "tnu=" + TesterNum + "," +                                //考生座號，mode=submit 時才需要，
                                                                       "tid=" + TesterID + "," +                                 //准考證號碼，合併列印需要，
                                                                       "Root=" + MyFileRoot });

                  this.ExamResult = IsCorrect;
                  this.BeginInvoke(new Action(this.Close));
                }
                catch (Exception ex)
                {
                  // Unlike the multi-file branch, this branch does not minimize the window after
                  // an error.
                  MessageBox.Show(ex.ToString());
                }
                ClsPublic.CleanFolder(Application.StartupPath + @"\tmp");
                #endregion
              }
            }));
          }
        }
      }
    }

    /// <summary>
    /// The copies into ClsPublic and the combo snapshots happen before validation, so they are
    /// updated even when a check below fails.
    /// </summary>
    private void pbLoad_Click(object sender, EventArgs e)
    {
      ClsPublic.TesterName = txTester.Text;
      ClsPublic.TesterNum = txTestNum.Text;
      ClsPublic.TesterID = txTestID.Text;
      cbQ_Index = cbQuestion.SelectedIndex;
      cbQ_Val = ((ComboBoxItem)cbQuestion.SelectedItem).Value;
      cbE_Type = cbEtype.Text;
      // Checks run in this order: a name of at least 2 characters, a seat of at least 1, no commas
      // in any field, and an ID unless Etype is 0. Only the first failing check shows a message.
      if (txTester.Text.Length < 2 && txTestNum.Text.Length < 1)
      {
        MessageBox.Show("請輸入您的姓名及座號！", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Stop);
      }
      else if (txTester.Text.Length < 2)
        MessageBox.Show("請輸入您的姓名！", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Stop);
      else if (txTestNum.Text.Length < 1)
        MessageBox.Show("請輸入您的座號！", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Stop);
      else if (txTester.Text.Contains(",") || txTestNum.Text.Contains(",") || txTestID.Text.Contains(","))
        MessageBox.Show("請勿輸入,符號", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Stop);
      else if (Etype != 0 && txTestID.Text.Length < 1)
        MessageBox.Show("請輸入您的准考證號碼！", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Stop);
      else
      {
        // The file dialog runs on its own STA thread, which Windows Forms common dialogs need.
        // Join blocks the UI thread until the picker and the name checks finish, and only then do
        // the posted message boxes and grading run.
        System.Threading.Thread aThread = new System.Threading.Thread(delegate ()
        {
          InvokeMethod();
        });

        aThread.SetApartmentState(System.Threading.ApartmentState.STA);
        aThread.Start();
        aThread.Join();
      }
    }

    /// <summary>
    /// Two-digit numbers are replaced first so that "12" becomes 十二 and not 一二; for example, "16"
    /// gives 十六. Text without digits is returned unchanged.
    /// </summary>
    private string TransNumber(string Content)
    {
      Content = Content.Replace("10", "十");
      Content = Content.Replace("11", "十一");
      Content = Content.Replace("12", "十二");
      Content = Content.Replace("13", "十三");
      Content = Content.Replace("14", "十四");
      Content = Content.Replace("15", "十五");
      Content = Content.Replace("16", "十六");
      Content = Content.Replace("1", "一");
      Content = Content.Replace("2", "二");
      Content = Content.Replace("3", "三");
      Content = Content.Replace("4", "四");
      Content = Content.Replace("5", "五");
      Content = Content.Replace("6", "六");
      Content = Content.Replace("7", "七");
      Content = Content.Replace("8", "八");
      Content = Content.Replace("9", "九");
      return Content;
    }

    /// <summary>
    /// MouseDownPoint is the press position in the sender control's own coordinates. For example, a
    /// press at (10,10) followed by a move reported at (15,12) shifts the form by (+5,+2). The
    /// control moves with the form, so the pointer lands back near the press point and each move
    /// applies only the new offset.
    /// </summary>
    private bool MouseMoveDown = false;
    private Point MouseDownPoint;
    private void panel1_MouseDown(object sender, MouseEventArgs e)
    {
      MouseMoveDown = true;
      MouseDownPoint = e.Location;
    }

    private void panel1_MouseMove(object sender, MouseEventArgs e)
    {
      if (MouseMoveDown)
      {
        Location = new Point(Location.X + (e.Location.X - MouseDownPoint.X),
                            Location.Y + (e.Location.Y - MouseDownPoint.Y));
      }
    }
    private void panel1_MouseUp(object sender, MouseEventArgs e)
    {
      MouseMoveDown = false;
    }

    /// <summary>
    /// This handler and pbLoad_MouseMove swap the button image between its normal and hover
    /// versions.
    /// </summary>
    private void pbLoad_MouseLeave(object sender, EventArgs e)
    {
      pbLoad.BackgroundImage = global::_1TSeries.Properties.Resources._02_btn_loadfile_nor;
    }

    private void pbLoad_MouseMove(object sender, MouseEventArgs e)
    {
      pbLoad.BackgroundImage = global::_1TSeries.Properties.Resources._02_btn_loadfile_hover;
    }

    /// <summary>
    /// Pairs a combo entry's display text with its value string. Value is what reaches the grading
    /// call as q.
    /// </summary>
    private class ComboBoxItem
    {
      public string Value { get; set; }
      public string Text { get; set; }
    }
  }
}
