/*
 * Reply listing SourceLocation pairs, each an entity name with a source location name.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Core.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class GetSourceLocationResponse : Message
    {
        public GetSourceLocationResponse()
        {
        }

        public List<SourceLocation> SourceLocations { get; set; }
    }

    /// <summary>
    /// Plain pair class with no base type or attributes, so it is not itself a Message.
    /// </summary>
    public class SourceLocation
    {
        public string EntityName { get; set; }
        public string SourceLocationName { get; set; }
    }
}
