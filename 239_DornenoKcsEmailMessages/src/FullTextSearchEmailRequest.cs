/*
 * Full-text search request extended with an EmailSource selector and a RetrieveMyEmails flag that
 * defaults to false.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;
namespace Dorneno.Kcs.Email.Messages
{
    [Serializable, Schema(ClassType.Message)]
    public class FullTextSearchEmailRequest : FullTextSearchRequest
    {
        public EmailSource EmailSource { get; set; }
        public bool RetrieveMyEmails { get; set; }
        public FullTextSearchEmailRequest()
        {
        }
    }
}
