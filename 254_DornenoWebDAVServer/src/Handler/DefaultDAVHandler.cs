/*
 * Answers any method without its own handler with 405 and an Allow header built from the requested
 * item's rights, or from its parent's rights when the path resolves to nothing. When neither
 * resolves, no status is set.
 */
namespace Dorneno.WebDAV.Server.Handler
{
    internal class DefaultDAVHandler : BaseDAVHandler
    {
        public DefaultDAVHandler(WebDAVHandler handler) : base(handler)
        {
        }

        public override void Execute()
        {
            IWebDavItem item = base.GetItemFromPath(Context.Request.Path);
            if (item == null)
            {
                item = base.GetItemFromPath(base.GetParentPath(base.Context.Request.Path));
            }
            if (item != null)
            {
                GenerateResponse(item);
            }
        }

        private void GenerateResponse(IWebDavItem item)
        {
            // 0x195 is 405.
            SetStatus(0x195, "Method Not Allowed");
            Context.Response.AppendHeader("Allow", OptionsBuilder(item).ToString());
        }
    }
}
