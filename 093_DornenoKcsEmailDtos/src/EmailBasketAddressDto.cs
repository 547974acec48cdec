/*
 * Wraps a single email address string as a serializable DTO with the shared schema attribute.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Email.Dtos {
    [Serializable]
    [Schema(ClassType.DTO)]
    public class EmailBasketAddressDto : BaseDto
    {
        public string EmailAddress;

        public EmailBasketAddressDto()
        {
        }
    }
}
