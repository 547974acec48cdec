// The field properties that the case type synchronisation (414) sets on the fields of its profiles (ITEMFIELD columns) and
// a field's caption per language (DORNENO_STRING under the field's STRING_KEY): declared in no file, written from it.
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public partial class DornenoField
	{
		public string ItemFieldKey
		{
			get { return Text("ITEMFIELD_KEY"); }
		}

		public bool ShowInForm
		{
			get { return IsSet("SHOW_IN_FORM"); }
			set { Set("SHOW_IN_FORM", value ? 1 : 0); }
		}

		public bool ShowInList
		{
			get { return IsSet("SHOW_IN_LIST"); }
			set { Set("SHOW_IN_LIST", value ? 1 : 0); }
		}

		public int FormSequence
		{
			get { return DornenoGlobal.ConvertNullToInt32(Value("FORM_SEQUENCE")); }
			set { Set("FORM_SEQUENCE", value); }
		}

		public int ListSequence
		{
			get { return DornenoGlobal.ConvertNullToInt32(Value("LIST_SEQUENCE")); }
			set { Set("LIST_SEQUENCE", value); }
		}

		public int DisplayWidthForm
		{
			get { return DornenoGlobal.ConvertNullToInt32(Value("DISPLAY_WIDTH_FORM")); }
			set { Set("DISPLAY_WIDTH_FORM", value); }
		}

		public int DisplayWidthList
		{
			get { return DornenoGlobal.ConvertNullToInt32(Value("DISPLAY_WIDTH_LIST")); }
			set { Set("DISPLAY_WIDTH_LIST", value); }
		}

		public string ToolTipText
		{
			get { return Text("TOOLTIP"); }
			set { Set("TOOLTIP", value); }
		}

		/// <summary>Only values of the field's table may be entered.</summary>
		public bool LimitedEntryField
		{
			get { return IsSet("LIMITED_ENTRY"); }
			set { Set("LIMITED_ENTRY", value ? 1 : 0); }
		}

		/// <summary>The field takes its default from the mapped field of that id.</summary>
		public void SetDefaultValueFieldMap(string sFieldMapId)
		{
			Set("DEFAULTVALUE_FIELDMAP", sFieldMapId);
		}

		/// <summary>Keeps the field's caption in that language (a new caption key when the field has none).</summary>
		public void SetDescription(string sDescription, string sLanguage, App app)
		{
			if (StringKey.Length == 0)
				StringKey = DornenoGlobal.DornenoGetUID();
			app.DataConn.SqlExec(app.ParamCommand("DELETE FROM DORNENO_STRING WHERE STRING_KEY = {0} AND LANGUAGE_CODE = {1}", StringKey, sLanguage ?? string.Empty));
			app.DataConn.SqlExec(app.ParamCommand("INSERT INTO DORNENO_STRING (STRING_KEY, LANGUAGE_CODE, DESCRIPTION) VALUES ({0}, {1}, {2})",
				StringKey, sLanguage ?? string.Empty, sDescription ?? string.Empty));
		}
	}
}
