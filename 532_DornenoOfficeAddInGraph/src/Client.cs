/*
 * Builds Graph clients that attach a caller-supplied bearer token to every request. It also copies
 * values from an entity's AdditionalData dictionary onto the entity's matching public properties
 * that are still null. TryGetGraphEntityProperties walks that dictionary and passes each entry to
 * TrySetEntityPropertyFromAdditionalDataItem, which converts the JToken value according to the
 * property's declared type. Recipient shapes go through ToRecipient, and nested objects go through
 * the shared JsonSerializerSettings. The two static option lists carry Prefer headers that ask
 * Outlook for times in the local zone or in UTC. Exceptions inside these methods are written to
 * Trace and not rethrown.
 */
using Microsoft.Graph;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.Http.Headers;
using System.Reflection;
using System.Threading.Tasks;

namespace Dorneno.Office.AddIn.Graph
{
    public class Client
    {
        /// <summary>
        /// Set up JSON de-serialization.
        /// </summary>
        public static readonly JsonSerializerSettings JsonSerializerSettings = new JsonSerializerSettings
        {
            Error = new EventHandler<ErrorEventArgs>(JsonErrorHandler),
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
            NullValueHandling = NullValueHandling.Ignore,
            MissingMemberHandling = MissingMemberHandling.Ignore,
        };
        /// <summary>
        /// Puts the local machine's time zone id in the Prefer header, so Outlook returns date-time
        /// values in that zone for any request given this list.
        /// </summary>
        public static readonly List<Option> OutlookRequestOptions = new List<Option> { new HeaderOption("Prefer", $"outlook.timezone=\"{TimeZoneInfo.Local.Id}\"") };
        /// <summary>
        /// Same header with the UTC zone id; Find.SentItem uses it, which keeps returned sent times
        /// in UTC to match the Z suffix on its filter.
        /// </summary>
        public static readonly List<Option> LocateRequestOptions = new List<Option> { new HeaderOption("Prefer", $"outlook.timezone=\"{TimeZoneInfo.Utc.Id}\"") };

        /// <summary>
        /// Logs the error and marks it handled, so deserialization with these settings continues
        /// past a bad member instead of throwing, leaving that member at its default.
        /// </summary>
        private static void JsonErrorHandler(object sender, ErrorEventArgs args)
        {
            Trace.WriteLine(args.ErrorContext.Error);
            args.ErrorContext.Handled = true;
        }

