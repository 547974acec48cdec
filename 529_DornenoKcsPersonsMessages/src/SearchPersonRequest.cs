/*
 * Requests a person search described by a SearchDto, with SourceLocation as an extra string. The
 * DTO property is marked ContentToBeLogged, and the class is tagged as a Person Search message.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Persons.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    [Domain(EntityFqdn.Person, MessageActionType.Search)]
    public class SearchPersonRequest : Message
    {
        public SearchPersonRequest()
        {

        }

        public SearchPersonRequest(SearchDto searchDto)
        {
            SearchDto = searchDto;
        }

        [ContentToBeLogged]
        public SearchDto SearchDto { get; set; }
        public string SourceLocation { get; set; }
    }
}
