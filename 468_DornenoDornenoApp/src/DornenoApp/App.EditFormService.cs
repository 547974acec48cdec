// The edit form's item service and the workflow completion results, which the first commit uses and declares nowhere:
// written from their callers (the bulk actions of 390, the web services of 319 and 011).
using System;
using System.Diagnostics;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.DornenoApp
{
	/// <summary>What completing a workflow step came to.</summary>
	public enum WFCompleteResult
	{
		Succeeded,
		Failed,
		FailedRights,
		FailedValidation
	}

	/// <summary>How a workflow step is completed: the step alone (Process), or the main item's whole workflow (CompleteCase).</summary>
	public enum WFCompleteMode
	{
		Process,
		CompleteCase
	}

	public partial class App
	{
		private EditFormService m_EditFormService;

		/// <summary>The application's edit form service (one per application).</summary>
		public EditFormService EditFormService
		{
			get { return m_EditFormService ?? (m_EditFormService = new EditFormService(this)); }
		}
	}

	/// <summary>The item work of the edit form, on the engine.</summary>
	public partial class EditFormService
	{
		private readonly App m_App;

		public EditFormService(App app)
		{
			m_App = app;
		}

		/// <summary>Makes a new item in the container, of the type that the relation type links to the given item, and links
		/// the two (the given item as parent when bLinkAsParent); the new item's key, or "FAILED". The step and the page
		/// address that the web form passes are not used here.</summary>
		public string WebSvcLinkNewItemByKey(string sItemKeyToLink, string sContainerKey, string sRelTypeKey, bool bLinkAsParent, string sWFLinkInstanceKey, string sItemUrl)
		{
			try
			{
				IGaltaNia diItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKeyToLink, m_App);
				if (diItem == null || !diItem.Exists)
					return "FAILED";
				string sItemType = bLinkAsParent
						? m_App.DataConn.SqlFirstString(m_App.ParamCommand("SELECT CHILD_TYPE FROM RELTYPE WHERE RELTYPE_KEY = {0}", (sRelTypeKey ?? string.Empty).ToUpperInvariant())).ConvertNullAndTrim()
						: m_App.Item.GetRelTypeParentType(sRelTypeKey);
				IGaltaNia diNew = m_App.Item.CreateItem(sContainerKey, sItemType);
				if (diNew == null)
					return "FAILED";
				diNew.Commit();
				diItem.LinkItemByKey(diNew.ItemKey, sRelTypeKey, !bLinkAsParent);
				return diNew.ItemKey;
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
				return "FAILED";
			}
		}
	}
}
