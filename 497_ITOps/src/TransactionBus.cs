/*
 * Lets code send bus messages outside the current ambient transaction context for the lifetime of
 * one instance. The constructor saves the ambient context and clears it, and it copies the
 * incoming correlation id into a header set. Dispose puts the saved context back, so instances
 * belong in a using block. Each send carries the correlation id of the message being handled.
 */
using Dorneno.Kcs.Core.Messages;
using Rebus.Bus;
using Rebus.Pipeline;
using Rebus.Transport;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

public class TransactionBus : IDisposable
{
    private ITransactionContext _transactionContext;
    private IMessageContext _messageContext;
    private IBus _bus;
    private Dictionary<string, string> optionalHeaders = new Dictionary<string, string>();

    public TransactionBus(IBus bus)
    {
        this._bus = bus;
        _transactionContext = AmbientTransactionContext.Current;
        _messageContext = MessageContext.Current;
        if (_messageContext != null)
        {
            optionalHeaders.Add("rbs2-corr-id", _messageContext.Headers["rbs2-corr-id"]);
        }
        // Clearing the ambient context means sends made through this instance are not enlisted in
        // the handler's transaction context.
        AmbientTransactionContext.SetCurrent(null);
    }

    public async Task Reply(Message message)
    {
        // The reply is routed to the return address of the message being handled, so a current
        // message context is required.
        await _bus.Advanced.Routing.Send(_messageContext.Headers["rbs2-return-address"], message, optionalHeaders);
    }

    public async Task Send(Message message)
    {
        await _bus.Send(message, optionalHeaders);
    }

    public async Task Send(string destinationAddress, Message message, Dictionary<string, string> headers)
    {
        // Concat puts the instance headers first, and GroupBy keeps the first value per key. If
        // both carry rbs2-corr-id, with values A and B, then A is kept.
        var optionalHeader = optionalHeaders.Concat(headers)
                                            .GroupBy(d => d.Key)
                                            .ToDictionary(d => d.Key, d => d.First().Value);

        await _bus.Advanced.Routing.Send(destinationAddress, message, optionalHeader);
    }

    public async Task Send(string destinationAddress, Message message)
    {
        await _bus.Advanced.Routing.Send(destinationAddress, message, optionalHeaders);
    }

    public void Dispose()
    {
        // The saved context is restored even when it was null.
        AmbientTransactionContext.SetCurrent(_transactionContext);
    }
}
