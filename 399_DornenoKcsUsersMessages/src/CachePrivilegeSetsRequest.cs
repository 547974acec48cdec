using System;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System.Security.Permissions;

namespace Dorneno.Kcs.Users.Messages
{
    /// <summary>
    /// Cache privilege sets
    /// </summary>
    [Serializable]
    [SchemaAttribute(ClassType.Response)]
    public class CachePrivilegeSetsRequest
    {
    }
}
