using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Dorneno.ADFS;
using Dorneno.DornenoApp;

namespace Dorneno.BackgroundServices
{
    /// <summary>
    /// Background process
    /// </summary>
    internal class DornenoBackgroundProcessUpdateAdfsCert : DornenoBackgroundProcess
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DornenoBackgroundProcessUpdateAdfsCert() : base(false)
        {
        }

        /// <summary>
        /// Gets the name of the process
        /// </summary>
        /// <returns></returns>
        public override string GetName()
        {
            return "BACKGROUNDSERVICE_UPDATEADFSCERT";
        }

        /// <summary>
        /// Does the updating of the ADFS signing certificate through the Config.Adfs property
        /// </summary>
        public override void Work()
        {
            try
            {
                m_App = CreateDornenoApp(GetName());
                m_App.User.LoadUserData(User);
                // This is set after LoadUserData and before any file paths are used.
                m_App.IsAdminApp = false; //Some stuff requires that this be false, like the client mirror file path; otherwise, the files will get put into the "special" folder
                StatusText = "BACKGROUNDSERVICE_UPDATINGADFSCERT";
                // Both conditions must hold; otherwise the process only logs and still reports
                // DONE.
                if (m_App.Config.UseAdfs && m_App.Config.Adfs.Valid)
                {
                    // The proxy is configured before the certificate update, so the update's
                    // network calls can use it.
                    m_App.Config.ConfigureWebProxy();
                    AdfsSigningCertUpdateResult result = m_App.Config.Adfs.UpdateAdfsSigningCertificate();
                    Trace.WriteLine(String.Format("Processed UpdateAdfsCert call with result {0}.", result));
                }
                else
                {
                    Trace.WriteLine("Not using ADFS or invalid ADFS configuration");
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            // Completion is reported even after an exception, so DONE does not mean the
            // certificate was updated.
            StatusPercentage = 100;
            StatusText = "DONE";
            Done = true;
        }
    }
}
