using Dorneno.Integrations.ExternalData.Dtos;

namespace Dorneno.Integrations.ExternalData.Provider
{
    /// <summary>
    /// Implementations may cache and reuse providers between calls, so providers should not keep
    /// per-request state.
    /// </summary>
    public interface IDataProviderFactory
    {
        /// <summary>
        /// Gets the data provider instance based on provided entity type.
        /// </summary>
        /// <param name="entityType">Configured entity type.</param>
        /// <returns>Instance of data provider.</returns>
        IDataProvider Get(QueryableEntityType entityType);
    }
}
