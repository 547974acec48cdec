namespace Dorneno.BB.Repositories.Interfaces
{
    /// <summary>
    /// Repository factory interface for the all repositories related to the Connect WS.
    /// </summary>
    public interface IRepositoryFactory
    {
        /// <summary>
        /// Each access may return a new instance, so keep the reference if one repository should be
        /// reused.
        /// </summary>
        IDocumentRepository DocumentRepository { get; }

        IFileRepository FileRepository { get; }


        IAddressRepository AddressRepository { get; }

    }
}
