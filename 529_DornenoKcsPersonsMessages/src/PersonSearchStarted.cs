/*
 * Signals the start of a person search, adds nothing to SearchStarted and carries no attributes.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Persons.Messages
{
    public class PersonSearchStarted : SearchStarted
    {
    }
}
