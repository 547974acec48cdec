/*
 * Models workflow designer links as data-contract objects over a backing WFLink item: checklist,
 * collector point and end point links, plus the decision-link base that the checklist link
 * extends. Each derived class pins its LinkType to one constant, so assigning another type has no
 * effect. Load first runs the base Load and then reads extra values from LinkItem, such as the
 * related checklist's key and name, or the result table value and its SUBJECT1 text. Commit saves
 * the base and then writes those values back to LinkItem before committing it again. The
 * DesignerSubDescription overrides fill an empty sub-description from the name that Load resolved,
 * so Load must run before that getter can show it.
 */
using Dorneno.QuanoBex;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using Dorneno.Workflow.Designer.Interfaces;
using System.ComponentModel;
using GaltaNiaChecklist = Dorneno.GaltaNias.OGaltaNiaChecklist;
using GaltaNiaTable = Dorneno.GaltaNias.OGaltaNiaTable;

namespace Dorneno.Workflow.Designer
{
	/// <summary>
	/// Represents an Checklist link.
	/// </summary>
	[DataContract]
	public class WorkflowChecklistLink : WorkflowDecisionLink, IWorkflowChecklistLink
	{
        #region member variables
        /// <summary>
        /// Key of the related checklist item; Commit links LinkItem to it only when it is
        /// non-empty.
        /// </summary>
        private string m_sChecklistItemKey = string.Empty;
		/// <summary>
		/// Display name read in Load; it also becomes the default designer sub-description.
		/// </summary>
		private string m_sChecklistName = string.Empty;
		private string m_sDecisionTableKey = string.Empty;
        #endregion

        #region public methods
        /// <summary>
        /// Default constructor.
        /// </summary>
        public WorkflowChecklistLink()
		{
			Init();
		}
        /// <summary>
        /// Shared by both constructors: marks which link features the designer offers for a
        /// checklist link, and routes LinkType through the override, which stores ChecklistDecision
        /// whatever is assigned.
        /// </summary>
        private void Init()
        {
            LinkType = LinkTypes.ChecklistDecision;
            LinkForwarding.Supported = true;
            LinkHandling.Supported = true;
            LinkProcessingTime.Supported = true;
            LinkAction.Supported = true;
        }
        /// <summary>
        /// Creates the object from an existing WFLink item.
        /// </summary>
        /// <param name="diWFLink"></param>
        public WorkflowChecklistLink(IGaltaNiaWFLink diWFLink) 
            : base(diWFLink)
        {
            // Runs after the base constructor, so these settings are the ones left in place.
            Init();
        }
        #endregion

        #region overrides
        /// <summary>
        /// Returns the link type.
        /// </summary>
		public override LinkTypes LinkType
		{
			get { return LinkTypes.ChecklistDecision;}
			// The assigned value is ignored; base always receives ChecklistDecision, and the
			// getter never reads it back.
			set { base.LinkType = LinkTypes.ChecklistDecision;}
		}

        public override string DesignerSubDescription
        {
            get
            {
                // Only when nothing is stored yet and a checklist is chosen does the name become
                // the stored sub-description, so later gets return it directly; if ChecklistName
                // is still empty, base stays empty and this check repeats on each get.
                if (   string.IsNullOrEmpty(base.DesignerSubDescription) 
                    && (!string.IsNullOrEmpty(ChecklistItemKey)))
                {
                    DesignerSubDescription = ChecklistName;
                }
                return base.DesignerSubDescription;
            }
            set
            {
                base.DesignerSubDescription = value;
            }
        }

