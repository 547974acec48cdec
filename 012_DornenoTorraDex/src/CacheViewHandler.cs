/*
 * Lets the base cache-view handler process a request only when the base check passes and the
 * configuration flag EnableShowHeadersIndexCacheViewSessionView is set.
 */
using System.Web;
using System.Web.Configuration;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace Dorneno.TorraDex
{
    public class CacheViewHandler : Charteris.Web.HttpHandlers.CacheViewHandler
    {
        private static Config m_Config = CommonShared.DornenoApp.Config;
       
        public override bool ShouldProcessRequest(HttpContext context)
        {
            return base.ShouldProcessRequest(context) && m_Config.EnableShowHeadersIndexCacheViewSessionView;
        }
    }
}
