// A custom function as a button of the edit form's button bar (EditFormButtonBar), written from its caller: the custom
// functions are the CUSTOMFUNCTION items the management site links below a book by the relation type CF<type>BOOK
// (App.Item.GetEnabledCustomFunctions); a button opens the function's address (its macros filled in from the item) in
// the site's popup, of the function's size.
using System;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.TorraDex.EditFormControls
{
	public class DornenoCustomButton
	{
		private readonly App m_App;
		private readonly string m_sKey;

		public DornenoCustomButton(App app, string sButtonKey)
		{
			m_App = app;
			m_sKey = sButtonKey ?? string.Empty;
		}

		/// <summary>The custom functions linked to the item for a list of its related items of that type ("LIST") or for
		/// its own form ("FORM").</summary>
		public static string[] GetCustomButtonKeys(IGaltaNia di, string sWhere, string sRelType = null)
		{
			if (di == null)
				return new string[0];
			string sType = string.Compare(sWhere, "LIST", true) == 0 ? sRelType : di.ItemType;
			return di.Application.Item.GetEnabledCustomFunctions(di.ItemKey, sType);
		}

		public string ButtonID { get; private set; }
		public string ButtonText { get; private set; }
		public string ButtonImage { get; private set; }
		public string ButtonClientClick { get; private set; }
		/// <summary>The form is saved before the function opens (the function's open option 2, a guess); the page then
		/// runs CallbackClientScript.</summary>
		public bool SaveOnClick { get; private set; }
		public string CallbackClientScript { get; private set; }

		/// <summary>Reads the function for the item: false when it is no custom function, has no address, or the user may
		/// not view the item.</summary>
		public bool LoadButtonData(IGaltaNia di)
		{
			IGaltaNiaCustomFunction cf = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(m_sKey, m_App) as IGaltaNiaCustomFunction;
			if (cf == null || di == null || !di.Rights.MayView || string.IsNullOrEmpty(cf.FunctionUrl))
				return false;
			double dValue = 0;
			string sUrl = new DornenoMacro(m_App).EvalItemMathMacro(cf.FunctionUrl, di, ref dValue);
			ButtonID = "CF_" + m_sKey;
			ButtonText = string.IsNullOrEmpty(cf.Displaytext) ? cf.Name : cf.Displaytext;
			ButtonImage = string.IsNullOrEmpty(cf.ButtonIcon) ? "customfunction.png" : cf.ButtonIcon;
			string sOpen = CommonShared.OpenPopupClientScript(sUrl, "CustomFunction", string.IsNullOrEmpty(cf.Width) ? "1/2" : cf.Width,
				string.IsNullOrEmpty(cf.Height) ? "1/2" : cf.Height, cf.Scrollbar, true, false);
			SaveOnClick = cf.OpenFunctionOption == 2;
			CallbackClientScript = "function " + ButtonID + "_Open() { " + sOpen.Replace("javascript:", string.Empty) + " }";
			ButtonClientClick = "{ " + ButtonID + "_Open(); return false; }";
			if (!SaveOnClick)
				ButtonClientClick = "{ " + sOpen.Replace("javascript:", string.Empty) + " }";
			return true;
		}
	}
}
