/*
 * Holds a user's personal details, log-on credentials, group memberships, settings, privilege sets
 * and individual privileges, and converts users to and from UserDto. Collection properties create
 * an empty list on first read, so callers going through them get an empty list rather than null.
 * ToDto and FromDto hand each collection and UserInfo to that type's own converter, and the list
 * overloads apply them element by element. A null user or DTO converts to null.
 */
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Users.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Users.Entities
{
    [Schema(ClassType.Table)]
    public class User : BaseEntity
    {
        #region Properties

        private string firstName;
        private string surname;
        private string logOnName;
        /// <summary>
        /// ToDto and FromDto copy this value verbatim; this class does nothing else with it.
        /// </summary>
        private string logOnPassword;
        /// <summary>
        /// The four list fields start null and are filled lazily by their getters; ToDto reads two
        /// of them directly, so their null state matters there.
        /// </summary>
        private IList<UserPrivilegeSet> userPrivilegeSetList;
        private IList<UserSettings> userSettingsList;
        private IList<UserPrivilege> userPrivilegeList;
        private string address;
        private string zipcode;
        private string city;
        private string phoneNumber;
        private IList<UserGroup> userGroupList;
        private UserInfo userInfo;
        private string emailAddress;

        public virtual string FirstName
        {
            get { return firstName; }
            set { firstName = value; }
        }

        public virtual string Surname
        {
            get { return surname; }
            set { surname = value; }
        }

        public virtual string LogOnName
        {
            get { return logOnName; }
            set { logOnName = value; }
        }

        public virtual string LogOnPassword
        {
            get { return logOnPassword; }
            set { logOnPassword = value; }
        }

        public virtual IList<UserPrivilegeSet> UserPrivilegeSetList
        {
            get
            {
                // The first read stores a new empty list, so later reads return the same instance
                // and items added through it are kept.
                if (userPrivilegeSetList == null)
                    userPrivilegeSetList = new List<UserPrivilegeSet>();

                return userPrivilegeSetList;
            }
            // A setter can still store null; the next read then replaces it with a fresh empty
            // list.
            set { userPrivilegeSetList = value; }
        }

        public virtual IList<UserSettings> UserSettingsList
        {
            get
            {
                if (userSettingsList == null)
                {
                    userSettingsList = new List<UserSettings>();
                }
                return userSettingsList;
            }
            set { userSettingsList = value; }
        }

        public virtual IList<UserPrivilege> UserPrivilegeList
        {
            get
            {
                if (userPrivilegeList == null)
                    userPrivilegeList = new List<UserPrivilege>();

                return userPrivilegeList;
            }
            set { userPrivilegeList = value; }
        }

        public virtual string Address
        {
            get { return address; }
            set { address = value; }
        }

        public virtual string ZipCode
        {
            get { return zipcode; }
            set { zipcode = value; }
        }

        public virtual string City
        {
            get { return city; }
            set { city = value; }
        }

        public virtual string PhoneNumber
        {
            get { return phoneNumber; }
            set { phoneNumber = value; }
        }

        public virtual IList<UserGroup> UserGroupList
        {
            get
            {
                if (userGroupList == null)
                    userGroupList = new List<UserGroup>();

                return userGroupList;
            }
            set { userGroupList = value; }
        }

        /// <summary>
        /// UserInfo has no lazy default and stays null until set.
        /// </summary>
        public virtual UserInfo UserInfo
        {
            get { return userInfo; }
            set { userInfo = value; }
        }

        public virtual string EmailAddress
        {
            get { return emailAddress; }
            set { emailAddress = value; }
        }

        #endregion Properties


        /// <summary>
        /// Create a UserDto object with the data from the specified User entity.
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public static UserDto ToDto(User user)
        {
            // The DTO starts as null, so a null user returns null without allocating a DTO.
            UserDto userDto = null;

            if (user != null)
            {
                userDto = new UserDto();

                // Id and LastChangedDate come from BaseEntity.
                userDto.Id = user.Id;
                userDto.LastChangedDate = user.LastChangedDate;

                userDto.FirstName = user.FirstName;
                userDto.Surname = user.Surname;
                userDto.LogOnName = user.LogOnName;
                userDto.LogOnPassword = user.LogOnPassword;

                // These two lines read the backing fields, not the properties, so a list that was
                // never set or read reaches UserPrivilegeSet.ToDto and UserPrivilege.ToDto as
                // null. The settings and group lists below go through their getters and are never
                // null.
                userDto.UserPrivilegeSetList = UserPrivilegeSet.ToDto(user.userPrivilegeSetList);
                userDto.UserPrivilegeList = UserPrivilege.ToDto(user.userPrivilegeList);

                userDto.UserSettingsList = UserSettings.ToDto(user.UserSettingsList);

                userDto.Address = user.Address;
                userDto.ZipCode = user.ZipCode;
                userDto.City = user.City;
                userDto.PhoneNumber = user.PhoneNumber;
                userDto.EmailAddress = user.EmailAddress;
                userDto.UserGroupList = UserGroup.ToDto(user.UserGroupList);

                // UserInfo.ToDto receives the user's UserInfo as is, including null.
                userDto.UserInfo = UserInfo.ToDto(user.UserInfo);
            }

            return userDto;
        }

        /// <summary>
        /// Create a User entity with the data from the specifed UserDto object.
        /// </summary>
        /// <param name="userDto"></param>
        /// <returns></returns>
        public static User FromDto(UserDto userDto)
        {
            User user = null;
            if (userDto != null)
            {
                // A new User is built on each call, and only the property setters are used on it.
                user = new User();
                user.Id = userDto.Id;
                user.LastChangedDate = userDto.LastChangedDate;
                user.FirstName = userDto.FirstName;
                user.Surname = userDto.Surname;
                user.LogOnName = userDto.LogOnName;
                user.LogOnPassword = userDto.LogOnPassword;

                // The results pass through the setters, so a null returned by a nested FromDto
                // would be stored and later swapped for an empty list by the getter.
                user.UserPrivilegeSetList = UserPrivilegeSet.FromDto(userDto.UserPrivilegeSetList);
                user.UserPrivilegeList = UserPrivilege.FromDto(userDto.UserPrivilegeList);

                user.UserSettingsList = UserSettings.FromDto(userDto.UserSettingsList);

                user.Address = userDto.Address;
                user.ZipCode = userDto.ZipCode;
                user.City = userDto.City;
                user.PhoneNumber = userDto.PhoneNumber;
                user.EmailAddress = userDto.EmailAddress;
                user.UserGroupList = UserGroup.FromDto(userDto.UserGroupList);
                // Unlike the lists, a null UserInfo result stays null on the user.
                user.UserInfo = UserInfo.FromDto(userDto.UserInfo);
            }

            return user;
        }

        /// <summary>
        /// Create a List of UserDto objects with the data from the specified List of User entities.
        /// </summary>
        /// <param name="userList"></param>
        /// <returns></returns>
        public static List<UserDto> ToDto(IList<User> userList)
        {
            List<UserDto> userDtoList = null;

            if (userList != null)
            {
                userDtoList = new List<UserDto>();

                // Order and count are kept; a null element becomes a null entry because
                // ToDto(null) returns null.
                foreach (User user in userList)
                {
                    userDtoList.Add(ToDto(user));
                }
            }

            return userDtoList;
        }

        /// <summary>
        /// Create a List of User entities with the data from the specifed List of UserDto objects.
        /// </summary>
        /// <param name="userDtoList"></param>
        /// <returns></returns>
        public static List<User> FromDto(List<UserDto> userDtoList)
        {
            List<User> userList = null;
            // Null input returns null rather than an empty list, and an empty list returns an
            // empty list.
            if (userDtoList != null)
            {
                userList = new List<User>();
                // Each element goes through the single-object FromDto, so every nested collection
                // is converted too.
                foreach (UserDto userDto in userDtoList)
                {
                    userList.Add(FromDto(userDto));
                }
            }

            return userList;
        }
    }
}
