using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using System.Diagnostics;
using Dorneno.GaltaNia;

namespace Dorneno.TorraDex
{  /// <summary>
    /// Het TorraDex Decision Making Header User Control.
    /// 
    /// Het TorraDex Decision Making Header User Control wordt gebruikt voor het tonen de volgende knoppen:
    /// - Geef feedback (voor medeaccordanten)
    /// - Akkoord alleen (voor inhoudsaccordanten)
    /// - Instellingen
    /// - Verder
    /// Het tonen van de html-fragmenten die wij in de instellingen willen tonen.
    /// Trace aan om te kunnen debuggen.
    /// </summary>
    public partial class DornenoDecisionMakingHeader : System.Web.UI.UserControl
    {

        private IGaltaNiaWFLinkInstance m_oWFInstance;

       /// <summary>
       /// Get or Set the PendingItem property
       /// </summary>
        public IGaltaNiaWFLinkInstance PendingItem
        {
            get { return m_oWFInstance; }
            set { m_oWFInstance = value; }
        }

        /// <summary>
        /// a as initialiserende pagina
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Init(object sender, EventArgs e)
        {
           
            // Menu buttons are created in Init so they exist before postback events and view state
            // are processed.
            AddMoreMenuOptions();

        }
        /// <summary>
        /// a as pageload
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            App decApp = CommonShared.DornenoApp;
            
            divButtonFeedback.InnerText = decApp.LoadString("BUTTONFEEDBACK_TEXT");
            divButtonApproval.InnerText = decApp.LoadString("BUTTONAPPROVAL_TEXT");

            // Called on every request, postbacks included, because the summary controls are not
            // kept between requests.
            LoadMainItemData();
        }

