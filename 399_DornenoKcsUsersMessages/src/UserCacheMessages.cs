/*
 * Defines a cache-users request with a startup flag and a response that holds a UserDto list and
 * an IsLastRequest flag.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Messages;
using System.Security.Permissions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Users.Dtos;

namespace Dorneno.Kcs.Users.Messages
{
    [Serializable]
    [SchemaAttribute(ClassType.Response)]
    public class CacheUsersRequest
    {
        public bool CalledFromStartup { get; set; }
    }

    [Serializable]
    [SchemaAttribute(ClassType.Response)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class CacheUsersResponse : Message
    {
        /// <summary>
        /// Nothing here sets a value, so this stays null until assigned.
        /// </summary>
        public List<UserDto> UserDtoList { get; set; }
        public bool IsLastRequest { get; set; }
    }
}
