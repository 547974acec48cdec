namespace Dorneno.Kcs.Core.Global
{
    using System;

    /// <summary>
    /// Answer type
    /// </summary>
    public enum ScriptAnswerType
    {
        /// <summary>
        /// Invalid type
        /// </summary>
        None = 0,

        /// <summary>
        /// Text type
        /// </summary>
        Text,

        /// <summary>
        /// Boolean type
        /// </summary>
        Boolean,

        /// <summary>
        /// Integer type
        /// </summary>
        Integer,

        /// <summary>
        /// Float type
        /// </summary>
        Float,

        /// <summary>
        /// Choice type
        /// </summary>
        Choice,

        /// <summary>
        /// Multi-Choice type
        /// </summary>
        MultiChoice,

        /// <summary>
        /// DbChoice type
        /// </summary>
        DbChoice,

        /// <summary>
        /// Date type
        /// </summary>
        Date,

        /// <summary>
        /// DateTime type
        /// </summary>
        DateTime,

        /// <summary>
        /// Time type
        /// </summary>
        Time,

        /// <summary>
        /// Password type
        /// </summary>
        Password,

        /// <summary>
        /// Upload a file type
        /// </summary>
        File,

        /// <summary>
        /// Currency type
        /// </summary>
        Currency
    }
}
