/*
 * Requests an update of a person from a PersonDto kept in a private field behind the PersonDto
 * property. The class is tagged as a Person Update message.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Persons.Dtos;
using System;

namespace Dorneno.Kcs.Persons.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    [Domain(EntityFqdn.Person, MessageActionType.Update)]

    public class UpdatePersonRequest : Message
    {
        private PersonDto personDto;

        public UpdatePersonRequest()
        {

        }

        public UpdatePersonRequest(PersonDto personDto)
        {
            PersonDto = personDto;
        }

        /// <summary>
        /// The blank line below does not detach the attribute, so ContentToBeLogged still applies
        /// to PersonDto.
        /// </summary>
        [ContentToBeLogged]

        public PersonDto PersonDto { get => personDto; set => personDto = value; }
    }
}
