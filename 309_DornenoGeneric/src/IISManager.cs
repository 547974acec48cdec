using System;
using System.IO;
using System.Security.Permissions;
using System.DirectoryServices;
using System.Collections;
using System.Runtime.InteropServices;
using System.Diagnostics;
using Microsoft.Win32;
using System.Collections.Specialized;

namespace Dorneno.Generic
{
	public class IISManager : IDisposable
	{
		public static string VirDirSchemaName = "IIsWebVirtualDir";
		/// <summary>
		/// Cast to int and written to AppPoolIdentityType, so the numeric values must stay as they
		/// are.
		/// </summary>
		public enum IdentityType
		{
			LocalSystem = 0,
			LocalService = 1,
			NetworkService = 2,
			Custom = 3
		}
		/// <summary>
		/// SetRedirect writes each member's name text into HttpRedirect, not its number.
		/// </summary>
		public enum RedirectFlags
		{
			EXACT_DESTINATION = 0,
			CHILD_ONLY = 1,
			PERMANENT = 2,
			TEMPORARY = 3
		}
		private bool m_bDisposed = false;
		protected bool IsDisposed
		{
			get { return m_bDisposed; }
			set { m_bDisposed = value; }
		}

		private string _serverName;

		/// <summary>
		/// W3SVC root entry set by Connect; null until then, and methods that dereference it
		/// directly throw NullReferenceException before Connect.
		/// </summary>
		private DirectoryEntry _iisServer;

		/// <summary>
		/// GetIISVersion reads this first; a value of zero or below makes it probe the file system
		/// and registry.
		/// </summary>
		private int m_iIISVersion = -1;

		public IISManager(string serverName)
		{
			_serverName = serverName;
		}

		public IISManager()
		{
			_serverName = "localhost";
		}

		public bool Connect()
		{
			try
			{
				// The DirectoryEntry constructor does not bind to the server, so true only means
				// the path object was built; an unreachable server shows up on first use of
				// _iisServer.
				_iisServer = new DirectoryEntry("IIS://" + _serverName + "/W3SVC");

				return true;
			}
			catch
			{
			}
			
			return false;
		}

		~IISManager()
		{
			// Dispose(false) only marks the instance disposed; the stored entry is left to its own
			// finalization.
			Dispose(false);
		}

		public void Dispose()
		{
			Dispose(true);
			// No finalizer work remains after an explicit Dispose.
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool bDisposing)
		{
			if (!IsDisposed)
			{
				try
				{
					// Release any unmanaged components here. If this instance
					// is being disposed as a result of a call to the public
					// Dispose() method which was called by the user, release
					// managed components too.
					if (bDisposing)
					{
						if (_iisServer != null)
						{
							_iisServer.Dispose();
						} 
					}
				}
				catch (Exception e)
				{
					Trace.Write(e);
				}
				finally
				{
					// Set in finally so later calls do nothing, even when releasing the entry
					// threw.
					IsDisposed = true;
				}
			}
		}

