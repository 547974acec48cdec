/*
 * Renders a drop-down of filter ranges for one book and keeps the chosen range in AppStatus as
 * that book's char filter. The book is resolved lazily from BookKey and cached until the key
 * changes. On a postback, Page_Init compares the posted value with the stored filter and raises
 * OnSelectedIndexChanged when they differ. Page_Load then fills the list once through
 * AddRangesToList, which records the index to select in m_iDdlRangesSelection. Page_PreRender
 * applies that index last, and SetCharFilter lets callers store and select a filter directly.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;
using System.Diagnostics;
using System.Web;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using static Dorneno.TorraDex.Common;

namespace Dorneno.TorraDex
{
    /// <summary>
    /// Implements a combo-box that filters items based on their database sequence
    /// to allow for fast browsing of large lists.
    /// </summary>
    public class DornenoCharFilterCombo : UserControl
    {

        #region --------------------  ATTRIBUTES  ------------------------------

        /// <summary>
        /// Cached container for BookKey. While it stays null, the Book getter repeats the lookup on
        /// every read.
        /// </summary>
        private IGaltaNiaContainer m_dic = null;
        private bool m_bVisible = false;
        private string m_sBookKey = string.Empty;




        /// <summary>
        /// List index that Page_PreRender forces as the selection; -1 means none. It is set by
        /// AddRangesToList and SetCharFilter.
        /// </summary>
        private int m_iDdlRangesSelection = -1;
        
        #region    Controls

        protected DornenoDropDownList ddlRanges;
        #endregion

        /// <summary>
        /// Handlers receive the newly posted filter value. The event is raised only when that value
        /// differs from the stored filter.
        /// </summary>
        public delegate void SelectedIndexChanged(object sender, string strValue);
        public event SelectedIndexChanged OnSelectedIndexChanged;
        #endregion

        #region --------------------  PROPERTIES  ------------------------------

        private Dorneno.DornenoApp.App m_App;
        /// <summary>
        /// Gets the dorneno application.
        /// </summary>
        /// <value>The dorneno application.</value>
        private Dorneno.DornenoApp.App DornenoApp
        {
            get
            {
                // Resolved once per control instance from Common.DornenoApp and reused afterwards.
                if (m_App == null)
                {
                    m_App = Common.DornenoApp;
                }

                return m_App;
            }
        }

        /// <summary>
        /// Gets or sets the item-key of the book the combo is representing.
        /// </summary>
        public string BookKey
        {
            get { return m_sBookKey; }
            set
            {
                // Only a real change drops the cached book, so the next Book read resolves the new
                // key; assigning the same key keeps the cache.
                if (m_sBookKey != value)
                {
                    m_sBookKey = value;
                    m_dic = null;
                }
            }
        }

        /// <summary>
        /// Returns the IGaltaNiaContainer representing the book.
        /// </summary>
        public IGaltaNiaContainer Book
        {
            get
            {
                try
                {
                    if (m_dic == null && BookKey.Length > 0)
                    {
                        // If BookKey contains ITEM_KEY|LIST_POSITION then strip the LIST_POSITION off.
                        IGaltaNia item = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(BookKey.Split('|')[0], DornenoApp);
                        // A favorite points at another book through its own BookKey, so it is
                        // resolved a second time to reach the container. Any other non-container
                        // item leaves m_dic null.
                        if (item is IGaltaNiaFavorite)
                            m_dic = (IGaltaNiaContainer)GaltaNia.GaltaNia.GetIGaltaNiaFromKey(((IGaltaNiaFavorite)item).BookKey, DornenoApp);
                        else if (item is IGaltaNiaContainer)
                            m_dic = (IGaltaNiaContainer)item;
                    }
                }
                catch (Exception ex)
                {
                    // Lookup failures are only traced; the getter then returns whatever m_dic
                    // holds, possibly null.
                    Trace.Write(ex);
                }

                return m_dic;
            }
            set { m_dic = value; }
        }

        private bool ShowFilterCombo
        {
            get { return m_bVisible; }
            set
            {
                m_bVisible = value;
                // Keeps the flag and the drop-down's visibility in step. The finally block of
                // AddRangesToList is what sets the final value.
                this.ddlRanges.Visible = m_bVisible;
                return;
            }
        }

        #endregion ----------------  PROPERTIES  ------------------------------

        #region --------------------  EVENT HANDLERS  --------------------------

        /// <summary>
        /// Process post back events.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            // Handling the posted value during Init stores the new filter before Page_Load builds
            // the list, so the list's selection is based on the new filter.
            if (IsPostBack)
            {
                ProcessPagePostback();
            }
        }

        private void ProcessPagePostback()
        {
            if (Request.Params == null) return;

            string sEventTarget    = Request.Params["__EVENTTARGET"];
            string sEventArgument  = Request.Params["__EVENTARGUMENT"];
            // ClientID uses ClientIDSeparator ('_') while __EVENTTARGET holds the UniqueID form
            // with IdSeparator ('$'), so "foo_bar" becomes "foo$bar" before the prefix test.
            string sBaseClientID   = this.ClientID.Replace(this.ClientIDSeparator, this.IdSeparator);
            
            if (sEventTarget != null && sEventTarget.StartsWith(sBaseClientID))
            {
                // Client IDs build a tree structure: foo$bar$abc$xyz.
                // where foo$bar$abc$xyz is our client ID.
                // So if the control that caused this event starts with foo$bar$abc$xyz
                // then one of our (child) controls caused it.
                string sCurrentFilter  = AppStatus.GetCharFilter(Book.ItemKey, Book.ItemType2);
                // The posted form value of the control that raised the postback, i.e. the
                // drop-down's selected value.
                string strNewFilter    = Request.Params[sEventTarget];
                // Ordinal, case-sensitive comparison; an equal value stores nothing and raises no
                // event.
                if (string.Compare(sCurrentFilter, strNewFilter) != 0)
                {
                    AppStatus.SetCharFilter(Book.ItemKey, strNewFilter);
                    if (OnSelectedIndexChanged != null) OnSelectedIndexChanged(this, strNewFilter);
                }

            }
        }


        /// <summary>
        /// Adds the character ranges to the combo box.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // The list is built only when empty, so items already present on a postback are not
            // added twice.
            if (ddlRanges.Items.Count == 0)
            {
                AddRangesToList();
            }
            // Applies a filter that SetCharFilter had to defer because the drop-down did not exist
            // yet, then clears it so it runs once.
            if (!String.IsNullOrEmpty(m_sSetCharFilter))
            {
                SetCharFilter(m_sSetCharFilter);
                m_sSetCharFilter = null;
            }
        }

        protected void Page_PreRender(object sender, System.EventArgs e)
        {
            // Runs after postback data and event handlers, so the index computed earlier overrides
            // whatever selection the drop-down ended with.
            if (m_iDdlRangesSelection >= 0 && ddlRanges.SelectedIndex != m_iDdlRangesSelection)
            {
                ddlRanges.SelectedIndex = m_iDdlRangesSelection;
            }
        }

        /// <summary>
        /// Pending filter from SetCharFilter, held only while ddlRanges is null; Page_Load applies
        /// and clears it.
        /// </summary>
        private string m_sSetCharFilter;
        /// <summary>
        /// Select the correct character range in the combo.
        /// </summary>
        /// <param name="sCharFilter">Char filter to set</param>
        public bool SetCharFilter(string sCharFilter)
        {
            try
            {
                // The filter is stored before any UI work, so it is kept even when the drop-down
                // is not ready.
                AppStatus.SetCharFilter(Book.ItemKey, sCharFilter);
                if (ddlRanges != null)
                {
                    if (ddlRanges.Items.Count == 0)
                    {
                        AddRangesToList();
                    }

                    // The comparison ignores case: a selected "A" matches a requested "a" and
                    // nothing changes.
                    if (ddlRanges.SelectedIndex < 0 || String.Compare(ddlRanges.SelectedValue, sCharFilter, true) != 0)
                    {
                        ddlRanges.SelectedValue = sCharFilter;
                        // Remembered so that Page_PreRender re-applies this choice.
                        m_iDdlRangesSelection = ddlRanges.SelectedIndex;
                    }
                }
                else
                {
                    m_sSetCharFilter = sCharFilter;
                }
                return (true);
            }
            catch (Exception ex)
            {
                // Any exception is traced and reported to the caller as false.
                Trace.Write(ex);
            }

            return (false);
        }

        #endregion ----------------  EVENT HANDLERS  --------------------------

        #region --------------------  METHODS  ---------------------------------

        /// <summary>
        /// Fills the combo with the ranges for the book.
        /// </summary>
        private void AddRangesToList()
        {
            // this function sets ShowFilterCombo true or false depending on the number ranges.
            bool bUsingDelayedQuery = false;
            try
            {
                // Only large books get ranges. For other books the list stays empty and the
                // finally block hides it.
                if (Book != null && Book.IsLargeBook)
                {
                    // Reset so that an index from an earlier build is not applied.
                    m_iDdlRangesSelection = -1;

                    // Get the current char filter
                    string sCounterFilter = AppStatus.GetCharFilter(Book.ItemKey, Book.ItemType2);

                    ShowFilterCombo = true;

                    switch (Book.ItemType2)
                    {
                        case "CONTACT":
                        case "ADDRESS":
                            // ####################
                            //  First and last name
                            // ####################
                            ddlRanges.Items.Add(new ListItem(DornenoApp.LoadString("CHARRANGE_NEW"), "NEW"));
                            // Items end up as NEW at index 0, "0" to "9" at indices 1 to 10, "A"
                            // to "Z" at 11 to 36, and OTHER at 37; a stored filter "B" selects
                            // index 12.
                            char[] aRanges = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ".ToCharArray();
                            for (int iPos = 0; iPos < aRanges.Length; iPos++)
                            {
                                char sRange = aRanges[iPos];
                                ddlRanges.Items.Add(new ListItem(sRange.ToString(), sRange.ToString()));
                                if (String.Compare(sRange.ToString(), sCounterFilter) == 0)
                                {
                                    m_iDdlRangesSelection = ddlRanges.Items.Count - 1;
                                }
                            }

                            // "NEW" matches no single character, so index 0 is chosen explicitly.
                            if (m_iDdlRangesSelection == -1 && String.Compare(sCounterFilter, "NEW") == 0)
                            {
                                // stel selectie bij start bij NEW		
                                m_iDdlRangesSelection = 0;
                            }

                            ddlRanges.Items.Add(new ListItem(DornenoApp.LoadString("CHARRANGE_OTHER"), "OTHER"));
                            break;

                        case "DOCUMENT":
                        case "FOLDER":

                            // These four values are passed by ref to CalculateCharRange below,
                            // which may adjust them before they are used.
                            int iBookMin = Book.MinSequence;
                            int iBookMax = Book.MaxSequence;
                            int iBookCharRange = DornenoApp.Config.CharRange;
                            int iBookStart = 0;
                            int iStart = 0;
                            // The stored filter as an integer; a value of 0 is treated below as
                            // ALL.
                            int iSelectedRange = DornenoGlobal.ConvertNullToInt32(sCounterFilter);

                            // Calculate the start, end of the character range on the basis of
                            // the configured character range size.
                            DornenoGlobal.CalculateCharRange(ref iBookCharRange, ref iBookMin, ref iBookMax, ref iBookStart);

                            // The first item covers everything up to the end of the first range
                            // and carries the value "1". Example with min 1, range 100 and max 350
                            // after CalculateCharRange: "<= 100", "101 - 200", "201 - 300", then
                            // for i = 3 a start of 301, shown as ">= 301" only if it equals
                            // iBookStart + iBookMax, else as "301 - 400".
                            ddlRanges.Items.Add(new ListItem("<= " + (iBookCharRange + iBookMin - 1).ToString(), "1"));
                            for (int i = 1; i <= (iBookMax / iBookCharRange); i++)
                            {
                                iStart = (i * iBookCharRange + iBookMin);
                                if (iStart == (iBookStart + iBookMax))
                                {
                                    ddlRanges.Items.Add(new ListItem(">= " + iStart, iStart.ToString()));
                                }
                                else
                                {
                                    ddlRanges.Items.Add(new ListItem(iStart + " - " + (iStart + iBookCharRange - 1).ToString(), iStart.ToString()));
                                }
                                // Each item's value is its start number, so the stored filter
                                // selects the item whose start equals it.
                                if (iStart == iSelectedRange)
                                {
                                    m_iDdlRangesSelection = ddlRanges.Items.Count - 1;
                                }
                            }

                            // If iStart is still 0, the loop never ran because max is below the
                            // range size, and no fallback selection is made.
                            if (iStart != 0)
                            {
                                // The last range is of size iStart.
                                // If the current selected range is "ALL" (== 0), mark the last range as
                                // selected, and update the char filter.
                                if (iSelectedRange == 0)
                                {
                                    m_iDdlRangesSelection = ddlRanges.Items.Count - 1;
                                    AppStatus.SetCharFilter(Book.ItemKey, iStart.ToString());
                                }
                            }

                            break;

                        case "ACTIVITY":
                        case "WORKFLOWLINKINSTANCE":
            
                            // Only when the number of activities is at most 1000
                            // we will show "ALL" instead of the character-based filter
                            if (DornenoApp.Item.CountChildren(Book.ItemKey, Book.ItemType2, true) <= 1000)
                            {
                                if (String.IsNullOrEmpty(sCounterFilter))
                                    sCounterFilter = "ALL";
                                // An empty filter becomes "ALL" with the localized text; a stored
                                // "A - " is shown as "A".
                                string sDisplayText = (sCounterFilter == "ALL" ? Book.Application.LoadString("CHARRANGE_ALL") : sCounterFilter.TrimEnd(new char[]{' ', '-'}));
                                // Only one item is added here; bUsingDelayedQuery keeps the combo
                                // visible despite that single entry.
                                ddlRanges.SetDelayedListData(Book.ItemKey, Book.ItemType2, sCounterFilter, sDisplayText);
                                ddlRanges.Items.Add(new ListItem(sDisplayText, sCounterFilter));
                                bUsingDelayedQuery = true;
                            }
                            else
                            {
                                // if list will be to large, do not show all.
                                AppStatus.SetCharFilter(Book.ItemKey, "ALL");
                            }

                            break;

                        default:
                            break;
                    }




                    // Holds for every book type: a SELECTION filter appends its own item and
                    // selects it, overriding any earlier match.
                    if (String.Compare(sCounterFilter, "SELECTION") == 0)
                    {
                        ddlRanges.Items.Add(new ListItem(DornenoApp.LoadString("CHARRANGE_SELECTION"), "SELECTION"));
                        m_iDdlRangesSelection = ddlRanges.Items.Count - 1;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            finally
            {
                // Only show the selector combo if there is more than one option in the list.
                ShowFilterCombo = bUsingDelayedQuery || ddlRanges.Items.Count > 1;
            }
        }


        #endregion ----------------  METHODS  ---------------------------------

    }

}