        /// <summary>
        /// Add a Settingoption to the Modaldialog as a li with a button in it.
        /// </summary>
        /// <param name="sSettingName"></param>
        /// <param name="sId"></param>
        /// <param name="sOnClientClick"></param>
        /// <param name="sListCssClass"></param>
        /// <param name="hgcContainer"></param>
        private void AddSettingOptionToList(string sSettingName, string sId, string sOnClientClick, string sListCssClass, HtmlGenericControl hgcContainer)
        {
            try
            {
                //Create a listitem and a button and then add it to the container.
                HtmlGenericControl li = new HtmlGenericControl("li");
                li.Attributes.Add("class", sListCssClass);
                Button btn = new Button();
                // The menu text is lower-cased and then given an upper-case first letter.
                btn.Text = DornenoGlobal.FirstUpper(sSettingName.ToLower());
                btn.ID = sId;                
                btn.CssClass="menubutton";
                btn.OnClientClick = sOnClientClick;
                //We want postbacks, so don't use SubmitBehavior.
                btn.UseSubmitBehavior = false;
                li.Controls.Add(btn);

                hgcContainer.Controls.Add(li);
            }
            catch (Exception ex)
            {
                // Errors are only traced, so a failed option is just left out of the menu.
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }
        /// <summary>
        /// Add the options to the modaldialog.
        /// </summary>
        private void AddMoreMenuOptions()
        {
            App m_App = Common.DornenoApp;
            
            AddSettingOptionToList(m_App.LoadString("DMMENU_ARCHIVEREN_TITLE"), "btnArchiveren", string.Empty, "submenuPending - item", lstMoreMenu);
            AddSettingOptionToList(m_App.LoadString("DMMENU_KOPIEREN_TITLE"), "bsMenuPrefixtnKopieren", string.Empty, "submenuPending - item", lstMoreMenu);
            AddSettingOptionToList(m_App.LoadString("DMMENU_KOPPELEN_TITLE"), "bsMenuPrefixtnKoppelen", string.Empty, "submenuPending - item", lstMoreMenu);
            
            HtmlGenericControl hr = new HtmlGenericControl("hr");
            hr.Style.Add("background", "silver");
            lstMoreMenu.Controls.Add(hr);

            AddSettingOptionToList(m_App.LoadString("DMMENU_BEKIJK_TITLE"), "btnBekijk", string.Empty, "submenuPending - item", lstMoreMenu);
        }


        /// <summary>
        /// a method for adding label controls to the database page element
        /// </summary>
        /// <param name="sId">The id of the label control.</param>
        /// <param name="sText">The text of the control</param>
        /// <param name="sCssClass">Add custom css class for new div element.</param>
        /// <param name="oParentDivOfNewDiv">Add the new div to this parentdiv element</param>
        /// <param name="sDivCssClass">Custom css class for the div element.</param>
        private void AddLabelToNewDiv(string sId, string sText, string sCssClass, HtmlGenericControl oParentDivOfNewDiv, string sDivCssClass)
        {
            try
            {
                // Each call adds one div with one label; labels and values are separate calls, so
                // a value can be dropped while its label stays.
                HtmlGenericControl newDiv = new HtmlGenericControl("DIV");
                newDiv.Attributes["class"] = sDivCssClass + " pendingitemsummary";
                newDiv.Style.Add(HtmlTextWriterStyle.Height, "20px");
                newDiv.Style.Add(HtmlTextWriterStyle.Margin, "0px");

                Label olbl = new Label();
                olbl.ID = sId;
                // The text is encoded, because Label renders its Text unencoded; the tooltip is encoded when rendered.
                olbl.Text = DornenoGlobal.HtmlEncode(sText);
                olbl.ToolTip = sText;
                if(!string.IsNullOrEmpty(sCssClass))
                {
                   olbl.CssClass = sCssClass;
                }
                
                newDiv.Controls.Add(olbl);
                oParentDivOfNewDiv.Controls.Add(newDiv);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }


        /// <summary>
        /// a method for creating the database propertypage with all its controls, based on PendingItem.MainItem.Table.Rows[0] data
        /// </summary>
        private void LoadMainItemData()
        {
            // Without view rights or an existing main item, the summary stays empty.
            if (PendingItem != null && PendingItem.MainItem != null && PendingItem.MainItem.Exists && PendingItem.Rights.MayView)
            {
                // Only these fields are shown. Pipes on both sides stop partial matches, so a
                // field named TEXT is not taken for TEXT5.
                string fieldAllowList = "|TEXT8|SEQUENCE|TEXT5|DOCUMENT_DATE|";
                DornenoProfile StoredFields = PendingItem.MainItem.FormFields;
                DataRow itemInfoRow = PendingItem.MainItem.ItemDataRow;
                if (StoredFields != null)
                {
                    // counter counts only shown fields: the first two go to the first row, the
                    // next two to the second and all others to the third.
                    int counter = 0;
                    for (int i = 0; i < StoredFields.Count; i++)
                    {

                        DornenoField dornenoField = StoredFields[i];

                        if (dornenoField != null && dornenoField.ShowInForm)
                        {
                            string field = dornenoField.Field;
                            if (fieldAllowList.Contains("|" + field + "|"))
                            {
                                string displayText;
                                string linkUrl;
                                bool bFilefield;
                                // Only the display text is used; the link and file flag are
                                // discarded.
                                dornenoField.FormatDisplayTextAndLink(itemInfoRow, out displayText, out linkUrl, out bFilefield);

                                if (counter < 2)
                                {
                                    AddLabelToNewDiv("F_" + field, dornenoField.Description + ":", "summarycategory", divsummarydatafirstrow, "col_2");
                                    AddLabelToNewDiv("F_DATA_" + field, displayText, "summarydata", divsummarydatafirstrow, "col_3");
                                    counter++;
                                }
                                else if (counter < 4)
                                {
                                    AddLabelToNewDiv("F_" + field, dornenoField.Description + ":", "summarycategory", divsummarydatasecondrow, "col_2");
                                    AddLabelToNewDiv("F_DATA_" + field, displayText, "summarydata", divsummarydatasecondrow, "col_3");
                                    counter++;
                                }
                                else
                                {
                                    AddLabelToNewDiv("F_" + field, dornenoField.Description + ":", "summarycategory", divsummarydatathirdrow, "col_2");
                                    AddLabelToNewDiv("F_DATA_" + field, displayText, "summarydata", divsummarydatathirdrow, "col_3");
                                }


                            }
                        }

                    }
                }

                
            }

        }
    }
}
