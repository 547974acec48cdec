// What the workflow designer's service (476) asks of the engine: a step's settings as the designer stores them (the
// handling role linked by WFLINKHANDLINGROLE, the distribution algorithm by WFLINKDISTALGO, the action code by
// WORKFLOWLINKACTION, the outcome table by WFOUTCOMETABLE; the status value in TITLE, the result value in DEPARTMENT,
// the wait kind in NUM4), the steps that follow a step (its DECISION children's DECISIONTARGET links), the book tree's
// questions, a storage switch and the admin node check. (Config.DisableItemEvents and DornenoUser.GetAllUserList, which it
// also calls, come with the case type sync's engine members.)
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Xml;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace Dorneno.GaltaNia
{
	/// <summary>How a wait step waits (the designer's kinds, in its order).</summary>
	public enum WaitingType : sbyte
	{
		UntilDate = 0,
		UntilNumberOfDays = 1,
		UntilNextDayOfWeek = 2,
		UntilDayNumber = 3,
		UntilNextWeekOfDay = 4,
		OnDate = 5,
		UntilStatus = 6
	}

	public partial interface IGaltaNiaWFLink
	{
		Dorneno.DornenoApp.WorkFlow.LinkType LinkType { get; }
		LinkDecisionType DecisionType { get; }
		WaitingType WaitingType { get; set; }
		string UserRoleKey { get; }
		string DistributionAlgorithm { get; }
		string ActionCodeKey { get; }
		string ActionCodeName { get; }
		string DecisionTableKey { get; }
		string StatusTableValueKey { get; }
		string ResultTableValueKey { get; }
	}

	public partial interface IGaltaNiaChecklist
	{
		string Name { get; set; }
	}
}

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>The newest live child linked to the item by that relation type; "" when none.</summary>
		public string RelatedChildKey(string sParentKey, string sRelType)
		{
			return m_App.DataConn.SqlFirstString(m_App.ParamCommand("SELECT CHILD_KEY FROM ITEMREL WHERE PARENT_KEY = {0} AND RELTYPE_KEY = {1} AND ITEMREL_DELETED IS NULL ORDER BY SEQUENCE DESC, CHILD_KEY",
				sParentKey ?? String.Empty, sRelType)).ConvertNullAndTrim();
		}

		/// <summary>Whether the book holds sub-books.</summary>
		public bool HasChildContainers(string sBookKey)
		{
			return !String.IsNullOrEmpty(sBookKey) && GetAllContainersWithChildContainers(false).Contains(sBookKey);
		}

		/// <summary>Whether the case-type book holds an exclusive document book (a sub-book marked so).</summary>
		public bool CaseTypeHasExclusiveDocumentBook(string sBookKey)
		{
			foreach (DataRow dr in m_App.ParamQuery("ITEM", "SELECT ITEM_KEY FROM ITEM WHERE IT_PARENT_KEY = {0} AND ITEMTYPE_KEY = 'CONTAINER' AND ITEM_DELETED IS NULL", sBookKey ?? String.Empty).Rows)
			{
				App.BookProperty eProps = BookProperties(dr[0].ConvertNullAndTrim());
				if (eProps == App.BookProperty.ExclusiveDocumentBook || eProps == App.BookProperty.ExclusiveDocumentBookBook)
					return true;
			}
			return false;
		}

		/// <summary>Whether the book only stands in the tree for others (its property is a placeholder).</summary>
		public bool IsPlaceholderBook(string sBookKey)
		{
			App.BookProperty eProps = BookProperties(sBookKey);
			return eProps == App.BookProperty.IsPlaceholderBook || eProps == App.BookProperty.Placeholder;
		}

		/// <summary>Book lists show the sub-books of hierarchical books while this is set.</summary>
		public bool ShowHierarchicalSubBooks { get; set; }

		public bool AppendXmlDataInToMemo(string sItemKey, string sXmlData)
		{
			return AppendXmlDataInToMemo(sItemKey, sXmlData, String.Empty, String.Empty);
		}

		/// <summary>The memo node as it was at the item's timestamp; the XSD name is not checked here.</summary>
		public string GetMemoDataFromXml(string sItemKey, MemoNode eNode, string sXsdSchema, string sTimestamp)
		{
			return GetMemoDataFromXml(sItemKey, eNode, sTimestamp);
		}
	}

	public partial class Config
	{
		/// <summary>Workflow table lists show each value once (setting DEDUPLICATEWORKFLOWTABLEVALUES).</summary>
		public bool DeduplicateWorkflowTableValues { get { return B("DEDUPLICATEWORKFLOWTABLEVALUES"); } }
	}
}

namespace Dorneno.DornenoApp.WorkFlow
{
	public partial class AppWorkFlow
	{
		/// <summary>The steps that follow the step: the targets (DECISIONTARGET) of its DECISION children.</summary>
		public string[] GetNextLinksForLink(string sWFLinkKey)
		{
			var list = new System.Collections.Generic.List<string>();
			foreach (DataRow dr in m_App.ParamQuery("ITEMREL", "SELECT R.CHILD_KEY FROM ITEMREL R JOIN ITEM I ON I.ITEM_KEY = R.PARENT_KEY WHERE R.PARENT_TYPE = 'DECISION' AND R.RELTYPE_KEY = 'DECISIONTARGET'" +
				" AND R.ITEMREL_DELETED IS NULL AND I.IT_PARENT_KEY = {0} AND I.ITEM_DELETED IS NULL ORDER BY I.IT_SEQUENCE", sWFLinkKey ?? String.Empty).Rows)
				list.Add(dr[0].ConvertNullAndTrim());
			return list.ToArray();
		}
	}
}

namespace Dorneno.EvdaBex
{
	public static partial class DornenoGlobal
	{
		public static bool IsXMLDocumentNullOrEmpty(XmlDocument xd)
		{
			return xd == null || xd.DocumentElement == null;
		}

		/// <summary>Signs the user in to the web application (the forms-authentication cookie).</summary>
		public static void SetFormsAuthenticationCookie(string sUserName)
		{
			FormsAuthentication.SetAuthCookie(sUserName, false);
		}
	}

	public partial class DornenoUser
	{
		/// <summary>Whether the user may manage that admin node (path: the nodes above it): administrators and the
		/// super administrators' level may.</summary>
		public bool MayControlAdminNode(string sAdminNodeKey, string sAdminNodePath)
		{
			return IsAdminUser() || IsSuperAdmin();
		}

		/// <summary>The same check as its callers in 223 and 395 call it, with a flag (true, false) that it does not need.</summary>
		public bool MayControlAdminNode(string sAdminNodeKey, string sAdminNodePath, bool bFlag)
		{
			return MayControlAdminNode(sAdminNodeKey, sAdminNodePath);
		}
	}
}
