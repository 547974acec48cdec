using System;

namespace Dorneno.Kcs.Tasks.Dtos
{
    /// <summary>
    /// The customer an external appointment is made for: the JCC connector hands each filled-in
    /// field to the appointment system as a "Customer.*" parameter.
    /// </summary>
    [Serializable]
    public class CustomerInformationDto
    {
        public string Gender { get; set; }
        public string Initials { get; set; }
        public string FirstName { get; set; }
        public string LastNamePrefix { get; set; }
        public string LastName { get; set; }
        public DateTime DateOfBirth { get; set; }
        public string StreetName { get; set; }
        public string HouseNumber { get; set; }
        public string HouseNumberSuffix { get; set; }
        public string PostalCode { get; set; }
        public string City { get; set; }
        public string CountryCode { get; set; }
        public string EmailAddress { get; set; }
        public string PhoneNumber { get; set; }
        public string MobilePhoneNumber { get; set; }
    }
}
