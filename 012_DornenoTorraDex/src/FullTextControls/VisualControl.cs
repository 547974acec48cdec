// The base of the full-text result views (DornenoSearchResults, DornenoTagCloudControl, DateRangeCtl, BookRangeCtl),
// which no file held: written from what they use. A search result is a DataSet kept in the session under a session
// state key (a unique id, passed on in the query string "SessionStateKey" and in a hidden field); a view that filters
// the result stores a copy under a new key. A row whose EXCLUDE column is set is filtered out of every view.
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dorneno.EvdaBex;

namespace Dorneno.TorraDex.FullTextControls
{
    public abstract class VisualControl : UserControl
    {
        private const string EXCLUDE = "EXCLUDE";
        private string m_sSessionStateKey = null;

        /// <summary>The view's name.</summary>
        public abstract string Name { get; }

        public virtual string Description
        {
            get { return Name; }
        }

        /// <summary>Reads the result (ResultSet) into the view; called on every load, after a postback's ProcessPagePostback.</summary>
        public abstract void CollectData();

        /// <summary>Handles a postback aimed at the view (a filter the user clicked).</summary>
        protected virtual void ProcessPagePostback()
        {
        }

        /// <summary>The hidden field that carries the session state key across postbacks.</summary>
        public HiddenField HiddenSessionStateField { get; set; }

        public string MultipleResultsTooltip { get; set; }

        public string SingleResultTooltip { get; set; }

        /// <summary>The key of the result in the session: the hidden field's, else the query string's.</summary>
        public string SessionStateKey
        {
            get
            {
                if (m_sSessionStateKey == null)
                {
                    if (HiddenSessionStateField != null && HiddenSessionStateField.Value.Length > 0)
                        m_sSessionStateKey = HiddenSessionStateField.Value;
                    else if (HttpContext.Current != null)
                        m_sSessionStateKey = DornenoGlobal.ConvertNullAndTrim(HttpContext.Current.Request.QueryString["SessionStateKey"]);
                    else
                        m_sSessionStateKey = string.Empty;
                }
                return m_sSessionStateKey;
            }
            set
            {
                m_sSessionStateKey = value ?? string.Empty;
                if (HiddenSessionStateField != null)
                    HiddenSessionStateField.Value = m_sSessionStateKey;
            }
        }

        /// <summary>The result kept under the session state key; null when there is none.</summary>
        public DataSet ResultSet
        {
            get
            {
                string sKey = SessionStateKey;
                if (sKey.Length == 0 || HttpContext.Current == null || HttpContext.Current.Session == null)
                    return null;
                return HttpContext.Current.Session[sKey] as DataSet;
            }
        }

        /// <summary>The rows of the result that no filter excluded.</summary>
        public DataView FilteredResultSet
        {
            get
            {
                DataSet ds = ResultSet;
                if (ds == null || ds.Tables.Count == 0)
                    return null;
                DataView dv = new DataView(ds.Tables[0]);
                if (ds.Tables[0].Columns.Contains(EXCLUDE))
                    dv.RowFilter = EXCLUDE + " IS NULL OR " + EXCLUDE + " = ''";
                return dv;
            }
        }

        /// <summary>True when a filter excluded the row (its EXCLUDE column is set).</summary>
        public bool IsSearchResultExcluded(DataRow dr)
        {
            return dr.Table.Columns.Contains(EXCLUDE) && DornenoGlobal.ConvertNullAndTrim(dr[EXCLUDE]).Length > 0;
        }

        /// <summary>True when the request came from a page of this site (not from another window or site).</summary>
        protected bool RequestIsFromSameWindow()
        {
            Uri uriReferrer = Request.UrlReferrer;
            return uriReferrer != null && string.Compare(uriReferrer.Host, Request.Url.Host, true) == 0 && uriReferrer.Port == Request.Url.Port;
        }

        /// <summary>The script that posts back to this view with an argument (%1).</summary>
        public virtual string PostBackScriptBlock
        {
            get { return Page.ClientScript.GetPostBackEventReference(this, "%1"); }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (IsPostBack)
                ProcessPagePostback();
            CollectData();
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Page_PreRender(this, e);
        }

        protected virtual void Page_PreRender(object sender, EventArgs e)
        {
            if (HiddenSessionStateField != null)
                HiddenSessionStateField.Value = SessionStateKey;
        }
    }
}
