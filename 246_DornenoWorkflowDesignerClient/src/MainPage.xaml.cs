/*
 * Hosts the designer page and registers it with browser script as WFDesignerPage. Script passes an
 * auth token, and a successful check loads the workflow named in the query string into the main
 * sheet. Script can then commit the workflow, read or set user rights and read its name. Commit
 * events raised by the sheet are re-raised to script. Link buttons are dragged out of the toolbar
 * through a drag state that mouse down, move and up advance in turn, and all three share the
 * start-position fields.
 */
using System;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Input;
using Dorneno.Workflow.Designer.Client.WFDesignerService;
using Dorneno.Workflow.Designer.Client.Controls;
using System.Collections.Generic;
using System.Windows;

#pragma warning disable 1591

namespace Dorneno.Workflow.Designer.Client
{
    [ScriptableType]
    public partial class MainPage : Page
    {
        /// <summary>
        /// These hold the button margin and the cursor position at mouse down. Move and up add the
        /// cursor's travel since then to the start margin to place the button.
        /// </summary>
        private Point OrgPosition;
        private Point OrgCursorLocation;

        /// <summary>
        /// The state goes from NoDrag to AboutToDrag on mouse down, to Dragging on the first move,
        /// and back to NoDrag on release.
        /// </summary>
        private DragStatus m_DragStatus = DragStatus.NoDrag;

        public DragStatus DraggingAs
        {
            get { return m_DragStatus; }
            set { m_DragStatus = value; }
        }


        public MainPage()
        {
            InitializeComponent();

            //Register ScriptableType in HTML
            HtmlPage.RegisterScriptableObject("WFDesignerPage", this);
        }

        [ScriptableMember]
        public bool SetAuthToken(string sToken)
        {
            // A null or empty token starts nothing, yet true is still returned. The outcome of a
            // real check arrives later in the completion handler.
            if (!String.IsNullOrEmpty(sToken))
            {
                Common.ServiceProxy.AuthenticateCompleted += new EventHandler<Dorneno.Workflow.Designer.Client.WFDesignerService.AuthenticateCompletedEventArgs>(ServiceProxy_AuthenticateCompleted);
                Common.ServiceProxy.AuthenticateAsync(sToken);
            }
            return true;
        }

        void ServiceProxy_AuthenticateCompleted(object sender, Dorneno.Workflow.Designer.Client.WFDesignerService.AuthenticateCompletedEventArgs e)
        {
            // Only a finished, error-free call that returned true loads the workflow. Otherwise
            // the progress control is set busy and the localized authentication error is shown.
            if (e.Error == null && !e.Cancelled && e.Result)
                LoadWorkflow();
            else
            {
                BIProgress.IsBusy = true;
                this.TbMessage.Text = Common.GetResource("AUTHENTICATIONERROR");
            }
        }

        private void LoadWorkflow()
        {
            //Test Mode
            string sWorkflowItemKey = Common.RunningInSimulator ? "71C463FF20CF474DA317195847CD6CE0" : String.Empty;

            // An ITEM_KEY query value overrides the default key, which is a fixed test key only in
            // the simulator.
            if (HtmlPage.Document.QueryString.ContainsKey("ITEM_KEY"))
                sWorkflowItemKey = HtmlPage.Document.QueryString["ITEM_KEY"];

            this.WFMainSheet.LoadWorkflow(sWorkflowItemKey);
        }

        //--Scriptable Members--
        [ScriptableMember]
        public event EventHandler<CommitWorkflowEventArgs> OnCommitWorkflowCompleted = null;

        [ScriptableMember]
        public event EventHandler<EventArgs> OnCommitWorkflowLinksCompleted = null;

        #region Dragging Links
        /// <summary>
        /// Moves the pressed toolbar button into the root grid, spanning two rows and two columns,
        /// and places it by margin at the cursor. It then captures the mouse, so move and up events
        /// keep reaching the button while the cursor is over other elements.
        /// </summary>
        private void WFMainToolBar_ButtonMouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                WFLinkToolBarButton oWFLinkToolBarButton = sender as WFLinkToolBarButton;

                oWFLinkToolBarButton.MouseLeftButtonUp += new MouseButtonEventHandler(oCnt_MouseLeftButtonUp);
                oWFLinkToolBarButton.MouseMove += new MouseEventHandler(oCnt_MouseMove);

                Grid.SetRow(oWFLinkToolBarButton, 0);
                Grid.SetColumn(oWFLinkToolBarButton, 0);
                Grid.SetColumnSpan(oWFLinkToolBarButton, 2);
                Grid.SetRowSpan(oWFLinkToolBarButton, 2);

                oWFLinkToolBarButton.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                oWFLinkToolBarButton.VerticalAlignment = System.Windows.VerticalAlignment.Top;
                oWFLinkToolBarButton.Margin = new Thickness() { Left = e.GetPosition(null).X, Top = e.GetPosition(null).Y };

                LayoutRoot.Children.Add(oWFLinkToolBarButton);  // Add Link Button to layout root

                (sender as WFLinkToolBarButton).CaptureMouse();  // Set Mouse Capture to DragDrop Button

                DraggingAs = DragStatus.AboutToDrag;

