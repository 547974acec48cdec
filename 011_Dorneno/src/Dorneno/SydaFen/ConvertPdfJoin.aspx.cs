/*
 * A popup page that collects a description and sends one or more items for PDF conversion.
 * Page_Load reads the ItemKey query value into m_sKey and fills the labels, adding the item's book
 * name and sequence when the key resolves to an existing item. Clicking OK sends the keys to
 * DornenoGlobal.SendCallToConvertToPdf and replaces the form with the resulting message. m_sKey is
 * set again on every load, and postback click handlers run after Page_Load, so btnOk_Click always
 * sees the current key.
 */
namespace Dorneno.SydaFen
{
    using System;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using Dorneno.EvdaBex;
    using Dorneno.GaltaNia;
    using Dorneno.TorraDex;

    public class ConvertPdfJoin : DornenoBasePage
    {
        protected HtmlGenericControl divPDFConverter;
        protected HtmlTableRow trInfo;
        protected Label lblItemInfo;
        protected Label lblDescription;
        protected TextBox txtDescription;
        protected HiddenField hdnItemKeys;
        protected Button btnOk;

        /// <summary>
        /// Never null after Page_Load. A missing ItemKey becomes empty, and the click handler then
        /// shows ErrorInfo without calling the service.
        /// </summary>
        private string m_sKey = string.Empty;

        protected override void OnPreInit(EventArgs e)
        {
            // This runs before Page_Init, which casts Page.Master to DornenoPopupMaster to set the
            // title.
            Common.SetWaplMasterPage(this, typeof(DornenoPopupMaster));
            base.OnPreInit(e);
        }

        protected void Page_Init(object sender, System.EventArgs e)
        {
            ((DornenoPopupMaster)Page.Master).DornenoPageTitle = (string)GetLocalResourceObject("ConvertPdf_PopupDornenoPageTitle");
        }

        protected void Page_Load(object sender, EventArgs e)
        {
			try
			{
                m_sKey = Request.QueryString["ItemKey"];
                if (m_sKey == null)
                    m_sKey = string.Empty;

                SetControlText();
			}
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        private void SetControlText()
        {
            try
			{
                string sKeyPart = string.Empty;
                lblDescription.Text = (string)GetLocalResourceObject("lblDescription.Text");
                btnOk.Text = (string)GetLocalResourceObject("btnOk.Text");

                // When the key is empty or names no existing item, sKeyPart stays empty and %1 is
                // replaced by nothing.
                if (m_sKey.Length > 0)
                {
                    GaltaNiaGeneral galtaNiaGeneral = new GaltaNiaGeneral(m_sKey, DornenoApp);

                    if (galtaNiaGeneral != null && galtaNiaGeneral.Exists)
                    {
                        // Builds "book name/sequence", with IT_SEQUENCE converted to an integer
                        // and then to text.
                        sKeyPart = DornenoApp.Item.BookName(galtaNiaGeneral.ParentItem) + "/" + DornenoGlobal.ConvertNumToStr(DornenoGlobal.ConvertNullToInt32(galtaNiaGeneral.ItemDataRow["IT_SEQUENCE"]));
                    }
                }

                lblItemInfo.Text = ((string)GetLocalResourceObject("PDFConversionItemInfo")).Replace("%1", sKeyPart);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        protected void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                string sConfirmation = string.Empty;

                if (m_sKey.Length > 0)
                {
                    sConfirmation = CallPDFService();
                    // A null or empty reply counts as success and shows the standard confirmation.
                    // Any other reply is shown as it is.
                    if (string.IsNullOrEmpty(sConfirmation))
                        ShowConfirmation((string)GetLocalResourceObject("PDFConversionConfirmation"));
                    else if (sConfirmation.Length > 0)
                        ShowConfirmation(sConfirmation);
                    else
                        ShowConfirmation((string)GetLocalResourceObject("ErrorInfo"));
                }
                else
                    ShowConfirmation((string)GetLocalResourceObject("ErrorInfo"));
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        private string CallPDFService()
        {
            // Keys in the hidden field take precedence, and the query-string key is used only when
            // the field is empty.
            string itemKeys = !string.IsNullOrEmpty(hdnItemKeys.Value) ? hdnItemKeys.Value : m_sKey;

            return DornenoGlobal.SendCallToConvertToPdf(DornenoApp, itemKeys, txtDescription.Text, DornenoApp.User.UserName, false);
        }

        private void ShowConfirmation(string sMessage)
        {
            // The service reply is HTML-encoded before it is shown as label text.
            lblItemInfo.Text = DornenoGlobal.HtmlEncode(sMessage);
            lblDescription.Visible = false;
            txtDescription.Visible = false;
            btnOk.Visible = false;
            trInfo.Style.Add(HtmlTextWriterStyle.Height, "60px"); // the whole height of the other two components
        }
    }
}
