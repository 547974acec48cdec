using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.WebControls;

using Dorneno.EvdaBex;
using static Dorneno.TorraDex.Common;
using Dorneno.GaltaNia;
using Microsoft.Security.Application;

namespace Dorneno.SydaFen
{
// Custom DornenoFM version of MideTecPart. Added functionality:
//   - Restriction on maximum number of rows/colums in DornenoReport/Excel part
//   - Identify management overview (like shipment tracking) by spcific user
public class MideTecPartBase : UserControl, IWebPart
{
    //Private Vars
    private string m_sManagementReportUser = String.Empty;
    /// <summary>
    /// Zero means "not read yet"; the properties below fill these lazily from config.
    /// </summary>
    private int m_iMaxRows;
    private int m_iMaxColumns;
    /// <summary>
    /// Filled on first use from the runtime cache, shared per control ID.
    /// </summary>
    private StringCollection m_scDefaultTitleCollection;

    //Constructor
    public MideTecPartBase ()
    {
    }

    public string GetLocalResource ( string sResourceName )
    { //Get the DornenoFM standard translated string for the specified key
        String sRet = String.Empty;
        try
        {
            // A missing key gives null and a non-string resource makes the cast throw; both end as
            // an empty string.
            sRet = (string)GetLocalResourceObject ( sResourceName );
            if ( sRet!=null&&sRet.Length>0 )
            {
                TorraDex.Common.DornenoApp.AppId = "MIDETEC";
                // Values starting with "~/" are app-relative paths and are returned without
                // custom-name replacement.
                if ( !sRet.StartsWith ( "~/" ) )
                {
                    sRet = TorraDex.Common.DornenoApp.ReplaceCustomNames ( sRet, TorraDex.Common.DornenoApp.User.Language );
                }
            }
        }
        catch
        {
        }

        return sRet;
    }

    protected string ResolveWebPartEditVerbLink ( string sLinkText )
    {
        try
        {
            // The "[a]...[/a]" markers become a link that posts back the edit verb for the parent
            // control; otherwise only the markers are removed and the text is kept.
            if ( TorraDex.Common.IsSydaFen )
            {
                sLinkText = sLinkText.Replace ( "[a]" , "<a href='javascript:PostbackWebPartVerb(\"" + Parent.ID + "\",\"edit\")'>" ) ;
                sLinkText = sLinkText.Replace ( "[/a]" , "</a>" ) ;
            }
            else
            {
                sLinkText = sLinkText.Replace ( "[a]" , "" ).Replace ( "[/a]" , "" ) ;
            }
        }
        catch ( Exception ex ) { Trace.Write ( ex.ToString ( ) ) ; }

        return sLinkText;
    }

    protected WebDisplayNameAttribute MideTecDisplayName ( string sProperty )
    {
        String sDisplayName = String.Empty;
        try
        {
            sDisplayName = "URL to show";
            //This property cannot contain translatable texts (as localized fileds cannot be managed by localizer by default (only items containing "CONTROL.Text" or "CONTROL.Atribute(**.Title))
        }
        catch
        {
        }
        if ( sDisplayName.Length==0 )
        {
            // The property name is used as the display name when no text was set.
            sDisplayName = sProperty;
        }

        return new WebDisplayNameAttribute ( sDisplayName );
    }

    [WebBrowsable ( false )]
    protected WebPartManager Manager
    { //Temporary solution: If the Parent page is a Dashboard, use its manager property instead of the current page manager property
        get
        {
            try
            { // While webparts are belonging to other webpartmanagers on different webpages (such as a seperate webpartmanager for DemoDashboard)
              // Specified webparts within these dashboards fail in the following code-statement: Manager.Zones [ Dorneno.EvdaBex.DornenoGlobal.ReplaceString ( sWebpartZone , "_repeat$zones__" , "" ) ].WebParts [ this.ID ]
                return ((Dashboard)Page).WebPartManager;
            }
            catch ( Exception ex ) { Trace.Write ( ex.ToString ( ) ) ; }

            return WebPartManager.GetCurrentWebPartManager ( this.Page );
        }
    }

