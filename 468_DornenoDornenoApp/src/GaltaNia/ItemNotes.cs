// An item's notes, which the object model (304) keeps in the ItemNotes node of the item's XML memo and the first commit
// declares nowhere: the notes serialized as <ItemNotes><Notes><Note>...</Note></Notes></ItemNotes>.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Dorneno.DornenoApp;

namespace Dorneno.GaltaNia
{
	[XmlRoot("ItemNotes")]
	public class ItemNotes
	{
		private static readonly XmlSerializer s_Serializer = new XmlSerializer(typeof(ItemNotes));

		public Note[] Notes { get; set; }

		public string ToXml()
		{
			var settings = new XmlWriterSettings { OmitXmlDeclaration = true };
			var sw = new StringWriter();
			using (XmlWriter xw = XmlWriter.Create(sw, settings))
				s_Serializer.Serialize(xw, this, new XmlSerializerNamespaces(new[] { XmlQualifiedName.Empty }));
			return sw.ToString();
		}

		/// <summary>The notes of the XML that ToXml writes; null when it holds none.</summary>
		public static ItemNotes FromXml(string sXml)
		{
			if (String.IsNullOrEmpty(sXml))
				return null;
			using (var sr = new StringReader(sXml))
				return s_Serializer.Deserialize(sr) as ItemNotes;
		}
	}

	public partial class Note
	{
		/// <summary>Records the note in the audit trail of the item it belongs to, when that kind of audit is kept.</summary>
		public void Audit(IGaltaNia item, App.AuditType eType)
		{
			if (item != null && item.Application != null && item.Application.Config.AuditEnabled(eType))
				item.Application.AuditRecord(item.ItemKey, eType, UserName + " " + Date.ToString("yyyy-MM-dd HH:mm:ss") + ": " + Text);
		}
	}

	/// <summary>Orders notes from the newest to the oldest.</summary>
	public class SortNotesByDatesDesc : IComparer<Note>, IComparer
	{
		public int Compare(Note x, Note y)
		{
			return (y == null ? DateTime.MinValue : y.Date).CompareTo(x == null ? DateTime.MinValue : x.Date);
		}

		int IComparer.Compare(object x, object y)
		{
			return Compare(x as Note, y as Note);
		}
	}
}
