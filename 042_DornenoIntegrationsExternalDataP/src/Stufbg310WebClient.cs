/*
 * Wraps a StUF BG 0310 BeantwoordVraag service client and exposes three request/response calls.
 * The client is built on first use from Url, Certificate and ClientCertificatePassword, so these
 * must be set before the first send; later changes do not reach a client that already exists. Each
 * send method catches any failure, logs it and returns null instead of throwing.
 */
using System;
using System.Threading.Tasks;
using Dorneno.Integrations.Common.Web;
using Dorneno.Integrations.StUF.BG.v0310;
using log4net;

namespace Dorneno.Integrations.ExternalData.Provider;

public class Stufbg310WebClient
{
    private static readonly ILog Logger = LogManager.GetLogger(typeof(Stufbg310WebClient));
    private BeantwoordVraag310Client bgSynchroonclient;

    public string Url { get; set; }

    public System.Security.Cryptography.X509Certificates.X509Certificate2 Certificate { get; set; }

    public string ClientCertificatePassword { get; set; }

    public bool NationalSearch { get; set; }

    private BeantwoordVraag310Client BgSynchroonclient
    {
        get
        {
            if (bgSynchroonclient == null)
            {
                InitializeClient();
            }

            return bgSynchroonclient;
        }
    }

    /// <summary>
    /// Nothing is awaited, so the service call runs synchronously on the caller's thread and the
    /// returned task is already complete. A null result means the request failed and was logged.
    /// </summary>
    public virtual async Task<nnpLa01> SendNNPRequest(nnpLv01 request)
    {
        nnpLa01 response = null;
        try
        {
            Logger.Debug("Sending nnpLv01 request...");
            response = BgSynchroonclient.nnpLv01(request);
            Logger.Debug("nnpLa01 response received successfully.");
        }
        catch (Exception exception)
        {
            Logger.Error("Failed to process nnpLv01 request.");
            Logger.Error(exception);
        }

        return response;
    }

    /// <summary>
    /// Same synchronous, null-on-failure behaviour as SendNNPRequest.
    /// </summary>
    public virtual async Task<vesLa01> SendVESRequest(vesLv01 request)
    {
        vesLa01 response = null;
        try
        {
            Logger.Debug("Sending vesLv01 request...");
            response = BgSynchroonclient.vesLv01(request);
            Logger.Debug("vesLa01 response received successfully.");
        }
        catch (Exception exception)
        {
            Logger.Error("Failed to process vesLv01 request.");
            Logger.Error(exception);
        }

        return response;
    }

    public virtual async Task<macLa01> SendMACRequest(macLv01 request)
    {
        macLa01 response = null;
        try
        {
            Logger.Debug("Sending macLv01 request...");
            response = BgSynchroonclient.macLv01(request);
            Logger.Debug("macLa01 response received successfully.");
        }
        catch (Exception exception)
        {
            Logger.Error("Failed to process macLv01 request.");
            Logger.Error(exception);
        }

        return response;
    }

    private void InitializeClient()
    {
        // Server certificate validation stays on. The client certificate and its password are
        // passed to the web utility, which creates the WCF client with the integration endpoint
        // behaviour.
        var serviceParameters = new ServiceParameters
        {
            ServiceURL = Url,
            SkipServerCertificateValidation = false,
            X509Certificate2 = Certificate,
            CertificatePassword = ClientCertificatePassword,
            EndpointBehavior = new Base.WCFExtension.IntegrationEndPointBehavior()
        };
        bgSynchroonclient = WebUtil.GetServiceClient<BeantwoordVraag310Client, IBeantwoordVraag310>(serviceParameters);
    }
}
