using System.Reflection;
using System.Runtime.InteropServices;

// 組件資訊：更新檢查 (UPBAP001) 讀取檔案版本、Comments ("<更新指令>,<語系>") 與公司名稱
[assembly: AssemblyTitle("1TSeries")]
[assembly: AssemblyDescription("1TSeries,zh-tw")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("GLAD")]
[assembly: AssemblyProduct("1TSeries")]
[assembly: AssemblyCopyright("")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
