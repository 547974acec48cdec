using Dorneno.GaltaNia;

namespace Dorneno.SydaFen
{
    public partial class NewManualActivity
    {
        /// <summary>
        /// The popup shows the manual activity that the "new manual activity" action has just made
        /// (WebSvcHandleLinkManualActivityAction); cancelling it removes that activity again.
        /// </summary>
        private void RemoveNewManualActivity()
        {
            IGaltaNiaWFLinkInstance diWFLinkInstance = WFLinkInstance;
            if (diWFLinkInstance != null && diWFLinkInstance.Exists)
            {
                diWFLinkInstance.DeleteItem();
                m_diWFLinkInstance = null;
            }
        }
    }
}
