/*
 * Builds lookup tables from an XML setting of ClusterDepartment elements and uses them to replace
 * an employee's department name with cluster and department abbreviations and names. Initialize
 * must run before SetClusterDepartment; while the setting is missing or empty the tables stay
 * unset and employees pass through unchanged. Abbreviations are stored in lower case, and the
 * lowered department name is the lookup key, so matching ignores case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.SupportClasses.Ldap;

namespace Dorneno.Kcs.Employees.Ldap
{
    public class ClusterDepartmentConfiguration
    {
        /// <summary>
        /// Maps a cluster abbreviation to the department abbreviation of the first row that pairs
        /// them.
        /// </summary>
        Dictionary<string, string> _clusterDepartmentMapping;
        Dictionary<string, string> _clusterList;
        Dictionary<string, string> _departmentList;

        internal void Initialize()
        {
            if (HandlerSettings.AppSettings.Keys.Contains("LDAPCLUSTERDEPARTMENTCONFIGURATION"))
            {
                string clusterDepartmentConfiguration = HandlerSettings.AppSettings["LDAPCLUSTERDEPARTMENTCONFIGURATION"];

                if (!string.IsNullOrEmpty(clusterDepartmentConfiguration))
                {
                    clusterDepartmentConfiguration = Utility.EncodeSpecialCharacters(clusterDepartmentConfiguration);
                    // Keeps only elements with at least one of ClusterAbbr or DepartmentAbbr set;
                    // missing attributes become empty strings, so a row can define only a cluster
                    // or only a department.
                    var csvItems = from clusterDepartment in XDocument.Parse(clusterDepartmentConfiguration).Descendants("ClusterDepartment")
                                   where clusterDepartment.HasAttributes && (!string.IsNullOrEmpty((string)clusterDepartment.Attribute("ClusterAbbr")) || !string.IsNullOrEmpty((string)clusterDepartment.Attribute("DepartmentAbbr")))
                                   select new
                                   {
                                       clusterAbbr = ((string)clusterDepartment.Attribute("ClusterAbbr") ?? string.Empty).ToLowerInvariant(),
                                       clusterName = Utility.DecodeSpecialCharacters((string)clusterDepartment.Attribute("ClusterName") ?? string.Empty),
                                       departmentAbbr = ((string)clusterDepartment.Attribute("DepartmentAbbr") ?? string.Empty).ToLowerInvariant(),
                                       departmentName = Utility.DecodeSpecialCharacters((string)clusterDepartment.Attribute("DepartmentName") ?? string.Empty)
                                   };

                    // All three tables are replaced together, so calling Initialize again after a
                    // settings refresh drops the old entries, but only when the new setting is
                    // non-empty.
                    _clusterList = new Dictionary<string, string>();
                    _departmentList = new Dictionary<string, string>();
                    _clusterDepartmentMapping = new Dictionary<string, string>();
                    foreach (var item in csvItems)
                    {
                        // On a duplicate abbreviation the first row's name is kept.
                        if (!string.IsNullOrEmpty(item.clusterAbbr) && !_clusterList.Keys.Contains(item.clusterAbbr))
                        {
                            _clusterList.Add(item.clusterAbbr, item.clusterName);
                        }

                        if (!string.IsNullOrEmpty(item.departmentAbbr) && !_departmentList.Keys.Contains(item.departmentAbbr))
                        {
                            _departmentList.Add(item.departmentAbbr, item.departmentName);
                        }

                        // A pair is added only when both abbreviations are set, the cluster is not
                        // yet mapped and the department abbreviation is not itself a key. Example:
                        // rows (c1,d1) and (c1,d2) give only c1 to d1.
                        if (!string.IsNullOrEmpty(item.clusterAbbr) && !string.IsNullOrEmpty(item.departmentAbbr) && !_clusterDepartmentMapping.Keys.Contains(item.clusterAbbr) && !_clusterDepartmentMapping.Keys.Contains(item.departmentAbbr))
                        {
                            _clusterDepartmentMapping.Add(item.clusterAbbr, item.departmentAbbr);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The lowered department name is tried first as a cluster abbreviation and then as a
        /// department abbreviation. Example: name "Sales", cluster "sales" mapped to department
        /// "east" named "Sales East", gives ClusterAbbr "sales", DepartmentAbbr "east" and
        /// Department.Name "Sales East".
        /// </summary>
        internal void SetClusterDepartment(ref EmployeeDto employeeDto)
        {
            if ((_clusterList != null && _clusterList.Count > 0) || (_departmentList != null && _departmentList.Count > 0))
            {
                if (employeeDto != null && employeeDto.Department != null && !string.IsNullOrEmpty(employeeDto.Department.Name))
                {
                    var mappingName = employeeDto.Department.Name.ToLowerInvariant();
                    if (_clusterList != null && _clusterList.Keys.Contains(mappingName))
                    {
                        employeeDto.ClusterAbbr = mappingName;
                        employeeDto.ClusterName = _clusterList[mappingName];
                        // The mapping table is never null here because Initialize creates it
                        // together with _clusterList.
                        if (_clusterDepartmentMapping.Keys.Contains(mappingName))
                        {
                            employeeDto.DepartmentAbbr = _clusterDepartmentMapping[mappingName];
                            if (_departmentList != null)
                            {
                                // The lookup always finds its key: every mapped department
                                // abbreviation was put into _departmentList in the same or an
                                // earlier loop pass.
                                employeeDto.Department.Name = _departmentList[_clusterDepartmentMapping[mappingName]];
                            }
                        }
                    }
                    else if (_departmentList != null && _departmentList.Keys.Contains(mappingName))
                    {
                        employeeDto.DepartmentAbbr = mappingName;
                        employeeDto.Department.Name = _departmentList[mappingName];
                    }
                }
            }
        }
    }
}
