using Dorneno.DornenoApp;
using Dorneno.Ztc.D5SyncCore.INavigatorService;
using Dorneno.Ztc.D5SyncCore.WebServices.ZtcService;
using Dorneno.EvdaBex;
using System;
using System.Diagnostics;
using System.Xml;

namespace Dorneno.Ztc.D5SyncCore
{
    /// <summary>
    /// Pulls case types changed since the last sync from the process-modelling service and passes
    /// each one to the ZTC service.
    /// </summary>
    public class INavigatorCaseTypeSync
    {
        #region PrivateVariable
        private App m_App;
        private ModelDSPClient m_iNsc;
        private ZtcServiceClient m_zsc;
        private string sCaseTypeDetails = string.Empty;
        private string m_sWebServiceVersion = string.Empty;
        private string m_sWebServiceProtocolName = string.Empty;
        private const string INAVIGATORDATEFORMAT = "yyyy-MM-ddTHH:mm:ss";
        private const string LATESTPROTOCOL = "WSP2.4.02";
        #endregion PrivateVariable

        public INavigatorCaseTypeSync(App app)
        {
            m_App = app;
            // Init swallows its own errors, so the object may be left with a null client.
            // ProcessINavigatorCaseTypes checks for that.
            Init();
        }

        #region Sync Process
        private void Init()
        {
            try
            {
                m_App.Config.AlwaysWriteGlobalConfigVar = true;
                Global.SetDornenoApp(m_App);

                //Set parameters for the Web service ModelDSP client to communicate with INavigator Server
                m_iNsc = Global.GetINavigatorService();

                //Set parameters for the Web services ZtcService client to communicate with ZTC Server
                m_zsc = Global.GetZtcService();

                //Check if customer is available else try to create the new customer if required.
                Global.InitCustomer(m_zsc);

                // This sets the protocol name used on every later GetObjectData call. If it fails,
                // the name stays an empty string.
                GetWebServiceVersion();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Method to fetch and process case types
        /// </summary>
        public void ProcessINavigatorCaseTypes()
        {
            try
            {
                string sCaseTypeData = string.Empty;
                string sGetParameters = string.Empty;

                if (m_iNsc != null)
                {
                    Trace.WriteLine(@">> START: Import case types from INavigator started at " + DateTime.Now.ToString());
                    //Fetch the parameters to use for getting the case type data
                    sGetParameters = SetParamsToGetProcessModifiedList();

                    //Get the data in specific format
                    sCaseTypeData = m_iNsc.GetObjectData(m_sWebServiceProtocolName, "getProcesModifiedAfterList", sGetParameters);

                    // An empty reply is only logged, and the last-sync time is left as it was.
                    if (!string.IsNullOrEmpty(sCaseTypeData))
                    {
                        //Process list
                        ProcessModifiedCaseTypesList(sCaseTypeData);
                    }
                    else
                    {
                        //!Log when message does not contain xml response
                        Trace.Write("No INavigator casetypes found to sync, used param: " + sGetParameters);
                    }
                }
                else
                {
                    Trace.WriteLine("Error accessing the service occured at:  " + DateTime.Now.ToString());
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Method to get the webservice version
        /// </summary>
        /// <returns>The version</returns>
        private string GetWebServiceVersion()
        {
            try
            {
                if (m_iNsc == null)
                {
                    return null;
                }
                string sWebServiceDetails = m_iNsc.GetProtocolNames();
                XmlDocument xmlWebServiceDetails = new XmlDocument();
                xmlWebServiceDetails.LoadXml(sWebServiceDetails);
                // The version is read from the text of the first protocols node. If that node is
                // missing, this throws and the protocol name stays empty.
                m_sWebServiceVersion = xmlWebServiceDetails.SelectNodes("/protocols")[0].InnerText;
                // A substring match on the newest protocol is enough to choose it. Any other reply
                // falls back to the older protocol.
                if (m_sWebServiceVersion.Contains(LATESTPROTOCOL))
                {
                    m_sWebServiceProtocolName = LATESTPROTOCOL;
                }
                else
                {
                    m_sWebServiceProtocolName = "WSP2.4.01";
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return m_sWebServiceVersion;
        }

        /// <summary>
        /// Method to Set Parameters to get modified Process List
        /// </summary>
        /// <returns>The parameter string for the modified process list</returns>
        private string SetParamsToGetProcessModifiedList()
        {
            // The last-sync timestamp is the "toetsdatum" lower bound. If it was never stored it
            // reads as MinValue, and 2000-01-01 is used instead.
            DateTime dtLst = DornenoGlobal.TimestampToDate(m_App.Config.GetGlobalVar("ZtcVhicLastSyncTime", true));
            if (DateTime.Compare(dtLst, DateTime.MinValue) == 0)
            {
                dtLst = new DateTime(2000, 01, 01);
            }
            // Values that contain a space are wrapped in quotes inside the argument string, for
            // example "peildatum=2024-01-31T10:00:00".
            string sParam = "\"peildatum="
                            + DateTime.Now.ToString(INAVIGATORDATEFORMAT) + "\" \"toetsdatum="
                            + dtLst.ToString(INAVIGATORDATEFORMAT)
                            + "\" include-deleted=False include-documenttypen=True include-statustypen=True include-checklistitems=True include-resultaattypen=True include-besluittypen=True include-procesproducten=False include-procesregisters=False include-procesinformatiesystemen=False include-procesarchiefbestanden=False";

            Trace.WriteLine("Modified Process list params " + sParam);
            return sParam;
        }

        /// <summary>
        /// Method to Process the modified case types list
        /// </summary>
        /// <param name="sCaselst">Data to process</param>
        private void ProcessModifiedCaseTypesList(string sCaselst)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(sCaselst))
                {
                    XmlDocument xmlCaselst = new XmlDocument();
                    xmlCaselst.LoadXml(sCaselst);
                    // The sync time is taken before any case type is sent, and stored only when
                    // every process in this run was handled without error.
                    string sSyncTime = DornenoGlobal.TimestampString();
                    bool bAllProcessed = true;

                    // Errors are handled per process, so one bad process does not stop the others.
                    foreach (XmlNode xNode in xmlCaselst.SelectNodes(@"processen/proces"))
                    {
                        try
                        {
                            // A process node without an id attribute throws here and is skipped by
                            // the inner catch.
                            string sProcessId = xNode.Attributes["id"].Value;

                            sCaseTypeDetails = GetINavigatorCaseTypeDetails(sProcessId);

                            //Check if database connection error occurred. If so exit the loop to reprocess the next sync
                            if (Global.DatabaseConnectionProblem)
                            {
                                // Returning at once leaves the remaining processes for a later
                                // run.
                                return;
                            }

                            // The trace is marked as a warning when the reply is empty.
                            Trace.WriteLine("iNavigator Process Id :" + sProcessId + " fetched. Received xml length: " + sCaseTypeDetails.Length.ToString(), sCaseTypeDetails.Length == 0 ? "WARNING" : string.Empty);

                            if (!string.IsNullOrWhiteSpace(sCaseTypeDetails))
                            {
                                //Send the received details of the process to ZTC
                                m_zsc.SyncCaseType(Global.CustomerId, sCaseTypeDetails, ZtcXmlFormat.VHIC);

                                Trace.WriteLine("iNavigator Process Id :" + sProcessId + " processed.");

                                //Check if database connection error occurred. If so exit the loop to reprocess the next sync
                                if (Global.DatabaseConnectionProblem)
                                {
                                    return;
                                }
                            }
                            else
                            {
                                Trace.WriteLine("Casetype data not found for Process Id : " + sProcessId);
                            }
                        }
                        catch (Exception ex)
                        {
                            bAllProcessed = false;
                            Trace.WriteLine(ex);
                        }
                    }
                    if (bAllProcessed)
                    {
                        m_App.Config.SetGlobalVar("ZtcVhicLastSyncTime", sSyncTime);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Method to get the case type data for a specific process id
        /// </summary>
        /// <param name="sProcessId">The process id by which the case type data is to be fetched</param>
        /// <returns>The case type data</returns>
        private string GetINavigatorCaseTypeDetails(string sProcessId)
        {
            // Returns an empty string when the id is blank or the service call throws.
            string sCaseData = string.Empty;
            try
            {
                if (!string.IsNullOrWhiteSpace(sProcessId))
                {
                    string sParam = string.Format(
                                      "procesnummer={0} \"peildatum="
                                     + DateTime.Now.ToString(INAVIGATORDATEFORMAT)
                                     + "\" include-documenttypen=True include-statustypen=True include-checklistitems=True include-resultaattypen=True include-besluittypen=True include-procesproducten=False include-procesregisters=False include-procesinformatiesystemen=False include-producten=False include-registraties=False include-informatiesystemen=False include-archiefbestanden=False"
                                             , sProcessId);

                    Trace.WriteLine("GetINavigatorCaseTypeDetails param " + sParam);
                    sCaseData = m_iNsc.GetObjectData(m_sWebServiceProtocolName, "getProcesAll", sParam);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sCaseData;
        }
        #endregion
    }
}
