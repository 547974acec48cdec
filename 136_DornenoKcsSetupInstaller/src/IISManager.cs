using System;
using System.Collections;
using System.DirectoryServices;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using log4net;
using Microsoft.Web.Administration;

namespace Dorneno.Kcs.Setup.Installer
{
	public class IISManager
	{
		private string _serverName;
		/// <summary>
		/// Stays null until Connect runs; GetWebsites is the only method that checks for null, the
		/// others throw and then catch or pass on the error.
		/// </summary>
		private DirectoryEntry _iisServer;
		private static ILog logger = LogManager.GetLogger(typeof(Program));

		public static string VirDirSchemaName = "IIsWebVirtualDir";
		
		public IISManager(string serverName)
		{
			this._serverName = serverName;
		}

		public IISManager()
		{
			this._serverName = "localhost";
		}
		
		public void Connect()
		{
			try
			{
				// Building a DirectoryEntry does not bind to the server, so an unreachable host
				// usually fails at first use, such as enumerating Children in GetWebsites, rather
				// than here.
				this._iisServer = new DirectoryEntry("IIS://" + _serverName + "/W3SVC");
			}
			catch(Exception exception)
			{
				logger.DebugFormat("ERROR: IISManager->Connect: {0}", exception.Message);
			}
		}

		public static void StopIIS()
		{
			try
			{
				Process process = new Process();
				// iisreset /stop stops the IIS services, and WaitForExit blocks until the tool has
				// finished.
				process.StartInfo = new ProcessStartInfo(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.System), "iisreset.exe"), " /stop");
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.CreateNoWindow = true;
				process.Start();
				process.WaitForExit();
			}
			catch(Exception exception)
			{
				logger.ErrorFormat("IISManager->StopIIS: {0}", exception.Message);
			}
		
		}

		public static void ResetIIS()
		{
			try
			{
				Process process = new Process();				
				// Only /start is passed, so this starts the services again after StopIIS instead
				// of stopping them first.
				process.StartInfo = new ProcessStartInfo(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.System), "iisreset.exe"), "/start /timeout:0");
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.CreateNoWindow = true;
				process.Start();
				process.WaitForExit();
				process.Dispose();
			}
			catch(Exception exception)
			{
				logger.ErrorFormat("IISManager->ResetIIS: {0}", exception.Message);
			}
		
		}

		public string[] GetWebsites()
		{
			if(this._iisServer != null)
			{
				DirectoryEntries entries = this._iisServer.Children;
				ArrayList sites = new ArrayList();			

				try 
				{
					foreach ( DirectoryEntry site in entries )
					{
						// W3SVC also holds entries of other classes, such as application pools;
						// only IIsWebServer entries are sites, and their Name is the site
						// identifier (for example "1"), not the display name, which GetWebsiteName
						// looks up.
						if (site.SchemaClassName == "IIsWebServer" )
						{
							sites.Add(site.Name);
						}
					}
				}
				catch (COMException ex)
				{
					// A metabase failure returns null, the same as when not connected, so callers
					// must tell null apart from an empty array.
					return null;
				}

				return (string[])sites.ToArray(typeof(string));			
			}
			else
			{
				return null;
			}
		}

		public string GetWebsiteName(string sSite)
		{
			try
			{
				DirectoryEntry entry = new DirectoryEntry("IIS://" + this._serverName + "/W3SVC/" + sSite);
				// ServerComment holds the site's display name; a missing site or property gives
				// "".
				return entry.Properties["ServerComment"][0].ToString();
			}			
			catch
			{
				return "";
			}
		}

		public string GetPortno(string sSite)
		{
			try
			{
				DirectoryEntry entry = new DirectoryEntry("IIS://" + this._serverName + "/W3SVC/" + sSite	);
				// The whole first binding string is returned, for example ":80:", not just the
				// port number.
				return entry.Properties["ServerBindings"][0].ToString();
			}			
			catch
			{
				return "";
			}
		}
		public string GetWebsitePath(string sSite)
		{
			try
			{
				// Walks site, then its Root virtual directory, then reads Path; any failure,
				// including no connection, gives an empty string.
				return this._iisServer.Children.Find(sSite, "IIsWebServer").Children.Find("Root", "IIsWebVirtualDir").Properties["Path"][0].ToString();
			}			
			catch(Exception ex)
			{
				return string.Empty;
			}
		}
		public string IsVirtualDirExists(string sSite, string nameDirectory)
		{
			try
			{
				// DirectoryEntries.Find throws when an entry is missing, so a missing directory
				// reaches the catch; the empty string means "not found", and a path means found.
				DirectoryEntry vdirEntry = this._iisServer.Children.Find(sSite, "IIsWebServer").Children.Find("Root", "IIsWebVirtualDir").Children.Find( nameDirectory, "IIsWebVirtualDir");
				if (vdirEntry  != null)
				{
					return vdirEntry.Properties["Path"][0].ToString();

				}
			}
			catch(Exception ex)
			{
				return string.Empty;
			}
			return string.Empty;
		}

		public bool IsAppPoolExists(string appPool)
		{
			// Starts as false, so a lookup failure reports the pool as missing and callers go on
			// to create it.
			Boolean appPoolFound = false;
			try
			{
				// Always uses localhost, whatever _serverName holds.
				DirectoryEntry appPools = new DirectoryEntry("IIS://localhost/W3SVC/AppPools");			
				appPoolFound =  (appPools.Children.Find(appPool, "IIsApplicationPool") != null);
			}
			catch(Exception exception)
			{
				logger.DebugFormat("ERROR: IISManager->IsAppPoolExists: {0}", exception.Message);
			}
			return appPoolFound;
		}

		public void CreateAppPool(string appPoolName)
		{
			DirectoryEntry appPools = new DirectoryEntry("IIS://localhost/W3SVC/AppPools");
			// There is no error handling here, so a failed Add or commit reaches the caller;
			// IsAppPoolExists is the check to run first.
			DirectoryEntry newAppPool = appPools.Children.Add(appPoolName, "IIsApplicationPool");
			newAppPool.CommitChanges();
		}

		public void SetPropertiesToAppPool(string appPoolName, string version, string mode, string userName, string password)
		{
			try
			{
				using (ServerManager serverManager = new ServerManager())
				{
					// An unknown pool name yields null, in which case nothing is changed and no
					// error is raised.
					var appPool = serverManager.ApplicationPools[appPoolName];
					if (appPool != null)
					{
						appPool.ManagedRuntimeVersion = version;
						// Only "integrated" in any letter case selects Integrated; "Classic", ""
						// or any other text selects Classic, and a null mode throws, which is
						// logged and rethrown.
						appPool.ManagedPipelineMode = mode.ToUpperInvariant() == "INTEGRATED" 
							? ManagedPipelineMode.Integrated 
							: ManagedPipelineMode.Classic;
					
						// A specific account is set only when both user name and password are
						// given; otherwise the pool runs as LocalSystem.
						if (!string.IsNullOrEmpty(userName) && !string.IsNullOrEmpty(password))
						{
							appPool.ProcessModel.IdentityType = ProcessModelIdentityType.SpecificUser;
							appPool.ProcessModel.UserName = userName;
							appPool.ProcessModel.Password = password;
						}
						else
						{
							appPool.ProcessModel.IdentityType = ProcessModelIdentityType.LocalSystem;
						}
					
						serverManager.CommitChanges();
					}
				}
			}
			catch(Exception exception)
			{
				logger.ErrorFormat("IISManager->SetPropertiesToAppPool: {0}", exception.Message);
				// Rethrown after logging so the installer sees the failure.
				throw;
			}
		}

		public void AssignVDirToAppPool(string site, string vdirName,
			string appPoolName)
		{
			DirectoryEntry vDir = this._iisServer.Children.Find(site, "IIsWebServer").Children.Find("Root", "IIsWebVirtualDir").Children.Find( vdirName, "IIsWebVirtualDir");                                                                
			if (vDir.SchemaClassName.ToString().EndsWith("VirtualDir"))
			{
				// AppCreate3 makes the directory an application in the named pool; the final false
				// means the pool is not created here, so it must already exist.
				Object[] oAppPool = new Object[3]{2,appPoolName,false};
				vDir.Invoke("AppCreate3", oAppPool);
			}                               
		}

		public void SetWindows2008DotNetVersion(string appPoolName, string version)
		{
			String appcmdPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.System), "inetsrv\\appcmd.exe");
			Process setPoolProcess = new Process();
			// The pipeline mode is always set to Integrated, and "v" is put before the version, so
			// "4.0" becomes "v4.0".
			setPoolProcess.StartInfo = new ProcessStartInfo(appcmdPath, 
				"set apppool /apppool.name:\"" + EscapeArgument(appPoolName) + 
				"\" /managedPipelineMode:\"Integrated\" /managedRuntimeVersion:\"v" + EscapeArgument(version) + "\"");
            setPoolProcess.StartInfo.UseShellExecute = false;
            setPoolProcess.StartInfo.CreateNoWindow = true;

			setPoolProcess.Start();
			// Polls every 100 ms until appcmd exits; the exit code is not read, so an appcmd
			// failure is not reported.
			while (!setPoolProcess.HasExited)
			{
				Thread.Sleep(100);
			}
		}

		public void SetWindows2008Account(string appPoolName, string userName, string password)
		{
			String appcmdPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.System), "inetsrv\\appcmd.exe");
			string escapedPoolName = EscapeArgument(appPoolName);
			Process setPoolIdentityProcess = new Process();
			// Each setting addresses the pool by a name selector; for pool MyPool the first reads
			// "/[name='MyPool']".processModel.identityType:SpecificUser.
			setPoolIdentityProcess.StartInfo = new ProcessStartInfo(appcmdPath,
				"set config /section:applicationPools " +
				"\"/[name='" + escapedPoolName + "']\".processModel.identityType:SpecificUser " +
				"\"/[name='" + escapedPoolName + "']\".processModel.userName:\"" + EscapeArgument(userName) + "\" " +
				"\"/[name='" + escapedPoolName + "']\".processModel.password:\"" + EscapeArgument(password) + "\"");
            setPoolIdentityProcess.StartInfo.UseShellExecute = false;
            setPoolIdentityProcess.StartInfo.CreateNoWindow = true;

			setPoolIdentityProcess.Start();
			while (!setPoolIdentityProcess.HasExited)
			{
				Thread.Sleep(100);
			}
		}

		public void CreateVirtualDirectory(string sSite, string nameDirectory, string realPath, string appPoolName)
		{
			// These lookups sit outside the try, so a missing site or no connection throws to the
			// caller; only failures in later steps are logged.
			DirectoryEntry website = this._iisServer.Children.Find(sSite, "IIsWebServer");
			DirectoryEntry site = website.Children.Find( "Root", "IIsWebVirtualDir");
			try
			{
				// The new directory allows read and script but not execute. AppCreate makes it an
				// application, then SetInfo and the commits write it to the metabase before
				// AppCreate3 moves it into the pool.
				DirectoryEntry vdirEntry = site.Children.Add( nameDirectory, "IIsWebVirtualDir");
				vdirEntry.Properties["AccessRead"][0] = true;
				vdirEntry.Properties["AccessScript"][0] = true;
				vdirEntry.Properties["AccessExecute"][0] = false;
				vdirEntry.Properties["Path"][0] = realPath;
				vdirEntry.Properties["AppFriendlyName"][0] = nameDirectory;
				vdirEntry.Invoke("AppCreate", new object[] {true});
				vdirEntry.Invoke("SetInfo", null);
				vdirEntry.CommitChanges();
				site.CommitChanges();
				website.CommitChanges();
				Object[] oAppPool = new Object[3]{2,appPoolName,false};
				vdirEntry.Invoke("AppCreate3", oAppPool);
			}
			catch(Exception exception)
			{
				logger.ErrorFormat("IISManager->Connect: {0}", exception.Message);
			}
		}

		public void SetDefaultWebSitePath(string sSite, string realPath, string appPoolName)
		{
			DirectoryEntry website = this._iisServer.Children.Find(sSite, "IIsWebServer");
			DirectoryEntry site = website.Children.Find( "Root", "IIsWebVirtualDir");
			try
			{
				// Changes the site's own Root directory rather than adding a child, pointing the
				// site itself at realPath.
				site.Properties["AccessRead"][0] = true;
				site.Properties["AccessScript"][0] = true;
				site.Properties["AccessExecute"][0] = false;
				site.Properties["Path"][0] = realPath;
				site.CommitChanges();
				website.CommitChanges();
				Object[] oAppPool = new Object[3]{2,appPoolName,false};
				site.Invoke("AppCreate3", oAppPool);
			}
			catch(Exception exception)
			{
				logger.ErrorFormat("IISManager->Connect: {0}", exception.Message);
			}
		
		}

		public void RemoveVirtualDirectory( string sSite, string nameDirectory)
		{
			try
			{
				DirectoryEntry rootEntry = this._iisServer.Children.Find(sSite, "IIsWebServer").Children.Find("Root", "IIsWebVirtualDir");
				if (rootEntry != null)
				{
					// The metabase Delete method on Root removes the named child directory; a
					// missing name throws, which is logged.
					rootEntry.Invoke("Delete", new Object[]{"IISWebVirtualDir", nameDirectory});
				}
			}
			catch(Exception exception)
			{
				logger.ErrorFormat("IISManager->RemoveVirtualDirectory: {0}", exception.Message);
			}
		}

		private string GetDotNetLocation(string sVersion)
		{
			// The runtime library sits in a version folder under a framework root, so its parent
			// is that root and "v" + sVersion names a sibling; sVersion must therefore be the
			// whole folder name after the "v".
			string dotnetDir = Path.Combine(Directory.GetParent(Path.GetDirectoryName(typeof(Object).Assembly.Location)).FullName, "v" + sVersion);
			if (!Directory.Exists(dotnetDir))
			{
				return "";
			}
			return dotnetDir;
		}

		public void SetDotnetVersion(string sSite, string nameDirectory, string sVersion)
		{
			string directory = this.GetDotNetLocation(sVersion);
			// If that framework folder is missing, nothing is registered and no error is given.
			if (directory.Length == 0)
			{
				return;
			}

			Process process = new Process();
			// For site "1" and directory "App" the metabase path is "W3SVC/1/Root/App";
			// aspnet_regiis -s registers ASP.NET script maps there.
			process.StartInfo = new ProcessStartInfo(Path.Combine(directory, "aspnet_regiis.exe"), "-s \"" + EscapeArgument("W3SVC/" + sSite + "/Root/" + nameDirectory) + "\"");
            process.StartInfo.UseShellExecute = false;
            // Output is redirected and read while the tool runs, so a large output cannot fill
            // the pipe and block WaitForExit.
            process.StartInfo.RedirectStandardOutput = true;
			process.StartInfo.RedirectStandardError = true;
            process.StartInfo.CreateNoWindow = true;
			process.Start();
			// No OutputDataReceived or ErrorDataReceived handler is attached, so the lines are
			// read and discarded.
			process.BeginOutputReadLine();
			process.BeginErrorReadLine();
			process.WaitForExit();
			process.Dispose();
		}

		public void SetAllowKeepLive(string siteName)
		{
            try
            {
                String appcmdPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.System), "inetsrv\\appcmd.exe");
                Process setKeepLive = new Process();
                setKeepLive.StartInfo = new ProcessStartInfo(appcmdPath,
                    "set config \"" + EscapeArgument(siteName) + "\" -section:system.webServer/httpProtocol /allowKeepAlive:\"True\"");
                setKeepLive.StartInfo.UseShellExecute = false;
                setKeepLive.StartInfo.CreateNoWindow = true;

                setKeepLive.Start();
                while (!setKeepLive.HasExited)
                {
                    Thread.Sleep(100);
                }
            }
            catch
            {
            }
		}

		/// <summary>
		/// Escapes a value for use between double quotes in a Windows command line: backslashes
		/// before a quote are doubled and the quote gets one more, a trailing run is doubled so the
		/// caller's closing quote stays a quote, and other backslashes stay as they are. For
		/// example a"b becomes a\"b and C:\dir\ becomes C:\dir\\. Null or empty input is returned
		/// as it is.
		/// </summary>
		private static string EscapeArgument(string value)
		{
			if (string.IsNullOrEmpty(value))
			{
				return value;
			}

			StringBuilder builder = new StringBuilder();
			int backslashes = 0;
			foreach (char character in value)
			{
				if (character == '\\')
				{
					backslashes++;
					continue;
				}
				if (character == '"')
				{
					// One backslash followed by a quote becomes three backslashes and the quote.
					builder.Append('\\', backslashes * 2 + 1);
				}
				else
				{
					builder.Append('\\', backslashes);
				}
				builder.Append(character);
				backslashes = 0;
			}
			builder.Append('\\', backslashes * 2);
			return builder.ToString();
		}

        /// <summary>
        /// Setting this does not rebuild _iisServer; Connect must run again to use the new host.
        /// </summary>
        public String ServerName
        {
            get { return _serverName; }
            set { _serverName = value; }
        }
	}
}
