// The checklist of a decision step (a WORKFLOWLINKINSTANCE whose kind is a checklist decision), as the Connect task
// entity (492) and the decision forms read and answer it. Its checks come from the checklist of the workflow link
// the step was made from (WFLINKORIGINAL, then WFLINKCHECKLIST, then its CHECK items by CHECKLISTCHECK; a name in
// SUBJECT1, a description in TEXT1; a check's question its STRING_KEY's DORNENO_STRING text in the user's language, an automatic
// check flagged BOL1, as 357's check list reads them); the step keeps its answers as XML in its MEMO
// (<CHECKLIST NAME DESCRIPTION><CHECK KEY QUESTION AUTOMATIC CHECKED/>...). Its outcome is the text of table value
// CHECKLISTOUTCOME01 when every check holds, else CHECKLISTOUTCOME02. The first commit holds no rule by which an
// automatic check is computed: an automatic check keeps the answer it has.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public partial interface IDornenoCheckInstance
	{
		string ItemKey { get; }
		string Question { get; }
		bool IsAutomatic { get; }
		bool Checked { get; set; }
	}

	public partial class DornenoCheckInstance : IDornenoCheckInstance
	{
		private readonly DornenoChecklistInstance m_cli;
		private readonly XmlElement m_xe;

		internal DornenoCheckInstance(DornenoChecklistInstance cli, XmlElement xe)
		{
			m_cli = cli;
			m_xe = xe;
		}

		public string ItemKey { get { return m_xe.GetAttribute("KEY"); } }
		public string Question { get { return m_xe.GetAttribute("QUESTION"); } }
		public bool IsAutomatic { get { return m_xe.GetAttribute("AUTOMATIC") == "1"; } }

		/// <summary>The answer; setting it stores the checklist on the step.</summary>
		public bool Checked
		{
			get { return m_xe.GetAttribute("CHECKED") == "1"; }
			set
			{
				m_xe.SetAttribute("CHECKED", value ? "1" : "0");
				m_cli.Save();
			}
		}
	}

	public partial class DornenoChecklistInstance : IEnumerable
	{
		private readonly App m_App;
		private readonly string m_sStepKey;
		private readonly XmlDocument m_xd = new XmlDocument();
		private readonly List<DornenoCheckInstance> m_lstChecks = new List<DornenoCheckInstance>();

		public DornenoChecklistInstance(App app, string sStepKey)
		{
			m_App = app;
			m_sStepKey = sStepKey ?? string.Empty;
			string sXml = m_sStepKey.Length == 0 ? string.Empty : DornenoGlobal.ConvertNullAndTrim(app.Item.GetItemMemo(m_sStepKey));
			if (sXml.StartsWith("<CHECKLIST", StringComparison.OrdinalIgnoreCase))
				m_xd.LoadXml(sXml);
			else
				Build();
			foreach (XmlElement xe in m_xd.DocumentElement.SelectNodes("CHECK"))
				m_lstChecks.Add(new DornenoCheckInstance(this, xe));
		}

		private void Build()
		{
			XmlElement xeList = m_xd.CreateElement("CHECKLIST");
			m_xd.AppendChild(xeList);
			string sLinkKey = First("SELECT PARENT_KEY FROM ITEMREL WHERE CHILD_KEY = {0} AND RELTYPE_KEY = 'WFLINKORIGINAL' AND ITEMREL_DELETED IS NULL", m_sStepKey);
			string sListKey = sLinkKey.Length == 0 ? string.Empty : First("SELECT CHILD_KEY FROM ITEMREL WHERE PARENT_KEY = {0} AND RELTYPE_KEY = 'WFLINKCHECKLIST' AND ITEMREL_DELETED IS NULL", sLinkKey);
			if (sListKey.Length == 0)
				return;
			DataTable dtList = m_App.ParamQuery("ITEM", "SELECT SUBJECT1, TEXT1 FROM ITEM WHERE ITEM_KEY = {0}", sListKey);
			xeList.SetAttribute("KEY", sListKey);
			if (dtList.Rows.Count > 0)
			{
				xeList.SetAttribute("NAME", DornenoGlobal.ConvertNullAndTrim(dtList.Rows[0]["SUBJECT1"]));
				xeList.SetAttribute("DESCRIPTION", DornenoGlobal.ConvertNullAndTrim(dtList.Rows[0]["TEXT1"]));
			}
			string sLanguage = m_App.User == null ? m_App.Config.DefaultLanguage : m_App.User.Language;
			foreach (DataRow dr in m_App.ParamQuery("ITEM", "SELECT I.ITEM_KEY, I.STRING_KEY, I.BOL1 FROM ITEMREL R, ITEM I WHERE R.PARENT_KEY = {0} AND R.RELTYPE_KEY = 'CHECKLISTCHECK'" +
				" AND R.ITEMREL_DELETED IS NULL AND I.ITEM_KEY = R.CHILD_KEY AND I.ITEM_DELETED IS NULL ORDER BY R.SEQUENCE", sListKey).Rows)
			{
				XmlElement xe = m_xd.CreateElement("CHECK");
				xe.SetAttribute("KEY", DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]));
				xe.SetAttribute("QUESTION", m_App.FindDornenoString(DornenoGlobal.ConvertNullAndTrim(dr["STRING_KEY"]), sLanguage, "SINGULAR"));
				xe.SetAttribute("AUTOMATIC", DornenoGlobal.ConvertNullToBool(dr["BOL1"]) ? "1" : "0");
				xe.SetAttribute("CHECKED", "0");
				xeList.AppendChild(xe);
			}
		}

		private string First(string sSql, string sValue)
		{
			DataTable dt = m_App.ParamQuery("ITEMREL", sSql, sValue);
			return dt.Rows.Count > 0 ? DornenoGlobal.ConvertNullAndTrim(dt.Rows[0][0]) : string.Empty;
		}

		internal void Save()
		{
			if (m_sStepKey.Length > 0)
				m_App.Item.SetItemMemo(m_sStepKey, m_xd.OuterXml);
		}

		public string Name { get { return m_xd.DocumentElement.GetAttribute("NAME"); } }
		public string Description { get { return m_xd.DocumentElement.GetAttribute("DESCRIPTION"); } }
		public XmlNode ChecklistNode { get { return m_xd.DocumentElement; } }
		public int Count { get { return m_lstChecks.Count; } }

		/// <summary>Every check holds.</summary>
		public bool AllCheckAccepted
		{
			get { return m_lstChecks.TrueForAll(c => c.Checked); }
		}

		/// <summary>Automatic checks keep their answer: no rule computes one (see above).</summary>
		public void EvaluateAutoChecks()
		{
		}

		/// <summary>The outcome text: CHECKLISTOUTCOME01's when every check holds, else CHECKLISTOUTCOME02's.</summary>
		public string OutCome()
		{
			return m_App.Item.QueryField("SUBJECT1", AllCheckAccepted ? "CHECKLISTOUTCOME01" : "CHECKLISTOUTCOME02");
		}

		public IEnumerator GetEnumerator()
		{
			return m_lstChecks.GetEnumerator();
		}
	}
}
