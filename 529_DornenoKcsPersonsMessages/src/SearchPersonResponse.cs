/*
 * Returns the persons found by a search as a list of PersonDto, and is marked NoTransaction and
 * NoAuthenticationRequired.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Persons.Dtos;
using System.Collections.Generic;
using System;

namespace Dorneno.Kcs.Persons.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class SearchPersonResponse : Message
    {
        /// <summary>
        /// Leaves PersonDtoList null, so readers must handle a missing list as well as an empty
        /// one.
        /// </summary>
        public SearchPersonResponse()
        {
        }

        public SearchPersonResponse(List<PersonDto> personDtoList)
        {
            PersonDtoList = personDtoList;
        }

        public List<PersonDto> PersonDtoList { get; set; }
    }
}
