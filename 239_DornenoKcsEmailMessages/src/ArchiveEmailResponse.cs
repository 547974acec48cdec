/*
 * Response message reporting an archive outcome: an ActionResult, a total count, and the archive
 * file, original entity, external and request identifiers. Result and TotalResults use explicit
 * private fields but read and write them directly, so they behave like plain auto-properties.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;
namespace Dorneno.Kcs.Email.Messages
{
    [Serializable, Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class ArchiveEmailResponse : Message
    {
        private ActionResult result;
        private int totalResults;
        /// <summary>
        /// Leaves Result at its default, TotalResults at 0 and all four strings null.
        /// </summary>
        public ArchiveEmailResponse()
        {
        }
        /// <summary>
        /// Sets only Result and TotalResults, through the property setters, while ArchiveFile,
        /// OriginalEntityId, ExternalId and FromRequest stay null.
        /// </summary>
        public ArchiveEmailResponse(ActionResult result, int totalResults)
        {
            this.Result = result;
            this.TotalResults = totalResults;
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
        public string ArchiveFile { get; set; }
        public string OriginalEntityId { get; set; }
        public string ExternalId { get; set; }
        public string FromRequest { get; set; }
    }
}
