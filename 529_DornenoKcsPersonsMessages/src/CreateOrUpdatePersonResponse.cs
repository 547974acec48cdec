/*
 * Returns a person DTO and an ActionResult after a create-or-update. Each value lives in a private
 * field that its property reads and writes. The class carries the NoTransaction and
 * NoAuthenticationRequired attributes.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Persons.Dtos;
using System;

namespace Dorneno.Kcs.Persons.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class CreateOrUpdatePersonResponse : Message
    {
        private PersonDto personDto;

        public CreateOrUpdatePersonResponse()
        {
        }

        /// <summary>
        /// Sets only PersonDto; Result keeps its default value until something assigns it.
        /// </summary>
        public CreateOrUpdatePersonResponse(PersonDto personDto)
        {
            PersonDto = personDto;
        }

        public PersonDto PersonDto { get => personDto; set => personDto = value; }
        public ActionResult Result { get => result; set => result = value; }

        private ActionResult result;
    }
}
