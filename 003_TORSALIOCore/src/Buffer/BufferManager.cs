/*
 * Gives each module a scratch folder under tmp beside the executable and can empty it. Instances
 * made without an id read the static lastModuleId when a folder is requested, and any later
 * construction with a non-null id overwrites it.
 */
using System.IO;
using System.Windows.Forms;

namespace TORSALIO.Buffer
{
    // 模組暫存區：程式資料夾下的 tmp，指定模組編號時為 tmp 下該模組的子資料夾。
    // 未指定編號的暫存區用最近一次指定的模組編號 (取資料夾時才決定，靜態欄位裡的也跟著目前的模組)。
    public class BufferManager
    {
        /// <summary>
        /// Empty until some instance gets an id, so an id-less instance before then resolves to tmp
        /// itself.
        /// </summary>
        private static string lastModuleId = "";
        private readonly string guid;

        public BufferManager() : this(null)
        {
        }

        public BufferManager(string moduleId)
        {
            guid = moduleId;
            if (moduleId != null)
                lastModuleId = moduleId;
        }

        // 模組編號（未指定時為最近一次指定的模組編號）
        public string getGUID()
        {
            return guid ?? lastModuleId;
        }

        public string getModuleTmpDirectory()
        {
            // CreateDirectory does nothing when the folder exists, so every call also guarantees
            // it exists; the trailing separator lets callers append file names directly.
            string directory = Path.Combine(Application.StartupPath, "tmp", getGUID()) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(directory);
            return directory;
        }

        // 清除暫存區內所有舊檔案
        public void clearBuffer()
        {
            DirectoryInfo di = new DirectoryInfo(getModuleTmpDirectory());
            foreach (DirectoryInfo sub in di.GetDirectories())
                try { sub.Delete(true); } catch (IOException) { } catch (System.UnauthorizedAccessException) { }
            foreach (FileInfo file in di.GetFiles())
                try { file.Delete(); } catch (IOException) { } catch (System.UnauthorizedAccessException) { }
        }
    }

    // 評分扣分值
    public static class BufferDefine
    {
        public const int PENALTY_0 = 0;
        public const int PENALTY_10 = -10;
    }
}
