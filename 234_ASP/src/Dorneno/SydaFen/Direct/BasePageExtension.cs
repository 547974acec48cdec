/*
 * Page base class that adds a read-only script manager mode to SessionBasePage. The private field
 * has no setter, so the mode stays Normal unless this class's own code assigns it.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Dorneno.TorraDex.MideTecService;
using Dorneno.TorraDex;


namespace Dorneno.SydaFen.Direct
{
    public class BasePageExtension : SessionBasePage
    {
        private MideTecServiceUtility.DDScriptManagerMode _scriptManagerMode = MideTecServiceUtility.DDScriptManagerMode.Normal;

        /// <summary>
        /// Derived pages such as DirectConfig and UnexpectedError read this value but cannot change
        /// it.
        /// </summary>
        public MideTecServiceUtility.DDScriptManagerMode ScriptManagerMode
        {
            get { return this._scriptManagerMode; }
        }
    }

}
