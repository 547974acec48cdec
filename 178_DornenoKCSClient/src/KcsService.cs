/*
 * Implements IKcsService by creating one KcsDataProvider for its URL on first use and wrapping it
 * in a new ContactHistoryProvider on each call.
 */
namespace Dorneno.KCS.Client
{
    using System.Collections.Generic;
    using Dorneno.GaltaNia;

    public class KcsService : IKcsService
    {
        private readonly string m_sUrl;
        private IKcsDataProvider m_oKcsDataProvider;

        /// <summary>
        /// The URL is not checked here. An empty one makes KcsDataProvider throw on the first
        /// GetContactHistory call, outside the try in ContactHistoryProvider, so the exception
        /// reaches the caller.
        /// </summary>
        public KcsService(string url)
        {
            m_sUrl = url;
        }

        public string Url
        {
            get { return m_sUrl; }
        }

        IKcsDataProvider KcsDataProvider
        {
            get
            {
                if (m_oKcsDataProvider == null)
                {
                    m_oKcsDataProvider = new KcsDataProvider(Url);
                }

                return m_oKcsDataProvider;
            }
        }

        public List<KcsNote> GetContactHistory(string sIdentifier, string sCollectionId, string sEntityType)
        {
            var oContactHistoryProvider = new ContactHistoryProvider(this.KcsDataProvider);
            return oContactHistoryProvider.Get(sIdentifier, sCollectionId, sEntityType);
        }
    }
}
