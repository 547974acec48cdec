// The start of the management site (395's PreApplicationStart), written from its calls: assemblies asked for in another
// version than the one in the program's folder are given the one there (the binding redirects a web.config would hold);
// the APM agent of a web application; the directory (Azure AD) settings.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class App
	{
		private static bool s_bAssemblyRedirectsRegistered;

		/// <summary>An assembly asked for in a version that is not there is given the loaded one of its name, else the one
		/// of its name in the program's folder (bin/ for a site).</summary>
		public static void RegisterDefaultAssemblyRedirects()
		{
			if (s_bAssemblyRedirectsRegistered)
				return;
			s_bAssemblyRedirectsRegistered = true;
			AppDomain.CurrentDomain.AssemblyResolve += (sender, args) =>
			{
				string sName = new AssemblyName(args.Name).Name;
				Assembly loaded = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => string.Compare(a.GetName().Name, sName, true) == 0);
				if (loaded != null)
					return loaded;
				foreach (string sDir in new[] { AppDomain.CurrentDomain.RelativeSearchPath, AppDomain.CurrentDomain.BaseDirectory })
				{
					if (string.IsNullOrEmpty(sDir))
						continue;
					foreach (string sDirPart in sDir.Split(';'))
					{
						string sPath = Path.Combine(sDirPart, sName + ".dll");
						if (File.Exists(sPath))
							return Assembly.LoadFrom(sPath);
					}
				}
				return null;
			};
		}
	}

	public partial class Config
	{
		/// <summary>The directory (Azure AD) sync settings come from the ADFS configuration: one object holds both (see Aad),
		/// so nothing is copied; true when that configuration is valid.</summary>
		public bool TryFillAadSyncSettingsFromAdfs(bool initialize)
		{
			return Adfs != null && Adfs.Valid;
		}
	}
}

namespace Dorneno.EvdaBex
{
	/// <summary>The directory attributes that the Azure AD user sync reads besides those it always reads: the directory is an
	/// outside service that is not here, so no attribute is added.</summary>
	public static class AdfsLdapMapping
	{
		public static void ConfigureAdditionalAadUserAttributes(Dorneno.DornenoApp.App app)
		{
		}
	}
}

namespace Dorneno.EvdaBex.Apm
{
	public static partial class Agent
	{
		/// <summary>Starts the APM agent of a web site when ELASTIC_APM_SERVER_URLS is set, as for a program.</summary>
		public static void InitAgentForWebApplication()
		{
			InitAgentForStandaloneApplication();
		}
	}
}
