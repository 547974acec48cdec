/*
 * Saves and restores global application configuration around workflow storage.
 * SetContextForWorkflowStorage suspends auditing and keeps the value that call returns, records
 * the current full-text index, automatic workflow and item event flags, then sets all three to
 * disable those features. ResetContextForWorkflowStorage writes the recorded values back, so it
 * must follow Set on the same instance. Exceptions during reset or item optimization are traced,
 * not rethrown.
 */
using Dorneno.QuanoBex;
using Dorneno.GaltaNia;
using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Dorneno.Workflow.Designer
{
	[DataContract]
	public class WorkflowStorageContext
	{
		[DataMember]
		public string AuditSetting { get; set; }

		[DataMember]
		public bool DisableWriteFTIndexSetting { get; set; }

		[DataMember]
		public bool DisableAutomaticWorkflowSetting { get; set; }

		[DataMember]
		public bool DisableItemEventSetting { get; set; }

		#region methods

		internal void SetContextForWorkflowStorage()
		{
			this.AuditSetting = QuanoBexGlobal.Application.Config.SuspendAuditing();
			this.DisableWriteFTIndexSetting = QuanoBexGlobal.Application.Config.DisableWriteFTIndex;
			this.DisableAutomaticWorkflowSetting = QuanoBexGlobal.Application.Config.DisableAutomaticWorkflow;
			this.DisableItemEventSetting = QuanoBexGlobal.Application.Config.DisableItemEvents;
			// The old values must be captured above before these assignments; otherwise reset
			// would restore the disabled state.
			QuanoBexGlobal.Application.Config.DisableAutomaticWorkflow = true;
			QuanoBexGlobal.Application.Config.DisableWriteFTIndex = true;
			QuanoBexGlobal.Application.Config.DisableItemEvents = true;
		}

		internal void ResetContextForWorkflowStorage()
		{
			try
			{
				QuanoBexGlobal.Application.Config.ResumeAuditing(this.AuditSetting);
				QuanoBexGlobal.Application.Config.DisableAutomaticWorkflow = this.DisableAutomaticWorkflowSetting;
				QuanoBexGlobal.Application.Config.DisableWriteFTIndex = this.DisableWriteFTIndexSetting;
				QuanoBexGlobal.Application.Config.DisableItemEvents = this.DisableItemEventSetting;
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
		}

		internal static void OptimizeItemObjectForWorkflowStorage(IGaltaNia di)
		{
			try
			{
				di.DisableMathMacros = true;
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
		}

		#endregion
	}
}
