/*
 * JSON model of a notification sent to the notification service: channel, main object, resource,
 * action, creation time and optional attributes. Every field except kenmerken must be present when
 * deserializing, and unrecognised JSON members go into an extension dictionary.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Dorneno.Zgw.Base.Clients
{
    public class Message
    {
        #region Public Constructors

        public Message()
        {
        }

        /// <summary>
        /// Copies references, not contents: the new message shares the same Kenmerken dictionary,
        /// so changes through one instance show in the other. AdditionalProperties is not copied
        /// and starts as a fresh empty dictionary. A null argument throws NullReferenceException.
        /// </summary>
        public Message(Message message)
        {
            Kanaal = message.Kanaal;
            HoofdObject = message.HoofdObject;
            Resource = message.Resource;
            ResourceUrl = message.ResourceUrl;
            Actie = message.Actie;
            Aanmaakdatum = message.Aanmaakdatum;
            Kenmerken = message.Kenmerken;
        }

        #endregion Public Constructors

        #region Public Properties

        [Required()]
        [StringLength(50, MinimumLength = 1)]
        [JsonProperty("kanaal", Required = Required.Always)]
        public string Kanaal { get; set; }

        /// <summary>
        /// Like ResourceUrl, this Uri is deserialized from a JSON string, and Required.Always
        /// rejects both a missing value and a null one.
        /// </summary>
        [Required()]
        [JsonProperty("hoofdObject", Required = Required.Always)]
        public Uri HoofdObject { get; set; }

        [Required()]
        [StringLength(100, MinimumLength = 1)]
        [JsonProperty("resource", Required = Required.Always)]
        public string Resource { get; set; }

        [Required()]
        [JsonProperty("resourceUrl", Required = Required.Always)]
        public Uri ResourceUrl { get; set; }

        [Required()]
        [StringLength(100, MinimumLength = 1)]
        [JsonProperty("actie", Required = Required.Always)]
        public string Actie { get; set; }

        /// <summary>
        /// DateTimeOffset is a value type and can never be null, so the data-annotations check
        /// always passes. Presence is enforced only by Required.Always when deserializing.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [JsonProperty("aanmaakdatum", Required = Required.Always)]
        public DateTimeOffset Aanmaakdatum { get; set; }

        [JsonProperty("kenmerken", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public IDictionary<string, string> Kenmerken { get; set; }

        [JsonExtensionData]
        public IDictionary<string, object> AdditionalProperties
        {
            get { return _additionalProperties; }
            set { _additionalProperties = value; }
        }

        private IDictionary<string, object> _additionalProperties = new Dictionary<string, object>();
        #endregion Public Properties
    }
}