    [WebBrowsable ( false )]
    protected string ManagementReportUser
    { //Resolve the user for which the management overviews are intended from the portalsettings
        get
        {
            // The value is resolved once per instance and cached in the field.
            if ( m_sManagementReportUser.Length==0 )
            {
                //get from settings
                m_sManagementReportUser = TorraDex.Common.DornenoApp.Config.WebPart_ManagementReportUser;
                if ( m_sManagementReportUser==null||m_sManagementReportUser.Length==0 )
                {
                    // Fallback user when the portal setting is null or empty.
                    m_sManagementReportUser = "MGMTOVERVIEWS";
                }
            }
            return m_sManagementReportUser;
        }
    }

    [WebBrowsable ( false )]
    protected int MaxRowsGlobal
    {
        get
        {
            if ( m_iMaxRows==0 )
            {
                // A configured 0 cannot be kept, because 0 also means "not loaded"; it becomes 10.
                m_iMaxRows = DornenoApp.Config.WebPart_MaxNumberOfRows;
                //If Value is not filled, set default max rows to 10, do not return 0
                if ( m_iMaxRows==0 ) m_iMaxRows = 10;
            }
            return m_iMaxRows;
        }
    }

    [WebBrowsable ( false )]
    protected int MaxColumnsGlobal
    {
        get
        {
            if ( m_iMaxColumns==0 )
            {
                // Same rule as the row limit: a configured 0 turns into 10.
                m_iMaxColumns = DornenoApp.Config.WebPart_MaxNumberOfColumns;
                //If Value is not filled, set default max columns to 10, do not return 0
                if ( m_iMaxColumns==0 ) m_iMaxColumns = 10;
            }
            return m_iMaxColumns;
        }
    }

    // Transform a GaltaNia to a TreeNode
    protected TreeNode GaltaNiaToNode ( IGaltaNia di )
    {
        return GaltaNiaToNode ( di , null , null ) ;
    }

    protected TreeNode GaltaNiaToNode ( IGaltaNia di , string sJsFunction , string sClientId )
    {
        // Variables
        String sType = String.Empty;
        String sText = String.Empty;
        String sImage = String.Empty;

        // Do not show text less items
        try
        {
            // Items with empty or missing TEXT1 give null instead of a node; a missing column
            // throws and is caught below.
            sText = DornenoGlobal.ConvertNullAndTrim ( di.ItemDataRow [ "TEXT1" ] );
            if ( sText.Length>0 )
            {
                //Get itemtype...
                sType = di.ItemType2;

                //set image...
                switch ( sType )
                {
                    case "DOCUMENT":
                    case "ADDRESS":
                    case "USERINFO":
                    case "TABLECON":
                    case "USRINFO":
                    case "ACTIVITY":
                    case "REPORT":
                    case "CONTACT":
                        // Known types use their own icon; for example "REPORT" gives
                        // "~/images/b_report.png".
                        sImage = "~/images/b_" + sType.ToLower ( ) + ".png";
                        break;

                    default:
                        sImage = "~/images/closedfold.png";
                        break;
                }

                // Create node
                TreeNode newNode = new TreeNode ( sText , di.ItemKey , sImage );

                // check whether there is a javascript function element
                if ( !string.IsNullOrEmpty ( sJsFunction ) )
                {
                    // Unspecified clientId gets a blank url parameter
                    if ( string.IsNullOrEmpty ( sClientId ) ) sClientId = string.Empty;

                    // Set javascript functioncall parameters with correct values
                    sJsFunction = sJsFunction.Replace ( "%1" , DornenoGlobal.JSEncodeFormValue ( sClientId ) ) ; // Set clientid of webpartcontrol as first parameter
                    // Each placeholder is replaced with a JS-encoded value, so text with quotes
                    // cannot break the script call.
                    sJsFunction = sJsFunction.Replace ( "%2" , DornenoGlobal.JSEncodeFormValue ( sText ) ) ; // Set treenode text as second parameter
                    sJsFunction = sJsFunction.Replace ( "%3" , DornenoGlobal.JSEncodeFormValue ( di.ItemKey ) ) ; // Set itemkey as third parameter

                    // Assign modified javascript function to node
                    newNode.NavigateUrl = "javascript:" + sJsFunction; // Set as javascript link
                }

                // return created node
                return newNode;
            }
        }
        catch { } //no table columns

        // Null means the item has no text or its data row could not be read; callers must check
        // for it.
        return null;
    }

