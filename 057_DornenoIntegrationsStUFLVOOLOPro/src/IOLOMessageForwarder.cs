namespace Dorneno.Integrations.StUFLVO.OLOProcessor
{
    using Dorneno.Integrations.StUFLVO.Messages.Reception;

    /// <summary>
    /// Interface for WebService to forward a messages to Service
    /// </summary>
    public interface IOLOMessageForwarder
    {
        /// <summary>
        /// process the real time Messages
        /// </summary>
        /// <param name="stufLvoMessage">StUfLvoMessage object</param>
        /// <returns>Returns true on successful process</returns>
        bool ProcessMessage(StufLvoRequest stufLvoMessage);
    }
}
