/*
 * Switches between a simple full-text query box and an advanced search control, and keeps the
 * chosen mode in the hidden field inpPowerSearchState across postbacks. Page_Init wires the
 * client-side handlers for the query box. On postbacks it also rebuilds the advanced control so
 * that its events can fire. Page_Load then restores the posted mode and chooses which panel shows.
 * A search from the advanced control stores its conditions as user variables and registers a
 * startup script that opens the results page in a popup.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Dorneno.TorraDex;
using Dorneno.SydaFen;
using Dorneno.EvdaBex;

public partial class DornenoFulltextSearchControl : MideTecPartBase
{
	/////////////////
	//private members
	private DornenoAdvancedSearchControl m_wcAdvancedSearch;

	///////////
	//constructor
	public DornenoFulltextSearchControl() { }

	/////////////////
	//private methods
	protected void Page_Init(object sender, EventArgs e)
	{
		Common.IncludeJSFile(Page, "Dorneno.TorraDex.FullText.js");
		// The same URL template goes to both the link and the keypress handler, so Enter and a
		// click start the same search.
		string hrefUrl = "DornenoFullTextPage.aspx?Query=%1";
		hlExecute.NavigateUrl = "javascript:OKPressed(" + DornenoGlobal.JSEncodeQuoted(txtQuery.ClientID) + "," + DornenoGlobal.JSEncodeQuoted(hrefUrl) + ");";
		txtQuery.Attributes.Add("onkeypress", "return FullTextKeyPressHandler(event," + DornenoGlobal.JSEncodeQuoted(hlExecute.ClientID) + "," + DornenoGlobal.JSEncodeQuoted(txtQuery.ClientID) + "," + DornenoGlobal.JSEncodeQuoted(hrefUrl) + ");");
		// The advanced control is only added on postbacks, so the panel keeps its markup content
		// on the first request.
		if (IsPostBack)
		{
			AddAdvancedSearchControl();
		}
	}

	//events
	protected void Page_Load(object sender, EventArgs e)
	{
		if (IsPostBack)
		{
			// The value is read straight from the posted form, with ClientIDSeparator swapped for
			// IdSeparator to match the posted field name, so a value changed in the browser wins.
			string postedValue = Request.Form[inpPowerSearchState.ClientID.Replace(ClientIDSeparator, IdSeparator)];
			if (postedValue != null) inpPowerSearchState.Value = postedValue;
		}
		// Passing false only applies the stored mode; flipping it is left to imgPowerSearch_Click.
		UpdateLayout(false);
	}

	private void AddAdvancedSearchControl()
	{
		m_wcAdvancedSearch = CommonShared.InitWaplUserControl<DornenoAdvancedSearchControl>(Page);
		m_wcAdvancedSearch.ID = "wpAdvancedSearch";
		// Clearing first leaves exactly one advanced control in the panel, whatever the markup
		// held.
		pnlFulltext.Controls.Clear();
		m_wcAdvancedSearch.ForceUpdate = true;
		m_wcAdvancedSearch.UseInWebPart = true;
		m_wcAdvancedSearch.OnSearchClick += new DornenoAdvancedSearchControl.SearchClick(OnSearchClick);
		pnlFulltext.Controls.Add(m_wcAdvancedSearch);
		// Text typed in the simple box carries over; an empty box leaves the advanced control's
		// query text as it is.
		if (txtQuery.Text.Length > 0)
		{
			m_wcAdvancedSearch.QueryText = txtQuery.Text;
		}
	}

	private void OnSearchClick(object sender, string strValue)
	{
		m_wcAdvancedSearch.GetAdvancedSearchConditions();
		// The selected book keys are stored comma-joined, so an empty selection stores an empty
		// string.
		Common.DornenoApp.User.SetUserVar("SEARCHBOOKKEYS", string.Join(",", m_wcAdvancedSearch.SelectedBookKeys));
		Common.SetSelectedSearchMode(Common.SearchMode.Expert);
		Common.DornenoApp.User.SetUserVar("DoDirectSearch", "1");
		inpPowerSearchState.Value = "1"; //onthoud dat de expert search was geactiveerd
		string jsFunction = "showpopup('DornenoFullTextPage.aspx', '_blank', 1, 1, 'scrollbars=1,scrolling=auto',true);";
		// The check stops the popup script from being registered twice within one request.
		if (!this.Page.ClientScript.IsStartupScriptRegistered(this.Page.GetType(), "OpenFullTextPage"))
		{
			this.Page.ClientScript.RegisterStartupScript(this.Page.GetType(), "OpenFullTextPage", jsFunction, true);
		}
	}

	/// <summary>
	/// With bUpdateStateField set, the mode is flipped and written back before the panels are set:
	/// a mode that was on is stored as "0", and pnlSearch shows instead of pnlFulltext.
	/// </summary>
	private void UpdateLayout(bool bUpdateStateField)
	{
		bool isPowerSearch = DornenoGlobal.ConvertNullToBool(inpPowerSearchState.Value);
		if (bUpdateStateField)
		{
			inpPowerSearchState.Value = (isPowerSearch ? "0" : "1");
			isPowerSearch = !isPowerSearch;
		}
		if (isPowerSearch)
		{
			imgPowerSearch.ImageUrl = (string)GetLocalResourceObject("imgPowerSearch.ImageUrl_Collapse");
		}
		else
		{
			imgPowerSearch.ImageUrl = (string)GetLocalResourceObject("imgPowerSearch.ImageUrl");
		}
		pnlFulltext.Visible = isPowerSearch;
		pnlSearch.Visible = !isPowerSearch;
	}

	/////////////
	//EVENT CODE
	protected void imgPowerSearch_Click(object sender, ImageClickEventArgs e)
	{
		UpdateLayout(true);
	}
}
