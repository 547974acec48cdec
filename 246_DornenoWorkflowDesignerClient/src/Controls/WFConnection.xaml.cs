/*
 * Draws and maintains one connection on the canvas between a source and a target WFLink, and for
 * decision sources lets the user pick and show an outcome for it. Setting Source and Target
 * subscribes to their drag, delete, highlight and mouse-leave events, plus type conversion on the
 * target only, while the constructor subscribes to the static WFLinkConnectionManager events;
 * Dispose removes all of these. DrawLine rebuilds the line children of LayoutRoot, from a
 * LineSegment in Link mode or as a single line from TargerPoint in Mouse mode. It reruns whenever
 * ScaleValue changes or a linked element leaves a Dropped or WFCopy drag state. Outcome choices
 * flow from the cmbDecision combo box through SetOutcome into LinkPath and the ADOutcome display,
 * and deletions are reported outward through OnDeleteConnection.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using Dorneno.Workflow.Designer.Client.WFDesignerService;

namespace Dorneno.Workflow.Designer.Client.Controls
{
    /// <summary>
    /// Workflow connection
    /// </summary>
    public partial class WFConnection : UserControl, IDisposable
    {
        #region Members        
        /// <summary>
        /// Backs DrawMode; it starts at the enum's default value, and its value decides which
        /// branch DrawLine takes.
        /// </summary>
        LineDrawMode m_LineDrawMode = default(LineDrawMode);
        /// <summary>
        /// Static field, so "ScaleValue" is registered once for the WFConnection type.
        /// </summary>
        public static readonly DependencyProperty ScaleValueProperty = DependencyProperty.Register("ScaleValue", typeof(double), typeof(WFConnection), new PropertyMetadata(1.0, new PropertyChangedCallback(ScaleValueChanged)));
        /// <summary>
        /// Created lazily by DecisionLine, and replaced by DrawLine when the LineSegment yields a
        /// decision line.
        /// </summary>
        private Line m_DecisionLine = null;
        /// <summary>
        /// A fresh value per instance, fixed at construction.
        /// </summary>
        public readonly Guid Id = Guid.NewGuid();
        /// <summary>
        /// Holds the Outcome, SequenceNo, StatusValueItemkey and Target values that SetOutcome,
        /// DrawLine and OnTargetLinkTypeConverted read and write.
        /// </summary>
        private WFLinkPath m_WFLinkPath;
        /// <summary>
        /// Remembers the last state applied by HighlightOutcome, so repeated requests for the same
        /// state return early without touching ADOutcome.SelectedIndex.
        /// </summary>
        private bool m_bOutcomeHighlighted = false;
        WFLink m_SourceLink;
        WFLink m_TargetLink;
        /// <summary>
        /// Stays null until cmbDecision is first read; DrawLine and SetOutcome test this field so
        /// they do not create the combo box just to hide it.
        /// </summary>
        ComboBox m_cmbDecision = null;
        /// <summary>
        /// Set once Source_OnDeleteOutcome is attached to Source.OnDeleteOutcome by either DrawLine
        /// or SetOutcome, so neither path attaches it a second time.
        /// </summary>
        bool m_bSourceOutcomeEventRegistered = false;
        #endregion

        #region Properties
        /// <summary>
        /// Pointer position read only by the Mouse branch of DrawLine.
        /// </summary>
        public Point TargerPoint
        {
            get;
            set;
        }
        /// <summary>
        /// Lines, the link is composed of Lines some time
        /// </summary>
        public List<Line> Lines
        {
            // Starts as an empty list from the constructor; Link mode in DrawLine replaces it with
            // the segment's lines, while Mouse mode appends to it.
            get;
            set;
        }

        public Line DecisionLine
        {
            get
            {
                // A default line is created on demand, so callers such as HighlightConnection can
                // set its Stroke before DrawLine has assigned the segment's decision line.
                if (m_DecisionLine == null)
                    m_DecisionLine = WFLinkConnectionHelper.NewLine();
                return m_DecisionLine;
            }
            set
            {
                m_DecisionLine = value;
            }
        }

        /// <summary>
        /// Assigned a new empty collection whenever a decision Source is set.
        /// </summary>
        public ObservableCollection<DropDownItem> PendingDecisions
        {
            get;
            set;
        }

        internal ComboBox cmbDecision
        {
            get
            {
                // Built on first use with a fixed width of 150 and top-left alignment, so DrawLine
                // can place it through Margin at the end of the decision line.
                if (m_cmbDecision == null)
                {
                    m_cmbDecision = new ComboBox();
                    m_cmbDecision.Width = 150;
                    m_cmbDecision.HorizontalAlignment = HorizontalAlignment.Left;
                    m_cmbDecision.VerticalAlignment = VerticalAlignment.Top;
                    m_cmbDecision.SelectionChanged += new SelectionChangedEventHandler(cmbDecision_SelectionChanged);

                    // Outcome binding is set up only if the source is already a decision when the
                    // combo box is created; DisplayMember and ValueMember name the DropDownItem
                    // properties shown and selected.
                    if (m_SourceLink != null && m_SourceLink.IsDecision)
                    {
                        m_cmbDecision.DisplayMemberPath = "DisplayMember";
                        m_cmbDecision.SelectedValuePath = "ValueMember";

                        // Refreshes the source's outcome list before binding, so the combo box
                        // shows the current choices.
                        m_SourceLink.UpdatePossibleOutcomes();

                        m_cmbDecision.ItemsSource = m_SourceLink.PossibleOutcomes;
                    }

                    // The raised z-index keeps the combo box above the lines, which DrawLine puts
                    // at -1.
                    Canvas.SetZIndex(m_cmbDecision, 100);
                }

                return m_cmbDecision;
            }
        }

        #region Events
        /// <summary>
        /// Raised by DeleteConnection with the source link, the event name and this connection.
        /// </summary>
        public event EventHandler<DeleteWFConnectionEventArgs> OnDeleteConnection;
        /// <summary>
        /// Raised with the ADOutcome element when it is shown or removed, by SetADOutcomeVisibility
        /// and by Dispose.
        /// </summary>
        public event EventHandler<WFConnectionOutcomeEventArgs> OnOutcomeDisplayUpdated;
        #endregion
        #endregion

        #region Value and update
        /// <summary>
        /// Gets or sets the scale used to draw the connection
        /// </summary>
        public double ScaleValue
        {
            get { return (double)GetValue(ScaleValueProperty); }
            set { SetValue(ScaleValueProperty, value); }
        }
        /// <summary>
        /// Redraws the line when the scale changes.
        /// </summary>
        private static void ScaleValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            // The callback is static, so the instance comes from sender; line coordinates depend
            // on ScaleValue in both draw modes, hence the full redraw.
            WFConnection e = sender as WFConnection;
            if (e != null)
            {
                e.DrawLine();
            }

        }
        #endregion

        #region Property
        /// <summary>
        /// Defaults to an empty string; the callback forwards each new value to SetOutcomeText.
        /// </summary>
        public static readonly DependencyProperty OutcomeTextProperty =
            DependencyProperty.Register("OutcomeText", typeof(string), typeof(WFConnection), new PropertyMetadata("", new PropertyChangedCallback(OutcomeTextChanged)));

        public string OutcomeText
        {
            get { return (string)GetValue(OutcomeTextProperty); }
            set { SetValue(OutcomeTextProperty, value); }
        }
        /// <summary>
        /// Event to change caption of outcome
        /// </summary>
        public static void OutcomeTextChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            WFConnection wfc = sender as WFConnection;
            if (wfc != null)
                wfc.SetOutcomeText(args.NewValue.ToString());
        }
        /// <summary>
        /// Set text of outcome
        /// </summary>
        /// <param name="sText"></param>
        public void SetOutcomeText(string sText)
        {
            // Null or empty text shows three dots; otherwise %1 in the resource template is
            // replaced, so an outcome of Approved fills %1 with Approved.
            if (string.IsNullOrEmpty(sText))
            {
                if (TBOutcome != null)
                    TBOutcome.Text = "...";
            }
            else
            {
                TBOutcome.Text = Common.GetResource("WORKFLOW_DECISION_MANUAL_CONDMSG").Replace("%1", sText);
            }
        }
        #endregion

        #region Events
        public WFConnection()
        {
            // Must run first so the named elements used below, such as LayoutRoot, ADOutcome and
            // TBOutcome, exist.
            InitializeComponent();

            // Places the control in the first grid cell and at z-index 0 of its host.
            this.SetValue(Grid.RowProperty, 0);
            this.SetValue(Grid.ColumnProperty, 0);
            this.SetValue(Canvas.ZIndexProperty, 0);

            Lines = new List<Line>();

            OutcomeText = string.Empty;
            // These static events keep a reference to this instance until Dispose removes the
            // three handlers.
            WFLinkConnectionManager.OnConnectWFLinks += new WFLinkConnectionManager.ConnectWFLinks(OnConnectWFLinks);
            WFLinkConnectionManager.OnStartConnectingWFLinks += new WFLinkConnectionManager.StartConnectWFLinks(OnStartConnectingWFLinks);
            WFLinkConnectionManager.OnCancelConnectingWFLinks += new EventHandler(OnCancelConnectingWFLinks);
        }

        private void OnCancelConnectingWFLinks(object sender, EventArgs e)
        {
            // Cancelling a connect drag restores the full opacity reduced by
            // OnStartConnectingWFLinks and clears the outcome highlight.
            this.Opacity = 1;
            HighlightOutcome(false);
        }

        private void OnStartConnectingWFLinks(StartConnectWFLinksEventArgs e)
        {
            WFLink wfl = e.Source as WFLink;
            // Acts only while the manager is active and the link is dragged with Mouseout status:
            // the connection leaving that link stays opaque together with its target, and any
            // other connection fades to 0.2.
            if (WFLinkConnectionManager.IsActive && wfl.DraggingAs == DragStatus.Mouseout)
            {
                if (wfl == this.Source)
                {
                    this.Opacity = 1;
                    this.Target.Opacity = 1;
                }
                else
                    this.Opacity = 0.2;
            }
        }

        private void OnConnectWFLinks(ConnectWFLinksEventArgs e)
        {
            // Any completed connect restores full opacity.
            this.Opacity = 1;
        }

        void SetADOutcomeVisibility(bool bVisible)
        {
            // Listeners get Visible or Deleted together with the same element, so they can show or
            // remove the outcome display.
            ADOutcome.Visibility = bVisible ? Visibility.Visible : Visibility.Collapsed;
            if (OnOutcomeDisplayUpdated != null)
                OnOutcomeDisplayUpdated(this, new WFConnectionOutcomeEventArgs() { ADOutcome = this.ADOutcome, Action = bVisible ? WFConnectionOutcomeAction.Visible : WFConnectionOutcomeAction.Deleted });
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the link path this connection represents
        /// </summary>
        public WFLinkPath LinkPath
        {
            get
            {
                return m_WFLinkPath;
            }
            set
            {
                m_WFLinkPath = value;
                // Only a decision source shows the outcome display; an existing outcome is copied
                // into OutcomeText, which updates TBOutcome through OutcomeTextChanged.
                if (m_WFLinkPath != null)
                {
                    if (Common.IsDecision(m_WFLinkPath.Source))
                    {
                        SetADOutcomeVisibility(true);
                        if (!string.IsNullOrEmpty(this.LinkPath.Outcome))
                            this.OutcomeText = this.LinkPath.Outcome;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the draw mode
        /// </summary>
        public LineDrawMode DrawMode
        {
            get
            {
                return m_LineDrawMode;
            }
            set
            {
                m_LineDrawMode = value;
            }
        }

        /// <summary>
        /// Sets the source link
        /// </summary>
        public WFLink Source
        {
            get
            {
                return m_SourceLink;
            }
            set
            {
                // Only the drag-status handler is removed from a previous source before the
                // switch.
                if (m_SourceLink != null)
                {
                    m_SourceLink.OnDragStatusChange -= new EventHandler<DragStatusChangeEventArgs>(Link_DragStatusChange);
                }


                m_SourceLink = value;
                if (m_SourceLink != null)
                {
                    m_SourceLink.OnDragStatusChange += new EventHandler<DragStatusChangeEventArgs>(Link_DragStatusChange);
                    m_SourceLink.OnDeleteWFLink += new EventHandler<DeleteWFLinkEventArgs>(OnDeleteWFLinkClicked);
                    m_SourceLink.OnHighlightConnection += new EventHandler<HighlightConnectionArgs>(OnHighlightConnection);
                    m_SourceLink.MouseLeave += new MouseEventHandler(OnWFLinkMouseLeave);

                    // A decision source gets a fresh PendingDecisions collection and has its
                    // outcomes initialized.
                    if (m_SourceLink.IsDecision)
                    {
                        this.PendingDecisions = new ObservableCollection<DropDownItem>();
                        m_SourceLink.InitOutcomes();
                    }
                }
            }
        }

        /// <summary>
        /// Sets the "target link"
        /// </summary>
        public WFLink Target
        {
            get
            {
                return m_TargetLink;
            }
            set
            {
                // As with Source, only the drag-status handler is removed from a previous target.
                if (m_TargetLink != null)
                    m_TargetLink.OnDragStatusChange -= new EventHandler<DragStatusChangeEventArgs>(Link_DragStatusChange);
                m_TargetLink = value;
                if (m_TargetLink != null)
                {
                    m_TargetLink.OnDragStatusChange += new EventHandler<DragStatusChangeEventArgs>(Link_DragStatusChange);
                    m_TargetLink.OnDeleteWFLink += new EventHandler<DeleteWFLinkEventArgs>(OnDeleteWFLinkClicked);
                    m_TargetLink.OnHighlightConnection += new EventHandler<HighlightConnectionArgs>(OnHighlightConnection);
                    m_TargetLink.MouseLeave += new MouseEventHandler(OnWFLinkMouseLeave);
                    // Only the target is watched for type conversion, so LinkPath.Target can
                    // follow the converted link.
                    m_TargetLink.OnLinkTypeConverted += new EventHandler<LinkTypeConvertedEventArgs>(OnTargetLinkTypeConverted);
                }
            }
        }

        private void OnWFLinkMouseLeave(object sender, MouseEventArgs e)
        {
            // Leaving either end link removes the line highlight.
            this.HighlightConnection(false);
        }

        private void OnHighlightConnection(object sender, HighlightConnectionArgs e)
        {
            this.HighlightConnection(e.Highlight);
            // Both halves require HighlightDecision to be true, so this call only ever passes
            // true, whether or not the line itself is highlighted.
            if ((e.Highlight && e.HighlightDecision) || (!e.Highlight && e.HighlightDecision))
                this.HighlightOutcome(e.HighlightDecision);
        }

        public void HighlightOutcome(bool bIsHighlight)
        {
            try
            {
                // Highlighting is skipped while a connect drag is active, and only a link path
                // with an outcome has a display to select; index 0 selects the first item and -1
                // clears the selection.
                if (!WFLinkConnectionManager.IsActive)
                {
                    if (this.LinkPath != null && !string.IsNullOrEmpty(this.LinkPath.Outcome))
                    {
                        if (bIsHighlight == m_bOutcomeHighlighted)
                            return;
                        else
                        {
                            if (bIsHighlight)
                                this.ADOutcome.SelectedIndex = 0;
                            else
                                this.ADOutcome.SelectedIndex = -1;

                            m_bOutcomeHighlighted = bIsHighlight;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged to the server and not rethrown, as in the other guarded
                // methods here.
                Common.SendLogToServer(ex);
            }
        }

        /// <summary>
        /// Highlight the connection
        /// </summary>
        /// <param name="bIsHighlight"></param>
        private void HighlightConnection(bool bIsHighlight)
        {
            try
            {
                if (!WFLinkConnectionManager.IsActive)
                {
                    // LineSegment supplies the shared highlighted and normal brushes, applied to
                    // every line and, for decision sources, to the decision line.
                    Brush brush = bIsHighlight ? LineSegment.HighlightedStroke : LineSegment.NormalStroke;
                    
                        foreach (Line l in this.Lines)
                            l.Stroke = brush;

                        if (this.Source.IsDecision)
                            this.DecisionLine.Stroke = brush;

                    if (this.Target != null)
                    {
                        if (bIsHighlight)
                        {
                            // The target's border thickens from 1 to 2 while highlighted.
                            this.Target.BorderRoot.BorderThickness = new Thickness(2);
                        }
                        else
                        {
                            this.Target.BorderRoot.BorderThickness = new Thickness(1);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }
        #endregion

        #region Delete Line
        /// <summary>
        /// Handles delete requests raised by the source or target link.
        /// </summary>
        private void OnDeleteWFLinkClicked(object sender, DeleteWFLinkEventArgs e)
        {
            // Event names are compared upper-cased; an unrecognised name does nothing.
            switch (e.SourceEvent.ToUpper())
            {
                // Removes this connection only when it leaves the named source link.
                case "DELETEALLOUTGOINGCONNECTION":
                    if (this.Source == e.SourceLink)
                        DeleteConnection(e);
                    break;
                // Needs both the source and the target to match, so only the one connection
                // between those links goes.
                case "DELETECONNECTIONTO":
                    bool bTargetFound = this.Source == e.SourceLink && this.Target == e.TargetLink;
                    if (bTargetFound)
                        DeleteConnection(e);
                    break;
                // Both names delete every connection that receives the event, whatever its links.
                case "DELETEALLCONNECTIONS":
                case "DELETEWFLINK":
                    DeleteConnection(e);
                    break;
                // Here the target link itself is deleted rather than this connection, and only
                // when this connection leaves the named source.
                case "DELETEALLWFLINKS":
                    bool bFromSourceToTarget = this.Source == e.SourceLink && this.Target != null;
                    if (bFromSourceToTarget)
                        this.Target.Delete();
                    break;
            }
        }

        private void DeleteConnection(DeleteWFLinkEventArgs e)
        {
            if (e != null)
            {
                // Names are matched here as passed; any other name leaves the connection in place.
                switch (e.SourceEvent)
                {
                    case "DELETEALLCONNECTIONS":
                    case "DELETEWFLINK":
                    case "DELETEALLOUTGOINGCONNECTION":
                    case "DELETECONNECTIONTO":
                        {
                            // The host receives the source link, the event name and this
                            // connection so it can remove the connection.
                            DeleteWFConnectionEventArgs eargs = new DeleteWFConnectionEventArgs();
                            eargs.wflink = e.SourceLink;
                            eargs.SourceEvent = e.SourceEvent;
                            eargs.wfConnection = this;
                            OnDeleteConnection(this, eargs);

                            // After reporting, the connection stops listening for further deletes
                            // from its source and, for automatic decisions, for outcome deletes
                            // too.
                            this.Source.OnDeleteWFLink -= new EventHandler<DeleteWFLinkEventArgs>(OnDeleteWFLinkClicked);
                            if (this.Source.IsAutomaticDecision)
                                Source.OnDeleteOutcome -= new EventHandler<DeleteOutcomeEventAgs>(Source_OnDeleteOutcome);
                            break;
                        }
                }
            }
        }
        #endregion

        #region Draw Line
        /// <summary>
        /// Updates the end points of the lines
        /// </summary>
        /// <param name="pTarget">The target is the destination the Line should go to</param>
        public void Update(Point pTarget, ScaleTransform scale)
        {
            // Moves the end point of every current line to pTarget and leaves their start points
            // unchanged.
            try
            {
                if (this.Lines != null)
                {
                    foreach (Line l in this.Lines)
                    {
                        l.X2 = pTarget.X;
                        l.Y2 = pTarget.Y;
                    }
                }
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }

        /// <summary>
        /// Draw the line in this.Lines collection
        /// </summary>
        public void DrawLine()
        {
            try
            {
                // Clears previously drawn lines from LayoutRoot through the helper before anything
                // is rebuilt.
                WFLinkConnectionHelper.GetLinesAndClear(this.LayoutRoot.Children);

                //line of the WFLink ----> WFLink
                if (this.DrawMode == LineDrawMode.Link)
                {
                    LineSegment ls = new LineSegment();

                    // The side is worked out from the relative positions of source and target at
                    // the current scale.
                    ls.Side = WFLinkConnectionHelper.GetLinkDirection(this.Source, this.Target, this.ScaleValue);
                    ls.Source = this.Source;
                    ls.Target = this.Target;


                    this.Lines = ls.GetLines();
                    if (this.Lines != null)
                    {
                        foreach (Line l in this.Lines)
                        {
                            // Lines go to z-index -1 so linked elements and outcome controls draw
                            // above them.
                            Canvas.SetZIndex(l, -1);
                            this.LayoutRoot.Children.Add(l);
                        }

                        // ADOutcome is anchored through its margin at the decision line's end
                        // point (X2, Y2) and opens to the right.
                        if (ls.IsDecision && ls.DecisionLine != null)
                        {
                            this.DecisionLine = ls.DecisionLine;
                            LayoutRoot.Children.Add(this.DecisionLine);

                            ADOutcome.Margin = new Thickness(ls.DecisionLine.X2, ls.DecisionLine.Y2, 0, 0);
                            ADOutcome.ExpandDirection = ExpandDirection.Right;
                            ADOutcome.FlowDirection = FlowDirection.LeftToRight;
                            ADOutcome.HorizontalAlignment = HorizontalAlignment.Left;
                            ADOutcome.VerticalAlignment = VerticalAlignment.Top;
                        }

                        // With no outcome yet, a single possible outcome is chosen automatically,
                        // while zero or several show the combo box in place of ADOutcome; for
                        // example, a lone outcome Yes becomes the outcome and is recorded as used.
                        if (this.Source.IsDecision)
                        {
                            this.Source.UpdatePossibleOutcomes();
                            if (string.IsNullOrEmpty(this.LinkPath.Outcome))
                            {
                                if (this.Source.HasPossibleOutcomes && this.Source.PossibleOutcomes.Count == 1)
                                {
                                    DropDownItem ddiOutcome = this.Source.PossibleOutcomes[0] as DropDownItem;
                                    SetOutcome(ddiOutcome);
                                    this.Source.AddUsedDecision(ddiOutcome);
                                }
                                else
                                {
                                    cmbDecision.Margin = ADOutcome.Margin;
                                    cmbDecision.Visibility = Visibility.Visible;
                                    this.SetADOutcomeVisibility(false);
                                }
                            }
                            else
                            {
                                // An existing outcome is shown and registered as used on the
                                // source, either as the matching list item or by item key and text
                                // when the source has no list.
                                this.SetADOutcomeVisibility(true);
                                if (m_cmbDecision != null)
                                    cmbDecision.Visibility = Visibility.Collapsed;

                                if (this.Source.HasPossibleOutcomes)
                                {
                                    DropDownItem ddItem = DeriveWFLinksHelper.CreateNewItemFromList(this.Source.PossibleOutcomes, this.LinkPath);
                                    this.Source.AddUsedDecision(ddItem);
                                }
                                else
                                    Source.AddUsedDecision(LinkPath.StatusValueItemkey, LinkPath.Outcome);

                                if (this.Source.IsAutomaticDecision)
                                {
                                    // The flag, shared with SetOutcome, prevents a second
                                    // subscription on redraw.
                                    if (!m_bSourceOutcomeEventRegistered)
                                    {
                                        m_bSourceOutcomeEventRegistered = true;
                                        Source.OnDeleteOutcome += new EventHandler<DeleteOutcomeEventAgs>(Source_OnDeleteOutcome);
                                    }
                                }
                            }

                            // The outcome controls are added after the lines, so they come later
                            // in LayoutRoot's child order.
                            if (this.m_cmbDecision != null)
                                LayoutRoot.Children.Add(cmbDecision);
                            if (ADOutcome != null)
                                LayoutRoot.Children.Add(this.ADOutcome);                            
                        }
                    }
                }
                //Line of dragging ----> WFLink
                else if (this.DrawMode == LineDrawMode.Mouse)
                {
                    // The pointer is divided by ScaleValue and multiplied back, so (300, 150) at
                    // scale 1.5 passes through (200, 100) and returns to (300, 150); start and end
                    // both come from TargerPoint.
                    Point ptTargetInPaintCanvas = new Point(TargerPoint.X / ScaleValue, TargerPoint.Y / ScaleValue);
                    Point ptSourceInPaintCanvas = ptTargetInPaintCanvas;
                    Line l = WFLinkConnectionHelper.SetLinePoints(ptSourceInPaintCanvas.X * ScaleValue, 
                                                                    ptSourceInPaintCanvas.Y * ScaleValue, 
                                                                    ptTargetInPaintCanvas.X * ScaleValue, 
                                                                    ptTargetInPaintCanvas.Y * ScaleValue, 
                                                                    LineSegment.HighlightedStroke);
                    // Appended to Lines rather than replacing them, and drawn with the highlighted
                    // brush.
                    Lines.Add(l);
                    Canvas.SetZIndex(l, -1);
                    LayoutRoot.Children.Add(l);
                }
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }
        #endregion

        void cmbDecision_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // A null selection, or one that is not a DropDownItem, reaches SetOutcome as null
                // and is ignored there.
                DropDownItem ddItem = cmbDecision.SelectedItem as DropDownItem;
                SetOutcome(ddItem);
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }

        void SetOutcome(DropDownItem ddItem)
        {
            // Records the choice as used on the source, hides the combo box if one exists, shows
            // ADOutcome and writes DisplayMember to both OutcomeText and LinkPath.Outcome.
            if (ddItem != null)
            {
                this.Source.AddUsedDecision(ddItem);
                if (m_cmbDecision != null)
                    cmbDecision.Visibility = Visibility.Collapsed;

                this.SetADOutcomeVisibility(true);
                this.OutcomeText = ddItem.DisplayMember;

                this.LinkPath.Outcome = ddItem.DisplayMember;
                AutomaticCondition ac = null;
                // An automatic condition also gives the link path its sequence and its trimmed
                // item key, and starts listening on the source for that outcome's deletion.
                if (ddItem.ValueMember is AutomaticCondition)
                {
                    ac = (AutomaticCondition)ddItem.ValueMember;
                    this.LinkPath.SequenceNo = ac.Sequence;
                    this.LinkPath.StatusValueItemkey = Common.ConvertNullAndTrim(ac.Itemkey);
                    if (!m_bSourceOutcomeEventRegistered)
                    {
                        m_bSourceOutcomeEventRegistered = true;
                        Source.OnDeleteOutcome += new EventHandler<DeleteOutcomeEventAgs>(Source_OnDeleteOutcome);
                    }
                }
                else
                {
                    string sTemp = Common.ConvertNullAndTrim(ddItem.ValueMember);
                    // Any other value equal to this fixed key, as compared by
                    // Common.StringsAreEqual, sets SequenceNo to -1; other values leave it
                    // unchanged.
                    if(Common.StringsAreEqual(sTemp, "EVDABEX_ALL_OTHER_CASES"))
                        LinkPath.SequenceNo= -1;
                }
            }
        }

        //outcome is deleted clear the link
        void Source_OnDeleteOutcome(object sender, DeleteOutcomeEventAgs e)
        {
            // Only an automatic condition whose item key equals this link's StatusValueItemkey
            // removes the connection, reusing DeleteConnection with DELETECONNECTIONTO.
            WFDesignerService.AutomaticCondition ac = e.Outcome.ValueMember as WFDesignerService.AutomaticCondition;
            if (ac != null)
                if (this.LinkPath.StatusValueItemkey == ac.Itemkey)
                {
                    DeleteWFLinkEventArgs dlea = new DeleteWFLinkEventArgs();
                    dlea.SourceLink = Source;
                    dlea.TargetLink = Target;
                    dlea.SourceEvent = "DELETECONNECTIONTO";
                    DeleteConnection(dlea);
                }
        }

        void Link_DragStatusChange(object sender, DragStatusChangeEventArgs e)
        {

            // Leaving Dropped or WFCopy redraws at the new position and restores opacity, and
            // entering either state dims to 0.2; a change from Dropped to WFCopy redraws and then
            // dims.
            if (e.OldStatus == DragStatus.Dropped || e.OldStatus == DragStatus.WFCopy)
            {
                DrawLine();
                this.Opacity = 1;
            }

            if (e.NewStatus == DragStatus.Dropped || e.NewStatus == DragStatus.WFCopy)
                this.Opacity = 0.2;
        }

        public void OnTargetLinkTypeConverted(object sender, LinkTypeConvertedEventArgs e)
        {
            // Applies when the event names no connection or names this one.
            if (e.ConvertedLink != null && (e.SourceConnection == null || e.SourceConnection == this))
                this.LinkPath.Target = e.ConvertedLink.LinkObject;
        }


        public void Dispose()
        {
            // Removes the drawn lines, detaches from the static manager events and then from both
            // links, and finally tells listeners that the outcome display is gone.
            WFLinkConnectionHelper.GetLinesAndClear(this.LayoutRoot.Children);
            WFLinkConnectionManager.OnConnectWFLinks -= new WFLinkConnectionManager.ConnectWFLinks(OnConnectWFLinks);
            WFLinkConnectionManager.OnStartConnectingWFLinks -= new WFLinkConnectionManager.StartConnectWFLinks(OnStartConnectingWFLinks);
            WFLinkConnectionManager.OnCancelConnectingWFLinks -= new EventHandler(OnCancelConnectingWFLinks);

            if (this.Source != null)
            {
                this.Source.OnDeleteWFLink -= new EventHandler<DeleteWFLinkEventArgs>(OnDeleteWFLinkClicked);
                this.Source.OnDeleteOutcome -= new EventHandler<DeleteOutcomeEventAgs>(Source_OnDeleteOutcome);
                this.Source.OnDragStatusChange -= new EventHandler<DragStatusChangeEventArgs>(Link_DragStatusChange);
                this.Source.OnHighlightConnection -= new EventHandler<HighlightConnectionArgs>(OnHighlightConnection);
                this.Source.MouseLeave -= new MouseEventHandler(OnWFLinkMouseLeave);
            }

            if (this.Target != null)
            {
                this.Target.OnHighlightConnection -= new EventHandler<HighlightConnectionArgs>(OnHighlightConnection);
                this.Target.OnDeleteWFLink -= new EventHandler<DeleteWFLinkEventArgs>(OnDeleteWFLinkClicked);
                this.Target.MouseLeave -= new MouseEventHandler(OnWFLinkMouseLeave);
                this.Target.OnDragStatusChange -= new EventHandler<DragStatusChangeEventArgs>(Link_DragStatusChange);
                this.Target.OnLinkTypeConverted -= new EventHandler<LinkTypeConvertedEventArgs>(OnTargetLinkTypeConverted);
            }

            if (OnOutcomeDisplayUpdated != null)
                OnOutcomeDisplayUpdated(this, new WFConnectionOutcomeEventArgs() { ADOutcome = this.ADOutcome, Action = WFConnectionOutcomeAction.Deleted });
        }

        /// <summary>
        /// Hovering over the outcome display highlights it and leaving clears it, both through the
        /// early-return check in HighlightOutcome.
        /// </summary>
        private void ADoutcome_MouseEnter(object sender, MouseEventArgs e)
        {
            HighlightOutcome(true);
        }

        private void ADoutcome_MouseLeave(object sender, MouseEventArgs e)
        {
            HighlightOutcome(false);
        }     
    }
}
