/*
 * Sends and replies to Rebus messages through a short-lived TransactionBus, so each call runs
 * outside the current ambient transaction context, which is restored on dispose. Every method has
 * the same shape: open a TransactionBus, forward the call, dispose it, and log any exception to
 * log4net instead of rethrowing it. Callers therefore never see a send failure.
 */
using Dorneno.Kcs.Core.Messages;
using log4net;
using Rebus.Bus;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

public static class AldevikBus
{
    private static ILog _logger = LogManager.GetLogger(typeof(AldevikBus));

    /// <summary>
    /// A reply needs a current message context, because TransactionBus reads the return address
    /// from its headers. Without one, the failure is only logged.
    /// </summary>
    public static async Task Reply(IBus bus, Message message)
    {
        try
        {
            using (var transactionBus = new TransactionBus(bus))
            {
                await transactionBus.Reply(message);
            }
        }
        catch (Exception ex)
        {
            _logger.Error(ex);
        }
    }

    public static async Task Send(IBus bus, Message message)
    {
        try
        {
            using (var transactionBus = new TransactionBus(bus))
            {
                await transactionBus.Send(message);
            }
        }
        catch (Exception ex)
        {
            _logger.Error(ex);
        }
    }

    /// <summary>
    /// Headers from optionalHeader are merged after the correlation id, and the correlation id wins
    /// on a duplicate key.
    /// </summary>
    public static async Task Send(IBus bus, string destinationAddress, Message message, Dictionary<string, string> optionalHeader)
    {
        try
        {
            using (var transactionBus = new TransactionBus(bus))
            {
                await transactionBus.Send(destinationAddress, message, optionalHeader);
            }
        }
        catch (Exception ex)
        {
            _logger.Error(ex);
        }
    }

    public static async Task Send(IBus bus, string destinationAddress, Message message)
    {
        try
        {
            using (var transactionBus = new TransactionBus(bus))
            {
                await transactionBus.Send(destinationAddress, message);
            }
        }
        catch (Exception ex)
        {
            _logger.Error(ex);
        }
    }
}
