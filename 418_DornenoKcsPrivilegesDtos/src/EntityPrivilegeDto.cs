using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Privileges.Dtos;

#pragma warning disable AV1708 // Type name contains term that is not a meaningful distinction

/// <summary>
/// Represents a PrivilegeSet with its PrivilegeItemSetens with Entity Fqdn.
/// This DTO groups the privileges by Entity Fqdn.
/// </summary>
[Schema(ClassType.Dto)]
[Serializable]
public class EntityPrivilegeDto : BaseDto
{
    /// <summary>
    /// Entity Fqdn. Unique key for the privilege set item.
    /// </summary>
    public string? EntityFqdn;

    /// <summary>
    /// List of privilege items associated with the privilege set.
    /// </summary>
    public List<PrivilegeSetItemDto> privilegeItems = new List<PrivilegeSetItemDto>();
}

#pragma warning restore AV1708 // Type name contains term that is not a meaningful distinction
