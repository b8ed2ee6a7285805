/*
 * Shows a sign-on page in an embedded browser and, when a navigation lands on a result page,
 * decodes its text into a string list and closes. The constructor picks the page by system code
 * and starts navigation; the Navigated handler checks each page, and the caller reads lsResponse
 * after the form closes.
 */
using Microsoft.Win32;
using TORSALIO.Security;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace _1TSeries
{
    public partial class frmLoginAPI : Form
    {
        string URL = "";
        /// <summary>
        /// Left empty unless decoding produced at least one entry.
        /// </summary>
        public List<string> lsResponse = new List<string>();

        public frmLoginAPI(string system)
        {
            this.InitializeComponent();
            this.Icon = Properties.Resources._1T_Labor;
            // Codes other than fb and gg leave URL empty.
            switch (system.ToLower())
            {
                case "fb":
                    this.Text = "Facebook Login";
                    URL = ClsPublic.web_sso + "EnterLoginPage.aspx?system=cbmosme_fb_sso";
                    break;
                case "gg":
                    this.Text = "Google+ Login";
                    URL = ClsPublic.web_sso + "EnterLoginPage.aspx?system=cbmosme_gg_sso";
                    break;
            }
            this.webBrowser.Navigate(URL);
            this.lsResponse.Clear();
        }

        private void frmLoginAPI_Load(object sender, EventArgs e)
        {

        }

        private void webBrowser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            // Cleared on every navigation, so only a page that decodes successfully leaves data
            // behind.
            lsResponse.Clear();
            this.txUrl.Text = e.Url.ToString();
            if (txUrl.Text.Contains("?code") && webBrowser.DocumentText.StartsWith("RESULT"))
            {
                try
                {
                    var result = webBrowser.DocumentText;
                    // Drops the first seven characters: the six letters of RESULT and one
                    // separator.
                    result = result.Substring(7);
                    // Base64 text becomes bytes, goes through DataCryptor.Decrypt with a key from
                    // getSHA256, then BytesToObject and a cast to List<string>.
                    List<string> response = (List<string>)DataCryptor.BytesToObject(DataCryptor.Decrypt(Convert.FromBase64String(result), DataCryptor.getSHA256("SSO_KEY_PLACEHOLDER")));
                    if (response.Count > 0)
                    {
                        lsResponse = response;
                        this.Close();
                    }
                }
                catch (Exception ex)
                {
                    // Failures only show a message; the window stays open.
                    MessageBox.Show(ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }

}
