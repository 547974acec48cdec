/*
 * Reads one file as an incoming request by trying two readers in turn. StufLvoRequestComposer is
 * asked first; if it succeeds, its request is wrapped in a ForwardToBackOfficeRequest that gets a
 * newly generated correlation id. Otherwise ForwardToOloRequestComposer reads the same path, and
 * its result is returned as is. A false result means neither reader succeeded.
 */
using System;
using Dorneno.Integrations.StUFLVO.Messages.Forward;
using Dorneno.Integrations.StUFLVO.Messages.Reception;
using log4net;

namespace Dorneno.Integrations.StUFLVO.OLOCollector
{
    internal class ForwardStufLvoRequestComposer
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ForwardStufLvoRequestComposer));
        public ForwardStufLvoRequestComposer() { }

        public bool GetMessage(string fullPath, out ForwardStufLvoRequest forwardStufLvoRequest)
        {
            Logger.Debug(@"ForwardStufLvoRequest.GetMessage:Start");
            // Assigned up front so that when both readers fail, the caller still gets a non-null,
            // empty ForwardStufLvoRequest along with false.
            forwardStufLvoRequest = new ForwardStufLvoRequest();
            var stufLvoRequestComposer = new StufLvoRequestComposer();
            var forwardToOloRequestComposer = new ForwardToOloRequestComposer();
            StufLvoRequest stufLvoRequest = null;

            var success = stufLvoRequestComposer.GetMessage(fullPath, out stufLvoRequest);
            if (success)
            {
                Logger.Debug(@"The received message is of ForwardToBackOfficeRequest");
                var forwardToBackOfficeRequest = new ForwardToBackOfficeRequest
                                                 {
                                                     StUfLvoRequest = stufLvoRequest
                                                 };
                // The "N" format gives 32 hex digits without hyphens; this id is new on every call
                // and is separate from the correlation id inside the wrapped request.
                forwardToBackOfficeRequest.CorrelationId = Guid.NewGuid().ToString("N");
                forwardStufLvoRequest = forwardToBackOfficeRequest;
            }
            else if (forwardToOloRequestComposer.GetMessage(fullPath, out ForwardToOloRequest forwardToOloRequest))
            {
                forwardStufLvoRequest = forwardToOloRequest;
                success = true;
            }

            Logger.Debug(@"ForwardStufLvoRequest.GetMessage:End");
            return success;
        }
    }
}
