namespace Dorneno.Kcs.Organizations.Dtos
{
    using System;
    using System.Xml.Serialization;
    using Dorneno.Kcs.Core.Global;

    /// <summary>
    ///     This class is used to hold data for a person functionary.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class PersonFunctionaryDto
    {
        /// <summary>
        /// The person is referenced only by this string id.
        /// </summary>
        public string PersonId;
    }
}
