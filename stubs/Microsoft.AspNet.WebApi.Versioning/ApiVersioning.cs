// Stand-in for Microsoft.AspNet.WebApi.Versioning (API versioning for ASP.NET Web API 2, namespace Microsoft.Web.Http), which is not served here: the version that a request names in its URL segment ("v{api-version:apiVersion}"), checked by the "apiVersion" route constraint and read back by GetRequestedApiVersion; parsing and comparing hand on to the served Asp.Versioning.Abstractions.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Routing;

namespace Microsoft.Web.Http
{
    /// <summary>An API version (major.minor).</summary>
    public class ApiVersion : Asp.Versioning.ApiVersion
    {
        public ApiVersion(int majorVersion, int minorVersion)
            : base(majorVersion, minorVersion)
        {
        }

        /// <summary>Reads "1", "1.0" or "2.1"; null when the text is no version.</summary>
        public static bool TryParse(string text, out ApiVersion version)
        {
            version = null;
            if (string.IsNullOrEmpty(text) || !Asp.Versioning.ApiVersionParser.Default.TryParse(text, out Asp.Versioning.ApiVersion parsed) || !parsed.MajorVersion.HasValue)
            {
                return false;
            }
            version = new ApiVersion(parsed.MajorVersion.Value, parsed.MinorVersion ?? 0);
            return true;
        }
    }

    /// <summary>The API versions that a controller serves.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = true, Inherited = false)]
    public class ApiVersionAttribute : Attribute
    {
        public ApiVersionAttribute(string version)
        {
            if (!ApiVersion.TryParse(version, out ApiVersion parsed))
            {
                throw new FormatException("'" + version + "' is no API version.");
            }
            Version = parsed;
        }

        public ApiVersion Version { get; }
    }
}

namespace Microsoft.Web.Http.Routing
{
    /// <summary>The "apiVersion" route constraint: the segment must be an API version; the version is kept with the request.</summary>
    public class ApiVersionRouteConstraint : IHttpRouteConstraint
    {
        internal const string PropertyKey = "MS_ApiVersion";

        public bool Match(HttpRequestMessage request, IHttpRoute route, string parameterName, IDictionary<string, object> values, HttpRouteDirection routeDirection)
        {
            if (!values.TryGetValue(parameterName, out object value) || !ApiVersion.TryParse(Convert.ToString(value), out ApiVersion version))
            {
                return false;
            }
            if (routeDirection == HttpRouteDirection.UriResolution && request != null)
            {
                request.Properties[PropertyKey] = version;
            }
            return true;
        }
    }
}

namespace System.Net.Http
{
    using Microsoft.Web.Http;
    using Microsoft.Web.Http.Routing;

    public static class HttpRequestMessageExtensions
    {
        /// <summary>The version that the request's URL names (matched by the "apiVersion" constraint), else its "api-version" query value; null when it names none.</summary>
        public static ApiVersion GetRequestedApiVersion(this HttpRequestMessage request)
        {
            if (request.Properties.TryGetValue(ApiVersionRouteConstraint.PropertyKey, out object matched) && matched is ApiVersion version)
            {
                return version;
            }
            foreach (KeyValuePair<string, string> pair in request.GetQueryNameValuePairs())
            {
                if (string.Equals(pair.Key, "api-version", StringComparison.OrdinalIgnoreCase) && ApiVersion.TryParse(pair.Value, out version))
                {
                    return version;
                }
            }
            return null;
        }
    }
}

namespace Microsoft.Web.Http.Description
{
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Web.Http.Description;

    /// <summary>An action's description in one API version (its group).</summary>
    public class VersionedApiDescription : ApiDescription
    {
        public string GroupName { get; set; }

        public ApiVersion ApiVersion { get; set; }

        public bool IsDeprecated { get; set; }
    }

    /// <summary>The actions of one API version.</summary>
    public class ApiDescriptionGroup
    {
        public ApiDescriptionGroup(ApiVersion apiVersion, string name)
        {
            ApiVersion = apiVersion;
            Name = name;
        }

        public ApiVersion ApiVersion { get; }

        public string Name { get; }

        public bool IsDeprecated { get; set; }

        public Collection<VersionedApiDescription> ApiDescriptions { get; } = new Collection<VersionedApiDescription>();
    }

    /// <summary>The API explorer's actions grouped by the versions that their controllers declare ([ApiVersion]); a group is named "v" and the version.</summary>
    public class VersionedApiExplorer : IApiExplorer
    {
        private readonly ApiExplorer explorer;
        private Collection<ApiDescriptionGroup> groups;

        public VersionedApiExplorer(HttpConfiguration configuration)
        {
            explorer = new ApiExplorer(configuration);
        }

        public Collection<ApiDescriptionGroup> ApiDescriptions
        {
            get { return groups ?? (groups = Group()); }
        }

        Collection<ApiDescription> IApiExplorer.ApiDescriptions
        {
            get { return new Collection<ApiDescription>(ApiDescriptions.SelectMany(g => g.ApiDescriptions).Cast<ApiDescription>().ToList()); }
        }

        private Collection<ApiDescriptionGroup> Group()
        {
            var result = new Dictionary<string, ApiDescriptionGroup>();
            foreach (ApiDescription description in explorer.ApiDescriptions)
            {
                var declared = description.ActionDescriptor.ControllerDescriptor.GetCustomAttributes<ApiVersionAttribute>(true).Select(a => a.Version);
                foreach (ApiVersion version in declared)
                {
                    string name = "v" + version.ToString();
                    if (!result.TryGetValue(name, out ApiDescriptionGroup group))
                    {
                        result[name] = group = new ApiDescriptionGroup(version, name);
                    }
                    var versioned = new VersionedApiDescription
                    {
                        GroupName = name,
                        ApiVersion = version,
                        HttpMethod = description.HttpMethod,
                        RelativePath = description.RelativePath,
                        ActionDescriptor = description.ActionDescriptor,
                        Route = description.Route,
                        Documentation = description.Documentation
                    };
                    foreach (ApiParameterDescription parameter in description.ParameterDescriptions)
                    {
                        versioned.ParameterDescriptions.Add(parameter);
                    }
                    group.ApiDescriptions.Add(versioned);
                }
            }
            return new Collection<ApiDescriptionGroup>(result.Values.ToList());
        }
    }

    public static class ApiDescriptionExtensions
    {
        /// <summary>The version group of a versioned explorer's description; null for others.</summary>
        public static string GetGroupName(this ApiDescription apiDescription)
        {
            return (apiDescription as VersionedApiDescription)?.GroupName;
        }
    }
}

namespace Microsoft.Web.Http.Versioning
{
    using System.Web.Http.Description;
    using Microsoft.Web.Http.Description;

    public static class HttpConfigurationExtensions
    {
        /// <summary>Puts the versioned API explorer in the configuration's services.</summary>
        public static VersionedApiExplorer AddVersionedApiExplorer(this HttpConfiguration configuration)
        {
            var explorer = new VersionedApiExplorer(configuration);
            configuration.Services.Replace(typeof(IApiExplorer), explorer);
            return explorer;
        }
    }
}
