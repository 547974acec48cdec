/*
 * Holds a role's name and description, plus two strings for the ids of member users and user
 * groups, and converts roles to and from RoleDto singly or in lists. The converters copy only Id,
 * LastChangedDate, Name and Description, so UserIds and UserGroupIds are not carried across in
 * either direction. Null input yields null, and the list forms map element by element.
 */
using System.Collections.Generic;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Users.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Users.Entities
{
    [Schema(ClassType.Table)]
    public class Role : BaseEntity
    {
        #region Properties

        private string name;
        private string description;

        public virtual string Name
        {
            get { return name; }
            set { name = value; }
        }

        public virtual string Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// Id of users that are members of this role
        /// </summary>
        public string UserIds { get; set; }

        /// <summary>
        /// Id of usergroups that are members of this role
        /// </summary>
        public string UserGroupIds { get; set; }

        #endregion Properties

        /// <summary>
        /// Each call builds a new DTO, and a null role gives null rather than an empty DTO.
        /// </summary>
        public static RoleDto ToDto(Role role)
        {
            RoleDto roleDto = null;

            if (role != null)
            {
                roleDto = new RoleDto();
                roleDto.Id = role.Id;
                roleDto.LastChangedDate = role.LastChangedDate;
                roleDto.Name = role.Name;
                roleDto.Description = role.Description;
            }

            return roleDto;
        }

        /// <summary>
        /// UserIds and UserGroupIds stay null on the new role.
        /// </summary>
        public static Role FromDto(RoleDto roleDto)
        {
            Role role = null;

            if (roleDto != null)
            {
                role = new Role();
                role.Id = roleDto.Id;
                role.LastChangedDate = roleDto.LastChangedDate;
                role.Name = roleDto.Name;
                role.Description = roleDto.Description;
            }

            return role;
        }

        /// <summary>
        /// Order and count are kept; a null element maps to a null entry because ToDto returns null
        /// for it.
        /// </summary>
        public static List<RoleDto> ToDto(IList<Role> roleList)
        {
            List<RoleDto> roleDtoList = null;

            if (roleList != null)
            {
                roleDtoList = new List<RoleDto>();
                foreach (Role role in roleList)
                {
                    roleDtoList.Add(ToDto(role));
                }
            }

            return roleDtoList;
        }

        /// <summary>
        /// This overload accepts List, not IList, unlike the ToDto list overload; null input
        /// returns null and empty input returns an empty list.
        /// </summary>
        public static List<Role> FromDto(List<RoleDto> roleDtoList)
        {
            List<Role> roleList = null;

            if (roleDtoList != null)
            {
                roleList = new List<Role>();
                foreach (RoleDto roleDto in roleDtoList)
                {
                    roleList.Add(FromDto(roleDto));
                }
            }

            return roleList;
        }
    }
}
