/*
 * Chapter entry with key, description, input instruction and last-update details, plus links
 * inherited from BaseHateoasObject.
 */
using System;

namespace SydaFen.RestApi.Model
{
    public class Chapter : BaseHateoasObject
    {
        public string Key { get; set; }
        public string Description { get; set; }
        public string InputInstruction { get; set; }
        public DateTime LastUpdatedOn { get; set; }
        public string LastUpdatedByUserName { get; set; }
        public string LastUpdatedByUserFullName { get; set; }
    }
}
