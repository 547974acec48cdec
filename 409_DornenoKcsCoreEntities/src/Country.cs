/*
 * Converts country records between the Country entity and CountryDto. The entity keeps its
 * validity dates nullable, while the DTO uses default(DateTime) to mean no date, so the two
 * methods translate null to default(DateTime) and back. A null argument to either method returns
 * null.
 */
using System;

using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Core.Entities
{
    [Schema(ClassType.Entity)]
    public class Country : BaseEntity
    {
        #region Fields
        int code = 0;
        string codeIso;
        DateTime? endDateValidity = null;
        string name;
        DateTime? startDateValidity = null;
        #endregion

        #region Properties

        public virtual int Code
        {
            get { return code; }
            set { code = value; }
        }
        public virtual string CodeIso
        {
            get { return codeIso; }
            set { codeIso = value; }
        }
        public virtual DateTime? EndDateValidity
        {
            get { return endDateValidity; }
            set { endDateValidity = value; }
        }
        public virtual string Name
        {
            get { return name; }
            set { name = value; }
        }
        public virtual DateTime? StartDateValidity
        {
            get { return startDateValidity; }
            set { startDateValidity = value; }
        }
        #endregion

        #region Public Methods


        /// <summary>
        /// Returns null for a null country. The validity dates are copied from the entity; an open
        /// (null) date becomes the DTO's empty date.
        /// </summary>
        public static CountryDto ToDto(Country country)
        {
            CountryDto countryDto = null;
            // Id is the only BaseEntity member copied. LastChangedDate, Disabled and ObjectSource
            // are left out of the DTO.
            if (country != null)
            {
                countryDto = new CountryDto();
                countryDto.Id = country.Id;
                countryDto.Code = country.Code;
                countryDto.CodeIso = country.CodeIso;
                // Example: an EndDateValidity of null goes out as default(DateTime), and FromDto
                // reads that back as null.
                countryDto.EndDateValidity = country.EndDateValidity.GetValueOrDefault();
                countryDto.Name = country.Name;
                countryDto.StartDateValidity = country.StartDateValidity.GetValueOrDefault();
            }
            return countryDto;
        }
        /// <summary>
        /// As in ToDto, the validity dates are taken from the DTO; an empty
        /// date stays open (null).
        /// </summary>
        public static Country FromDto(CountryDto countryDto)
        {
            Country country = null;
            if (countryDto != null)
            {
                country = new Country();

                country.Id = countryDto.Id;
                country.Code = countryDto.Code;
                country.CodeIso = countryDto.CodeIso;
                // The comparison cannot tell an open date from a DTO date that really equals
                // default(DateTime). Both become null here, so that value cannot be kept as a real
                // validity bound.
                country.EndDateValidity = countryDto.EndDateValidity == default(DateTime) ? (DateTime?)null : countryDto.EndDateValidity;
                country.Name = countryDto.Name;
                // Same rule as the end date, applied on its own, so one bound can be open while
                // the other is set.
                country.StartDateValidity = countryDto.StartDateValidity == default(DateTime) ? (DateTime?)null : countryDto.StartDateValidity;
            }
            return country;
        }

        #endregion
    }
}
