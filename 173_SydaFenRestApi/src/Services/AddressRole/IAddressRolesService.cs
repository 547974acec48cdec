using SydaFen.RestApi.Model;

namespace SydaFen.RestApi.Services.AddressRole
{
    public interface IAddressRolesService : IBaseApiService
    {
        /// <summary>
        /// Retirve a list of available Address Roles as an OData result set in XML.
        /// </summary>
        /// <returns>OData result set in XML format.</returns>
        ODataResultSet<Item> GetAddressRoles();
    }
}
