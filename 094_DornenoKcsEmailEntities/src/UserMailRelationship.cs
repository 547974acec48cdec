/*
 * Converts the UserMailRelationship entity, which holds a UserId and an EmailUniqueId, to and from
 * UserMailRelationshipDto, singly or as lists. Each single-object method creates a new target and
 * copies Id, LastChangedDate and Disabled from the base class along with the two own fields. The
 * list methods iterate the input in order and hand every element to the matching single-object
 * overload. Null input returns null, and nothing is cached or shared across calls.
 */
using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Email.Dtos;

namespace Dorneno.Kcs.Email.Entities
{
    [Schema(ClassType.Entity)]
    public class UserMailRelationship : BaseEntity
    {
        /// <summary>
        /// Backing field reached only through UserId, whose accessors add no checks or conversion,
        /// so the value is stored exactly as given, null included.
        /// </summary>
        private string _UserId;
	    virtual public string UserId
	    {
            get { return _UserId; }
            set { _UserId = value; }
	    }

        private string _EmailUniqueId;
        virtual public string EmailUniqueId
        {
            get { return _EmailUniqueId; }
            set { _EmailUniqueId = value; }
        }
		/// <summary>
		/// A null DTO returns null. Otherwise the base-class LastChangedDate and Disabled are
		/// copied alongside Id, so a round trip through ToDto keeps them.
		/// </summary>
		public static UserMailRelationship FromDto(UserMailRelationshipDto userMailRelationshipDto)
        {
            UserMailRelationship userMailRelationship = null;
            if (userMailRelationshipDto != null)
            {
                userMailRelationship = new UserMailRelationship();
                userMailRelationship.Id = userMailRelationshipDto.Id;
                userMailRelationship.LastChangedDate = userMailRelationshipDto.LastChangedDate;
                userMailRelationship.Disabled = userMailRelationshipDto.Disabled;
                userMailRelationship.UserId = userMailRelationshipDto.UserId;
                userMailRelationship.EmailUniqueId = userMailRelationshipDto.EmailUniqueId;
            }
            return userMailRelationship;
        }

        /// <summary>
        /// A null list gives null and an empty list gives an empty list. A null element becomes a
        /// null entry, because FromDto returns null for it.
        /// </summary>
        public static List<UserMailRelationship> FromDto(IList<UserMailRelationshipDto> userMailRelationshipDtoList)
        {
            List<UserMailRelationship> userMailRelationshipList = null;
            if (userMailRelationshipDtoList != null)
            {
                userMailRelationshipList = new List<UserMailRelationship>();
                foreach (var userMailRelationshipDto in userMailRelationshipDtoList)
                {
                    userMailRelationshipList.Add(UserMailRelationship.FromDto(userMailRelationshipDto));
                }
            }
            return userMailRelationshipList;
        }
        
        /// <summary>
        /// Copies the same five fields as FromDto in reverse. A field added to one method must be
        /// added to the other, or round trips lose it.
        /// </summary>
        public static UserMailRelationshipDto ToDto(UserMailRelationship userMailRelationship)
        {
            UserMailRelationshipDto userMailRelationshipDto = null;
            if (userMailRelationship != null)
            {
                userMailRelationshipDto = new UserMailRelationshipDto();
                userMailRelationshipDto.Id = userMailRelationship.Id;
                userMailRelationshipDto.LastChangedDate = userMailRelationship.LastChangedDate;
                userMailRelationshipDto.Disabled = userMailRelationship.Disabled;
                userMailRelationshipDto.UserId = userMailRelationship.UserId;
                userMailRelationshipDto.EmailUniqueId = userMailRelationship.EmailUniqueId;
            }
            return userMailRelationshipDto;
        }
        
        public static List<UserMailRelationshipDto> ToDto(IList<UserMailRelationship> userMailRelationshipList)
        {
            List<UserMailRelationshipDto> userMailRelationshipDtoList = null;
            if (userMailRelationshipList!=null)
            {
                userMailRelationshipDtoList = new List<UserMailRelationshipDto>();
                foreach (var userMailRelationship in userMailRelationshipList)
                {
                    userMailRelationshipDtoList.Add(UserMailRelationship.ToDto(userMailRelationship));
                }
            }
            return userMailRelationshipDtoList;
        }
    }
}
