namespace Dorneno.Kcs.Organizations.Dtos
{
    using System;
    using System.Xml.Serialization;
    using Dorneno.Kcs.Core.Global;

    /// <summary>
    ///     This class is used to hold other foreign organization data
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class OtherForeignOrganizationDto
    {
        /// <summary>
        /// The only field, a plain string with no format check.
        /// </summary>
        public string OtherForeignIdentification;
    }
}
