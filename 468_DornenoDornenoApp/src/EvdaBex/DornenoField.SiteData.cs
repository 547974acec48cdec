// The field definition members that the TorraDex site's lists and edit-form controls (012, 458) read and no file
// declares, written from those calls on the ITEMFIELD row: the field's formula (FORMULA, which a folder's book
// formula fills in as "formula1|separator|formula2"), the column holding the item a link field refers to
// (SELFREFERENCE), the digits before the decimal point, whether the field may be filtered on under a book's strict
// filter condition (it is one of the INDEXFIELDLIST fields), and the shorter forms of two calls.
using System;
using System.Data;

namespace Dorneno.EvdaBex
{
	public partial class DornenoField
	{
		/// <summary>The application the field was read in (for the value formats).</summary>
		internal Dorneno.DornenoApp.App OwnerApp
		{
			get { return m_App; }
		}

		public string Formula
		{
			get { return Text("FORMULA"); }
		}

		/// <summary>The item column holding the key of the item a link field refers to ("dorneno://I=&lt;key&gt;"); empty
		/// when there is none.</summary>
		public string ReferenceField
		{
			get { return Text("SELFREFERENCE").ToUpperInvariant(); }
		}

		/// <summary>The digits a number may have before its decimal point: the used length less the decimals of the
		/// format (and their point); 15 (a double's precision) when no length is set.</summary>
		public int IntegerDigits
		{
			get
			{
				if (UsedLen <= 0)
					return 15;
				string sFormat = Format;
				int iPoint = sFormat.LastIndexOf('.');
				int iDecimals = iPoint < 0 ? 0 : sFormat.Length - iPoint - 1;
				return Math.Max(1, UsedLen - (iDecimals > 0 ? iDecimals + 1 : 0));
			}
		}

		/// <summary>The field may be filtered on under a strict filter condition: it is one of the strict filter's
		/// fields (the setting INDEXFIELDLIST, a |-list).</summary>
		public bool FilterAllowed
		{
			get { return m_App != null && Field.Length > 0 && m_App.Config.IndexFieldList.IndexOf("|" + Field + "|", StringComparison.OrdinalIgnoreCase) >= 0; }
		}

		/// <summary>As FormatDisplayTextAndLink with the document link flag left out.</summary>
		public bool FormatDisplayTextAndLink(DataRow drItem, out string sValue, out string sLink, out bool bLink)
		{
			bool bDocLink;
			return FormatDisplayTextAndLink(drItem, out sValue, out sLink, out bLink, out bDocLink);
		}

		/// <summary>As IsCustomItemTypeTableField(out, out), without the table's item type and field.</summary>
		public bool IsCustomItemTypeTableField()
		{
			string sTableItemType, sTableField;
			return IsCustomItemTypeTableField(out sTableItemType, out sTableField);
		}
	}
}
