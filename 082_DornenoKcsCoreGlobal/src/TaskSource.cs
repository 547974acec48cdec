namespace Dorneno.Kcs.Core.Global
{
    /// <summary>
    /// The task source
    /// </summary>
    public enum TaskSource
    {
        /// <summary>
        /// Cdr type
        /// </summary>
        Cdr,

        /// <summary>
        /// D5 type
        /// </summary>
        D5,

        /// <summary>
        /// Exchange type
        /// </summary>
        Exchange,

        /// <summary>
        /// Connect type
        /// </summary>
        Connect,

        /// <summary>
        /// JCC type
        /// </summary>
        Jcc,

        /// <summary>
        /// Qmatic type
        /// </summary>
        Qmatic,

        /// <summary>
        /// Smart CJM type
        /// </summary>
        SmartCJM,
        TaskUi,
        Channel
    }
}
