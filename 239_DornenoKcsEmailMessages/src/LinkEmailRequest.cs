/*
 * Request message for linking an e-mail, carrying a LinkEmailDto, person and organization DTOs and
 * a RecordOperationMode.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Organizations.Dtos;
using Dorneno.Kcs.Persons.Dtos;
using System;
namespace Dorneno.Kcs.Email.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    [Domain(EntityFqdn.LinkToEntity, MessageActionType.Link)]
    public class LinkEmailRequest : Message
    {
        public LinkEmailDto LinkEmailDto { get; set; }
        public PersonDto PersonDto { get; set; }
        public OrganizationDto OrganizationDto { get; set; }
        /// <summary>
        /// This is an enum, so a new instance holds the enum's default zero value until it is set.
        /// </summary>
        public RecordOperationMode OperationMode { get; set; }
        public LinkEmailRequest()
        {
        }
    }
}
