/*
 * Describes one travel document with an id, type and description, and dates for its record period,
 * release and validity end. Every date is nullable, so any of them may be absent, and the class
 * does not derive from BaseDto.
 */
using System;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Persons.Dtos
{
    [Schema(ClassType.Class)]
    [Serializable]
    public class PersonTravelDocumentDto
    {
        #region Field members

        public string Id;

        public DateTime? StartDate;

        public DateTime? EndDate;

        public string DesignationDataResearch;

        public DateTime? ReleaseDate;

        public DateTime? ValidityEndDate;

        public string Type;

        public string Description;
        #endregion

        #region Default constructor

        public PersonTravelDocumentDto()
        {
        }

        #endregion

    }
}
