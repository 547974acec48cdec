/*
 * Serializable reply to a start-content request that carries a single form URL string.
 */
using Dorneno.Kcs.Core.Messages;
using System;


namespace Dorneno.Kcs.Prefill.Messages
{
    [Serializable]
    public class StartContentResponse : Message
    {
        public string FormUrl { get; set; }

        #region Constructors

        public StartContentResponse()
        {
        }

        /// <summary>
        /// Stores the URL as given, with no check for null or format.
        /// </summary>
        public StartContentResponse(string formUrl)
        {
            this.FormUrl = formUrl;
        }
        #endregion
    }
}
