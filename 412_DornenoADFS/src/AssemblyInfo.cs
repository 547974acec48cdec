using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("Dorneno ADFS Library")]
[assembly: AssemblyDescription("Dorneno ADFS Library")]
[assembly: AssemblyCompany("Dorneno")]
[assembly: AssemblyProduct("Dorneno ADFS Library")]
[assembly: AssemblyCopyright("Copyright © Dorneno 2014-2017")]
[assembly: AssemblyTrademark("Dorneno")]

[assembly: ComVisible(false)]
[assembly: Guid("0df67c06-e3be-4b93-bb12-c6983c1b816a")]

[assembly: AssemblyVersion("1.0.0.25")]
[assembly: AssemblyFileVersion("1.0.0.25")]
