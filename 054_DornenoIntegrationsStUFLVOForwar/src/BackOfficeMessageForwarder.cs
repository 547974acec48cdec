/*
 * Forwards a StUF-LVO request to the back office through the injected IOntvangAsynchroon client
 * and reports whether a reply came back. ProcessMessage wraps GetResponse in a retry loop bounded
 * by MaxRetry. GetResponse picks the client call from the request's runtime type, sets the sender
 * and receiver in the request's stuurgegevens, and returns the Bv03Bericht from the reply.
 * Transport and unexpected failures are retried after a pause, while a StUfLvoBusinessException
 * ends the attempt at once.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Web.Services.Protocols;
using Dorneno.Integrations.Common;
using Dorneno.Integrations.StUF;
using Dorneno.Integrations.StUFLVO.Common;
using Dorneno.Integrations.StUFLVO.Common.BusinessExceptions;
using Dorneno.Integrations.StUFLVO.Common.Reception;
using Dorneno.Integrations.StUFLVO.Messages.Reception;
using log4net;
using IOntvangAsynchroon = Dorneno.Integrations.StUFLVO.Common.Reception.IOntvangAsynchroon;

namespace Dorneno.Integrations.StUFLVO.Forwarder
{
	public class BackOfficeMessageForwarder : BackofficeMessageForwarder
	{
		private static readonly ILog Logger = LogManager.GetLogger(typeof(BackOfficeMessageForwarder));

		private readonly IOntvangAsynchroon ontvangAsynchroonClient;

		/// <summary>
		/// The client is required, so a null one fails here instead of at the first forwarded
		/// message.
		/// </summary>
		public BackOfficeMessageForwarder(IOntvangAsynchroon ontvangAsynchroonClient)
		{
			if (ontvangAsynchroonClient == null)
				throw new ArgumentNullException("ontvangAsynchroonClient");
			this.ontvangAsynchroonClient = ontvangAsynchroonClient;
		}

		/// <summary>
		/// Upper bound on the number of calls ProcessMessage makes; with zero or less the loop
		/// never runs and ProcessMessage returns false without calling the client.
		/// </summary>
		public int MaxRetry { get; set; }

		/// <summary>
		/// Pause in seconds after each failed call, converted to milliseconds for Thread.Sleep; for
		/// example 5 gives a 5000 ms wait.
		/// </summary>
		public int RetryInterval { get; set; }

		/// <summary>
		/// ProcessMessage calls the proper method from the OntvangAsynchroon Proxy class depending on the detected subclass
		/// </summary>
		/// <param name="stufLvoMessage"></param>
		/// <returns></returns>
		public override bool ProcessMessage(StufLvoRequest stufLvoMessage)
		{
			Logger.Debug("ProcessMessage:Start");
			// Despite its name, this flag becomes true only when a non-null response is received,
			// and it is the method's result.
			var maxRetryReached = false;
			var retryCount = 0;
			// Example with MaxRetry 3 and RetryInterval 5: three SOAP faults in a row give three
			// calls, three 5-second waits (the last one just before the loop ends) and a false
			// result.
			while (retryCount < MaxRetry)
			{
				try
				{
					var response = GetResponse(stufLvoMessage);
					if (response != null)
					{
						Logger.Info("Response received successfully");
						if (response.stuurgegevens != null)
							Logger.DebugFormat("Response Berichtcode is {0}", response.stuurgegevens.berichtcode);
						Logger.DebugFormat("Response description is {0}", Serializer.Serialize(response));
						maxRetryReached = true;
						break;
					}
					// A null reply counts as a failed attempt but is retried at once, with no
					// pause.
					retryCount++;
				}
				catch (SoapException soaEx)
				{
					retryCount++;
					// The pause comes before the logging, so the error entries are written only
					// after the wait.
					Thread.Sleep(RetryInterval*1000);
					Logger.ErrorFormat("SoapException code {0}", soaEx.Code);
					// Detail can be null for faults without a detail element, in which case null
					// is logged.
					Logger.ErrorFormat("SoapException error details is {0}", soaEx.Detail != null ? soaEx.Detail.InnerXml.Trim() : null);
					Logger.ErrorFormat("SoapException InnerException {0}", soaEx.InnerException);
				
				}
				catch (System.Net.WebException webEx)
				{
					retryCount++;
					Thread.Sleep(RetryInterval*1000);
					Logger.ErrorFormat("WebException Message {0}", webEx.Message);
					Logger.Error("WebException " + webEx);
				
				}
				catch (StUfLvoBusinessException bex)
				{
					// Business errors, including the BE130201 that GetResponse throws for an
					// unrecognised request, are not retried: the loop ends and false is returned.
					// This catch sits before the general Exception one, which would otherwise
					// retry them.
					Logger.ErrorFormat("BusinessException Message {0}", bex.Message);
					break;
				}
				catch (Exception ex)
				{
					// Any other exception is treated like a transport failure: it is counted,
					// paused for and retried.
					retryCount++;
					Thread.Sleep(RetryInterval*1000);
					Logger.ErrorFormat("Exception Message {0}", ex.Message);
					Logger.Error("Exception " + ex);
				}
			}

			Logger.Debug("ProcessMessage:End");
			return maxRetryReached;
		}

		/// <summary>
		/// GetResponse calls the proper method from the OntvangAsynchroon Proxy class depending on the detected subclass
		/// </summary>
		/// <param name="stufLvoMessage"></param>
		/// <returns></returns>
		private Bv03Bericht GetResponse(StufLvoRequest stufLvoMessage)
		{
			// Each as-cast yields null unless the request is of that type, and a null request
			// makes every cast null.
			var omvDi01AanbiedenAanvraagRequest = stufLvoMessage as OmvDi01AanbiedenAanvraagRequest;
			var wwvDi01AanbiedenAanvraagRequest = stufLvoMessage as WwvDi01AanbiedenAanvraagRequest;
			var omvDu01LeverenAanvraagRequest = stufLvoMessage as OmvDu01LeverenAanvraagRequest;
			var wwvDu01LeverenAanvraagRequest = stufLvoMessage as WwvDu01LeverenAanvraagRequest;
			var vrgDi01AanvragenVooroverlegRequest = stufLvoMessage as VrgDi01AanvragenVooroverlegRequest;
			var vrgDi01AanvragenAdviesRequest = stufLvoMessage as VrgDi01AanvragenAdviesRequest;
			var vrgDi01IndienenAanvullingRequest = stufLvoMessage as VrgDi01IndienenAanvullingRequest;
			var vrgDi01VoegAdviesToeRequest = stufLvoMessage as VrgDi01VoegAdviesToeRequest;
			var vrgDi01IntrekkenAanvraagRequest = stufLvoMessage as VrgDi01IntrekkenAanvraagRequest;
			var vrgDi01VerwijderenAanvraagRequest = stufLvoMessage as VrgDi01VerwijderenAanvraagRequest;
			var vrgDi01WijzigGemachtigdeRequest = stufLvoMessage as VrgDi01WijzigGemachtigdeRequest;


			// The checks run in this order and the first type whose Data is present is sent. Each
			// branch sets sender and receiver in the message's stuurgegevens before the client
			// call and returns the Bv03Bericht of the reply, which may itself be null.
			if (omvDi01AanbiedenAanvraagRequest != null && omvDi01AanbiedenAanvraagRequest.Data != null)
			{
				SetSenderReceiver(omvDi01AanbiedenAanvraagRequest.Data.stuurgegevens);
				return
					ontvangAsynchroonClient.omvDi01AanbiedenAanvraag(
						new omvDi01AanbiedenAanvraagRequestWrapper(omvDi01AanbiedenAanvraagRequest.Data)).Bv03Bericht;
			}

			if (wwvDi01AanbiedenAanvraagRequest != null && wwvDi01AanbiedenAanvraagRequest.Data != null)
			{
				SetSenderReceiver(wwvDi01AanbiedenAanvraagRequest.Data.stuurgegevens);
				return
					ontvangAsynchroonClient.wwvDi01AanbiedenAanvraag(
						new wwvDi01AanbiedenAanvraagRequestWrapper(wwvDi01AanbiedenAanvraagRequest.Data)).Bv03Bericht;
			}

			if (omvDu01LeverenAanvraagRequest != null && omvDu01LeverenAanvraagRequest.Data != null)
			{
				SetSenderReceiver(omvDu01LeverenAanvraagRequest.Data.stuurgegevens);
				return
					ontvangAsynchroonClient.omvDu01LeverenAanvraag(
						new omvDu01LeverenAanvraagRequestWrapper(omvDu01LeverenAanvraagRequest.Data)).Bv03Bericht;
			}


			if (wwvDu01LeverenAanvraagRequest != null && wwvDu01LeverenAanvraagRequest.Data != null)
			{
				SetSenderReceiver(wwvDu01LeverenAanvraagRequest.Data.stuurgegevens);
				return
					ontvangAsynchroonClient.wwvDu01LeverenAanvraag(
						new wwvDu01LeverenAanvraagRequestWrapper(wwvDu01LeverenAanvraagRequest.Data)).Bv03Bericht;
			}

			if (vrgDi01AanvragenVooroverlegRequest != null && vrgDi01AanvragenVooroverlegRequest.Data != null)
			{
				SetSenderReceiver(vrgDi01AanvragenVooroverlegRequest.Data.stuurgegevens);
				return
					ontvangAsynchroonClient.vrgDi01AanvragenVooroverleg(
						new vrgDi01AanvragenVooroverlegRequestWrapper(vrgDi01AanvragenVooroverlegRequest.Data)).Bv03Bericht;
			}

			if (vrgDi01AanvragenAdviesRequest != null && vrgDi01AanvragenAdviesRequest.Data != null)
			{
				SetSenderReceiver(vrgDi01AanvragenAdviesRequest.Data.stuurgegevens);
				return ontvangAsynchroonClient.vrgDi01AanvragenAdvies(
					new vrgDi01AanvragenAdviesRequestWrapper(vrgDi01AanvragenAdviesRequest.Data)).Bv03Bericht;
			}

			if (vrgDi01IndienenAanvullingRequest != null && vrgDi01IndienenAanvullingRequest.Data != null)
			{
				SetSenderReceiver(vrgDi01IndienenAanvullingRequest.Data.stuurgegevens);
				return ontvangAsynchroonClient.vrgDi01IndienenAanvulling(
					new vrgDi01IndienenAanvullingRequestWrapper(vrgDi01IndienenAanvullingRequest.Data)).Bv03Bericht;
			}

			if (vrgDi01VoegAdviesToeRequest != null && vrgDi01VoegAdviesToeRequest.Data != null)
			{
				SetSenderReceiver(vrgDi01VoegAdviesToeRequest.Data.stuurgegevens);
				return ontvangAsynchroonClient.vrgDi01VoegAdviesToe(
					new vrgDi01VoegAdviesToeRequestWrapper(vrgDi01VoegAdviesToeRequest.Data)).Bv03Bericht;
			}

			if (vrgDi01IntrekkenAanvraagRequest != null && vrgDi01IntrekkenAanvraagRequest.Data != null)
			{
				SetSenderReceiver(vrgDi01IntrekkenAanvraagRequest.Data.stuurgegevens);
				return ontvangAsynchroonClient.vrgDi01IntrekkenAanvraag(
					new vrgDi01IntrekkenAanvraagRequestWrapper(vrgDi01IntrekkenAanvraagRequest.Data)).Bv03Bericht;
			}

			if (vrgDi01VerwijderenAanvraagRequest != null && vrgDi01VerwijderenAanvraagRequest.Data != null)
			{
				SetSenderReceiver(vrgDi01VerwijderenAanvraagRequest.Data.stuurgegevens);
				return ontvangAsynchroonClient.vrgDi01VerwijderenAanvraag(
					new vrgDi01VerwijderenAanvraagRequestWrapper(vrgDi01VerwijderenAanvraagRequest.Data)).Bv03Bericht;
			}

			if (vrgDi01WijzigGemachtigdeRequest != null && vrgDi01WijzigGemachtigdeRequest.Data != null)
			{
				SetSenderReceiver(vrgDi01WijzigGemachtigdeRequest.Data.stuurgegevens);
				return ontvangAsynchroonClient.vrgDi01WijzigGemachtigde(
					new vrgDi01WijzigGemachtigdeRequestWrapper(vrgDi01WijzigGemachtigdeRequest.Data)).Bv03Bericht;
			}
			// Reached when the request is null, of none of the listed types, or carries null Data;
			// ProcessMessage catches this and stops without retrying.
			throw new StUfLvoBusinessException("BE130201");
		}
	}
}
