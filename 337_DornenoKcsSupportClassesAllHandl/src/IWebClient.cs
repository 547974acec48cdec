using System;

namespace Dorneno.Kcs.Core.Interfaces
{
    /// <summary>
    /// The web client the handlers are given, so that a helper can be handed another client than
    /// the default KcsWebClient.
    /// </summary>
    public interface IWebClient : IDisposable
    {
        void NetworkAuthentication(string logOnName, string password);

        void AddWebHeaderCollectionPart(string sessionTokenId = "");

        void AddEmbraceApiHeader(string embraceApiKey);

        string DownloadString(string availableXml);

        byte[] DownloadData(string address);
    }
}
