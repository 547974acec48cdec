using System.Web;
using System.Web.Services;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.SydaFen;
using System.Web.Script.Services;

namespace Dorneno.TorraDex.WebServices
{
    [WebService(Namespace = "http://www.dorneno.nl/DornenoPDFConversion")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class DornenoPDFConversion : System.Web.Services.WebService
    {
        private static App m_App;

        private static App DornenoApp 
        { 
            get 
            {
                if (m_App == null)
                {
                    m_App = Common.DornenoApp;
                }
                return m_App;
            }
        }

        /**
          * itemkey, user name and the filedescription is passed by JavaScript
        */
        [WebMethod]
        public string ConvertToPDF(string sSourceKey, string sTargetFileDesc, string sUserName)
        {
            IPDFConvertorComputerAction action = new PDFConvertorComputerAction(DornenoApp);
            return action.ConvertToPDF(sSourceKey, sTargetFileDesc, sUserName, false);
        }

        /**
         * itemkey, user name and the filedescription is passed by JavaScript.
         * The source file itself is converted to PDF.
         */
        [WebMethod]
        public string ConvertToPDFInPlace(string sSourceKey, string sTargetFileDesc, string sUserName)
        {
            IPDFConvertorComputerAction action = new PDFConvertorComputerAction(DornenoApp);
            return action.ConvertToPDFInPlace(sSourceKey, sTargetFileDesc, sUserName, false, false);
        }

        /**
         * sends a call message with all required fields and settings to convert the source item to PDF
         */
        static internal string SendCallForConvertToPdf(string sSourceKey, string sTargetFileDesc, string sUserName, bool bSignPDF)
        {
            return DornenoGlobal.SendCallToConvertToPdf(DornenoApp, sSourceKey, sTargetFileDesc, sUserName, bSignPDF);
        }
    }
}
