/*
 * Event carrying a content type and a sub-type string. With Newtonsoft.Json, ContentType is
 * written as the enum member name, not its number.
 */
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace Dorneno.Kcs.Core.Messages {
    [Serializable]
    [NoTransaction, NoAuthenticationRequired]
    public class SearchCompleted : Message {

        [JsonConverter(typeof(StringEnumConverter))]
        public EntityFqdn ContentType { get; set; }
        public string SubContentType { get; set; }

        public SearchCompleted() {

        }
    }
}
