// The base of the API's services (IBaseApiService), declared nowhere in the first commit and written from its callers: the
// request's application and caller (InitServiceFromController copies them from the controller), which engine properties
// the API shows, and the If-Modified-Since check.
using System;
using System.Collections.Generic;
using Dorneno.GaltaNia;
using SydaFen.RestApi.Model;
using SydaFen.RestApi.Services.Hateoas;
using System.Net;
using System.Reflection;
using System.Web.Http;
using Dorneno.DornenoApp;
using Microsoft.Web.Http;
using SydaFen.RestApi.Controllers;

namespace SydaFen.RestApi.Services
{
	public class BaseApiService : IBaseApiService
	{
		public virtual App App { get; set; }

		public virtual bool IsConnect { get; set; }

		public virtual bool IsConnectImpersonated { get; set; }

		public virtual string ConnectSystemKey { get; set; }

		public ApiVersion RequestedVersion { get; set; }

		public CacheParameters RequestParameters { get; set; }

		public virtual void InitServiceFromController(BaseControllerBase baseController)
		{
			App = baseController.App;
			IsConnect = baseController.IsConnect;
			IsConnectImpersonated = baseController.IsConnectImpersonated;
			ConnectSystemKey = baseController.ConnectSystemKey;
			RequestedVersion = baseController.Request == null ? new ApiVersion(1, 0) : (baseController.RequestVersion ?? new ApiVersion(1, 0));
			RequestParameters = baseController.CacheParamsFromRequest;
		}

		/// <summary>Whether the API shows a property of the engine's settings or user: a readable, non-indexed property of a
		/// plain type (text, number, flag, date, enumeration), and no password, secret, token or connection string.</summary>
		protected bool PropertyExposableInRestApi(PropertyInfo prop)
		{
			if (prop == null || !prop.CanRead || prop.GetIndexParameters().Length > 0 || prop.GetGetMethod() == null)
				return false;
			Type t = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
			if (!(t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime)))
				return false;
			string sName = prop.Name.ToUpperInvariant();
			foreach (string sHidden in new[] { "PASSWORD", "PWD", "SECRET", "TOKEN", "CONNECT" })
			{
				if (sName.Contains(sHidden))
					return false;
			}
			return true;
		}

		/// <summary>The paging links of a list (self, and next/previous where there are more): under the resource and its item
		/// type, with the request's $skip and $top (the user's list page size when no $top is given).</summary>
		protected List<Link> AddPaginationLinks(IGaltaNia di, string sItemType, ODataQueryParameters oDataQuery, IHateoasService hateoas, int iCount, string sResource)
		{
			oDataQuery = oDataQuery ?? new ODataQueryParameters();
			int iSkip = oDataQuery.Skip ?? 0;
			int iTop = oDataQuery.Top ?? (App != null && App.User != null ? App.User.ListPageSize : 0);
			var links = new List<Link> { hateoas.GetHateoasReference(Link.SELF, oDataQuery, sResource, sItemType) };
			if (iTop <= 0)
				return links;
			if (iSkip + iTop < iCount)
				links.Add(hateoas.GetHateoasReference("next", new ODataQueryParameters { Skip = iSkip + iTop, Top = iTop, Filter = oDataQuery.Filter, OrderBy = oDataQuery.OrderBy }, sResource, sItemType));
			if (iSkip > 0)
				links.Add(hateoas.GetHateoasReference("prev", new ODataQueryParameters { Skip = Math.Max(0, iSkip - iTop), Top = iTop, Filter = oDataQuery.Filter, OrderBy = oDataQuery.OrderBy }, sResource, sItemType));
			return links;
		}

		/// <summary>Answers 304 Not Modified when the caller's copy (If-Modified-Since) is as new as the resource.</summary>
		protected void ValidateResourceChanged(DateTime dtModifiedSince, DateTime dtLastModified)
		{
			if (dtModifiedSince != DateTime.MinValue && dtLastModified != DateTime.MinValue && dtLastModified <= dtModifiedSince)
				throw new HttpResponseException(HttpStatusCode.NotModified);
		}
	}
}
