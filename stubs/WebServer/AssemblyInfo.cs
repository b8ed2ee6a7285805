// Stand-in: version of the web stand-in; its own exe is the placeholder updater the FTP responder serves (data.xml updaterversion).
using System.Reflection;
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
