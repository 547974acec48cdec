using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Privileges.Dtos;

/// <summary>
/// Represents a privilege data object that contains general privileges and entity-specific privileges.
/// </summary>
[Schema(ClassType.Dto)]
[Serializable]
public class PrivilegeDataDto : BaseDto
{
    /// <summary>
    /// List of general privileges.
    /// </summary>
    public List<PrivilegeSetItemDto> GeneralPrivileges = new List<PrivilegeSetItemDto>();

    /// <summary>
    /// List of entity-specific privileges.
    /// </summary>
    public List<EntityPrivilegeDto> EntityPrivileges = new List<EntityPrivilegeDto>();
}
