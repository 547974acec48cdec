/**********************PURPOSE***********************************************
 * Summary:  This is written to fech the employee details s like skills, phonenumber & workinghours from Atimo database on cache employee request 
 * **********************END***************************************************
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using log4net;
using System.Data.SqlClient;
using System.Data.OleDb;  // FOR ODBC
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Employees.Atimo
{
    /// <summary>
    /// Loads every row of the source view into an in-memory dictionary keyed by e-mail address and
    /// copies phone, mobile, working hours and skills onto matching employee DTOs. Callers use
    /// SetAtimoData, which rebuilds the cache itself before matching; Dispose releases the
    /// connection kept between calls.
    /// </summary>
    public class AtimoHelper : IDisposable
    {
        #region Private Fields

        /// <summary>
        /// Created by InitCache on first use and reused on later calls; InitCache closes it after
        /// each query and reopens it when needed, and only Dispose disposes it.
        /// </summary>
        private IDbConnection _connection = null;
        private ILog _logger = null;
        /// <summary>
        /// There is no WHERE clause, so every row is read on each InitCache. These column names are
        /// the same strings SetAtimoData looks for in the SYNCFIELDS setting.
        /// </summary>
        const string AtimoQuery = @"SELECT EMAIL, TEL_INT, TEL_MOB, WEEKSCHEDULE_DESCR, EMPLOYEE_SKILLS FROM V_DORNENO";
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public AtimoHelper()
        {
            _logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        }
        /// <summary>
        /// Summary: <![CDATA[Searches atimo cache and adds the data as skill,phonenumber, working to employeelist]]>
        /// </summary>
        /// <param name="employeeDtoList">Employee Dto list where we need to set the atimo data</param>
        /// <returns></returns>
        public void SetAtimoData(List<EmployeeDto> employeeDtoList)
        {
            // The cache is rebuilt from the database on every call, so each batch sees current
            // data but pays for a full query. An empty connection string makes this throw
            // BusinessException before any DTO is touched.
            InitCache();

            foreach (EmployeeDto dto in employeeDtoList)
            {
                // Employees without an e-mail address cannot be matched and are left unchanged.
                if (!string.IsNullOrEmpty(dto.EmailAddress))
                {
                    // Keys are trimmed and upper-cased with the invariant culture to match how
                    // InitCache stores them.
                    string key = dto.EmailAddress.Trim().ToUpperInvariant();

                    if (AtimoCache.ContainsKey(key))
                    {
                        _logger.Debug(string.Format("Setting details like skill,phonenumber & workinghours for [{0}]", key));

                        // Each field is copied only if its column name appears in SYNCFIELDS. The
                        // test is a substring search on that text, so the default value
                        // TEL_INT|TEL_MOB|EMPLOYEE_SKILLS|WEEKSCHEDULE_DESCR synchronizes all four
                        // fields, and removing a name turns that field off.
                        if (HandlerSettings.SyncFields.Contains("EMPLOYEE_SKILLS") && AtimoCache[key].Expertises != null)
                        {
                            if (dto.Skills == null)
                            {
                                dto.Skills = new List<SkillDto>();
                            }

                            // Skills from the database are trimmed and added only if non-empty and no existing
                            // skill has the same name ignoring case; existing skills are never
                            // removed.
                            foreach (var item in AtimoCache[key].Expertises)
                            {
                                var employeeSkill = new SkillDto { Name = item.Trim(), Description = item.Trim(), EmployeeId = dto.Id };
                                if (!string.IsNullOrEmpty(employeeSkill.Name) && !dto.Skills.Exists(s => string.Compare(s.Name, employeeSkill.Name, StringComparison.OrdinalIgnoreCase) == 0))
                                {
                                    dto.Skills.Add(employeeSkill);
                                }
                            }                            
                        }

                        // Empty or missing database values never overwrite what the DTO already
                        // holds, while a value present in the database replaces the existing one.
                        if (HandlerSettings.SyncFields.Contains("TEL_INT") && !string.IsNullOrEmpty(AtimoCache[key].PhoneNumber))
                        {
                            dto.PhoneNumber = AtimoCache[key].PhoneNumber;
                        }

                        if (HandlerSettings.SyncFields.Contains("TEL_MOB") && !string.IsNullOrEmpty(AtimoCache[key].MobileNumber))
                        {
                            dto.MobileNumber = AtimoCache[key].MobileNumber;
                        }

                        if (HandlerSettings.SyncFields.Contains("WEEKSCHEDULE_DESCR") && !string.IsNullOrEmpty(AtimoCache[key].WorkingHours))
                        {
                            dto.WorkingHours = AtimoCache[key].WorkingHours;
                        }
                    }
                    else
                    {
                        _logger.Debug(string.Format("Data not found for [{0}] in Atimo", key));
                    }
                }
            }
        }
        /// <summary>
        /// Summary: <![CDATA[Searches Employee Data based on whatever fields configured in Database from Atimo and stores it to the cache]]></summary>
        /// <returns>void</returns>
        #endregion Constructors

        #region Methods

        public void InitCache()
        {
            _logger.Debug("Searching employee details in Atimo database");
            // Each call replaces the previous cache with a new dictionary that uses the default
            // case-sensitive comparer, so matching depends on both sides upper-casing their keys.
            AtimoCache = new Dictionary<string, AtimoCacheRecord>();
            lock (AtimoCache)
            {
                string atimoConnectionString = HandlerSettings.ConnectionString;
                if (!string.IsNullOrEmpty(atimoConnectionString))
                {
                    // The connection is created once per helper and kept for later calls.
                    if (_connection == null)
                    {
                        _connection = new SqlConnection(atimoConnectionString);
                    }
                    IDbCommand cmd = null;
                    try
                    {
                        cmd = _connection.CreateCommand();
                        cmd.CommandText = AtimoQuery;

                        // The connection is opened only when it is closed. The finally block
                        // closes it again, so the next InitCache reopens it.
                        if (_connection.State == System.Data.ConnectionState.Closed)
                        {
                            _connection.Open();
                        }
                        using (IDataReader reader = cmd.ExecuteReader())
                        {
                            if (reader != null)
                            {
                                while (reader.Read())
                                {
                                    AtimoCacheRecord acr = new AtimoCacheRecord();
                                    // Each column is copied only when it is neither DBNull nor
                                    // empty after ToString. Otherwise the record's field keeps its
                                    // default, which is null, or string.Empty for WorkingHours.
                                    if (reader["TEL_INT"] != null && reader["TEL_INT"] != DBNull.Value && !string.IsNullOrEmpty(reader["TEL_INT"].ToString()))
                                    {
                                        acr.PhoneNumber = reader["TEL_INT"].ToString();
                                    }

                                    if (reader["TEL_MOB"] != null && reader["TEL_MOB"] != DBNull.Value && !string.IsNullOrEmpty(reader["TEL_MOB"].ToString()))
                                    {
                                        acr.MobileNumber = reader["TEL_MOB"].ToString();
                                    }                                   

                                    if (reader["WEEKSCHEDULE_DESCR"] != null && reader["WEEKSCHEDULE_DESCR"] != DBNull.Value && !string.IsNullOrEmpty(reader["WEEKSCHEDULE_DESCR"].ToString()))
                                    {
                                        acr.WorkingHours = reader["WEEKSCHEDULE_DESCR"].ToString();
                                        _logger.Debug("Weeking schedule is found: " + acr.WorkingHours);
                                    }
                                    else
                                        _logger.Debug("Weeking schedule is not present");

                                    if (reader["EMPLOYEE_SKILLS"] != null && reader["EMPLOYEE_SKILLS"] != DBNull.Value && !string.IsNullOrEmpty(reader["EMPLOYEE_SKILLS"].ToString()))
                                    {
                                        // Skills are stored as one semicolon-separated column;
                                        // entries are trimmed later in SetAtimoData, where empty
                                        // entries are skipped.
                                        var values = reader["EMPLOYEE_SKILLS"].ToString().Split(';');
                                        acr.Expertises = values;
                                    }

                                    // A record is built for every row but kept only if the row has
                                    // a non-empty EMAIL; rows without one are dropped.
                                    if (reader["EMAIL"] != null && reader["EMAIL"] != DBNull.Value && !string.IsNullOrEmpty(reader["EMAIL"].ToString()))
                                    {
                                        //Add to Cache.
                                        var key = reader["EMAIL"].ToString().Trim().ToUpperInvariant();
                                        // When two rows share an e-mail after trimming and
                                        // upper-casing, the first row read wins. For example, '
                                        // ab' and 'AB' both become 'AB', so the second row is
                                        // ignored.
                                        if (!AtimoCache.ContainsKey(key))
                                        {
                                            AtimoCache.Add(key, acr);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    finally
                    {
                        // This runs even when the query throws, so the command is disposed and the
                        // connection closed while the exception propagates to the caller of
                        // SetAtimoData.
                        if (cmd != null)
                        {
                            cmd.Dispose();
                        }

                        if (_connection != null)
                        {
                            if (_connection.State == ConnectionState.Open)
                            {
                                _connection.Close();
                            }

                        }
                    }                    
                }
                else
                {
                    // A missing or empty connection string is reported with this error code, and
                    // no query is attempted.
                    throw new BusinessException("CE15056");
                }

                _logger.Debug(string.Format("Found {0} records in Atimo database", AtimoCache.Count));
            }
        }

        /// <summary>
        /// Disposes the connection kept across InitCache calls; the cache dictionary is not
        /// cleared.
        /// </summary>
        public void Dispose()
        {
            if (_connection != null)
                _connection.Dispose();

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Holds the most recently loaded rows, keyed by trimmed, upper-cased e-mail. InitCache
        /// replaces it on every load, so this initial comparer applies only until the first load.
        /// </summary>
        private Dictionary<string, AtimoCacheRecord> AtimoCache = new Dictionary<string, AtimoCacheRecord>(StringComparer.OrdinalIgnoreCase);
        #endregion        
    }

    /// <summary>
    /// Holds one row of the view after null and empty values are filtered out. Expertises holds the
    /// raw semicolon-split pieces, untrimmed.
    /// </summary>
    internal class AtimoCacheRecord
    {
        public string PhoneNumber;
        public string MobileNumber;
        public string WorkingHours = string.Empty;
        public string[] Expertises;
    }
}
