/*
 * Appends timestamped event and error entries to two separate text files in the application's
 * startup folder; each call opens its file, writes two lines and closes it. A shared static switch
 * gates both writers, and the enable and disable methods flip it so the change applies from the
 * next call. Any exception raised while writing is caught and ignored, so callers never see a
 * logging failure.
 */
using System;
using System.IO;
using System.Windows.Forms;


namespace OLSeries
{
    public static class LogSystem
    {
        /// <summary>
        /// Public, so it can be set directly as well as through EnableLogs and Disablelogs; logging
        /// starts switched on.
        /// </summary>
        public static bool bEnablelogs = true;

        public static void  WriteEvent(string sEvent)
        {
            try
            {
                if (!bEnablelogs)
                    return;
        
                StreamWriter objStreamWriter;
                // The leading backslash separates the file name from StartupPath, because the full
                // path is built by plain string concatenation.
                string sFile = "\\logEventfile.txt";  

                //check existing of event file
                if (!File.Exists(Application.StartupPath + sFile))
                {
                    //create new file for events log
                    objStreamWriter = new StreamWriter(Application.StartupPath + sFile);
                }
                else
                {
                    // AppendText keeps earlier entries, while the other branch creates the file
                    // when it does not exist yet.
                    objStreamWriter = File.AppendText(Application.StartupPath + sFile);
                }

                // Each entry is two lines: the local time in the current culture's format, then
                // the text.
                objStreamWriter.WriteLine("Data Time:" + DateTime.Now);
                objStreamWriter.WriteLine("Event Name:" + sEvent);
                // Close flushes the text and releases the file so the next call can open it again.
                objStreamWriter.Close();
            }
            catch (Exception)
            {
                //forget errors
            }
        }

        public static void  WriteError(string SErrText)
        {
            try
            {
                if (!bEnablelogs)
                    return;

                StreamWriter objStreamWriter;
                // Errors go to their own file but follow the same create-or-append steps as
                // events.
                string sFile = "\\logErrfile.txt";
                //check existing of error file
                if (!File.Exists(Application.StartupPath + sFile))
                    //create new file for errors log
                    objStreamWriter = new StreamWriter(Application.StartupPath + sFile);
                else
                    objStreamWriter = File.AppendText(Application.StartupPath + sFile);

                objStreamWriter.WriteLine("Data Time:" + DateTime.Now);
                objStreamWriter.WriteLine("Error Info:" + SErrText);
                objStreamWriter.Close();
            }
            catch (Exception)
            {
                //forget errors
            }
        }

        public static void EnableLogs()
        {
            bEnablelogs = true;
        }

        public static void Disablelogs()
        {
            bEnablelogs = false;
        }
    }
}
