/*
 * Starts the Windows Forms application on Form1, and if any exception escapes the message loop,
 * appends a timestamped line with its message to LOG_Error.TXT in the startup folder.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace _1TSeries
{
    static class Program
    {
        /// <summary>
        /// 應用程式的主要進入點。
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Form1());
            }
            catch (Exception ex)
            {
                File.AppendAllLines(Application.StartupPath + "\\LOG_Error.TXT", new[] { DateTime.Now.ToString("yyyy-MM-dd HH:mm") + "：" + Environment.NewLine + ex.Message + Environment.NewLine });
            }
        }
    }
}