		public void ResetIIS()
		{
			using (Process p = new Process())
			{
				// iisreset.exe is taken from the system folder; the call blocks until it exits and
				// ignores its exit code.
				p.StartInfo = new ProcessStartInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "iisreset.exe"));
				p.StartInfo.UseShellExecute = false;
				p.StartInfo.CreateNoWindow = true;
				p.Start();
				p.WaitForExit();
			}
		}

		/// <summary>
		/// Returns the metabase names of site entries, which are numeric site ids, not display
		/// names; null when Connect has not run or enumeration throws a COMException.
		/// </summary>
		public string[] GetWebsites()
		{
			if (_iisServer != null)
			{
				DirectoryEntries childs = _iisServer.Children;
				ArrayList arlWebSites = new ArrayList();
				try 
				{
					foreach (DirectoryEntry sitio in childs)
					{
						if (sitio.SchemaClassName == "IIsWebServer")
						{
                            arlWebSites.Add(sitio.Name);
						}
					}
				}
				catch ( System.Runtime.InteropServices.COMException )
				{
					return null;
				}
				return (string[])arlWebSites.ToArray(typeof(string));
			}
			return null;
		}

		public string GetWebsiteID(string WebSiteName)
		{
			string Name = string.Empty; 

			if (_iisServer != null)
			{
				DirectoryEntries childs = _iisServer.Children;
				try 
				{
					foreach (DirectoryEntry sitio in childs)
					{
						// Each child's display name comes from GetWebsiteName, which opens a new
						// entry per child; a case-insensitive match returns that child's id.
						Name = GetWebsiteName(sitio.Name);
                        if (sitio.SchemaClassName == "IIsWebServer" && String.Compare(Name, WebSiteName, true) == 0)
						{
							Name = sitio.Name;
							break;
						}
						else
						{
							// Reset on a mismatch, so an empty string is returned when no site
							// matches.
							Name = string.Empty;
						}
					}
				}
				catch ( System.Runtime.InteropServices.COMException )
				{
				}
			}

			return Name;
		}
		public string GetWebsiteName(string sSite)
		{
			try
			{
				DirectoryEntry sitio = new DirectoryEntry("IIS://"+_serverName+"/W3SVC/"+sSite);

				// A missing site or ServerComment throws inside the try and yields an empty
				// string.
				string website = sitio.Properties["ServerComment"][0].ToString();

				return website;
			}
			catch
			{
			}
			return "";
		}
		public string GetPortno(string sSite)
		{
			try
			{
				DirectoryEntry sitio = new DirectoryEntry("IIS://"+_serverName+"/W3SVC/"+sSite);

				// Returns the first binding whole, in IIS's IP:port:host form such as :80:, not
				// just the port number.
				string website = sitio.Properties["ServerBindings"][0].ToString();

				return website;
			}
			catch
			{
			}
			return "";
		}

		/// <summary>
		/// Matches only direct children of the site's Root, case-insensitively; a missing site,
		/// Root or connection is traced and yields false.
		/// </summary>
		public bool VirtualDirExists(string sSite, string nameDirectory)
		{
			try
			{
				DirectoryEntry sitio = _iisServer.Children.Find(sSite, "IIsWebServer");
				DirectoryEntry DirVirtual = sitio.Children.Find("Root", "IIsWebVirtualDir");
				if (String.Compare("IIsWebVirtualDir", DirVirtual.SchemaClassName, true) == 0)
				{
					// retrieve virtual directories
					foreach (DirectoryEntry w3svc in DirVirtual.Children)
					{
						if (String.Compare(w3svc.Name, nameDirectory, true) == 0)
						{
							return true;
						}
					}
				}

				return false;
			}
			catch(Exception caughtEx)
			{
				Trace.WriteLine(caughtEx);
			}

			return false;
		}

		public bool PoolExist(string sAppPoolName)
		{
			try
			{
				// Pools live under AppPools beneath the connected W3SVC path; the schema check
				// makes any other kind of entry count as no pool.
				DirectoryEntry RaizVirtual = new DirectoryEntry(_iisServer.Path + "/AppPools");
				if (String.Compare("IIsApplicationPools", RaizVirtual.SchemaClassName, true) == 0)
				{
					// retrieve application pools
					foreach (DirectoryEntry w3svc in RaizVirtual.Children)
					{
						if (String.Compare(w3svc.Name, sAppPoolName, true) == 0)
						{
							return true;
						}
					}
				}
				return false;
			}
			catch(Exception ex)
			{
				Trace.Write(ex);
			}

			return false;
		}

		/// <summary>
		/// An empty prefix lists every pool; otherwise the prefix matches case-insensitively, so
		/// web keeps both WebApp1 and webTest. A null prefix or any metabase error is traced and
		/// returns null rather than an empty array.
		/// </summary>
		public string[] ListAppPools(string sAppPoolPrefix)
		{
			try
			{
				sAppPoolPrefix = sAppPoolPrefix.ToLower();
				StringCollection col = new StringCollection();
				DirectoryEntry RaizVirtual = new DirectoryEntry(_iisServer.Path + "/AppPools");
				if (String.Compare("IIsApplicationPools", RaizVirtual.SchemaClassName, true) == 0)
				{
					// retrieve application pools
					foreach (DirectoryEntry w3svc in RaizVirtual.Children)
					{
						if (sAppPoolPrefix.Length == 0 || w3svc.Name.ToLower().StartsWith(sAppPoolPrefix))
							col.Add(w3svc.Name);
					}
				}
				string[] ret = new string[col.Count];
				col.CopyTo(ret, 0);
				return ret;
			}
			catch(Exception ex)
			{
				Trace.Write(ex);
			}

			return null;
		}

		/// <summary>
		/// The major version comes from the file version of inetsrv\InetInfo.exe when it exists,
		/// else from the InetStp MajorVersion registry value. If neither source is found, or
		/// probing throws, the stored value, initially -1, is returned. Callers compare against 7,
		/// so -1 counts as below 7.
		/// </summary>
		public short GetIISVersion()
		{
			int iReturn = m_iIISVersion;
			if (iReturn <= 0)
			{
				try
				{
					string filename = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System),
						@"inetsrv\InetInfo.exe");

					if (System.IO.File.Exists(filename))
					{
						iReturn = FileVersionInfo.GetVersionInfo(filename).FileMajorPart;
					}
					else
					{
						using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\InetStp", false))
						{
							if (key != null)
							{
								// The cast expects a DWORD value; a key without MajorVersion gives
								// 0, and another value type throws and is traced.
								iReturn = (int)key.GetValue("MajorVersion", 0);
							} 
						}
					}
				}
				catch(Exception ex)
				{
					Trace.Write(ex);
				}
			}
			return (short)iReturn;
		}

		public bool CreateApplicationPool(string sApplicationPool)
		{
			return CreateApplicationPool(sApplicationPool, null);
		}

		/// <summary>
		/// Always uses LocalSystem. The result is true whenever the pool entry was added, because
		/// later property failures are traced and skipped.
		/// </summary>
		public bool CreateApplicationPool(string sApplicationPool, string sDotNetVersion)
		{
			return this.CreateAndReturnApplicationPool(sApplicationPool, IdentityType.LocalSystem, null, null, sDotNetVersion) != null;
		}

		public DirectoryEntry CreateAndReturnApplicationPool(string sApplicationPool, IdentityType itIdentityType, string sIdentityUser, string sIdentityPassword)
		{
			return this.CreateAndReturnApplicationPool(sApplicationPool, itIdentityType, sIdentityUser, sIdentityPassword, null);
		}
		/// <summary>
		/// Create and return application pool
		/// </summary>
		/// <param name="sApplicationPool">The application pool name</param>
		/// <param name="itIdentityType">on of the IdentityType values</param>
		/// <param name="sIdentityUser">if itIdentityType equals IdentityType.Custom specify the user account for iis</param>
		/// <param name="sIdentityPassword">if itIdentityType equals IdentityType.Custom specify the password for iis user</param>
		/// <param name="sDotNetVersion">if specified the version of dotnet that will handle the requests (if iis >= 7)</param>
		/// <returns>DirectoryEntry of application pool</returns>
		private DirectoryEntry CreateAndReturnApplicationPool(string sApplicationPool, IdentityType itIdentityType, string sIdentityUser, string sIdentityPassword, 
				string sDotNetVersion)
		{
			DirectoryEntry de = null;
			try
			{
				// A null or empty name skips everything and returns null.
				if (!String.IsNullOrEmpty(sApplicationPool))
				{
					DirectoryEntry RaizVirtual = new DirectoryEntry(_iisServer.Path + "/AppPools");
					// Add only stages the entry; SetInfo and the CommitChanges in finally write
					// it.
					de = RaizVirtual.Children.Add(sApplicationPool, "IIsApplicationPool");

					InvokeSet(de, "AppPoolIdentityType", new object[] { (int)itIdentityType });
					// User and password are written only for Custom; other identity types ignore
					// them.
					if (itIdentityType == IdentityType.Custom)
					{
						InvokeSet(de, "WAMUserName", new object[] { sIdentityUser });
						InvokeSet(de, "WAMUserPass", new object[] {  sIdentityPassword });
					}

					if (GetIISVersion() >= 7)
					{
						// Only the first three characters are kept, so 4.0.30319 becomes v4.0 and
						// 2.0.50727 becomes v2.0; a shorter string leaves the property unset.
						if (!String.IsNullOrEmpty(sDotNetVersion) && sDotNetVersion.Length >= 3)
						{
							de.Properties["managedRuntimeVersion"].Value = "v" + sDotNetVersion.Substring(0, 3);
						}
						InvokeSet(de, "ManagedPipelineMode", new object[] { 1} );
						InvokeSet(de, "enable32BitAppOnWin64", new object[] { true} );
						InvokeSet(de, "AutoStart", new object[] { true} );
						InvokeSet(de, "AlwaysRunning", new object[] { 1} );
					}
					Invoke(de, "SetInfo", null);
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			finally
			{
				// Commits whenever Add succeeded, even after a later exception, so a partly
				// configured pool is saved and returned.
				if (de != null)
					de.CommitChanges();
			}

			return de;
		}
		/// <summary>
		/// Each write is isolated: a failure is traced by property name and the caller goes on to
		/// the next setting.
		/// </summary>
		private void InvokeSet(DirectoryEntry de, string sName, object[] ao)
		{
			try
			{
				de.InvokeSet(sName, ao);
			}
			catch
			{
				Trace.WriteLine("Failed to invoke set: " + sName);
			}
		}
		private void Invoke(DirectoryEntry de, string sName, params object[] ao)
		{
			try
			{
				de.Invoke(sName, ao);
			}
			catch (Exception ex)
			{
				Trace.WriteLine("Failed to invoke: " + sName);
				Trace.Write(ex);
			}
		}

		/// <summary>
		/// Delegates to the four-argument overload with createApplication true, which rethrows
		/// errors.
		/// </summary>
		public void CreateVirtualDirectory(string sSite, string nameDirectory, string realPath)
		{
			CreateVirtualDirectory(sSite, nameDirectory, realPath, true);
		}

		public bool CreateVirtualDirectory(string sSite, string sNameDirectory, string sRealPath, string sApplicationPool, string sDefaultDoc, string sDotNetVersion)
		{
			// True only when no exception reached CreateAndReturnVirtualDirectory's catch.
			return this.CreateAndReturnVirtualDirectory(sSite, sNameDirectory, sRealPath, sApplicationPool, sDefaultDoc, sDotNetVersion) != null;
		}

		public DirectoryEntry CreateAndReturnVirtualDirectory(string sSite, string sNameDirectory, string sRealPath, string sApplicationPool, string sDefaultDoc, string sDotNetVersion)
		{
			// These lookups run outside the try, so a missing site or a null _iisServer throws to
			// the caller.
			DirectoryEntry sitio = _iisServer.Children.Find(sSite, "IIsWebServer");
			DirectoryEntry RaizVirtual = sitio.Children.Find("Root", "IIsWebVirtualDir");
			DirectoryEntry nvd = null;
			bool bRetVal = false;
			try
			{
				nvd = RaizVirtual.Children.Add(sNameDirectory, "IIsWebVirtualDir");
				nvd.Properties["AccessRead"][0] = true;
				nvd.Properties["AccessScript"][0] = true;
				nvd.Properties["AccessExecute"][0] = false;
				nvd.Properties["ContentIndexed"][0] = false;
				nvd.Properties["Path"][0] = sRealPath;
				nvd.Properties["AppFriendlyName"][0] = sNameDirectory;
				if (!String.IsNullOrEmpty(sDefaultDoc))
				{
					nvd.Properties["DefaultDoc"][0] = sDefaultDoc;
				}
				nvd.Properties["AspSessionTimeout"][0] = 5;       //THIS IS FOR SESSION SUPPORT
				// With a pool name, AppCreate3 makes the directory an application in that pool,
				// asking IIS to create the pool if needed, and AppIsolated becomes 2; without one,
				// AppCreate2 gets a single true. Invoke swallows errors, so a failure here still
				// returns the entry.
				if (!String.IsNullOrEmpty(sApplicationPool))
				{
					object[] oSet = new object[3] { 0, sApplicationPool, true };
					Invoke(nvd, "AppCreate3", oSet);
					nvd.Properties["AppIsolated"][0] = "2";
				}
				else
				{
					Invoke(nvd, "AppCreate2", true);
				}
				Invoke(nvd, "SetInfo", null);
				Invoke(nvd, "AppEnable", null);
				//IIS 7.0 fix
				if (GetIISVersion() < 7)
				{
					SetDotnetVersion(nvd, sDotNetVersion);
				}
				else
				{
					nvd.Properties["ScriptMaps"].Value = sitio.Properties["ScriptMaps"].Value;
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
				// Marks failure so null is returned after the commits in finally have run.
				bRetVal = true;
			}
			finally
			{
				// If Add itself threw, nvd is null and the resulting NullReferenceException is
				// swallowed here.
				try
				{
					nvd.CommitChanges();
					RaizVirtual.CommitChanges();
					sitio.CommitChanges();
				}
				catch
				{
				}
			}
			if (!bRetVal)
			{
				return nvd;
			}
			else
			{
				return null;
			}
		}

		public void CreateVirtualDirectory(string sSite, string nameDirectory, string realPath, bool createApplication)
		{
			// Creates an in-process application first and, when createApplication is false,
			// deletes it again, leaving a plain virtual directory; errors are rethrown.
			DirectoryEntry sitio = _iisServer.Children.Find(sSite, "IIsWebServer");
			DirectoryEntry RaizVirtual = sitio.Children.Find("Root", "IIsWebVirtualDir");

			try
			{
				DirectoryEntry nvd = RaizVirtual.Children.Add(nameDirectory, "IIsWebVirtualDir");
				nvd.Properties["AccessRead"][0] = true;
				nvd.Properties["AccessScript"][0] = true;
				nvd.Properties["AccessExecute"][0] = false;
				nvd.Properties["Path"][0] = realPath;
				nvd.Properties["AppFriendlyName"][0] = nameDirectory;

				Invoke(nvd, "AppCreate", true);
				Invoke(nvd, "AppEnable", null);
				Invoke(nvd, "SetInfo", null);
				if (!createApplication)
				{
					Invoke(nvd, "AppDelete");
				}
				nvd.CommitChanges();
				RaizVirtual.CommitChanges();
				sitio.CommitChanges();
				_iisServer.CommitChanges();
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		public bool PrecompileWebSites(string sSite, string sNameDirectory, string sDotNetVersion)
		{
			bool bRetVal = false;
			try
			{
				// Resolves the directory on the local machine's metabase regardless of ServerName
				// and precompiles its AppRoot in place with -m; false only when AppRoot is empty.
				DirectoryEntry DirWeb = new DirectoryEntry("IIS://localhost/W3SVC");
				DirectoryEntry site = DirWeb.Children.Find(sSite, "IIsWebServer");
				DirectoryEntry sitevirdir = site.Children.Find("Root", "IIsWebVirtualDir");
				DirectoryEntry appdir = sitevirdir.Children.Find(sNameDirectory, "IIsWebVirtualDir");
				// A directory without AppRoot makes Value null, and the throw here is rethrown.
				string sApp = appdir.Properties["AppRoot"].Value.ToString();
				if (!String.IsNullOrEmpty(sApp))
				{
					// If the framework folder is missing, GetDotNetLocation returns an empty
					// string and the bare file name aspnet_compiler.exe is used.
					string sDotNetPath = Path.Combine(GetDotNetLocation(sDotNetVersion), "aspnet_compiler.exe");
					string cmdline = "-nologo -c -m " + QuoteArgument(sApp);

					using (Process p = new Process())
					{
						p.StartInfo = new ProcessStartInfo(sDotNetPath, cmdline);
						p.StartInfo.UseShellExecute = false;
						p.StartInfo.RedirectStandardOutput = true;
						p.StartInfo.RedirectStandardError = true;
						p.StartInfo.CreateNoWindow = true;
						p.Start();
						// Both streams are drained asynchronously so a full pipe cannot stall the
						// compiler while WaitForExit waits; with no handlers attached the text is
						// discarded.
						p.BeginOutputReadLine();
						p.BeginErrorReadLine();
						p.WaitForExit();
					}
					bRetVal = true;
				}
			}
			catch(Exception ex)
			{
				throw ex;
			}
			return bRetVal;
		}

		public void DeleteAppPool(string appPoolName)
		{
			try
			{
				DirectoryEntry DirWeb = new DirectoryEntry("IIS://" + _serverName + "/W3SVC/AppPools");

                foreach (DirectoryEntry de in DirWeb.Children)
                {
                    // Deletes the first case-insensitive match; break ends enumeration right after
                    // the collection changes. No match does nothing.
                    if (appPoolName.Equals(de.Name, StringComparison.OrdinalIgnoreCase))
                    {
                        de.DeleteTree();
                        break;
                    }
                }
			}
			catch(Exception ex)
			{
				throw ex;
			}

		}

		public void CreateAppPool(string appPoolName)
		{
			try
			{
				DirectoryEntry DirWeb = new DirectoryEntry("IIS://" + _serverName + "/W3SVC/AppPools");

				// The pool is added only if no existing name matches case-insensitively, so
				// repeated calls do nothing. Unlike CreateAndReturnApplicationPool, no identity or
				// runtime settings are written.
				bool create = true;
                foreach (DirectoryEntry de in DirWeb.Children)
                {
                    if (de.Name.ToLower() == appPoolName.ToLower())
                    {
                        create = false;
                    }
                }
                if (create)
                {
                    DirectoryEntry newPool = DirWeb.Children.Add(appPoolName, "IIsApplicationPool");
                    newPool.CommitChanges();
                    DirWeb.CommitChanges();
                }
			}
			catch(Exception ex)
			{
				throw ex;
			}

		}

		public void AssignVirtualDirectoryToAppPool(string sSite, string nameDirectory, string appPoolName)
		{
			// Lookups run outside the try, so a missing site throws; later errors go to the
			// console and are not rethrown.
			DirectoryEntry sitio = _iisServer.Children.Find(sSite, "IIsWebServer");
			DirectoryEntry RaizVirtual = sitio.Children.Find("Root", "IIsWebVirtualDir");
			DirectoryEntry newVdir = RaizVirtual.Children.Find(nameDirectory, "IIsWebVirtualDir");

			try
			{

				if(newVdir != null)
				{
					object[] oSet = new object[3]{0, appPoolName, true} ; 
					// Called directly rather than through Invoke, so a failure skips all the
					// commits below.
					newVdir.Invoke("AppCreate3", oSet);
					newVdir.Properties["AppIsolated"][0] = "2";
					newVdir.CommitChanges();
					RaizVirtual.CommitChanges();
					sitio.CommitChanges();
					_iisServer.CommitChanges();
				}
			}
			catch(Exception ex)
			{
				Console.WriteLine("Failed in AssignVDirToAppPool with the following exception: \n{0}", ex.Message);
			}
		}

		public void DeleteVirtualDir(string sSite, string nameDirectory)
		{
			try
			{
				DirectoryEntry sitio = _iisServer.Children.Find(sSite, "IIsWebServer");
				DirectoryEntry RaizVirtual = sitio.Children.Find("Root", "IIsWebVirtualDir");
				DirectoryEntry vDir = new DirectoryEntry(Path.Combine(RaizVirtual.Path, nameDirectory));
				vDir.DeleteTree();
				vDir.CommitChanges();

			}
			catch (DirectoryNotFoundException)
			{
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		public void RemoveVirtualDirectory(string sSite, string nameDirectory)
		{
			DirectoryEntry sitio = _iisServer.Children.Find(sSite, "IIsWebServer");
			DirectoryEntry RaizVirtual = sitio.Children.Find("Root", "IIsWebVirtualDir");
			if (RaizVirtual != null)
			{
				// Uses the Root container's ADSI Delete method with the child's class and name;
				// exceptions are not caught.
				RaizVirtual.Invoke("Delete", new object[] { "IISWebVirtualDir", nameDirectory });
			}
		}

		private string GetDotNetLocation(string sVersion)
		{
			// Finds sibling framework folders from the folder holding the runtime's core library:
			// with it in ...\Framework\v2.0.50727 and sVersion 4.0.30319, the result is
			// ...\Framework\v4.0.30319. An empty string means that folder does not exist.
			string sLocation = Path.Combine(Directory.GetParent(Path.GetDirectoryName(typeof(object).Assembly.Location)).FullName, "v" + sVersion);

			if (!Directory.Exists(sLocation)) return "";

			return sLocation;
		}

		private static string QuoteArgument(string sValue)
		{
			// Embedded quotes are dropped and trailing backslashes trimmed, because a backslash
			// before the closing quote would escape it; C:\site\ becomes "C:\site" and null
			// becomes "".
			return "\"" + (sValue ?? string.Empty).Replace("\"", string.Empty).TrimEnd('\\') + "\"";
		}

		public void SetDotnetVersion(string sSite, string nameDirectory, string sVersion)
		{
			// Runs that version's aspnet_regiis -s on the directory, so site 1 and directory app
			// give -s "W3SVC/1/Root/app". A missing framework folder returns silently; process
			// errors are traced.
			string sLocation = GetDotNetLocation(sVersion);
			if (sLocation.Length == 0) return;
			try
			{
				using (Process p = new Process())
				{
					p.StartInfo = new ProcessStartInfo(Path.Combine(sLocation, "aspnet_regiis.exe"), "-s " + QuoteArgument("W3SVC/" + sSite + "/Root/" + nameDirectory));
					p.StartInfo.UseShellExecute = false;
					p.StartInfo.RedirectStandardOutput = true;
					p.StartInfo.RedirectStandardError = true;
					p.StartInfo.CreateNoWindow = true;
					p.Start();
					p.BeginOutputReadLine();
					p.BeginErrorReadLine();
					p.WaitForExit();
				}
			} 
			catch(Exception ex)
			{
				Trace.Write(ex);
			}
		}

		public void SetDotnetVersion(DirectoryEntry deSite, string sVersion)
		{
			string sVer10 = "1.0.3705";
			string sVer1141 = "1.1.4322";
			string sVer20 = "2.0.50727";
			string sVer40 = "4.0.30319";
			// Replaces any of the four known version strings in every ScriptMaps entry, so a map
			// under v2.0.50727 with sVersion 4.0.30319 now points at v4.0.30319. sVersion must be
			// in the same full form.
			if (String.IsNullOrEmpty(sVersion)) return;
			try
			{
				for (int i = 0; i < deSite.Properties["ScriptMaps"].Count; i++)
				{
					string sVal = deSite.Properties["ScriptMaps"][i].ToString();
					sVal = sVal.Replace(sVer10, sVersion);
					sVal = sVal.Replace(sVer1141, sVersion);
					sVal = sVal.Replace(sVer20, sVersion);
					sVal = sVal.Replace(sVer40, sVersion);
					deSite.Properties["ScriptMaps"][i] = sVal;

				}
			}
			finally
			{
				// Commits even when the loop threw; that exception still propagates, but a commit
				// failure is swallowed.
				try
				{
					deSite.CommitChanges();
				}
				catch {}
			}
		}

		public bool SetRedirect(string sSite, string sNameDirectory, string sRedirectUrl, IISManager.RedirectFlags enumFlags)
		{
			bool bReturn = false;
			try
			{
				DirectoryEntry sitio = _iisServer.Children.Find(sSite, "IIsWebServer");
				DirectoryEntry RaizVirtual = sitio.Children.Find("Root", "IIsWebVirtualDir");
				//Flags values
				//	0 = EXACT_DESTINATION
				//	1 = CHILD_ONLY
				//	2 = PERMANENT
				//	3 = TEMPORARY
				string sFlag = string.Empty;
				// An enum value outside these cases leaves sFlag empty, giving a trailing comma.
				switch (enumFlags)
				{
					case IISManager.RedirectFlags.EXACT_DESTINATION:
						sFlag = "EXACT_DESTINATION";
						break;
					case IISManager.RedirectFlags.CHILD_ONLY:
						sFlag = "CHILD_ONLY";
						break;
					case IISManager.RedirectFlags.PERMANENT:
						sFlag = "PERMANENT";
						break;
					case IISManager.RedirectFlags.TEMPORARY:
						sFlag = "TEMPORARY";
						break;
				}

				if (String.Compare("IIsWebVirtualDir", RaizVirtual.SchemaClassName, true) == 0)
				{
					foreach (DirectoryEntry shortDE in RaizVirtual.Children)
					{
						if (String.Compare(shortDE.Name, sNameDirectory, true) == 0)
						{
							// URL and flag name are joined by a comma, so /new with PERMANENT
							// gives /new,PERMANENT. Every matching child is updated, and true is
							// returned even when none matched.
							shortDE.Properties["HttpRedirect"][0] = sRedirectUrl + ",".ToString() + sFlag;
							shortDE.CommitChanges();
						}
					}
				}
				bReturn = true;
			}
			catch (Exception)
			{	
				throw;
			}
			
			return bReturn;
		}

		public bool RemoveRedirect(string sSiteId, string sNameDirectory)
		{
			bool bReturn = false;
			try
			{
				DirectoryEntry sitio = _iisServer.Children.Find(sSiteId, "IIsWebServer");
				// The using disposes the Root entry once the scan ends.
				using (DirectoryEntry RaizVirtual = sitio.Children.Find("Root", "IIsWebVirtualDir"))
				{
					if (String.Compare("IIsWebVirtualDir", RaizVirtual.SchemaClassName, true) == 0)
					{
						foreach (DirectoryEntry shortDE in RaizVirtual.Children)
						{
							if (String.Compare(shortDE.Name, sNameDirectory, true) == 0)
							{
								shortDE.Properties["HttpRedirect"].Clear();
								shortDE.CommitChanges();
								// True only if at least one child matched; errors are traced and
								// give false.
								bReturn = true;
							}
						}
					}
					if (!bReturn)
					{
						Trace.WriteLine(sNameDirectory + " not found");
					}
				}
			}
			catch (Exception caughtEx)
			{
				bReturn = false;
				Trace.WriteLine(caughtEx);
			}
			return bReturn;
		}

		public string GetSitePath(string sSite)
		{
			// Returns the physical path of the site's Root; a missing site or Path throws to the
			// caller.
			DirectoryEntry sitio = _iisServer.Children.Find(sSite, "IIsWebServer");
			DirectoryEntry RaizVirtual = sitio.Children.Find("Root", "IIsWebVirtualDir");
			return RaizVirtual.Properties["Path"][0].ToString();
		}

		public string GetAppPoolName(string sPath) 
		{
			string sAppPool = string.Empty;
			bool bCatch = false;
			try 
			{
				// The first attempt expects a full ADSI path; reading properties of a plain
				// metabase path throws and triggers the retry below.
				DirectoryEntry wal = new DirectoryEntry(sPath);

				try 
				{
					if (wal != null && wal.Properties.Count > 0) 
					{
						sAppPool = wal.Properties["AppPoolId"].Value.ToString();
					}
				}
				catch 
				{
					bCatch = true;
				}
				
				if (bCatch) 
				{
					sPath = "IIS://" + ServerName + sPath.Replace("LM/", string.Empty);
					wal = new DirectoryEntry(sPath);
					if (wal != null && wal.Properties.Count > 0) 
					{
						sAppPool = wal.Properties["AppPoolId"].Value.ToString();
					}
				}
			}
			catch(Exception ex) 
			{
				Trace.WriteLine(ex);
			}
			return sAppPool;
		}

		public void RecycleApplicationPool(string sAppPoolName) 
		{
			try 
			{
				// Recycles only a pool that PoolExist confirms; empty names, unknown pools and
				// failures do nothing beyond tracing.
				if (sAppPoolName.Length > 0) 
				{
					string sPath = "IIS://" + ServerName + "/W3SVC/AppPools/" + sAppPoolName;

					if (PoolExist(sAppPoolName)) 
					{
						DirectoryEntry wal = new DirectoryEntry(sPath);

						wal.Invoke("Recycle", null);
					} 
				}
			}
			catch (Exception ex) 
			{
				Trace.WriteLine(ex);
			}

		}
		// Properties

		public string ServerName
		{
			get
			{
				return _serverName;
			}
			// Setting this after Connect leaves _iisServer on the old server; only methods that
			// build paths from the server name follow the change.
			set
			{
				_serverName = value;
			}
		}
	}
}
