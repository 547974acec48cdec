/*
 * Serializable record pairing a session id with that session's data held as a string.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Sessions.Dtos
{
    [Serializable]
    [Schema(classType: ClassType.Entity)]
    public class SessionObjectDto : BaseDto 
    {
        public string SessionId;
        public string SessionData;
    }
}
