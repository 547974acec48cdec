/*
 * Describes a functionary with start and end dates and a related organization. The
 * FunctionaryTypeOption members parallel the organization and person detail fields, with None
 * first.
 */
namespace Dorneno.Kcs.Organizations.Dtos
{
    using System;
    using System.Xml.Serialization;
    using Dorneno.Kcs.Core.Dtos;
    using Dorneno.Kcs.Core.Global;

    /// <summary>
    ///     This class is used to hold data for the FunctionaryDto.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class FunctionaryDto : BaseDto
    {
        public DateTime EndDate;

        public OrganizationDto NonNaturalPersonDto;

        public DateTime StartDate;

        public string FunctionaryType;

        /// <summary>
        /// An enum field with no initializer, so it defaults to None, the member with value zero.
        /// </summary>
        public FunctionaryTypeOption ObjectType;

        public OrganizationFunctionaryDto organizationFunctionaryDto;

        public PersonFunctionaryDto personFunctionaryDto;
    }

    public enum FunctionaryTypeOption
    {
        None,
        OrganizationFunctionary,
        PersonFunctionary
    }
}
