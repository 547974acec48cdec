using System;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;

namespace Dorneno.TorraDex
{
    public partial class DornenoDecisionMakingProcess : System.Web.UI.UserControl
    {
        private Dorneno.DornenoApp.App m_App = Common.DornenoApp;

        public IGaltaNiaWFLinkInstance PendingItem { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [read only concept].
        /// </summary>
        /// <value><c>true</c> if [read only concept]; otherwise, <c>false</c>.</value>
        public bool ReadOnlyConcept { get; set; }

        /// <summary>
        /// Shows the process-file outcome for this dossier's workflow, if one is active; otherwise
        /// the route item stays hidden.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            dmaProcessMeetingRole.Visible = false;

            dmaConceptTab.ReadOnlyConcept = ReadOnlyConcept;
            dmaConceptTab.PendingItem = PendingItem;

            //* Do a select and check the wf linkinstances that belong to this dossier, loop through the type key2 and find DecisionMakingLinkType.ProcessFile
            IGaltaNiaWFInstance diInstance = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(m_App.WorkFlow.GetWorkflowFromItem(PendingItem.MainItemKey), m_App, "WORKFLOWINSTANCE") as IGaltaNiaWFInstance;
            if (diInstance != null)
            {                
                System.Data.DataSet ds = diInstance.GetVisibleWorkflowLinkInstances(false);//Retrieve active link instances

                if(ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    System.Data.DataView dv = ds.Tables[0].DefaultView;
                    // The value is SQL-encoded for the DataView filter. The uppercase name must
                    // match how ITEMTYPE_KEY2 is stored, since the filter compares strings.
                    dv.RowFilter = "ITEMTYPE_KEY2 = " + m_App.DataConn.SqlEncode(DecisionMakingLinkType.ProcessFile.ToString().ToUpper()) + " AND ITEM_DELETED IS NULL";
                    // Newest first, so dv[0] below is the most recently created process file when
                    // several are open.
                    dv.Sort = "ITEM_CREATED DESC"; //last attempt if multiple are still at work

                    if(dv != null && dv.Count > 0)
                    {
                        //Log if there is more then one processfile still at work
                        if(dv.Count > 1)
                        {
                            System.Diagnostics.Trace.WriteLine(string.Format("{0} ProcessOutcome strings found, only one used.", dv.Count.ToString()), "WARNING");
                        }
                        
                        dmaProcessMeetingRole.Visible = true;
                        dmaProcessMeetingRole.LayoutType = DecisionMakingLinkType.ProcessFile;
                        //Grab the first dataview, we will not adjust the workflow in such a way that there will be two processfiles active in just our usecase
                        dmaProcessMeetingRole.PendingItemKey = DornenoGlobal.ConvertNullAndTrim(dv[0]["ITEM_KEY"]);
                        dmaProcessMeetingRole.CurrentUserPendingItem = PendingItem;
                    }
                }
            }
        }
    }
}
