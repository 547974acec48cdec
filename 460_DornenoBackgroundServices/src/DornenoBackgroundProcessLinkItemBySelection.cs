/*
 * Links the items of a selection to a main item as a background job and returns an encoded result
 * for a browser callback. The constructor turns on progress storage to file, uses the operation ID
 * as the process ID and creates m_App, so m_App already exists when BuildStatusURL runs.
 * BuildStatusURL loads the user and derives the status file path, the status URL and the operation
 * ID from MainItemKey; Work itself does not load user data. Work reads its inputs through
 * GetParameterFromXml, calls LinkSelection and packs the outcome into StatusAdditionalInfo as
 * pipe-separated KEY=VALUE pairs, with an OUTPUTXML fragment last. Progress from the linking layer
 * passes through OnLinkItemProgressChanged.
 */
using System;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.DornenoApp;
using System.Diagnostics;
using System.Xml;

namespace Dorneno.BackgroundServices
{
    class DornenoBackgroundProcessLinkItemBySelection : DornenoBackgroundProcess
    {


        #region Constructor

        public DornenoBackgroundProcessLinkItemBySelection()
        {
            //Set these properties temporary here, maybe we use this settings for all backgroundprocesses.
            StoreProgressToFile = true;
            UseOperationIDAsProcessID = true;

            //Create a connection with the application.
            m_App = CreateDornenoApp(GetName());
        }

        #endregion Constructor


        #region Work

