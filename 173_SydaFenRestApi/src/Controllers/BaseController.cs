/*
 * Base classes for the API's Web API controllers, with shared per-request helpers.
 * BaseControllerBase carries the exception, trace, CORS and anti-forgery filters. BaseController
 * adds RestAuthorize, while AnonymousBaseController leaves it off, so a derived controller picks
 * its authorization through the class it inherits from. App falls back lazily to the shared
 * CommonShared.DornenoApp. CacheParamsFromRequest is built once per controller instance and then
 * reused. The App, IsConnect, IsConnectImpersonated and ConnectSystemKey members mirror the ones
 * on IBaseApiService.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using System.Web.Http;
using System.Web.Http.Controllers;
using SydaFen.RestApi.Filters;
using SydaFen.RestApi.Model;
using Microsoft.Web.Http;
using Dorneno.DornenoApp;
using Dorneno.TorraDex;
using Dorneno.EvdaBex;

namespace SydaFen.RestApi.Controllers
{
    /// <summary>
    /// Every action of a derived controller needs RestAuthorize to pass, unless the action opts
    /// out, as AuthController's Authorize, Token and Revoke do with OverrideAuthorization.
    /// </summary>
    [RestAuthorize]
    public class BaseController : BaseControllerBase
    {
        public BaseController() : base() { }
    }

    /// <summary>
    /// Gets the same inherited filters as BaseController but not RestAuthorize, so its actions need
    /// no authorization.
    /// </summary>
    public class AnonymousBaseController : BaseControllerBase
    {
        public AnonymousBaseController() : base() { }
    }

    [RestExceptionFilter]
    [VerboseRequestTraceFilter]
    [ApiCorsPolicy]
    [AntiForgeryTokenValidator]
    public class BaseControllerBase : ApiController
    {
        /// <summary>
        /// Cached responses differ by caller and format, so the Vary header lists the headers that
        /// affect the content.
        /// </summary>
        internal const string CACHEHEADERVARYPARAMS = "Authorization, Cookie, Accept";
        private App m_App;
        public App App
        {
            get
            {
                // A value given through the setter takes precedence. Otherwise the shared
                // application instance is used from the first read onward.
                if (m_App == null)
                {
                    m_App = CommonShared.DornenoApp;
                }
                return m_App;
            }
            set
            {
                m_App = value;
            }
        }

        /// <summary>
        /// These are plain auto-properties that nothing here sets. They hold Connect state for the
        /// request, and APIAnalytics reads ConnectSystemKey and IsConnectImpersonated.
        /// </summary>
        public bool IsConnect
        {
            get;
            set;
        }

        public bool IsConnectImpersonated
        {
            get;
            set;
        }

        public string  ConnectSystemKey
        {
            get;
            set;
        }

        private CacheParameters m_CacheParameters;

        /// <summary>
        /// Returns null instead of throwing when the request headers cannot be read.
        /// </summary>
        internal HttpRequestHeaders ReturnHttpControllerContextRequestHeader()
        {
            try
            {
                return Request.Headers;
            }
            catch(Exception Ex)
            {
                System.Diagnostics.Trace.Write(Ex);
            }
            return null;
        }

        internal NameValueCollection ReturnHttpContextRequestHeader()
        {
            try
            {
                // When there is no current HttpContext, the NullReferenceException is caught and
                // null is returned.
                return HttpContext.Current.Request.Headers;
            }
            catch (Exception Ex)
            {
                System.Diagnostics.Trace.Write(Ex);
            }
            return null;
        }

        internal bool VerboseTraceEnabled
        {
            get
            {
                // This reads the field, not the App property, so it stays false until App has been
                // read or set at least once.
                if (m_App == null)
                {
                    return false;
                }
                return (m_App.Config.ErrorLogging && m_App.Config.IsProfiling);
            }
        }
        internal AcceptVersionHeader AcceptVersion
        {
            get
            {
                if (Request == null || Request.Headers == null)
                {
                    return new AcceptVersionHeader();
                }
                IEnumerable<string> oHeaderValue;
                AcceptVersionHeader oAcceptVersionHeader;
                // Only the first Accept-version value is parsed. A missing header, a value that
                // cannot be parsed, or no request at all each give a default AcceptVersionHeader.
                if (Request.Headers.TryGetValues("Accept-version", out oHeaderValue))
                {
                    if (AcceptVersionHeader.TryParse(oHeaderValue.FirstOrDefault(), out oAcceptVersionHeader))
                    {
                        return oAcceptVersionHeader;
                    }
                }
                return new AcceptVersionHeader();
            }
        }

        /// <summary>
        /// Builds cache parameters from the request
        /// </summary>
        internal CacheParameters CacheParamsFromRequest
        {
            get
            {
                if (m_CacheParameters != null)
                {
                    return m_CacheParameters;
                }
                // This early result is not stored in the field, so a later read builds the
                // parameters again.
                if (Request == null || Request.Headers == null)
                {
                    return new CacheParameters();
                }
                m_CacheParameters = new CacheParameters();
                if (Request.Headers.Accept != null)
                {
                    foreach (MediaTypeWithQualityHeaderValue mh in Request.Headers.Accept)
                    {
                        // Media types are lowercased, so "Application/JSON" is stored as
                        // "application/json".
                        m_CacheParameters.AcceptHeader.Add(mh.MediaType.ToLower());
                    }
                }

                if (Request.Headers.IfModifiedSince != null)
                {
                    if (Request.Headers.IfModifiedSince != null)
                    {
                        // Stored as UTC so comparisons do not depend on the server time zone.
                        m_CacheParameters.IfModifiedSince = Request.Headers.IfModifiedSince.Value.UtcDateTime;
                    }
                }
                // May be null when no HttpContext is available.
                m_CacheParameters.Headers = ReturnHttpContextRequestHeader();
                return m_CacheParameters;
            }
        }

        internal CacheControlHeaderValue GetPublicCacheHeader()
        {
            return new CacheControlHeaderValue
            {
                Public = true,
                MustRevalidate = true
            };
        }

        /// <summary>
        /// Builds an OK response with a public, must-revalidate Cache-Control and the Vary header.
        /// The content type and Last-Modified are set only when they are given.
        /// </summary>
        internal HttpResponseMessage GetResponseMessageCacheControl<T>(T Content, string sContentType, DateTime dtLastModified)
        {
            HttpResponseMessage oResponse = new HttpResponseMessage(HttpStatusCode.OK);
            oResponse = Request.CreateResponse<T>(Content);
            oResponse.Headers.CacheControl = GetPublicCacheHeader();

            if (!string.IsNullOrEmpty(sContentType))
            {
                oResponse.Content.Headers.ContentType = new MediaTypeHeaderValue(sContentType);
            }

            // DateTime.MinValue means the modification time is unknown, so no Last-Modified header
            // is sent.
            if (dtLastModified != DateTime.MinValue)
            {
                oResponse.Content.Headers.LastModified = dtLastModified;
            }

            oResponse.Headers.TryAddWithoutValidation("Vary", CACHEHEADERVARYPARAMS);
            return oResponse;
        }

        internal DateTime GetModifiedSinceDate()
        {
            DateTime dtModifiedSince = DateTime.MinValue;
            if (Request.Headers.IfModifiedSince != null)
            {
                if (Request.Headers.IfModifiedSince != null)
                {
                    // Returns the DateTime part of the header value, with Kind Unspecified. When
                    // the header is absent the result is DateTime.MinValue.
                    dtModifiedSince = Request.Headers.IfModifiedSince.Value.DateTime;
                }
            }
            return dtModifiedSince;
        }

        internal ApiVersion RequestVersion
        {
            get
            {
                // Comes from the API versioning library, which reads the api-version route value.
                return Request.GetRequestedApiVersion();
            }
        }

        internal string XCorrelationId
        {
            get
            {
                var headerKey = "X-Correlation-ID";
                // Returns the first X-Correlation-ID value, or an empty string when the header is
                // missing.
                if (Request.Headers.Contains(headerKey))
                {
                    IEnumerable<string> headerValues;
                    Request.Headers.TryGetValues(headerKey, out headerValues);
                    return headerValues.FirstOrDefault();
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Insert analytic data in database
        /// </summary>
        /// <param name="sFunctionName">Call function name</param>
        /// <param name="sItemKey">item key</param>
        /// <param name="sBookKey">book key</param>
        /// <returns></returns>
        internal bool APIAnalytics(string sFunctionName, string sItemKey, string sBookKey = "")
        {
            try
            {
                // Returns false when analytics are disabled and when any step throws. Otherwise it
                // returns the result of the insert.
                if (App.Config.EnableConnectAPIAnalytic)
                {
                    ConnectAPIAnalyticsModel oAPIAnalyticsSettings = new ConnectAPIAnalyticsModel();
                    oAPIAnalyticsSettings.AppType = "REST API";
                    oAPIAnalyticsSettings.FunctionName = sFunctionName;
                    oAPIAnalyticsSettings.ItemKey = sItemKey;
                    oAPIAnalyticsSettings.BookKey = sBookKey;
                    oAPIAnalyticsSettings.RequestType = HttpContext.Current.Request.HttpMethod.ToString();
                    // A configured ZtcCustomerId is normalized to 32 uppercase hex digits with no
                    // hyphens. A value that is not a GUID throws here and the method returns
                    // false. With no ZtcCustomerId configured, ConnectSystemKey is used.
                    oAPIAnalyticsSettings.CustomerId = string.IsNullOrEmpty(App.Config.ZtcCustomerId) ? ConnectSystemKey : new Guid(App.Config.ZtcCustomerId).ToString("N").ToUpper();
                    oAPIAnalyticsSettings.UserImpersonation = IsConnectImpersonated;
                    return new VelviViaAPIAnalytics(App, oAPIAnalyticsSettings).Insert();
                }
            }
            catch (Exception Ex)
            {
                System.Diagnostics.Trace.WriteLine(Ex);
            }
            return false;
        }
    }
}
