using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Privileges.Dtos;

/// <summary>
/// Data Transfer Object for User Group Privilege Sets.
/// Represents a collection of privileges assigned to a user group.
/// </summary>
[Schema(ClassType.Dto)]
[Serializable]
public class UserGroupPrivilegeSetDto : BaseDto
{
    /// <summary>
    /// The ID of the user group that this privilege set is assigned to.
    /// </summary>
    public string? UserGroupId;

    /// <summary>
    /// The privilege set containing a collection of privileges that are granted
    /// to all members of the user group.
    /// </summary>
    public PrivilegeSetDto? PrivilegeSet;
}