                // This is recorded after the margin is set, so the start position equals the click
                // point.
                this.OrgPosition = new Point(oWFLinkToolBarButton.Margin.Left, oWFLinkToolBarButton.Margin.Top);
                this.OrgCursorLocation = e.GetPosition(null);
            }
            catch (Exception ex)
            {
                // Errors are sent to the server log instead of reaching the user.
                Common.SendLogToServer(ex);
            }
        }

        void oCnt_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                WFLinkToolBarButton Child = sender as WFLinkToolBarButton;
                if (Child != null)
                {
                    // The state is reset and capture released first. The button then leaves the
                    // root grid before the code decides whether to add a link.
                    DraggingAs = DragStatus.NoDrag;

                    (sender as WFLinkToolBarButton).ReleaseMouseCapture();

                    Canvas.SetZIndex(sender as WFLinkToolBarButton, 0);
                    LayoutRoot.Children.Remove(sender as WFLinkToolBarButton);

                    // get Link Button current Position
                    Point CurrentPoint = e.GetPosition(null);
                    double X_Displacement = CurrentPoint.X - this.OrgCursorLocation.X;
                    double Y_Displacement = CurrentPoint.Y - this.OrgCursorLocation.Y;
                    double btnX = this.OrgPosition.X + X_Displacement;
                    double btnY = this.OrgPosition.Y + Y_Displacement;
                    // The drop point handed to the sheet is moved left by the button's width.
                    if (!double.IsNaN(Child.ActualWidth))
                        CurrentPoint.X = CurrentPoint.X - Child.ActualWidth;

                    // A link is added only when the button's left edge has passed the toolbar's
                    // width. For example, a start margin of 20 and a cursor moving from 20 to 300
                    // give btnX 300, which is beyond a 150-wide toolbar. A NaN width skips the
                    // check.
                    if (double.IsNaN(WFLinksToolBar.ActualWidth) || btnX > WFLinksToolBar.ActualWidth) // workaround IE,FF,Chrome (sometimes ActualWidth is NaN)
                        WFMainSheet.AddNewWorkflowLinkToSheet(Child.LinkType, CurrentPoint);
                }
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }

        void oCnt_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // set Drag Status
                if (DraggingAs == DragStatus.AboutToDrag) { DraggingAs = DragStatus.Dragging; }

                // Drag Link Button
                if (DraggingAs == DragStatus.Dragging)
                {
                    WFLinkToolBarButton Child = sender as WFLinkToolBarButton;
                    if (Child != null)
                    {
                        // get Link Button current Position
                        Point CurrentPoint = e.GetPosition(null);
                        double X_Displacement = CurrentPoint.X - this.OrgCursorLocation.X;
                        double Y_Displacement = CurrentPoint.Y - this.OrgCursorLocation.Y;
                        double btnX = this.OrgPosition.X + X_Displacement;
                        double btnY = this.OrgPosition.Y + Y_Displacement;

                        // Negative positions snap to 1, which keeps the button inside the top and
                        // left edges.
                        if (btnX < 0d) btnX = 1d;
                        if (btnY < 0d) btnY = 1d;

                        // The right limit keeps the button within the toolbar plus the sheet grid.
                        // For example, a 150-wide toolbar, an 800-wide grid and a 40-wide button
                        // give a limit of 910.
                        double lwbMaxAllowedY = WFLinksToolBar.ActualWidth + WFMainSheet.WFSheetGrid.ActualWidth - Child.ActualWidth;

                        if ((btnX > lwbMaxAllowedY)) btnX = lwbMaxAllowedY;
                        // The vertical limit is the sheet's height, with no allowance for the
                        // button's own height.
                        if (btnY > WFMainSheet.ActualHeight) btnY = WFMainSheet.ActualHeight;

                        Child.Margin = new Thickness() { Left = btnX, Top = btnY };
                    }
                }
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }

        #endregion

        [ScriptableMember]
        public bool CommitWorkflow()
        {
            // Returns the sheet's result directly to the calling script.
            return this.WFMainSheet.ValidateAndSaveWorkflow();
        }

        [ScriptableMember]
        public void SetAllUserRights(int iRights)
        {
            // Does nothing until a workflow object is loaded.
            if (this.WFMainSheet.WFObject != null)
                this.WFMainSheet.WFObject.AllUserRights = iRights;
        }

        [ScriptableMember]
        public int GetAllUserRights()
        {
            // A return of -1 tells script that no workflow object is loaded yet.
            if (this.WFMainSheet.WFObject != null)
                return this.WFMainSheet.WFObject.AllUserRights;
            else
                return -1;
        }

        [ScriptableMember]
        public string GetWorkflowName()
        {
            if (this.WFMainSheet.WFObject != null)
                return this.WFMainSheet.WFObject.WorkflowName;
            else
                return String.Empty;
        }

        /// <summary>
        /// The event is re-raised with the page as sender, so script handlers receive the page and
        /// not the sheet.
        /// </summary>
        private void WFMainSheet_OnCommitWorkflowCompleted(object sender, CommitWorkflowEventArgs e)
        {
            //Bubble event up from WF Sheet to Main Form
            if (OnCommitWorkflowCompleted != null)
                OnCommitWorkflowCompleted(this, e);
        }

        private void WFMainSheet_OnCommitWorkflowLinksCompleted(object sender, EventArgs e)
        {
            //Bubble event up from WF Sheet to Main Form
            if (OnCommitWorkflowLinksCompleted != null)
                OnCommitWorkflowLinksCompleted(this, e);
        }

        private void BtnRefesh_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Reloads the host page at its current address, which starts the application again.
            HtmlPage.Window.Navigate(HtmlPage.Document.DocumentUri);
        }

    }

    /// <summary>
    /// Event data passed to script after a commit. It carries the key of the saved workflow item.
    /// </summary>
    [ScriptableType]
    public class CommitWorkflowEventArgs : System.EventArgs
    {
        public string NewWorkflowItemKey { get; set; }
    }
}
#pragma warning restore 1591
