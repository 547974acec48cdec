using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Linq;
using System.Text.RegularExpressions;
using Dorneno.Kcs.Users.Dtos;
using log4net;

namespace Dorneno.Kcs.Users.Ldap
{
    /// <summary>
    /// Reads every user of the directory that the handler settings name: the users match
    /// LDAPCACHEALLQUERY under each root of LDAPQUERYROOT (else the path of LDAPSERVERNAME); each
    /// attribute mapping is a setting; the groups of a user (LDAPOBJECT_MEMBER_OF) are looked up
    /// with LDAPGROUPQUERYTEMPLATE under USERGROUPQUERYROOT.
    /// </summary>
    internal sealed class UserLdapHelper : IDisposable
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(UserLdapHelper));
        private readonly List<DirectoryEntry> _entries = new List<DirectoryEntry>();
        private readonly Dictionary<string, UserGroupDto> _groups = new Dictionary<string, UserGroupDto>(StringComparer.OrdinalIgnoreCase);

        internal List<UserDto> GetAllUsers()
        {
            var users = new List<UserDto>();
            foreach (var root in Roots(HandlerSettings.Get("LDAPQUERYROOT")))
            {
                _log.Debug("Searching users under " + root);
                foreach (SearchResult result in Search(root, HandlerSettings.Get("LDAPCACHEALLQUERY")))
                {
                    var user = GetUser(result);
                    if (!string.IsNullOrEmpty(user.Id) && users.All(u => u.Id != user.Id))
                    {
                        users.Add(user);
                    }
                }
            }
            return users;
        }

        private UserDto GetUser(SearchResult result)
        {
            var user = new UserDto
            {
                Id = GetId(result, HandlerSettings.Get("LDAPOBJECTUNIQUEID")),
                FirstName = GetValue(result, "LDAPOBJECTNAME"),
                Surname = GetValue(result, "LDAPOBJECT_SURNAME"),
                LogOnName = FormatLogOnName(GetValue(result, "LDAPOBJECT_LOG_ON_NAME")),
                EmailAddress = GetValue(result, "LDAPFIELDEMAIL"),
                Address = GetValue(result, "LDAPOBJECT_ADDRESS"),
                ZipCode = GetValue(result, "LDAPOBJECT_ZIPCODE"),
                City = GetValue(result, "LDAPOBJECT_CITY"),
                PhoneNumber = GetValue(result, "LDAPOBJECT_PHONE_NUMBER"),
                DepartmentName = GetValue(result, "LDAPOBJECT_DEPARTMENTNAME"),
                ObjectSource = GetType().Namespace,
            };
            user.UserInfo = null;
            user.PrivilegeData = null;
            var memberOf = HandlerSettings.Get("LDAPOBJECT_MEMBER_OF");
            if (!string.IsNullOrEmpty(memberOf) && result.Properties.Contains(memberOf))
            {
                foreach (var groupDn in result.Properties[memberOf].Cast<object>().Select(Convert.ToString))
                {
                    var group = GetGroup(groupDn);
                    if (group != null)
                    {
                        user.UserGroupList.Add(group);
                    }
                }
            }
            return user;
        }

        /// <summary>The group that a member-of value names, looked up once per run.</summary>
        private UserGroupDto GetGroup(string groupDn)
        {
            UserGroupDto group;
            if (_groups.TryGetValue(groupDn, out group))
            {
                return group;
            }
            var name = Regex.Match(groupDn, "^cn=([^,]+)", RegexOptions.IgnoreCase).Groups[1].Value;
            var template = HandlerSettings.Get("LDAPGROUPQUERYTEMPLATE");
            if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(template))
            {
                var filter = template.Replace("%QUERY%", EscapeLdapFilterValue(name));
                foreach (var root in Roots(HandlerSettings.Get("USERGROUPQUERYROOT")))
                {
                    var result = Search(root, filter).Cast<SearchResult>().FirstOrDefault();
                    if (result != null)
                    {
                        group = new UserGroupDto
                        {
                            Id = GetId(result, HandlerSettings.Get("LDAPGROUPIDENTIFIER")),
                            Name = GetValue(result, "LDAPOBJECT_USERGROUP_NAME"),
                            Description = GetValue(result, "LDAPOBJECT_USERGROUP_DESCRIPTION"),
                            ObjectSource = GetType().Namespace,
                            UserGroupPrivilegeList = null,
                            UserGroupPrivilegeSetList = null,
                            PrivilegeData = null,
                        };
                        var members = HandlerSettings.Get("LDAPOBJECT_USERGROUP_USERNAMELIST");
                        if (!string.IsNullOrEmpty(members) && result.Properties.Contains(members))
                        {
                            group.UsernameList = result.Properties[members].Cast<object>().Select(Convert.ToString).ToList();
                        }
                        break;
                    }
                }
            }
            _groups[groupDn] = group;
            return group;
        }

        private SearchResultCollection Search(string path, string filter)
        {
            var entry = new DirectoryEntry(path);
            _entries.Add(entry);
            var loginName = HandlerSettings.Get("LDAPLOGINNAME");
            if (!string.IsNullOrEmpty(loginName))
            {
                entry.Username = loginName;
                entry.Password = HandlerSettings.Get("LDAPLOGINPASSWORD");
            }
            int mode;
            if (int.TryParse(HandlerSettings.Get("LDAPAUTHENTICATIONMODE"), out mode))
            {
                entry.AuthenticationType = (AuthenticationTypes)mode;
            }
            var searcher = new DirectorySearcher(entry, filter) { PageSize = HandlerSettings.PagingSize };
            int scope;
            if (int.TryParse(HandlerSettings.Get("SEARCHSCOPE"), out scope))
            {
                searcher.SearchScope = (SearchScope)scope;
            }
            return searcher.FindAll();
        }

        /// <summary>
        /// The paths to search: each root of a ';'-separated list on the server of LDAPSERVERNAME,
        /// or that path itself when no root is set.
        /// </summary>
        private static IEnumerable<string> Roots(string roots)
        {
            var server = HandlerSettings.Get("LDAPSERVERNAME") ?? string.Empty;
            var list = (roots ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            if (list.Length == 0)
            {
                return new[] { server };
            }
            var host = Regex.Match(server, "^[A-Za-z]+://[^/]+").Value;
            return list.Select(root => host + "/" + root.Trim());
        }

        private static string GetValue(SearchResult result, string setting)
        {
            var attribute = HandlerSettings.Get(setting);
            if (string.IsNullOrEmpty(attribute) || !result.Properties.Contains(attribute) || result.Properties[attribute].Count == 0)
            {
                return string.Empty;
            }
            return Convert.ToString(result.Properties[attribute][0]);
        }

        /// <summary>A binary identifier (objectGUID) as a Guid, as the log-on part reads it; else the text.</summary>
        private static string GetId(SearchResult result, string attribute)
        {
            if (string.IsNullOrEmpty(attribute) || !result.Properties.Contains(attribute) || result.Properties[attribute].Count == 0)
            {
                return string.Empty;
            }
            var value = result.Properties[attribute][0];
            var bytes = value as byte[] ?? (value is sbyte[] ? (byte[])(object)value : null);
            return bytes != null && bytes.Length == 16 ? new Guid(bytes).ToString() : Convert.ToString(value);
        }

        /// <summary>LDAPOBJECT_LOG_ON_NAME_FORMAT holds separators: the name is cut at the first of them.</summary>
        private static string FormatLogOnName(string logOnName)
        {
            var format = HandlerSettings.Get("LDAPOBJECT_LOG_ON_NAME_FORMAT");
            if (string.IsNullOrEmpty(format) || string.IsNullOrEmpty(logOnName))
            {
                return logOnName;
            }
            var parts = logOnName.Split(format.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            return parts.Length > 0 ? parts[0] : logOnName;
        }

        private static string EscapeLdapFilterValue(string value)
        {
            return value.Replace("\\", "\\5c").Replace("*", "\\2a").Replace("(", "\\28").Replace(")", "\\29").Replace("\0", "\\00");
        }

        public void Dispose()
        {
            foreach (var entry in _entries)
            {
                entry.Dispose();
            }
            _entries.Clear();
        }
    }
}
