/*
 * Exposes one employee location as an auto-property, unlike the public fields elsewhere.
 */
using Dorneno.Kcs.Core.Dtos;

namespace Dorneno.Kcs.Email.Dtos  {
    public class Employee
    {
        public string Location { get; set; }
    }

}
