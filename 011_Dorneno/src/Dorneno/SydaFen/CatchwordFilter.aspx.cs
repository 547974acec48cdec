/*
 * Popup page that hosts the catchword selection control declared in its markup; the page loads the
 * common script and master page and has no load logic of its own.
 */
using System;
using Dorneno.TorraDex;
using Dorneno.EvdaBex;
using EntityFramework = VelviVia.Entities;

namespace Dorneno.SydaFen
{
public class CatchwordFilter : DornenoBasePage
{
	protected DornenoScriptManager smAdvancedFilter;
	protected Dorneno.TorraDex.SelectCatchword sc;

	/// <summary>
	/// The popup master must be set before base.OnPreInit runs.
	/// </summary>
	protected override void OnPreInit(EventArgs e)
	{
		Common.SetWaplMasterPage(Page, typeof(DornenoPopupMaster));
		base.OnPreInit(e);
	}

	protected void Page_Init(object sender, EventArgs e)
	{
		// Dorneno common JavaScript
		Common.IncludeJSFile(Page, "Dorneno.TorraDex.Common.js");
	}

	protected void Page_Load(object sender, EventArgs e)
	{
	}
}
}
