/*
 * Response message with an ActionResult, an integer total and the originating saga id. Unlike
 * ArchiveEmailResponse, it has only a parameterless constructor, so callers set each property.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;
namespace Dorneno.Kcs.Email.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class DeleteEmailResponse : Message
    {
        /// <summary>
        /// Backing fields for Result and TotalResults. The properties read and write them directly
        /// with no checks, so TotalResults starts at 0.
        /// </summary>
        private ActionResult result;
        private int totalResults;
        public DeleteEmailResponse()
        {
        }
        public ActionResult Result
        {
            get
            {
                return this.result;
            }
            set
            {
                this.result = value;
            }
        }
        public int TotalResults
        {
            get
            {
                return this.totalResults;
            }
            set
            {
                this.totalResults = value;
            }
        }
        public string OriginalSagaUniqueId { get; set; }
    }
}
