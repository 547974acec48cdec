/*
 * Loads employee details from a SQL Server database into an in-memory map keyed by upper-cased
 * email address. It then copies each matched employee's expertise entries into that employee's
 * Skills list. SetExpertiseOnly always calls InitCache first, so every call runs the query again
 * on a fresh connection built from HandlerSettings.ConnectionString and rebuilds the map. Dispose
 * releases whichever connection was assigned last.
 */
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Employees.Dtos;
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

namespace Dorneno.Kcs.Employees.Norrevia
{
    public class NorreviaSkillsHelper : IDisposable
    {
        /// <summary>
        /// Columns are aliased to the names the reader reads: EMAIL, DATEOFBIRTH, DEPARTMENT,
        /// WEEKSCHEDULE and EXPERTISE. Both joins are inner, so a row with no match in either
        /// joined table is not returned.
        /// </summary>
        const string Expertisequery = @"SELECT 
                                    S.EMAILADRES AS EMAIL,
                                    S.GEBOORTEDATUM AS DATEOFBIRTH, 
                                    C.OMSCHRIJVING AS DEPARTMENT,
                                    W.OMSCHRIJVING AS WEEKSCHEDULE, 
                                    S.OPMERKINGEN AS EXPERTISE 
                                    FROM STAMGEGEVENS S 
                                    INNER JOIN CONSTANTEN C ON (C.VELDNAAM='Afdeling' AND C.VELDWAARDE=S.AFDELING)
                                    INNER JOIN WKROOSTER W ON (W.WKROOSTER =S.WKROOST)";

        /// <summary>
        /// The _connection
        /// </summary>
        private IDbConnection _connection;

        private ILog _logger;

        /// <summary>
        /// Emails are upper-cased with ToUpperInvariant both when stored and when looked up, so
        /// matches don't depend on the comparer; InitCache replaces this instance on each run.
        /// </summary>
        private Dictionary<string, NorreviaCacheRecord> NorreviaCache =
            new Dictionary<string, NorreviaCacheRecord>(StringComparer.OrdinalIgnoreCase);

        public NorreviaSkillsHelper()
        {
            _logger = LogManager.GetLogger(typeof(NorreviaSkillsHelper));
        }

        public NorreviaSkillsHelper(IDbConnection connection)
            : this()
        {
            // InitCache overwrites this with its own SqlConnection, so the query never runs on the
            // connection passed here.
            _connection = connection;
        }

        public void SetExpertiseOnly(List<EmployeeDto> employeeDtoList)
        {
            // Reloads the map first; an empty connection string makes InitCache throw, and then no
            // skills are set.
            InitCache();
            foreach (var employeeDto in employeeDtoList)
            {
                // Employees without an email address are skipped without logging.
                if (!String.IsNullOrEmpty(employeeDto.EmailAddress))
                {
                    var email = employeeDto.EmailAddress.ToUpperInvariant();
                    if (NorreviaCache.ContainsKey(email) && NorreviaCache[email].Expertises != null)
                    {
                        _logger.Debug(string.Format("Setting expertise for - {0}", email));
                        // Entries are appended to any Skills already present, not merged, so
                        // calling this twice on the same objects adds them twice.
                        if (employeeDto.Skills == null)
                        {
                            employeeDto.Skills = new List<SkillDto>();
                        }
                        foreach (var expertise in NorreviaCache[email].Expertises)
                        {
                            // Each piece from the semicolon split becomes one skill, with its
                            // trimmed text used as both name and description; for example, C#; SQL
                            // gives C# and SQL.
                            var skilldto = new SkillDto()
                            {
                                Name = expertise.Trim(),
                                Description = expertise.Trim(),
                                EmployeeId = employeeDto.Id
                            };
                            employeeDto.Skills.Add(skilldto);
                        }
                    }
                    else
                    {
                        _logger.Debug(string.Format("Skill not found for {0}", email));
                    }
                }
            }
        }

