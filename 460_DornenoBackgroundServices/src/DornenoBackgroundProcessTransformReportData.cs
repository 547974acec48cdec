using System;
using System.Diagnostics;
using System.Xml;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.DornenoRpt;

namespace Dorneno.BackgroundServices
{
    /// <summary>
    /// This background process creates a report.
    /// Report in this context needs to be interpreted as a list of objects by Excel. The application needs to be installed.
    /// During report generation the current status will be made available automatically via the default status file
    /// </summary>
    class DornenoBackgroundProcessTransformReportData : DornenoBackgroundProcess
    {
        /// <summary>
        /// Complete parameters.
        /// </summary>
        private XmlDocument m_xdParameters = null;
        /// <summary>
        /// Report key for which the report needs to be made
        /// </summary>
        private string m_sReportKey = string.Empty;
        /// <summary>
        /// Type of report
        /// </summary>
        private DornenoRptLayout.DornenoLayoutType m_dltReportType;
        /// <summary>
        /// Type of action.
        /// </summary>
        private string m_sActionType = string.Empty;

        public DornenoBackgroundProcessTransformReportData()
            : base()
        {
            this.StoreProgressToFile = true;
            this.UseOperationIDAsProcessID = true;

            m_App = this.CreateDornenoApp(GetName());
        }


