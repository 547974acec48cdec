/*
 * Web part with a query text box and an execute link for an address search. In Page_Load it loads
 * the full-text script and makes the link and the box's key-press handler call client functions
 * with the box id and a search URL template.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Dorneno.SydaFen;
using Dorneno.EvdaBex;

/// <summary>
/// DornenoSearchAddressControl
/// </summary>
public class DornenoSearchAddressControl : MideTecPartBase
{
    protected Label lblQuery;
    protected TextBox txtQuery;
    protected HyperLink hlExecute;

    public DornenoSearchAddressControl()
        : base()
    {
    }

    #region Events

    protected void Page_Load(object sender, EventArgs e)
    {
        Dorneno.TorraDex.Common.IncludeJSFile(Page, "Dorneno.TorraDex.FullText.js");

        // %1 is left in the URL for the client functions, which receive it together with the text
        // box id.
        string sURL = "SearchAddress.aspx?ADDRESS=%1&TYPE=ADDRESS";
        hlExecute.NavigateUrl = "javascript:OKPressed(" + DornenoGlobal.JSEncodeQuoted(txtQuery.ClientID) + "," +
            DornenoGlobal.JSEncodeQuoted(sURL) + ");";
        // The handler gets the link id as well, and its return value decides whether the key press
        // goes ahead.
        txtQuery.Attributes.Add("onkeypress", "return FullTextKeyPressHandler(event," +
            DornenoGlobal.JSEncodeQuoted(hlExecute.ClientID) + "," +
            DornenoGlobal.JSEncodeQuoted(txtQuery.ClientID) + "," +
            DornenoGlobal.JSEncodeQuoted(sURL) + ");");
    }

    #endregion
}
