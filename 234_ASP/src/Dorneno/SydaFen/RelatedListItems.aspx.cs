using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dorneno.TorraDex;
using Dorneno.SydaFen;
using Dorneno.TorraDex.Common;

namespace Dorneno.SydaFen
{
	public partial class RelatedListItems : DornenoPageBase
	{
    #region Protected member variables

    #endregion

		#region Public properties
    /// <summary>The current state guid of the book</summary> 
    public string BookStateID
    {
      get { return (string)GetViewStateValue("BookStateID"); }
      set { SetViewStateValue("BookStateID", value); }
    }

    /// <summary>The type of book to show in the list</summary> 
    /// <remarks>When the list of filter types is empty then all types in this filterlist will be exluded for showing in the list else only types in this list will be included and all others will be excluded.</remarks> 
    public string FilterBookTypes
    {
      get { return (string)GetViewStateValue("FilterBookTypes"); }
      set { SetViewStateValue("FilterBookTypes", value); }
    }

    /// <summary>The field names for the item tooltip</summary> 
    /// <remarks>When NULL the title tooltip will not be shown</remarks> 
    public string ToolTipFieldNames
    {
      get { return (string)GetViewStateValue("ToolTipFieldNames"); }
      set { SetViewStateValue("ToolTipFieldNames", value); }
    }
		#endregion

		#region Public methods
		#endregion

		#region Event handlers

	  /// <summary>
	  /// This is the onPageLoad event, we use this event to see whether there are some parameters available, we use
	  /// these parameters from the querystring instead from the event transporter because these screens may not have
	  /// an eventsource. This is also the place where we register the standar eventsources this screen can use
	  /// </summary>
	  /// <param name="sender">The object who triggered the onPageLoad event</param>
	  /// <param name="e">The event arguments of the onPageLoad event</param>
	  protected void Page_Load(object sender, EventArgs e)
	  {
      // check user has arrived at this page from proper route SAH-17334
      if ((dornenoSearchRequest.SearchType != DornenoSearchType.Related) && (dornenoSearchRequest.SearchType != DornenoSearchType.IntegralRelated))
      {
        HttpContext.Current.Server.Transfer(DornenoApp.Config.StartPageUrl, false);
        return;
      }
      else
      {
        /* Get the full URL (including querystring) for the current page */
        string currentPageUrl = HttpContext.Current.Request.RawUrl;
        /* Get the UrlReferrer for this Request instance */
        Uri previousPageUrl = (HttpContext.Current.Request).UrlReferrer;

        /* When the previous page does not exists check if the user has entered 
         * the url from Related documents option */
        if (previousPageUrl == null)
        {
          string queryStringValues = DornenoHttpContext.Current.QueryStringValues();

          switch (dornenoSearchRequest.SearchType)
          {
            case DornenoSearchType.Related:
              if (!string.Compare(queryStringValues, DornenoApp.Constants.QsRelatedListItemsUrl, StringComparison.OrdinalIgnoreCase).Equals(0)
                && currentPageUrl.Contains(DornenoApp.Constants.QsRelatedListItemsUrl) == false /* only query string will be forwarded so raw url will not be matched */)
              {
                HttpContext.Current.Server.Transfer(DornenoApp.Config.StartPageUrl, false);
                return;
              }
              break;
            case DornenoSearchType.IntegralRelated:
              if (!queryStringValues.Contains(DornenoApp.Constants.NodeLinkIdString.Substring(1))
                && currentPageUrl.Contains(DornenoApp.Constants.NodeLinkIdString.Substring(1)) == false)
              {
                HttpContext.Current.Server.Transfer(DornenoApp.Config.StartPageUrl, false);
                return;
              }
              break;
          }
        }
        /* When previous URL exists, check that the previous and current page matches */
        else
        {
          if (previousPageUrl.ToString().Contains(currentPageUrl) == false)
          {
            HttpContext.Current.Server.Transfer(DornenoApp.Config.StartPageUrl, false);
            return;
          }
        }
        // check user has arrived at this page from proper route SAH-17334

        if (!IsPostBack)
        {
          // Set the SearchRequest to dornenoSearchRequest onMenuSelect instead of getting value from querystring
          DornenoSearchType searchType = dornenoSearchRequest.SearchType;
          dornenoSearchRequest.SearchType = DornenoSearchType.Related;

          dbtDocumentList.Query = dornenoSearchRequest.Query;
      
          if (searchType != DornenoSearchType.Related)
          {
            dbtDocumentList.ViewId = dornenoSearchRequest.SearchView;
          }
          else
          {
            dbtDocumentList.FilterBookTypes = FilterBookTypes;
          }

          // Should be refreshed once we set the orderby definition for the particular book
          dbtDocumentList.PageSize = Profile.DefaultBookListPageSize > 0 ? Profile.DefaultBookListPageSize : Profile.TabletPageSize;

          // Get OrderBy definition for the parent book
          if (!string.IsNullOrEmpty(ParentBookTableName))
          {
            DornenoBookTable dbtParentBook = new DornenoBookTable();
            dbtParentBook.InitializeAsUserControl(Page);
            dbtParentBook.GaltaNiaUrl = "";
            dbtParentBook.Query = EditFormHelper.GetBookUrl(ParentBookTableName, ParentBookKeyValue); 

            if (!string.IsNullOrEmpty(dbtParentBook.OrderDefinition))
              dbtDocumentList.OrderDefinition = dbtParentBook.OrderDefinition;
          }

          // Set default values
          BookStateID = ""; // Retrieve BookState in Page_PreRender
          FilterBookTypes = ""; // Show all the book types in this screen
          ToolTipFieldNames = "-4 customObject12,"/* Beschrijving */;

          DornenoTreeControl tempTreeControl = new DornenoTreeControl();
          tempTreeControl.BookTypes = "";
          tempTreeControl.InitializeAsUserControl(Page);
          tempTreeControl.GaltaNiaUrl = "%1";
        }

        InitializeControls();
      }
    }

		#endregion
	}
}
