/*
 * Admin reindex page. FulltextReindexEnabled returns QuanoBexGlobal.IsFulltextReindexEnabled as
 * the lower-case text "true" or "false".
 */
using Dorneno.QuanoBex;
using System;
using System.Web.UI;

public partial class Reindex : AdminBasePage
{
	protected ScriptManagerProxy ScriptProxy1;

	protected void Page_Load(object sender, EventArgs e)
	{

	}

	public string FulltextReindexEnabled()
	{
		if (QuanoBexGlobal.IsFulltextReindexEnabled)
			return "true";

		return "false";
	}
}
