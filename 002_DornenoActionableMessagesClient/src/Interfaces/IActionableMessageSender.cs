/*
 * Contract implemented by ActionableMessageSender: ProcessAsync checks and completes the message
 * before sending, while Send posts it unchanged.
 */
using Dorneno.ActionableMessages.Model;
using System.Threading.Tasks;

namespace Dorneno.ActionableMessages.Client.Interfaces
{
    public interface IActionableMessageSender
    {
        Task ProcessAsync(ActionableMessage actionableMessage, bool actionableMessagesTestEnvironmentEnabled);

        Task<bool> Send(ActionableMessage actionableMessage, bool actionableMessagesTestEnvironmentEnabled);
    }
}
