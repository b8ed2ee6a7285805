/*
 * A borderless, dark gray form at 70% opacity that resizes itself to the primary screen's full
 * bounds at the origin when loaded, covering the screen as a dimmed backdrop.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using TORSALIO.Systems;
using TORSALIO.Systems.QCreator;

namespace TORSALIO.SelleVan.Modules
{
	/// <summary>
	/// frmModal 的摘要描述。
	/// </summary>
	public class frmModal : System.Windows.Forms.Form
	{

		private System.ComponentModel.IContainer components = null;

		public frmModal()
		{
			//
			// Windows Form 設計工具支援所必須的
			//
			InitializeComponent();
		}

        /// <summary>
        /// Sizes from Screen.PrimaryScreen.Bounds, so with several monitors only the primary screen
        /// is covered.
        /// </summary>
        private void frmModal_Load(object sender, EventArgs e)
        {
            this.Width = Screen.PrimaryScreen.Bounds.Width;
            this.Height = Screen.PrimaryScreen.Bounds.Height;	//最大化使用者介面	
            Location = new Point(0, 0);
        }

		/// <summary>
		/// 清除任何使用中的資源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Windows Form 設計工具產生的程式碼
        /// <summary>
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmModal
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(520, 287);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmModal";
            this.Opacity = 0.7;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmModal";
            this.Load += new System.EventHandler(this.frmModal_Load);
            this.ResumeLayout(false);

        }
        #endregion
	}
}
