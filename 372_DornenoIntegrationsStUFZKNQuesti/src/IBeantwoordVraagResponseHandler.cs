using Dorneno.Integrations.Base.Messages;
using NServiceBus;

namespace Dorneno.Integrations.StUFZKN.QuestionHandlingService
{
    /// <summary>
    /// Interface voor het koppelvlak met NserviceBus
    /// </summary>
    public interface IBeantwoordVraagResponseHandler : IHandleMessages<BaseMessage>
    {
        /// <summary>
        /// Interface voor opwachten vaan reactie
        /// </summary>
        /// <param name="id">het id van het bericht</param>
        BaseMessage WaitForResponse(string id);
    }

}
