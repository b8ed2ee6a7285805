/*
 * Shared setup for the 1TSeries tests. Start brings up in-process web, FTP and teacher servers
 * once under a lock, then creates the folders the program reads. These are a temp work folder, the
 * desktop folder, and tmp and QOOS under StartupPath, with the host's QOOS files copied in. Get
 * and Set read and write static fields of ClsPublic by reflection, and Docx writes a minimal Word
 * package from paragraph strings.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using StandIns;

namespace _1TSeries.Tests
{
    /// <summary>
    /// 共用環境：行程內啟動網路服務與教師端替身 (一次)，程式資料夾 (Application.StartupPath) 備好 tmp 與 QOOS 題庫，
    /// 以及 _1TSeries.ClsPublic (internal) 的存取。
    /// </summary>
    static class Env
    {
        /// <summary>
        /// Web and FTP use fixed ports. The teacher server is started with 0, and its port is read
        /// back through TeacherPort.
        /// </summary>
        public const int WebPort = 28765, FtpPort = 28766;
        static WebServer web;
        static FtpResponder ftp;
        static TeacherServer teacher;
        public static readonly string Dir = Path.Combine(Path.GetTempPath(), "1TSeries.Tests");
        public static readonly Type Pub = typeof(Form1).Assembly.GetType("_1TSeries.ClsPublic");

        public static int TeacherPort
        {
            // Reading TeacherPort calls Start first, so it alone is enough to bring the servers
            // up.
            get { Start(); return teacher.Port; }
        }

        public static void Start()
        {
            // All callers lock the same Type object, so concurrent callers wait here until the
            // first one finishes setup.
            lock (Pub)
            {
                // The web server is assigned inside the lock, so it marks setup as started; every
                // later call returns here.
                if (web != null) return;
                web = WebServer.Start(WebPort);
                ftp = FtpResponder.Start(FtpPort);
                teacher = TeacherServer.Start(0);
                Directory.CreateDirectory(Dir);
                // Mono 的開檔對話框記得上次的資料夾 (可能是桌面)；那個資料夾不在時，輸入的完整路徑也開不了
                Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
                // 程式資料夾：1TSeries 的選單與模組讀寫 StartupPath\tmp、StartupPath\QOOS
                Directory.CreateDirectory(Path.Combine(Application.StartupPath, "tmp"));
                Directory.CreateDirectory(Path.Combine(Application.StartupPath, "QOOS"));
                // Only top-level files of the host's QOOS folder are copied, and existing copies
                // are overwritten.
                foreach (string f in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QOOS")))
                    File.Copy(f, Path.Combine(Application.StartupPath, "QOOS", Path.GetFileName(f)), true);
            }
        }

        /// <summary>
        /// Both use a null target, so the field must be static. Set only accepts string values.
        /// </summary>
        public static object Get(string field) => Pub.GetField(field).GetValue(null);
        public static void Set(string field, string value) => Pub.GetField(field).SetValue(null, value);

        /// <summary>幾行 XML 組成的 .docx：每段一個 w:p，以 &lt; 開頭者原樣放入 (如 w:sectPr)</summary>
        public static string Docx(string name, params string[] paragraphs)
        {
            string path = Path.Combine(Dir, name);
            // ZipFile.Open in Create mode throws when the file already exists, so an earlier copy
            // is deleted first.
            if (File.Exists(path)) File.Delete(path);
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                Part(zip, "[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"xml\" ContentType=\"application/xml\"/></Types>");
                // An entry starting with "<" goes in as raw XML. Any other entry becomes one
                // paragraph with a single run, inserted as-is inside w:t.
                Part(zip, "word/document.xml", "<w:document xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\"><w:body>"
                    + string.Concat(paragraphs.Select(p => p.StartsWith("<") ? p : "<w:p><w:r><w:t xml:space=\"preserve\">" + p + "</w:t></w:r></w:p>")) + "</w:body></w:document>");
            }
            return path;
        }

        static void Part(ZipArchive zip, string name, string xml)
        {
            // UTF8Encoding(false) writes no byte-order mark, so the XML declaration is the first
            // thing in each part.
            using (StreamWriter sw = new StreamWriter(zip.CreateEntry(name).Open(), new UTF8Encoding(false)))
                sw.Write("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>" + xml);
        }
    }
}
