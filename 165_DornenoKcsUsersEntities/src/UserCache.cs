/*
 * Builds a UserCache, a User subtype, from a UserDto with the same field copying as User.FromDto,
 * except that the privilege set list and the individual privilege list are not copied. Those two
 * stay unset, so their getters return new empty lists. A null DTO returns null.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Users.Dtos;

namespace Dorneno.Kcs.Users.Entities
{
    [Schema(ClassType.Table)]
    public class UserCache : User
    {
        public static UserCache FromUserDto(UserDto userDto)
        {
            UserCache user = null;

            if (userDto != null)
            {
                user = new UserCache();
                user.Id = userDto.Id;
                user.LastChangedDate = userDto.LastChangedDate;
                user.FirstName = userDto.FirstName;
                user.Surname = userDto.Surname;
                user.LogOnName = userDto.LogOnName;
                user.LogOnPassword = userDto.LogOnPassword;
                user.Address = userDto.Address;
                user.ZipCode = userDto.ZipCode;
                user.City = userDto.City;
                user.PhoneNumber = userDto.PhoneNumber;
                user.EmailAddress = userDto.EmailAddress;
                user.UserGroupList = UserGroup.FromDto(userDto.UserGroupList);
                user.UserInfo = UserInfo.FromDto(userDto.UserInfo);
                // Groups, user info and settings still go through their own converters.
                user.UserSettingsList = UserSettings.FromDto(userDto.UserSettingsList);
            }

            return user;
        }
    }
}
