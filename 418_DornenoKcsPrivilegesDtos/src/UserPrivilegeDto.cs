using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Privileges.Dtos;

/// <summary>
/// Data Transfer Object for User Privileges.
/// Manages privileges at the individual user level (personal permissions).
/// </summary>
[Schema(ClassType.Dto)]
[Serializable]
public class UserPrivilegeDto : BaseDto
{
    /// <summary>
    /// The privilege being assigned or revoked from the user.
    /// </summary>
    public PrivilegeDto? Privilege;

    /// <summary>
    /// Indicates whether the privilege is allowed (true) or denied (false).
    /// </summary>
    public bool Allow;

    /// <summary>
    /// The date and time from which the user privilege becomes valid.
    /// </summary>
    public DateTime? ValidFrom;

    /// <summary>
    /// The date and time until which the user privilege remains valid.
    /// </summary>
    public DateTime? ValidTo;

    /// <summary>
    /// The entity that this privilege is associated with.
    /// </summary>
    public EntityDto? Entity;

    /// <summary>
    /// The ID of the user who receives this privilege.
    /// </summary>
    public string? UserId;
}
