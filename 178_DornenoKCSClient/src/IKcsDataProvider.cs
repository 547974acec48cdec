/*
 * Supplies the raw contact history for an identifier as a DataSet.
 */
namespace Dorneno.KCS.Client
{
    using System.Data;

    public interface IKcsDataProvider
    {
        DataSet Get(string identifier, string collectionIdentifier, string entityType);
    }
}
