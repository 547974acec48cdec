/*
 * Response message returning results as a list of EmailDto.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Email.Dtos;
using System;
using System.Collections.Generic;
namespace Dorneno.Kcs.Email.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class SearchEmailResponse : Message
    {
        public SearchEmailResponse()
        {
        }
        /// <summary>
        /// Keeps the caller's list reference without copying it; the empty constructor leaves
        /// EmailDtoList null rather than as an empty list.
        /// </summary>
        public SearchEmailResponse(List<EmailDto> emailDtoList)
        {
            this.EmailDtoList = emailDtoList;
        }
        public List<EmailDto> EmailDtoList { get; set; }
    }
}
