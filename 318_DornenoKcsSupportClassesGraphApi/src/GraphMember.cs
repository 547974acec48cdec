/*
 * Holds one directory member's profile as public fields, which GraphClient.GetGroupMembers fills,
 * along with the list of groups the member was found in.
 */
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.SupportClasses.GraphApi
{
    public class GraphMember
    {
        public Guid Id;
        public string FirstName;
        public string Prefix;
        public string Surname;
        public string DisplayName;
        public string PrincipalEmailAddress;
        public string[] BusinessPhones;
        public string MobilePhone;
        public string JobTitle;
        public string OfficeLocation;
        public string AlternateEmailAddress;
        public string OnPremiseAccountName;

        public string Department;
        public DateTime? DateOfBirth;
        public string Initials;
        public string ExtensionNumber;

        /// <summary>
        /// Passes FirstName, Surname and DisplayName by ref, so NameParser can change them, and
        /// stores its return value in Prefix.
        /// </summary>
        public void ExtractPrefix()
        {
            Prefix = NameParser.ExtractPrefix(ref FirstName, ref Surname, ref DisplayName);
        }

        /// <summary>
        /// DisplayName wins when it is not blank. Otherwise 'A', 'p' and 'S' give 'A p S', and a
        /// null Prefix gives 'A S' because ' ' + null trims to empty.
        /// </summary>
        public string FullName
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(DisplayName))
                {
                    return DisplayName;
                }

                return FirstName + (" " + Prefix).TrimEnd() + " " + Surname;
            }
        }

        public List<GraphGroup> MemberOf = new List<GraphGroup>();
    }
}
