using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Privileges.Dtos;

/// <summary>
/// Data Transfer Object for User Privilege Sets.
/// Represents a collection of privileges assigned to an individual user.
/// </summary>
[Schema(ClassType.Dto)]
[Serializable]
public class UserPrivilegeSetDto : BaseDto
{
    /// <summary>
    /// The ID of the user that this privilege set is assigned to.
    /// </summary>
    public string? UserId;

    /// <summary>
    /// The privilege set containing a collection of privileges that are granted
    /// specifically to this user.
    /// </summary>
    public PrivilegeSetDto? PrivilegeSet;
}
