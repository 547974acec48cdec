/*
 * Serializes with camelCase names and wraps the value provider of every string-typed property.
 * When a value is read for output, a null string on a member marked Required.Always or
 * Required.AllowNull becomes an empty string. Any other value is cut to its StringLength maximum.
 * Writes pass through unchanged, so deserialized values are never altered. Any error while
 * inspecting attributes is traced, and the value is returned as it stood at that point.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;

/// <summary>
/// Dorneno.Zgw.Common
/// </summary>
namespace Dorneno.Zgw.Common
{
    /// <summary>
    /// String null and length property resolver class to truncate string and to add empty strings
    /// for required fields
    /// </summary>
    public class StringNullAndLengthPropertyResolver : CamelCasePropertyNamesContractResolver
    {
        protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
        {
            JsonProperty property = base.CreateProperty(member, memberSerialization);
            // Properties of any other type keep the value provider created by the base resolver.
            if (property.PropertyType == typeof(string))
            {
                property.ValueProvider = new NullToEmptyStringValueProvider(property.ValueProvider, member);
            }

            return property;
        }
    }

    /// <summary>
    /// NullToEmpty string value provider class
    /// </summary>
    public class NullToEmptyStringValueProvider : IValueProvider
    {
        private readonly IValueProvider _provider;

        /// <summary>
        /// Member info
        /// </summary>
        private readonly MemberInfo _memberInfo;

        /// <summary>
        /// Initializes a new instance of the <see cref="NullToEmptyStringValueProvider"/> class.
        /// </summary>
        /// <param name="provider">IValue provider</param>
        /// <param name="memberInfo">member info</param>
        /// <exception cref="ArgumentNullException">arguafument null</exception>
        public NullToEmptyStringValueProvider(IValueProvider provider, MemberInfo memberInfo)
        {
            if (provider == null)
            {
                throw new ArgumentNullException("provider");
            }

            _provider = provider;
            _memberInfo = memberInfo;
        }

        /// <summary>
        /// Gets the value for the target
        /// </summary>
        /// <param name="target">target object</param>
        /// <returns>value</returns>
        public object GetValue(object target)
        {
            object result = _provider.GetValue(target);
            try
            {
                object[] attributes = _memberInfo.GetCustomAttributes(true);
                if (attributes != null && attributes.Length > 0)
                {
                    // Only the first JsonPropertyAttribute found is considered.
                    object jsonPropertyAttribute = attributes.Where(a => a is JsonPropertyAttribute).FirstOrDefault();

                    #region Support to throw empty if object is required(Particularly for date objects)
                    // The else branch runs whenever this test fails, that is, with no JsonProperty
                    // attribute or a non-null value. A null required string therefore becomes
                    // empty and is never truncated. A null string marked Required.Default fails
                    // the inner test and stays null.
                    if (jsonPropertyAttribute != null && result == null)
                    {
                        var customAttribute = jsonPropertyAttribute as JsonPropertyAttribute;
                        if (customAttribute.Required == Required.Always || customAttribute.Required == Required.AllowNull)
                        {
                            result = string.Empty;
                        }
                    }
                    #endregion
                    else
                    {
                        #region Truncate string for length constraint
                        object stringLengthAttribute = attributes.Where(a => a is StringLengthAttribute).FirstOrDefault();
                        if (stringLengthAttribute != null)
                        {
                            var customAttribute = stringLengthAttribute as StringLengthAttribute;
                            string value = result?.ToString();
                            // For example, MaximumLength 5 turns "abcdefgh" into "abcde". Values
                            // at or under the limit, and null or empty values, are returned as
                            // they are.
                            if (!string.IsNullOrEmpty(value) && value.Length > customAttribute.MaximumLength)//truncate
                            {
                                result = value.Substring(0, customAttribute.MaximumLength);
                            }
                        }
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure here is traced under the "ERROR" category instead of aborting
                // serialization.
                System.Diagnostics.Trace.WriteLine(ex, "ERROR");
            }

            return result;
        }

        /// <summary>
        /// Sets value for the target
        /// </summary>
        /// <param name="target">target object</param>
        /// <param name="value">value</param>
        public void SetValue(object target, object value)
        {
            // No conversion is applied on write, so empty strings and over-length input reach the
            // target object as given.
            _provider.SetValue(target, value);
        }
    }
}
