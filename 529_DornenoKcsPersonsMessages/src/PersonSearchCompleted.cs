/*
 * Signals a finished person search using SearchCompleted's members, carrying only NoTransaction
 * and NoAuthenticationRequired.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Persons.Messages
{
    [NoTransaction]
    [NoAuthenticationRequired]
    public class PersonSearchCompleted : SearchCompleted
    {
    }
}
