/*
 * Offers four picker panels for address, contact, document and folder, keeps at most one open, and
 * gives each a text box that shows the chosen item. The open panel's ID is kept in hfVisiblePanel.
 * Each chosen key is kept in its own hidden field, which falls back to the user variable
 * CUR_<type> so that an earlier choice is shown again. Page_Load rebuilds the panels from that
 * state, and the image buttons toggle a panel. A selection stores the key, fills the text box,
 * closes the panel and points its link at a new-item popup under that key.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Dorneno.TorraDex;
using Dorneno.SydaFen;
using Dorneno.EvdaBex;

public partial class DornenoInputControl : MideTecPartBase
{
	/////////////
	//constructor
	public DornenoInputControl() {	}

	////////////
	//events
	protected void Page_Load(object sender, EventArgs e)
	{
		Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Common.js");
		SetupControl();
	}

	protected void imgAddress_OnClick(object sender, ImageClickEventArgs e)
	{
		// Calling SetVisibleImage after the toggle also closes any other open panel and keeps
		// hfVisiblePanel in step.
		pnlAddress.Visible = !pnlAddress.Visible;
		SetVisibleImage(pnlAddress, imgAddress);
	}

	protected void imgContact_OnClick(object sender, ImageClickEventArgs e)
	{
		pnlContact.Visible = !pnlContact.Visible;
		SetVisibleImage(pnlContact, imgContact);
	}

	protected void imgDocument_OnClick(object sender, ImageClickEventArgs e)
	{
		pnlDocument.Visible = !pnlDocument.Visible;
		SetVisibleImage(pnlDocument, imgDocument);
	}

	protected void imgFolder_OnClick(object sender, ImageClickEventArgs e)
	{
		pnlFolder.Visible = !pnlFolder.Visible;
		SetVisibleImage(pnlFolder, imgFolder);
	}

	///////////
	//DORNENO EVENTS
	protected void dtAddress_OnSelectedDornenoBooksChanged(object sender, string sItemKey)
	{
		// A null or empty key means nothing was chosen, and the panel stays as it is.
		if (sItemKey != null && sItemKey.Length > 0)
		{
			SelectionChanged(sItemKey, "ADDRESS", txtAddress, hfAddress, lbAddress);
			// The panel closes after a choice, and SetVisibleImage then clears hfVisiblePanel
			// because it named this panel.
			pnlAddress.Visible = false;
			SetVisibleImage(pnlAddress, imgAddress);
		}
	}

	protected void dtContact_OnSelectedDornenoBooksChanged(object sender, string sItemKey)
	{
		if (sItemKey != null && sItemKey.Length > 0)
		{
			SelectionChanged(sItemKey, "CONTACT", txtContact, hfContact, lbContact);
			pnlContact.Visible = false;
			SetVisibleImage(pnlContact, imgContact);
		}
	}

	protected void dtDocument_OnSelectedDornenoBooksChanged(object sender, string sItemKey)
	{
		if (sItemKey != null && sItemKey.Length > 0)
		{
			SelectionChanged(sItemKey, "DOCUMENT", txtDocument, hfDocument, lbDocument);
			pnlDocument.Visible = false;
			SetVisibleImage(pnlDocument, imgDocument);
		}
	}

	protected void dtFolder_OnSelectedDornenoBooksChanged(object sender, string sItemKey)
	{
		if (sItemKey != null && sItemKey.Length > 0)
		{
			SelectionChanged(sItemKey, "FOLDER", txtFolder, hfFolder, lbFolder);
			pnlFolder.Visible = false;
			SetVisibleImage(pnlFolder, imgFolder);
		}
	}

	//private methods
	private void SetupControl()
	{
		// The user is checked first because GetSelectedItem reads user variables and item text
		// through Common.DornenoApp.
		SetDornenoUser();
		// Panels must be opened from hfVisiblePanel before the images are set, because
		// SetVisibleImage reads each panel's Visible value.
		SetVisiblePanel();
		SetVisibleImage(pnlAddress, imgAddress);
		GetSelectedItem(txtAddress, hfAddress, lbAddress, "ADDRESS");
		SetVisibleImage(pnlContact, imgContact);
		GetSelectedItem(txtContact, hfContact, lbContact, "CONTACT");
		SetVisibleImage(pnlDocument, imgDocument);
		GetSelectedItem(txtDocument, hfDocument, lbDocument, "DOCUMENT");
		SetVisibleImage(pnlFolder, imgFolder);
		GetSelectedItem(txtFolder, hfFolder, lbFolder, "FOLDER");
	}

	private void SetVisiblePanel()
	{
		pnlAddress.Visible = false;
		pnlContact.Visible = false;
		pnlDocument.Visible = false;
		pnlFolder.Visible = false;
		// Only an exact, case-sensitive panel ID opens a panel; an empty or unknown value leaves
		// all four closed.
		switch (hfVisiblePanel.Value)
		{
			case "pnlAddress":
				pnlAddress.Visible = true;
				break;
			case "pnlContact":
				pnlContact.Visible = true;
				break;
			case "pnlDocument":
				pnlDocument.Visible = true;
				break;
			case "pnlFolder":
				pnlFolder.Visible = true;
				break;
		}
	}

	private void SetVisibleImage(Panel pnl, ImageButton img)
	{
		if (pnl.Visible)
		{
			// The previous value is read before it is overwritten so that a switch to a different
			// panel can be detected.
			var sVisibleControl = hfVisiblePanel.Value;
			hfVisiblePanel.Value = pnl.ID;
			img.ImageUrl = (string)this.GetLocalResourceObject("imgButton.ImageUrl_Collapse");
			// If another panel was open, all panels are reset from the new value and every image
			// is redrawn. For example, with pnlAddress open and pnlFolder clicked, hfVisiblePanel
			// becomes pnlFolder and pnlAddress is hidden. The recursion stops because the inner
			// call for the open panel finds hfVisiblePanel already equal to its own ID.
			if ((sVisibleControl.Length > 0) && (string.Compare(sVisibleControl, pnl.ID, true) != 0))
			{ //er is een ander paneel geopend --> hide it
				SetVisiblePanel();
				SetVisibleImage(pnlAddress, imgAddress);
				SetVisibleImage(pnlContact, imgContact);
				SetVisibleImage(pnlDocument, imgDocument);
				SetVisibleImage(pnlFolder, imgFolder);
			}
		}
		else
		{
			img.ImageUrl = (string)this.GetLocalResourceObject("imgButton.ImageUrl");
			// The field is only cleared when it names this panel, so closing one panel leaves
			// another panel's entry alone. This compare is case-sensitive.
			if (string.Compare(hfVisiblePanel.Value, pnl.ID) == 0)
			{
				hfVisiblePanel.Value = string.Empty;
			}
		}
	}

	private void SelectionChanged(string sKey, string sType, TextBox txtText, HiddenField hfField, LinkButton lb)
	{
		SetDornenoUser();
		// The key is saved as a user variable such as CUR_FOLDER, which GetSelectedItem falls back
		// to when the hidden field is empty.
		Common.DornenoApp.User.SetUserVar("CUR_" + sType, sKey);
		hfField.Value = sKey;
		GetSelectedItem(txtText, hfField, lb, sType);
	}

	private void GetSelectedItem(TextBox txtText, HiddenField hfField, LinkButton lb, string sType)
	{
		// An empty hidden field is filled from the user variable, so a stored choice shows on a
		// fresh load.
		if (hfField.Value.Length == 0)
		{
			hfField.Value = Common.DornenoApp.User.GetUserVar("CUR_" + sType);
		}
		string sKey = hfField.Value;
		string sItem = string.Empty;
		// The box shows the item's TEXT1 field. Without a key or without text, the box and the
		// link stay unchanged.
		if (sKey.Length > 0)
			sItem = Common.DornenoApp.Item.QueryField("TEXT1", sKey);
		if (sItem.Length > 0)
		{
			txtText.Text = sItem;
			hfField.Value = sKey;
			// With PostBackUrl "#" and a client script that ends in return false, the link does
			// not post back. Instead it opens item.aspx to create a child of type sType under the
			// chosen key, with both values URL-encoded.
			lb.PostBackUrl = "#";
			var strUrl = "item.aspx?EditAction=New&Window=NewWindow&PARENTKEY=" + HttpUtility.UrlEncode(sKey) + "&CHILDTYPE=" + HttpUtility.UrlEncode(sType);
			lb.OnClientClick = "javascript:OpenNewItemPopUP(" + DornenoGlobal.JSEncodeQuoted(Common.DornenoApp.LoadString("INPUTWEBPART_CREATEITEM_POPUPTITLE").ToUpper()) + "," + DornenoGlobal.JSEncodeQuoted(strUrl) + ");return false;";
		}
	}

	private string CreateNewItemUrl(string sBookKey, string sChildType)
	{
		string urlToOpen = CommonShared.OpenHyperlinkClientScript("item.aspx?EditAction=New&Window=NewWindow&PARENTKEY=" + sBookKey + "&CHILDTYPE=" + sChildType, "_blank", "toolbar=no,resizable=yes,scrolling=auto", false);
		return urlToOpen;
	}

	private void SetDornenoUser()
	{
		// The app user is only rebuilt when its name differs, ignoring case, from
		// Common.DornenoUser, so repeated calls keep the same object.
		if (string.Compare(Common.DornenoApp.User.UserName, Common.DornenoUser, true) != 0)
			Common.DornenoApp.User = new DornenoUser(Common.DornenoApp, Common.DornenoUser);
	}
}
