/*
 * Provides a web part that shows a menu tree of books and opens the item the user selects.
 * Page_Init gets the application object and configures the tree. The personalizable ShowMenu
 * property picks the menu category, and also sets the tree's BookTypes, the title and the icon.
 * The nested converter turns categories into display names and back for the personalization
 * editor. It keeps per-thread caches of the allowed categories and their names, and rebuilds them
 * when the user name or language changes. The selection handler stores the chosen key as user
 * state, then either redirects to the pending-items page or opens a frameset URL.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.ComponentModel;
using Dorneno.SydaFen;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;

/// <summary>
/// DornenoMenuControl
/// </summary>
public class DornenoMenuControl : MideTecPartBase
{
    #region Private fields
    /// <summary>
    /// Application object taken in Page_Init; the selection handler and DefaultTitleIconImageUrl
    /// use it, so they rely on Init having run first.
    /// </summary>
    private App m_App;
    /// <summary>
    /// Backing field for ShowMenu; the setter compares against it, so assigning the same category
    /// again leaves the tree untouched.
    /// </summary>
    private MenuCat m_ShowMenu;

    #endregion

    protected Panel pnlBookContent;
    protected Dorneno.TorraDex.DornenoTreeControl dtBooks;

    #region Stuff
    public DornenoMenuControl()
    {
    }

    protected void Page_Init(object sender, EventArgs e)
    {
        // The client scripts are registered before any tree setting, and the tablet script below
        // calls a function they are expected to define.
        Dorneno.TorraDex.Common.IncludeJSFile(Page, "Dorneno.TorraDex.Common.js");
        Dorneno.TorraDex.Common.IncludeJSFile(Page, "Dorneno.TorraDex.Event.js");
        Dorneno.TorraDex.Common.IncludeJSFile(Page, "Dorneno.TorraDex.TreeMenu.js");
        m_App = Dorneno.TorraDex.Common.DornenoApp;

        // In the tablet UI the tree selects on the client instead of posting back, so the
        // server-side selection handler is not reached from a click there.
        if (m_App.User.CanViewTabletUI)
        {
            dtBooks.NoPostbackOnSelect = true;
            // String.Format substitutes only {0}, with the quoted BookTypes value as it stands at
            // this moment; %1 and %3 pass through unchanged into the script.
            dtBooks.ClientScript = String.Format("DornenoMenuPartSelectBook(%1,%3,{0})", DornenoGlobal.JSEncodeQuoted(dtBooks.BookTypes));
            dtBooks.AutoSelectSelectedKey = false;
        }
        dtBooks.CssClass = "BooksTreeD53Webpart";
        dtBooks.HideParentFavoriteNode = true;
    }

    /*
     * The user selected a new item in the DornenoTreeControl. 
     * Open the item.
     */
    protected void dtBooks_OnSelectedDornenoBookChanged(object sender, string sItemKey)
    {
        try
        {
            // Stays 0 unless the key carries a level suffix; the value goes into the frameset URL
            // as TABLELEVEL.
            int nTableLevel = 0;
            // See if the selection contains a key|tablelevel pair.
            if (sItemKey.IndexOf('|') > 0)
            {
                // For a key such as "K7|2" this gives key "K7" and table level 2. A '|' at
                // position 0 is not treated as a separator because the check needs an index above
                // 0.
                string[] keyParts = sItemKey.Split(new char[] { '|' }, System.StringSplitOptions.RemoveEmptyEntries);

                sItemKey = keyParts[0];
                nTableLevel = DornenoGlobal.ConvertNullToInt32(keyParts[1]);
            }
            // An empty item type means the key is not recognised, and the whole handler then does
            // nothing.
            string sItemType = m_App.Item.GetItemType2(sItemKey);
            if (sItemType.Length > 0)
            {
                m_App.User.SetUserVar("MENUKEY", sItemKey);
                // The item type is recorded under CHILDTYPE in the item's app status before any
                // navigation.
                m_App.User.SetAppStatus(sItemKey, 1, "CHILDTYPE", sItemType);

                // if the user selects an item in a category, remember this category as the selected menu category
                string sMenuCatKey = string.Empty;
                // Only a tree showing the ONDERHOUDMENU book type (case-insensitive) reports the
                // category the user is in.
                if ((dtBooks != null) && (String.Compare(dtBooks.BookTypes, "ONDERHOUDMENU", true) == 0))
                {
                    sMenuCatKey = dtBooks.ActiveCategory;
                }
                // Falls back to the FAVORITES category when the selected item itself has type
                // FAVORITES; the comparison here is case-sensitive.
                if (string.IsNullOrEmpty(sMenuCatKey) && (String.Compare(m_App.Item.GetItemType(sItemKey), "FAVORITES") == 0))
                {
                    sMenuCatKey = "FAVORITES";
                }
                if (!string.IsNullOrEmpty(sMenuCatKey))
                {
                    // Remembers the selected item under the category key, so the category can
                    // reopen on the same item.
                    m_App.User.SetAppStatus(sMenuCatKey, 1, "MENUCATKEY", sItemKey);
                }

                // Cleared on every successful selection, whichever branch follows.
                m_App.User.SetUserVar("LASTADDEDFAVKEY", String.Empty);

                if (sItemKey.StartsWith("AB_"))
                {
                    // The bare root key is swapped for the user's active book key before the
                    // prefix rewrite.
                    if (String.Compare(sItemKey, "AB_ROOT") == 0)
                    {
                        sItemKey = m_App.User.ActBookKey();
                    }
                    // For example "AB_ROOT_X" becomes "AB_ACTIVE_X"; keys without that prefix stay
                    // as they are.
                    sItemKey = sItemKey.Replace("AB_ROOT_", "AB_ACTIVE_");
                    // set UserVars for originating menu, item, documents in folder behavior
                    m_App.User.SetUserVar("PENDINGITEMS_SELECTED_USER_BOOKKEY", sItemKey);
                    Response.Redirect(Dorneno.TorraDex.CommonShared.PendingItemsRedirectUrl);
                }
                else
                {
                    // Builds e.g.
                    // frameset.aspx?CHILDTYPE=FOLDER&PARENTKEY=K7&FILTER=1&FASTMENU=1&TABLELEVEL=2
                    // for item type "folder", key "K7" and level 2, with FILTER taken from
                    // Common.ShowFilter.
                    Dorneno.TorraDex.Common.OpenHyperlink(DornenoGlobal.AssembleURL(
                        m_App.Config.AspxSite, "frameset.aspx?CHILDTYPE=" + sItemType.ToUpper() +
                        "&PARENTKEY=" + sItemKey +
                        "&FILTER=" + (Dorneno.TorraDex.Common.ShowFilter ? "1" : "0") +
                        "&FASTMENU=1&TABLELEVEL=" + nTableLevel.ToString()), String.Empty, string.Empty);
                }
            }
        }
        catch
        {
        }
    }

    #endregion

    #region Properties

    /// <summary>
    /// Optional: set category key or compare key (e.g. "Def_cat_{E5E57990-B43F-11D5-8057-0050C293B979}" )
    /// Or category or search str from the config.xml (e.g. "ROOT" or "BEHEERMENU" or "OTHERMENU").
    /// </summary>
    [Personalizable(PersonalizationScope.User),
    WebBrowsable,
    MideTecDisplayName("DornenoMenuControl_ShowMenu"),
    MideTecDescription("DornenoMenuControl_ShowMenu"),
    TypeConverter(typeof(MenuCategoryListConverter))]
    public MenuCat ShowMenu
    {
        // Returns the stored category; it defaults to ROOT, the enum's zero value.
        get
        {
            return m_ShowMenu;
        }
        set
        {
            if (m_ShowMenu != value)
            {
                m_ShowMenu = value;
                // BookTypes gets the enum member name, e.g. MenuCat.EMAIL gives "EMAIL".
                dtBooks.BookTypes = m_ShowMenu.ToString();
                if (String.Compare(dtBooks.BookTypes, "FAVORITES", true) == 0)
                {
                    dtBooks.HideParentFavoriteNode = true;
                }
            }
        }
    }

    public override string DefaultTitle
    {
        get
        {
            // The base title is kept when the category is the first entry of the list or is not in
            // it at all (index -1).
            string sValue = base.DefaultTitle;
            try
            {
                // The index is shared between the category list and the name list, because the
                // name list is built in the same order.
                int i = MenuCategoryListConverter.MenuCatValues.IndexOf(ShowMenu);
                if (i > 0 && i < MenuCategoryListConverter.MenuCategories.Count)
                {
                    sValue = MenuCategoryListConverter.MenuCategories[i];
                    // Each display name is added only once to the title collection, even though
                    // the getter runs repeatedly.
                    if (!DefaultTitleCollection.Contains(sValue))
                        DefaultTitleCollection.Add(sValue);
                }
            }
            catch {; }
            return sValue;
        }
    }

    public override string DefaultTitleIconImageUrl
    {
        get
        {
            try
            {
                // The first category and categories missing from the allowed list use the base
                // icon; the others ask the item layer for the icon of the enum name.
                if (MenuCategoryListConverter.MenuCatValues.IndexOf(ShowMenu) > 0)
                {
                    return m_App.Item.GetIconImageUrl(ShowMenu.ToString());
                }
            }
            catch {; }
            return base.DefaultTitleIconImageUrl;
        }
    }

    #endregion

    #region MenuCategoryListConverter
    /// <summary>
    /// Supplies the personalization editor with a fixed drop-down of allowed categories and maps
    /// them to localized names. Both lists are index-aligned, so position i in MenuCatValues
    /// matches position i in MenuCategories.
    /// </summary>
    internal class MenuCategoryListConverter : TypeConverter
    {

        /// <summary>
        /// These caches are static per thread, so they are shared by requests served on the same thread. CheckUser rebuilds them
        /// when the user name or language differs from the last caller's.
        /// </summary>
        [ThreadStatic] private static StringCollection m_scMenuCategories = null;
        [ThreadStatic] private static ArrayList m_values = null;
        [ThreadStatic] private static string m_sUser = string.Empty;
        [ThreadStatic] private static string m_sLanguage = string.Empty;
        private const string sMenuCatKeys = "ROOT|BEHEERMENU|EMAIL|FAVORITES|ONDERHOUDMENU|AB_ROOT|RAPPORTAGEMENU";

        #region TypeConverter implementation

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            // true means show a combobox
            return true;
        }

        /// <summary>
        /// Returning true restricts the editor to the listed categories, so free text is not
        /// offered.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // true means that the combobox is readonly

            return true;
        }

        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // values to display in the combobox
            return new StandardValuesCollection(MenuCatValues);
        }
        /// <summary>
        /// This collection contains the keys for the supported Categories.
        /// </summary>
        public static ArrayList MenuCatValues
        {
            get
            {
                // CheckUser runs first so a cache built for another user or language is dropped
                // before it is read.
                CheckUser();
                if (m_values == null)
                {
                    m_values = new ArrayList(new MenuCat[] 
                    {
                        MenuCat.ROOT,
                        MenuCat.BEHEERMENU,
                        MenuCat.EMAIL,
                        MenuCat.FAVORITES,
                        MenuCat.ONDERHOUDMENU,
                        MenuCat.AB_ROOT,
                        MenuCat.RAPPORTAGEMENU
                    });
                    // Walks backwards so RemoveAt never shifts an index that has not been visited
                    // yet.
                    for (int i = m_values.Count - 1; i >= 0; i -= 1)
                    {
                        string sKey = m_values[i].ToString();
                        DornenoRights rights = new DornenoRights(Dorneno.TorraDex.Common.DornenoApp);
                        //Check if special container is allowed
                        if (Dorneno.GaltaNias.OGaltaNiaContainer.IsSpecialContainer(sKey, Dorneno.TorraDex.Common.DornenoApp) &&
                            rights.CalculateRightsForSpecialContainer(sKey) == 0)
                        {
                            m_values.RemoveAt(i);
                        }
                    }
                }
                return m_values;
            }
        }

        /// <summary>
        /// This collection contains the display names for the supported Categories.
        /// </summary>
        public static StringCollection MenuCategories
        {
            get
            {
                CheckUser();
                if (m_scMenuCategories == null)
                {
                    m_scMenuCategories = new StringCollection();
                    // The loop reads MenuCatValues by index, so names stay in the same order as
                    // the surviving categories.
                    for (int i = 0; i < MenuCatValues.Count; i++)
                    {
                        try
                        {
                            // The first value is special. It's always "all menus"
                            if (i == 0)
                            {
                                m_scMenuCategories.Add(DornenoCommon.GetGlobalResourceObject("DornenoMenuControl_ShowMenu_All"));
                            }
                            else
                            {
                                m_scMenuCategories.Add(Dorneno.TorraDex.Common.DornenoApp.Item.BookName(MenuCatValues[i].ToString()));
                            }
                        }
                        catch
                        {
                            // If resource or book-name lookup throws, the enum name is used so the
                            // list keeps one entry per category.
                            m_scMenuCategories.Add(MenuCatValues[i].ToString());
                        }
                    }
                }
                return m_scMenuCategories;
            }
        }

        /// <summary>
        /// Compares user name and language case-insensitively with the last caller on this thread
        /// and drops both caches on any difference; it returns whether a reset happened.
        /// </summary>
        private static bool CheckUser()
        {
            bool bChanged = false;
            App app = Dorneno.TorraDex.Common.DornenoApp;
            if (String.Compare(app.User.UserName, m_sUser, true) != 0)
            {
                m_sUser = app.User.UserName;
                bChanged = true;
            }
            if (String.Compare(app.User.Language, m_sLanguage, true) != 0)
            {
                m_sLanguage = app.User.Language;
                bChanged = true;
            }
            if (bChanged)
            {
                if (m_scMenuCategories != null)
                {
                    // The cached collections are cleared as well as released, so any caller still
                    // holding the old reference sees them empty.
                    m_scMenuCategories.Clear();
                    m_scMenuCategories = null;
                }
                if (m_values != null)
                {
                    m_values.Clear();
                    m_values = null;
                }
            }
            return bChanged;
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return true;
            }

            return base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            if (value.GetType() == typeof(string))
            {
                // Maps a display name back through the shared index, e.g. the name at position 2
                // yields the category at position 2.
                int i = MenuCategories.IndexOf((string)value);
                // Unknown names convert to ROOT, not to an error.
                if (i < 0 || i >= MenuCatValues.Count)
                {
                    // not found, return first
                    return MenuCat.ROOT;
                }
                else
                {
                    return MenuCatValues[i];
                }
            }

            return base.ConvertFrom(context, culture, value);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {

            if (destinationType == typeof(string))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                // A string value is returned unchanged instead of being looked up.
                if (value.GetType() == typeof(string))
                {
                    return value;
                }
                else
                {
                    int i = MenuCatValues.IndexOf(value);
                    // The first category and unknown values both convert to the first display
                    // name.
                    if (i <= 0 || i >= MenuCategories.Count)
                    {
                        // not found, return first
                        return MenuCategories[0];
                    }
                    else
                    {
                        return MenuCategories[i];
                    }
                }
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }
        #endregion
    }
    #endregion

    /// <summary>
    /// Numeric values follow the order of the list MenuCatValues builds before rights filtering
    /// removes any entries.
    /// </summary>
    public enum MenuCat
    {
        ROOT = 0,
        BEHEERMENU = 1,
        EMAIL = 2,
        FAVORITES = 3,
        ONDERHOUDMENU = 4,
        AB_ROOT = 5,
        RAPPORTAGEMENU = 6
    }

}
