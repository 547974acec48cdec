/*
 * Generates an audit-trail report in the background from a pipe-separated parameter string and
 * reports where the result can be fetched. Work first records the request itself as an audit
 * entry. It then checks the first parameter, an XML feed, with GetAuthenticationStatus and builds
 * the report with DornenoAuditRecord from the first three parameters. Finally it maps the output
 * type onto Output and OutputAction. Progress raised by m_App.Item reaches the status through
 * OnGenerateAuditReport, and any exception ends the run with its message as an INFORMMSG output.
 */
using System;
using System.IO;
using System.Xml;
using System.Diagnostics;

using Dorneno.GaltaNia;
using Dorneno.EvdaBex;
using Dorneno.Signing.Common;
using Dorneno.SigningService.Client;

namespace Dorneno.BackgroundServices
{
    public class DornenoBackgroundProcessAuditTrail : DornenoBackgroundProcess
    {
        #region "Variables"
        private string[] m_sParameters;
        private string m_sTempReportRoot = string.Empty;
        private string m_sReportName = string.Empty;
        /// <summary>
        /// Name of the user variable whose value must equal "&lt;token&gt;|&lt;timestamp&gt;" for
        /// an AUDITTRAIL-sourced request to pass.
        /// </summary>
        private readonly string AUDITTRAILAUTH = "AUDITTRAILAUTH";
        #endregion

        #region "Constructor"

        public DornenoBackgroundProcessAuditTrail()
            : base(false)
        {
        }

        #endregion

        #region "Override Public Methods"

        override public void Work()
        {
            try
            {
                m_App = CreateDornenoApp(GetName());
                m_App.User.LoadUserData(User);
                StatusText = "AUDITTRAIL";

                DornenoAuditRecord dcAudit = new DornenoAuditRecord(m_App);
                if (Parameters.Length > 0)
                {
                    // For example, "<feed xml>|x|y" splits into three pieces; with fewer than
                    // three, authentication and report generation are both skipped.
                    m_sParameters = Parameters.Split('|');
                    m_App.Item.OnProgressChanged += OnGenerateAuditReport;

                    // The request is written to the audit log before authentication, so rejected
                    // attempts are recorded too.
                    m_App.Audit.Data.WriteAuditRecord("AUDITTRAIL", string.Empty); 
                    m_App.Audit.Data.AddAuditData("Parameters", Parameters, null, null);
                    m_App.Audit.Data.CommitAuditTransaction(null);
                    
                    if (m_sParameters.Length > 2)
                    {
                        if (!GetAuthenticationStatus(m_sParameters[0]))
                        {
                            // A rejected request finishes at 100% with a localized message in
                            // StatusText, and Output is left untouched.
                            StatusPercentage = 100;
                            Done = true;
                            StatusText = m_App.LoadString("AUDIT_TRAIL_AUTH_MSG");
                            return;
                        }
                        dcAudit.Parameters = new DornenoAuditRecord.AuditReportParameter(m_App, m_sParameters[0], m_sParameters[1], m_sParameters[2], m_App.Config.CommonPath);
                        m_sReportName = dcAudit.GenerateAudit();
                    }
                }

                switch (dcAudit.Parameters.OutputType)
                {
                    case DornenoAuditRecord.AuditOutputType.FILE:
                        OutputAction = "OPENURLBYSTREAM";
                        Output = m_sReportName;
                        break;
                    case DornenoAuditRecord.AuditOutputType.ITEM:
                        // For item output, the report file is registered on the user's blob item.
                        // The directory goes in SUBJECT1 and the file name in SUBJECT2, and the
                        // content is copied in when database file storage is on. The item is then
                        // streamed by its key.
                        IGaltaNiaBlob idbResult = (IGaltaNiaBlob)m_App.User.UserBlob;
                        if (idbResult != null && !m_sReportName.StartsWith("ERROR|"))
                        {
                            if (m_App.Config.DatabaseFileStorageEnabled)
                            {
                                idbResult.DatabaseBlob.ReadFromDiskToDefault(m_sReportName);
                            }
                            idbResult.ItemDataRow["SUBJECT1"] = Path.GetDirectoryName(m_sReportName);
                            idbResult.ItemDataRow["SUBJECT2"] = Path.GetFileName(m_sReportName);
                            idbResult.Commit();

                            OutputAction = "OPENURLWITHDDC";
                            Output = "StreamFile.aspx?I=" + idbResult.ItemKey;
                        }
                        else
                        {
                            // A report name such as "ERROR|No data" yields Output "No data"; a
                            // name without a pipe is shown whole.
                            string[] sArrParam = m_sReportName.Split('|');
                            Output = sArrParam.Length > 1 ? sArrParam[1] : m_sReportName;
                            OutputAction = "INFORMMSG";
                            StatusPercentage = 100;
                        }
                        break;
                    case DornenoAuditRecord.AuditOutputType.ERROR:
                        OutputAction = "INFORMMSG";
                        Output = m_sReportName;
                        break;
                }

                StatusPercentage = 100;
                Done = true;
                StatusText = "DONE";
                return;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                OutputAction = "INFORMMSG";
                Output = ex.Message;
                StatusPercentage = 100;
                Done = true;
                StatusText = "DONE";
            }
        }

        /// <summary>
        /// Parses the feed and reads the DORNENO_AUDIT_TRAIL element. Any SOURCE other than
        /// AUDITTRAIL passes without checks. Otherwise AUTHUSERNAME and TOKEN must be non-empty,
        /// and the user's stored variable must match "token|timestamp" exactly and
        /// case-sensitively. The default "0" contains no pipe, so it never matches. A parse error
        /// or a missing attribute is caught and yields false.
        /// </summary>
        private bool GetAuthenticationStatus(string sXml)
        {
            bool result = false;
            try
            {
                XmlDocument xdFeed = new XmlDocument();
                xdFeed.LoadXml(sXml);
                XmlNode xnFeed = xdFeed.SelectSingleNode("DORNENO_AUDIT_TRAIL");
                if (string.Compare(xnFeed.Attributes["SOURCE"].Value, "AUDITTRAIL") != 0)
                {
                    // No authentication required
                    result = true;
                }
                else
                {
                    string sUsername = xnFeed.Attributes["AUTHUSERNAME"].Value;
                    string sToken = xnFeed.Attributes["TOKEN"].Value;
                    string sTokenTimestamp = xnFeed.Attributes["TOKENTIMESTAMP"].Value;
                    // Authenticate
                    result = !(string.IsNullOrEmpty(sUsername) || string.IsNullOrEmpty(sToken));
                    result = result && string.Compare(m_App.User.GetUserVar(sUsername.Trim(), AUDITTRAILAUTH, "0"), sToken + "|" + sTokenTimestamp) == 0;
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }

            return result;
        }

        public override string GetName()
        {
            return "BACKGROUNDSERVICE_AUDITTRAIL";
        }

        #endregion

        #region "Private methods"

        /// <summary>
        /// Mirrors report-generation progress straight into the status percentage and text.
        /// </summary>
        void OnGenerateAuditReport(int iProgress, string sStatus)
        {
            StatusPercentage = iProgress;
            StatusText = sStatus;
        }

        #endregion
    };
}
