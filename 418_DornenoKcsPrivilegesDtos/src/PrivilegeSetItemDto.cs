using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using System.Linq;

namespace Dorneno.Kcs.Privileges.Dtos;

/// <summary>
/// Represents the scope of a privilege in a user privilege set item object.
/// </summary>
public enum PrivilegeScope
{
    /// <summary>
    /// Represents a user-specific privilege scope.
    /// </summary>
    UserSpecific,

    /// <summary>
    /// Represents a user group-specific privilege scope.
    /// </summary>
    UserGroupSpecific
}

/// <summary>
/// Represents an item set for a privilege set.
/// </summary>
[Schema(ClassType.Dto)]
[Serializable]
public class PrivilegeSetItemDto : BaseDto
{
    /// <summary>
    /// The privilege associated with the privilege set item.
    /// </summary>
    public PrivilegeDto? Privilege;

    /// <summary>
    /// The ID of the privilege set this item belongs to.
    /// </summary>
    public string? PrivilegeSetId;

    /// <summary>
    /// The entity associated with the privilege set item.
    /// </summary>
    public EntityDto? Entity;

    /// <summary>
    /// Indicates whether the privilege is allowed or denied.
    /// </summary>
    public Boolean? Allow;

    /// <summary>
    /// The date and time from which the privilege is valid.
    /// </summary>
    public DateTime? ValidFrom;

    /// <summary>
    /// The date and time until which the privilege is valid.
    /// </summary>
    public DateTime? ValidTo;

    /// <summary>
    /// Indicates whether the privilege is an override to the general privilege.
    /// </summary>
    public Boolean isOverrideToGeneral;

    /// <summary>
    /// The scope of the privilege.
    /// </summary>
    public PrivilegeScope PrivilegeScope;
}
