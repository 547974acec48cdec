// Books whose content comes from a plug-in (an external table), which the object model (304) and the web parts ask
// for and the first commit declares nowhere: the global variable PLUGIN_<book key> names the object type that the
// plug-in factories (IDornenoObjectFactory) create for the book; and static functions of plug-in classes.
using System;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public static partial class DornenoObjectManager
	{
		internal static string PluginTypeVar(string sKey)
		{
			return "PLUGIN_" + sKey;
		}

		/// <summary>The plug-in object for the key, created by the factories from the type its global variable names, initialised with (key, app); null when none.</summary>
		public static object CreateObjectInstanceUsingGlobalVar(string sKey, Type tInterface, App app)
		{
			string sType = app.Config.GetGlobalVar(PluginTypeVar(sKey));
			return String.IsNullOrEmpty(sType) ? null : FromFactories(tInterface, new object[] { sType, sKey, app });
		}
	}
}

namespace Dorneno.DornenoApp
{
	public partial class App
	{
		/// <summary>True when the book's content comes from a plug-in (see DornenoObjectManager.CreateObjectInstanceUsingGlobalVar).</summary>
		public bool UsePluginType(string sKey)
		{
			return !String.IsNullOrEmpty(sKey) && Config.GetGlobalVar(Dorneno.EvdaBex.DornenoObjectManager.PluginTypeVar(sKey)).Length > 0;
		}
	}
}

namespace Dorneno.EvdaBex
{
	public static partial class DornenoObjectManager
	{
		/// <summary>Calls the static method of that name (and argument count) on the plug-in class that implements the interface;
		/// null when there is none. Failures are traced and give null.</summary>
		public static object InvokeStaticFunction(Type tInterface, string sFunction, object[] aoArgs)
		{
			try
			{
				aoArgs = aoArgs ?? new object[0];
				foreach (Type t in Implementers(tInterface))
				{
					System.Reflection.MethodInfo mi = Array.Find(t.GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static),
						m => m.Name == sFunction && m.GetParameters().Length == aoArgs.Length);
					if (mi != null)
						return mi.Invoke(null, aoArgs);
				}
			}
			catch (Exception e)
			{
				System.Diagnostics.Trace.Write(e);
			}
			return null;
		}
	}
}
