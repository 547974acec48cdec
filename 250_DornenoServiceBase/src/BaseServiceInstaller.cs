/*
 * Installs the service to run as LocalSystem with automatic start. Its name comes from the derived
 * ServiceName, plus an "env" suffix read from the machine's InstallServiceParameters setting and a
 * forced "Dorneno JOIN " prefix. After install it writes the description into the service's
 * registry key. It also appends the stored parameters to the ImagePath there, unless the path
 * already contains them.
 */
using System;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.ServiceProcess;

using Microsoft.Win32;

using Dorneno.EvdaBex;

namespace Dorneno.ServiceBase
{
	/// <summary>
	/// Base serviceinstaller 
	/// </summary>
	public abstract class BaseServiceInstaller : System.Configuration.Install.Installer
	{
		private ServiceProcessInstaller serviceProcessInstaller1;
		private ServiceInstaller serviceInstaller1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Loaded from the InstallServiceParameters registry value during InitializeComponent;
		/// empty when that key cannot be opened.
		/// </summary>
		private string m_sServiceParameters = string.Empty;

		protected abstract string ServiceName { get; set; }
		protected abstract string ServiceDescription { get; }

		public BaseServiceInstaller()
		{
			// Builds the final name here: for example, "Scanner" with parameters "-env[TEST]"
			// becomes "Scanner [TEST]" and then "Dorneno JOIN Scanner [TEST]". A name starting
			// "Dorneno Document " has that prefix replaced by "Dorneno JOIN ".
			InitializeComponent();
			AfterInstall += new
				InstallEventHandler(ProjectInstaller_AfterInstall);
		}

		private void ProjectInstaller_AfterInstall(object sender, InstallEventArgs e)
		{
			RegistryKey service = null;
			try
			{
				System.Diagnostics.Trace.WriteLine("ProjectInstaller_AfterInstall servicename=" + ServiceName);

				// The service's key under the service control manager's registry tree; it is
				// opened writable so Description and ImagePath can be set.
				string sServicePath = "System\\CurrentControlSet\\Services\\" + ServiceName;
				service = 
					Microsoft.Win32.Registry.LocalMachine.OpenSubKey(
					sServicePath, true);
				string sImagePath = string.Empty;
				if(service == null)
				{
					System.Diagnostics.Trace.WriteLine("Could not open HKLM\\" + sServicePath);
				}
				else
				{
					sImagePath = (string)service.GetValue("ImagePath", string.Empty);
					service.SetValue("Description", this.ServiceDescription);

					if(this.m_sServiceParameters.Length > 0)
					{
						this.m_sServiceParameters = " " + this.m_sServiceParameters;
						// The case-insensitive containment check keeps a reinstall from appending
						// the same parameters to ImagePath twice.
						if(sImagePath.ToLower().IndexOf(m_sServiceParameters.ToLower()) < 0)
						{
							sImagePath = sImagePath + m_sServiceParameters;
							service.SetValue("ImagePath", sImagePath);
						}
					}		
				}
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}
			finally
			{
				if(service != null)
					service.Close();
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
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
			// 
			// serviceProcessInstaller1
			// 
			this.serviceProcessInstaller1.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
			this.serviceProcessInstaller1.Password = null;
			this.serviceProcessInstaller1.Username = null;

			string sRegPath = DornenoGlobal.GetMachineWow6432RegistryKey("SOFTWARE\\Dorneno\\Settings");
			using(RegistryKey regkey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sRegPath, false))
			{
				if(regkey == null)
					Trace.WriteLine("Could not open HKLM\\" + sRegPath);
				else
				{
					this.m_sServiceParameters = (string)regkey.GetValue("InstallServiceParameters", string.Empty);
					string sEnv = ExtractParam(this.m_sServiceParameters, "env");
					Trace.WriteLine("m_sServiceParameters=" + this.m_sServiceParameters + ", sEnv=" + sEnv);
					if(sEnv.Length > 0)
						this.ServiceName = this.ServiceName + " [" + sEnv + "]";

					regkey.Close();
				}

				if(this.ServiceName.StartsWith("Dorneno Document "))
					this.ServiceName = this.ServiceName.Replace("Dorneno Document ", "Dorneno JOIN ");
				if(!this.ServiceName.StartsWith("Dorneno JOIN"))
					this.ServiceName = "Dorneno JOIN " + this.ServiceName;

			}

			// 
			// serviceInstaller1
			// 

			this.serviceInstaller1.DisplayName = this.ServiceName;
			this.serviceInstaller1.ServiceName = this.ServiceName;
			this.serviceInstaller1.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
			// 
			// ProjectInstaller
			// 
			this.Installers.AddRange(new System.Configuration.Install.Installer[] {
			this.serviceProcessInstaller1,
			this.serviceInstaller1});

		}

		#endregion

		/// <summary>
		/// Finds " -name[" case-insensitively, with a space put in front so a match at the very
		/// start still works. It returns the text up to the next ']' with its case kept; for "
		/// -env[Prod] -x" it gives "Prod". With no ']' after the value, or with ']' right after the
		/// '[', it returns the rest of the string. It returns an empty string when the source is
		/// empty or the name is missing.
		/// </summary>
		private static string ExtractParam(string sSource, string sParameterName)
		{
			string sExtracted = string.Empty;
			if(sSource != null && sSource.Length > 0)
			{
				sSource = " " + sSource;
				sParameterName = " -" + sParameterName.ToLower() + "[";
				int iPos = sSource.ToLower().IndexOf(sParameterName);
				if(iPos >= 0)
				{
					sExtracted = sSource.Substring(iPos + sParameterName.Length);
					iPos = sExtracted.IndexOf(']');
					if(iPos > 0)
						sExtracted = sExtracted.Substring(0, iPos);
				}
			}
			return sExtracted;
		}

	}
}
