/*
 * Models one workflow link node for the designer by mirroring a stored GaltaNia workflow link
 * item. Load copies data-row columns and related lookups into the link's sub-objects: action,
 * location, handling, processing time, forwarding and status value. Commit writes those
 * sub-objects into a newly created item under ParentKey and adopts its key. The static factories
 * turn a stored item key or a LinkTypes value into the matching subclass; the key path also
 * attaches the item, calls Load and can strip grid metadata for display. LoadWorkflowLinkPaths is
 * a separate step that builds WFLinkPath entries for the link's successors.
 */
using System;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;
using System.Diagnostics;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Linq;
using System.ComponentModel;
using Dorneno.Workflow.Designer.Interfaces;
using System.Runtime.Serialization;
using Dorneno.QuanoBex;
using GaltaNiaWFLink = Dorneno.GaltaNias.OGaltaNiaWFLink;

namespace Dorneno.Workflow.Designer
{
    /// <summary>
    /// IsReference makes the data contract serializer keep object identity, so shared or cyclic
    /// references such as paths pointing back to links survive a round trip. The KnownType list
    /// lets it write and read these concrete subclasses and helper types where a WorkflowLink is
    /// declared.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(WorkflowActionHandlerLink))]
    [KnownType(typeof(WorkflowChecklistLink))]
    [KnownType(typeof(WorkflowCollectorPointLink))]
    [KnownType(typeof(WorkflowComputerActionLink))]
    [KnownType(typeof(WorkflowEndPointLink))]
    [KnownType(typeof(WorkflowSetProcessedLink))]
    [KnownType(typeof(WorkflowStartPointLink))]
    [KnownType(typeof(WorkflowSubWorkflowLink))]
    [KnownType(typeof(WorkflowWaitLink))]
    [KnownType(typeof(WorkflowManualDecisionLink))]
    [KnownType(typeof(WorkflowAutomaticDecisionLink))]
    [KnownType(typeof(WFLinkPath))]
    [KnownType(typeof(WFLinkPosition))]
    [KnownType(typeof(WFStartType))]
    public abstract class WorkflowLink : IWorkflowLink
    {
        #region Private Member Variables
        private WFLinkPosition m_Location = new WFLinkPosition();
        /// <summary>
        /// Cached backing item; filled lazily by the LinkItem getter, assigned through the LinkItem
        /// setter, or replaced by the item Commit creates.
        /// </summary>
        private IGaltaNiaWFLink m_diWFLink = null;
        /// <summary>
        /// Built on first read of GridMetaData from the runtime type, so each subclass gets
        /// metadata for its own properties.
        /// </summary>
        private ObservableCollection<PropertyEditorInfo> m_PropMetaData = null;
        private bool m_bForDisplay = false;
        /// <summary>
        /// The sub-objects start as instances so Load can write into them directly;
        /// ClearNonDisplayProperties can later null LinkAction and LinkForwarding, which is why
        /// Commit and DesignerSubDescription test them for null.
        /// </summary>
        private WFLinkHandling m_Handling = new WFLinkHandling();
        private WFLinkProcessingTime m_ProcTime = new WFLinkProcessingTime();
        private WFLinkForwarding m_Forward = new WFLinkForwarding();
        private ObservableCollection<WFLinkPath> m_LinkedPaths = new ObservableCollection<WFLinkPath>();
        private string m_sDesignerDescription = string.Empty;
        private string m_sDesignerSubDescription = string.Empty;
        private string m_sActionCodeItemkey = string.Empty;
        private string m_sDescription = string.Empty;
        private string m_sStatusTableValueItemKey = string.Empty;
        private string m_sStatusTableValue = string.Empty;
        /// <summary>
        /// Stays Unknown unless a subclass or caller sets LinkType; Load and GetCorrectLinkType
        /// both branch on it.
        /// </summary>
        private LinkTypes m_WFLinkType = LinkTypes.Unknown;
        private string m_sItemKey = string.Empty;
        private string m_sParentKey = string.Empty;
        private WFLinkAction m_LinkAction = new WFLinkAction();
        /// <summary>
        /// A value of -1 means no sequence is pending; Commit uses only values greater than zero
        /// and then resets it to -1, so each value is used once.
        /// </summary>
        private int m_iNewSequence = -1;
        #endregion
        protected WorkflowLink() { }
        /// <summary>
        /// A null item leaves a blank link. Otherwise the key is copied, the item is cached and
        /// Load fills the fields. Base constructors run before derived constructor bodies, so Load
        /// sees only the LinkType available at this point: the virtual property's override, or a
        /// value set earlier.
        /// </summary>
        protected WorkflowLink(IGaltaNiaWFLink diWFLink)
        {
            if (diWFLink != null)
            {
                this.ItemKey = diWFLink.ItemKey;
                this.LinkItem = diWFLink;
                this.Load();
            }
        }

