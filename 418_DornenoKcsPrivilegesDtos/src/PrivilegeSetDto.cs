using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Privileges.Dtos;

/// <summary>
/// Represents a privilege set that contains a collection of privilege set items.
/// </summary>
[Schema(ClassType.Dto)]
[Serializable]
public class PrivilegeSetDto : BaseDto
{
    /// <summary>
    /// Name of the privilege set.
    /// </summary>
    public string? Name;

    /// <summary>
    /// Collection of privilege set items associated with the privilege set.
    /// </summary>
    public List<PrivilegeSetItemDto>? PrivilegeSetItemDtoList;

    /// <summary>
    /// Collection of user IDs associated with the privilege set.
    /// </summary>
    public List<string>? UserIdDtoList;

    /// <summary>
    /// Collection of user group IDs associated with the privilege set.
    /// </summary>
    public List<string>? UserGroupIdList = new List<string>();

    /// <summary>
    /// Privilege data object that contains general privileges and entity-specific privileges.
    /// </summary>
    public PrivilegeDataDto PrivilegeData = new PrivilegeDataDto();
}
