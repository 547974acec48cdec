using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Privileges.Dtos;

/// <summary>
/// Represents the type of privilege that can be applied to an entity or operation.
/// </summary>
public enum PrivilegeType
{
    /// <summary>
    /// General privilege that applies to various operations.
    /// </summary>
    General,

    /// <summary>
    /// Entity-specific privilege that applies to a specific entity.
    /// </summary>
    EntitySpecific,
    /// <summary>
    /// Added after EntitySpecific, so existing numeric values of General (0) and EntitySpecific (1)
    /// stay unchanged; inserting a member before it would shift the stored or serialized values.
    /// </summary>
    GeneralEntitySpecific
}

/// <summary>
/// Represents the type of access for a privilege.
/// </summary>
public enum PrivilegeAccessType
{
    /// <summary>
    /// Represents an operation-level access privilege.
    /// </summary>
    Operation,

    /// <summary>
    /// Represents the privilege to access all data within an application.
    /// </summary>
    Data
}

/// <summary>
/// Describes one privilege: an operation or data access, optionally tied to an entity. NameKey and
/// DescriptionKey sit alongside their resolved values, so both may be carried; any field may be
/// null except the enums, which default to General, the first OperationType value and Operation.
/// </summary>
[Schema(ClassType.Dto)]
[Serializable]
public class PrivilegeDto : BaseDto
{
    /// <summary>
    /// Type of privilege.
    /// </summary>
    public PrivilegeType PrivilegeType;

    /// <summary>
    /// Name key input value.
    /// </summary>
    public string? NameKey;

    /// <summary>
    /// Name of the privilege.
    /// </summary>
    public string? NameValue;

    /// <summary>
    /// Description key.
    /// </summary>
    public string? DescriptionKey;

    /// <summary>
    /// Description of the privilege.
    /// </summary>
    public string? DescriptionValue;

    /// <summary>
    /// Operation which is associated with the privilege.
    /// </summary>
    public OperationType OperationType;

    /// <summary>
    /// Entity associated with the privilege.
    /// </summary>
    public EntityDto? Entity;

    /// <summary>
    /// Type of access for the privilege.
    /// </summary>
    public PrivilegeAccessType AccessType;
}
