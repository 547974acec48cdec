/*
 * Carries a person DTO to be created or updated, together with a RecordOperationMode and a flag
 * for assigning the caller id. The class is tagged as a Person Update message.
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
    public class CreateOrUpdatePersonRequest : Message
    {
        private PersonDto personDto;
        public CreateOrUpdatePersonRequest()
        {

        }

        /// <summary>
        /// Sets all three values through their property setters, so the DTO ends up in the
        /// personDto backing field.
        /// </summary>
        public CreateOrUpdatePersonRequest(PersonDto personDto, RecordOperationMode mode, bool assignCallerId)
        {
            PersonDto = personDto;
            Mode = mode;
            AssignCallerId = assignCallerId;
        }

        [ContentToBeLogged]
        public PersonDto PersonDto { get => personDto; set => personDto = value; }
        public RecordOperationMode Mode { get; set; }
        public bool AssignCallerId { get; set; }
    }
}
