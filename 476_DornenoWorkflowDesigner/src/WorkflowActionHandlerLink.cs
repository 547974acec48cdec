/*
 * Models a workflow link that is always of the action type. The parameterless constructor marks
 * the link as an action link and enables its forwarding, handling, processing-time and action
 * settings. The constructor taking an existing link leaves setup to the base. LinkType always
 * reports Action and ignores any value assigned to it.
 */
using Dorneno.GaltaNia;
using Dorneno.Workflow.Designer.Interfaces;
using System;
using System.Runtime.Serialization;

namespace Dorneno.Workflow.Designer
{
	[DataContract]
	public class WorkflowActionHandlerLink : WorkflowLink, IWorkflowActionHandlerLink
	{
		public WorkflowActionHandlerLink() : base()
		{
			this.LinkType = LinkTypes.Action;
			this.LinkForwarding.Supported = true;
			this.LinkHandling.Supported = true;
			this.LinkProcessingTime.Supported = true;
			this.LinkAction.Supported = true;
		}

		public WorkflowActionHandlerLink(IGaltaNiaWFLink diWFLink) : base(diWFLink)
		{
		}

		public override bool Commit()
		{
			return base.Commit();
		}

		#region Properties for data binding

		// fixed link type
		public override LinkTypes LinkType
		{
			get
			{
				return LinkTypes.Action;
			}
			set
			{
				base.LinkType = LinkTypes.Action;
			}
		}

		public override string DesignerSubDescription
		{
			get
			{
				if (String.IsNullOrEmpty(base.DesignerSubDescription) &&
					this.LinkAction != null &&
					!String.IsNullOrEmpty(this.LinkAction.ActionCodeKey))
				{
					// When no sub-description is stored but an action code key exists, the getter
					// saves the linked item's action code name through the setter, so later reads
					// return that stored value.
					this.DesignerSubDescription = this.LinkItem.ActionCodeName;
				}

				return base.DesignerSubDescription;
			}
			set
			{
				base.DesignerSubDescription = value;
			}
		}

		#endregion
	}
}
