/*
 * One-shot background job that creates a Microsoft Teams team for the dossier key passed as the
 * MainItemKey parameter, tracing each progress event raised while doing so.
 */
using System;
using System.Diagnostics;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;

namespace Dorneno.BackgroundServices
{
    public class DornenoBackgroundProcessMSTeamsSync : DornenoBackgroundProcess
    {
        public override string GetName()
        {
            return "BGS_MSTEAMSSYNC";
        }

        /// <summary>
        /// Uses its own non-admin app, created under the job's name.
        /// </summary>
        public DornenoBackgroundProcessMSTeamsSync() : base(false)
        {
            UseOperationIDAsProcessID = true;
            m_App = CreateDornenoApp(GetName());
            m_App.IsAdminApp = false;
        }

        public override void Work()
        {
            try
            {
                m_App.User.LoadUserData(User);
                var sDossierKey = GetParameterFromXml("MainItemKey");
                // Without a key nothing is created, but the job is still marked done.
                if (!string.IsNullOrEmpty(sDossierKey))
                {
                    MSTeamsApp teamsApp = new MSTeamsApp(m_App);
                    teamsApp.OnMSTeamsAppProgress += OnTeamsSyncProgress;
                    teamsApp.CreateTeam(sDossierKey);
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            finally
            {
                // Set in finally so the job ends as done even after an exception.
                Done = true;
                GC.Collect();
            }
        }

        private void OnTeamsSyncProgress(string sStatus, string sEventData)
        {
            Trace.WriteLine($"{sStatus} {sEventData}");
        }
    }
}
