namespace Dorneno.Kcs.Core.Global
{
    /// <summary>
    /// Enumeration for the operation mode of the record
    /// </summary>
    public enum RecordOperationMode
    {
        /// <summary>
        /// Operation mode = New
        /// </summary>
        New = 0,
        /// <summary>
        /// Operation mode = Edit
        /// </summary>
        Edit = 1,
        /// <summary>
        /// Operation mode = View
        /// </summary>
        View = 2,
        /// <summary>
        /// Operation mode = Delete
        /// </summary>
        Delete = 3,
        Undo = 4
    }
}
