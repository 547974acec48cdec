/*
 * Contract for loading a VerzoekXML from a request folder path.
 */
using Dorneno.Integrations.DSO.Entities;

namespace Dorneno.Integrations.DSO.RequestProcessor.Helpers
{
    public interface IXmlHelper
    {
        #region Method(s)
        public VerzoekXML GetVerzoekXML(string requestPath);
        #endregion Method(s)
    }
}
