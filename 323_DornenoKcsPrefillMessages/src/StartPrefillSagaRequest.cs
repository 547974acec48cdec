/*
 * Serializable request that starts the prefill saga, with the same UriText and FqdnType string
 * fields as StartPrefillRequest.
 */
using Dorneno.Kcs.Core.Messages;
using System;


namespace Dorneno.Kcs.Prefill.Messages
{
    [Serializable]
    public class StartPrefillSagaRequest : Message
    {
        public string UriText { get; set; }
        public string FqdnType { get; set; }

        #region Constructors

        public StartPrefillSagaRequest()
        {
        }

        /// <summary>
        /// Assigns both strings unchanged and does no validation.
        /// </summary>
        public StartPrefillSagaRequest(string uriText, string fqdnType)
        {
            this.UriText = uriText;
            this.FqdnType = fqdnType;
        }
    }
}
#endregion
