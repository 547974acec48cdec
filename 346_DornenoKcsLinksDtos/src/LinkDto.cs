/*
 * Serializable data transfer object holding a link's title, description, URL, related entity kind,
 * creator, dashboard flag and local group privilege, on top of what BaseDto carries.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Links.Dtos
{
    /// <summary>
    /// Represents a link that can be shown on the dashboard.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class LinkDto : BaseDto
    {
        public string Title;

        public string Description;

        public string Url;

        /// <summary>
        /// Newtonsoft.Json writes and reads this enum by member name, not number; it starts as
        /// None.
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public EntityFqdn RelatedEntityFqdn = EntityFqdn.None;

        public string CreatedById;

        /// <summary>
        /// Starts false, so a link stays off the dashboard unless set.
        /// </summary>
        public bool ShowOnDashboard = false;

        public string ManageLocalGroupPrivilege;
    }
}
