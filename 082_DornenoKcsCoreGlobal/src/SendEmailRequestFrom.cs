namespace Dorneno.Kcs.Core.Global
{
    /// <summary>
    /// Send email request from
    /// </summary>
    public enum SendEmailRequestFrom
    {
        /// <summary>
        /// No special relation
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Sending from basket
        /// </summary>
        Basket,

        /// <summary>
        /// Sending from open task list
        /// </summary>
        Task,

        /// <summary>
        /// Sending from report form
        /// </summary>
        Report,

        /// <summary>
        /// Sending from ticket
        /// </summary>
        Ticket,

        ENGINE,

        SendEmail,

        ModuleEmailRegistration,

        SendCommunication,

        GUI,

        EmailNewNotification
    }
}
