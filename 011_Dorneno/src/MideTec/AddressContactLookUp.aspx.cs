/*
 * Sets up the address/contact lookup page. During init it loads three client script files and
 * binds the list control dbtAdrConList to the book named by the BookKey query string. Only when
 * that key is present does it configure paging, the title and checkboxes, and register a startup
 * script that hooks progress handlers into the ASP.NET AJAX request cycle. Prerender builds the
 * encoded page title. Exceptions in either phase are written to the trace and do not stop the
 * page.
 */
namespace MideTec
{
    using System;
    using System.Web.UI;
    using System.Text;
    using System.Diagnostics;

    using Dorneno.DornenoApp;
    using Dorneno.TorraDex;
    using Dorneno.EvdaBex;
    using Dorneno.TorraDex.EditFormControls;


    public partial class AddressContactLookUp : DornenoBasePage
    {
        protected void Page_Init(object sender, EventArgs e)
        {
            Dorneno.TorraDex.Common.IncludeJSFile(Page, "Dorneno.TorraDex.Common.js");
            Dorneno.TorraDex.Common.IncludeJSFile(Page, "Dorneno.TorraDex.Event.js");
            Dorneno.TorraDex.Common.IncludeJSFile(Page, "aspx.addresscontactlookup.js");

            try
            {
                // The list type and key are assigned even when BookKey is absent. In that case the
                // key is null and the rest of the setup is skipped.
                dbtAdrConList.BookListType = App.BookListTypes.AdrCon;
                dbtAdrConList.BookKey = Request.QueryString["BookKey"];
                
                if (!String.IsNullOrEmpty(Request.QueryString["BookKey"]))
                {
                    //Clear filter if page was not a result of pressing the OK(search) button
                    if (!Page.IsPostBack)
                    {
                        dbtAdrConList.ClearFilter(false);
                    }

                    // Page size follows the current user's list page size setting.
                    dbtAdrConList.MaxRows = DornenoApp.User.ListPageSize;
                    dbtAdrConList.PaginationStyle.Add("width", "190px");
                    dbtAdrConList.PaginationStyle.Add("text-align", "right");
                    dbtAdrConList.PaginationStyle.Add("margin-right", "10px");
                    dbtAdrConList.PaginationStyle.Add("white-space", "nowrap");
                    dbtAdrConList.ShowTitle = true;
                    dbtAdrConList.ShowCheckboxes = false;
                    // The ShowProgressBar key together with this page's type keeps the script to
                    // one registration per request.
                    Page.ClientScript.RegisterStartupScript(GetType(), "ShowProgressBar", ShowProgress(), true);
                }
            }
            catch (Exception x)
            {
                System.Diagnostics.Trace.Write(x);
            }
        }

        //For the update progress control
        public string ProgressText
        {
            get
            {
                return DornenoApp.LoadString("UPDATEPROGRESS");
            }
        }
        /// <summary>
        /// Returns JavaScript that registers BeginRequestHandler and EndRequestHandler with the
        /// PageRequestManager. Both functions must already exist on the client when the startup
        /// script runs.
        /// </summary>
        public string ShowProgress()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(
                "Sys.WebForms.PageRequestManager.getInstance().add_beginRequest(BeginRequestHandler);\n");
            sb.Append(
                "Sys.WebForms.PageRequestManager.getInstance().add_endRequest(EndRequestHandler);\n");
            return sb.ToString();
        }

        protected void Page_PreRender(object sender, EventArgs e)
        {
            try
            {
                String sPageTitle = DornenoApp.Config.AppTitleLong + " - " + DornenoApp.LoadString("EDITFORMBUTTON_ADDRCONTACT");
                // HTML-encoding stops characters in the configured title or the loaded string from
                // being read as markup.
                lblTitle.Text = DornenoGlobal.HtmlEncode(sPageTitle);
            }
            catch (Exception x)
            {
                System.Diagnostics.Trace.Write(x);
            }
        }
    }
}
