namespace Dorneno.Kcs.Organizations.Dtos
{
    using System;
    using System.Xml.Serialization;
    using Dorneno.Kcs.Core.Dtos;
    using Dorneno.Kcs.Core.Global;

    /// <summary>
    ///     Trade name information of an organization.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class TradeNameDto : BaseDto
    {
        /// <summary>
        /// Both names are plain strings; nothing here requires either one to be set.
        /// </summary>
        public string Name;

        public string ShortName;
    }
}
