using System.IO;
using System.Windows.Forms;

namespace TORSALIO.Buffer
{
    // 模組暫存區：程式資料夾下的 tmp，指定模組編號時為 tmp 下該模組的子資料夾。
    public class BufferManager
    {
        private readonly string directory;
        private readonly string guid;

        public BufferManager() : this("")
        {
        }

        public BufferManager(string moduleId)
        {
            guid = moduleId;
            directory = Path.Combine(Application.StartupPath, "tmp");
            if (!string.IsNullOrEmpty(moduleId))
                directory = Path.Combine(directory, moduleId);
            directory += Path.DirectorySeparatorChar;
        }

        // 模組編號（未指定時為空字串）
        public string getGUID()
        {
            return guid;
        }

        public string getModuleTmpDirectory()
        {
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
