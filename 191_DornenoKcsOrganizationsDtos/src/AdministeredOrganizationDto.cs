/*
 * Holds the details of an administered organization. Unlike most types here, it does not derive
 * from BaseDto.
 */
namespace Dorneno.Kcs.Organizations.Dtos
{
    using System;
    using System.Xml.Serialization;
    using Dorneno.Kcs.Core.Global;

    /// <summary>
    ///     Details of Administered Organization
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class AdministeredOrganizationDto
    {
        public DateTime DateContinuation;

        /// <summary>
        /// Nullable, so a missing identification stays null rather than becoming zero.
        /// </summary>
        public decimal? Identification;

        public string LegalForm;

        public string StatutorySeat;
    }
}
