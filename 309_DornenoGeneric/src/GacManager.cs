/*
 * Installs and removes assemblies in the global assembly cache through the Fusion IAssemblyCache
 * COM interface. Each public call gets a fresh cache object from CreateAssemblyCache and runs one
 * operation. The resulting HRESULT goes back to Marshal.ThrowExceptionForHR.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace Dorneno.Generic
{
	/// <summary>
	/// Thin wrapper over the Fusion assembly cache. Failure HRESULTs from FusionInstall are raised
	/// as exceptions; other outcomes return normally.
	/// </summary>
	public class GacManager
	{
		public void RegisterInGac(string sPath)
		{
			// sPath is the manifest file path of the assembly, installed with flags 0.
			Marshal.ThrowExceptionForHR(FusionInstall.AddAssemblyToCache(sPath));
		}

		public void UnRegisterFromGac(string sDllname)
		{
			// Takes an assembly name rather than a file path.
			Marshal.ThrowExceptionForHR(FusionInstall.RemoveAssemblyFromCache(sDllname));
		}

		public class FusionInstall
		{

			[DllImport("Fusion.dll", CharSet = CharSet.Auto)]
			internal static extern int CreateAssemblyCache(
				 out IAssemblyCache ppAsmCache, uint dwReserved);

			internal static int AddAssemblyToCache(string assembly)
			{
				IAssemblyCache ac = null;
				int hr = CreateAssemblyCache(out ac, 0);
				// A nonzero HRESULT from creating the cache is returned as it is, so no method is
				// called on a null interface.
				if (hr != 0)
					return hr;

				return ac.InstallAssembly(0, assembly, IntPtr.Zero);
			}


			internal static int RemoveAssemblyFromCache(string assembly)
			{
				IAssemblyCache ac = null;
				uint res;
				int hr = CreateAssemblyCache(out ac, 0);
				if (hr != 0)
					return hr;

				// The disposition reported through res is discarded; only the HRESULT reaches the
				// caller.
				return ac.UninstallAssembly(0, assembly, IntPtr.Zero, out res);
			}

		}

		/// <summary>
		/// Members are declared in vtable order with PreserveSig so each returns its raw HRESULT;
		/// reordering or removing one shifts the slots and calls the wrong native method.
		/// </summary>
		[ComImport,
		  InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
		  Guid("e707dcde-d1cd-11d2-bab9-00c04f8eceae")]
		internal interface IAssemblyCache
		{

			[PreserveSig]
			int UninstallAssembly(
				uint dwFlags,
				[MarshalAs(UnmanagedType.LPWStr)] string pszAssemblyName,
				IntPtr pvReserved,
				out uint pulDisposition);


			[PreserveSig]
			int QueryAssemblyInfo(
			uint dwFlags,
			[MarshalAs(UnmanagedType.LPWStr)] string pszAssemblyName,
			IntPtr pAsmInfo);

			[PreserveSig]
			int CreateAssemblyCacheItem(
				uint dwFlags,
				IntPtr pvReserved,
				out IntPtr ppAsmItem,
				[MarshalAs(UnmanagedType.LPWStr)] string pszAssemblyName);


			[PreserveSig]
			int CreateAssemblyScavenger(
				out object ppAsmScavenger);

			[PreserveSig]
			int InstallAssembly(
				uint dwFlags,
				[MarshalAs(UnmanagedType.LPWStr)] string pszManifestFilePath,
				IntPtr pvReserved);
		}

	}
}
