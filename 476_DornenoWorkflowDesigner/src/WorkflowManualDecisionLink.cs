/*
 * Represents a workflow link whose decision is made manually, tied to a decision table whose key
 * is loaded from and committed to the underlying link item. The parameterless constructor marks
 * handling, processing time, forwarding and action as supported. The constructor taking an
 * existing link leaves that to the base class. Load copies the table key after the base load.
 * Commit saves the link, sets a flag column, then links the table key to the item.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;

using Dorneno.EvdaBex;
using Dorneno.QuanoBex;
using Dorneno.GaltaNia;
using Dorneno.Workflow.Designer.Interfaces;

namespace Dorneno.Workflow.Designer
{
    public class WorkflowManualDecisionLink : WorkflowDecisionLink, IWorkflowManualDecisionLink
    {
        public WorkflowManualDecisionLink() : base()
        {
            LinkType = LinkTypes.ManualDecision;

            LinkHandling.Supported = true;
            LinkProcessingTime.Supported = true;
            LinkForwarding.Supported = true;
            LinkAction.Supported = true;
        }

        public WorkflowManualDecisionLink(IGaltaNiaWFLink diWFLink)
            : base(diWFLink)
        {

        }

        /// <summary>
        /// DecisionTableKey
        /// </summary>
        [DataMember()]
        [Category("DEFAULTCATEGORY")]
        [CategoryOrder(1)]
        [PropertyOrder(3)]
        [PropertyEditor(EditorType.DropDownEditor, new string[] { "TABLES", "DecisionTableName" })]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public override string DecisionTableItemkey
        {
            get => base.DecisionTableItemkey;
            set => base.DecisionTableItemkey = value;
        }

        /// <summary>
        /// Name of the table referenced by key in DecisionTableKey property.
        /// </summary>
        [DataMember()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override string DecisionTableName
        {
            get => base.DecisionTableName;
            protected set => base.DecisionTableName = value;
        }

        /// <summary>
        /// The getter always reports ManualDecision and the setter ignores the value given, so the
        /// link type cannot be changed.
        /// </summary>
        public override LinkTypes LinkType { get => LinkTypes.ManualDecision; set => base.LinkType = LinkTypes.ManualDecision; }


        public override string DesignerSubDescription
        {
            get
            {
                // Filled once from the link item's action code name when no description was set
                // and an action code is chosen; the value is stored in the base, so later reads
                // skip the lookup.
                if (string.IsNullOrEmpty(base.DesignerSubDescription) && this.LinkAction != null && !string.IsNullOrEmpty(this.LinkAction.ActionCodeKey))
                {
                    base.DesignerSubDescription = LinkItem.ActionCodeName;

                }
                return base.DesignerSubDescription;
            }
            set => base.DesignerSubDescription = value;
        }

        public override void Load()
        {
            try
            {
                // The table key is copied only after the base load, and only from a link item that
                // exists.
                base.Load();
                if (this.LinkItem != null && this.LinkItem.Exists == true)
                {
                    this.DecisionTableItemkey = this.LinkItem.DecisionTableKey;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// Commit the manual decision link and its decision table reference to the underlying data store.
        /// </summary>
        /// <returns>True, if successful, false if not</returns>
        public override bool Commit()
        {
            // Starts as true; a failed base commit or an exception yields false.
            bool bSucceeded = true;

            try
            {
                // The flag column and table link are only written when the base commit succeeded
                // and the link item exists; otherwise the base result is returned unchanged.
                bSucceeded = base.Commit(false);
                if (bSucceeded == true)
                {
                    if (this.LinkItem != null && this.LinkItem.Exists == true)
                    {
                        this.LinkItem.ItemDataRow["BOL1"] = "1";
                        this.LinkItem.Commit();

                        // now that we have committed our underlying link item, we can also commit the decision outcome table reference
                        this.LinkItem.LinkItemByKey(this.DecisionTableItemkey, "WFOUTCOMETABLE", false);
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
                // Any exception in the base commit or the link item calls is traced and turns the
                // result into false.
                bSucceeded = false;
            }

            return bSucceeded;
        }
    }
}
