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
        BoolValue,
        /// <summary>
        /// The kinds that VelviViaUtilities.SetExtendedProperties takes: None and Dorneno follow
        /// the value's own type, NotEncrypted is a plain string.
        /// </summary>
        None,
        String,
        NotEncrypted,
        Dorneno,
        Int32,
        Integer,
        Boolean,
        Bool,
        DateTime,
        Decimal,
        /// <summary>
        /// An option (choice list) property; its chosen value is kept as a string.
        /// </summary>
        OPTION
    }
}
