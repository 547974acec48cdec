namespace Dorneno.Kcs.Notes.Dtos
{
    /// <summary>
    /// Specifies HandlerType values.
    /// </summary>
    public enum HandlerType
    {
        /// <summary>
        /// Employee is 0, so any unset non-nullable HandlerType means Employee.
        /// </summary>
        Employee,
        Department,
        Recreate
    }
}
