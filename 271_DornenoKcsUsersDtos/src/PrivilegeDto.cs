/*
 * Privilege record plus two enums that classify it by reach (general, entity or both) and by kind
 * of access (operation or data).
 */
using System;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;


namespace Dorneno.Kcs.Users.Dtos
{
    /// <summary>
    /// Members have no explicit values, so General is 0, EntitySpecific 1 and GeneralEntitySpecific
    /// 2, and an unset field reads as General.
    /// </summary>
    public enum PrivilegeType
    {
        General,		// General privilege
        EntitySpecific,	// Entity privilege
        GeneralEntitySpecific // General and entity privilege
    }

    public enum PrivilegeAccessType
    {
        Operation,	//Operation privilege
        Data		//Data privilege
    }

    [System.Serializable()]
    [Schema(ClassType.Data)]
    public class PrivilegeDto : BaseDto
    {
        #region Variables
        public PrivilegeType PrivilegeType;
        public string NameKey;
        public string NameValue;
        public string DescriptionKey;
        public string DescriptionValue;
        public OperationType OperationType;
        public EntityDto Entity;
        public string EntityId;
        public PrivilegeAccessType AccessType;
        #endregion
    }
}
