using System;

using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Core.Entities
{
    /// <summary>
    /// Country reference data with a numeric code, an ISO code and a validity window.
    /// </summary>
    [Schema(ClassType.Entity)]
    public class Country : BaseEntity
    {
        #region Fields
        /// <summary>
        /// Zero is the default when no code is set.
        /// </summary>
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
        /// Returns null for a null country. The validity dates are not copied from the entity. Both
        /// are set to the current time, so the DTO always gets a start equal to the end, taken at
        /// conversion time.
        /// </summary>
        public static CountryDto ToDto(Country country)
        {
            CountryDto countryDto = null;
            if (country != null)
            {
                countryDto = new CountryDto();
                countryDto.Id = country.Id;
                countryDto.Code = country.Code;
                countryDto.CodeIso = country.CodeIso;
                countryDto.EndDateValidity = System.DateTime.Now;
                countryDto.Name = country.Name;
                countryDto.StartDateValidity = System.DateTime.Now;
            }
            return countryDto;
        }
        /// <summary>
        /// As in ToDto, the validity dates are not taken from the DTO. Both become DateTime.Now, so
        /// the stored dates are lost on every conversion.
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
                country.EndDateValidity = DateTime.Now;
                country.Name = countryDto.Name;
                country.StartDateValidity = DateTime.Now;
            }
            return country;
        }

        #endregion
    }
}
