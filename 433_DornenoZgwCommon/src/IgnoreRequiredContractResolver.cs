using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.Reflection;

/// <summary>
/// Dorneno.Zgw.Common
/// </summary>
namespace Dorneno.Zgw.Common
{
    /// <summary>
    /// Ignore Required contract resolver class for converting some fields to NotRequired
    /// </summary>
    public class IgnoreRequiredContractResolver : DefaultContractResolver
    {
        /// <summary>
        /// Create and return Javascript property for overriding required parameters
        /// </summary>
        /// <param name="member">Member info</param>
        /// <param name="memberSerialization">Member serialization</param>
        /// <returns>JSON property</returns>
        protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
        {
            // Every property's Required setting is reset to Default, so missing members no longer
            // fail deserialization whatever the model attributes say.
            JsonProperty jsonProperty = base.CreateProperty(member, memberSerialization);
            // Default rather than AllowNull: per the note, AllowNull let null values appear in
            // responses for ignored fields.
            jsonProperty.Required = Required.Default; // NOTE : can also use Required.AllowNull option instead of Required.Default of Newtonsoft.Json but NUll values are coming in responses for ignored fields
            return jsonProperty;
        }
    }
}
