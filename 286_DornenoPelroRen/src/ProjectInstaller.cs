/*
 * Registers the indexing service to run as LocalSystem with automatic start; TRACE is defined so
 * the Trace calls are compiled in. The constructor reads InstallServiceParameters from
 * HKLM\SOFTWARE\Dorneno\Settings, and any -env[...] value in it is appended in brackets to the
 * service name. Once installation finishes, the service's registry key gets a description, and the
 * parameters are appended to its ImagePath. Registry failures are only traced, never thrown.
 */
#define TRACE

using System;
using System.Configuration.Install;
using System.Diagnostics;
using System.ServiceProcess;
using System.ComponentModel;
using Microsoft.Win32;

namespace Dorneno.PelroRen
{
	[RunInstaller(true)]
	public class ProjectInstaller : System.Configuration.Install.Installer
	{
		private System.ServiceProcess.ServiceProcessInstaller serviceProcessInstaller1;
		private System.ServiceProcess.ServiceInstaller serviceInstaller1;
		private const string SERVICEDESCRIPTION = "Stores the data of the files in the DocRoot directory of Dorneno inside the database, so the files will be found using fulltext search";

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private string m_sServiceParameters = string.Empty;
		private string m_sServiceName = "Dorneno JOIN Indexing Service";

		public ProjectInstaller()
		{
			InitializeComponent();
			// The handler edits the service's own registry key, so it needs the install step to
			// have run first.
			this.AfterInstall+=new InstallEventHandler(ProjectInstaller_AfterInstall);
		}

		private void ProjectInstaller_AfterInstall(object sender, InstallEventArgs e)
		{
			RegistryKey oRk = null;
			try
			{
				Trace.WriteLine ("ProjectInstaller_AfterInstall servicename=" + m_sServiceName);
				oRk=Registry.LocalMachine.OpenSubKey ("System\\CurrentControlSet\\Services\\" + m_sServiceName,true);
				string sImagePath = string.Empty;

				if (oRk == null)
				{
					Trace.WriteLine ("Could not open HKLM\\System\\CurrentControlSet\\Services\\" + m_sServiceName);
				}
				else
				{
					sImagePath = (string) oRk.GetValue ("ImagePath", string.Empty);
					oRk.SetValue ("Description", SERVICEDESCRIPTION);

					if (m_sServiceParameters.Length > 0)
					{
						// The leading space separates the parameters from the executable path. The
						// case-insensitive IndexOf check keeps a repeated install from appending
						// them twice.
						m_sServiceParameters = " " + m_sServiceParameters;
						if (sImagePath.ToLower().IndexOf (m_sServiceParameters.ToLower()) < 0)
						{
							sImagePath += m_sServiceParameters;
							oRk.SetValue ("ImagePath", sImagePath);
						}
					}
				}
			}
			catch (Exception e2)
			{
				Trace.WriteLine (e2);
			}
			finally
			{
				if (oRk != null)
					oRk.Close();
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.serviceProcessInstaller1 = new System.ServiceProcess.ServiceProcessInstaller();
			this.serviceInstaller1 = new System.ServiceProcess.ServiceInstaller();

			this.serviceProcessInstaller1.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
			this.serviceProcessInstaller1.Password = null;
			this.serviceProcessInstaller1.Username = null;

			// Derive service name from registry: HKEY_LOCAL_MACHINE\SOFTWARE\Dorneno\Settings
			// Example: <Key Name="Dorneno JOIN Indexing Service [C:\Program Files (x86)\Dorneno\Dorneno Connect\Azure\Web\App\bin]"> <Value Name="InstallServiceParameters" Value="-env[C:\Program Files (x86)\Dorneno\Dorneno Connect\Azure\Web\App\bin]" />
			RegistryKey oRk = Registry.LocalMachine.OpenSubKey ("SOFTWARE\\Dorneno\\Settings",false);

			if (oRk == null)
			{
				Trace.WriteLine ("Could not open HKLM\\SOFTWARE\\Dorneno\\Settings");
			}
			else
			{
				m_sServiceParameters = (string) oRk.GetValue ("InstallServiceParameters", string.Empty);
				string sEnv = ExtractParam (m_sServiceParameters, "env");
				Trace.WriteLine ("m_sServiceParameters=" + m_sServiceParameters + ", sEnv=" + sEnv);

				if (sEnv.Length > 0)
				{
					m_sServiceName = m_sServiceName + " [" + sEnv + "]";
				}

				oRk.Close();
			}

			this.serviceInstaller1.DisplayName = m_sServiceName;
			this.serviceInstaller1.ServiceName = m_sServiceName;
			this.serviceInstaller1.StartType = System.ServiceProcess.ServiceStartMode.Automatic;

			this.Installers.AddRange(new System.Configuration.Install.Installer[] {
																					  this.serviceProcessInstaller1,
																					  this.serviceInstaller1});
		}

		private static string ExtractParam (string sSource, string sParameterName)
		{
			string sRet=string.Empty;

			if (sSource != null && sSource.Length > 0)
			{
				// Example: "-env[C:\x] -a[b]" with "env" becomes " -env[C:\x] -a[b]", matches "
				// -env[" and returns "C:\x". Without the added space, a parameter at the very
				// start could not match. If no ']' follows, the rest of the string is returned.
				sSource = " " + sSource; // add space before - character
				sParameterName = " -" + sParameterName.ToLower() + "[";
				int iIdx = sSource.ToLower().IndexOf (sParameterName);

				if (iIdx >= 0)
				{
					sRet = sSource.Substring (iIdx + sParameterName.Length);
					iIdx = sRet.IndexOf (']');

					if (iIdx > 0)
					{
						sRet = sRet.Substring (0, iIdx);
					}
				}
			}

			return sRet;
		}
		#endregion
	}
}
