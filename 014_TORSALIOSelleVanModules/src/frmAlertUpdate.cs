/*
 * Builds the borderless update-check alert, then resets its message text and replaces the designer
 * background with the _01_bg bitmap.
 */
using System.Windows.Forms;

namespace TORSALIO.SelleVan.Modules
{
	public partial class frmAlertUpdate : System.Windows.Forms.Form
	{


		public frmAlertUpdate()
		{
			//
			// Windows Form 設計工具支援的必要項
			//
         
			InitializeComponent();
            labelMessage.Text = "檢查軟體版本更新，請稍後… ";
           this.BackgroundImage = global::TORSALIO.SelleVan.Modules.Properties.Resources._01_bg;
		}
	}
}
