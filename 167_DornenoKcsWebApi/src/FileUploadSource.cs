namespace Dorneno.Kcs.Web.Api
{
    /// <summary>
    /// Defines file upload source.
    /// </summary>
    public enum FileUploadSource
    {
        /// <summary>
        /// Default enum value.
        /// </summary>
        None = 0,

        /// <summary>
        /// Things modules.
        /// </summary>
        Theme = 1,

        /// <summary>
        /// Email module.
        /// </summary>
        Email = 2,

        /// <summary>
        /// Task module.
        /// </summary>
        Task = 3,

        /// <summary>
        /// Note module.
        /// </summary>
        Note = 4
    }
}
