/*
 * Serializable request that starts prefill from a URI string and an FQDN type, with both held as
 * plain strings.
 */
using Dorneno.Kcs.Core.Messages;
using System;


namespace Dorneno.Kcs.Prefill.Messages
{
    [Serializable]
    public class StartPrefillRequest : Message
    {
        public string UriText { get; set; }
        public string FqdnType { get; set; }

        #region Constructors

        public StartPrefillRequest()
        {
        }

        /// <summary>
        /// Assigns both strings as given, so either one may be null or empty.
        /// </summary>
        public StartPrefillRequest(string uriText, string fqdnType)
        {
            this.UriText = uriText;
            this.FqdnType = fqdnType;
        }
    }
}
#endregion
