// The plug-in loader that the first commit uses and declares nowhere, written from its callers: an
// object for an interface comes from the first plug-in factory (IDornenoObjectFactory) that makes
// one under the interface's name, else from the default type the caller names.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Dorneno.EvdaBex
{
	public static partial class DornenoObjectManager
	{
		private static List<IDornenoObjectFactory> m_lstFactories;
		private static readonly object m_objLock = new object();

		public static object InstantiatePluggableObject(Type tInterface)
		{
			return InstantiatePluggableObject(tInterface, (Type)null, null, null);
		}

		public static object InstantiatePluggableObject(Type tInterface, Type tDefault)
		{
			return InstantiatePluggableObject(tInterface, tDefault, null, null);
		}

		/// <summary>The factories are asked for the object type given (for instance "BAG"), that type's own
		/// (&lt;type&gt;ObjectFactory, such as 516's BAGObjectFactory) first.</summary>
		public static object InstantiatePluggableObject(Type tInterface, string sObjectType)
		{
			return FromFactories(tInterface, new object[] { sObjectType }, sObjectType + "ObjectFactory");
		}

		public static object InstantiatePluggableObject(Type tInterface, string sInitMethod, object[] aoInitArgs)
		{
			return InstantiatePluggableObject(tInterface, null, sInitMethod, aoInitArgs);
		}

		/// <summary>
		/// Creates the object and, when an init method is named, calls it with the arguments given.
		/// Failures are traced and give null.
		/// </summary>
		public static object InstantiatePluggableObject(Type tInterface, Type tDefault, string sInitMethod, object[] aoInitArgs)
		{
			try
			{
				object obj = FromFactories(tInterface, new object[] { tInterface.Name });
				if (obj == null)
				{
					Type t;
					// One scan of the types at a time, as for the factories: the object model looks a plug-in up from
					// several index tasks at once, and Mono's type loader crashes (SIGSEGV) on concurrent scans.
					lock (m_objLock)
						t = tDefault ?? Implementers(tInterface).FirstOrDefault();
					if (t == null)
						return null;
					obj = Activator.CreateInstance(t, true);
				}
				if (!String.IsNullOrEmpty(sInitMethod))
				{
					aoInitArgs = aoInitArgs ?? new object[0];
					MethodInfo mi = obj.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
						.FirstOrDefault(m => m.Name == sInitMethod && m.GetParameters().Length == aoInitArgs.Length);
					if (mi == null)
						throw new MissingMethodException(obj.GetType().FullName, sInitMethod);
					mi.Invoke(obj, aoInitArgs);
				}
				return obj;
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return null;
		}

		internal static object FromFactories(Type tInterface, object[] aoArgs, string sFactoryName = null)
		{
			foreach (IDornenoObjectFactory f in Factories().OrderBy(f => String.Equals(f.GetType().Name, sFactoryName, StringComparison.OrdinalIgnoreCase) ? 0 : 1))
			{
				object obj;
				// A factory that cannot make an object from these arguments (429's reads an item as the first) gives none.
				try { obj = f.CreateObject(aoArgs); }
				catch (Exception e) { Trace.Write(e); continue; }
				if (obj != null && tInterface.IsInstanceOfType(obj))
					return obj;
			}
			return null;
		}

		private static IEnumerable<Type> Implementers(Type tInterface)
		{
			return Assemblies().SelectMany(a => Types(a))
				.Where(t => t.IsClass && !t.IsAbstract && IsAssignable(tInterface, t));
		}

		/// <summary>False also for a type that cannot be loaded here (a web application's bin holds assemblies whose
		/// types need libraries that are not installed).</summary>
		private static bool IsAssignable(Type tInterface, Type t)
		{
			try { return tInterface.IsAssignableFrom(t); }
			catch (TypeLoadException) { return false; }
			catch (FileNotFoundException) { return false; }
		}

		private static List<IDornenoObjectFactory> Factories()
		{
			lock (m_objLock)
			{
				if (m_lstFactories == null)
				{
					m_lstFactories = Implementers(typeof(IDornenoObjectFactory))
						.Where(t => t.GetConstructor(Type.EmptyTypes) != null)
						.Select(t => (IDornenoObjectFactory)Activator.CreateInstance(t)).ToList();
				}
				return m_lstFactories;
			}
		}

		/// <summary>The loaded assemblies and the Dorneno assemblies beside the program (a web application's: in its bin).</summary>
		private static IEnumerable<Assembly> Assemblies()
		{
			string sDir = AppDomain.CurrentDomain.BaseDirectory;
			string sPrivateBin = AppDomain.CurrentDomain.RelativeSearchPath;
			if (!string.IsNullOrEmpty(sPrivateBin) && Directory.Exists(Path.Combine(sDir, sPrivateBin.Split(';')[0])))
				sDir = Path.Combine(sDir, sPrivateBin.Split(';')[0]);
			foreach (string sFile in Directory.GetFiles(sDir, "Dorneno.*.dll"))
			{
				try { Assembly.LoadFrom(sFile); }
				catch (Exception e) { Trace.Write(e); }
			}
			return AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic);
		}

		private static IEnumerable<Type> Types(Assembly a)
		{
			try { return a.GetTypes(); }
			catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); }
		}
	}
}
