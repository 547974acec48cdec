/*
 * Hosts the workflow designer sheet, where links are placed, connected, edited and saved. Loading
 * fetches the workflow from the designer web service, then its links in batches of ten keys, puts
 * a WFLink control on WFSheetGrid for each one, and draws WFConnection controls for their linked
 * paths once no keys are left. Link events (connect, delete, copy, derive, type conversion,
 * selection) and property-change handlers keep the property grid's read-only flags and editor item
 * types in step with the selected link. Saving is a chain of asynchronous calls, each started from
 * the previous completion handler: SetAppContextForStorage, BeginSave, one link save per link, one
 * CommitLinkedPath per link, EndSaveWorkflow and ResetAppContextForStorage. The load and save
 * chains share AllWFLinks, m_bIsSavingWorkflow and three counters, and each counter is reused from
 * phase to phase. A slider drives one shared ScaleTransform and bindings that rescale the links
 * and connections added here.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Dorneno.Workflow.Designer.Client.PropertyGrid;
using Dorneno.Workflow.Designer.Client.WFDesignerService;
using System.Threading;
using System.ComponentModel;
using Dorneno.Workflow.Designer.Client.Library;
using Dorneno.Workflow.Designer.Client.Resources;
using System.Diagnostics;
using Dorneno.Workflow.Designer.Client.Dispatcher;
using System.Windows.Data;
using System.Net.NetworkInformation;
using System.Windows.Browser;


namespace Dorneno.Workflow.Designer.Client.Controls
{
    public partial class WFSheet : UserControl
    {
        #region Private Variables

        /// <summary>
        /// Pixels taken off a viewport size when a scrollbar is present, both in
        /// ViewPortOffsetChanged and in the comparison inside CenterLinkOffset.
        /// </summary>
        private const int SCROLLBARWIDTH = 17;

        /// <summary>
        /// Set by ValidateAndSaveWorkflow. It is cleared when the save chain finishes or fails, or
        /// when the validation message is closed without a true result. While it is set,
        /// ValidateAndSaveWorkflow does nothing, and a passing validation goes straight on to
        /// CommitWorkflow.
        /// </summary>
        private bool m_bIsSavingWorkflow = false;
        /// <summary>
        /// Grows by one on every call of IsValidWorkFlowPathFound and by one more each time a path
        /// reaches an End link. It is not reset between searches.
        /// </summary>
        private int m_iTotalLinkedlinks = 0;
        /// <summary>
        /// Passed by reference to Common.TimeChanged, which keeps the throttle state for
        /// UserControl_MouseMove in this field.
        /// </summary>
        private int m_iMouseMoveMillisecond;
 
        WFDesignerService.Workflow m_WFObject;
        /// <summary>
        /// Holds every WFLink created by AddWFLinkToSheet, including Start links that the duplicate
        /// check keeps off the grid. CommitWorkflowLinks replaces it with only the WFLink children
        /// of the grid. The save chain then indexes it by TotalLinkSavedOnServer, so the list order
        /// is the save order.
        /// </summary>
        ObservableCollection<WFLink> AllWFLinks = new ObservableCollection<WFLink>();
        /// <summary>
        /// Empty until BeginSave returns a key. That key is then stamped as ParentKey on every
        /// saved link, passed to EndSaveWorkflow, and copied into WFObject.ItemKey when
        /// EndSaveWorkflow completes.
        /// </summary>
        string m_sNewWorkflowKey = string.Empty;

        /// <summary>
        /// Installed as WFSheetGrid's RenderTransform in the constructor. OnSliderScaleChanged
        /// writes the slider value into both axes. New link locations are divided by it, and
        /// pointer updates hand it to the pending connection.
        /// </summary>
        ScaleTransform m_Scale = new ScaleTransform();

        /// <summary>
        /// Keyed by connection Id. Each value is a 20 by 27 rectangle at the connection's outcome
        /// marker. OnConnectionOutcomeDisplayUpdated adds and removes entries here and in
        /// m_OutComeConnections together, so the two dictionaries hold the same keys.
        /// </summary>
        Dictionary<Guid, Rect> m_OutcomeRectangles = new Dictionary<Guid, Rect>();

        Dictionary<Guid, WFConnection> m_OutComeConnections = new Dictionary<Guid, WFConnection>();

        /// <summary>
        /// Pending type conversions queued by ConvertLinkToNewLinkOfType, created on first use.
        /// AddWFLinkToSheet consumes the first entry whose NewLinkType equals the type of an
        /// arriving link. Two pending conversions to the same type are therefore matched in the
        /// order they were queued.
        /// </summary>
        List<LinkTypeConvertedEventArgs> m_WFLinksToBeConverted = null;

        /// <summary>
        /// The last WorkflowLink reference passed to AddWFLinkToSheet. A second call with the same
        /// reference returns null and adds nothing.
        /// </summary>
        WorkflowLink m_WFLinkBeingAdded = null;

        /// <summary>
        /// What ClearWorkflowLinkPropertiesBeforeWcfCall returned for the link being saved.
        /// SaveWorkflowLinkCompleted hands it to RestoreWorkflowLinkPropertiesAfterWcfCall. Only
        /// one link save is outstanding at a time, so one field is enough.
        /// </summary>
        KeepWorkflowLinkDataDuringWcfCall m_SaveWFLinkData = null;

        #endregion Private Variables

        #region Public Properties

        /// <summary>
        /// Setting the workflow also hands it to the property grid. When the value is non-null, its
        /// WorkflowItemType is copied into Common.WorkflowItemType. A null value still reaches the
        /// grid, but the Common value keeps whatever it held before.
        /// </summary>
        public WFDesignerService.Workflow WFObject
        {
            get
            {
                return m_WFObject;
            }
            set
            {
                m_WFObject = value;
                WFLinkPGrid.WFObject = value;

                if (value != null)
                    Common.WorkflowItemType = value.WorkflowItemType;
            }
        }

        /// <summary>
        /// Filled from SetAppContextForStorage's reply at the start of a save and passed back to
        /// ResetAppContextForStorage at the end. It is set to null only when that reset reports
        /// true.
        /// </summary>
        public Dorneno.Workflow.Designer.Client.WFDesignerService.WorkflowStorageContext StorageContext { get; set; }

        /// <summary>
        /// Set by OnWFLinkClicked. Most property-change handlers below act on this link rather than
        /// on the object that raised the change.
        /// </summary>
        public WFLink LinkSelected { get; set; }

        #endregion Public Properties

        #region Events

        /// <summary>
        /// Fires before Link of given type is added to sheet.
        /// </summary>
        public event BeforeAddWFLinkToSheet OnBeforeAddWFLinkToSheet;
        /// <summary>
        /// Raised by AddWFLinkToSheet before a new control goes on the grid. A handler that sets
        /// e.IsValid to false keeps the control off the grid.
        /// </summary>
        public delegate void BeforeAddWFLinkToSheet(object sender, WFLinkValidationEventArgs e);

        /// <summary>
        /// Fires after Link of given type is added to sheet.
        /// </summary>
        public event AfterAddWFLinkToSheet OnAfterAddWFLinkToSheet;
        /// <summary>
        /// Raised by AddWFLinkToSheet only for controls that were put on the grid. The
        /// constructor's handler wires the per-link events.
        /// </summary>
        public delegate void AfterAddWFLinkToSheet(object sender, WFLinkValidationEventArgs e);

        /// <summary>
        /// Fires commit workflow call finsihes succesfully.
        /// </summary>
        public event EventHandler<CommitWorkflowEventArgs> OnCommitWorkflowCompleted;

        /// <summary>
        /// Fires commit workflow link call finishes succesfully.
        /// </summary>
        public event EventHandler<EventArgs> OnCommitWorkflowLinksCompleted;

        #endregion Events

        #region Constructors

        public WFSheet()
        {
            InitializeComponent();
            // The sheet subscribes to its own before and after events, so the start-link check and
            // the per-link wiring run for every control AddWFLinkToSheet creates.
            this.OnBeforeAddWFLinkToSheet += new BeforeAddWFLinkToSheet(OnBeforeWFLinkAddedToSheet);
            this.OnAfterAddWFLinkToSheet += new AfterAddWFLinkToSheet(OnAfterWFLinkAddedToSheet);
            // Setting the progress indicator's DataContext to the sheet makes its bindings resolve
            // against this control's properties.
            this.BIProgress.DataContext = this;
            // WFLinkConnectionManager is used here as a type, so these are static events. Every
            // WFSheet instance receives each connect notification.
            WFLinkConnectionManager.OnConnectWFLinks += new WFLinkConnectionManager.ConnectWFLinks(OnConnectWFLinks);
            WFLinkConnectionManager.OnStartConnectingWFLinks += new WFLinkConnectionManager.StartConnectWFLinks(OnStartConnectingWFLinks);
            // Each time the grid fills its property list, WFLinkPGrid_OnPropertyListPopulated
            // reapplies the read-only rules for the selected link.
            WFLinkPGrid.OnPropertyListPopulated += new PropertyGrid.PropertyGrid.PropertyListPopulated(WFLinkPGrid_OnPropertyListPopulated);
            InitServiceCallback();

            // Links and connections are all children of WFSheetGrid, so this one transform scales
            // every one of them together.
            this.WFSheetGrid.RenderTransform = m_Scale;
        }

        /// <summary>
        /// Adds service callback for webservice calls defined on Workflow Designer webservice
        /// </summary>
        private void InitServiceCallback()
        {
            // Skipped in design mode and when Common.ServiceProxy is null. In either case none of
            // the completion handlers below ever runs for this sheet.
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                if (Common.ServiceProxy != null)
                {
                    // Common.ServiceProxy is a static property, so every sheet instance receives
                    // every completion. Only the handlers that read a CallBackContext filter by
                    // Caller; the others act on any reply.
                    Common.ServiceProxy.GetWorkflowLinkFromKeyCompleted += new EventHandler<GetWorkflowLinkFromKeyCompletedEventArgs>(OnGetWorkflowLinkFromKeyServiceCallCompleted);
                    Common.ServiceProxy.GetWorkflowLinkFromTypeCompleted += new EventHandler<GetWorkflowLinkFromTypeCompletedEventArgs>(OnGetWorkflowLinkFromTypeServiceCallCompleted);
                    Common.ServiceProxy.GetWorkflowLinksCompleted += new EventHandler<GetWorkflowLinksCompletedEventArgs>(OnGetWorkflowLinksCompleted);
                    Common.ServiceProxy.GetWorkflowCompleted += new EventHandler<GetWorkflowCompletedEventArgs>(OnGetWorkflowServiceCallCompleted);
                    Common.ServiceProxy.SetAppContextForStorageCompleted += new EventHandler<SetAppContextForStorageCompletedEventArgs>(OnSetAppContextForStorageServiceCallCompleted);
                    Common.ServiceProxy.ResetAppContextForStorageCompleted += new EventHandler<ResetAppContextForStorageCompletedEventArgs>(OnResetAppContextForStorageServiceCallCompleted);
                    Common.ServiceProxy.CommitLinkedPathCompleted += new EventHandler<CommitLinkedPathCompletedEventArgs>(OnCommitLinkedPathServiceCallCompleted);
                    Common.ServiceProxy.BeginSaveCompleted += new EventHandler<BeginSaveCompletedEventArgs>(OnBeginSaveCompleted);
                    Common.ServiceProxy.SaveWorkflowLinkCompleted += new EventHandler<SaveWorkflowLinkCompletedEventArgs>(OnSaveWorkflowLinkCompleted);
                    Common.ServiceProxy.SaveUnchangedWorkflowLinkCompleted += new EventHandler<SaveUnchangedWorkflowLinkCompletedEventArgs>(OnSaveUnchangedWorkflowLinkCompleted);
                    Common.ServiceProxy.EndSaveWorkflowCompleted += new EventHandler<AsyncCompletedEventArgs>(OnEndSaveWorkflowServiceCallCompleted);
                    Common.ServiceProxy.GetActionTypePropertiesCompleted += new EventHandler<GetActionTypePropertiesCompletedEventArgs>(ServiceProxy_GetActionTypePropertiesCompleted);
                }
            }
        }

        /// <summary>
        /// Processes result from asynchronous webservice call Common.ServiceProxy.ResetAppContextForStorage
        /// </summary>
        private void OnResetAppContextForStorageServiceCallCompleted(object sender, ResetAppContextForStorageCompletedEventArgs e)
        {
            // A reply with no CallBackContext is treated as this sheet's own. A reply tagged with
            // another caller is ignored.
            CallBackContext context = e.UserState as CallBackContext;

            if (context == null || (context != null && context.Caller == this))
            {
                // The stored context is dropped only when the server reports that the reset
                // succeeded; otherwise it stays set.
                if (e.Result == true)
                {
                    this.StorageContext = null;
                }
            }
        }

        /// <summary>
        /// Processes result from asynchronous webservice call Common.ServiceProxy.SetAppContextForStorage
        /// </summary>
        private void OnSetAppContextForStorageServiceCallCompleted(object sender, SetAppContextForStorageCompletedEventArgs e)
        {
            // Same caller filter as the reset handler. A null result leaves any earlier
            // StorageContext in place.
            CallBackContext context = e.UserState as CallBackContext;

            if (context == null || (context != null && context.Caller == this))
            {
                if (e.Result != null)
                {
                    this.StorageContext = e.Result;
                }
            }

            // This is the second step of the save chain. The workflow header goes to BeginSave,
            // and OnBeginSaveCompleted then starts saving the links.
            WorkflowBeginSaveData newWorkflowData = GetWorkflowBeginSaveData();
            Common.ServiceProxy.BeginSaveAsync(String.Empty, newWorkflowData);
        }

        /// <summary>
        /// Creates new WorkflowBeginSaveData from Workflow.
        /// </summary>
        /// <returns></returns>
        private WorkflowBeginSaveData GetWorkflowBeginSaveData()
        {
            // Copies only the header fields of WFObject, which must be non-null here. Links and
            // their paths are sent later by separate calls.
            WorkflowBeginSaveData wfData = new WorkflowBeginSaveData();
            wfData.ItemKey = WFObject.ItemKey;
            wfData.WorkflowName = WFObject.WorkflowName;
            wfData.StatusTableKey = WFObject.StatusTableKey;
            wfData.ResultTableKey = WFObject.ResultTableKey;
            wfData.WorkFlowStart = WFObject.WorkFlowStart;
            wfData.AllowPostponement = WFObject.AllowPostponement;
            wfData.PostponementDuration = WFObject.PostponementDuration;
            wfData.SupportParallelWorkflow = WFObject.SupportParallelWorkflow;
            wfData.ProcessingTime = WFObject.ProcessingTime;
            wfData.AllUserRights = WFObject.AllUserRights;
            return wfData;
        }

        private void OnStartConnectingWFLinks(StartConnectWFLinksEventArgs e)
        {
            // This runs when a connect drag starts. A ConnectUserControl drag adds a connection
            // with no target and no path in MouseFollow mode, anchored at e.TargetPoint, and hands
            // it back through e.WFConnection. Any other drag kind adds nothing.
            try
            {
                WFLink oWfLink = e.Source as WFLink;
                if (oWfLink != null)
                {
                    switch (oWfLink.DraggingAs)
                    {
                        case DragStatus.ConnectUserControl:
                            e.WFConnection = this.AddWFLinkConnectionToSheet(oWfLink, null
                                                        , null, LineDrawMode.MouseFollow, e.TargetPoint);
                            break;
                        default:
                            break;
                    }
                }
            }
            catch(Exception ex)
            {
                Common.SendLogToServer(ex); 
            }
        }

        private void OnConnectWFLinks(ConnectWFLinksEventArgs e)
        {
            try
            {
                // The drag source is stored in oTargetWFLink and becomes the path's Source. The
                // drop target is stored in oSourceWFLink and becomes the path's Target. Keep this
                // swap in mind when changing this method.
                WFLink oTargetWFLink = e.Source as WFLink;
                WFLink oSourceWFLink = e.Target as WFLink;

                // Both controls need link objects, and the two objects must differ. A drop on the
                // same link, or on something that is not a link, only removes the temporary
                // connection.
                if (oTargetWFLink != null && oSourceWFLink != null && oTargetWFLink.LinkObject != null && oSourceWFLink.LinkObject != null
                    && oTargetWFLink.LinkObject != oSourceWFLink.LinkObject)
                {
                    switch (oTargetWFLink.DraggingAs)
                    {
                        case DragStatus.ConnectUserControl:
                            if (oSourceWFLink != null && oTargetWFLink != null)
                            {
                                WFLinkPath wfPath = new WFLinkPath();
                                wfPath.Source = oTargetWFLink.LinkObject;
                                wfPath.Target = oSourceWFLink.LinkObject;

                                bool bLinkValid = true;
                                string sMessage = string.Empty;

                                // The path is refused if the dragged link already has it, as
                                // judged by LinkedPathExists. It is also refused if the drop lands
                                // on a Start link. Each refusal picks its own resource key.
                                if (!bLinkValid || oTargetWFLink.LinkedPathExists(wfPath))
                                {
                                    bLinkValid = false;
                                    sMessage = "WORKFLOW_DRAWLINE_VALIDATION";
                                }
                                else if (oSourceWFLink.LinkObject.LinkType == LinkTypes.Start)
                                {
                                    bLinkValid = false;
                                    sMessage = "WORKFLOW_DRAWLINE_STARTPOINT_VALIDATION";
                                }

                                if (bLinkValid)
                                {
                                    // On success the path joins the dragged link's LinkedPaths.
                                    // The temporary MouseFollow connection is then reused as the
                                    // real one: it gets the path and the target, switches to
                                    // Connected and is redrawn, and no new control is created.
                                    oTargetWFLink.LinkObject.LinkedPaths.Add(wfPath);
                                    WFConnection oMockConnection = WFLinkConnectionManager.LinkConnection as WFConnection;
                                    if (oMockConnection != null)
                                    {
                                        oMockConnection.LinkPath = wfPath;
                                        oMockConnection.Target = oSourceWFLink;
                                        oMockConnection.DrawMode = LineDrawMode.Connected;
                                        oMockConnection.DrawLine();
                                    }
                                }
                                else
                                {
                                    // On refusal the temporary connection is removed first. Then
                                    // the text for the chosen key is shown; no box appears when
                                    // the resource lookup returns an empty string.
                                    RemoveMockConnectionControl();
                                    string sMessageText = Common.GetResource(sMessage);
                                    if (!String.IsNullOrEmpty(sMessageText))
                                    {
                                        DornenoMessageBox wfmsg = new DornenoMessageBox(MessageType.OKOnly, sMessageText);
                                        wfmsg.Show();
                                    }
                                }
                            }
                            break;
                        case DragStatus.DeleteUserControl:
                            // A delete drag asks the dragged link to remove its connection to the
                            // drop target.
                            oTargetWFLink.DeleteConnectionTo(oSourceWFLink);
                            break;
                        default:
                            break;
                    }

                    // A Start link is revalidated after any connect or delete that starts from it,
                    // whatever the drag kind was.
                    if (oTargetWFLink.LinkObject.LinkType == LinkTypes.Start)
                        oTargetWFLink.Validate();
                }
                else
                    RemoveMockConnectionControl();

                // The cursor is reset on every path that does not throw, valid or not.
                this.Cursor = Cursors.Arrow;
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }

        }

        private void RemoveMockConnectionControl()
        {
            try
            {
                // Acts only while a connection drag is active. The temporary connection is taken
                // off the grid, disposed, and then the manager's pending connection is canceled,
                // in that order.
                if (WFLinkConnectionManager.IsActive)
                {
                    WFConnection oMockConnection = WFLinkConnectionManager.LinkConnection as WFConnection;
                    if (oMockConnection != null)
                    {
                        this.WFSheetGrid.Children.Remove(oMockConnection);
                        oMockConnection.Dispose();
                        WFLinkConnectionManager.CancelLinkConnection();
                    }

                    // The cursor goes back to the arrow even when the manager held no
                    // WFConnection.
                    this.Cursor = Cursors.Arrow;
                }
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex); 
            }
        }

        /// <summary>
        /// Validates if all the WFLinks added on sheet are connected to End Pont and workflow has start as well as end link
        /// </summary>
        /// <returns></returns>
        private bool ValidateWFLinks()
        {
            string sWFLinkErrorMessage = string.Empty;
            // Each WFLink on the grid is checked. A Start link that reaches an End through
            // IsValidWorkFlowPathFound is accepted without calling Validate. Any other link, or a
            // Start link with no such path, must pass Validate. One failure sets the message, and
            // later failures leave it unchanged.
            if (this.WFSheetGrid.Children.Count > 0)
            {
                foreach (UIElement element in this.WFSheetGrid.Children)
                {
                    if (element is WFLink)
                    {
                        WFLink UIlink = (WFLink)element;
                        if(UIlink.LinkObject.LinkType == LinkTypes.Start)
                            if (this.IsValidWorkFlowPathFound(UIlink.LinkObject))
                                continue;

                        if (!UIlink.Validate())
                        {
                            sWFLinkErrorMessage = Common.GetResource("INVALIDACTIVITY_ERRORMSG");
                        }
                    }
                }
            }

            // On failure, the Closed handler of the message box decides whether the save
            // continues: wfmsg_Closed commits on a true dialog result and clears the saving flag
            // otherwise. The text is also passed to the hosting page's script function.
            if (!String.IsNullOrEmpty(sWFLinkErrorMessage))
            {
                DornenoMessageBox wfmsg = new DornenoMessageBox(MessageType.OKOnly, sWFLinkErrorMessage);
                wfmsg.Closed += new EventHandler(wfmsg_Closed);
                wfmsg.Show();

                //Invoke event to bubble up the error message in child window
                HtmlPage.Window.Invoke("OnCommitWorkflowErrorOccurred", sWFLinkErrorMessage);
                return false;
            }
            else
            {
                // With no errors, a save in progress starts its chain here at once. The method
                // returns true whether or not it committed.
                if (m_bIsSavingWorkflow)
                {
                    CommitWorkflow();
                }

                sWFLinkErrorMessage = String.Empty;
                return true;
            }
        }

        void wfmsg_Closed(object sender, EventArgs e)
        {
            try
            {
                // Shared by the validation message and the path-commit error message. After a
                // path-commit error the saving flag is already false, so confirming does not start
                // the save again.
                DornenoMessageBox wfMessage = sender as DornenoMessageBox;
                if (wfMessage.DialogResult == true)
                {
                    if (this.m_bIsSavingWorkflow)
                    {
                        CommitWorkflow();
                    }
                }
                else
                    this.m_bIsSavingWorkflow = false;
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }

        public bool IsValidWorkFlowPathFound(WorkflowLink wfLink)
        {
            // Depth-first search from wfLink for any chain of LinkedPaths that ends at an End
            // link. A null wfLink returns false, so a path with a null Target contributes nothing.
            bool bEndLinkfound = false;
            m_iTotalLinkedlinks = m_iTotalLinkedlinks + 1;
            if (wfLink != null)
            {
                //To make sure recursive loop doesn't repeat on current link
                ObjectState oOriginalState = wfLink.State;
                // Marking the link as Deleted records it as visited for the deeper calls. The
                // restore below runs on every return path after the loop, so all states are as
                // they were once the top call ends. Example: for Start to A to End, Start is
                // marked, A is searched and marked, A's path hits End, and A and then Start are
                // restored.
                wfLink.State = ObjectState.Deleted;

                foreach (WFLinkPath wfPath in wfLink.LinkedPaths)
                {
                    // Reaching an End link counts as a valid path. A link already marked as
                    // visited is skipped, so a path that only loops back does not count.
                    if (wfPath.Target != null && wfPath.Target.LinkType == LinkTypes.End)
                    {
                        m_iTotalLinkedlinks = m_iTotalLinkedlinks + 1;
                        bEndLinkfound = true;
                        break;
                    }

                    // Targets on the current search path are skipped, and so are targets whose
                    // State was already Deleted before the search began.
                    if (wfPath.Target != null && wfPath.Target.State == ObjectState.Deleted)
                        continue;

                    // The first path that finds an End stops the loop, so any remaining paths of
                    // this link are not searched.
                    bEndLinkfound = IsValidWorkFlowPathFound(wfPath.Target);

                    if (bEndLinkfound)
                        break;
                }

                // The link's own state is put back once its paths have been searched.
                wfLink.State = oOriginalState;
            }
            return bEndLinkfound;
        }

        /// <summary>
        /// Fires Beofre a Link Control is added to sheet.
        /// </summary>
        private void OnBeforeWFLinkAddedToSheet(object sender, WFLinkValidationEventArgs e)
        {
            WFLink wfLinkCntr = sender as WFLink;
            //Check for start link only if new WF link being added to Sheet.

            if (wfLinkCntr != null && wfLinkCntr.LinkObject.LinkType == LinkTypes.Start)
            {
                // Only a new Start link is checked. If any WFLink already on the grid is a Start
                // link, the message is shown and e.IsValid is set to false. The new control is not
                // yet a child of the grid during this check, so it cannot match itself.
                if (this.WFSheetGrid.Children.Count > 0)
                {
                    foreach (UIElement element in this.WFSheetGrid.Children)
                    {
                        if (element is WFLink)
                        {
                            WFLink UIlink = (WFLink)element;

                            if (UIlink.LinkObject.LinkType == wfLinkCntr.LinkObject.LinkType && wfLinkCntr.LinkObject.LinkType == LinkTypes.Start)
                            {
                                DornenoMessageBox wfmsg = new DornenoMessageBox(MessageType.OKOnly, Common.GetResource("MULTIPLE_STARTPOINT_ERRORMSG"));
                                wfmsg.Show();
                                e.IsValid = false;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fires After a Link control is added to sheet
        /// </summary>
        private void OnAfterWFLinkAddedToSheet(object sender, WFLinkValidationEventArgs e)
        {
            WFLink wfLinkCntr = sender as WFLink;
            if (wfLinkCntr != null)
            {
                // Only controls that reached the grid get these handlers. Start links refused as
                // duplicates get none of them.
                wfLinkCntr.OnDeleteWFLink += new EventHandler<DeleteWFLinkEventArgs>(OnDeleteWFLinkClicked);
                wfLinkCntr.OnDeriveNewWFLinks += new EventHandler<DeriveNewWFLinksEventArgs>(OnDeriveNewWFLinksClicked);
                wfLinkCntr.OnCopyWFLink += new EventHandler<CopyWFLinkEventArgs>(OnCopyWFLinkClicked);
                wfLinkCntr.OnLinkTypeConverted += new EventHandler<LinkTypeConvertedEventArgs>(OnLinkTypeConverted);

            }
        }

        private void OnLinkTypeConverted(object sender, LinkTypeConvertedEventArgs e)
        {
            try
            {
                WFLink convertedLink = sender as WFLink;

                if (convertedLink != null)
                {
                    // This runs after a control has taken a new link object. Hooking again routes
                    // the new object's property changes to LinkObject_PropertyChanged.
                    RegisterPropertyChangeEventForLinkObject(convertedLink.LinkObject);

                    if (convertedLink.Selected)
                    {
                        // Passing a null event makes OnWFLinkClicked reload the grid even though
                        // the item key has not changed.
                        this.OnWFLinkClicked(convertedLink, null);
                    }

                    if (convertedLink.IsDecision)
                    {
                        // A converted decision starts with no used decisions, and its outcomes are
                        // rebuilt for the new link object.
                        convertedLink.ResetDecisions();
                        convertedLink.UsedDecisions = new ObservableCollection<DropDownItem>();
                        convertedLink.InitOutcomes();
                    }
                }
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }

        private void OnCopyWFLinkClicked(object sender, CopyWFLinkEventArgs e)
        {
            try
            {
                WFLink oWfLink = sender as WFLink;

                if (e.CloneWorkflowLink != null && oWfLink != null)
                {
                    Debug.WriteLine("Original item {0} cloned item {1}", oWfLink.LinkObject.ItemKey, e.CloneWorkflowLink.ItemKey);
                    // The clone becomes a separate control. Decision clones build their outcomes
                    // here, since AddWFLinkToSheet does not do that.
                    WFLink oNewLink = AddWFLinkToSheet(e.CloneWorkflowLink);
                    if (oNewLink != null && oNewLink.IsDecision)
                        oNewLink.InitOutcomes();
                }
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }

        private void OnDeriveNewWFLinksClicked(object sender, DeriveNewWFLinksEventArgs e)
        {
            try
            {
                if (e.SourceLink != null)
                {
                    DeriveWFLinksHelper ohelper = new DeriveWFLinksHelper(this);
                    // DeriveWFLinksHelper creates new links connected to the source and returns
                    // how many it made.
                    int iLinksDerived = ohelper.CreateConnectingLinks(e.SourceLink, e.TargetLinkType);
                    if (iLinksDerived == 0)
                    {
                        // Zero derived links is reported only for these four source types; for any
                        // other type it passes without a message.
                        switch (e.SourceLink.LinkObject.LinkType)
                        {
                            case LinkTypes.Checklist:
                            case LinkTypes.SubWorkflow:
                            case LinkTypes.Decision:
                            case LinkTypes.ComputerAction:
                                DornenoMessageBox wfmsg = new DornenoMessageBox(MessageType.Information, Common.GetResource("MSGNOLINKSCREATEDDUETOCONFIG"));
                                wfmsg.Show();
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex); 
            }
        }

        private void OnDeleteWFLinkClicked(object sender, DeleteWFLinkEventArgs e)
        {
            if (e.SourceEvent != null)
            {
                switch (e.SourceEvent)
                {
                    // Only the DELETEWFLINK event is handled. The link's context menu is removed
                    // from the grid, then the link itself. The control stays in AllWFLinks until
                    // CommitWorkflowLinks rebuilds that list from the grid children.
                    case "DELETEWFLINK":
                        DeleteElementFromSheet(e.SourceLink.ContextMenu);
                        DeleteElementFromSheet(e.SourceLink);
                        // When the deleted link was selected, the grid falls back to the
                        // workflow's own properties.
                        if (e.SourceLink.Selected)
                            this.WFLinkPGrid.SelectedObject = this.WFObject;
                        break;
                    default:
                        break;
                }
            }
        }

        #endregion Events

        #region Methods

        /// <summary>
        /// Creates new instance of WFLink and adds to sheet
        /// </summary>
        /// <param name="linkType">Type of Link user control to be added to sheet.</param>
        public void AddNewWorkflowLinkToSheet(LinkTypes linkType)
        {
            // A Point of (0,0) is used when no placement offset is given.
            AddNewWorkflowLinkToSheet(linkType, new Point(0,0));
        }

        public void AddNewWorkflowLinkToSheet(LinkTypes linkType, Point LocationOffset)
        {
            // CurrentPoint is kept as a fallback offset. The same offset also travels in the
            // callback context, and the completion handler prefers that copy.
            CurrentPoint = LocationOffset;
            Common.ServiceProxy.GetWorkflowLinkFromTypeAsync(Common.ServiceToken, linkType, new CallBackContext { Caller = this, UserState = LocationOffset});
        }
        /// <summary>
        /// Processes result from asynchronous webservice call Common.ServiceProxy.GetWorkflowLinkFromType
        /// and adds the new Workflow Link to the sheet
        /// </summary>
        private void OnGetWorkflowLinkFromTypeServiceCallCompleted(object sender, GetWorkflowLinkFromTypeCompletedEventArgs e)
        {
            if (e.Result != null)
            {
                // In this class, ConvertLinkToNewLinkOfType is the one call that passes no
                // CallBackContext. Its reply falls through here with CurrentPoint as the offset,
                // and AddWFLinkToSheet then matches it to the queued conversion.
                Point offset = CurrentPoint;

                CallBackContext context = e.UserState as CallBackContext;

                // A reply requested by another sheet sharing the proxy is left to that sheet.
                if (context != null && context.Caller != this)
                    return;

                if (context != null && context.Caller == this)
                    offset = (Point)context.UserState;

                // The offset is multiplied by 15 and divided by the current zoom. Example: offset
                // (10,10) at scale 0.5 gives location (300,300); at scale 1 it gives (150,150).
                e.Result.Location = new WFLinkPosition {
                                                                        X = (int)((offset.X * 15) / m_Scale.ScaleX),
                                                                        Y = (int)((offset.Y * 15) / m_Scale.ScaleY)
                };
                
                // Read before the link is added. It decides whether a fresh Start link also brings
                // up the workflow properties.
                bool bIsWorkflowEmpty = WorkflowIsEmpty;
                WFLink wflink = AddWFLinkToSheet(e.Result);

                //If Link is not supported, no need to take any action
                if (wflink.LinkObject.LinkType != LinkTypes.NotSupported)
                {
                    // If Worloflow object doesnot have start link then assign new link object as start link
                    if (wflink.LinkObject.LinkType == LinkTypes.Start)
                    {
                        // A new Start link placed on the sheet becomes the workflow's start link.
                        // Any other new link is selected so its properties show at once.
                        if (this.WFSheetGrid.Children.Contains(wflink))
                        {
                            // Because of the containment check, a Start link refused by
                            // OnBeforeWFLinkAddedToSheet never replaces the workflow's StartLink.
                            WFObject.StartLink = e.Result as WorkflowStartPointLink;
                            if (bIsWorkflowEmpty)
                                ShowWorkflowProperties(null);
                        }
                    }
                    else
                    {
                        // Selecting the new link and calling the click handler with a null event
                        // loads its properties into the grid straight away.
                        wflink.Selected = true;
                        OnWFLinkClicked(wflink, null);
                    }
                }
                // IsBusy is cleared only when a result arrived; a null result leaves it as it was.
                IsBusy = false;
            }
        }      

        /// <summary>
        /// It hooks to various events for WorkflowDescription and calls function that loads all the WorkflowLinks in sheet
        /// </summary>
        private void LoadWorkflowInSheet()
        {
            if (WFObject != null)
            {
                // WFObject_PropertyChanged is hooked on every load of a workflow object, before
                // the sheet is cleared.
                WFObject.PropertyChanged += new PropertyChangedEventHandler(WFObject_PropertyChanged);
                TotalLinkLoadedOnClient = 0;
                // Both the grid children and the AllWFLinks list are emptied, so links from a
                // previously loaded workflow do not carry over.
                this.WFSheetGrid.Children.Clear();
                AllWFLinks.Clear();

                LoadWorkflowLinks();
            }
        }

        private bool WorkflowIsEmpty
        {
            get
            {
                // True when no link keys are left to fetch. AddWorkflowLink removes each key as
                // its link arrives, so after a complete load this reports empty even for a
                // workflow that has links.
                return !(this.WFObject != null
                        && this.WFObject.AllLinkKeys != null)
                        || (this.WFObject.AllLinkKeys.Count == 0);
            }
        }

        private void LoadWorkflowLinks()
        {
            if (!WorkflowIsEmpty)
            {
                // Starts the batched load. Each reply in OnGetWorkflowLinksCompleted removes the
                // delivered keys and asks for up to ten more. Example: 23 keys arrive in batches
                // of 10, 10 and 3.
                IsBusy = true;
                TotalLinkLoadedOnClient = 0;
                TotalLinks = WFObject.AllLinkKeys.Count;
                ProgressMessage = String.Format(Common.GetResource("LOADINGLINKMSG0"), TotalLinkLoadedOnClient, TotalLinks);
                // No CallBackContext is passed, and OnGetWorkflowLinksCompleted does not filter by
                // caller.
                Common.ServiceProxy.GetWorkflowLinksAsync(Common.ServiceToken, FirstTen(WFObject.AllLinkKeys), null);
            }
            else
            {
                // A workflow with no keys gets a fresh Start link at offset (10,10), tagged with
                // this sheet as caller.
                Common.ServiceProxy.GetWorkflowLinkFromTypeAsync(Common.ServiceToken, LinkTypes.Start, new CallBackContext { UserState = new Point(10, 10), Caller = this });
                IsBusy = false;
                // No connection load follows for an empty workflow, so the loading flag is cleared
                // here instead of in UpdateIfAllWorkflowLinksLoaded.
                WFLinkConnectionManager.BusyLoading = false;
            }
        }

        /// <summary>
        /// Returns the first ten keys from the provided collection
        /// </summary>
        private ObservableCollection<string> FirstTen(ObservableCollection<string> keys)
        {
            ObservableCollection<string> firstTen = new ObservableCollection<string>();
            // Copies keys in enumeration order and stops at ten. A shorter collection gives a
            // shorter list, and an empty one gives an empty list.
            foreach (string key in keys)
            {
                firstTen.Add(key);
                if (firstTen.Count == 10)
                {
                    break;
                }
            }
            return firstTen;
        }
        

        /// <summary>
        /// Processes result from asynchronous webservice call Common.ServiceProxy.GetWorkflowLinkFromKey
        /// </summary>
        private void OnGetWorkflowLinkFromKeyServiceCallCompleted(object sender, GetWorkflowLinkFromKeyCompletedEventArgs e)
        {
            // Applied only if the reply is for the link that is still selected. A reply for a link
            // the user has moved away from is dropped.
            if (e.Result != null && LinkSelected != null && LinkSelected.LinkObject.ItemKey == e.Result.ItemKey)
            {
                // The full data is copied into the existing link object, and the property grid is
                // then loaded again through LoadSelectedLinkInPropertyGrid.
                LinkSelected.LinkObject.CopyNonDisplayData(e.Result);
                LoadSelectedLinkInPropertyGrid(null);
            }
        }

        /// <summary>
        /// OnWorkflowLinksServiceCallCompleted
        /// </summary>
        private void OnGetWorkflowLinksCompleted(object sender, GetWorkflowLinksCompletedEventArgs e)
        {
            if(e.Result != null)
            {
                // Another batch is requested only while keys remain and at least one link in this
                // reply was a WorkflowLink, so a reply that adds nothing ends the loop.
                bool bMoreLinksToFollow = false;
                if (!IsBusy)
                    IsBusy = true;

                foreach (WorkflowLink oWl in e.Result)
                    if (AddWorkflowLink(oWl)) bMoreLinksToFollow = true;
                // This progress message reports the number of controls placed so far against the
                // key count taken at load start.
                ProgressMessage = String.Format(Common.GetResource("LOADINGLINKMSG"), this.TotalLinkLoadedOnClient, this.TotalLinks);

                //Call GetWorkflowLinks if any links to be created
                if (bMoreLinksToFollow && this.WFObject.AllLinkKeys.Count > 0)
                    Common.ServiceProxy.GetWorkflowLinksAsync(Common.ServiceToken, FirstTen(WFObject.AllLinkKeys), null);
                //All link has been loaded in client so load and draw connections
                UpdateIfAllWorkflowLinksLoaded();
                
            }
        }

        private bool AddWorkflowLink(object oWl)
        {
            // Returns true for any WorkflowLink, whether or not AddWFLinkToSheet put a control on
            // the grid. Its key is removed in either case.
            WorkflowLink oLinkToAdd = oWl as WorkflowLink;
            if (oLinkToAdd != null)
            {
                WFLink WFLinkCntr = AddWFLinkToSheet(oLinkToAdd);
                // A loaded Start link takes the description, grid metadata and status values from
                // the workflow's existing StartLink, and then becomes WFObject.StartLink itself.
                if (oLinkToAdd.LinkType == LinkTypes.Start)
                {
                    WorkflowStartPointLink startLink = WFLinkCntr.LinkObject as WorkflowStartPointLink;
                    if (this.WFObject.StartLink != null)
                    {
                        startLink.DesignerDescription = this.WFObject.StartLink.DesignerDescription;
                        startLink.GridMetaData = this.WFObject.StartLink.GridMetaData; // set the metadata
                        startLink.StatusTableValue = this.WFObject.StartLink.StatusTableValue; // Add this so status column in list doesnt dissappear.
                        startLink.StatusTableValueItemKey = this.WFObject.StartLink.StatusTableValueItemKey;
                    }

                    WFObject.StartLink = startLink;
                }
                
                // Remove Current wf link key from the Links to be created
                this.WFObject.AllLinkKeys.Remove(oLinkToAdd.ItemKey);

                return true; // tag. we have more link keys on client to continue with webservice call
            }
            else
                return false;
        }

        /// <summary>
        /// Loads the connections between all the WFLinks loaded in sheet after all workflow files are loaded
        /// </summary>
        private void UpdateIfAllWorkflowLinksLoaded()
        {
            // Acts once no keys remain and TotalLinkLoadedOnClient, which counts only controls
            // placed on the grid, has reached TotalLinks.
            if (this.WFObject.AllLinkKeys.Count == 0 && TotalLinkLoadedOnClient >= TotalLinks)
            {
                if(TotalLinkLoadedOnClient > 0)
                    BIProgress.UpdateLayout(); // Force a progress update.
                // The counter is zeroed because LoadAllLinkConnections reuses it for its own
                // progress count.
                TotalLinkLoadedOnClient = 0;
                LoadAllLinkConnections();
                this.WFLinkPGrid.IsEnabled = true;
                this.WFLinkPGrid.Visibility = Visibility.Visible;
                this.SheetSplitter.IsEnabled = true;

                // Clearing BusyLoading lets UserControl_SizeChanged and OnSliderScaleChanged
                // rescale and scroll again.
                WFLinkConnectionManager.BusyLoading = false;

                // ShowWorkflowProperties is queued through Common.Dispatcher rather than called
                // directly.
                Common.Dispatcher.Dispatch(new DispatcherAction(ShowWorkflowProperties), null);
            }
        }


        private void ShowWorkflowProperties(object data)
        {
            // Shows the workflow object in the grid and calls OnSliderScaleChanged with null
            // arguments, which reapplies the zoom and resets or centres the scroll position.
            this.WFLinkPGrid.IsEnabled = true;
            this.WFLinkPGrid.Visibility = Visibility.Visible;
            this.WFLinkPGrid.SelectedObject = this.WFObject;
            OnSliderScaleChanged(null, null);
        }

        /// <summary>
        /// Loads all connections between links
        /// </summary>
        private void LoadAllLinkConnections()
        {
            // Builds a map from item key to control, then turns each link's paths into connections
            // by looking up TargetLinkKey. A path whose target key matches no control on the sheet
            // is skipped. Item keys must be unique, because Dictionary.Add throws on a repeated
            // key.
            if (AllWFLinks != null && AllWFLinks.Count > 0)
            {
                Dictionary<string /* item key */, WFLink> dict = new Dictionary<string, WFLink>();

                foreach (WFLink link in AllWFLinks)
                {
                    if (link.LinkObject != null)
                        dict.Add(link.LinkObject.ItemKey, link);
                }

                foreach (WFLink sourceWFLink in AllWFLinks)
                {
                    bool bConnectionFound = false;
                    if (sourceWFLink.LinkObject.LinkedPaths != null && sourceWFLink.LinkObject.LinkedPaths.Count > 0)
                    {
                        foreach (WFLinkPath lpath in sourceWFLink.LinkObject.LinkedPaths)
                        {
                            WFLink targetWFLink;
                            if (dict.TryGetValue(lpath.TargetLinkKey, out targetWFLink))
                            {
                                // Path objects loaded from the server carry only keys, so the
                                // source and target link objects are attached here before drawing.
                                lpath.Source = sourceWFLink.LinkObject;
                                lpath.Target = targetWFLink.LinkObject;
                                if (AddWFLinkConnectionToSheet(sourceWFLink, targetWFLink, lpath, LineDrawMode.Connected) != null)
                                    bConnectionFound = true;
                            }
                        }
                    }

                    // A decision with at least one drawn connection is left alone here; only one
                    // with none builds its outcomes.
                    if (!bConnectionFound && sourceWFLink.IsDecision)
                        sourceWFLink.InitOutcomes(); // Needed to load the iten displays if there are derived links

                    // Counts sources processed, not connections. Example: 5 links with 7 paths in
                    // total finish at 5.
                    this.TotalLinkLoadedOnClient = this.TotalLinkLoadedOnClient + 1;
                    ProgressMessage = String.Format(Common.GetResource("LOADINGLINKPATHSMSG"), this.TotalLinkLoadedOnClient, this.TotalLinks);
                }
            }

            // Busy is cleared even when there were no links to process.
            IsBusy = false;
        }

        /// <summary>
        /// Creates new instance of WFLinkConnection and adds to sheet
        /// </summary>
        /// <returns></returns>
        internal WFConnection AddWFLinkConnectionToSheet(WFLink oSourceWFLink, WFLink oTargetWFLink, WFLinkPath oWFLinkPath, LineDrawMode DrawMode)
        {
            // Uses a default Point, which suits Connected connections.
            return this.AddWFLinkConnectionToSheet(oSourceWFLink, oTargetWFLink, oWFLinkPath, DrawMode, new Point());
        }

        internal WFConnection AddWFLinkConnectionToSheet(WFLink oSourceWFLink, WFLink oTargetWFLink, WFLinkPath oWFLinkPath, LineDrawMode eDrawMode, Point pTargerPoint)
        {
            WFConnection oWFLinkConn = null;
            try
            {
                // Returns null when the source control or its link object is missing. After an
                // exception, whatever was created is returned. Target and path may be null for a
                // MouseFollow connection that is still being dragged.
                if (oSourceWFLink != null && oSourceWFLink.LinkObject != null)
                {
                    oWFLinkConn = new WFConnection()
                    {
                        HorizontalAlignment = HorizontalAlignment.Left,
                        VerticalAlignment = VerticalAlignment.Top,

                        LinkPath = oWFLinkPath,
                        DrawMode = eDrawMode,
                        Source = oSourceWFLink,
                        Target = oTargetWFLink,
                        TargerPoint = pTargerPoint
                    };
                    // Connections get Z index 0 and links get 1 in AddWFLinkToSheet, so links draw
                    // above lines.
                    Canvas.SetZIndex(oWFLinkConn, 0);
                    this.WFSheetGrid.Children.Add(oWFLinkConn);
                    // Connections raise their own delete and outcome-display events, and the sheet
                    // handles both.
                    oWFLinkConn.OnDeleteConnection += new EventHandler<DeleteWFConnectionEventArgs>(oConnection_OnDeleteConnection);

                    //connections need to intercept events happening to decisions.
                    //basically they're listening for outcome edit, delete and create actions, and will show their outcomes depending 
                    //on state of their associated nodes
                    oWFLinkConn.OnOutcomeDisplayUpdated += new EventHandler<WFConnectionOutcomeEventArgs>(OnConnectionOutcomeDisplayUpdated);
                    oWFLinkConn.DrawLine();

                    //Bind thumb current value with slidey goodness
				    Binding scaleBinding = new Binding() { Source = this.ScaleSlider, Path = Global.Prop("Value")};
                    // The connection's ScaleValue follows ScaleSlider.Value through this binding,
                    // the same way the links' binding does.
                    oWFLinkConn.SetBinding(WFConnection.ScaleValueProperty, scaleBinding);
                }
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex); 
            }
            return oWFLinkConn;
        }

        private void OnConnectionOutcomeDisplayUpdated(object sender, WFConnectionOutcomeEventArgs e)
        {
            if (sender is WFConnection)
            {
                WFConnection velviViaion = (WFConnection)sender;

                // Deleted and Hidden actions drop the connection's entries. Any other action
                // records the marker's top-left corner as a 20 by 27 rectangle keyed by connection
                // Id. The corner is taken from its margin, mapped to the connection's LayoutRoot,
                // and overwrites any earlier entry.
                switch (e.Action)
                {
                    case WFConnectionOutcomeAction.Deleted:
                    case WFConnectionOutcomeAction.Hidden:
                        if (m_OutcomeRectangles.ContainsKey(velviViaion.Id))
                        {
                            m_OutcomeRectangles.Remove(velviViaion.Id);
                            m_OutComeConnections.Remove(velviViaion.Id);
                        }
                        break;

                    default:
                        Point p = velviViaion.TransformToVisual(velviViaion.LayoutRoot).Transform(new Point(e.ADOutcome.Margin.Left, e.ADOutcome.Margin.Top));
                        m_OutcomeRectangles[velviViaion.Id] = new Rect(p, new Size(20, 27));

                        m_OutComeConnections[velviViaion.Id] = velviViaion;
                        break;
                }
            }
        }

        private void oConnection_OnDeleteConnection(object sender, DeleteWFConnectionEventArgs e)
        {
            try
            {
                if (e.wfConnection != null)
                {
                    // The path is removed from e.wflink's LinkedPaths and from the connection
                    // source's LinkedPaths.
                    if (e.wfConnection.LinkPath != null)
                    {
                        e.wflink.LinkObject.LinkedPaths.Remove(e.wfConnection.LinkPath);

                        // For a decision path with an outcome, the outcome is turned back into a
                        // possible outcome on the source, so it can be used again.
                        if (Common.IsDecision(e.wfConnection.LinkPath.Source))
                        {
                            if (!String.IsNullOrEmpty(e.wfConnection.LinkPath.Outcome))
                            {
                                DropDownItem item = DeriveWFLinksHelper.CreateNewItemFromList(e.wfConnection.Source.UsedDecisions, e.wfConnection.LinkPath);
                                e.wfConnection.Source.RemoveUsedDecisionAndAddPossibleOutcome(item);
                            }
                        }
                        e.wfConnection.Source.LinkObject.LinkedPaths.Remove(e.wfConnection.LinkPath);                     
                    }
                    // The connection is taken off the grid and disposed even when it had no path.
                    DeleteElementFromSheet(e.wfConnection);
                    e.wfConnection.Dispose();
                }
            }
            catch(Exception ex)
            {
                Common.SendLogToServer(ex); 
            }
        }

        /// <summary>
        /// Deletes the specified element from the sheet.
        /// </summary>
        /// <param name="element">The element to be removed.</param>
        private void DeleteElementFromSheet(FrameworkElement element)
        {
            try
            {
                // Any exception from removal is logged rather than raised, so callers continue
                // either way.
                this.WFSheetGrid.Children.Remove(element);
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }

        /// <summary>
        /// Deletes the instance of oWFLink from the sheet ann creates new instance of NewLinkType and add to the sheet
        /// </summary>
        /// <param name="oWFLink">WFLink to be deleted from Sheet</param>
        /// <param name="NewLinkType">LinkType to be added to the Sheet</param>
        public void ConvertLinkToNewLinkOfType(WFLink oWFLink, LinkTypes NewLinkType, WFConnection NewConnection = null)
        {
            // Queues the conversion and asks for a blank link of the new type without a
            // CallBackContext. When the reply comes back, AddWFLinkToSheet consumes this entry,
            // and the existing control converts itself instead of a new control being added.
            if (m_WFLinksToBeConverted == null)
                m_WFLinksToBeConverted = new List<LinkTypeConvertedEventArgs>();

            LinkTypeConvertedEventArgs linkTypeConvertedEventArgs = new LinkTypeConvertedEventArgs { ConvertedLink = oWFLink, SourceConnection = NewConnection, NewLinkType = NewLinkType};

            m_WFLinksToBeConverted.Add(linkTypeConvertedEventArgs);
            Common.ServiceProxy.GetWorkflowLinkFromTypeAsync(Common.ServiceToken, NewLinkType);
        }
        
        internal WFLink AddWFLinkToSheet(WorkflowLink oWFLink)
        {
            WFLink wflink = null;

            // Blocks a second add of the same WorkflowLink reference in a row, for example the
            // same reply handled twice.
            if (m_WFLinkBeingAdded == oWFLink)
                return wflink;

            m_WFLinkBeingAdded = oWFLink;

            try
            {
                if (oWFLink != null)
                {
                    if (m_WFLinksToBeConverted != null && m_WFLinksToBeConverted.Count > 0)
                    {
                        foreach (LinkTypeConvertedEventArgs linkConvertedArgs in m_WFLinksToBeConverted)
                        {
                            // A matching conversion returns the converted control at once. That
                            // skips the new control, the AllWFLinks entry, both events and the
                            // hooks registered below. The Remove is followed straight away by
                            // return, so the enumerator is never advanced after the list changes.
                            if (linkConvertedArgs.NewLinkType == oWFLink.LinkType)
                            {
                                m_WFLinksToBeConverted.Remove(linkConvertedArgs);
                                return linkConvertedArgs.ConvertedLink.ConvertLinkTo(oWFLink, linkConvertedArgs);
                            }
                        }
                    }

                    wflink = new WFLink()
                                {
                                    HorizontalAlignment = HorizontalAlignment.Left,
                                    VerticalAlignment = VerticalAlignment.Top,
                                    LinkObject = oWFLink
                                };

                    // Added before validation, so a Start link refused below still appears in
                    // AllWFLinks.
                    AllWFLinks.Add(wflink);

                    WFLinkValidationEventArgs e = new WFLinkValidationEventArgs(wflink);

                    this.OnBeforeAddWFLinkToSheet(wflink, e);

                    // Only controls that pass validation are counted, get click and add-element
                    // handlers, join the grid and get the scale binding.
                    if (e.IsValid)
                    {
                        this.TotalLinkLoadedOnClient = this.TotalLinkLoadedOnClient + 1;

                        wflink.Click += new RoutedEventHandler(OnWFLinkClicked);
                        wflink.AddUIElementToSheet += new EventHandler<AddUIElementToSheetEventArgs>(WFLink_AddUIElementToSheet);

                        // Every control sits in row 0, column 0; its position comes from the
                        // control itself rather than from grid cells.
                        wflink.SetValue(Grid.RowProperty, 0);
                        wflink.SetValue(Grid.ColumnProperty, 0);

                        this.WFSheetGrid.Children.Add(wflink);

                        Binding scaleBinding = new Binding() { Source = this.ScaleSlider, Path = Global.Prop("Value")};
                        Canvas.SetZIndex(wflink, 1);

                        OnAfterAddWFLinkToSheet(wflink, e);

                        wflink.SetBinding(wflink.ScaleValueProperty, scaleBinding);

                    }

                    // Property hooks are registered for refused links as well.
                    RegisterPropertyChangeEventForLinkObject(wflink.LinkObject);       
                }
            }
            catch(Exception ex)
            {
                Common.SendLogToServer(ex); 
            }
            return wflink;
        }

        /// <summary>
        /// Regieste events fired on updating different properties of Link WFProperties
        /// </summary>
        /// <param name="oWFLinkObject">WorkflowLink whose events needs to be regstered</param>
        private void RegisterPropertyChangeEventForLinkObject(WorkflowLink oWFLinkObject)
        {
            try
            {
                if (oWFLinkObject != null)
                {
                    // Routes changes on the link and on its LinkHandling and LinkAction
                    // sub-objects, the latter only where Supported, into
                    // LinkObject_PropertyChanged.
                    oWFLinkObject.PropertyChanged += new PropertyChangedEventHandler(LinkObject_PropertyChanged);
                    if (oWFLinkObject.LinkHandling != null && oWFLinkObject.LinkHandling.Supported)
                        oWFLinkObject.LinkHandling.PropertyChanged += new PropertyChangedEventHandler(LinkObject_PropertyChanged);
                    if (oWFLinkObject.LinkAction != null && oWFLinkObject.LinkAction.Supported)
                        oWFLinkObject.LinkAction.PropertyChanged += new PropertyChangedEventHandler(LinkObject_PropertyChanged);
                }
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex); 
            }
        }

        /// <summary>
        /// Hooked to Events from child Items that needs to be added on to sheet
        /// </summary>
        private void WFLink_AddUIElementToSheet(object sender, AddUIElementToSheetEventArgs e)
        {
            try
            {
                if (e.ElementToAdd != null)
                {
                    // The Contains check keeps an element from being added twice. Handled is set
                    // even when the element was already a child.
                    if (!this.WFSheetGrid.Children.Contains(e.ElementToAdd))
                        this.WFSheetGrid.Children.Add(e.ElementToAdd);
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex); 
            }
        }
        #region handle drawing line

        private DragStatus DragStatus
        {
            get
            {
                // Gives the selected link's drag mode, or None when nothing is selected.
                if (LinkSelected != null)
                    return LinkSelected.DraggingAs;
                return DragStatus.None;
            }
        }

        private bool Dragging
        {
            get
            {
                DragStatus dragStatus = DragStatus;
                // Only moving a control or a connection counts as dragging; connecting and
                // deleting do not.
                return dragStatus == DragStatus.MoveUserControl || dragStatus == DragStatus.MoveConnection;
            }
        }
        /// <summary>
        /// Listens to UserControl mouse move, using throttle from 'Common' helper method to throttle events every
        /// 757 ms. Does some viewport offset operations to relocate straightened connection to their proper positions
        /// </summary>
        private void UserControl_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Movement is throttled through Common.TimeChanged. While a connection is being
                // drawn or something is being moved, the pending connection follows the pointer
                // and the viewport scrolls when the pointer nears an edge.
                if (Common.TimeChanged(ref m_iMouseMoveMillisecond, 757))
                {
                    Point pointerOnSheet = e.GetPosition(WFSheetGrid);

                    if (WFLinkConnectionManager.IsActive || Dragging)
                    {
                        // The pointer is measured on WFSheetGrid, and the scale is passed along to
                        // the connection.
                        if (WFLinkConnectionManager.LinkConnection != null)
                            ((WFConnection)(WFLinkConnectionManager.LinkConnection)).Update(pointerOnSheet, m_Scale);

                        double offset;
                        // The vertical check asks whether a horizontal scrollbar is present,
                        // meaning the grid is wider than the viewer, since that bar takes height
                        // from the viewport. The horizontal check does the reverse.
                        if (ViewPortOffsetChanged(pointerOnSheet.Y, SVWFSheet.VerticalOffset, this.SVWFSheet.ActualHeight, ScrollbarVisible(this.SVWFSheet.ActualWidth, this.WFSheetGrid.ActualWidth), out offset))
                            SVWFSheet.ScrollToVerticalOffset(offset);

                        if (ViewPortOffsetChanged(pointerOnSheet.X, SVWFSheet.HorizontalOffset, this.SVWFSheet.ActualWidth, ScrollbarVisible(this.SVWFSheet.ActualHeight, this.WFSheetGrid.ActualHeight), out offset))
                            SVWFSheet.ScrollToHorizontalOffset(offset);

                        // The hand cursor shows only while connecting; moves leave the cursor as
                        // it is.
                        if (WFLinkConnectionManager.IsActive)
                            this.Cursor = Cursors.Hand;
                     }

                }
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex); 
            }
        }

        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Skipped during loading. Once loading ends, the queued ShowWorkflowProperties call
            // runs the same rescale.
            if (!WFLinkConnectionManager.BusyLoading)
                this.OnSliderScaleChanged(null, null);
        }


        private bool ScrollbarVisible(double SVWFSheetSize, double WFSheetGridSize)
        {
            // A scrollbar is taken to be present when the content is larger than the viewer along
            // the other axis.
            return WFSheetGridSize > SVWFSheetSize;
        }

        private bool ViewPortOffsetChanged(double mouseCoordinate, double currentOffset, double actualSize, bool bScrollbarVisible, out double newOffset)
        {
            bool bIsChanged = false;
            // The pointer is made relative to the viewport first, and a visible scrollbar takes 17
            // off the usable size. Within the far 20 pixels the step is the square root of the
            // distance from that band's start. At 20 or more pixels before the start, the step is
            // minus the square root of the distance.
            newOffset = currentOffset;
            mouseCoordinate = mouseCoordinate - currentOffset;

            if (bScrollbarVisible)
                actualSize -= SCROLLBARWIDTH;

            double hackValue = 0;
            if (mouseCoordinate >= actualSize - 20) //positive, 20px from the bottom boundary
                hackValue = Math.Sqrt(mouseCoordinate - actualSize + 20);
            else if (mouseCoordinate <= -20)        //negative
                hackValue = -Math.Sqrt(-mouseCoordinate);

            // Scrolling happens only for steps larger than 4, which needs more than 16 pixels of
            // depth. Example: size 500 with a scrollbar gives 483; a pointer at 520 with offset 0
            // gives the square root of 57, about 7.55, so the new offset is 7.55. A pointer at 100
            // with offset 150 is at -50 and moves the offset to about 142.93.
            if (Math.Abs(hackValue) > 4) //MAGIC NUMBER: this is acceleration (speed) factory, the higher this number is the slower it scrolls. Feel free to touch
            {
                newOffset = Math.Max(0, currentOffset + hackValue); //we don't want to eternally go up the scrollbar, do we?
                bIsChanged = true;
            }

            return bIsChanged;
        }
        #endregion handle drawing line
        

        /// <summary>
        /// This method gets invoked when user releases Left Mouse Button even when dragging them on Sheet
        /// </summary>
        private void UserControl_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Any release over the sheet ends connection drawing. The release point becomes
                // the fallback offset for the next new link.
                CurrentPoint = e.GetPosition(WFSheetGrid);

                this.RemoveMockConnectionControl();

                if (LinkSelected != null)
                    LinkSelected.HideContextMenu();

                WFLinkConnectionManager.CancelLinkConnection();
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
                // The cancel is repeated here, so an exception earlier in the handler does not
                // leave a connection pending.
                WFLinkConnectionManager.CancelLinkConnection();
            }
        }

        /// <summary>
        /// Holds the last mouse-up position on the grid, or the offset given to
        /// AddNewWorkflowLinkToSheet. The from-type completion handler reads it when a reply
        /// carries no context.
        /// </summary>
        public Point CurrentPoint { get; set; }

        /// <summary>
        /// Updates the properties in propertygrid on selection of any of the WFLinks added on sheet
        /// </summary>
        private void OnWFLinkClicked(object sender, RoutedEventArgs e)
        {
            WFLink oWfLink = sender as WFLink;
            if (oWfLink != null)
            {
                // A real click on the already selected link, with the same non-empty key and a
                // non-null event, does nothing. Internal callers pass a null event to force a
                // reload.
                if (LinkSelected != null && !String.IsNullOrEmpty(LinkSelected.LinkObject.ItemKey) && LinkSelected.LinkObject.ItemKey == oWfLink.LinkObject.ItemKey && e != null)
                    return;

                if (LinkSelected != null && LinkSelected != oWfLink)
                {
                    // The previous link is unselected and its context menu hidden before the
                    // selection switches.
                    LinkSelected.Selected = false;
                    LinkSelected.HideContextMenu();
                }

                LinkSelected = oWfLink;

                // The grid load is queued through Common.Dispatcher rather than run inside the
                // click.
                Common.Dispatcher.Dispatch(new DispatcherAction(LoadSelectedLinkInPropertyGrid), null);
            }
        }

        private void LoadSelectedLinkInPropertyGrid(object data)
        {
            // A ForDisplay link first has its full data fetched by key, and
            // OnGetWorkflowLinkFromKeyServiceCallCompleted loads the grid later. Any other link
            // loads at once.
            if (LinkSelected.ForDisplay)
                Common.ServiceProxy.GetWorkflowLinkFromKeyAsync(Common.ServiceToken, LinkSelected.LinkObject.ItemKey);
            else
                LoadWFLinkInPropertyGrid(LinkSelected);
        }

        /// <summary>
        /// Populates the WorkflowLink in PropertyGrid
        /// </summary>
        /// <param name="oWFLinkCnt">WorkflowLink to be Loaded in PropertyGrid</param>
        /// <param name="oLinkResult">WorkflowLink returned from Server if control is not  on client</param>
        private void LoadWFLinkInPropertyGrid(WFLink oWFLinkCnt, WorkflowLink oLinkResult = null)
        {
            if (oWFLinkCnt != null)
            {
                // For a Start link the grid shows the workflow object, so start settings are
                // edited as workflow properties.
                if (oWFLinkCnt.LinkObject.LinkType == LinkTypes.Start)
                    this.WFLinkPGrid.SelectedObject = this.WFObject;
                else
                    this.WFLinkPGrid.SelectedObject = oWFLinkCnt.LinkObject;
            }
        }

        /// <summary>
        /// Gets the LinkProcessingTime for the link depending on ActionCodeKey
        /// </summary>
        private void ServiceProxy_GetActionTypePropertiesCompleted(object sender, GetActionTypePropertiesCompletedEventArgs e)
        {
            try
            {
                if (e.Result != null && e.Result != null)
                {
                    // The action type's days and workday flag go to whichever link is selected
                    // when the reply arrives, and only if it supports processing time.
                    if (LinkSelected.LinkObject.LinkProcessingTime.Supported)
                    {
                        ActionTypeProperties actionTypeProps = e.Result;
                        LinkSelected.LinkObject.LinkProcessingTime.Days = actionTypeProps.RappleTermInDays;
                        LinkSelected.LinkObject.LinkProcessingTime.CountInWorkDays = actionTypeProps.CountInWorkDays;
                    }
                }
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }

        /// <summary>
        /// Hooked to event fired when WorkflowDescription object is updated
        /// </summary>
        private void WFObject_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName.ToUpper())
            {
                case "WORKFLOWNAME":
                case "STARTLINK": //#6643 A change in Workflow.Description for starting link should reflect on List results
                    // The Start link's description mirrors the workflow name whenever either the
                    // name or the StartLink itself changes.
                    this.WFObject.StartLink.DesignerDescription = this.WFObject.WorkflowName;
                    break;
                case "ALLOWPOSTPONEMENT":
                    // The postponement change goes through UpdatePropertyGrid, which sets whether
                    // PostponementDuration is editable.
                    PropertyItem propAllows = this.WFLinkPGrid["AllowPostponement"];
                    UpdatePropertyGrid(propAllows);
                    break;
                case "STATUSTABLEKEY":
                    // Runs only with a selected link that is not an End link. The status value
                    // editor is pointed at the new table, or locked when the key is empty. Then
                    // every link's status value and key are cleared, because they belonged to the
                    // old table.
                    if (LinkSelected != null && LinkSelected.LinkObject.LinkType != LinkTypes.End)
                    {
                        PropertyItem propItem = this.WFLinkPGrid["STATUSTABLEVALUEITEMKEY"];
                        if (propItem != null)
                        {
                            if (!String.IsNullOrEmpty(this.WFObject.StatusTableKey))
                            {
                                propItem.ReadOnly = false;
                                WFDesignerService.DropDownEditor oDDEditor = propItem.CustomEditorToUse as WFDesignerService.DropDownEditor;
                                // The editor's item type is built from the new status table key,
                                // and the change is announced so the drop-down reloads.
                                oDDEditor.ItemType = "TABLEVALUES|" + this.WFObject.StatusTableKey + "|1";
                                propItem.OnNotifyPropertyChange("CustomEditorToUse");
                            }
                            else
                                propItem.ReadOnly = true;
                        }
                        //Handle Empty Status Table
                        foreach (WFLink item in AllWFLinks)
                        {
                            item.LinkObject.StatusTableValue = item.LinkObject.StatusTableValueItemKey = string.Empty;
                        }
                    }
                    break;
                case "RESULTTABLEKEY":
                    // Every End link loses its result value and key, because those values came
                    // from the previous result table.
                    IEnumerable<WorkflowLink> wfItems = AllWFLinks.Where(x => x.LinkObject.LinkType == LinkTypes.End).Select(x => x.LinkObject);
                    if (wfItems != null)
                    {
                        foreach (WorkflowLink endpoint in wfItems)
                        {
                            WorkflowEndPointLink endPointLink = endpoint as WorkflowEndPointLink;
                            if (endPointLink != null)
                                endPointLink.ResultValue = endPointLink.ResultValueItemkey = String.Empty;
                        }
                    }
                    break;
                case "WORKFLOWITEMKEY":
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Updates the PropertyGrid contents depending on the changes in link properties.
        /// </summary>
        private void LinkObject_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                // Switches on the upper-cased property name. The sender can be a link or one of
                // its sub-objects, but most branches act on LinkSelected.
                switch (e.PropertyName.ToUpper())
                {
                    case "HANDLINGTYPE":
                        PropertyItem propItem = this.WFLinkPGrid[e.PropertyName];
                        if (propItem != null)
                            UpdatePropertyGrid(propItem);
                        break;
                    case "ACTIONDESCRIPTION":
                        // Action description and action code exclude each other. A non-empty
                        // description locks ActionCodeKey and clears any code key and code. An
                        // empty description unlocks ActionCodeKey.
                        if (!String.IsNullOrEmpty(LinkSelected.LinkObject.LinkAction.ActionDescription))
                        {
                            //#2560  make actioncode readonly only if theres an actiondescription, NOT VICE VERSA
                            SetReadOnlyProperty("ActionCodeKey", true);

                            if (!String.IsNullOrEmpty(LinkSelected.LinkObject.LinkAction.ActionCodeKey))
                            {
                                propItem = this.WFLinkPGrid["ActionCodeKey"];
                                if (propItem != null)
                                    propItem.Value = String.Empty;

                                LinkSelected.LinkObject.LinkAction.ActionCodeKey = String.Empty;
                                LinkSelected.LinkObject.LinkAction.ActionCode = String.Empty;
                            }
                        }
                        else
                            SetReadOnlyProperty("ActionCodeKey", false);

                        // The sub-description shown on the link follows the description in both
                        // cases.
                        LinkSelected.LinkObject.DesignerSubDescription = LinkSelected.LinkObject.LinkAction.ActionDescription;
                        break;

                    case "ACTIONCODE":
                        // A non-empty code clears the description, becomes the sub-description,
                        // and fetches the action type's processing defaults when the link supports
                        // processing time. The description is cleared before the sub-description
                        // is set, so the code's text is what remains.
                        if (!String.IsNullOrEmpty(LinkSelected.LinkObject.LinkAction.ActionCode))
                        {
                            LinkSelected.LinkObject.LinkAction.ActionDescription = String.Empty;
                            LinkSelected.LinkObject.DesignerSubDescription = LinkSelected.LinkObject.LinkAction.ActionCode;

                            //To get CountinWorkdayes and Days
                            if (LinkSelected.LinkObject.LinkProcessingTime.Supported)
                                Common.ServiceProxy.GetActionTypePropertiesAsync(LinkSelected.LinkObject.LinkAction.ActionCodeKey);
                        }

                        // Outside ComputerActionQueue links, ActionDescription is locked while a
                        // code key is set and unlocked when there is none.
                        if (LinkSelected.LinkObject.LinkType != LinkTypes.ComputerActionQueue)
                        {
                            if (String.IsNullOrEmpty(LinkSelected.LinkObject.LinkAction.ActionCodeKey))
                                SetReadOnlyProperty("ActionDescription", false);
                            else
                                SetReadOnlyProperty("ActionDescription", true);
                        }

                        break;
                    case "HANDLERNAME":
                    case "USERROLENAME":
                    case "USERROLEKEY": //we are listening for Handler/US/UR/DistrType changes
                        // The link's description is re-evaluated for any handler or user-role
                        // change.
                        LinkSelected.EvaluateDescription();
                        //#6959: auxiliary action no descrption
                        
                        if ((WFLinkPGrid["UserRoleKey"].Value).ToString().StartsWith("PARTNERUSERROLE"))
                        {
                            //(PARTNERUSERROLE|P|E|CHAIRMAN|DORNENO Chairman)
                            string[] arrData = ((WFLinkPGrid["UserRoleKey"].Value).ToString()).Split('|');
                            // For a user-role value with the PARTNERUSERROLE prefix, all four
                            // handling fields are locked, and the value is replaced by its second
                            // pipe-separated field. Example: PARTNERUSERROLE|X|Y becomes X. X no
                            // longer has the prefix, so a change notification raised by that write
                            // would not lock the fields again.
                            WFLinkPGrid["HandlingType"].ReadOnly = true;
                            WFLinkPGrid["UserRoleKey"].ReadOnly = true;
                            WFLinkPGrid["HandlerKey"].ReadOnly = true;
                            WFLinkPGrid["DistributionType"].ReadOnly = true;
                            if (arrData.Length > 1)
                                WFLinkPGrid["UserRoleKey"].Value = arrData[1];
                        }
                      

                        break;
                    case "CALLMETHODTYPE":
                    case "STANDARDACTION":
                        LinkSelected.EvaluateDescription();
                        break;
                    case "CHECKLISTNAME":
                        LinkSelected.LinkObject.DesignerSubDescription = ((LinkSelected.LinkObject as WorkflowChecklistLink).ChecklistName);
                        break;
                    case "DECISIONTABLEITEMKEY":
                        // With no original value, the outcomes are simply built. When an existing
                        // table key changes to a different value and the decision already has
                        // paths, DecisionValidationMessage_Closed resets or reverts after the user
                        // answers. With no paths the decision is reset at once. Setting the same
                        // value again does nothing.
                        PropertyItem propBookItem = this.WFLinkPGrid["DECISIONTABLEITEMKEY"];
                        if (propBookItem != null)
                        {
                            if (propBookItem.OriginalValue == null || String.IsNullOrEmpty(propBookItem.OriginalValue.ToString()))
                                LinkSelected.InitOutcomes();
                            else
                                if ((propBookItem.OriginalValue != null && !String.IsNullOrEmpty(propBookItem.OriginalValue.ToString())) && propBookItem.OriginalValue.ToString() != propBookItem.Value.ToString())
                                {
                                    if (LinkSelected.LinkObject.LinkedPaths.Count > 0)
                                    {
                                        DornenoMessageBox wfmsg = new DornenoMessageBox(MessageType.Ok_Cancel, Common.GetResource("WORKFLOW_DECISION_VALIDATION"));
                                        wfmsg.Closed += new EventHandler(DecisionValidationMessage_Closed);
                                        wfmsg.Show();
                                    }
                                    else
                                        ResetDecisionTable();
                                }
                        }
                        break;
                    case "BOOKKEY":
                        // The book changes only for sub-workflow links; UpdatePropertyGrid then
                        // re-points the sub-workflow key editor at the chosen book.
                        if (LinkSelected.LinkObject.LinkType == LinkTypes.SubWorkflow)
                        {
                            PropertyItem piSubWorkflowItemKey = this.WFLinkPGrid["BOOKKEY"];
                            UpdatePropertyGrid(piSubWorkflowItemKey);
                        }
                        break;
                    case "SUBWORKFLOWITEMKEY":
                        // Same rule as the decision table key, applied to a sub-workflow's item
                        // key and its outcomes.
                        PropertyItem subWorkflowBookItem = this.WFLinkPGrid["SUBWORKFLOWITEMKEY"];
                        if (subWorkflowBookItem != null)
                        {
                            if (String.IsNullOrEmpty(subWorkflowBookItem.OriginalValue.ToString()))
                                LinkSelected.InitOutcomes();
                            else
                                if ((subWorkflowBookItem.OriginalValue != null && !String.IsNullOrEmpty(subWorkflowBookItem.OriginalValue.ToString())) && subWorkflowBookItem.OriginalValue.ToString() != subWorkflowBookItem.Value.ToString())
                                {
                                    if (LinkSelected.LinkObject.LinkedPaths.Count > 0)
                                    {
                                        DornenoMessageBox wfmsg = new DornenoMessageBox(MessageType.Ok_Cancel, Common.GetResource("WORKFLOW_DECISION_VALIDATION"));
                                        wfmsg.Closed += new EventHandler(DecisionValidationMessage_Closed);
                                        wfmsg.Show();
                                    }
                                    else
                                        ResetDecisionTable();
                                }
                        }
                        break;
                    case "ITEMPROFILEKEY":
                        // Links with handling refresh the handler-field editor for the new
                        // profile. Links without handling unlock Conditions instead.
                        if (LinkSelected.LinkObject.LinkHandling.Supported)
                        {
                            PropertyItem piItemProfileItemKey = this.WFLinkPGrid[e.PropertyName];
                            if (piItemProfileItemKey != null)
                                UpdatePropertyGrid(piItemProfileItemKey);
                        }
                        else
                        {
                            PropertyItem pi = this.WFLinkPGrid["CONDITIONS"];
                            if (pi != null)
                                pi.ReadOnly = false;
                        }
                        break;
                    case "CHECKLISTITEMKEY":
                        // A new checklist changes the possible outcomes, so they are rebuilt.
                        LinkSelected.InitOutcomes();
                        break;
                    case "DESIGNERSUBDESCRIPTION":
                        // The tooltips on the link's text blocks follow the matching link object
                        // values.
                        LinkSelected.tbSubDescription.SetValue(ToolTipService.ToolTipProperty, LinkSelected.LinkObject.DesignerSubDescriptionToolTip);
                        break;
                    case "STATUSTABLEVALUE":
                        LinkSelected.tbStatusFieldValue.SetValue(ToolTipService.ToolTipProperty, LinkSelected.LinkObject.StatusTableValueToolTip);
                        break;

                    default:
                        break;
                }

                // Computer action links revalidate after every change they raise themselves,
                // whatever the property.
                if (sender is WorkflowComputerActionLink)
                    LinkSelected.Validate();
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }

        private void ResetDecisionTable()
        {
            try
            {
                // Outgoing connections are deleted first, and only when there are paths. Then
                // decisions and used outcomes are cleared, outcomes are rebuilt from the new
                // table, and the description is re-evaluated.
                if (LinkSelected.LinkObject.LinkedPaths.Count > 0)
                    LinkSelected.DeleteAllOutGoingConnection();

                LinkSelected.ResetDecisions();
                LinkSelected.UsedDecisions = new ObservableCollection<DropDownItem>();
                LinkSelected.InitOutcomes();
                LinkSelected.EvaluateDescription();
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }

        void DecisionValidationMessage_Closed(object sender, EventArgs e)
        {
            try
            {
                DornenoMessageBox wfMessage = sender as DornenoMessageBox;
                // A true result resets the decision or sub-workflow. Any other result reverts the
                // edited key of a Decision or SubWorkflow link to its original value, where there
                // is one.
                if (wfMessage.DialogResult.Value)
                {
                    ResetDecisionTable();
                }
                else
                {
                    PropertyItem oPropertyItem = null;

                    if (LinkSelected.LinkObject.LinkType == LinkTypes.Decision)
                        oPropertyItem = this.WFLinkPGrid["DECISIONTABLEITEMKEY"];
                    else if (LinkSelected.LinkObject.LinkType == LinkTypes.SubWorkflow)
                        oPropertyItem = this.WFLinkPGrid["SUBWORKFLOWITEMKEY"];

                    if (oPropertyItem != null && oPropertyItem.OriginalValue != null)
                        oPropertyItem.RevertValue();
                }
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }

        /// <summary>
        /// Updates the two binding property of WFLinkPropertyGrid defined in xaml depending on Link Type of Selected WFLink
        /// </summary>
        private void WFLinkPGrid_OnPropertyListPopulated()
        {
            if (LinkSelected != null)
            {
                // Runs each time the grid fills its list. It reapplies rules the grid does not
                // know about, grouped by the selected link's type.
                if (LinkSelected.LinkObject.LinkType == LinkTypes.ComputerActionQueue || LinkSelected.LinkObject.LinkType == LinkTypes.Decision || LinkSelected.LinkObject.LinkType == LinkTypes.Checklist)
                {
                    PropertyItem piHandlingType = this.WFLinkPGrid["HANDLINGTYPE"];
                    if (piHandlingType != null)
                        UpdatePropertyGrid(piHandlingType);
           
                        // UpdatePropertyGrid has no case for USERROLEKEY or HANDLERKEY, so these
                        // two calls only re-evaluate the link's description.
                        piHandlingType = this.WFLinkPGrid["USERROLEKEY"];
                        if (piHandlingType != null)
                            UpdatePropertyGrid(piHandlingType);
           
                        piHandlingType = this.WFLinkPGrid["HANDLERKEY"];
                        if (piHandlingType != null)
                            UpdatePropertyGrid(piHandlingType);
                }

                // End and Timer links cannot pick a result value while the workflow has no result
                // table.
                if ((LinkSelected.LinkObject.LinkType == LinkTypes.End || LinkSelected.LinkObject.LinkType == LinkTypes.Timer) && String.IsNullOrEmpty(this.WFObject.ResultTableKey))
                {
                    PropertyItem piResultValue = this.WFLinkPGrid["RESULTVALUEITEMKEY"];
                    if (piResultValue != null)
                        piResultValue.ReadOnly = true;
                }

                if (LinkSelected.LinkObject.LinkType == LinkTypes.SubWorkflow)
                {
                    PropertyItem pi = this.WFLinkPGrid["BOOKKEY"];
                    UpdatePropertyGrid(pi);
                }

                if (LinkSelected.LinkObject.LinkType == LinkTypes.Decision || LinkSelected.LinkObject.LinkType == LinkTypes.Activity || LinkSelected.LinkObject.LinkType == LinkTypes.ComputerActionQueue || LinkSelected.LinkObject.LinkType == LinkTypes.Checklist)
                {
                    PropertyItem piActionCode = this.WFLinkPGrid["ActionCodeKey"];
                    if (piActionCode != null)
                        UpdatePropertyGrid(piActionCode);

                    piActionCode = this.WFLinkPGrid["ActionDescription"];
                    if (piActionCode != null)
                        UpdatePropertyGrid(piActionCode);
                }

                // A Start link shows the workflow object in the grid, which is where
                // AllowPostponement comes from.
                if (LinkSelected.LinkObject.LinkType == LinkTypes.Start)
                {
                    PropertyItem piPostpone = this.WFLinkPGrid["AllowPostponement"];
                    if (piPostpone != null)
                        UpdatePropertyGrid(piPostpone);
                }
            }

            // This runs even with no link selected, so the status value stays locked on the
            // workflow view as well.
            if (String.IsNullOrEmpty(this.WFObject.StatusTableKey))
            {
                PropertyItem pi = WFLinkPGrid["STATUSTABLEVALUEITEMKEY"];
                if (pi != null)
                    pi.ReadOnly = true;
            }
        }

        /// <summary>
        /// Updates ProprtyGrid contents on change in property of one or more child Link Object.
        /// </summary>
        private void UpdatePropertyGrid(PropertyItem propItem)
        {
            if (propItem != null)
            {
                // Applies the rule for one property item by its upper-cased name. Afterwards the
                // selected link's description is always re-evaluated.
                switch (propItem.Name.ToUpper())
                {
                    case "HANDLINGTYPE":
                        PropertyItem piHandlingType = this.WFLinkPGrid["HANDLINGTYPE"];
                        if (piHandlingType != null && this.LinkSelected != null)
                        {
                            // None and PreviousHandler lock role, handler and distribution, and
                            // set a handler placeholder. AdvanceHandler leaves only the handler
                            // editable. Basket leaves role and distribution editable.
                            // UserRoleHandler leaves only distribution editable and sets a role
                            // placeholder. Any other value leaves the three flags as they were.
                            if ((WFLinkHandlingTypes)piHandlingType.Value == WFLinkHandlingTypes.None
                                || (WFLinkHandlingTypes)piHandlingType.Value == WFLinkHandlingTypes.PreviousHandler)
                            {
                                this.WFLinkPGrid["UserRoleKey"].ReadOnly = true;
                                this.WFLinkPGrid["HandlerKey"].ReadOnly = true;
                                this.WFLinkPGrid["DistributionType"].ReadOnly = true;

                                if ((WFLinkHandlingTypes)piHandlingType.Value == WFLinkHandlingTypes.None)
                                    LinkSelected.LinkObject.LinkHandling.HandlerKey
                                        = "%HANDLER%";
                                else
                                    LinkSelected.LinkObject.LinkHandling.HandlerKey
                                        = "%PREVHANDLER%";
                            }
                            else if ((WFLinkHandlingTypes)piHandlingType.Value == WFLinkHandlingTypes.AdvanceHandler) //#7398
                            {
                                this.WFLinkPGrid["UserRoleKey"].ReadOnly = true;
                                this.WFLinkPGrid["HandlerKey"].ReadOnly = false;
                                this.WFLinkPGrid["DistributionType"].ReadOnly = true;
                            }
                            else if ((WFLinkHandlingTypes)piHandlingType.Value == WFLinkHandlingTypes.Basket)
                            {
                                this.WFLinkPGrid["UserRoleKey"].ReadOnly = false;
                                this.WFLinkPGrid["HandlerKey"].ReadOnly = true;
                                this.WFLinkPGrid["DistributionType"].ReadOnly = false;
                            }
                            else if ((WFLinkHandlingTypes)piHandlingType.Value == WFLinkHandlingTypes.UserRoleHandler)
                            {
                                this.WFLinkPGrid["UserRoleKey"].ReadOnly = true;
                                this.WFLinkPGrid["HandlerKey"].ReadOnly = true;
                                this.WFLinkPGrid["DistributionType"].ReadOnly = false;
                                LinkSelected.LinkObject.LinkHandling.UserRoleKey = "%USERROLE%";
                            }

                            // HandlerField and ItemProfileKey are editable only for None and
                            // UserRoleHandler.
                            if ((WFLinkHandlingTypes)piHandlingType.Value == WFLinkHandlingTypes.None || (WFLinkHandlingTypes)piHandlingType.Value == WFLinkHandlingTypes.UserRoleHandler) //#7401
                            {
                                PropertyItem piItemProfile = this.WFLinkPGrid["ItemProfileKey"];
                                this.WFLinkPGrid["HandlerField"].ReadOnly = piItemProfile.ReadOnly = false;
                            }
                            else
                            {
                                PropertyItem piItemProfile = this.WFLinkPGrid["ItemProfileKey"];
                                this.WFLinkPGrid["HandlerField"].ReadOnly = piItemProfile.ReadOnly = true;
                            }

                            // Recurses once into the ITEMPROFILEKEY case, so the handler-field
                            // editor matches the new handling type. That case never recurses back.
                            propItem = this.WFLinkPGrid["ItemProfileKey"];  // So that ItemProfile CustomTreeView is populated with correct values
                            if (propItem != null)
                                UpdatePropertyGrid(propItem);
                        }
                        break;
                    case "BOOKKEY":
                        PropertyItem piSubWorkflowItemKey = this.WFLinkPGrid["SUBWORKFLOWITEMKEY"];
                        // With a book chosen, the sub-workflow key drop-down gets an item type
                        // built from the book editor's item type, or from the link's BookType when
                        // that is empty. Without a book, only a Value change is announced.
                        if (propItem != null && piSubWorkflowItemKey != null && piSubWorkflowItemKey.CustomEditorToUse != null
                            && !String.IsNullOrEmpty(propItem.Value.ToString()))
                        {
                            Type oEditorType = piSubWorkflowItemKey.CustomEditorToUse.GetType();

                            WFDesignerService.DropDownEditor oDDEditor = new WFDesignerService.DropDownEditor();

                            if (typeof(WFDesignerService.DropDownEditor).IsAssignableFrom(oEditorType))
                            {
                                oDDEditor = piSubWorkflowItemKey.CustomEditorToUse as WFDesignerService.DropDownEditor;

                                string data = ((WFDesignerService.TreeViewEditor)propItem.CustomEditorToUse).ItemType;
                                if (string.IsNullOrEmpty(data))
                                    data = (LinkSelected.LinkObject as WorkflowSubWorkflowLink).BookType;

                                oDDEditor.ItemType = "WORKFLOW|" + data + "|SUBWORKFLOWDECISIONS|";
                                piSubWorkflowItemKey.OnNotifyPropertyChange("CustomEditorToUse");
                            }
                        }
                        else
                            propItem.OnNotifyPropertyChange("Value");
                        break;
                    case "ACTIONCODEKEY":
                        if (propItem != null)
                        {
                            WFDesignerService.DropDownEditor oDDEditor = propItem.CustomEditorToUse as WFDesignerService.DropDownEditor;
                            // The action code drop-down lists the actions that belong to the
                            // workflow's item type.
                            oDDEditor.ItemType = this.WFObject.WorkflowItemType + "ACTION";
                            propItem.OnNotifyPropertyChange("CustomEditorToUse");
                        }
                        break;
                    case "ACTIONDESCRIPTION":
                        // Queue links always have a read-only description. For other links,
                        // whichever of code key and description is filled locks the other; with
                        // both empty, the flags are left as they are.
                        if (LinkSelected.LinkObject.LinkType == LinkTypes.ComputerActionQueue) //#2560
                        {
                            propItem.ReadOnly = true;
                            break;
                        }
                        if (!String.IsNullOrEmpty(LinkSelected.LinkObject.LinkAction.ActionCodeKey))
                            SetReadOnlyProperty("ActionDescription", true);
                        else if (!String.IsNullOrEmpty(LinkSelected.LinkObject.LinkAction.ActionDescription))
                            SetReadOnlyProperty("ActionCodeKey", true);
                        break;
                    case "ALLOWPOSTPONEMENT":
                        if (propItem != null)
                        {
                            // The postponement duration is editable only while postponement is
                            // allowed.
                            if ((bool)propItem.Value)
                                this.WFLinkPGrid["PostponementDuration"].ReadOnly = false;
                            else
                                this.WFLinkPGrid["PostponementDuration"].ReadOnly = true;
                        }
                        break;
                    case "ITEMPROFILEKEY":
                        // Points the handler-field drop-down at the chosen profile's fields, using
                        // the user-role method for UserRoleHandler links.
                        if (LinkSelected.LinkObject.LinkHandling.Supported)
                        {
                            PropertyItem piHandler = this.WFLinkPGrid["HandlerField"];
                            if (propItem != null && piHandler != null && piHandler.CustomEditorToUse != null
                                && !String.IsNullOrEmpty(propItem.Value.ToString()))
                            {
                                Type oEditorType = piHandler.CustomEditorToUse.GetType();

                                WFDesignerService.DropDownEditor oDDEditor = new WFDesignerService.DropDownEditor();

                                if (typeof(WFDesignerService.DropDownEditor).IsAssignableFrom(oEditorType))
                                {
                                    oDDEditor = piHandler.CustomEditorToUse as WFDesignerService.DropDownEditor;
                                    string sItemKey = propItem.Value.ToString();
                                    string wcfMethod = "GETUSERTABLEFIELDS";
                                    if(LinkSelected.LinkObject.LinkHandling.HandlingType == WFLinkHandlingTypes.UserRoleHandler)
                                    {
                                        wcfMethod = "GETUSERROLETABLEFIELDS";
                                    }
                                    string itemType = "PROFILEFIELDS|" + sItemKey + "|" + wcfMethod;
                                    // The current handler field is cleared only when the editor
                                    // held something other than the bare PROFILEFIELDS value or
                                    // this same string. Example: switching from profile A to
                                    // profile B empties the field, while refreshing A keeps it.
                                    if (!Common.StringsAreEqual(oDDEditor.ItemType, "PROFILEFIELDS") && !Common.StringsAreEqual(oDDEditor.ItemType, itemType))
                                        piHandler.Value = string.Empty;
                                    oDDEditor.ItemType = itemType;
                                    piHandler.OnNotifyPropertyChange("CustomEditorToUse");
                                }
                            }
                        }
                        break;
                }

                if (LinkSelected != null)
                    LinkSelected.EvaluateDescription();
            }
        }

        private void SetReadOnlyProperty(string sPropertyItemName, bool bReadOnly)
        {
            try
            {
                // A null or empty name, or a name the grid does not know, is ignored.
                if (sPropertyItemName != null && sPropertyItemName.Length > 0)
                {
                    PropertyItem oPropertyItem = this.WFLinkPGrid[sPropertyItemName];
                    if (oPropertyItem != null)
                        oPropertyItem.ReadOnly = bReadOnly;
                }
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }

        #endregion Methods

        #region Save

        /// <summary>
        /// Saves Worklflow to Server
        /// </summary>
        public bool ValidateAndSaveWorkflow()
        {
            // Returns true without doing anything when no workflow is loaded or a save is already
            // running. Otherwise it returns the validation result, and by then a passing
            // validation has already started the save chain.
            if (WFObject != null)
            {
                if (!m_bIsSavingWorkflow)
                {
                    // The flag blocks a second save while one is running. It is cleared when the
                    // save ends or is given up.
                    m_bIsSavingWorkflow = true;
                    return ValidateWFLinks();
                }
            }
            return true;
        }

        private void CommitWorkflow()
        {
            // First step of the save chain. The progress text uses the counters as they stand,
            // before CommitWorkflowLinks resets them.
            IsBusy = true;
            Common.ServiceProxy.SetAppContextForStorageAsync(new CallBackContext { Caller = this });//Delegare object is used to ensure processing of result for only those calls which corresponds to this object 
            ProgressMessage = String.Format(Common.GetResource("SAVINGLINKSMSG"), TotalLinkSavedOnServer, TotalLinkLoadedOnClient);
        }

        /// <summary>
        /// Saves all WF Links responsible for creating workflow network on server
        /// </summary>
        public void CommitWorkflowLinks()
        {
            TotalLinkSavedOnServer = 0;
            // AllWFLinks is rebuilt from the grid's WFLink children in child order, which becomes
            // the 1-based save sequence. With no children, no save call is made.
            if (WFSheetGrid.Children != null && WFSheetGrid.Children.Count > 0)
            {
                TotalLinkLoadedOnClient = 0;
                AllWFLinks = new ObservableCollection<WFLink>();
                foreach (UIElement element in WFSheetGrid.Children)
                {
                    if(typeof(WFLink).IsAssignableFrom(element.GetType()))
                        AllWFLinks.Add(element as WFLink);
                }
                TotalLinkLoadedOnClient = AllWFLinks.Count;
                // The start link takes the workflow start link's status value key before it is sent.
                foreach (WFLink oWFLink in AllWFLinks)
                {
                    if (oWFLink.LinkObject.LinkType == LinkTypes.Start)
                        oWFLink.LinkObject.StatusTableValueItemKey = WFObject.StartLink.StatusTableValueItemKey;
                }
                // Only the first save is sent now; each completion sends the next one.
                SaveWorkflowLink(AllWFLinks[0], 1);
            }
        }

        public void SaveWorkflowLink(WFLink UILinkToSave, int iUILinkSequence)
        {
            if (UILinkToSave != null)
            {
                // Until BeginSave has returned, this key is whatever m_sNewWorkflowKey held
                // before.
                UILinkToSave.LinkObject.ParentKey = m_sNewWorkflowKey; // This is needed to mark the workflow==0 condition on Conditions object otherwise proper xml data is not generated for first time save.

                // Some properties are stripped from the link for the call and kept in
                // m_SaveWFLinkData until the reply arrives.
                m_SaveWFLinkData = KeepWorkflowLinkDataDuringWcfCall.ClearWorkflowLinkPropertiesBeforeWcfCall(UILinkToSave.LinkObject);

                if (UILinkToSave.ForDisplay)
                {
                    // The workflow link is only for display, no need to send the entire object
                    UnchangedWorkflowLinkData data = new UnchangedWorkflowLinkData();
                    // A ForDisplay link sends only its sequence, item key, parent key and location
                    // instead of the whole object.
                    data.NewSequence = iUILinkSequence;
                    data.ItemKey = UILinkToSave.LinkObject.ItemKey;
                    data.ParentKey = m_sNewWorkflowKey;
                    data.Location = UILinkToSave.LinkObject.Location;
                    Common.ServiceProxy.SaveUnchangedWorkflowLinkAsync(String.Empty, data, String.Empty/*for logging*/);
                }
                else
                {
                    Common.ServiceProxy.SaveWorkflowLinkAsync(String.Empty, UILinkToSave.LinkObject, iUILinkSequence, String.Empty /*sMessage used for checking in Logdata*/);
                }
            }
        }

        /// <summary>
        /// Calls SaveWorkflowLinkCompleted to process the return result from the async call
        /// </summary>
        private void OnSaveWorkflowLinkCompleted(object sender, SaveWorkflowLinkCompletedEventArgs e)
        {
            // An error or cancellation is passed on as null, which SaveWorkflowLinkCompleted
            // treats as a failed save.
            SaveWorkflowLinkCompleted(e.Error == null && !e.Cancelled ? e.Result : null);
        }

        private void OnSaveUnchangedWorkflowLinkCompleted(object sender, SaveUnchangedWorkflowLinkCompletedEventArgs e)
        {
            SaveWorkflowLinkCompleted(e.Result);
        }

        private void SaveWorkflowLinkCompleted(SaveWorkflowLinkResult result)
        {
            // Each reply is applied to AllWFLinks[TotalLinkSavedOnServer]. That is correct because
            // only one save is outstanding. Example with 3 links: the first reply updates index 0,
            // raises the count to 1 and sends index 1 with sequence 2; the third reply raises it
            // to 3.
            if (result != null && !String.IsNullOrEmpty(result.ItemKey))
            {
                if (!IsBusy)
                    IsBusy = true;

                if (!String.IsNullOrEmpty(result.ItemKey))
                {
                    WFLink oWFLinkCnt = AllWFLinks[TotalLinkSavedOnServer];
                    TotalLinkSavedOnServer = TotalLinkSavedOnServer + 1;
                    ProgressMessage = String.Format(Common.GetResource("SAVINGLINKSMSG"), TotalLinkSavedOnServer, TotalLinkLoadedOnClient);

                    // Restore critical properties that have been deleted to prevent failing invocations.
                    if(m_SaveWFLinkData != null)
                        m_SaveWFLinkData = m_SaveWFLinkData.RestoreWorkflowLinkPropertiesAfterWcfCall(oWFLinkCnt.LinkObject, result.Conditions);

                    // The server's item key replaces the client key, so the path commit that
                    // follows sends server keys.
                    oWFLinkCnt.LinkObject.ItemKey = result.ItemKey;
                    oWFLinkCnt.LinkObject.State = ObjectState.Modified;

                    // The next link is sent only while unsaved links remain.
                    if (TotalLinkSavedOnServer < TotalLinkLoadedOnClient)
                        SaveWorkflowLink(AllWFLinks[TotalLinkSavedOnServer], TotalLinkSavedOnServer + 1);
                }
            }
            else
            {
                // A failed link save ends the save the same way as a failed path commit.
                DornenoMessageBox wfmsg = new DornenoMessageBox(MessageType.Error, Common.GetResource("SAVEWORKFLOWERROR"));
                wfmsg.Show();
                m_bIsSavingWorkflow = false;
                // EndSaveWorkflow is still called, so its completion clears IsBusy, writes
                // m_sNewWorkflowKey into WFObject.ItemKey and resets the storage context.
                Common.ServiceProxy.EndSaveWorkflowAsync(string.Empty, m_sNewWorkflowKey);
                return;
            }

            // This runs after every successful completion. Once the saved count
            // reaches the total, the chain moves from saving links to saving their paths. With one
            // link of three saved (1 < 3), nothing more happens here.
            if (TotalLinkSavedOnServer >= TotalLinkLoadedOnClient)
                CommitAllLinkConnections();
        }

        /// <summary>
        /// Saves connections among the WFLinks defined in sheet on server
        /// </summary>
        private void CommitAllLinkConnections()
        {
            // The counters are reused for the path phase. One CommitLinkedPath call is made per
            // link, including links with no paths, which send an empty collection.
            TotalLinkSavedOnServer = 0;

            if (this.AllWFLinks != null && this.AllWFLinks.Count > 0)
            {
                TotalLinkLoadedOnClient = this.AllWFLinks.Count;
                CommitWFLinkPaths(this.AllWFLinks[0]);
            }
            else
                this.IsBusy = false;
        }

        /// <summary>
        /// Sets up the data needed to link the specified pair of links and hands it to the WCF call
        /// </summary>
        private void CommitWFLinkPaths(WFLink UILinkToSave)
        {
            if (UILinkToSave != null)
            {
                // Only keys are sent. Each path is copied into a new WFLinkPath with the source
                // and target item keys set during link save, plus outcome, sequence and status
                // value.
                ObservableCollection<WFLinkPath> PathCollection = new ObservableCollection<WFLinkPath>();

                //Creating WFLinkPath collection
                if (UILinkToSave.LinkObject.LinkedPaths != null)
                {
                    foreach (WFLinkPath oTempWFLinkPath in UILinkToSave.LinkObject.LinkedPaths)
                    {
                        try
                        {

                            WFLinkPath wfLinkPath = new WFLinkPath()
                            {
                                TargetLinkKey = oTempWFLinkPath.Target.ItemKey,
                                SourceLinkKey = oTempWFLinkPath.Source.ItemKey,
                                Outcome = oTempWFLinkPath.Outcome,
                                SequenceNo = oTempWFLinkPath.SequenceNo,
                                StatusValueItemkey = oTempWFLinkPath.StatusValueItemkey
                            };
                            // A path whose copy fails, for example with a null Target, is left out
                            // of the collection.
                            PathCollection.Add(wfLinkPath);
                        } catch{}
                    }
                }

                //Begin save on server to create new workflow links
                Common.ServiceProxy.CommitLinkedPathAsync(String.Empty, PathCollection);
            }
        }

        /// <summary>
        /// Processes result from asynchronous webservice call Common.ServiceProxy.CommitLinkedPath
        /// </summary>
        private void OnCommitLinkedPathServiceCallCompleted(object sender, CommitLinkedPathCompletedEventArgs e)
        {
            // The path phase uses the same chain pattern as link saving: count, update progress,
            // send the next link. No caller filter is applied.
            if (e.Result)
            {
                this.TotalLinkSavedOnServer = this.TotalLinkSavedOnServer + 1;
                ProgressMessage = String.Format(Common.GetResource("SAVINGLINKPATHSMSG"), this.TotalLinkSavedOnServer, this.TotalLinkLoadedOnClient);

                if (TotalLinkSavedOnServer < TotalLinkLoadedOnClient)
                    CommitWFLinkPaths(this.AllWFLinks[this.TotalLinkSavedOnServer]);
            }
            else
            {
                // The Closed handler finds the saving flag already cleared below, so confirming
                // does not start another commit.
                DornenoMessageBox wfmsg = new DornenoMessageBox(MessageType.Error, Common.GetResource("SAVEWORKFLOWERROR"));
                wfmsg.Closed += new EventHandler(wfmsg_Closed);
                wfmsg.Show();
            }

            // Either the last link or a failure ends the save. On failure, an empty workflow key
            // goes to EndSaveWorkflow.
            if (TotalLinkSavedOnServer >= TotalLinkLoadedOnClient || e.Result == false)
            {
                m_bIsSavingWorkflow = false;
                // The flag is cleared before the final call, so another ValidateAndSaveWorkflow
                // can start only after this save is over.
                Common.ServiceProxy.EndSaveWorkflowAsync(e.Result ? WFObject.ItemKey : string.Empty, m_sNewWorkflowKey);
            }
        }

        /// <summary>
        /// Calls event OnCommitWorkflowCompleted when workflow is saved successfuly
        /// </summary>
        private void OnBeginSaveCompleted(object sender, BeginSaveCompletedEventArgs e)
        {
            try
            {
                // A null or empty key from BeginSave stops the chain here.
                if (!String.IsNullOrEmpty(e.Result))
                {
                    // OnCommitWorkflowCompleted subscribers receive the new key before any link is
                    // saved.
                    if (this.OnCommitWorkflowCompleted != null)
                        this.OnCommitWorkflowCompleted(this ,new CommitWorkflowEventArgs { NewWorkflowItemKey = e.Result });

                    m_sNewWorkflowKey = e.Result;
                    this.TotalLinkSavedOnServer = 0;
                    CommitWorkflowLinks();
                }
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }


        private void OnEndSaveWorkflowServiceCallCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Clears busy and copies BeginSave's key into the workflow, whether the save ended
            // normally or after a failure.
            IsBusy = false;
            this.WFObject.ItemKey = m_sNewWorkflowKey;  // Critical to update the workflow key

            // Reset appcontext after commit of workflow is done.
            Common.ServiceProxy.ResetAppContextForStorageAsync(this.StorageContext, new CallBackContext { Caller = this });

            // Raised last, after the storage reset has been requested.
            if (this.OnCommitWorkflowLinksCompleted != null)
                this.OnCommitWorkflowLinksCompleted(this, new EventArgs());
        }
        #endregion Save

        #region Load

        public void LoadWorkflow(string sWorkflowItemKey)
        {
            try
            {
                // An empty key does nothing. BusyLoading then stays true until the links and
                // connections are loaded or the workflow turns out to have no links.
                if (!string.IsNullOrEmpty(sWorkflowItemKey))
                {
                    WFLinkConnectionManager.BusyLoading = true;
                    TotalLinkLoadedOnClient = 0;
                    // The zoom is set back to 100% before the workflow request goes out.
                    ScaleSlider.Value = 1.0; // Set 100%
                    Common.ServiceProxy.GetWorkflowAsync(String.Empty, sWorkflowItemKey);
                }
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }

        /// <summary>
        /// Processes result from asynchronous webservice call Common.ServiceProxy.GetWorkflow
        /// </summary>
        private void OnGetWorkflowServiceCallCompleted(object sender, GetWorkflowCompletedEventArgs e)
        {
            try
            {
                // The result replaces WFObject even when it is null, which also updates the grid.
                // Only a non-null result starts loading the sheet.
                WFObject = e.Result;
                if (WFObject != null)
                    LoadWorkflowInSheet();
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }

        #endregion Load

        #region Slider Scale & Position

        /// <summary>
        /// Gets fired when there are changes in slider value, it rescales the controls in sheet.
        /// </summary>
        private void OnSliderScaleChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            try
            {
                if (this.ScaleSlider != null)
                {
                    // The label shows the value rounded to two decimals as a percentage. Example:
                    // 0.5 shows 50%, and 1.25 shows 125%.
                    if (this.TBSliderRatio != null)
                        this.TBSliderRatio.Text = Math.Round((this.ScaleSlider.Value), 2) * 100 + "%";

                    m_Scale.ScaleX = ScaleSlider.Value;
                    m_Scale.ScaleY = ScaleSlider.Value;

                    // The size measurement is skipped while a load is running.
                    if (!WFLinkConnectionManager.BusyLoading)
                    {
                        Size currentSize = GetAllWFLInksSize();
                    }

                    if (LinkSelected != null && !WFLinkConnectionManager.BusyLoading)
                    {
                        // Example: a link at X 300 with scale 2 has centre (300 + 75) * 2 = 750.
                        // With a viewport of 800 and a wide enough grid, the offset becomes 750 -
                        // 400 = 350.
                        double horizLinkPos = (LinkSelected.Position.X + 75) * m_Scale.ScaleX;  // Looking at the center of the retangle
                        SVWFSheet.ScrollToHorizontalOffset(CenterLinkOffset(horizLinkPos, this.WFSheetGrid.Width, this.SVWFSheet.ActualWidth));

                        double vertLinkPos = (LinkSelected.Position.Y + 25) * m_Scale.ScaleY;
                        SVWFSheet.ScrollToVerticalOffset(CenterLinkOffset(vertLinkPos, this.WFSheetGrid.Height, this.SVWFSheet.ActualHeight));
                    }
                    else
                    {
                        // With no selection, or during a load, the view returns to the top-left
                        // corner.
                        SVWFSheet.ScrollToHorizontalOffset(0);
                        SVWFSheet.ScrollToVerticalOffset(0);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }

        private double CenterLinkOffset(double centerPos, double sheetGridSize, double viewportSize)
        {
            // Returns 0 when the grid fits within the viewport minus the scrollbar width.
            // Otherwise it places centerPos in the middle of the viewport, clamped at 0.
            if (sheetGridSize > (viewportSize - SCROLLBARWIDTH))
                return Math.Max(0, centerPos - viewportSize / 2); // Make sure that the offset is not negative.
            else
                return 0;
        }

        /// <summary>
        /// Gets the height and width on Canvas by probing all links on sheet.
        /// </summary>
        /// <returns></returns>
        private Size GetAllWFLInksSize()
        {
            Size rectSize = new Size(0, 0);
            // Takes the largest link X plus 366 and the largest link Y plus 94. With no links it
            // returns (0,0). Example: links at X 100 and X 500 give a width of 866.
            for (int i = 0; i < this.WFSheetGrid.Children.Count; i++)
            {
                WFLink wflink = this.WFSheetGrid.Children[i] as WFLink;
                if (wflink != null)
                {
                    rectSize.Width = Math.Max(rectSize.Width, wflink.Position.X + 366);
                    rectSize.Height = Math.Max(rectSize.Height, wflink.Position.Y + 94);
                }
            }
            return rectSize;
        }

        private void SliderPanel_MouseEnter(object sender, MouseEventArgs e)
        {
            SliderFadeIn.Begin();
        }

        private void SliderPanel_MouseLeave(object sender, MouseEventArgs e)
        {
            SliderFadeOut.Begin();
        }

        private void ScaleSlider_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // A positive delta zooms in by SmallChange. Zero or a negative delta zooms out by the
            // same step.
            if (e.Delta > 0)
            {
                this.ScaleSlider.Value = this.ScaleSlider.Value + this.ScaleSlider.SmallChange;
            }
            else
            {
                this.ScaleSlider.Value = this.ScaleSlider.Value - this.ScaleSlider.SmallChange;
            }
        }
        private void ToggleButton_Click(object sender, RoutedEventArgs e)
        {
        }

        private void BtnRestoreScale_Click(object sender, RoutedEventArgs e)
        {
            // Sets the zoom back to 100%.
            ScaleSlider.Value = 1;
        }
        #endregion Slider Scale & Position

        #region IsBusy Property

        /// <summary>
        /// IsBusy is a dependency property, so the XAML bindings on the progress indicator follow
        /// it.
        /// </summary>
        public bool IsBusy
        {
            get { return (bool)GetValue(IsBusyProperty); }
            set { SetValue(IsBusyProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="IsBusy"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty IsBusyProperty =
            DependencyProperty.Register("IsBusy", typeof(bool), typeof(WFSheet), 
                new PropertyMetadata(IsBusyPropertyChanged));

        /// <summary>
        /// Any change forces a layout pass on the progress indicator.
        /// </summary>
        private static void IsBusyPropertyChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            (sender as WFSheet).BIProgress.UpdateLayout();
        }

        #endregion IsBusy Property

        public static readonly DependencyProperty ProgressMessageProperty =
            DependencyProperty.Register("ProgressMessage", typeof(string), typeof(WFSheet),
                new PropertyMetadata(new PropertyChangedCallback(ProgressMessagePropertyChanged)));

        public string ProgressMessage
        {
            get { return (string)GetValue(ProgressMessageProperty); }
            set { SetValue(ProgressMessageProperty, value); }
        }

        private static void ProgressMessagePropertyChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            var headline = sender as WFSheet;
            // The text block is updated directly from the new value, not through a binding.
            headline.TBProgress.Text = args.NewValue.ToString();
        }

        /// <summary>
        /// The number of link keys taken when the batched load starts.
        /// </summary>
        private int TotalLinks { get; set; }

        /// <summary>
        /// Reused by phase: controls placed during load, then sources processed during connection
        /// load, then the size of the save list in both save phases.
        /// </summary>
        private int TotalLinkLoadedOnClient { get; set; }

        /// <summary>
        /// Items finished in the current save phase. It is also the index of the next AllWFLinks
        /// entry to send.
        /// </summary>
        private int TotalLinkSavedOnServer { get; set; }
    }
}
