using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Web.Http.Filters;

using Dorneno.DornenoApp;
using Dorneno.Zgw.Base.Models;
using Dorneno.Zgw.Exceptions;

using Newtonsoft.Json;
using Microsoft.AspNetCore.WebUtilities;

namespace Dorneno.Zgw.Common
{
    /// <summary>
    /// Shared helpers for URL handling, exception-to-status mapping, property copying and JSON
    /// conversion.
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// Gets the UUID from the URL.
        /// </summary>
        /// <param name="baseUrl">The base URL.</param>
        /// <param name="url">The URL.</param>
        /// <param name="keyword">The keyword.</param>
        /// <returns></returns>
        public static Guid GetUuidFromUrl(string baseUrl, Uri url, string keyword)
        {
            try
            {
                string urlString = url?.AbsoluteUri;

                // Check if the URL is valid and starts with the base URL.
                if (string.IsNullOrEmpty(urlString) || !urlString.StartsWith(baseUrl, System.StringComparison.InvariantCulture))
                {
                    return Guid.Empty;
                }

                // Find the index of the keyword in the URL.
                int index = urlString.LastIndexOf(keyword, System.StringComparison.InvariantCulture);

                // If the keyword is not found, return an empty GUID.
                if (index == -1) return Guid.Empty;

                // Extract the substring after the keyword.
                urlString = urlString.Substring(index + keyword.Length);

                // Check if the extracted substring is null or contains additional segments after the GUID.
                if (string.IsNullOrEmpty(urlString) || urlString.Length < 2 || urlString.IndexOf('/', 2) != -1)
                {
                    return Guid.Empty;
                }

                // Parse and return the GUID from the extracted substring.
                return Guid.Parse(urlString);
            }
            catch (Exception ex)
            {
                // Handle specific exceptions.
                if (ex.GetType() == typeof(FormatException))
                {
                    // A malformed GUID becomes a 400 response with a validation error on the
                    // "zaaktype" field, whatever the keyword was.
                    throw new BadRequestException()
                    {
                        InvalidParams =
                        {
                            new FieldValidationError("zaaktype", ex.Message.ToString(), "wijzigen-niet-toegelaten")
                        }
                    };
                }
                // Re-throw the exception if it is not handled.
                throw ex;
            }
        }

        /// <summary>
        /// Gets the exception status code.
        /// </summary>
        /// <param name="actionExecutedContext">The action executed context.</param>
        /// <returns>The status code as integer.</returns>
        public static HttpStatusCode GetExceptionStatusCode(HttpActionExecutedContext actionExecutedContext)
        {
            // Exact type comparison is used, so a subclass of any mapped exception falls through
            // to 500.
            var statusCode = HttpStatusCode.InternalServerError;
            var exceptionType = actionExecutedContext.Exception.GetType();

            // Map exception types to HTTP status codes.
            if (exceptionType == typeof(UnauthorizedAccessException))
            {
                statusCode = HttpStatusCode.Unauthorized;
            }
            else if (exceptionType == typeof(ForbiddenException))
            {
                statusCode = HttpStatusCode.Forbidden;
            }
            else if (exceptionType == typeof(NotFoundException))
            {
                statusCode = HttpStatusCode.NotFound;
            }
            else if (exceptionType == typeof(BadRequestException))
            {
                statusCode = HttpStatusCode.BadRequest;
            }
            return statusCode;
        }

