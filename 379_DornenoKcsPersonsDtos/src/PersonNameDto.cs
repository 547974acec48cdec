/*
 * Carries a person's name parts: gender, name usage, prefix, surname, royal title and a list of
 * first names. Enum fields default to their 0 member, so an unset Gender is Male and an unset
 * RoyalTitle is Baron, not Empty.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Persons.Dtos
{
    [Schema(ClassType.Class)]
    [Serializable]
    public class PersonNameDto : BaseDto
    {
        #region Field members

        public Gender Gender;

        [XmlElement(IsNullable = true)]
        public string GenderText;

        public NameUsage NameUsage;

        [XmlElement(IsNullable = true)]
        public string Prefix;

        public RoyalTitle RoyalTitle;

        [XmlElement(IsNullable = true)]
        public string Surname;

        #endregion

        public string GenderAnnotation { get; }

        public List<string> FirstNames = new List<string>();
        #region Default constructor

        public PersonNameDto()
        {
        }

        #endregion
    }
}
