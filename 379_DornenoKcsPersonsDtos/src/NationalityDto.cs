/*
 * Holds one nationality record as public fields on a BaseDto subclass, with no logic. Gaining and
 * losing the nationality each pair a nullable date with an int reason code.
 */
using System;
using System.Xml.Serialization;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Persons.Dtos
{
    [Schema(ClassType.Class)]
    [Serializable]
    public class NationalityDto : BaseDto
    {
        #region Field members

        [XmlElement(IsNullable = true)]
        public string CountryId;

        public DateTime? DateLossNationality;

        public DateTime? DateObtainingNationality;

        public bool IndicationSpecialCitizen;

        /// <summary>
        /// Reason codes read 0 when unset, while the dates read null.
        /// </summary>
        public int ReasonLossNationality;

        public int ReasonObtainingNationality;

        #endregion

        #region Default constructor

        public NationalityDto()
        {
        }

        #endregion
    }
}
