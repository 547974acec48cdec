using System;
using System.Diagnostics;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.GaltaNias;

namespace Dorneno.BackgroundServices
{
    /// <summary>
    /// This class is the implementation of a DornenoBackgroundProcess for the creation and linking of a pdf from a decision making form
    /// </summary>
    internal class DornenoBackgroundProcessCreateAndLinkPdf : DornenoBackgroundProcess
    {
        /// <summary>
        /// Constructor: stores the application reference
        /// </summary>
        public DornenoBackgroundProcessCreateAndLinkPdf()
        {
            m_App = CreateDornenoApp(GetName());
        }

        /// <summary>
        /// Starts the creation and linking of the pdf
        /// </summary>
        public override void Work()
        {
            try
            {
                // This must be false before any file work so that paths resolve to the client
                // mirror folder.
                m_App.IsAdminApp = false;     //Some stuff requires that this be false, like the client mirror file path; otherwise, the files will get located in the "special" folder
                SetStartTime();
                DornenoBackgroundProcess.WriteToProfiler("Starting create and link pdf with parameters:" + Parameters, "Work");
                if (Parameters.Length > 0)
                {
                    // The item to convert comes from DMDKEY, while the status file in
                    // BuildStatusURL uses BLOBKEY.
                    IGaltaNia oBlob = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(DornenoGlobal.ConvertNullAndTrim(GetParameterFromXml("DMDKEY")), m_App);
                    DecisionMakingPDF dmpdf = new DecisionMakingPDF(m_App);
                    dmpdf.CreateandLinkPdf(oBlob);
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            Done = true;
        }
        /// <summary>
        /// Returns the name of the background process.
        /// </summary>
        public override string GetName()
        {
            return "BACKGROUNDSERVICE_CREATEANDLINKPDF";
        }

        public override string BuildStatusURL()
        {
            try
            {
                m_App.User.LoadUserData(User);
                string sKey = GetParameterFromXml("BLOBKEY");
                StatusFilePath = m_App.Item.GetStatusFilePath(sKey, "BLOB");
                StatusURL = m_App.Item.GetStatusFileHTMLURL(sKey);
                OperationID = sKey + "-" + User;
                // An old status file is deleted so that stale progress is not shown.
                if (DornenoFSO.FileExists(StatusFilePath)) DornenoFSO.DeleteFile(StatusFilePath);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.ToString());
            }
            return StatusURL;
        }
    }
}