        /// <summary>
        /// Initializes the cache.
        /// </summary>
        public void InitCache()
        {
            // The map is replaced with an empty one before the connection string is checked, so a
            // failed load leaves it empty.
            NorreviaCache = new Dictionary<string, NorreviaCacheRecord>();
            lock (NorreviaCache)
            {
                var connectionString = HandlerSettings.ConnectionString;
                if (!string.IsNullOrEmpty(connectionString))
                {
                    // A new connection is made for each load; the finally below closes it, and
                    // Dispose disposes it.
                    _connection = new SqlConnection(connectionString);
                    IDbCommand dbCommand = null;
                    try
                    {
                        dbCommand = _connection.CreateCommand();
                        dbCommand.CommandText = Expertisequery;
                        if (_connection.State == ConnectionState.Closed)
                        {
                            _connection.Open();
                        }

                        using (IDataReader dataReader = dbCommand.ExecuteReader())
                        {
                            if (dataReader != null)
                            {
                                while (dataReader.Read())
                                {
                                    // Each field keeps its default when its column is null or
                                    // empty: DateOfBirth stays null, DepartmentName and
                                    // WorkingHours stay empty, and Expertises stays null.
                                    var cr = new NorreviaCacheRecord();

                                    // extracting date of birth
                                    DateTime dateOfBirth;
                                    // Only text in exact yyyy-MM-dd form sets DateOfBirth;
                                    // anything else leaves it null.
                                    if (dataReader["DATEOFBIRTH"] != null &&
                                        dataReader["DATEOFBIRTH"] != DBNull.Value &&
                                        !string.IsNullOrEmpty(dataReader["DATEOFBIRTH"].ToString()) &&
                                        DateTime.TryParseExact(dataReader["DATEOFBIRTH"].ToString(), "yyyy-MM-dd", CultureInfo.InvariantCulture,
                                            DateTimeStyles.None, out dateOfBirth))
                                    {
                                        cr.DateOfBirth = dateOfBirth;
                                    }

                                    //extracting department name
                                    if (dataReader["DEPARTMENT"] != null &&
                                        dataReader["DEPARTMENT"] != DBNull.Value &&
                                        !string.IsNullOrEmpty(dataReader["DEPARTMENT"].ToString()))
                                    {
                                        cr.DepartmentName = dataReader["DEPARTMENT"].ToString();
                                    }

                                    // extracting expertise
                                    if (dataReader["EXPERTISE"] != null &&
                                        dataReader["EXPERTISE"] != DBNull.Value &&
                                        !string.IsNullOrEmpty(dataReader["EXPERTISE"].ToString()))
                                    {
                                        // Split keeps every piece between semicolons, including
                                        // empty ones; SetExpertiseOnly trims the pieces later.
                                        var expertises = dataReader["EXPERTISE"].ToString().Split(';');
                                        cr.Expertises = expertises;
                                    }

                                    //extracting an employee business hours
                                    if (dataReader["WEEKSCHEDULE"] != null &&
                                        dataReader["WEEKSCHEDULE"] != DBNull.Value &&
                                        !string.IsNullOrEmpty(dataReader["WEEKSCHEDULE"].ToString()))
                                    {
                                        cr.WorkingHours = dataReader["WEEKSCHEDULE"].ToString();
                                        _logger.Debug("Working hours is found: " + cr.WorkingHours);
                                    }
                                    else
                                    {
                                        _logger.Debug("Working hours is not present");
                                    }

                                    // extracting emailAddress
                                    if (dataReader["EMAIL"] != null &&
                                        dataReader["EMAIL"] != DBNull.Value &&
                                        !string.IsNullOrEmpty(dataReader["EMAIL"].ToString()))
                                    {
                                        // Trimmed and upper-cased to match SetExpertiseOnly's
                                        // lookup. For duplicate emails the first row read is kept,
                                        // and rows without an email are dropped.
                                        var email = dataReader["EMAIL"].ToString().Trim().ToUpperInvariant();
                                        if (!NorreviaCache.ContainsKey(email))
                                        {
                                            NorreviaCache.Add(email, cr);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    finally
                    {
                        // Runs even when the query fails, releasing the command and closing the
                        // connection while the exception still reaches the caller.
                        if (dbCommand != null)
                        {
                            dbCommand.Dispose();
                        }

                        if (_connection != null && _connection.State == ConnectionState.Open)
                        {
                            _connection.Close();
                        }
                    }
                }
                else
                {
                    // Raised before any query when no connection string is configured; Handle's
                    // catch logs it.
                    throw new BusinessException("CE15056");
                }

                _logger.Debug(string.Format("Cached {0} records in Norrevia Expertise Cache", NorreviaCache.Count));
            }
        }

        public void Dispose()
        {
            // Disposes the SqlConnection from the last InitCache if one ran, or otherwise the
            // connection given to the constructor, if any.
            if (_connection != null)
            {
                _connection.Dispose();
            }

            GC.SuppressFinalize(this);
        }
    }
}
