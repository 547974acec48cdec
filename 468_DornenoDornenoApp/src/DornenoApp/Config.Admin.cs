// Settings and global variables the management site's web services (395) read, declared in no file.
using System;
using System.Data;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		/// <summary>The longest list the management site shows (QUANOBEXMAXLISTLENGTH; 100 when unset, as the site
		/// assumes).</summary>
		public int QuanoBexMaxListLength
		{
			get
			{
				int i = S("QUANOBEXMAXLISTLENGTH").ConvertNullToInt32();
				return i > 0 ? i : 100;
			}
		}

		/// <summary>The most table values a content template's table takes (CONTENTTEMPLATEMAXTABLESIZE; no limit
		/// when unset).</summary>
		public int ContentTemplateMaxTableSize
		{
			get
			{
				int i = S("CONTENTTEMPLATEMAXTABLESIZE").ConvertNullToInt32();
				return i > 0 ? i : Int32.MaxValue;
			}
		}

		/// <summary>The global variables of the |-list, one row each (SESSION_VARIABLE, SESSION_VALUE).</summary>
		public DataTable GetMultipleGlobalVar(string sNames)
		{
			var dt = new DataTable("GLOBALVARS");
			dt.Columns.Add("SESSION_VARIABLE", typeof(string));
			dt.Columns.Add("SESSION_VALUE", typeof(string));
			foreach (string sName in (sNames ?? String.Empty).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
				dt.Rows.Add(sName.Trim(), GetGlobalVar(sName.Trim()));
			return dt;
		}
	}
}
