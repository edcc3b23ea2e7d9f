using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("V2.LIB.ANDROID")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("Debug")]
[assembly: AssemblyCompany("")]
[assembly: AssemblyProduct("V2.LIB.ANDROID")]
[assembly: AssemblyCopyright("Copyright ©  2013")]
[assembly: AssemblyTrademark("")]
[assembly: ComVisible(false)]
[assembly: Guid("becb78f4-b441-4509-bacb-2a2bc57e0618")]
[assembly: AssemblyVersion("3.14.0.5003")]
[assembly: AssemblyFileVersion("3.14.0.5003")]
