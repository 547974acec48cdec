using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Users.Dtos;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Users.Entities
{
    /// <summary>
    /// Privilege definition. The name and description are held as keys rather than as display text.
    /// </summary>
    [Schema(ClassType.Table)]
    public class Privilege : BaseEntity
    {
        public virtual PrivilegeType PrivilegeType { get; set; }

        public virtual string NameKey { get; set; }

        public virtual string DescriptionKey { get; set; }

        public virtual OperationType OperationType { get; set; }

        /// <summary>
        /// Fully qualified so it is not confused with the Entity property of the same name.
        /// </summary>
        public virtual Core.Entities.Entity Entity { get; set; }

        public virtual PrivilegeAccessType AccessType { get; set; }

        /// <summary>
        /// Create a Privilege entity with the data from the specifed PrivilegeDto object.
        /// </summary>
        /// <param name="privilegeDto"></param>
        /// <returns></returns>
        public static Privilege FromDto(PrivilegeDto privilegeDto)
        {
            Privilege privilege = null;
            if (privilegeDto != null)
            {
                privilege = new Privilege();
                privilege.Id = privilegeDto.Id;
                privilege.PrivilegeType = privilegeDto.PrivilegeType;
                privilege.NameKey = privilegeDto.NameKey;
                privilege.DescriptionKey = privilegeDto.DescriptionKey;
                privilege.OperationType = privilegeDto.OperationType;
                // The unqualified Entity resolves to the type Core.Entities.Entity here, not to
                // this property. A null DTO Entity is passed on to Entity.FromDto as it is.
                privilege.Entity = Entity.FromDto(privilegeDto.Entity);
                privilege.AccessType = privilegeDto.AccessType;
            }

            return privilege;
        }

        /// <summary>
        /// Create a PrivilegeDto object with the data from the specified Privilege entity.
        /// </summary>
        /// <param name="privilege"></param>
        /// <returns></returns>
        public static PrivilegeDto ToDto(Privilege privilege)
        {
            // LastChangedDate is not copied in either direction, so it does not survive a round
            // trip.
            PrivilegeDto privilegeDto = null;

            if (privilege != null)
            {
                privilegeDto = new PrivilegeDto();

                privilegeDto.Id = privilege.Id;
                privilegeDto.PrivilegeType = privilege.PrivilegeType;
                privilegeDto.NameKey = privilege.NameKey;
                privilegeDto.DescriptionKey = privilege.DescriptionKey;
                privilegeDto.OperationType = privilege.OperationType;
                privilegeDto.Entity = Core.Entities.Entity.ToDto(privilege.Entity);
                // EntityId is filled in only when an Entity maps to a DTO; otherwise it keeps the
                // DTO's default value.
                if(privilegeDto.Entity != null)
                {
                    privilegeDto.EntityId = privilegeDto.Entity.EntityId;
                }
                privilegeDto.AccessType = privilege.AccessType;
            }

            return privilegeDto;
        }

        /// <summary>
        /// Create a List of Privilege entities with the data from the specified
        /// List of PrivilegeDto objects.
        /// </summary>
        /// <param name="privilegeDtoList"></param>
        /// <returns></returns>
        public static List<Privilege> FromDto(IList<PrivilegeDto> privilegeDtoList)
        {
            List<Privilege> privilegeList = null;

            if (privilegeDtoList != null)
            {
                privilegeList = new List<Privilege>();
                foreach (PrivilegeDto privilegeDto in privilegeDtoList)
                {
                    privilegeList.Add(FromDto(privilegeDto));
                }
            }

            return privilegeList;
        }

        /// <summary>
        /// Create a List of PrivilegeDto objects with the data from the specified List
        /// of Privilege entities.
        /// </summary>
        /// <param name="privilegeList"></param>
        /// <returns></returns>
        public static List<PrivilegeDto> ToDto(IList<Privilege> privilegeList)
        {
            List<PrivilegeDto> privilegeDtoList = null;

            if (privilegeList != null)
            {
                privilegeDtoList = new List<PrivilegeDto>();
                foreach (Privilege privilege in privilegeList)
                {
                    privilegeDtoList.Add(ToDto(privilege));
                }
            }

            return privilegeDtoList;
        }
    }
}
