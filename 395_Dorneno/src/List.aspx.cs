/*
 * Loads the client scripts for the generic admin list page and gives the page markup a few values
 * to read. Page_Load calls AddScriptReferences. That method adds six shared scripts to
 * ScriptProxy1, then adds more scripts chosen by the sanitized, upper-cased "type" query value,
 * where a "|" marks types that carry a sub-part. LibraryEnabled, GetRootBookName and
 * GetTreeImageName each return a string. The last two read the query value again on their own and
 * fall back to a default when the type is not a BOOK| type or when an exception is caught.
 */
using Dorneno.QuanoBex;
using Dorneno.EvdaBex;
using static Dorneno.TorraDex.Common;
using Microsoft.Security.Application;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Web;
using System.Web.UI;

public partial class List : AdminBasePage
{
	protected ScriptManagerProxy ScriptProxy1;

	protected void Page_Load(object sender, EventArgs e)
	{
		AddScriptReferences();
	}

	protected override void OnPreRender(EventArgs e)
	{
	}

	/// <summary>
	/// Each file name gets CommonWeb.DornenoScriptPostfix appended before AssemblePath joins it
	/// under ~/javascript. Any exception is traced, and the scripts added before it stay in place.
	/// </summary>
	private void AddScriptReferences()
	{
		try
		{

			string jsPath = "~/javascript";

			// A missing "type" gives an empty string here, so only the shared scripts are added. The
			// value is upper-cased, so the exact comparisons below match any casing of the query value.
			string type = (Sanitizer.GetSafeHtmlFragment(Request.QueryString["type"] ?? string.Empty) ?? string.Empty).ToUpper();
			ScriptProxy1.Scripts.Add(new ScriptReference(DornenoGlobal.AssemblePath(jsPath, "QuanoBexApp/QuanoBexAppListData.js" + CommonWeb.DornenoScriptPostfix)));
			ScriptProxy1.Scripts.Add(new ScriptReference(DornenoGlobal.AssemblePath(jsPath, "ListControl.js" + CommonWeb.DornenoScriptPostfix)));
			ScriptProxy1.Scripts.Add(new ScriptReference(DornenoGlobal.AssemblePath(jsPath, "DragDrop.js" + CommonWeb.DornenoScriptPostfix)));
			ScriptProxy1.Scripts.Add(new ScriptReference(DornenoGlobal.AssemblePath(jsPath, "DornenoCommon.js" + CommonWeb.DornenoScriptPostfix)));
			ScriptProxy1.Scripts.Add(new ScriptReference(DornenoGlobal.AssemblePath(jsPath, "NewAdminContainer.js" + CommonWeb.DornenoScriptPostfix)));
			ScriptProxy1.Scripts.Add(new ScriptReference(DornenoGlobal.AssemblePath(jsPath, "PopupDialogControl.js" + CommonWeb.DornenoScriptPostfix)));
			// The type checks can overlap, so one request may add several groups. For example,
			// "ITEMPROFILES|X" adds UploadControl.js and ItemProfileControl.js, and "CATCHWORD"
			// adds UploadControl.js and catchwordform.js.
			if (type.StartsWith("BOOK|") || string.Compare(type, "USERS") == 0 || string.Compare(type, "USERPROFILES") == 0)
			{
				ScriptProxy1.Scripts.Add(new ScriptReference(DornenoGlobal.AssemblePath(jsPath, "TreeView.js" + CommonWeb.DornenoScriptPostfix)));
				ScriptProxy1.Scripts.Add(new ScriptReference(DornenoGlobal.AssemblePath(jsPath, "PrintRightsControl.js" + CommonWeb.DornenoScriptPostfix)));
			}

			if (string.Compare("CATCHWORD", type) == 0 || type.StartsWith("WORKFLOW|") || type.StartsWith("ITEMPROFILES|") || string.Compare(type, "TEMPLATES") == 0 || string.Compare("SYSTEMCONFIGURATION", type) == 0)
			{
				ScriptProxy1.Scripts.Add(new ScriptReference(DornenoGlobal.AssemblePath(jsPath, "UploadControl.js" + CommonWeb.DornenoScriptPostfix)));
			}
			if (string.Compare("CATCHWORD", type) == 0)
			{
				ScriptProxy1.Scripts.Add(new ScriptReference(DornenoGlobal.AssemblePath(jsPath, "catchwordform.js" + CommonWeb.DornenoScriptPostfix)));
			}
			if (type.StartsWith("ITEMPROFILES|"))
			{
				ScriptProxy1.Scripts.Add(new ScriptReference(DornenoGlobal.AssemblePath(jsPath, "ItemProfileControl.js" + CommonWeb.DornenoScriptPostfix)));
			}

			if (string.Compare(type, "TEMPLATES") == 0)
			{
				ScriptProxy1.Scripts.Add(new ScriptReference(DornenoGlobal.AssemblePath(jsPath, "templatecontrol.js" + CommonWeb.DornenoScriptPostfix)));
			}
			// DISPOSALLIST| types get OverviewControl.js here and DestructionWizardControl.js
			// further down.
			if (string.Compare("OVERVIEWS", type) == 0 || type.StartsWith("DISPOSALLIST|"))
			{
				ScriptProxy1.Scripts.Add(new ScriptReference(DornenoGlobal.AssemblePath(jsPath, "OverviewControl.js" + CommonWeb.DornenoScriptPostfix)));
			}
			if (type.StartsWith("WORKFLOW|"))
			{
				ScriptProxy1.Scripts.Add(new ScriptReference(DornenoGlobal.AssemblePath(jsPath, "WorkflowControl.js" + CommonWeb.DornenoScriptPostfix)));
			}
			if (type.StartsWith("DISPOSALLIST|"))
			{
				ScriptProxy1.Scripts.Add(new ScriptReference(DornenoGlobal.AssemblePath(jsPath, "DestructionWizardControl.js" + CommonWeb.DornenoScriptPostfix)));
			}
			// Passing true for ignore-case changes nothing here, because type is already upper
			// case.
			if (string.Compare(type, "ENTITYDEFINITION", true) == 0)
			{
				ScriptProxy1.Scripts.Add(new ScriptReference(DornenoGlobal.AssemblePath(jsPath, "EntityDefinitionControl.js" + CommonWeb.DornenoScriptPostfix)));
			}
			if (string.Compare(type, "SYSTEMCONFIGURATION", true) == 0)
			{
				ScriptProxy1.Scripts.Add(new ScriptReference(DornenoGlobal.AssemblePath(jsPath, "SystemConfigurationControl.js" + CommonWeb.DornenoScriptPostfix)));
			}
			if (string.Compare("VALIDATIONSETS", type, true) == 0)
			{
				ScriptProxy1.Scripts.Add(new ScriptReference(DornenoGlobal.AssemblePath(jsPath, "ValidationsControl.js" + CommonWeb.DornenoScriptPostfix)));
			}
			if (string.Compare("CUSTOMFUNCTIONS", type, true) == 0)
			{
				ScriptProxy1.Scripts.Add(new ScriptReference(DornenoGlobal.AssemblePath(jsPath, "CustomFunctionsControl.js" + CommonWeb.DornenoScriptPostfix)));
			}
		}
		catch (Exception ex)
		{
			System.Diagnostics.Trace.WriteLine(ex);
		}
	}