        /// <summary>
        /// Wraps Microsoft Graph API access.
        /// </summary>
        /// <returns>
        /// instance of Microsoft.Graph.GraphServiceClient
        /// </returns>
        public static async Task<GraphServiceClient> GetAuthenticatedClient(Model.GraphRequest gr)
        {
            try
            {
                // The client is built synchronously and wrapped in a completed task, so the await
                // returns at once; the base URL is the request's RestUrl followed by "/v2.0".
                var client = await Task.FromResult(new GraphServiceClient(
                    gr.RestUrl + "/v2.0",
                    new DelegateAuthenticationProvider(
                        (requestMessage) =>
                        {
                            // Runs before each request this client sends, so every call carries
                            // the same token captured from gr when the client was created.
                            requestMessage
                                .Headers
                                .Authorization = new AuthenticationHeaderValue("bearer", gr.Token);

                            return Task.CompletedTask;
                        })));
                return client;
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            // Callers get null when construction throws and must check for it, as Find.SentItem
            // does.
            return await Task.FromResult<GraphServiceClient>(null);
        }

        public static void TryGetGraphEntityProperties(Microsoft.Graph.Entity entity)
        {
            try
            {
                // A null entity or a null AdditionalData dictionary leaves the entity untouched.
                if (entity != null && entity.AdditionalData != null)
                {
                    Type type = entity.GetType();
                    var cnt = 0;
                    foreach (var dataItem in entity.AdditionalData)
                    {
                        // The helper catches its own exceptions, so one entry that fails to
                        // convert does not stop the remaining entries from being applied.
                        if (TrySetEntityPropertyFromAdditionalDataItem(
                            entity: entity,
                            type: type,
                            additionalDataItem: dataItem))
                        {
                            cnt++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// transfer value from additional data to corresponding property with additional data's corresponding type
        /// </summary>
        private static bool TrySetEntityPropertyFromAdditionalDataItem(Entity entity, Type type, KeyValuePair<string, object> additionalDataItem)
        {
            try
            {
                // Only JToken values are considered, and the key must match a public instance
                // property name exactly, since GetProperty is case-sensitive by default.
                if (additionalDataItem.Value is JToken itemValue)
                {
                    var property = type.GetProperty(additionalDataItem.Key, BindingFlags.Instance | BindingFlags.Public);

                    // Only properties that are still null are filled, so values already set by
                    // normal deserialization are kept.
                    if (property != null &&
                        property.GetValue(entity) == null
                    )
                    {
                        // For a string token this gives the raw text; an object or array token
                        // would give its JSON text instead.
                        if (property.PropertyType == typeof(string))
                        {
                            property.SetValue(entity, itemValue.ToString());
                        }
                        else if (property.PropertyType == typeof(IEnumerable<string>) && itemValue.Type == JTokenType.Array)
                        {
                            // Each array element becomes its string form, so ["a","b"] yields a
                            // two-item list "a","b".
                            var value = itemValue.Children().Select(x => x.ToString()).ToList();
                            property.SetValue(entity, value);
                        }
                        else if (property.PropertyType == typeof(DateTimeOffset?))
                        {
                            var dt = itemValue.ToObject<DateTimeOffset?>();
                            // A null token converts to a null value and the property stays unset,
                            // yet the method still reports true.
                            if (dt.HasValue)
                                property.SetValue(entity, dt);
                        }
                        else if (property.PropertyType == typeof(Nullable<bool>))
                        {
                            try
                            {
                                property.SetValue(entity, itemValue.ToObject<bool>());
                            }
                            catch
                            {
                                // A value that cannot be read as a bool becomes false rather than
                                // staying null.
                                property.SetValue(entity, false);
                            }
                        }
                        else if (property.PropertyType == typeof(byte[]))
                        {
                            // Only string tokens are decoded as Base64; malformed text is
                            // swallowed and leaves the property null.
                            if (itemValue.Type == JTokenType.String)
                            {
                                try
                                {
                                    var value = Convert.FromBase64String(itemValue.ToString());
                                    property.SetValue(entity, value);
                                }
                                catch { }
                            }
                        }
                        else if (property.PropertyType == typeof(Recipient))
                        {
                            var value = ToRecipient(itemValue);
                            property.SetValue(entity, value);
                        }
                        else if (property.PropertyType == typeof(IEnumerable<Recipient>) && itemValue.Type == JTokenType.Array)
                        {
                            var value = new List<Recipient>();
                            foreach (var token in itemValue.Children())
                            {
                                value.Add(ToRecipient(token));
                            }
                            property.SetValue(entity, value);
                        }
                        else if (property.PropertyType == typeof(Importance?))
                        {
                            // Parsing ignores case, so "high" maps to Importance.High; an unknown
                            // name leaves the property null.
                            if (Enum.TryParse(itemValue.ToString(), true, out Microsoft.Graph.Importance importance))
                            {
                                property.SetValue(entity, importance);
                            }
                        }
                        else if (property.PropertyType == typeof(FollowupFlag))
                        {
                            // The token is turned back into JSON text and read with the shared
                            // settings, so bad members are logged and skipped.
                            var obj = JsonConvert.DeserializeObject<FollowupFlag>(itemValue.ToString(), JsonSerializerSettings);
                            property.SetValue(entity, obj);
                        }
                        else if (property.PropertyType == typeof(InferenceClassificationType?))
                        {
                            if (Enum.TryParse(itemValue.ToString(), true, out InferenceClassificationType inferenceClassificationType))
                            {
                                property.SetValue(entity, inferenceClassificationType);
                            }
                        }
                        else if (property.PropertyType == typeof(ItemBody))
                        {
                            // The keys "Content" and "ContentType" are looked up with this exact
                            // casing; a missing or unparseable content type falls back to Text,
                            // while "html" parses to Html.
                            var content = itemValue["Content"]?.ToString();
                            var contentType = itemValue["ContentType"]?.ToString() ?? "Text";
                            var itemBody = new ItemBody
                            {
                                Content = content,
                                ContentType =
                                Enum.TryParse(contentType, true, out Microsoft.Graph.BodyType bodyType)
                                ? bodyType : Microsoft.Graph.BodyType.Text
                            };
                            property.SetValue(entity, itemBody);
                        }
                        else if (property.PropertyType == typeof(IMessageAttachmentsCollectionPage) && itemValue.Type == JTokenType.Array)
                        {
                            var page = new MessageAttachmentsCollectionPage();
                            foreach (var token in itemValue.Children())
                            {
                                try
                                {
                                    // An element that fails to deserialize is skipped, so the page
                                    // can hold fewer attachments than the array had.
                                    var fileAttachment = JsonConvert.DeserializeObject<FileAttachment>(token.ToString(), JsonSerializerSettings);
                                    page.Add(fileAttachment);
                                }
                                catch { }
                            }
                            property.SetValue(entity, page);
                        }
                        else
                        {
                            // The property type has no conversion here, so the entry is reported
                            // as not applied.
                            return false;
                        }
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            // Reached when the value is not a JToken, no property matches, the property is already
            // set, or a conversion threw.
            return false;
        }

        /// <summary>
        /// Expects a shape like {"EmailAddress":{"Name":..,"Address":..}}; missing parts give null
        /// Name or Address, but EmailAddress itself is always created.
        /// </summary>
        private static Recipient ToRecipient(JToken token) {
            return new Recipient
            {
                EmailAddress =
                new EmailAddress
                {
                    Name = token["EmailAddress"]?["Name"]?.ToString(),
                    Address = token["EmailAddress"]?["Address"]?.ToString()
                }
            };
        }
    }
}
