namespace Dorneno.Kcs.Core.Dtos
{
    public enum EntityOperationType
    {
        /// <summary>
        /// Implicit values: Add 0, Update 1, Delete 2.
        /// </summary>
        Add,
        Update,
        Delete,
        // The cloud administration's names of the same operations (its change messages).
        Create = Add,
        Created = Add,
        Changed = Update,
        Deleted = Delete
    }
}