        /// <summary>
        /// Builds the entity URL.
        /// </summary>
        /// <param name="baseUrl">The base URL.</param>
        /// <param name="uuid">The UUID.</param>
        /// <param name="entity">The entity.</param>
        /// <param name="urlAdditionalInfo">The URL additional information.</param>
        /// <returns>
        /// The entity URI.
        /// </returns>
        public static Uri BuildEntityUrl(string baseUrl, Guid uuid, string entity, params string[] urlAdditionalInfo)
        {
            string additionUrlPart = string.Empty;
            string url = $"{baseUrl.TrimEnd('/')}/{entity}/{uuid}";
            if (urlAdditionalInfo != null)
            {
                // Null or empty segments are skipped, so no double slashes are produced; for
                // example "a", "", "b" gives "/a/b".
                urlAdditionalInfo.Where(s => !string.IsNullOrEmpty(s)).ToList().ForEach(s =>
                {
                    additionUrlPart = additionUrlPart + "/" + s;
                });
            }
            if (!string.IsNullOrEmpty(additionUrlPart))
            {
                url += additionUrlPart;
            }
            return new Uri(url);
        }

        /// <summary>
        /// Converts nullable data into a user-specified string.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="defaultValue">The default value.</param>
        /// <returns>String.</returns>
        public static string ToCustomString(this object value, string defaultValue)
        {
            if (value == null)
            {
                return defaultValue;
            }

            return value.ToString();
        }

        /// <summary>
        /// Gets the start record number.
        /// </summary>
        /// <param name="page">The page.</param>
        /// <param name="defaultPageSize">Default size of the page.</param>
        /// <returns>
        /// Start record number of page.
        /// </returns>
        public static int GetStartRecordNumber(int? page, int defaultPageSize)
        {
            // Pages are 1-based; page 3 with size 20 starts at record 40, and null or 0 both start
            // at 0. Negative pages give a negative start.
            return (page.HasValue && page != 0) ? ((page.Value - 1) * defaultPageSize) : 0;
        }

        /// <summary>
        /// Converts the guid into base 32 string.
        /// </summary>
        /// <param name="guidItemKey">The unique item key.</param>
        /// <returns>Base 32 decimal string.</returns>
        public static string ToItemKey(this Guid guidItemKey)
        {
            // Produces 32 upper-case hex characters with no dashes, for example
            // "3F2504E04F8941D39A0C0305E82C3301".
            return guidItemKey.ToString().ToUpper().Replace("-", "");
        }

        /// <summary>
        /// Retrieves the mime type information from the supplied base64 string.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>
        /// The Mime Type info with appropriate file extension; if not found then the Unknown Mimetype is returned.
        /// </returns>
        public static IMimeTypeInfo GetMimeTypeInfoFromBase64(this string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                IMimeTypeInfo mimeType;
                // Only the first five characters are used as the lookup key; a value shorter than
                // five characters throws ArgumentOutOfRangeException.
                if (!MimeTypeInfo.MimeMap.TryGetValue(value.Substring(0, 5), out mimeType))
                {
                    return MimeTypeInfo.Unknown;
                }
                return mimeType;
            }

