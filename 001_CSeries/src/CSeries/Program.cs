/*
 * Starts the Windows Forms application with the CSeries form unless another process of the same
 * name is already running, and appends any startup exception to a log file.
 */
namespace CSeries
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;


    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            try
            {
                int i = 0;
                foreach (Process p in Process.GetProcesses())                 //个数
                {
                    // The count includes this process itself, so a count of one means no other
                    // copy is running.
                    if (p.ProcessName.ToLower() == "1cseries")
                        i++;
                }
                if (i <= 1)
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new CSeries());

                }
                else
                {
                    MessageBox.Show("認證系統已經執行中");
                }
            }
            catch (Exception ex)
            {
                // Only the timestamp and exception message are logged, not the stack trace.
                File.AppendAllLines(Application.StartupPath + "\\LOG_Error.TXT", new string[] { DateTime.Now.ToString("yyyy-MM-dd HH:mm") + "：" + Environment.NewLine + ex.Message + Environment.NewLine });
            }
        }
    }
}
