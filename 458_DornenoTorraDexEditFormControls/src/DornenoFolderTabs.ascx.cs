/*
 * Shows an auto-posting drop-down of the folder tabs of the item in FolderItem, with an "ALL"
 * entry first, and keeps the selected tab in AppStatus keyed by the item key. On postback
 * Page_Init checks whether this drop-down raised the postback. If the value changed, it stores the
 * value and raises OnSelectedIndexChanged. Page_Load then creates the drop-down and fills it only
 * while it has no items. The static ProcessPagePostback exposes the same check for a page that
 * renders only a bare drop-down. FolderItem must be set before Page_Init on postback and before
 * Page_Load.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.TorraDex.EditFormControls
{
    public class DornenoFolderTabs : System.Web.UI.UserControl
    {
        #region Declaration & Properties
        //------------------- CLASS VARIABLES --------------------------
        private IGaltaNia m_di = null;
        private GaltaNiaFolderTab m_diFolderTab = null;
        public App DornenoApp
        {
            get
            {
                return null;
            }
        }

        public IGaltaNia FolderItem
        {
            get
            {
                return m_di;
            }
            set
            {
                m_di = value;
            }
        }

        private int m_iFolderSelection;

        /// <summary>
        /// Copied to the drop-down when it is created in Page_Load, so later changes to Width have
        /// no effect on it.
        /// </summary>
        private Unit m_uWidth = Unit.Parse("150px");

        public Unit Width
        {
            get
            {
                return m_uWidth;
            }
            set
            {
                this.m_uWidth = value;
            }
        }

        /// <summary>
        /// A cached helper that is rebuilt whenever FolderItem's key differs from the one it was
        /// built for.
        /// </summary>
        private GaltaNiaFolderTab FolderTabItem
        {
            get
            {
                if (m_diFolderTab == null || m_diFolderTab.ItemKey != FolderItem.ItemKey)
                {
                    m_diFolderTab = new GaltaNiaFolderTab(FolderItem.ItemKey, CommonShared.DornenoApp);
                }
                return m_diFolderTab;
            }
        }

        private bool m_bSkipDefaultOptionInFolderTabDropDown;
        public bool SkipDefaultOptionInFolderTabDropDown
        {
            get
            {
                return m_bSkipDefaultOptionInFolderTabDropDown;
            }
            set
            {
                m_bSkipDefaultOptionInFolderTabDropDown = value;
            }
        }


        private DropDownList m_dddlFolderTabs;
        #endregion

        #region Event Handling
        public event SelectedIndexChanged OnSelectedIndexChanged;
        public delegate void SelectedIndexChanged(object sender, string strValue);

        protected void Page_Init(object sender, System.EventArgs e)
        {
            // This runs during Init, before the drop-down is created in Load, so detection relies
            // only on the raw request parameters.
            if (this.IsPostBack)
            {
                this.ProcessPagePostBack();
            }
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            this.AddDropdown();

            if (m_dddlFolderTabs.Items.Count == 0)
            {
                this.AddFolderTabs();
            }
        }

        protected void Page_PreRender(object sender, System.EventArgs e)
        {
        }

        #region Process called by mother page - For barebone drop down only
        private void ProcessPagePostBack()
        {
            string sFTValue = ProcessPagePostback(this.ClientID, FolderItem.ItemKey);
            if (sFTValue != null && this.OnSelectedIndexChanged != null)
                this.OnSelectedIndexChanged(this, sFTValue);
        }

        /// <summary>
        /// Returns the newly selected tab value when the postback came from this client ID's
        /// "ddlFolderTabs" control, and treats '_' and '$' alike. For example, the client ID
        /// "ctl00_ft" matches the target "ctl00$ft$ddlFolderTabs". It returns null for another
        /// target or an unchanged value. It also returns null on any exception, such as a null
        /// __EVENTTARGET, because the exception is caught and traced.
        /// </summary>
        public static string ProcessPagePostback(string sClientId, string sMainItemKey)
        {
            string sFTValue = null;
            
            try
            {
                HttpContext context = HttpContext.Current;

                if (context.Request.Params != null)
                {
                    string sEventTarget = context.Request.Params["__EVENTTARGET"];

                    if (sEventTarget.IndexOf("ddlFolderTabs") > 0 && sEventTarget.Replace('_', '$').StartsWith(sClientId.Replace('_', '$')))
                    {
                        string sOldFT = AppStatus.GetSelectedFolderTab(sMainItemKey);

                        sFTValue = context.Request.Params[sEventTarget];

                        // The comparison is case-sensitive. Only a real change is stored and
                        // reported.
                        if (string.Compare(sOldFT, sFTValue) != 0)
                        {
                            AppStatus.SetSelectedFolderTab(sMainItemKey, sFTValue);
                        }
                        else
                        {
                            sFTValue = null;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);
            }
            return sFTValue;
        }
        #endregion

        #endregion

        #region DropDown Creation
        private void AddDropdown()
        {
            if (this.m_dddlFolderTabs == null)
            {
                this.m_dddlFolderTabs = new DropDownList();
                this.m_dddlFolderTabs.ID = "ddlFolderTabs";
                this.m_dddlFolderTabs.AutoPostBack = true;
                this.m_dddlFolderTabs.Visible = true;
                this.m_dddlFolderTabs.CssClass = "foldertabsselect";
                this.m_dddlFolderTabs.Width = this.Width;

                this.Controls.Add(m_dddlFolderTabs);
            }
        }
        #endregion

        #region Folder Tabs
        private void AddFolderTabs()
        {
            try
            {
                // Because "ALL" sits at index 0, data row i appears at drop-down index i + 1.
                m_dddlFolderTabs.Items.Add(
                    new ListItem(
                        CommonShared.DornenoApp.LoadString("ALL_FOLDERTABS"),
                        "ALL"
                    )
                );

                DataSet dsCurrentFolderTabs = FolderTabItem.GetFolderTabs(FolderItem.ItemKey);

                if (dsCurrentFolderTabs != null && dsCurrentFolderTabs.Tables.Count > 0)
                {
                    // Drops the first data row when the default option is to be skipped.
                    if (SkipDefaultOptionInFolderTabDropDown && dsCurrentFolderTabs.Tables[0].Rows.Count > 0)
                    {
                        dsCurrentFolderTabs.Tables[0].Rows.RemoveAt(0);
                    }

                    string sFolderTabSelection = AppStatus.GetSelectedFolderTab(FolderItem.ItemKey);

                    ItemFramesContext itemParams = new ItemFramesContext();
                    string[] stArrFolderNames = null;
                    // Folder tab names from the frames context replace the stored selection. For
                    // "Contracts,Invoices", the first row whose upper-cased description is
                    // "CONTRACTS" or "INVOICES" becomes the selection and is stored. The names are
                    // not trimmed, so " Invoices" does not match.
                    if (itemParams.RestoreFramesContext() && itemParams.FolderTabName.Length > 0)
                    {
                        stArrFolderNames = itemParams.FolderTabName.ToUpper().Split(",".ToCharArray());
                        sFolderTabSelection = string.Empty;
                        AppStatus.SetSelectedFolderTab(FolderItem.ItemKey, string.Empty);
                    }
                    string szFolderTabName = string.Empty;

                    for (int i = 0; i < dsCurrentFolderTabs.Tables[0].Rows.Count; i++)
                    {
                        szFolderTabName = DornenoGlobal.ConvertNullAndTrim(dsCurrentFolderTabs.Tables[0].Rows[i]["VALUEMEMBER"]);
                        string szFolderTabDescription = DornenoGlobal.ConvertNullAndTrim(dsCurrentFolderTabs.Tables[0].Rows[i]["DISPLAYMEMBER"]);

                        this.m_dddlFolderTabs.Items.Add(
                            new ListItem(
                             szFolderTabDescription, szFolderTabName
                            )
                        );

                        if (sFolderTabSelection.Length == 0 && null != stArrFolderNames && 
                            Array.IndexOf(stArrFolderNames, szFolderTabDescription.ToUpper()) >= 0)
                        {
                            sFolderTabSelection = szFolderTabName;
                            AppStatus.SetSelectedFolderTab(FolderItem.ItemKey, szFolderTabName);
                        }

                        // The value comparison ignores case. If no row matches, the drop-down
                        // keeps its default index 0, which is "ALL".
                        if (string.Compare(sFolderTabSelection, szFolderTabName, true) == 0)
                        {
                            this.m_dddlFolderTabs.SelectedIndex = i + 1;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Failures are only traced, leaving a partly filled list.
                System.Diagnostics.Trace.WriteLine(e);
            }
        }

        #endregion
    }
}
