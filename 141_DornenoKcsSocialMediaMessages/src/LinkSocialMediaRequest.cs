using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Organizations.Dtos;
using Dorneno.Kcs.Persons.Dtos;
using Dorneno.Kcs.SocialMedia.Dtos;
using System;

namespace Dorneno.Kcs.SocialMedia.Messages
{
    /// <summary>
    /// Links a social media message to a person or an organisation, creating or updating the link
    /// according to OperationMode.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Message)]
    [Domain(EntityFqdn.SocialMedia, MessageActionType.Update)]
    public class LinkSocialMediaRequest : Message
    {
        /// <summary>
        /// This property gets and sets the link social media dto.
        /// </summary>
        public LinkSocialMediaDto LinkSocialMediaDto { get; set; }

        /// <summary>
        /// This property gets and sets the person dto.
        /// </summary>
        public PersonDto PersonDto { get; set; }

        /// <summary>
        /// This property gets and sets the organization dto.
        /// </summary>
        public OrganizationDto OrganizationDto { get; set; }

        /// <summary>
        /// This property gets and sets the create/update operation mode.
        /// </summary>
        public RecordOperationMode OperationMode { get; set; }
    }
}