    #region Implementation of IWebPart interface

    [Personalizable ( PersonalizationScope.User )]
    [WebBrowsable]
    [MideTecDisplayName ( "DornenoBasePart_Title_Name" ) ]
    [MideTecDescription ( "DornenoBasePart_Title_Description" ) ]
    public virtual String Title
    {
        get
        {
            // An uncustomized title is always replaced with the current localized default, so
            // language changes show through.
            if ( string.IsNullOrEmpty ( m_sTitle ) || !TitleIsCustomized )
            {
                m_sTitle = DefaultTitle;
            }
            // The stored value is sanitized HTML and is returned as stored.
            return m_sTitle;

        }
        set
        {
            // whitelist for all allowed html tags, all other html tags will be removed
            m_sTitle = Sanitizer.GetSafeHtmlFragment(value);
        }
    }

    [WebBrowsable ( false )]
    public virtual String DefaultTitle
    {
        get
        {
            // Each default title read is recorded, so later calls can tell a saved default from a
            // customized title.
            String sDefaultTitle = GetLocalResource ( "DefaultTitle" );

            // Keep track of default titles
            try { StringCollection sc = DefaultTitleCollection ; lock ( sc.SyncRoot ) { if ( !sc.Contains ( sDefaultTitle ) ) sc.Add ( sDefaultTitle ) ; } } catch { }

            // Return default title
            return sDefaultTitle;
        }
    }

    [WebBrowsable ( false )]
    public virtual bool TitleIsCustomized
    {
        get
        {
            // Check null
            if ( string.IsNullOrEmpty ( m_sTitle ) || string.Compare ( m_sTitle , DefaultTitle ) == 0 )
            { // Null -> return false
                // An empty title or one equal to the current default counts as not customized.
                return false;
            }

            // Compare with known default values -> if not found, assume its customized
            try { StringCollection sc = DefaultTitleCollection ; lock ( sc.SyncRoot ) { return sc.IndexOf ( m_sTitle ) < 0 ; } } catch { }

            return false;
        }
    }

    [WebBrowsable ( false )]
    protected string UserVarKey
    {
        get
        {
            string sClientID = ClientID.ToUpper () ;

            //Always truncate/shorten clientids to a maximum length (of 32) (where only the ending part is saved) to make sure costumized titles of webparts are correctly stored for every (sub)dashboard
            //As the client ID is based on the resulting dashboard-zone, this should not result in duplicate ID's if the final 32 characters in the client ID are unique (which should be the case)
            if ( sClientID.Length > 32 )
            {
                // Only the last 32 characters are kept, for example a 40-character client ID loses
                // its first 8.
                sClientID = sClientID.Substring ( sClientID.Length - 32 ) ;
            }

            return sClientID;
        }
    }

    [WebBrowsable ( false )]
    protected string OldUserVarKey
    { //Old user key (where the length is NOT limited to max. 32)
        get
        {
            string sClientID = ClientID.ToUpper ( ) ;

            // The same rule with a 39-character limit, kept for keys stored in the older format.
            if ( sClientID.Length > 39 )
            {
                sClientID = sClientID.Substring ( sClientID.Length - 39 ) ;
            }

            return sClientID;
        }
    }

    protected StringCollection DefaultTitleCollection
    {
        get
        {
            // First check runtime cache
            if ( m_scDefaultTitleCollection == null )
            {
                // The cache is keyed by control ID, so every instance with the same ID shares one
                // collection.
                try { m_scDefaultTitleCollection = (StringCollection)HttpRuntime.Cache [ this.ID + "_DefaultTitleCollection" ] ; } catch { }
            }
            // When not in app cache, create new (and publish to cache)
            if ( m_scDefaultTitleCollection == null )
            {
                try
                {
                    m_scDefaultTitleCollection = new StringCollection ( ) ;
                    // Sliding expiry of 20 seconds: the collection is dropped when it goes unused
                    // for that long.
                    HttpRuntime.Cache.Insert ( this.ID + "_DefaultTitleCollection" , m_scDefaultTitleCollection , null , System.Web.Caching.Cache.NoAbsoluteExpiration , new TimeSpan ( 0 , 0 , 20 ) ) ;
                }
                catch { }
            }

            // return collection
            return m_scDefaultTitleCollection;
        }
    }

