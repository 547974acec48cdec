using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Privileges.Dtos;

/// <summary>
/// Data Transfer Object for User Group Privileges.
/// Manages privileges at the user group level (permissions for all members of a user group).
/// </summary>
[Schema(ClassType.Dto)]
[Serializable]
public class UserGroupPrivilegeDto : BaseDto
{
    /// <summary>
    /// The privilege being assigned or revoked from the user group.
    /// </summary>
    public PrivilegeDto? Privilege;

    /// <summary>
    /// Indicates whether the privilege is allowed (true) or denied (false).
    /// </summary>
    public bool Allow;

    /// <summary>
    /// The date and time from which the user group privilege becomes valid.
    /// </summary>
    public DateTime? ValidFrom;

    /// <summary>
    /// The date and time until which the user group privilege remains valid.
    /// </summary>
    public DateTime? ValidTo;

    /// <summary>
    /// The entity that this privilege is associated with.
    /// </summary>
    public EntityDto? Entity;

    /// <summary>
    /// The ID of the user group that receives this privilege.
    /// This privilege applies to all members of this user group.
    /// </summary>
    public string? UserGroupId;
}
