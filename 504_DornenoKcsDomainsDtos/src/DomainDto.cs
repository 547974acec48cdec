/*
 * Data transfer shapes for domains: a configuration record with its fields and screens, a wrapper
 * list of such configurations, and a domain record built on BaseDto that carries handlers, related
 * entities and field data. The handler type and the domain's related entity type are marked for
 * Json.NET to write as enum member names.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Dorneno.Kcs.Domains.Dtos
{
    #region DomainConfigurationDto

    [Serializable]
    [Schema(ClassType.ServiceResult)]
    public class DomainConfigurationDto
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string Letter { get; set; }

        public string Color { get; set; }

        public List<FieldDto> Fields { get; set; }

        public List<ScreenDto> Screens { get; set; }
    }
    #endregion
    #region DomainDto
    [Serializable]
    [Schema(ClassType.ServiceResult)]
    public class DomainDto : BaseDto
    {
        public string Type { get; set; }

        public List<DomainHandlerDto> HandlerList { get; set; }
        public string CurrentHandlerTextList { get; set; }
        public List<DomainRelatedEntityDto> RelatedEntityList { get; set; }

        /// <summary>
        /// A public field rather than a property, starting as Invalid until a caller assigns a real
        /// entity.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public EntityFqdn RelatedEntityFqdn = EntityFqdn.Invalid;

        public List<DomainFieldDataDto> FieldDataList { get; set; }
    }
    #endregion

    [Serializable]
    [Schema(ClassType.ServiceResult)]
    public class DomainRelatedEntityDto
    {
        public string DomainId { get; set; }
        /// <summary>
        /// Unlike RelatedEntityFqdn, this enum has no converter attribute of its own.
        /// </summary>
        public EntityFqdn EntityType { get; set; }
        public string EntityId { get; set; }
        public string ObjectSource { get; set; }
    }
    public class DomainConfigurationListDto
    {
        public List<DomainConfigurationDto> Domains { get; set; }
    }
    public class DomainFieldDataDto
    {
        public string FieldId { get; set; }
        public string SubFieldId { get; set; }
        public FieldDataType FieldType { get; set; }
        public string Title { get; set; }
        public string Data { get; set; }
        public string DataType { get; set; }
    }
    #region Domain Handler DTo
    /// <summary>
    /// Values are fixed explicitly, so reordering members does not change stored numbers; None is
    /// 0, the default for an unassigned field.
    /// </summary>
    public enum HandlerType
    {
        None = 0,
        Employee = 1,
        Department = 2,
        Mailbox = 3
    }

    [Serializable]
    [Schema(ClassType.ServiceResult)]
    public class DomainHandlerDto
    {
        public string HandlerId { get; set; }

        /// <summary>
        /// Typed as the base class, so any BaseDto subclass can be assigned here.
        /// </summary>
        public BaseDto HandlerObject;

        [JsonConverter(typeof(StringEnumConverter))]
        public HandlerType HandlerType;
    }
    #endregion
}
