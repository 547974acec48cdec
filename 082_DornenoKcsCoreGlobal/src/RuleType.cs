namespace Dorneno.Kcs.Core.Global
{
    using System;

    /// <summary>
    /// Rule type
    /// </summary>
    public enum RuleType
    {
        /// <summary>
        /// Invalid type
        /// </summary>
        None = 0,

        /// <summary>
        /// NotNull type
        /// </summary>
        NotNull = 1,

        /// <summary>
        /// MaxLength type
        /// </summary>
        MaxLength = 2,

        /// <summary>
        /// Range type
        /// </summary>
        Range = 3,

        /// <summary>
        /// RegularExpress type
        /// </summary>
        RegularExpress = 4
    }
}
