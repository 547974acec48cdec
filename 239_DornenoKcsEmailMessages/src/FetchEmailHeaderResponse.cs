/*
 * Response message wrapping a list of EmailDto entries.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Email.Dtos;
using System;
using System.Collections.Generic;
namespace Dorneno.Kcs.Email.Messages
{
    [Serializable, Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class FetchEmailHeaderResponse : Message
    {
        public FetchEmailHeaderResponse()
        {
        }
        /// <summary>
        /// Keeps the given list reference rather than copying it; with the empty constructor,
        /// EmailDtoList stays null.
        /// </summary>
        public FetchEmailHeaderResponse(List<EmailDto> emailDtoList)
        {
            this.EmailDtoList = emailDtoList;
        }
        public List<EmailDto> EmailDtoList { get; set; }
    }
}
