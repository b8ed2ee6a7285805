/*
 * Borderless, topmost and centred window with one label saying that grading is under way.
 * frmMainPanel.CheckStep shows it before CustomScript.CheckExam and closes it in a finally block.
 * It has no logic of its own and no control for the user to close it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TORSALIO.SelleVan.Modules
{
    /// <summary>
    /// 評分進行中的等候畫面（與 007/008/011 的 frmOnloading 同名同用途），CustomScript.CheckExam 以它的執行緒回報結果
    /// </summary>
    public class frmOnloading : Form
    {
        private Label lblWait;

        public frmOnloading()
        {
            lblWait = new Label();
            lblWait.Dock = DockStyle.Fill;
            lblWait.TextAlign = ContentAlignment.MiddleCenter;
            lblWait.ForeColor = Color.White;
            lblWait.Font = new Font(lblWait.Font.FontFamily, 16f);
            lblWait.Text = "評分中，請稍候…";
            this.Controls.Add(lblWait);
            this.BackColor = Color.FromArgb(33, 115, 70);
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(420, 120);
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Name = "frmOnloading";
            this.Text = "Loading";
        }
    }
}
