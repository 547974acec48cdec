using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Users.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Users.Entities
{
    /// <summary>
    /// Named set of privilege items. Users reference a set through UserIdList.
    /// </summary>
    [Schema(ClassType.Table)]
    public class PrivilegeSet : Core.Entities.BaseEntity
    {
        private string name;
        /// <summary>
        /// These collections are not virtual, unlike the scalar properties.
        /// </summary>
        private IList<PrivilegeSetItem> privilegeSetItemList;  
        private IList<string> userIdList;

        /// <summary>
        /// Name of the privilege set.
        /// </summary>
        public virtual string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// <seealso cref="PrivilegeSetItem"/> for privileges in this list.
        /// </summary>
        public IList<PrivilegeSetItem> PrivilegeSetItemList
        {
            get
            {
                if (privilegeSetItemList == null)
                {
                    privilegeSetItemList = new List<PrivilegeSetItem>();
                }
                return privilegeSetItemList;
            }
            // Setting null is allowed. The next read replaces it with a new empty list.
            set { privilegeSetItemList = value; }
        }

        /// <summary>
        /// <seealso cref="User.Id"/> values of users linked to this privilege set.
        /// </summary>
        public IList<string> UserIdList
        {
            get
            {
                if (userIdList == null)
                {
                    userIdList = new List<string>();
                }
                return userIdList;
            }
            set { userIdList = value; }
        }


        /// <summary>
        /// Create a PrivilegeSet entity with the data from the specifed PrivilegeSetDto object.
        /// </summary>
        /// <param name="privilegeSetDto"></param>
        /// <returns></returns>
        public static PrivilegeSet FromDto(PrivilegeSetDto privilegeSetDto)
        {
            // UserIdList is not copied in either direction, so a round trip drops the linked user
            // ids.
            PrivilegeSet privilegeSet = null;

            if (privilegeSetDto != null)
            {
                privilegeSet = new PrivilegeSet();
                privilegeSet.Id = privilegeSetDto.Id;
                privilegeSet.Name = privilegeSetDto.Name;
                privilegeSet.LastChangedDate = privilegeSetDto.LastChangedDate;
                // If the DTO list is null, PrivilegeSetItem.FromDto returns null. The getter then
                // turns that into an empty list on first read.
                privilegeSet.PrivilegeSetItemList = PrivilegeSetItem.FromDto(privilegeSetDto.PrivilegeSetItemDtoList);
            }

            return privilegeSet;
        }

        /// <summary>
        /// Create a PrivilegeSetDto object with the data from the specified PrivilegeSet entity.
        /// </summary>
        /// <param name="privilegeSet"></param>
        /// <returns></returns>
        public static PrivilegeSetDto ToDto(PrivilegeSet privilegeSet)
        {
            PrivilegeSetDto privilegeSetDto = null;

            if (privilegeSet != null)
            {
                privilegeSetDto = new PrivilegeSetDto();

                privilegeSetDto.Id = privilegeSet.Id;
                privilegeSetDto.Name = privilegeSet.Name;
                privilegeSetDto.LastChangedDate = privilegeSet.LastChangedDate;
                // Reads through the getter, so the DTO always gets a list: an empty set gives an
                // empty list, never null.
                privilegeSetDto.PrivilegeSetItemDtoList = PrivilegeSetItem.ToDto(privilegeSet.PrivilegeSetItemList);
            }

            return privilegeSetDto;
        }

        /// <summary>
        /// Create a List of PrivilegeSet entities with the data from the specified
        /// List of PrivilegeSetDto objects.
        /// </summary>
        /// <param name="privilegeSetDtoList"></param>
        /// <returns></returns>
        public static List<PrivilegeSet> FromDto(IList<PrivilegeSetDto> privilegeSetDtoList)
        {
            List<PrivilegeSet> privilegeSetList = null;

            if (privilegeSetDtoList != null)
            {
                privilegeSetList = new List<PrivilegeSet>();

                foreach (PrivilegeSetDto privilegeSetDto in privilegeSetDtoList)
                {
                    privilegeSetList.Add(FromDto(privilegeSetDto));
                }
            }

            return privilegeSetList;
        }

        /// <summary>
        /// Create a List of PrivilegeSetDto objects with the data from the specified List
        /// of PrivilegeSet entities.
        /// </summary>
        /// <param name="privilegeSetList"></param>
        /// <returns></returns>
        public static List<PrivilegeSetDto> ToDto(IList<PrivilegeSet> privilegeSetList)
        {
            List<PrivilegeSetDto> privilegeSetDtoList = null;

            if (privilegeSetList != null)
            {
                privilegeSetDtoList = new List<PrivilegeSetDto>();

                foreach (PrivilegeSet privilegeSet in privilegeSetList)
                {
                    privilegeSetDtoList.Add(ToDto(privilegeSet));
                }
            }

            return privilegeSetDtoList;
        }
    }
}
