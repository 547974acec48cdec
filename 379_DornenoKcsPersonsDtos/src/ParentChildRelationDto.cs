/*
 * Links a parent PersonDto to a child PersonDto, with a parent number and a start and end date.
 * The dates are non-nullable, so unset ones hold DateTime.MinValue.
 */
using System;
using Newtonsoft.Json;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Persons.Dtos
{
    [Schema(ClassType.Class)]
    [Serializable]
    public class ParentChildRelationDto : BaseDto
    {
        #region Field members

        public PersonDto Child;

        public DateTime EndDate;

        public PersonDto Parent;

        public int ParentNumber;

        public DateTime StartDate;

        #endregion

        #region Default constructor

        public ParentChildRelationDto()
        {
        }

        #endregion
    }
}
