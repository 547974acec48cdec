/*
 * Renders one collapsible tab for a single relation type as an iframe pointing at
 * RelatedListItems.aspx, using the book key, list item type, relation key and side that the
 * containing list sets on its properties. Page_Load builds the frame URL from those properties, so
 * they must be assigned before it runs. A collapsed tab gets an iframe with an empty src. The
 * header's onclick passes the full URL to the client script setIFrameURL, so the list can be
 * loaded when the header is clicked.
 */
using Dorneno.EvdaBex;
using System;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Dorneno.TorraDex
{
  public partial class DornenoRelatedListItem : System.Web.UI.UserControl
  {
    /// <summary>
    /// Backing fields start empty or false, so any property left unset ends up as an empty or False
    /// value in the frame URL.
    /// </summary>
    private string m_sListItemType = string.Empty;
    private string m_sBookKey = string.Empty;
    private string m_sRelTypeKey = string.Empty;
    private string m_sDescription = string.Empty;
    private bool m_bCollapsed = false;
    private bool m_bIsParent = false;

    /// <summary>
    /// Load the form.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {
      lblDescription.InnerText = this.Description;

      LiteralControl ltlRelatedItemList = new LiteralControl();
      string sURL = string.Empty;
      // The suffix keeps the parent-side and child-side tabs of the same relation apart;
      // RelTypeKey "ABC" with IsParent true gives "ifrmRelatedItemList_ABC|1".
      string sFrameID = "ifrmRelatedItemList_" + this.RelTypeKey + (IsParent == true ? "|1" : "|0");

      // The bool arguments format as "True" or "False", and the action dropdown is always switched
      // off for the framed list.
      sURL = string.Format("RelatedListItems.aspx?I={0}&TYPE={1}&RELTYPEKEY={2}&ISPARENT={3}&FRAMEID={4}&SHOWACTIONDROPDOWN={5}",
                                                                                                          this.BookKey,
                                                                                                          this.ListItemType,
                                                                                                          this.RelTypeKey,
                                                                                                          this.IsParent,
                                                                                                          sFrameID,
                                                                                                          false);

      // The layout flag from this page's own query string is passed on, so the framed list uses
      // the same layout.
      if (DornenoGlobal.ConvertNullToBool(Request.QueryString["DMLAYOUT"]))
      {
        sURL += "&DMLAYOUT=1";
      }

      // A collapsed tab starts with an empty src so nothing loads up front, while sURL itself is
      // kept for the header's click handler.
      string sSrc = this.Collapsed == true ? string.Empty : sURL;

      this.cpHeader.Collapsed = this.Collapsed;

      ltlRelatedItemList.Text = "<iframe onresize='OnFrameResize(\"" + sFrameID + "\")' id='" + sFrameID + "' class='relateditemlistframe' scrollbars='no' frameBorder='0' src='" + sSrc + "'></iframe>";

      this.pnlRelatedItemList.Controls.Add(ltlRelatedItemList);

      // The panel ID, frame ID and URL are placed inside single quotes in the script, so the
      // client can tie the header to its frame and load the URL on demand.
      this.pnlRelatedItemTypeHeader.Attributes.Add("onclick", "setIFrameURL('" + this.cpHeader.ClientID + "', '" + sFrameID + "', '" + sURL + "');");
    }
    /// <summary>
    /// The description shown in the tab header, without ampersands and in upper case.
    /// </summary>
    public string Description
    {
      get
      {
        return m_sDescription;
      }
      set
      {
        // For example "R&D Files" is stored as "RD FILES"; a null value throws here.
        m_sDescription = value.Replace("&", "").ToUpper();
      }
    }
    public string BookKey
    {
      set => m_sBookKey = value;
      get => m_sBookKey;
    }
    public string RelTypeKey
    {
      set => m_sRelTypeKey = value;
      get => m_sRelTypeKey;
    }
    public string ListItemType
    {
      set => m_sListItemType = value;
      get => m_sListItemType;
    }
    public bool Collapsed
    {
      set => m_bCollapsed = value;
      get => m_bCollapsed;
    }
    public bool IsParent
    {
      set => m_bIsParent = value;
      get => m_bIsParent;
    }
  }
}