        #region IWorkflowLink Implementation Properties
        [DataMember]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public ObjectState State { get; set; }

        [DataMember]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public ObjectState LinkedPathState { get; set; }

        [DataMember]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public ObservableCollection<PropertyEditorInfo> GridMetaData
        {
            // Lazily built once and then cached; assigning null makes the next read rebuild it
            // from the type. ClearGridMetaData replaces it with a shared empty collection instead.
            get
            {
                if (this.m_PropMetaData == null)
                {
                    this.m_PropMetaData = PropertyEditorInfo.GetCollectionFromType(GetType());
                }
                return this.m_PropMetaData;
            }
            set
            {
                this.m_PropMetaData = value;
            }
        }

        [DataMember]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public string ParentKey
        {
            get { return this.m_sParentKey; }
            set { this.m_sParentKey = value; }
        }

        [DataMember]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public string ItemKey
        {
            get { return this.m_sItemKey; }
            // The value is stored only when string.Compare reports a difference; the end state is
            // the same as a plain assignment, and null and empty count as different.
            set
            {
                if (string.Compare(this.m_sItemKey, value) != 0)
                {
                    this.m_sItemKey = value;
                }
            }
        }

        [DataMember]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public virtual string DesignerDescription
        {
            // Filled on demand when no description is set and handling is supported: a user
            // handler supplies HandlerName, a user-role handler supplies UserRoleName, and any
            // other handling type leaves it empty. The result is cached through the setter, but a
            // null or empty name is looked up again on the next read.
            get
            {
                if (string.IsNullOrEmpty(this.m_sDesignerDescription) && this.LinkHandling.Supported)
                {
                    switch (this.LinkHandling.HandlingType)
                    {
                        case WFLinkHandlingTypes.UserAsHandler:
                        this.DesignerDescription = this.LinkHandling.HandlerName;
                        break;
                        case WFLinkHandlingTypes.UserRoleAsHandler:
                        this.DesignerDescription = this.LinkHandling.UserRoleName;
                        break;
                    }
                }

                return this.m_sDesignerDescription;
            }
            set
            {
                this.m_sDesignerDescription = value;
            }
        }

        [DataMember]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public virtual string DesignerSubDescription
        {
            get
            {
                // Takes the action description once when nothing is set and the action is
                // supported. LinkAction is null after ClearNonDisplayProperties, so that lookup is
                // skipped.
                if (string.IsNullOrEmpty(this.m_sDesignerSubDescription) && this.LinkAction != null && this.LinkAction.Supported)
                {
                    this.m_sDesignerSubDescription = this.LinkAction.ActionDescription;
                }
                // Normalizes null to empty, so this getter never returns null.
                if (this.m_sDesignerSubDescription == null)
                {
                    this.m_sDesignerSubDescription = string.Empty;
                }
                return this.m_sDesignerSubDescription;
            }
            set
            {
                this.m_sDesignerSubDescription = value;
            }
        }

