/*
 * Request message listing e-mail unique numbers, with an object source and an originating saga id.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;
using System.Collections.Generic;
namespace Dorneno.Kcs.Email.Messages
{
    [System.Serializable]
    [Schema(ClassType.Message)]
    public class DeleteEmailRequest : Message
    {
        public DeleteEmailRequest()
        {
        }
        /// <summary>
        /// Stores the caller's list reference as it is, so later changes to that list show through.
        /// ObjectSource and OriginalSagaUniqueId stay null.
        /// </summary>
        public DeleteEmailRequest(List<string> emailUniqueNumberList)
        {
            this.EmailUniqueNumberList = emailUniqueNumberList;
        }
        public List<string> EmailUniqueNumberList { get; set; }
        public string ObjectSource { get; set; }
        public string OriginalSagaUniqueId { get; set; }
    }
}
