/*
 * Handles a request only when the base session-view check passes and the
 * EnableShowHeadersIndexCacheViewSessionView setting is on.
 */
using Charteris.Web.HttpHandlers;
using System.Web;


namespace Dorneno.TorraDex
{
    public class SessionViewHandler : Charteris.Web.HttpHandlers.SessionViewHandler
    {
        static Dorneno.DornenoApp.Config m_Config = CommonShared.DornenoApp.Config;
        public override bool ShouldProcessRequest(HttpContext context)
        {
            return base.ShouldProcessRequest(context) && m_Config.EnableShowHeadersIndexCacheViewSessionView;
        }
    }
}