        [DataMember]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public virtual string Description
        {
            get { return this.m_sDescription; }
            set { this.m_sDescription = value; }
        }

        #endregion

        #region IWorkflowLink Implementation Collections Categories

        [DataMember]
        [System.ComponentModel.Category("DEFAULTCATEGORY")]
        [CategoryOrder(1)]
        [PropertyOrder(2)]
        [PropertyEditor(EditorType.DropDownEditor, new string[] { "TABLEVALUES", "StatusTableValue" })]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Always)]
        public virtual string StatusTableValueItemKey
        {
            get
            {
                // The text "NULL" in any casing, such as "null", is treated as no key and is
                // stored as empty, so later reads and SetStatusTableValueFromKey see an empty key.
                if (string.Compare(this.m_sStatusTableValueItemKey, "NULL", true) == 0)
                {
                    this.m_sStatusTableValueItemKey = string.Empty;
                }

                return this.m_sStatusTableValueItemKey;
            }

            set
            {
                this.m_sStatusTableValueItemKey = value;
            }
        }

        [DataMember]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public virtual string StatusTableValue
        {
            get { return this.m_sStatusTableValue; }
            // Settable only inside the class hierarchy; SetStatusTableValueFromKey derives it from
            // the status key.
            protected set { this.m_sStatusTableValue = value; }
        }

        #endregion

        #region IWorkflowLink Implementation Normal Properties
        [DataMember]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public virtual LinkTypes LinkType
        {
            get { return this.m_WFLinkType; }
            set { this.m_WFLinkType = value; }
        }

        [DataMember]
        [System.ComponentModel.Category("LINKACTIONCODE")]
        [CategoryOrder(2)]
        public virtual WFLinkAction LinkAction
        {
            get { return this.m_LinkAction; }
            set { this.m_LinkAction = value; }
        }

        [DataMember]
        [System.ComponentModel.Category("DEFAULTCATEGORY")]
        [CategoryOrder(1)]
        public WFLinkHandling LinkHandling
        {
            get { return this.m_Handling; }
            set { this.m_Handling = value; }
        }

        [DataMember]
        [System.ComponentModel.Category("LINKPROCESSING")]
        [CategoryOrder(4)]
        public WFLinkProcessingTime LinkProcessingTime
        {
            get { return this.m_ProcTime; }
            set { this.m_ProcTime = value; }
        }

        [DataMember]
        [System.ComponentModel.Category("LINKFORWARDING")]
        [CategoryOrder(3)]
        public WFLinkForwarding LinkForwarding
        {
            get { return this.m_Forward; }
            set { this.m_Forward = value; }
        }

        [DataMember]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public ObservableCollection<WFLinkPath> LinkedPaths
        {
            get { return this.m_LinkedPaths; }
            set { this.m_LinkedPaths = value; }
        }

        [DataMember]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public WFLinkPosition Location
        {
            get { return this.m_Location; }
            set { this.m_Location = value; }
        }
        #endregion

        /// <summary>
        /// Resolves the stored item on demand from ItemKey. An empty key with nothing cached yields
        /// null, and a failure while creating the item is traced and also yields null. Setting null
        /// clears only the cache, not ItemKey, so the next read creates the item again from the
        /// key.
        /// </summary>
        internal IGaltaNiaWFLink LinkItem
        {
            get
            {
                try
                {
                    if (!string.IsNullOrEmpty(this.ItemKey) && this.m_diWFLink == null)
                    {
                        this.m_diWFLink = new GaltaNiaWFLink(this.ItemKey, QuanoBexGlobal.Application);
                        WorkflowStorageContext.OptimizeItemObjectForWorkflowStorage(m_diWFLink);
                    }
                }
                catch (Exception exc)
                {
                    Trace.WriteLine(exc);
                }
                return this.m_diWFLink;
            }

            set
            {
                this.m_diWFLink = value;
                if (this.m_diWFLink != null)
                {
                    // Keeps ItemKey in step with the assigned item, so the lazy getter and
                    // LoadWorkflowLinkPaths use the same key.
                    this.ItemKey = this.m_diWFLink.ItemKey;
                }
            }
        }

        /// <summary>
        /// Set by callers to request a sequence number for the next Commit.
        /// </summary>
        internal int NewSequence
        {
            get { return this.m_iNewSequence; }
            set { this.m_iNewSequence = value; }
        }

        internal bool IsDecision
        {
            get
            {
                // Exactly these four decision kinds count as decisions; GetCorrectLinkType writes
                // all four to the item as the same value, 1.
                return ((this.LinkType == LinkTypes.ManualDecision) ||
                        (this.LinkType == LinkTypes.AutomaticDecision) ||
                        (this.LinkType == LinkTypes.ChecklistDecision) ||
                        (this.LinkType == LinkTypes.SubWorkflowDecision));
            }
        }

        #region Static Methods
        /// <summary>
        /// Builds a fully loaded link from a stored key. An empty key or an unsupported type
        /// returns null, and any exception is traced before returning whatever was built so far.
        /// The stored LinkType is converted numerically through sbyte into LinkTypes. For a
        /// Decision, DecisionType picks the concrete decision kind; an unlisted decision type keeps
        /// the direct numeric conversion, which may have no subclass and give null.
        /// </summary>
        public static IWorkflowLink GetWorkflowLinkFromKey(string sWFLinkItemKey, bool bForDisplay = false)
        {
            WorkflowLink WFLink = null;

            try
            {
                LinkTypes eLinkType = LinkTypes.Unknown;

                if (!string.IsNullOrEmpty(sWFLinkItemKey))
                {
                    IGaltaNiaWFLink diWFLink = new GaltaNiaWFLink(sWFLinkItemKey, QuanoBexGlobal.Application);
                    eLinkType = (LinkTypes)(sbyte)diWFLink.LinkType;
                    if (diWFLink.LinkType == Dorneno.DornenoApp.WorkFlow.LinkType.Decision)
                    {
                        switch (diWFLink.DecisionType)
                        {
                            case LinkDecisionType.AutomaticDecision:
                            eLinkType = LinkTypes.AutomaticDecision;
                            break;
                            case LinkDecisionType.ManualDecision:
                            eLinkType = LinkTypes.ManualDecision;
                            break;
                            case LinkDecisionType.ChecklistDecision:
                            eLinkType = LinkTypes.ChecklistDecision;
                            break;
                            case LinkDecisionType.SubWorkflowDecision:
                            eLinkType = LinkTypes.SubWorkflowDecision;
                            break;
                        }
                    }
                    WFLink = GetWorkflowLinkFromType(eLinkType, bForDisplay);
                    if (WFLink != null)
                    {
                        // The item must be attached before Load, because Load reads everything
                        // through LinkItem.
                        WFLink.LinkItem = diWFLink;
                        WFLink.Load();
                    }
                    if (bForDisplay && WFLink != null)
                    {
                        // In display mode, grid metadata is blanked on the link and on nested
                        // property values, starting at depth 0.
                        ClearGridMetaData(WFLink, 0);
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }

            return WFLink;
        }

        /// <summary>
        /// Nulling LinkAction and LinkForwarding makes ForDisplay report true. Load then skips the
        /// action section, and Commit skips writing action and forwarding data.
        /// </summary>
        internal void ClearNonDisplayProperties()
        {
            try
            {
                this.LinkAction = null;
                this.LinkForwarding = null;
            }
            catch (Exception exc)
            {
                Trace.Write(exc);
            }
        }

        internal bool ForDisplay
        {
            // Derived from LinkAction being null, not from the flag set by
            // GetWorkflowLinkFromType.
            get { return (this.LinkAction == null); }
        }

        /// <summary>
        /// One shared empty collection assigned to every object that ClearGridMetaData visits.
        /// </summary>
        private static readonly ObservableCollection<PropertyEditorInfo> EmptyGridMetaData = new ObservableCollection<PropertyEditorInfo>();

        /// <summary>
        /// Reflection walk over an object graph. Only an object with a public GridMetaData property
        /// of this collection type has it replaced and is searched further; other objects end that
        /// branch. Recursion happens while the depth is below 3. For example, the link is depth 0,
        /// LinkHandling depth 1 and its values depth 2; objects at depth 3 are cleared but not
        /// searched. An exception from any property read ends the walk of that object and is
        /// traced.
        /// </summary>
        private static void ClearGridMetaData(object o, int iStackDepth)
        {
            try
            {
                Type t = o.GetType();
                var p = t.GetProperty("GridMetaData", typeof(ObservableCollection<PropertyEditorInfo>));
                if (p != null)
                {
                    p.SetValue(o, EmptyGridMetaData);
                    if (iStackDepth < 3)
                    {
                        foreach (PropertyInfo pi in t.GetProperties())
                        {
                            object v = pi.GetValue(o);
                            if (v != null)
                            {
                                ClearGridMetaData(v, iStackDepth + 1);
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.Write(exc);
            }
        }

        /// <summary>
        /// Maps each supported LinkTypes value to a new subclass created with its parameterless
        /// constructor, so nothing is loaded. For example, SubWorkflowDecision gives
        /// WorkflowSubWorkflowLink. Unknown and any other value are traced as unsupported and give
        /// null.
        /// </summary>
        public static WorkflowLink GetWorkflowLinkFromType(LinkTypes eLinkType, bool bForDisplay = false)
        {
            WorkflowLink WFLink = null;
            try
            {
                switch (eLinkType)
                {
                    case LinkTypes.Action:
                    WFLink = new WorkflowActionHandlerLink();
                    break;

                    case LinkTypes.Collector:
                    WFLink = new WorkflowCollectorPointLink();
                    break;

                    case LinkTypes.ComputerAction:
                    WFLink = new WorkflowComputerActionLink();
                    break;

                    case LinkTypes.EndPoint:
                    WFLink = new WorkflowEndPointLink();
                    break;

                    case LinkTypes.SetProcessed:
                    WFLink = new WorkflowSetProcessedLink();
                    break;

                    case LinkTypes.StartPoint:
                    WFLink = new WorkflowStartPointLink();
                    break;

                    case LinkTypes.WaitPoint:
                    WFLink = new WorkflowWaitLink();
                    break;

                    case LinkTypes.ChecklistDecision:
                    WFLink = new WorkflowChecklistLink();
                    break;

                    case LinkTypes.ManualDecision:
                    WFLink = new WorkflowManualDecisionLink();
                    break;

                    case LinkTypes.AutomaticDecision:
                    WFLink = new WorkflowAutomaticDecisionLink();
                    break;

                    case LinkTypes.SubWorkflowDecision:
                    WFLink = new WorkflowSubWorkflowLink();
                    break;

                    default:
                    System.Diagnostics.Trace.WriteLine("LinkType [" + eLinkType.ToString() + "] is not supported.");
                    break;
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }

            if (WFLink != null)
            {
                // The display flag is recorded only on the instance; the grid cleanup is done by
                // GetWorkflowLinkFromKey.
                WFLink.m_bForDisplay = bForDisplay;
            }

            return WFLink;
        }
        #endregion

        #region IWorkflowLink implementation
        /// <summary>
        /// Runs only when an item is attached and exists. Column TEXT7 holds the action code when
        /// the item has an ActionCodeKey, and the free action description otherwise. Handling,
        /// processing time and forwarding are loaded only for Action, ChecklistDecision and
        /// ManualDecision. Every other type, including AutomaticDecision, marks them unsupported so
        /// Commit will not write them. Exceptions are traced and leave whatever was already loaded.
        /// </summary>
        public virtual void Load()
        {
            try
            {
                if (this.LinkItem != null && this.LinkItem.Exists)
                {
                    if (this.LinkAction != null)
                    {
                        if (string.IsNullOrEmpty(this.LinkItem.ActionCodeKey))
                        {
                            this.LinkAction.ActionDescription = DornenoGlobal.ConvertNullAndTrim(this.LinkItem.ItemDataRow["TEXT7"]);
                        }
                        else
                        {
                            this.LinkAction.ActionCodeKey = this.LinkItem.ActionCodeKey;
                            this.LinkAction.ActionCode = DornenoGlobal.ConvertNullAndTrim(this.LinkItem.ItemDataRow["TEXT7"]);
                        }
                        this.LinkAction.Supported = true;
                    }

                    // NUM2 and NUM3 hold the designer position; Commit writes Location back to the
                    // same columns.
                    this.m_Location.X = DornenoGlobal.ConvertNullToInt32(this.LinkItem.ItemDataRow["NUM2"]);
                    this.m_Location.Y = DornenoGlobal.ConvertNullToInt32(this.LinkItem.ItemDataRow["NUM3"]);
                    switch (this.LinkType)
                    {
                        case LinkTypes.Action:
                        case LinkTypes.ChecklistDecision:
                        case LinkTypes.ManualDecision:
                        {
                            this.m_Handling.Supported = true;
                            this.m_Handling.LoadHandlingType(this.LinkItem);

                            this.m_ProcTime.Supported = true;
                            this.m_ProcTime.CountInWorkDays = DornenoGlobal.ConvertNullToBool(this.LinkItem.ItemDataRow["BOL6"]);
                            // NUM5 is read as trimmed text, converted to a number and handed to
                            // SetProcessingTime; Commit stores GetProcessingTime in the same
                            // column.
                            this.m_ProcTime.SetProcessingTime(DornenoGlobal.ConvertStrToNum(DornenoGlobal.ConvertNullAndTrim(this.LinkItem.ItemDataRow["NUM5"])));
                            this.m_Forward.Supported = true;
                            // NUM6 is converted numerically through sbyte into the forwarding
                            // type; Commit writes it back with Convert.ToInt32.
                            this.m_Forward.ForwardType = (WFLinkForwardTypes)(sbyte)DornenoGlobal.ConvertNullToInt32(this.LinkItem.ItemDataRow["NUM6"]);
                            this.m_Forward.MayEditMainItem = DornenoGlobal.ConvertNullToBool(this.LinkItem.ItemDataRow["BOL3"]);
                        }
                        break;
                        default:
                        {
                            this.m_ProcTime.Supported = false;
                            this.m_Forward.Supported = false;
                            this.m_Handling.Supported = false;
                        }
                        break;
                    }

                    // Done last so the status display text reflects the item's current status key.
                    this.SetStatusTableValueFromKey(this.LinkItem.StatusTableValueKey);
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
        }

        /// <summary>
        /// Stores the key, which the getter normalizes, and clears the display value. For a
        /// non-empty key, the key's parent item is looked up. If that parent has a non-empty TEXT2
        /// field, the value comes from the key's TEXT1 field; otherwise it comes from SUBJECT1. For
        /// example, a parent with TEXT2 set gives the key's TEXT1 text. An empty key leaves the
        /// value empty.
        /// </summary>
        public void SetStatusTableValueFromKey(string sStatusTableValueItemKey)
        {
            this.StatusTableValueItemKey = sStatusTableValueItemKey;
            this.StatusTableValue = string.Empty;
            if (!string.IsNullOrEmpty(this.StatusTableValueItemKey))
            {
                string sItemKeyParent = QuanoBexGlobal.Application.Item.GetItemParent(this.StatusTableValueItemKey);
                string sSubject = "SUBJECT1";
                if (sItemKeyParent.Length > 0 && DornenoGlobal.ConvertNullAndTrim(QuanoBexGlobal.Application.Item.QueryField("TEXT2", sItemKeyParent, true)).Length > 0)
                {
                    sSubject = "TEXT1";
                }
                this.StatusTableValue = QuanoBexGlobal.Application.Item.QueryField(sSubject, this.StatusTableValueItemKey, true);
            }
        }

        public virtual bool Commit()
        {
            // The parameterless overload always saves the item itself.
            return Commit(false);
        }

        /// <summary>
        /// Each call creates a new item of type WORKFLOWLINK under ParentKey, rather than updating
        /// the item behind the current ItemKey. It then fills that item from the sub-objects,
        /// writing only sections marked Supported. It returns true only when NewItem succeeds and
        /// nothing throws. Exceptions are traced and give false, and earlier steps, such as a
        /// consumed sequence, stay done.
        /// </summary>
        public bool Commit(bool bDontUpdateItem)
        {
            bool bResult = false;
            try
            {
                DornenoApp.App dcsApplication = QuanoBexGlobal.Application;
                IGaltaNiaWFLink diWFLink = new GaltaNiaWFLink(string.Empty, dcsApplication);
                WorkflowStorageContext.OptimizeItemObjectForWorkflowStorage(diWFLink);

                if (this.NewSequence > 0)
                {
                    // A pending sequence goes to the lock's SetNextSequence for the same parent
                    // and item type just before NewItem, and is then cleared.
                    dcsApplication.Lock.SetNextSequence(this.ParentKey, "WORKFLOWLINK", (long)this.NewSequence);
                    this.NewSequence = -1;
                }

                if (diWFLink.NewItem(this.ParentKey, "WORKFLOWLINK"))
                {
                    diWFLink.ItemDataRow["NUM1"] = this.GetCorrectLinkType();
                    diWFLink.ItemDataRow["NUM2"] = this.Location.X;
                    diWFLink.ItemDataRow["NUM3"] = this.Location.Y;
                    if (this.LinkProcessingTime != null && this.LinkProcessingTime.Supported)
                    {
                        // Booleans are written as "1" or "0" text, which Load reads back with
                        // ConvertNullToBool.
                        diWFLink.ItemDataRow["BOL6"] = (this.LinkProcessingTime.CountInWorkDays ? "1" : "0");
                        diWFLink.ItemDataRow["NUM5"] = this.LinkProcessingTime.GetProcessingTime();
                    }
                    if (this.LinkHandling != null && this.LinkHandling.Supported)
                    {
                        this.LinkHandling.LinkHandlerWithItem(diWFLink);
                    }
                    if (this.LinkForwarding != null && this.LinkForwarding.Supported)
                    {
                        diWFLink.ItemDataRow["NUM6"] = Convert.ToInt32(this.LinkForwarding.ForwardType);
                        diWFLink.ItemDataRow["BOL3"] = (this.LinkForwarding.MayEditMainItem ? "1" : "0");
                    }
                    if (this.LinkAction != null && this.LinkAction.Supported)
                    {
                        // Mirrors Load. With a code key, the item is linked to the action-code
                        // item and TEXT7 gets the code text; without one, TEXT7 gets the free
                        // description.
                        if (!string.IsNullOrEmpty(this.LinkAction.ActionCodeKey))
                        {
                            diWFLink.LinkItemByKey(this.LinkAction.ActionCodeKey, "WORKFLOWLINKACTION", false, "ACTION");
                            diWFLink.ItemDataRow["TEXT7"] = this.LinkAction.ActionCode;
                        }
                        else
                        {
                            diWFLink.ItemDataRow["TEXT7"] = this.LinkAction.ActionDescription;
                        }
                    }

                    // A status key is kept only when the item's workflow has a data row with a
                    // non-empty TITLE; otherwise it is cleared on this link too. The result,
                    // trimmed or empty, is stored in the link item's TITLE column.
                    if (diWFLink.Workflow.ItemDataRow == null || DornenoGlobal.ConvertNullAndTrim(diWFLink.Workflow.ItemDataRow["TITLE"]).Length == 0)
                    {
                        this.StatusTableValueItemKey = string.Empty;
                    }
                    else
                    {
                        this.StatusTableValueItemKey = DornenoGlobal.ConvertNullAndTrim(this.StatusTableValueItemKey);
                    }
                    diWFLink.ItemDataRow["TITLE"] = this.StatusTableValueItemKey;

                    // With bDontUpdateItem the item is filled but its own Commit is skipped. The
                    // link still takes the new item's key, caches it, reports SavedOnServer and
                    // returns true.
                    if (!bDontUpdateItem)
                    {
                        diWFLink.Commit();
                    }
                    this.ItemKey = diWFLink.ItemKey;
                    this.m_diWFLink = diWFLink;
                    this.State = ObjectState.SavedOnServer;

                    bResult = true;
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return bResult;
        }

        /// <summary>
        /// Computes the number stored in NUM1. All four decision kinds are written as 1, and every
        /// other type as its numeric LinkTypes value. For example, ManualDecision gives 1 and the
        /// other types give their enum number. The result is -1 only if the conversion throws.
        /// </summary>
        private int GetCorrectLinkType()
        {
            int iLinkType = -1;
            try
            {
                switch (this.LinkType)
                {
                    case LinkTypes.ManualDecision:
                    case LinkTypes.AutomaticDecision:
                    case LinkTypes.ChecklistDecision:
                    case LinkTypes.SubWorkflowDecision:
                    {
                        iLinkType = 1;
                    }
                    break;
                    default:
                    {
                        iLinkType = Convert.ToInt32(this.LinkType);
                    }
                    break;
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return iLinkType;
        }

        public void LoadWorkflowLinkPaths()
        {
            // With no collection to search, every path's Target stays null.
            LoadWorkflowLinkPaths(null);
        }

        /// <summary>
        /// Requires an existing item. It asks the workflow service for the keys of the links that
        /// follow this one and skips empty keys. Each path gets source and target keys and objects,
        /// and is loaded while those objects are attached. The path is then added and both
        /// references are detached, leaving only the keys. Paths are appended without clearing, so
        /// a second call adds every path again.
        /// </summary>
        internal void LoadWorkflowLinkPaths(ObservableCollection<WorkflowLink> WorkflowLinks)
        {
            try
            {
                if (this.LinkItem != null && this.LinkItem.Exists)
                {
                    string[] sNextLinks = QuanoBexGlobal.Application.WorkFlow.GetNextLinksForLink(this.ItemKey);
                    if (sNextLinks != null)
                    {
                        foreach (string sNextLink in sNextLinks)
                        {
                            if (!string.IsNullOrEmpty(sNextLink))
                            {
                                WFLinkPath LinkPath = new WFLinkPath();
                                LinkPath.SourceLinkKey = this.ItemKey;
                                LinkPath.Source = this;
                                LinkPath.TargetLinkKey = sNextLink;
                                LinkPath.Target = FindLinkInCollection(WorkflowLinks, sNextLink);
                                LinkPath.Load();
                                this.LinkedPaths.Add(LinkPath);
                                LinkPath.Source = null;
                                LinkPath.Target = null;
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
        }

        /// <summary>
        /// A null collection gives null. Otherwise the result is the first link whose ItemKey
        /// equals the key exactly (ordinal, case-sensitive), or null when none matches.
        /// </summary>
        private WorkflowLink FindLinkInCollection(ObservableCollection<WorkflowLink> workflowLinks, string sItemKey)
        {
            if (workflowLinks == null)
            {
                return null;
            }

            return workflowLinks.Where(wl => wl.ItemKey == sItemKey).FirstOrDefault();
        }
        #endregion
    }
}
