namespace Dorneno.Kcs.Organizations.Dtos
{
    using System;
    using System.Xml.Serialization;
    using Dorneno.Kcs.Core.Dtos;
    using Dorneno.Kcs.Core.Global;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>
    ///     This class is used to hold data for an organization functionary.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class OrganizationFunctionaryDto
    {
        /// <summary>
        /// Holds the full organization record, so its serialized form nests an entire organization.
        /// </summary>
        public OrganizationDto OrganizationDto;
    }
}
