/*
 * Sets up the form for creating a series of deliveries for one item. Page_Init resolves the item
 * from ItemKey. Only when the item exists and the user may edit it does Page_Init fill the
 * mailing-code, frequency and weekday lists; it includes the common script file in every case.
 * Page_Load then labels the fields on every request. On the first request only, it preselects the
 * parent container's default delivery book in the tree and in the hidden book field. The four
 * message properties return localized message texts.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;

using static Dorneno.TorraDex.Common;

namespace Dorneno.TorraDex.BulkControls
{
    public partial class DornenoCreateDeliveryControl : System.Web.UI.UserControl
    {
        #region Private members

        private string m_sItemKey = string.Empty;
        /// <summary>
        /// Set by LoadItem during Init and read by later steps; it can be non-null even when
        /// LoadItem returned false because the item does not exist or may not be edited.
        /// </summary>
        private IGaltaNia m_di = null;
        #endregion

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            this.LoadResources();

            if (!this.IsPostBack)
            {
                SetDefaultTargetBook();
            }
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            // ItemKey must be assigned before this control's Init runs, since the lookup happens
            // here.
            if (LoadItem())
            {
                LoadMailingCodes();
                LoadFrequencyTable();
                LoadWeekDaysTable();
            }

            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Common.js");
        }
        #endregion

        #region Private methods

        private bool LoadItem()
        {
            m_di = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(ItemKey, Common.DornenoApp);

            // All three checks must pass; a null item short-circuits before Exists and Rights are
            // read.
            return (m_di != null && m_di.Exists && m_di.Rights.MayEdit);
        }

        private void LoadResources()
        {
            this.lblDeliveriesUntil.Text = Common.DornenoApp.LoadString("LABEL_DELIVERIES_UNTIL");
            this.lblFirstDelivery.Text = Common.DornenoApp.LoadString("LABEL_DELIVERIES_FIRST");
            this.lblFrequency.Text = Common.DornenoApp.LoadString("LABEL_DELIVERIES_FREQUENCY");
            this.lblMailingcode.Text = Common.DornenoApp.LoadString("LABEL_DELIVERIES_MAILINGCODE");
            this.lblNumberDeliveries.Text = Common.DornenoApp.LoadString("LABEL_DELIVERIES_NUMBER");
            this.lblStartNumber.Text = Common.DornenoApp.LoadString("LABEL_DELIVERIES_STARTNUMBER");
            this.lblStartYear.Text = Common.DornenoApp.LoadString("LABEL_DELIVERIES_STARTYEAR");
            this.chkResumeNextYear.Text = Common.DornenoApp.LoadString("CHK_DELIVERIES_CONTINUE");

            this.txtNumberDeliveries.Attributes.Add("onkeyup", "OnNumberKeyUp(this)");
        }

        private void LoadMailingCodes()
        {
            DataSet dsMailingCodes = new DataSet();

            // Fills only an empty list, so a second call in the same request adds no duplicates.
            if (this.ddlMailingcode.Items.Count == 0)
            {
                // The leading blank entry leaves no mailing code chosen when none matches the
                // item.
                this.ddlMailingcode.Items.Add(new ListItem(string.Empty, string.Empty));

                // Get TABLECON
                IGaltaNia di = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey("CONTACTMAILINGCODE", Common.DornenoApp);

                if (di != null)
                {
                    di.OrderBy = "TEXT1";
                    di.SetItemFromParent("TABLECON");

                    dsMailingCodes = di.ItemDataSet;

                    if (dsMailingCodes != null
                        && dsMailingCodes.Tables.Count > 0
                        && dsMailingCodes.Tables[0].Rows.Count > 0)
                    {
                        // m_di is non-null here, because this method only runs after LoadItem
                        // succeeded; its URL field is compared with each mailing-code key to
                        // preselect the match.
                        string sParentItemURL = DornenoGlobal.ConvertNullAndTrim(m_di.ItemDataRow["URL"]);

                        string sCatKey = string.Empty;
                        string sName = string.Empty;

                        foreach (DataRow drItem in dsMailingCodes.Tables[0].Rows)
                        {
                            sCatKey = DornenoGlobal.ConvertNullAndTrim(drItem["ITEM_KEY"]);
                            sName = DornenoGlobal.ConvertNullAndTrim(drItem["TEXT1"]);

                            // Rows missing a key or a name are skipped and never offered.
                            if (!string.IsNullOrEmpty(sCatKey)
                                && !string.IsNullOrEmpty(sName))
                            {
                                this.ddlMailingcode.Items.Add(new ListItem(sName, sCatKey));

                                // The comparison is case-sensitive. Example: with the blank entry
                                // at 0 and codes A and B added at 1 and 2, a URL equal to B's key
                                // sets SelectedIndex to 2.
                                if (string.Compare(sCatKey, sParentItemURL) == 0)
                                {
                                    this.ddlMailingcode.SelectedIndex = this.ddlMailingcode.Items.Count - 1;
                                }
                            }
                        }
                    }
                }
            }
        }

        private void LoadFrequencyTable()
        {
            if (this.ddlFrequency.Items.Count == 0)
            {
                string[] sValues = Common.DornenoApp.LoadString("LIST_DELIVERIES_FREQUENCY_VALUES").Split(new char[] { '|' });
                string[] sText = Common.DornenoApp.LoadString("LIST_DELIVERIES_FREQUENCY_TEXT").Split(new char[] { '|' });

                // Values and texts are paired by position, so both resources need matching entry
                // counts. Example: values "D|W" with texts "Daily|Weekly" give two items, Daily=D
                // and Weekly=W.
                for (int i = 0; i < sValues.Length; ++i)
                {
                    this.ddlFrequency.Items.Add(new ListItem(sText[i], sValues[i]));
                }

                this.ddlFrequency.Attributes.Add("onchange", "SetRecurrenceAlgo()");
            }
        }

        private void LoadWeekDaysTable()
        {
            if (this.ddlWeekDays.Items.Count == 0)
            {
                string[] sWeekDays = Common.DornenoApp.LoadString("LIST_DELIVERIES_WEEKDAYS").Split(new char[] { '|' });

                for (int i = 0; i < sWeekDays.Length; ++i)
                {
                    // Each weekday string serves as both the display text and the value.
                    this.ddlWeekDays.Items.Add(new ListItem(sWeekDays[i], sWeekDays[i]));
                }
            }
        }

        private void SetDefaultTargetBook()
        {
            // Runs on the first request only and relies on Page_Init having set m_di; it also runs
            // when the item was found but is not editable.
            if (m_di != null)
            {
                GaltaNiaContainer container = new GaltaNiaContainer(m_di.ParentItem, Common.DornenoApp);

                string defaultBookKey = container.DefaultDeliveryBook;
                // An empty default book key leaves the tree selection and the hidden field
                // unchanged.
                if (defaultBookKey.Length > 0)
                {
                    this.TreeControl.SelectedItemKey = defaultBookKey;
                    this.hfBookKey.Value = defaultBookKey;
                }
            }
        }

        #endregion

        #region Properties

        public string ItemKey
        {
            get
            {
                return this.m_sItemKey;
            }

            set
            {
                this.m_sItemKey = value;
            }
        }

        #endregion

        #region Public methods

        public string SelectBookMessage
        {
            get
            {
                // Each message property loads its text again on every read.
                return Common.DornenoApp.LoadString("MSG_DELIVERIES_SELECTBOOK");
            }
        }

        public string InvalidTimePeriod
        {
            get
            {
                return Common.DornenoApp.LoadString("MSG_DELIVERIES_TIMEPERIOD");
            }
        }

        public string DeliveriesEmtpy
        {
            get
            {
                return Common.DornenoApp.LoadString("MSG_DELIVERIES_EMPTYFIELDS");
            }
        }

        public string StartDateEmpty
        {
            get
            {
                return Common.DornenoApp.LoadString("MSG_DELIVERIES_EMPTYSTARTDATE");
            }
        }

        #endregion
    }
}