        #endregion
        #region public properties
        /// <summary>
        /// Gets or sets the Checklist itemkey.
        /// </summary>
		[DataMember]
        [PropertyEditor(EditorType.DropDownEditor, new string[] { "CHECKLIST", "ChecklistName" })]
        [Category("DEFAULTCATEGORY")]
        [CategoryOrder(1)]
        [PropertyOrder(1)]
        public string ChecklistItemKey
		{
            get { return m_sChecklistItemKey; }
			set { m_sChecklistItemKey = value; }
		}
        /// <summary>
        /// Gets or sets the Checklist name.
        /// </summary>
        [DataMember]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string ChecklistName
		{
            get { return m_sChecklistName; }
			// Private: only Load sets it, from the checklist item found through the
			// WFLINKCHECKLIST relation.
			private set { m_sChecklistName = value; }
		}
        /// <summary>
        /// Gets or sets the decision table key.
        /// </summary>
        [DataMember]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override string DecisionTableItemkey
		{
			// Fixed key; the getter never reads the base field.
			get { return "CHECKLISTOUTCOME";}
			// Writes the fixed key into WorkflowDecisionLink's field, which its Load tests before
			// looking up the table name; until this setter runs, that field stays empty and the
			// lookup is skipped.
			set { base.DecisionTableItemkey = "CHECKLISTOUTCOME";}
		}
        /// <summary>
        /// Gets the decision table name.
        /// </summary>
        [DataMember]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override string DecisionTableName
		{
			// Returns the name that WorkflowDecisionLink.Load stored in its own field.
			get {return base.DecisionTableName;}
			protected set {base.DecisionTableName = value;}
		}

        #endregion
        #region Load & Commit
        /// <summary>
        /// Loads the link.
        /// </summary>
        public override void Load()
		{
			try
			{
				// Runs inside the try, so an exception from the base Load, including the decision
				// table lookup, is traced here rather than thrown.
				base.Load();
				// Determine Checklist, available in Link5 of this link.
				if ((( LinkItem != null ) && ( LinkItem.Exists ) )
					&& ( LinkItem.DecisionType == LinkDecisionType.ChecklistDecision))
				{
					// Related CHECKLIST item keys over the WFLINKCHECKLIST relation; only the
					// first key is read below, and its key and name are taken from the checklist
					// object built from it.
					string[] arChecklistKeys = LinkItem.GetRelItemKeys("CHECKLIST", "WFLINKCHECKLIST", true);
					if (arChecklistKeys != null)
					{
						IGaltaNiaChecklist diChecklist = new GaltaNiaChecklist(arChecklistKeys[0], QuanoBexGlobal.Application);
						ChecklistItemKey = diChecklist.ItemKey;
						ChecklistName = diChecklist.Name;
					}
				}
			}
			catch (Exception ex)
			{
				// Errors go to the trace listeners and are swallowed; callers get no signal that
				// Load failed, and the properties keep whatever values they had.
				Trace.WriteLine(ex);
			}
		}

