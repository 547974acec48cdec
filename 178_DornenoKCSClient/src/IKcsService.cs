/*
 * Exposes the service URL and a call that returns contact history as notes.
 */
namespace Dorneno.KCS.Client
{
    using System.Collections.Generic;
    using Dorneno.GaltaNia;

    public interface IKcsService
    {
        string Url { get; }

        List<KcsNote> GetContactHistory(string identifier, string collectionId, string entityType);
    }
}
