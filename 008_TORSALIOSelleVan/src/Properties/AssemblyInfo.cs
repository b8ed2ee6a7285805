using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("M04EP160")]
[assembly: AssemblyDescription("GTC Spreadsheets 2016")]
[assembly: AssemblyProduct("M04EP160")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
// 舊版模組 M04EP00 沿用本模組的主視窗、題目列與資源
[assembly: InternalsVisibleTo("M04EP00")]
[assembly: InternalsVisibleTo("M04EP160.Tests")]