        /// <summary>
        /// Commits the link.
        /// </summary>
		/// <returns></returns>
        public override bool Commit()
		{
            // Stays false unless every step below finishes, so false covers both a failed base
            // commit and any exception.
            bool bResult = false;
 			try
			{
				// Save base
				if (Commit(true))
				{
					// With no checklist chosen, no relation is created, but the column write and
					// the commit below still happen.
					if (!string.IsNullOrEmpty(ChecklistItemKey))
					{
						LinkItem.LinkItemByKey(ChecklistItemKey, "WFLINKCHECKLIST", false);
					}
					// Set to CHECKLIST on every successful base commit, whether or not a checklist
					// was linked.
					LinkItem.ItemDataRow["ITEMTYPE_KEY2"] = "CHECKLIST";
					// Second commit, so the relation and the column change made after Commit(true)
					// are saved too.
					LinkItem.Commit();
					bResult = true;
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return bResult;
		}
        #endregion
    }

    /// <summary>
    /// Represents a Collector Point link.
    /// </summary>
    [DataContract]
    public class WorkflowCollectorPointLink : WorkflowLink, IWorkflowCollectorPointLink
    {
        /// <summary>
        /// Only this constructor assigns LinkType; the getter returns Collector in both cases
        /// anyway.
        /// </summary>
        public WorkflowCollectorPointLink()
        {
            LinkType = LinkTypes.Collector;
        }
        /// <summary>
        /// Creates the object from an existing WFLink item.
        /// </summary>
        /// <param name="diWFLink"></param>
        public WorkflowCollectorPointLink(IGaltaNiaWFLink diWFLink): base(diWFLink)
        {
        }

        /// <summary>
        /// Pins the type: reads always give Collector, and any assignment stores Collector in base.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override LinkTypes LinkType
        {
            get
            {
                return LinkTypes.Collector;
            }
            set
            {
                base.LinkType = LinkTypes.Collector;
            }
        }

        /// <summary>
        /// Pass-through overrides; values go to and come from the base unchanged.
        /// </summary>
        public override string DesignerDescription
        {
            get { return base.DesignerDescription; }
            set { base.DesignerDescription = value; }
        }

        public override string DesignerSubDescription
        {
            get { return base.DesignerSubDescription; }
            set { base.DesignerSubDescription = value; }
        }
        /// <summary>
        /// Marked never browsable, but otherwise delegates to the base action.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override WFLinkAction LinkAction
        {
            get
            {
                return base.LinkAction;
            }
            set
            {
                base.LinkAction = value;
            }
        }

    }
	/// <summary>
	/// Represents a decision link.
	/// </summary>
	[DataContract]
	public class WorkflowDecisionLink : WorkflowLink, IWorkflowDecisionLink
	{
        /// <summary>
        /// Key of the decision table; Load uses it to find the table's name.
        /// </summary>
        private string m_sDecisionTableItemkey = string.Empty;
        /// <summary>
        /// Written only by Load; the protected DecisionTableName setter has an empty body.
        /// </summary>
        private string m_sDecisionTableName = string.Empty;

        #region public methods
        /// <summary>
        /// Default constructor.
        /// </summary>
        protected WorkflowDecisionLink()
		{
		}
        /// <summary>
        /// Creates the object from an existing WFLink item.
        /// </summary>
        /// <param name="diWFLink"></param>
        protected WorkflowDecisionLink(IGaltaNiaWFLink diWFLink) 
            : base(diWFLink)
        {
        }

        #endregion
        #region Load & Commit
        /// <summary>
        /// Commits the link.
        /// </summary>
        /// <returns></returns>
        public override bool Commit()
		{
			// Decision links add no data of their own to the save.
			return base.Commit();
		}
        public override void Load()
        {
            base.Load();
            // The test reads the field, yet the lookup below uses the virtual property, so a
            // derived class's key is the one opened; a name already set is kept, so repeated Loads
            // don't query again.
            if (!string.IsNullOrEmpty(m_sDecisionTableItemkey) && string.IsNullOrEmpty(m_sDecisionTableName))
            {
                var sTable = new GaltaNiaTable(this.DecisionTableItemkey, QuanoBexGlobal.Application);
                // SUBJECT1 of the table row, passed through ConvertNullAndTrim, becomes the name;
                // this Load has no try, so a failed lookup propagates to the caller.
                m_sDecisionTableName = DornenoGlobal.ConvertNullAndTrim(sTable.ItemDataRow["SUBJECT1"]);
            }
        }
        #endregion
        #region overrides
        /// <summary>
        /// Overrides the link type.
        /// </summary>
        public override LinkTypes LinkType
        {
            // The getter always reports Unknown while the setter stores any value in base; derived
            // classes override both.
            get { return LinkTypes.Unknown; }
            set { base.LinkType = value; }
        }
        #endregion
        #region public properties
        /// <summary>
        /// Gets or sets the decision table key.
        /// </summary>
        [DataMember]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual string DecisionTableItemkey
        {
            get { return m_sDecisionTableItemkey; }
            set { m_sDecisionTableItemkey = value; }
        }
        /// <summary>
        /// Gets the decision table name.
        /// </summary>
        [DataMember]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual string DecisionTableName
        {
            get { return m_sDecisionTableName; }
            protected set { }
        }
        #endregion
    }
	/// <summary>
	/// Represents an end point link.
	/// </summary>
	[DataContract]
	public class WorkflowEndPointLink : WorkflowLink, IWorkflowEndPointLink
	{
        #region Member variables
        /// <summary>
        /// Key of the chosen table value; Commit writes it to the link's DEPARTMENT column.
        /// </summary>
        private string m_sResultValueItemkey = string.Empty;
        /// <summary>
        /// Display text of that table value, resolved from SUBJECT1 in Load.
        /// </summary>
        private string m_sResultValue = string.Empty;
        #endregion

        #region public methods
        /// <summary>
        /// Default constructor.
        /// </summary>
        public WorkflowEndPointLink()
		{
            // Only the default constructor assigns LinkType; the getter returns EndPoint either
            // way.
            LinkType = LinkTypes.EndPoint;
        }

        /// <summary>
        /// Creates the object from an existing WFLink item.
        /// </summary>
        /// <param name="diWFLink"></param>
        public WorkflowEndPointLink(IGaltaNiaWFLink diWFLink): base(diWFLink)
        {
        }
        #endregion

        #region overrides
        /// <summary>
        /// Marked never browsable, but otherwise delegates to the base action.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override WFLinkAction LinkAction
        {
            get
            {
                return base.LinkAction;
            }
            set
            {
                base.LinkAction = value;
            }
        }

        /// <summary>
        /// Overrides the link type.
        /// </summary>
        public override LinkTypes LinkType
        {
            get { return LinkTypes.EndPoint; }
            set { base.LinkType = LinkTypes.EndPoint; }
        }

        #endregion

        #region public properties

        /// <summary>
        /// Gets or sets the result table value.
        /// </summary>
        [DataMember]
        [PropertyEditor(EditorType.DropDownEditor, new string[] { "TABLEVALUES", "DesignerSubDescription" })]
        [Category("DEFAULTCATEGORY")]
        [CategoryOrder(1)]
        public string ResultValueItemkey
        {
            get { return m_sResultValueItemkey; }
            set { m_sResultValueItemkey = value; }
        }

        /// <summary>
        /// Gets the result value.
        /// </summary>
        [DataMember]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string ResultValue
        {
            // Private: set only by Load, which leaves it unchanged when the link has no result
            // key.
            get { return m_sResultValue; }
            private set { m_sResultValue = value; }
        }

        public override string DesignerDescription
        {
            get
            {
                return base.DesignerDescription;
            }
            set
            {
                base.DesignerDescription = value;
            }
        }

        public override string DesignerSubDescription
        {
            get
            {
                // Same lazy fill as the checklist link: ResultValue becomes the stored
                // sub-description once a result key exists and nothing is stored yet.
                if (   string.IsNullOrEmpty(base.DesignerSubDescription)
                    && (!string.IsNullOrEmpty(ResultValueItemkey)))
                {
                    DesignerSubDescription = ResultValue;
                }
                return base.DesignerSubDescription;
            }
            set
            {
                base.DesignerSubDescription = value;
            }
        }

        #endregion

        #region interface methods
        /// <summary>
        /// Commits the link.
        /// </summary>
        /// <returns></returns>
        public override bool Commit()
        {
            // False unless LinkItem exists and the second commit finishes; a failed base commit, a
            // missing item or any exception all return false.
            bool bResult = false;
            try
            {
                // Save base
                if (Commit(false))
                {
                    if (LinkItem != null && LinkItem.Exists)
                    {
						// The cast throws when the workflow is another type, and the catch below
						// then returns false; for example, a workflow DEPARTMENT of "" clears the
						// key to "", while "X" with a key of " K " keeps "K".
						if (DornenoGlobal.ConvertNullAndTrim(((GaltaNia.GaltaNia)LinkItem.Workflow).ItemDataRow["DEPARTMENT"]).Length == 0)
						{
							// Flowlist doesn't have a department in it. So clear the link DEPARTMENT field.
							this.ResultValueItemkey = string.Empty;
						}
						else
						{
							// Store the ResultValue in LinkItem.
							this.ResultValueItemkey = DornenoGlobal.ConvertNullAndTrim(ResultValueItemkey);
						}
						// Always written, so an empty key clears any earlier value in the column.
						LinkItem.ItemDataRow["DEPARTMENT"] = ResultValueItemkey;
						// Saves the column change made after Commit(false).
						LinkItem.Commit();
						bResult = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                bResult = false;
            }
            return bResult;
        }
        /// <summary>
        /// Loads the link.
        /// </summary>
        public override void Load()
        {
            try
            {
                base.Load();
                if (   (LinkItem != null)
                    && (LinkItem.Exists))
                {
                    // The key is reloaded from the item on each Load, replacing any unsaved
                    // designer choice, even with an empty value.
                    ResultValueItemkey = LinkItem.ResultTableValueKey;
                    if (!string.IsNullOrEmpty(ResultValueItemkey))
                    {
                        // The table value's SUBJECT1 text becomes ResultValue, which the
                        // sub-description getter then shows.
                        IGaltaNiaTable diTable = new GaltaNiaTable(ResultValueItemkey, QuanoBexGlobal.Application);
                        ResultValue = DornenoGlobal.ConvertNullAndTrim(diTable.ItemDataRow["SUBJECT1"]);
                    }
                }
            }
            catch (Exception ex)
            {
                // Traced and swallowed, as in the checklist link's Load.
                Trace.WriteLine(ex);
            }
        }
        #endregion
    }
}
