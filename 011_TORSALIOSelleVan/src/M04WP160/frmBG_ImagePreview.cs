/*
 * Covers the primary screen with a borderless, 70%-opaque black form as a dimmed backdrop, then
 * opens a pbPicture dialog over it with the string list given to the constructor. Closing that
 * dialog closes the backdrop too. The window icon is chosen from ClsPublic.system_type.
 */
using TORSALIO.SelleVan.M04WP160.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace TORSALIO.SelleVan.M04WP160
{
    public class frmBG_ImagePreview : Form
    {
        List<string> lsImgBase64s = new List<string>();
        private IContainer components = null;

        public frmBG_ImagePreview(List<string> lsImgs)
        {
             InitializeComponent();
             // Kept by reference, so pbPicture receives the caller's list itself, not a copy.
             lsImgBase64s = lsImgs;
            switch (ClsPublic.system_type)
            {
                case ClsPublic.Company.CALRONEX:
                    this.Icon = Resources.Ico_Model_CALRONEX;
                    break;
                case ClsPublic.Company.ZENDETRO:
                    this.Icon = Resources.Ico_Model_ZENDETRO;
                    break;
                // Null shares the GLAD icon; any value not listed keeps the form's default icon.
                case ClsPublic.Company.Null:
                case ClsPublic.Company.GLAD:
                    this.Icon = Resources.Ico_Model_GLAD;
                    break;
                case ClsPublic.Company.QUALEFEN:
                    this.Icon = Resources.Ico_Model_ZENDETRO;
                    break;
                default:
                    break;
            }
        }

        private void frmBG_ImagePreview_Load(object sender, EventArgs e)
        {

        }

        private void frmBG_ImagePreview_Shown(object sender, EventArgs e)
        {
           // Origin plus primary-screen bounds override the 778x299 centered size set in
           // InitializeComponent.
           Location = new Point(0,0);

            //取得主螢幕的方式來幫目前視窗設定大小
            this.Width = Screen.PrimaryScreen.Bounds.Width;
            this.Height = Screen.PrimaryScreen.Bounds.Height;

            pbPicture f = new pbPicture(lsImgBase64s);
            // ShowDialog blocks until pbPicture closes, so Close runs only afterwards.
            f.ShowDialog();
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Black;
            this.ClientSize = new Size(778, 299);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmBG_ImagePreview";
            this.Opacity = 0.7;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "參考答案背景";
            this.Load += new EventHandler(this.frmBG_ImagePreview_Load);
            this.Shown += new EventHandler(this.frmBG_ImagePreview_Shown);
            this.ResumeLayout(false);
        }
    }
}
