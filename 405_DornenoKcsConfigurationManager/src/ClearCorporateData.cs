/*
 * Holds data-carrying types for department-id and data correction checks and their results, plus a
 * helper exposing four static maps from table name to a list of column names: CDR, report, cache
 * and native groups. Each map is built on first access of its property and the same instance is
 * returned afterwards, so every caller shares it. An extension method totals the column names
 * across any such map. None of the types here call each other; they are only data and lookups for
 * other code.
 */
using NHibernate;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Entities;
using System.Collections;
using Dorneno.Kcs.Configuration.Entities;

namespace Dorneno.Kcs.Configuration.Manager
{
    internal class DepartmentIdCorrectionCheck
    {
        /// <summary>
        /// Which department-id correction area this check belongs to; the area type's members are
        /// defined elsewhere.
        /// </summary>
        internal DepartmentIdCorrectionArea Area { get; set; }

        internal string Message { get; set; }

        internal string Database { get; set; }

        internal string Table { get; set; }

        /// <summary>
        /// Outcome flag of the check; the code here gives no meaning to true or false.
        /// </summary>
        internal bool Status { get; set; }

    }
    internal class DataCorrectionCheck
    {
        internal DataCorrectionArea Area { get; set; }

        internal string Message { get; set; }

        internal string Database { get; set; }

        internal string Table { get; set; }

        internal bool Status { get; set; }
    }

    internal class DataCorrectionCheckResult
    {
        internal DataCorrectionArea Area { get; set; }

        /// <summary>
        /// Entities gathered for correction, grouped by their fully qualified entity name.
        /// </summary>
        internal IDictionary<EntityFqdn, List<BaseEntity>> CorrectionDataList { get; set; }

        /// <summary>
        /// Public fields rather than properties, unlike the other members of these classes.
        /// </summary>
        internal DataCorrectionResult Result;

        internal string ResultInfo;
    }
    //USS 36819 - Masking data feature

    internal class DataMaskingHelper
    {
        /// <summary>
        /// Backing fields stay null until the matching property is first read.
        /// </summary>
        private static Dictionary<string, List<string>> _cdrTable;
        private static Dictionary<string, List<string>> _reportTable;
        private static Dictionary<string, List<string>> _cacheTable;
        private static Dictionary<string, List<string>> _nativeTable;

        internal static Dictionary<string, List<string>> CdrTables
        {
            get
            {
                // Lazy build: the first read fills the map, and later reads return that same
                // object, so changes a caller makes to the returned dictionary or lists are seen
                // by every later caller.
                if(_cdrTable == null)
                {
                    _cdrTable = new Dictionary<string, List<string>>();
                    // Each key is added once; a repeated key would make Add throw on first access.
                    _cdrTable.Add("CallerId", new List<string>() { "PhoneNumber" });
                    _cdrTable.Add("ContactMoment", new List<string>() { "ContactPerson", "ContactPhoneNumber", "ContactEmail", "CaseNumber" });
                    _cdrTable.Add("EmailBasketAddress", new List<string>() { "EmailAddress" });
                    _cdrTable.Add("ExternalPropertyData", new List<string>() { "PropertyValue" });
                    _cdrTable.Add("MessageLog", new List<string>() { "Content", "Detail" });
                    _cdrTable.Add("Person", new List<string>() { "PhoneNumber", "MobileNumber", "EmailAddress" });
                    _cdrTable.Add("Task", new List<string>() { "ContactPerson", "OrganizationName", "ContactPhoneNumber", "ContactEmail", "ContactAddress", "CaseNumber" });
                    _cdrTable.Add("SocialMedia", new List<string>() { "UserName" });

                }
                return _cdrTable;
            }
        }

        internal static Dictionary<string, List<string>> ReportTables
        {
            get
            {
                if (_reportTable == null)
                {
                    _reportTable = new Dictionary<string, List<string>>();
                    // GetCount over this map gives 1 + 7 + 1 + 1 = 10.
                    _reportTable.Add("Report_Email", new List<string>() { "EmailId" });
                    _reportTable.Add("Report_Employee", new List<string>() { "FirstName", "Surname", "Prefix", "Initials", "EmailAddress", "LogonUserName", "DepartmentName" });
                    _reportTable.Add("Report_Phone", new List<string>() { "CallerId" });
                    _reportTable.Add("Report_Task", new List<string>() { "ContactPerson" });
                }
                return _reportTable;
            }
        }

        internal static Dictionary<string, List<string>> CacheTables
        {
            get
            {
                if(_cacheTable == null)
                {
                    _cacheTable = new Dictionary<string, List<string>>();
                    // GetCount over this map gives 2 + 9 + 7 = 18.
                    _cacheTable.Add("Department", new List<string>() { "Name", "Email" });
                    _cacheTable.Add("Employee", new List<string>() { "FirstName", "Surname", "Prefix", "Initials", "EmailAddress", "PhoneNumber", "MobileNumber", "DateOfBirth", "LogonUserName" });
                    _cacheTable.Add("Users", new List<string>() { "FirstName", "Surname", "ZipCode", "City", "Address", "PhoneNumber", "LogOnName" });
                }
                return _cacheTable;
            }
        }

        internal static Dictionary<string, List<string>> NativeTables
        {
            get
            {
                if (_nativeTable == null)
                {
                    _nativeTable = new Dictionary<string, List<string>>();
                    // One table with one column, so GetCount over this map gives 1.
                    _nativeTable.Add("EntityLinkDetail", new List<string>() { "ObjectData" });
                }
                return _nativeTable;
            }
        }

    }
    //End of USS 36819
    internal static class ExtensionMethods
    {
        /// <summary>
        /// Sums the list sizes over all entries, not the number of keys; for CdrTables that is
        /// 1+4+1+1+2+3+6+1 = 19.
        /// </summary>
        public static int GetCount(this Dictionary<string, List<string>> dictionaryObj)
        {
            int count = 0;
            // A null or empty map yields 0 rather than throwing.
            if(dictionaryObj == null || dictionaryObj.Count == 0)
            {
                return count;
            }
            foreach (KeyValuePair<string, System.Collections.Generic.List<string>> entry in dictionaryObj)
            {
                // Null or empty lists are skipped, so they add nothing to the total.
                if (entry.Value != null && entry.Value.Count != 0)
                {
                    count = entry.Value.Count + count;
                }
            }
            return count;
        }
    }
}
