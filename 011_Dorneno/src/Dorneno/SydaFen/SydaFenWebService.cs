/*
 * Gives web service classes lazy access to the shared application object, which is read from
 * CommonShared on first use and then cached per instance.
 */
using System.Web;
using System.Web.Services;
using System.Security.Principal;
using Dorneno.DornenoApp;
using Dorneno.TorraDex;
using Dorneno.EvdaBex;

namespace Dorneno.SydaFen {
	public class SydaFenWebService : System.Web.Services.WebService {
		private DornenoApp.App m_App;
		protected DornenoApp.App DornenoApplication {
			get {
				if (m_App == null)
					m_App = CommonShared.DornenoApp;
				return m_App;
			}
		}
	}
}
