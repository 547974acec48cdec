namespace Dorneno.Integrations.VelviVia
{
    /// <summary>
    /// Enum providing the different value types for ExtendedProperties
    /// </summary>
    public enum ExtendedPropertyEnum
    {
        /// <summary>
        /// String property
        /// </summary>
        StringValue,
        /// <summary>
        /// Integer property
        /// </summary>
        IntValue,
        /// <summary>
        /// Datetime property
        /// </summary>
        DateTimeValue,
        /// <summary>
        /// Boolean property
        /// </summary>
        BoolValue
    }
}
