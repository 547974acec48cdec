// The mail library's own settings, which its callers (460's mail jobs, the reception) use and no file declares:
// the folder for temporary files, and the service's settings in the registry (HKLM\SOFTWARE\Dorneno\IxviDex;
// Mono's registry here).
using Microsoft.Win32;

namespace Dorneno.IxviDex
{
	public static class IxviDexSettings
	{
		/// <summary>Where the mail files are written while a message is handled (the engine's TEMPPATH).</summary>
		public static string TempPath = System.IO.Path.GetTempPath();

		/// <summary>The registry value of that name, or sDefault when it is not set.</summary>
		public static string GetRegSetting(string sName, string sDefault)
		{
			using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Dorneno\IxviDex"))
			{
				object o = rk == null ? null : rk.GetValue(sName);
				return o == null ? sDefault : o.ToString();
			}
		}
	}
}
