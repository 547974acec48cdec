/*
 * Requests persons related to an entity, which is described by a single SearchRelatedObject that
 * the parameterless constructor leaves null.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Persons.Dtos;
using System;

namespace Dorneno.Kcs.Persons.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    public class SearchRelatedPersonToEntity : Message
    {
        public SearchRelatedPersonToEntity()
        {
        }

        public SearchRelatedObject SearchRelatedObject { get; set; }
    }
}
