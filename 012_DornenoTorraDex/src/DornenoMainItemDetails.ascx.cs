/*
 * A user control that shows one item under a collapsible header, with its title and either a
 * two-column table of field labels and values or an access-denied message. The host sets Item
 * before the control loads. Page_Load then reads HeaderText, which is worked out on first use and
 * cached. It builds the details table from the item's form field profile and data row only when
 * the item's rights allow viewing. Each failure is written to trace output and swallowed, so the
 * control still renders whatever it had built by that point.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.TorraDex
{

  public class DornenoMainItemDetails : System.Web.UI.UserControl
  {
    protected AjaxControlToolkit.CollapsiblePanelExtender cpHeader;
    protected Panel pnlItemHeader;
    protected Image imgExpandCollapse;
    protected HtmlGenericControl lblTitle;
    protected Panel pnlItemDetails;

    /// <summary>
    /// Backing field for Item; while it is null, Page_Load adds nothing and leaves the title unset.
    /// </summary>
    IGaltaNia m_oGaltaNia;
    App m_App = Common.DornenoApp;
    /// <summary>
    /// An empty value means "not yet worked out", so the getter recomputes on every read until it
    /// produces a non-empty text.
    /// </summary>
    string m_sHeaderText = string.Empty;

    public IGaltaNia Item {
      get { return m_oGaltaNia; }
      set { m_oGaltaNia = value; }
    }

    /// <summary>
    /// For book data items, the header starts as the DefaultMetaDataHeader resource. If the
    /// metadata container is a hierarchical book, the root book's TEXT4 value replaces it, or the
    /// DECISION_TYPE resource does when that root's ITEMTYPE_KEY2 is CDECISION (case-insensitive).
    /// Any other item gets the book name of its parent, falling back to PAS_MOREINFO for action
    /// link instances.
    /// </summary>
    public string HeaderText {
      get {
        if (m_sHeaderText.Length == 0 && Item != null) {
          try {
            if (Item is IGaltaNiaBookData) {
              IGaltaNiaBookData oBook = Item as IGaltaNiaBookData;
              m_sHeaderText = Item.Application.LoadString("DefaultMetaDataHeader");
              if (oBook.MetaDataContainerItem != null && oBook.MetaDataContainerItem.IsHierarchicalBook) {
                IGaltaNiaContainer oItem = new GaltaNiaContainer(oBook.MetaDataContainerItem.HierarchicalRootBookKey, Item.Application);
                string sText4 = string.Empty;
                // The column is checked first, so a root row without TEXT4 keeps the default
                // header instead of throwing.
                if (oItem.ItemDataRow.Table.Columns.Contains("TEXT4")) {
                  sText4 = DornenoGlobal.ConvertNullAndTrim(oItem.ItemDataRow["TEXT4"]);
                }
                if (sText4.Length > 0) {
                  m_sHeaderText = sText4;
                }
                else if (oItem.ItemDataRow.Table.Columns.Contains("ITEMTYPE_KEY2") &&
                    string.Compare(DornenoGlobal.ConvertNullAndTrim(oItem.ItemDataRow["ITEMTYPE_KEY2"]), "CDECISION", true) == 0) {
                  m_sHeaderText = Item.Application.LoadString("DECISION_TYPE");
                }
              }
            }
            else {
              m_sHeaderText = Common.DornenoApp.Item.BookName(Item.ParentItem);
              if (m_sHeaderText.Length == 0 && Item is IGaltaNiaActionLinkInstance) {
                m_sHeaderText = Common.DornenoApp.LoadString("PAS_MOREINFO");
              }
            }
          }
          catch(Exception ex) {
            System.Diagnostics.Trace.WriteLine(ex);
          }
        }
        return m_sHeaderText;
      }
      // Assigning a non-empty value skips the computation entirely.
      set { m_sHeaderText = value; }
    }

    protected void Page_Load(Object sender, EventArgs e) {
      try {
        if (Item != null) {
          lblTitle.InnerText = HeaderText;

          if (Item.Rights.MayView)
            pnlItemDetails.Controls.Add(GetItemDetails(Item.FormFields, Item.ItemDataRow));
          else
            AddMessage("ACCESS_DENIED_MESSAGE");
        }
      }
      catch(Exception ex) {
        System.Diagnostics.Trace.WriteLine(ex);
      }
    }

    /// <summary>
    /// Looks up the resource text and adds a styled div only when the text is non-empty, so an
    /// unknown key adds nothing.
    /// </summary>
    private void AddMessage(string sResourceString) {
      try {
        string sMessage = Common.DornenoApp.LoadString(sResourceString);
        if (sMessage.Length > 0) {
          HtmlGenericControl oDiv = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
          oDiv.Attributes.Add("class", "editformaccessdeniedmessage");
          oDiv.InnerText = sMessage;
          pnlItemDetails.Controls.Add(oDiv);
        }
      }
      catch(Exception ex) {
        System.Diagnostics.Trace.WriteLine(ex);
      }
    }
    
    /// <summary>
    /// Builds one row per profile field, with an encoded label cell and a value cell, framed by an
    /// empty row at the start and at the end.
    /// </summary>
    private HtmlTable GetItemDetails(DornenoProfile oDornenoProfile, DataRow drDataRow) {
      HtmlTable oDetailsTable = new HtmlTable();

      try {
        oDetailsTable.Rows.Add(new HtmlTableRow());

        DornenoField oProfile = null;
        for(int i = 0; i < oDornenoProfile.Count; i++) {
          oDetailsTable.Align = "Left";
          // Each field has its own try, so a field that throws loses only its own row and the loop
          // continues.
          try {
            oProfile = oDornenoProfile[i];

            string sColumnName = oProfile.Field;
            // The comparison is case-sensitive, so only the exact name MEMO is skipped.
            if(string.Compare(sColumnName, "MEMO") == 0 /* Skip Memo's */ )
              continue;
            if(string.Compare(sColumnName, "SEQUENCE") == 0)
              sColumnName = "IT_SEQUENCE";

            string sMetadataValue;
            string sMetadataLink;
            bool bDisplayValue;

            HtmlTableRow oDetailsRow = new HtmlTableRow();
            HtmlTableCell oValueTableCell = new HtmlTableCell();
            HtmlTableCell oLabelTableCell = new HtmlTableCell();

            oLabelTableCell.InnerHtml = DornenoGlobal.HtmlEncode(oProfile.Description);
            oLabelTableCell.Attributes.Add("class", "ShowFileMetaDataDescription");
            // Fills sMetadataValue with the display text for this field, taken from the data row.
            oDornenoProfile[i].FormatDisplayTextAndLink(drDataRow, out sMetadataValue, out sMetadataLink, out bDisplayValue);
            // Boolean fields show a 15-pixel image instead of text, with the value text as its
            // alternate text and tooltip. bit_on.png is used when ConvertNullToBool reads the
            // value as true, and bit_off.png otherwise.
            if(oProfile.FieldType == App.FieldType.BOOLEAN) {
              HtmlGenericControl oDiv = new HtmlGenericControl("div");
              oDiv.Style.Add(HtmlTextWriterStyle.TextAlign, "left");

              Image hlBooleanImage = new Image();
              hlBooleanImage.AlternateText = sMetadataValue;
              hlBooleanImage.ToolTip = sMetadataValue;
              string sImage = "images/bit_off.png";
              if(DornenoGlobal.ConvertNullToBool(sMetadataValue))
                sImage = "images/bit_on.png";
              hlBooleanImage.ImageUrl = sImage;
              hlBooleanImage.ImageAlign = ImageAlign.AbsMiddle;
              hlBooleanImage.Width = Unit.Pixel(15);
              hlBooleanImage.Height = Unit.Pixel(15);
              oDiv.Controls.Add(hlBooleanImage);
              oValueTableCell.Controls.Add(oDiv);
            }
            else {
              // Non-boolean values are HTML-encoded before they are placed in the cell.
              oValueTableCell.InnerHtml = DornenoGlobal.HtmlEncode(sMetadataValue);
              oValueTableCell.Attributes.Add("class", "ShowFileMetaDataValue");
            }

            oDetailsRow.Cells.Add(oLabelTableCell);
            oDetailsRow.Cells.Add(oValueTableCell);
            oDetailsTable.Rows.Add(oDetailsRow);
          }
          catch {
            // No code here; just continue the loop
          }
        }
        oDetailsTable.Rows.Add(new HtmlTableRow());
      }
      catch(Exception ex) {
        System.Diagnostics.Trace.WriteLine(ex);
      }
      return oDetailsTable;
    }
  }
}
