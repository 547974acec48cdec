/*
 * WCF client for the StUF-BG 0310 question-and-answer service. It has two layers of operation
 * methods. The contract methods take and return generated request and response wrappers and pass
 * them straight to the WCF channel. The overloads that take a bare message body build the matching
 * wrapper, call the contract method through the interface, time the call with an Elastic APM span,
 * and return only the answer body from the response. All instances share one static logger.
 */
using Dorneno.Integrations.StUF.BG.v0310;
using Elastic.Apm.Api;
using log4net;
using System.ComponentModel;
using System.ServiceModel;

namespace Dorneno.Integrations.ExternalData.Provider
{
    public class BeantwoordVraag310Client : ClientBase<IBeantwoordVraag310>, IBeantwoordVraag310
    {
        /// <summary>
        /// Uses the single client endpoint that the application configuration defines for this
        /// contract.
        /// </summary>
        public BeantwoordVraag310Client()
        {
        }

        /// <summary>
        /// The name selects one endpoint element from the client configuration when several are
        /// defined for this contract.
        /// </summary>
        public BeantwoordVraag310Client(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        /// <summary>
        /// The configured binding and behaviours are kept; only the address is replaced by this URI
        /// string.
        /// </summary>
        public BeantwoordVraag310Client(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public BeantwoordVraag310Client(string endpointConfigurationName, EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        /// <summary>
        /// Needs no configuration file, because the binding and address are supplied in code.
        /// </summary>
        public BeantwoordVraag310Client(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        /// <summary>
        /// Contract implementation: forwards the wrapped request to the WCF channel unchanged and
        /// returns the wrapped reply. The bare-body overloads below call these methods.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public NPSLa01Response npsLv01(NPSLv01Request npsLv011)
        {
            // Channel is created by ClientBase on first use. A SOAP fault declared on the contract
            // arrives here as a FaultException<FaultResponseWrapper>.
            return this.Channel.npsLv01(npsLv011);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public NNPLa01Response nnpLv01(NNPLv01Request nnpLv01)
        {
            return this.Channel.nnpLv01(nnpLv01);
        }

        /// <summary>
        /// Uses the same request and response wrappers as npsLv01, but the contract gives it a
        /// different SOAP action.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public NPSLa01Response npsLv01Integraal(NPSLv01Request npsLv011)
        {
            return this.Channel.npsLv01Integraal(npsLv011);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public TGOLa01Response tgoLv01(TGOLv01Request tgoLv011)
        {
            return this.Channel.tgoLv01(tgoLv011);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public VESLa01Response vesLv01(VESLv01Request vesLv011)
        {
            return this.Channel.vesLv01(vesLv011);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public MACLa01Response macLv01(MACLv01Request macLv01)
        {
            return this.Channel.macLv01(macLv01);
        }

        /// <summary>
        /// Shared by every instance and by all six bare-body overloads.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(BeantwoordVraag310Client));

        /// <summary>
        /// Wraps the bare nnpLv01 body in NNPLv01Request and sends it. The span is named for the
        /// operation and tagged with "StUFBG", "0310" and the current endpoint URI, so the URI
        /// comes from whichever constructor built the client. The method returns only the nnpLa01
        /// body of the answer.
        /// </summary>
        public nnpLa01 nnpLv01(nnpLv01 nnpLv01)
        {
            Logger.Debug("Sending request from new method...(nnpLv01)");
            NNPLv01Request request = new NNPLv01Request();
            request.nnpLv01 = nnpLv01;
            // The span may be null, so the finally block ends it with a null-conditional call.
            ISpan span = Apm.Transaction.CreateSpanForCurrentTransaction("StUFBG",
                                                                            "nnpLv01",
                                                                            "0310",
                                                                            this.Endpoint.Address.Uri.ToString());
            NNPLa01Response response;
            // If the call throws, the finally block still ends the span, and no success
            // is logged.
            try
            {
                // The cast makes this call go through the contract method, which forwards to
                // Channel, instead of resolving to this bare-body overload.
                response = ((IBeantwoordVraag310)this).nnpLv01(request);
            }
            finally
            {
                span?.End();
            }
            Logger.Debug("Success...(nnpLv01)");
            // Only the answer body leaves this method; the response wrapper is discarded.
            return response.nnpLa01;
        }

        /// <summary>
        /// Works like nnpLv01(nnpLv01): wraps the body, times the call in a span named "npsLv01"
        /// and returns the npsLa01 body.
        /// </summary>
        public npsLa01 npsLv01(npsLv01 npsLv01)
        {
            Logger.Debug("Sending request from new method...(npsLv01)");
            NPSLv01Request request = new NPSLv01Request();
            request.npsLv01 = npsLv01;
            ISpan span = Apm.Transaction.CreateSpanForCurrentTransaction("StUFBG",
                                                                            "npsLv01",
                                                                            "0310",
                                                                            this.Endpoint.Address.Uri.ToString());
            NPSLa01Response response;
            try
            {
                response = ((IBeantwoordVraag310)this).npsLv01(request);
            }
            finally
            {
                span?.End();
            }
            Logger.Debug("Success...(npsLv01)");
            return response.npsLa01;
        }

        /// <summary>
        /// Takes the same npsLv01 body as npsLv01 but sends it with the Integraal SOAP action. The
        /// answer arrives in the same npsLa01 body.
        /// </summary>
        public npsLa01 npsLv01Integraal(npsLv01 npsLv01)
        {
            Logger.Debug("Sending request from new method...(npsLv01Integraal)");
            NPSLv01Request request = new NPSLv01Request();
            request.npsLv01 = npsLv01;
            ISpan span = Apm.Transaction.CreateSpanForCurrentTransaction("StUFBG",
                                                                            "npsLv01Integraal",
                                                                            "0310",
                                                                            this.Endpoint.Address.Uri.ToString());
            NPSLa01Response response;
            try
            {
                response = ((IBeantwoordVraag310)this).npsLv01Integraal(request);
            }
            finally
            {
                span?.End();
            }
            Logger.Debug("Success...(npsLv01Integraal)");
            return response.npsLa01;
        }

        /// <summary>
        /// Same wrap, span and unwrap pattern, using the VESLv01Request wrapper and returning the
        /// vesLa01 body.
        /// </summary>
        public vesLa01 vesLv01(vesLv01 vesLv01)
        {
            Logger.Debug("Sending request from new method...(vesLv01)");
            VESLv01Request request = new VESLv01Request();
            request.vesLv01 = vesLv01;
            ISpan span = Apm.Transaction.CreateSpanForCurrentTransaction("StUFBG",
                                                                            "vesLv01",
                                                                            "0310",
                                                                            this.Endpoint.Address.Uri.ToString());
            VESLa01Response response;
            try
            {
                response = ((IBeantwoordVraag310)this).vesLv01(request);
            }
            finally
            {
                span?.End();
            }
            Logger.Debug("Success...(vesLv01)");
            return response.vesLa01;
        }

        /// <summary>
        /// Same pattern for tgoLv01. The span and both log lines name the operation, so each call
        /// can be matched to its own trace.
        /// </summary>
        public tgoLa01 tgoLv01(tgoLv01 tgoLv01)
        {
            Logger.Debug("Sending request from new method...(tgoLv01)");
            TGOLv01Request request = new TGOLv01Request();
            request.tgoLv01 = tgoLv01;
            ISpan span = Apm.Transaction.CreateSpanForCurrentTransaction("StUFBG",
                                                                            "tgoLv01",
                                                                            "0310",
                                                                            this.Endpoint.Address.Uri.ToString());
            TGOLa01Response response;
            try
            {
                response = ((IBeantwoordVraag310)this).tgoLv01(request);
            }
            finally
            {
                span?.End();
            }
            Logger.Debug("Success...(tgoLv01)");
            return response.tgoLa01;
        }

        /// <summary>
        /// Same pattern for macLv01, returning the macLa01 body of the answer.
        /// </summary>
        public macLa01 macLv01(macLv01 macLv01)
        {
            Logger.Debug("Sending request from new method...(macLv01)");
            MACLv01Request request = new MACLv01Request();
            request.macLv01 = macLv01;
            ISpan span = Apm.Transaction.CreateSpanForCurrentTransaction("StUFBG",
                                                                            "macLv01",
                                                                            "0310",
                                                                            this.Endpoint.Address.Uri.ToString());
            MACLa01Response response;
            try
            {
                response = ((IBeantwoordVraag310)this).macLv01(request);
            }
            finally
            {
                span?.End();
            }
            Logger.Debug("Success...(macLv01)");
            return response.macLa01;
        }
    }
}