	/// <summary>
	/// Returns lower-case "true" or "false", not bool.ToString(), which would give "True" or
	/// "False".
	/// </summary>
	public string LibraryEnabled()
	{
		return (QuanoBexGlobal.Application.Config.LibraryEnabled) ? "true" : "false";
	}

	public string GetRootBookName()
	{
		string rootBookName = string.Empty;
		try
		{
			// Unlike in AddScriptReferences, the value is not upper-cased here. Only an exact
			// "BOOK|" prefix matches, and a missing type leaves the name empty.
			string type = Sanitizer.GetSafeHtmlFragment(Request.QueryString["type"]);
			if (!string.IsNullOrEmpty(type) && type.StartsWith("BOOK|"))
			{
				// Worked case: "BOOK|DSPITEM" becomes "DSPITEM", which maps to "DSP" and looks up
				// the string key "STR_M_DSPBOOKS".
				type = type.Replace("BOOK|", string.Empty);
				if (type == "DSPITEM")
					type = "DSP";

				rootBookName = QuanoBexGlobal.Application.GetDornenoString("STR_M_" + type + "BOOKS");
				rootBookName = DornenoGlobal.FirstUpper(rootBookName);
			}
		}
		catch (Exception ex)
		{
			// On failure the caller gets the empty name, not an exception.
			System.Diagnostics.Trace.WriteLine(ex);
		}

		return rootBookName;
	}

	/// <summary>
	/// Both the default and the BOOK| branch give "container". The path is built only from fixed
	/// parts, and GetFileNameWithoutExtension strips "Images/Tree/" and ".png" from it.
	/// </summary>
	public string GetTreeImageName()
	{
		string imageName = "container";
		try
		{
			string type = Sanitizer.GetSafeHtmlFragment(Request.QueryString["type"]);
			if (!string.IsNullOrEmpty(type) && type.StartsWith("BOOK|"))
			{
				type = type.Replace("BOOK|", string.Empty);
				string fullImageName = "Images/Tree/" + "container" + ".png";
				imageName = System.IO.Path.GetFileNameWithoutExtension(fullImageName);
			}
		}
		catch (Exception ex)
		{
			System.Diagnostics.Trace.WriteLine(ex);
		}

		return imageName;
	}
}
