using Dorneno.Kcs.Core.Global;
using System;
using System.Xml.Serialization;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// This class is used to represent the address information.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class AddressDto : BaseDto
    {
        /// <summary>
        /// City.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string City;

        /// <summary>
        /// Zip Code
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ZipCode;

        /// <summary>
        /// Address Addition
        /// </summary>
        public string HouseNumberAddition;

        /// <summary>
        /// House number.
        /// </summary>
        public Nullable<int> HouseNumber;

        /// <summary>
        /// Street name.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string StreetName;

        /// <summary>
        /// The state this person is living in.
        /// </summary>
        public string State;

        /// <summary>
        /// Country
        /// </summary>
        public CountryDto Country;

        /// <summary>
        /// POBox. This is used when the house is missing
        /// </summary>
        public string POBoxNumber;

        /// <summary>
        /// Answer Number
        /// </summary>
        public string AnswerNumber;
    }
}
