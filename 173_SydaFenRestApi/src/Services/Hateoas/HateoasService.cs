// The API's links (IHateoasService), declared nowhere in the first commit and written from its callers: a link is its
// relation and the address of a resource of this API (api/v<version>/<parts...>, under the address the request came to),
// with the OData paging of the request when given; an item's deep link is the site's page of the item (ASPXSITE).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Configuration;
using SydaFen.RestApi.Model;

namespace SydaFen.RestApi.Services.Hateoas
{
	/// <summary>A link of the API (the services' name for Model.Link).</summary>
	public class Hateoas
	{
		public string Rel { get; set; }
		public string Href { get; set; }
	}

	public class HateoasService : BaseApiService, IHateoasService
	{
		private string ApiRoot()
		{
			string sRoot = string.Empty;
			HttpContext ctx = HttpContext.Current;
			if (ctx != null && ctx.Request != null)
				sRoot = ctx.Request.Url.GetLeftPart(UriPartial.Authority) + (ctx.Request.ApplicationPath ?? "/").TrimEnd('/');
			return sRoot + "/api/v" + (RequestedVersion == null ? "1" : RequestedVersion.MajorVersion.ToString()) + "/";
		}

		public Link GetHateoasReference(string sHateoasRelType, ODataQueryParameters oDataQuery, params string[] sUrlParts)
		{
			Link link = GetHateoasReference(sHateoasRelType, sUrlParts);
			if (oDataQuery == null)
				return link;
			var query = new List<string>();
			if (oDataQuery.Skip.HasValue)
				query.Add("$skip=" + oDataQuery.Skip.Value);
			if (oDataQuery.Top.HasValue)
				query.Add("$top=" + oDataQuery.Top.Value);
			if (!string.IsNullOrEmpty(oDataQuery.Filter))
				query.Add("$filter=" + Uri.EscapeDataString(oDataQuery.Filter));
			if (!string.IsNullOrEmpty(oDataQuery.OrderBy))
				query.Add("$orderby=" + Uri.EscapeDataString(oDataQuery.OrderBy));
			if (query.Count > 0)
				link.Href += "?" + string.Join("&", query);
			return link;
		}

		public Link GetHateoasReference(string sHateoasRelType, params string[] sUrlParts)
		{
			return new Link
			{
				Rel = sHateoasRelType,
				Href = ApiRoot() + string.Join("/", (sUrlParts ?? new string[0]).Where(p => !string.IsNullOrEmpty(p)).Select(p => p.Trim('/')))
			};
		}

		public Link GetHateoasAbsoluteUrlReference(string sHateoasRelType, string sAbsoluteUrl)
		{
			return new Link { Rel = sHateoasRelType, Href = sAbsoluteUrl };
		}

		public Link GetItemDeeplink(string sItemKey)
		{
			string sSite = (WebConfigurationManager.AppSettings["ASPXSITE"] ?? string.Empty).TrimEnd('/');
			return new Link { Rel = Link.WEB, Href = sSite + "/?ITEM=" + Uri.EscapeDataString(sItemKey ?? string.Empty) };
		}
	}
}