    [WebBrowsable ( false )]
    public String Subtitle
    {
        get
        {
            // An empty subtitle falls back to the localized default on every read.
            if ( m_sSubTitle == null || m_sSubTitle.Length == 0 ) m_sSubTitle = GetLocalResource ( "DefaultSubTitle" ) ;
            return HttpUtility.HtmlEncode(m_sSubTitle);
        }
        set
        {
            // Script is removed and the value decoded when stored; the getter encodes it again for
            // output.
            m_sSubTitle = HttpUtility.HtmlDecode(DornenoGlobal.RemoveScript(value, false));
        }
    }

    [WebBrowsable ( false )]
    public String Description
    {
        get
        {
            if ( m_sDescription == null || m_sDescription.Length == 0 ) m_sDescription = GetLocalResource ( "DefaultDescription" ) ;
            return m_sDescription;
        }
        set
        {
            m_sDescription = value;
        }
    }

    [WebBrowsable ( false )]
    public String TitleIconImageUrl
    {
        get
        {
            if ( m_sTitleIconImageUrl == null || m_sTitleIconImageUrl.Length == 0 ) m_sTitleIconImageUrl = DefaultTitleIconImageUrl ;
            return m_sTitleIconImageUrl;
        }
        set
        {
            m_sTitleIconImageUrl = value;
        }
    }

    [WebBrowsable ( false )]
    public virtual string DefaultTitleIconImageUrl
    {
        get
        {
            return GetLocalResource ( "DefaultTitleIconImageUrl" ) ;
        }
    }

    [WebBrowsable ( false )]
    public String CatalogIconImageUrl
    {
        get
        {
            if ( m_sCatalogIconImageUrl == null || m_sCatalogIconImageUrl.Length == 0 ) m_sCatalogIconImageUrl = GetLocalResource ( "DefaultCatalogIconImageUrl" ) ;
            return m_sCatalogIconImageUrl;
        }
        set
        {
            m_sCatalogIconImageUrl = value;
        }
    }

    [WebBrowsable ( false )]
    public String TitleUrl
    {
        get
        {
            // This default reads the catalog icon resource key, not a title URL key.
            if ( m_sTitleUrl == null || m_sTitleUrl.Length == 0 ) m_sTitleUrl = GetLocalResource ( "DefaultCatalogIconImageUrl" ) ;
            return m_sTitleUrl;
        }
        set
        {
            m_sTitleUrl = value;
        }
    }
    private String m_sTitle = String.Empty ;
    private String m_sSubTitle = String.Empty ;
    private String m_sDescription = String.Empty ;
    private String m_sTitleIconImageUrl = String.Empty ;
    private String m_sCatalogIconImageUrl = String.Empty ;
    private String m_sTitleUrl = String.Empty ;
    #endregion
}
internal class MideTecDescriptionAttribute : WebDescriptionAttribute
{
    public MideTecDescriptionAttribute ( string description ) : base ( description )
    { }

    public override string Description
    {
        get
        {
            // Values containing '_' after the first character are treated as global resource keys
            // and replaced with the localized text.
            if ( base.Description.IndexOf ( '_' ) > 0 ) DescriptionValue = DornenoCommon.GetGlobalResourceObject ( base.Description ) ;
            return base.Description;
        }
    }
}
internal class MideTecDisplayNameAttribute : WebDisplayNameAttribute
{
    public MideTecDisplayNameAttribute ( string displayName ) : base ( displayName )
    { }

    public override string DisplayName
    {
        get
        {
            // Same rule as the description: names with an underscore are looked up as global
            // resources.
            if ( base.DisplayName.IndexOf ( '_' ) > 0 ) DisplayNameValue = DornenoCommon.GetGlobalResourceObject ( base.DisplayName ) ;
            return base.DisplayName;
        }
    }
}
}
