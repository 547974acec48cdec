/*
 * JSON model of a notification channel for Newtonsoft serialization; optional fields are left out
 * when null, and JSON members without a matching property are kept in an extension dictionary so
 * they survive a read-then-write round trip.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Dorneno.Zgw.Base.Clients
{
    public class Kanaal
    {
        #region Public Properties

        [JsonProperty("url", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Uri Url { get; set; }

        /// <summary>
        /// Data annotations allow 1 to 50 characters, while Required.Always makes deserialization
        /// throw when naam is absent from the JSON.
        /// </summary>
        [Required()]
        [StringLength(50, MinimumLength = 1)]
        [JsonProperty("naam", Required = Required.Always)]
        public string Naam { get; set; }

        [JsonProperty("documentatieLink", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Uri DocumentatieLink { get; set; }

        [JsonProperty("filters", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public List<string> Filters { get; set; }

        [JsonExtensionData]
        public IDictionary<string, object> AdditionalProperties
        {
            get { return _additionalProperties; }
            set { _additionalProperties = value; }
        }

        /// <summary>
        /// Initialized here so the extension data always has a target, even on an instance built
        /// with the default constructor.
        /// </summary>
        private IDictionary<string, object> _additionalProperties = new Dictionary<string, object>();
        #endregion Public Properties
    }
}