        public override void Work()
        {
            try
            {
                m_App.IsAdminApp = IsGlobalOverview(m_sReportKey);
                this.SetStartTime();
                string sDefaultErrorMessage = "ERROR";
                DornenoBackgroundProcess.WriteToProfiler("Parameters: " + this.Parameters, "Work");
                if (this.Parameters.Length > 0 && m_sReportKey.Length > 0)
                {
                    DornenoBackgroundProcess.WriteToProfiler("Report Key: " + m_sReportKey, "Work");
                    XmlNode xnReportRecord = m_xdParameters.DocumentElement.SelectSingleNode("REPORT");
                    bool bHasDDC = DornenoGlobal.GetAttributeValueFromNode(m_xdParameters.DocumentElement, "HASDDC", "1") == "1";
                    if (xnReportRecord != null)
                    {
                        using (Report report = new Report(m_App, m_sReportKey, m_dltReportType, m_App.Config.ReportRoot))
                        {
                            report.StatusChanged += new Report.StatusChangedEventHandler(OnCreateReportProgressChanged);
                            // Store the current background task in the report object to be able to get the output filename and other
                            // properties afterwards. This is also used to be able to get the information about the selected items
                            // from background data
                            report.Parent = this;
                            //Make Excel or word object by the given action type.
                            switch (m_sActionType.ToUpper())
                            {
                                case "EXPORTTOEXCEL":
                                    report.ExportToExcel(GetPipeSeparatedKeys(xnReportRecord.SelectSingleNode("ITEMS")), GetPipeSeparatedKeys(xnReportRecord.SelectSingleNode("FIELDS")), bHasDDC);
                                    sDefaultErrorMessage = "REPORT_EXPORTTOEXCEL_FAILED";
                                    break;
                                case "MERGEWITHTEMPLATE":
                                    string sTemplateKey = string.Empty;
                                    XmlNode xnTemplate = m_xdParameters.DocumentElement.SelectSingleNode("TEMPLATE");
                                    if (xnTemplate != null)
                                    {
                                        sTemplateKey = xnTemplate.InnerText;
                                    }
                                    if (sTemplateKey.Length > 0)
                                    {
                                        report.MergeWithTemplate(GetPipeSeparatedKeys(xnReportRecord.SelectSingleNode("ITEMS")), sTemplateKey);
                                    }
                                    sDefaultErrorMessage = "REPORT_MERGE_FAILED";
                                    break;
                                default:
                                    report.DornenoRptObject.Status = "ERROR";
                                    break;
                            }
                            //Set the default outputaction.
                            string sOutputURL = this.Output;
                            //Now check if we have to link to the reports root directory.
                            if (this.Output.IndexOf("|") > 0)
                            {
                                string[] sArrOutputValues = this.Output.Split(new char[] { '|' });
                                //Does the report has to be linked from within the repors root directory.
                                if (sArrOutputValues.Length >= 2 && string.Compare(sArrOutputValues[0], "REPORTROOT", true) == 0
                                    && DornenoGlobal.ConvertNullAndTrim(sArrOutputValues[1]).Length > 0)
                                {
                                    sOutputURL = sArrOutputValues[1];
                                }
                            }

                            // Store report file in database if configured
                            if (m_App.Config.DatabaseFileStorageEnabled && DornenoGlobal.FileSystem.File.Exists(report.DornenoRptObject.OutputFileName))
                            {
                                string sFileName = System.IO.Path.GetFileName(report.DornenoRptObject.OutputFileName);
                                using (System.IO.Stream fs = DornenoGlobal.FileSystem.File.Open(report.DornenoRptObject.OutputFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                                {
                                    AsyncHelper.RunSync<bool>(() => m_App.BinaryObjectStore.Upload("reports", m_App.User.UserName + "_" + sFileName, fs));
                                }
                            }

                            // Set the final output message to the client.
                            this.StatusAdditionalInfo = this.CloseMeMessage
                                + "|REPORTTYPE=" + DornenoGlobal.ConvertNullAndTrim((int)report.ReportType)
                                + "|OUTPUTACTION=" + OutputAction
                                + "|OUTPUTURL=" + sOutputURL
                                + "|ITEMKEY=" + m_sReportKey;

                            if (string.Compare(report.DornenoRptObject.Status, "ERROR", true) == 0)
                            {
                                this.StatusAdditionalInfo += ("|ERROR=1");
                                OnCreateReportProgressChanged(100, sDefaultErrorMessage);
                            }
                            else
                            {
                                OnCreateReportProgressChanged(100, string.Empty);
                            }

                            return;
                        }
                    }
                    else
                    {
                        this.StatusAdditionalInfo = "ERROR=1";
                        OnCreateReportProgressChanged(100, sDefaultErrorMessage);
                    }
                }
            }
            catch (Exception ex)
            {
                this.StatusAdditionalInfo = "CLOSEME=1";
                OnCreateReportProgressChanged(100, "ERROR");
                System.Diagnostics.Trace.WriteLine(ex);
            }
            finally
            {
                this.Done = true;
                m_xdParameters = null;
            }
        }

        private void InitializeParameter()
        {
            try
            {
                if (m_xdParameters == null)
                {
                    m_xdParameters = DornenoGlobal.CreateXmlDocument(this.Parameters, true, true);
                }
                if (m_xdParameters != null && m_xdParameters.DocumentElement != null)
                {
                    if (m_xdParameters.DocumentElement.Attributes["TYPE"] != null)
                    {
                        m_sActionType = m_xdParameters.DocumentElement.Attributes["TYPE"].Value;
                    }

                    XmlNode xnReportRecord = m_xdParameters.DocumentElement.SelectSingleNode("REPORT");
                    if (xnReportRecord != null)
                    {
                        if (xnReportRecord.Attributes["KEY"] != null)
                        {
                            m_sReportKey = xnReportRecord.Attributes["KEY"].Value;
                        }
                        if (xnReportRecord.Attributes["TYPE"] != null)
                        {
                            m_dltReportType = (DornenoRptLayout.DornenoLayoutType)DornenoGlobal.ConvertStrToNum(xnReportRecord.Attributes["TYPE"].Value);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
        }

        private void OnCreateReportProgressChanged(int iProgress, string sStatus)
        {
            DornenoBackgroundProcess.WriteToProfiler("Status Changed: " + (iProgress + 1).ToString() + " " + sStatus, "OnCreateReportProgressChanged");

            this.SetStatusMessage(sStatus);
            this.StatusPercentage = Math.Min(iProgress + 1, 100);
        }

        /// <summary>
        /// Returns the class name by which this background process can be defined by the user.
        /// </summary>
        public override string GetName()
        {
            return ("WEB_TRANSFORMING_REPORTDATA");
        }

        /// <summary>
        /// Possibility to overload url building for checking the status of the service.
        /// </summary>
        /// <returns>String indicating url path where the status can be acquired.</returns>
        public override string BuildStatusURL()
        {
            try
            {
                //Save the parameter so we don't have to make an XML document again for next method.
                InitializeParameter();

                m_App.User.LoadUserData(User);

                Dorneno.DornenoRpt.DornenoRpt report = new Dorneno.DornenoRpt.DornenoRpt(m_App);
                report.Key = m_sReportKey;

                this.StatusFilePath = report.StatusFilePath;

                this.StatusURL = report.StatusHTMLURL;
                this.OperationID = m_sReportKey + "-" + User;

            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }

            return this.StatusURL;
        }

        /// <summary>
        /// Resolve the given node to pipe seperated keys.
        /// </summary>
        /// <param name="xn">Xml node which contains key information.</param>
        /// <returns>String of pipe seperated keys.</returns>
        private string GetPipeSeparatedKeys(XmlNode xn)
        {
            string sKeys = string.Empty;
            try
            {
                if(xn != null 
                    && xn.Attributes["ALL"] != null
                    && !DornenoGlobal.ConvertNullToBool(xn.Attributes["ALL"].Value))
                {
                    foreach (XmlNode xnKey in xn.ChildNodes)
                    {
                        sKeys += xnKey.InnerText + "|";
                    }
                    if (sKeys.Length > 0 && sKeys.EndsWith("|"))
                    {
                        sKeys = sKeys.Substring(0, sKeys.Length - 1);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
            return sKeys;
        }
    }
}
