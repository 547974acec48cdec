/*
 * Deletion reply that adds no members to what ActionResponse provides.
 */
namespace Dorneno.Kcs.Organizations.Messages
{
    using System;
    using Dorneno.Kcs.Core.Messages;

    [Serializable]
    public class DeleteOrganizationResponse : ActionResponse
    {
    }
}
