/*
 * Pairs initials and a salutation with a nested PersonNameDto. Unlike PersonDetailsDto, it does
 * not derive from BaseDto, and it has no logic.
 */
using System;
using System.Xml.Serialization;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Persons.Dtos
{
    [Schema(ClassType.Class)]
    [Serializable]
    public class PersonAddressableNameDto
    {
        #region Field members

        [XmlElement(IsNullable = true)]
        public string Initials;

        public string Salutation;

        #endregion

        public PersonNameDto PersonNameDto;
        #region Default constructor

        public PersonAddressableNameDto()
        {
        }

        #endregion
    }
}
