/*
 * Holds a social media user's profile. DateOfBirth and CreatedOn are nullable, so a missing date
 * stays null, and Status is free text rather than SocialMediaStatus.
 */
using Dorneno.Kcs.Core.Dtos;
using System;

namespace Dorneno.Kcs.SocialMedia.Dtos
{
    public class SocialMediaUserDto : BaseDto
    {
        public string Picture;
        public DateTime? DateOfBirth;
        public string Name;
        public string UserId;
        public string ScreenName;
        public string PhoneNumber;
        public string MobileNumber;
        public string EmailAddress;
        public string Address;
        public string Status;
        public DateTime? CreatedOn;
    }
}
