/*
 * Holds the values read from one row of the skills query, stored under the row's upper-cased email
 * address.
 */
using System;

namespace Dorneno.Kcs.Employees.Norrevia
{
    class NorreviaCacheRecord
    {
        public DateTime? DateOfBirth;
        public string DepartmentName = string.Empty;
        public string[] Expertises;
        public string WorkingHours = string.Empty;
    }
}
