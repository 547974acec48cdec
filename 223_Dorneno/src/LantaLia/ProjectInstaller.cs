/*
 * Installs the background service as a Windows service; RunInstaller(true) lets the install tools
 * find this class. The constructor reads InstallServiceParameters from the settings registry key
 * and sets the service to run as LocalSystem with automatic start. When those parameters contain
 * -env[value], " [value]" is appended to the service and display name. After installation, the
 * handler writes the service description and appends the same parameters to the service's
 * ImagePath, so the service starts with them. It relies on the constructor having set both fields
 * first.
 */
using System;
using System.Configuration;
using System.ServiceProcess;
using System.Runtime.Remoting;
using Dorneno.EvdaBex;
using System.Security;
using System.ComponentModel;
using System.Configuration.Install;
using Microsoft.Win32;
using System.Diagnostics;

namespace LantaLia
{
    [RunInstaller(true)]
    public class ProjectInstaller : System.Configuration.Install.Installer
    {
        private System.ComponentModel.IContainer components;
        private System.ServiceProcess.ServiceProcessInstaller serviceProcessInstaller1;
        private System.ServiceProcess.ServiceInstaller serviceInstaller1;

        /// <summary>
        /// Filled from the registry during InitializeComponent; it stays empty if the settings key
        /// is missing.
        /// </summary>
        string m_sServiceParameters = string.Empty;
        /// <summary>
        /// This is the base name; an environment suffix may be appended before the installers are
        /// configured.
        /// </summary>
        string m_sServiceName = "Dorneno JOIN Background Service";

        private const string SERVICEDESCRIPTION = @"Service for maintaining background tasks for JOIN web applications, such as reindexing and generating overviews.";



        public ProjectInstaller()
		{
			// This call is required by the Designer.
			InitializeComponent();
            // The hook is attached after InitializeComponent, so the handler sees the final
            // service name and parameters.
            AfterInstall += new InstallEventHandler( ProjectInstaller_AfterInstall );
		}

        void ProjectInstaller_AfterInstall( object sender, InstallEventArgs e )
        {
            RegistryKey rk = null;
            try
            {
                Trace.WriteLine( "ProjectInstaller_AfterInstall servicename=" + m_sServiceName );

                // The key is opened writable because both Description and ImagePath may be
                // changed.
                rk = Registry.LocalMachine.OpenSubKey( @"System\CurrentControlSet\Services\" + m_sServiceName, true );
                string sServiceCommand = string.Empty;

                if ( rk == null )
                {
                    Trace.WriteLine( "Could not open HKLM\\System\\CurrentControlSet\\Services\\" + m_sServiceName );
                }
                else
                {
                    sServiceCommand = (string)rk.GetValue( "ImagePath", string.Empty );
                    rk.SetValue( "Description", SERVICEDESCRIPTION );

                    // enrich ImagePath key with service parameters
                    if ( m_sServiceParameters.Length > 0 )
                    {
                        // The leading space separates the parameters from the existing executable
                        // path in the command line.
                        m_sServiceParameters = " " + m_sServiceParameters;

                        // The case-insensitive check means a reinstall does not append parameters
                        // that are already present.
                        if ( sServiceCommand.ToLower().IndexOf( m_sServiceParameters.ToLower() ) < 0 )
                        {
                            sServiceCommand += m_sServiceParameters;
                            rk.SetValue( "ImagePath", sServiceCommand );
                        }
                    }
                }
            }
            catch( Exception ex )
            {
                Trace.WriteLine( ex );
            }
            finally
            {
                // The key is closed in finally so it is released even when a registry write
                // throws.
                if ( rk != null )
                    rk.Close();
            }
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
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

            // construct service name from registry parameters

            RegistryKey rk = Registry.LocalMachine.OpenSubKey( @"SOFTWARE\Dorneno\Settings", false );

            if ( rk == null )
            {
                Trace.WriteLine( @"Could not open HKLM\SOFTWARE\Dorneno\Settings" );
            }
            else
            {
                m_sServiceParameters = (string)rk.GetValue( "InstallServiceParameters", string.Empty );

                string sEnv = ExtractParam( m_sServiceParameters, "env" );

                Trace.WriteLine( "m_sServiceParameters=" + m_sServiceParameters + ", sEnv=" + sEnv );

                if ( sEnv.Length > 0 )
                    m_sServiceName += " [" + sEnv + "]";

                rk.Close();
            }

            // 
            // serviceInstaller1
            // 
            this.serviceInstaller1.DisplayName = m_sServiceName;
            this.serviceInstaller1.ServiceName = m_sServiceName;
            this.serviceInstaller1.StartType = System.ServiceProcess.ServiceStartMode.Automatic;

			// Add Installers to the Project
            Installers.AddRange( new System.Configuration.Install.Installer[] { this.serviceProcessInstaller1, this.serviceInstaller1 } );
		}
        /// <summary>
        /// Returns the text between "-name[" and the next "]", searched without case but returned
        /// in its original case. For example, with source "-env[Test] -x[1]" and name "env",
        /// searching " -env[Test] -x[1]" finds " -env[" at 0 and leaves "Test] -x[1]". The "]" at
        /// index 4 cuts this to "Test". The added leading space means a parameter such as "-xenv["
        /// does not match.
        /// </summary>
        static private string ExtractParam( string sSource, string sParameterName )
        {
            string sFoundValue = string.Empty;

            if ( sSource != null && sSource.Length > 0 )
            {
                sSource = " " + sSource;

                sParameterName = " -" + sParameterName.ToLower() + "[";
                int iStart = sSource.ToLower().IndexOf( sParameterName );

                if ( iStart >= 0 )
                {
                    sFoundValue = sSource.Substring( iStart + sParameterName.Length );
                    iStart = sFoundValue.IndexOf( ']' );

                    if ( iStart > 0 )
                        sFoundValue = sFoundValue.Substring( 0, iStart );
                }
            }

            return sFoundValue;
        }

        #endregion
    }
}
