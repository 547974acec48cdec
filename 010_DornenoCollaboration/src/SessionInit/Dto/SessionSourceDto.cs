/*
 * Source of a session request, set by InitiateSessionAsync to ThirdPartySystem with a friendly
 * name.
 */
using System.Diagnostics.CodeAnalysis;

namespace Dorneno.Collaboration.SessionInit.Dto
{
    [ExcludeFromCodeCoverage]
    public class SessionSourceDto
    {
        public SessionSourceType SourceType { get; set; }

        public string SourceFriendlyName { get; set; }
    }
}
