/*
 * Holds an administered person's record as public fields with no logic. Related nationality,
 * parent-child and partnership records are nested directly as DTOs, and each field starts at its
 * type's default.
 */
using System;
using System.Xml.Serialization;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Persons.Dtos
{
    [Schema(ClassType.Class)]
    [Serializable]
    public class AdministeredPersonDto
    {
        #region Field members

        public int AdministrativeNumber;

        public CivilStatus CivilStatus;

        /// <summary>
        /// Non-nullable DateTime fields in this class hold DateTime.MinValue until assigned.
        /// </summary>
        public DateTime CountryEntryDate;

        public DateTime CountryLeaveDate;

        public DateTime DateEndAdministration;

        public DateTime EntryDate;

        public bool HasForeignTravelDocument;

        public string MunicipalityId;

        public NationalityDto Nationality;

        public bool NoTravelDocumentAllowed;

        /// <summary>
        /// With IsNullable set, XmlSerializer writes a null PlaceOfBirth as an element marked
        /// xsi:nil instead of leaving it out.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string PlaceOfBirth;

        public string PlaceOfExpiration;

        public string ReasonEndAdministration;

        public string ResidenceCityId;

        public string ResidenceDescription;

        public bool Secret;

        /// <summary>
        /// Nullable, unlike AdministrativeNumber, so an absent number stays distinct from 0.
        /// </summary>
        public int? ServiceNumber;

        public DateTime StartDateResidence;

        #endregion

        /// <summary>
        /// Separate from PersonDto.PersonType; nothing here keeps the two in step.
        /// </summary>
        public PersonType PersonType;

        public ParentChildRelationDto ParentChildRelation;

        public PartnershipDto Partnership;

        public bool IsLocal;
        #region Default constructor

        public AdministeredPersonDto()
        {
        }

        #endregion
    }
}
