/*
 * Contract implemented by ActionableMessageRepliesCollector: an async read of an instance's
 * replies and a blocking call that marks reply ids processed. The flag in each call chooses test
 * or production.
 */
using Dorneno.ActionableMessages.Model;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dorneno.ActionableMessages.Client.Interfaces
{
    public interface IActionableMessageRepliesCollector
    {
        Task<List<Reply>> GetRepliesAsync(Guid instanceId, bool actionableMessagesTestEnvironmentEnabled);

        bool SetProcessed(System.Collections.Generic.List<System.Guid> replyIdList, bool actionableMessagesTestEnvironmentEnabled);
    }
}