            return MimeTypeInfo.Unknown;
        }

        /// <summary>
        /// Adds query params as key-value pairs to the base URL.
        /// </summary>
        /// <param name="baseUrl">The base URL.</param>
        /// <param name="queryStringsDictionary">The query strings dictionary.</param>
        /// <returns>Full parameterized URL.</returns>
        public static string AddQueryParams(string baseUrl, Dictionary<string, string> queryStringsDictionary)
        {
            return QueryHelpers.AddQueryString(baseUrl, queryStringsDictionary);
        }

        /// <summary>
        /// Adds param value as array to the base URL.
        /// </summary>
        /// <param name="baseUrl">The base URL.</param>
        /// <param name="paramName">Name of the parameter.</param>
        /// <param name="paramValues">The parameter values.</param>
        /// <returns>Full parameterized URL.</returns>
        public static string AddQueryParams(string baseUrl, string paramName, string paramValues)
        {
            return QueryHelpers.AddQueryString(baseUrl, paramName, paramValues);
        }

        /// <summary>
        /// Copies properties from one object to another.
        /// </summary>
        /// <param name="self">The source object from which to copy properties.</param>
        /// <param name="parent">The target object to which properties are copied.</param>
        public static void CopyPropertiesFrom(this object self, object parent)
        {
            // Properties are matched on name and exact type; the first match is copied and the
            // rest of the target list is skipped.
            PropertyInfo[] fromProperties = parent.GetType().GetProperties();
            PropertyInfo[] toProperties = self.GetType().GetProperties();
            foreach (PropertyInfo fromProperty in fromProperties)
            {
                foreach (PropertyInfo toProperty in toProperties)
                {
                    if (fromProperty.Name == toProperty.Name && fromProperty.PropertyType == toProperty.PropertyType)
                    {
                        toProperty.SetValue(self, fromProperty.GetValue(parent));
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Copies matching properties from parent into self, recursing into nested objects. With
        /// isPartialUpdate, null or empty source values and unset dates are left untouched in the
        /// target. AdditionalProperties is never copied.
        /// </summary>
        public static void DeepCopyPropertiesFrom(this object self, object parent, bool isPartialUpdate = false)
        {
            PropertyInfo[] fromProperties = parent.GetType().GetProperties();
            PropertyInfo[] toProperties = self.GetType().GetProperties();

            foreach (PropertyInfo fromProperty in fromProperties)
            {
                // The comparison ignores case, so "additionalproperties" is skipped as well.
                if (string.Compare(fromProperty.Name, "AdditionalProperties", true) != 0)
                {
                    foreach (PropertyInfo toProperty in toProperties)
                    {
                        if (fromProperty.Name == toProperty.Name && fromProperty.PropertyType == toProperty.PropertyType)
                        {
                            // Handle value types, enums, strings, Uri, object, List<string>
                            if (fromProperty.PropertyType.IsValueType || fromProperty.PropertyType.IsEnum ||
                                fromProperty.PropertyType.Equals(typeof(string)) ||
                                fromProperty.PropertyType.Equals(typeof(Uri)) ||
                                fromProperty.PropertyType.Equals(typeof(object)) ||
                                fromProperty.PropertyType.Equals(typeof(List<string>)) || typeof(System.Collections.IEnumerable).IsAssignableFrom(fromProperty.PropertyType))
                            {
                                // Skip default values
                                if (isPartialUpdate)
                                {
                                    // do not send if eindDatum is not set.
                                    if (fromProperty.PropertyType.Equals(typeof(DateTimeOffset)))
                                    {
                                        var tempDateValue = fromProperty.GetValue(parent);
                                        // DateTimeOffset.MinValue counts as "not set" and leaves
                                        // the target date as it was.
                                        if (tempDateValue is DateTimeOffset && (DateTimeOffset)tempDateValue == DateTimeOffset.MinValue)
                                        {
                                            continue;
                                        }
                                    }
                                    string pValue = fromProperty.GetValue(parent)?.ToString();
                                    // A value whose ToString is empty counts as absent, so an
                                    // empty string can never clear a target value during a partial
                                    // update.
                                    if ((isPartialUpdate && string.IsNullOrEmpty(pValue)) || !toProperty.CanWrite)
                                    {
                                        break;
                                    }
                                    toProperty.SetValue(self, fromProperty.GetValue(parent));
                                }
                                else
                                {
                                    toProperty.SetValue(self, fromProperty.GetValue(parent));
                                }
                            }
                            else
                            {
                                object fromValue = fromProperty.GetValue(parent, null);
                                object toValue = toProperty.GetValue(self, null);

                                // Handle complex object properties
                                if (isPartialUpdate)
                                {
                                    // Skip null objects
                                    if (fromValue == null)
                                    {
                                        break;
                                    }
                                    // Create target object to hold properties to be updated.
                                    if (toValue == null)
                                    {
                                        // The nested type needs a public parameterless
                                        // constructor; otherwise Activator throws.
                                        toValue = Activator.CreateInstance(toProperty.PropertyType);
                                        toProperty.SetValue(self, toValue);
                                    }
                                    // Recursively copy properties from child class
                                    DeepCopyPropertiesFrom(toValue, fromValue, isPartialUpdate);
                                }
                                else
                                {
                                    /*
                                    * Check if the object is not null. 
                                    * If it's not null, create its instance if it's null and 
                                    * recursively copy all the properties from its class.
                                    */
                                    if (fromValue != null)
                                    {
                                        if (toValue == null)
                                        {
                                            toValue = Activator.CreateInstance(toProperty.PropertyType);
                                            toProperty.SetValue(self, toValue);
                                        }
                                        DeepCopyPropertiesFrom(toValue, fromValue, isPartialUpdate);
                                    }
                                    /*
                                     * If the object in source object is null, check if the target property is writeable. If it is, set it to null.
                                     */
                                    else
                                    {
                                        if (toProperty.CanWrite)
                                        {
                                            toProperty.SetValue(self, null, null);
                                        }
                                    }
                                }
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This method logs given method name and started time to the trace file with
        /// proper tag that can be used to analize performance.
        /// </summary>
        /// <param name="sFunctionName">Name of calling method to be logged</param>
        /// <param name="sActivity">String to health that the function call is starting or ending</param> 
        public static void LogZgwActivity(string sFunctionName, string sActivity)
        {
            if (Config.IsZgwProfilingEnabled())
            {
                Trace.WriteLine("ZGW Activity: " + sFunctionName + ":" + sActivity + ":" + System.DateTime.UtcNow.ToString());
            }
        }
        /// <summary>
        /// Deserialize the given string into object or object respectively
        /// </summary>
        public static T DeserializeObject<T>(string str, bool bIgnoreRequiredMembers = false, bool bIgnoreBadParameters = false)
        {
            // On any failure the error is traced and default(T) is returned, so callers cannot
            // tell bad input from a null result.
            T obj = default(T);
            try
            {
                Trace.WriteLine("DeserializeObject Invoked with parameter values - bIgnoreRequiredMembers : " + bIgnoreRequiredMembers.ToString() + " bIgnoreBadParameters : " + bIgnoreBadParameters.ToString());
                var settings = new JsonSerializerSettings
                {
                    MissingMemberHandling = MissingMemberHandling.Ignore,
                };
                if (bIgnoreRequiredMembers)
                {
                    settings.ContractResolver = new IgnoreRequiredContractResolver();
                }
                if(bIgnoreBadParameters)
                {
                    // The handler marks each error as handled, so bad property values are skipped
                    // and the rest of the object still deserializes.
                    settings.Error = (sender, args) =>
                    {
                        Console.WriteLine($"Error on property: {args.ErrorContext.Member}");
                        args.ErrorContext.Handled = true;
                    };
                }
                
                obj = JsonConvert.DeserializeObject<T>(str, settings);
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Exception thrown while deserializing following value: " + str + " ERROR:" + ex.Message);
            }
            return obj;
        }

        /// <summary>
        /// Deserialize the given string into object or object respectively
        /// </summary>
        public static object DeserializeObject(string value)
        {
            try
            {
                JsonSerializerSettings jsonSerializerSettings = new JsonSerializerSettings();
                jsonSerializerSettings.MissingMemberHandling = MissingMemberHandling.Ignore;
                return JsonConvert.DeserializeObject(value, jsonSerializerSettings);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return null;
        }

        /// <summary>
        /// Serailize object to json string
        /// </summary>
        public static string SerializeObject(object obj)
        {
            try
            {
                JsonSerializerSettings jsonSerializerSettings = new JsonSerializerSettings();
                jsonSerializerSettings.MissingMemberHandling = MissingMemberHandling.Ignore;
                // Null properties are left out of the output JSON, not written as null.
                jsonSerializerSettings.NullValueHandling = NullValueHandling.Ignore;
                return JsonConvert.SerializeObject(obj, jsonSerializerSettings);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return null;
        }
    }
}
