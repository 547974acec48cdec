// The report members that the TorraDex site (012's bulk controls, 458's button bar) uses and no file declared, written
// from those callers: the workflow a report handles (the report node's WorkflowKey), the report layout's e-mail
// schedule (its RecurInfo node; only the recipients are read here), and the document types of a case overview: the
// exclusive document books (ITEMREL FOLDEXCLDOCBOOK, as 390's merge from a case overview reads them) of the books
// that hold the report's items, one type per book name, with the profile each book gives its items (ITEMPROFILE_KEY2).
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Xml;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoRpt
{
	public partial class DornenoRpt
	{
		/// <summary>The key of the workflow whose steps the report lists; empty when it lists none.</summary>
		public string WorkflowKey { get; set; } = String.Empty;
	}

	public partial class DornenoRptLayout
	{
		/// <summary>Who the report is mailed to when it is generated on its schedule.</summary>
		public partial class EmailOverviewInfo
		{
			/// <summary>The addresses, separated by ";".</summary>
			public string Recipients { get; set; } = String.Empty;

			internal static EmailOverviewInfo FromXml(XmlNode xn)
			{
				var info = new EmailOverviewInfo();
				if (xn != null && xn.Attributes != null && xn.Attributes["Recipients"] != null)
					info.Recipients = xn.Attributes["Recipients"].Value;
				if (xn != null && xn.Attributes != null)
					info.ReadAttributes(xn);
				return info;
			}

			internal void ToXml(XmlDocument xd, XmlElement xeLayout)
			{
				XmlElement xe = xd.CreateElement("RecurInfo");
				ToXML(xd, xe);
				xeLayout.AppendChild(xe);
			}
		}

		private EmailOverviewInfo m_RecurInfo = new EmailOverviewInfo();

		public EmailOverviewInfo RecurInfo
		{
			get { return m_RecurInfo; }
			set { m_RecurInfo = value ?? new EmailOverviewInfo(); }
		}
	}

	public partial class DocumentTypeDetails
	{
		private List<string> m_Profiles;

		/// <summary>The item profiles of the type's books, in the order of BookKeys.</summary>
		[DataMember]
		public List<string> Profiles
		{
			get { return m_Profiles ?? (m_Profiles = new List<string>()); }
			set { m_Profiles = value; }
		}

		public string ToJson()
		{
			using (var ms = new MemoryStream())
			{
				new DataContractJsonSerializer(typeof(DocumentTypeDetails)).WriteObject(ms, this);
				return Encoding.UTF8.GetString(ms.ToArray());
			}
		}
	}

	public partial class DornenoRptQueryList
	{
		/// <summary>The document types of the cases the report lists (see the file's head), by name; with bAllBooks
		/// every exclusive document book of that name, else its first one.</summary>
		public List<DocumentTypeDetails> GetDocumentTypes(bool bAllBooks)
		{
			var lst = new List<DocumentTypeDetails>();
			DornenoRptQuery qTop = Queries.Find(q => q.Level == 1);
			string sItemType = qTop != null && qTop.ItemType.Length > 0 ? qTop.ItemType : ItemType;
			if (String.IsNullOrEmpty(sItemType))
				return lst;
			DataTable dt = m_App.ParamQuery("ITEMREL", "SELECT R.CHILD_KEY, B.TEXT1, B.ITEMPROFILE_KEY2 FROM ITEMREL R JOIN ITEM B ON B.ITEM_KEY = R.CHILD_KEY"
				+ " WHERE R.RELTYPE_KEY = 'FOLDEXCLDOCBOOK' AND R.CHILD_TYPE = 'CONTAINER' AND R.ITEMREL_DELETED IS NULL AND B.ITEM_DELETED IS NULL"
				+ " AND R.PARENT_KEY IN (SELECT ITEM_KEY FROM ITEM WHERE ITEMTYPE_KEY = 'CONTAINER' AND ITEMTYPE_KEY2 = {0} AND ITEM_DELETED IS NULL)"
				+ " ORDER BY B.TEXT1, R.CHILD_KEY", sItemType.ToUpperInvariant());
			var dicByName = new Dictionary<string, DocumentTypeDetails>(StringComparer.OrdinalIgnoreCase);
			foreach (DataRow dr in dt.Rows)
			{
				string sName = dr["TEXT1"].ConvertNullAndTrim();
				DocumentTypeDetails det;
				if (!dicByName.TryGetValue(sName, out det))
				{
					det = new DocumentTypeDetails { Name = sName };
					dicByName.Add(sName, det);
					lst.Add(det);
				}
				else if (!bAllBooks)
					continue;
				string sBookKey = dr["CHILD_KEY"].ConvertNullAndTrim();
				if (!det.BookKeys.Contains(sBookKey))
				{
					det.BookKeys.Add(sBookKey);
					det.Profiles.Add(dr["ITEMPROFILE_KEY2"].ConvertNullAndTrim());
				}
			}
			return lst;
		}
	}
}