        /// <summary>
        /// The work done by this background service.
        /// </summary>
        public override void Work()
        {
            try
            {
                m_App.IsAdminApp = false;

                StatusAdditionalInfo = string.Empty;

                SetStartTime();

                DornenoBackgroundProcess.WriteToProfiler("Starting LinkItemBySelection with Parameters:" + Parameters, "Work");

                if (Parameters.Length > 0)
                {
                    // Each lookup parses Parameters again; a node that is missing yields an empty
                    // string instead of an exception.
                    string sItemKey = GetParameterFromXml("MainItemKey");
                    string sMainItemType = GetParameterFromXml("MainItemType");
                    string sSelectionItemKey = GetParameterFromXml("SelectionItemKey");
                    // The parent flag is passed negated to LinkSelection, and it also decides
                    // further down whether children or parents are counted.
                    bool fMainItemIsParent = DornenoGlobal.ConvertNullToBool(GetParameterFromXml("MainItemIsParent"));
                    string sRelItemType = GetParameterFromXml("RelItemType");
                    string sRelTypeKey = GetParameterFromXml("RelTypeKey");
                    string sSourceElementId = GetParameterFromXml("SourceElementId");

                    // Linking needs the main key, the selection key and the relation type key; if
                    // one is empty, the work falls through to the fallback callback string below.
                    if ((sItemKey != string.Empty) && (sSelectionItemKey != string.Empty) && (sRelTypeKey != string.Empty))
                    {
                        IGaltaNia oGaltaNia = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, m_App, sMainItemType);
                        oGaltaNia.onLinkItemProgressChanged += new Dorneno.DornenoApp.Item.ProgressChanged(OnLinkItemProgressChanged);

                        System.Threading.Thread.Sleep(100);
                        oGaltaNia.LinkSelection(sSelectionItemKey, !fMainItemIsParent, true, true, sRelTypeKey);

                        // Fields are separated by '|', and ERROR=0 marks success. OUTPUTXML is
                        // appended as the last field further down.
                        StatusAdditionalInfo = "ITEMKEY=" + oGaltaNia.ItemKey + "|CLOSEME=1|OUTPUTACTION=HANDLELINKCALLBACK|ERROR=0";

                        string sOutputXml = string.Empty;
                        sOutputXml = "<output>";
                        // iteminfo holds the relation item type, the relation type key and the
                        // parent flag as 1 or 0, joined by '~'.
                        sOutputXml = sOutputXml + "<iteminfo>" + sRelItemType + "~" + sRelTypeKey + "~" + (fMainItemIsParent ? "1" : "0") + "</iteminfo>";
                        sOutputXml = sOutputXml + "<result>";

                        // result stays empty when nothing was linked. Otherwise it holds the first
                        // linked key, its parent container, the relation item type and a count,
                        // all joined by '~'. The count is the number of children of the main item
                        // when it is the parent, and otherwise the number of its parents for the
                        // relation type.
                        if (!String.IsNullOrEmpty(oGaltaNia.FirstLinkedItemKey))
                        {
                            sOutputXml = sOutputXml + oGaltaNia.FirstLinkedItemKey;
                            sOutputXml = sOutputXml + "~" + m_App.Item.GetParentContFromKey(oGaltaNia.FirstLinkedItemKey, sRelItemType);
                            sOutputXml = sOutputXml + "~" + sRelItemType;

                            if (fMainItemIsParent)
                            {
                                sOutputXml = sOutputXml + "~" + m_App.Item.CountChildren(sItemKey, sRelItemType).ToString();
                            }
                            else
                            {
                                sOutputXml = sOutputXml + "~" + m_App.Item.CountParents(sItemKey, sRelItemType, sRelTypeKey).ToString();
                            }
                        }

                        sOutputXml = sOutputXml + "</result>";
                        sOutputXml = sOutputXml + "<sourceelementid>" + sSourceElementId + "</sourceelementid>";
                        sOutputXml = sOutputXml + "</output>";

                        StatusAdditionalInfo = StatusAdditionalInfo + "|OUTPUTXML=" + sOutputXml;

                        // The link is committed here only when no SourceElementId was given.
                        if (sSourceElementId == string.Empty) oGaltaNia.Commit();
                    }
                }

                // CLOSEME=1 is missing only when the linking block was skipped. In that case a
                // minimal callback string is set so that the caller still closes.
                if (StatusAdditionalInfo.IndexOf("CLOSEME=1") < 0)
                {
                    //Als ergens in dit process anders wat fouten ergens opduiken gaan we de rommel maar opruimen.
                    StatusAdditionalInfo = "CLOSEME=1|OUTPUTACTION=HANDLELINKCALLBACK";
                }

                // An empty status leaves StatusText unchanged and sets the percentage to 100
                // before Done. In the catch below, Done is not set, and the status becomes ERROR
                // instead.
                OnLinkItemProgressChanged(100, string.Empty);
                Done = true;
            }
            catch (Exception ex)
            {
                StatusAdditionalInfo = "CLOSEME=1|OUTPUTACTION=HANDLELINKCALLBACK";
                OnLinkItemProgressChanged(100, "ERROR");
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Event called when the status changes, when an item is linked, etc.
        /// </summary>
        /// <param name="iProgress">Percentage of the progress.</param>
        /// <param name="sStatus">The status text.</param>
        private void OnLinkItemProgressChanged(int iProgress, string sStatus)
        {
            // The log shows iProgress + 1 before clamping, so an input of 100 is logged as 101.
            Trace.WriteLine("Status Changed: " + (iProgress + 1).ToString() + " " + sStatus);
            DornenoBackgroundProcess.WriteToProfiler("Status Changed: " + (iProgress + 1).ToString() + " " + sStatus, "OnLinkItemProgressChanged");

            if (sStatus.Length > 0)
            {
                StatusMessage = sStatus;
                StatusText = sStatus;
            }

            // Maps 0..99 to 1..100 and caps anything higher at 100. For example, 0 becomes 1, 50
            // becomes 51, and 100 becomes 100.
            if (iProgress > 99)
                iProgress = 99;

            StatusPercentage = iProgress + 1;
        }

        /// <summary>
        /// Returns the process name for this DornenoBackgroundProcess.
        /// </summary>
        /// <returns>The theme name for this service.</returns>
        public override string GetName()
        {
            return "LINKITEM_BY_SELECTION";
        }

        #endregion Work

        #region XPath Helpers

        /// <summary>
        /// Parses the whole Parameters string and reads the trimmed text of
        /// parameters/&lt;sNode&gt;. A missing node makes SelectSingleNode return null, and bad XML
        /// throws; both are caught, so the method traces the message and the raw parameters and
        /// returns an empty string.
        /// </summary>
        private string GetParameterFromXml(string sNode)
        {
            string stRetval = string.Empty;

            try
            {
                XmlDocument oDoc = new XmlDocument();
                oDoc.LoadXml(Parameters);

                stRetval = oDoc.SelectSingleNode("parameters/" + sNode).InnerText.Trim();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                Trace.WriteLine(Parameters);
            }

            return stRetval;
        }

        #endregion XPath Helpers

        #region BuildStatus

        /// <summary>
        /// Loads the user here, then derives the status file path, the status URL and the operation
        /// ID from MainItemKey. For example, key K1 and user u give the operation ID "K1-u". After
        /// an exception, StatusURL is returned with whatever value it already had.
        /// </summary>
        public override string BuildStatusURL()
        {
            try
            {
                m_App.User.LoadUserData(User);
                string stItemKey = this.GetParameterFromXml("MainItemKey");

                //Get the path for the statusfile.
                this.StatusFilePath = m_App.Item.GetStatusFilePath(stItemKey);
                //Construct a URL to the statusfile in the dataroot
                this.StatusURL = m_App.Item.GetStatusFileHTMLURL(stItemKey);

                //Create an operation id for this proces.
                this.OperationID = stItemKey + "-" + User;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }

            return StatusURL;
        }

        #endregion
    }
}
