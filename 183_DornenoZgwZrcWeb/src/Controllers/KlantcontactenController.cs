using System;
using System.Threading.Tasks;
using Dorneno.Zgw.Zrc.Interfaces;
using Microsoft.Web.Http;
using System.Web.Http;
using System.Web.Http.Description;

namespace Dorneno.Zgw.Zrc.Web.Controllers
{
    /// <summary>
    /// These actions are hidden from the API explorer and always throw NotImplementedException, so
    /// any call that reaches them fails.
    /// </summary>
    public class KlantcontactenController : ZrcBaseController, IKlantcontactController
    {
        /// <summary>
        /// Parameterless, so it takes no kernel bindings and does not depend on InitServices having
        /// run.
        /// </summary>
        public KlantcontactenController()
        {
        }

        // Note: the klantcontact is part of the older ZRC version 1.3.3, which despite its unimplemented state does not seem to be supported anymore in ZRC 1.5.1 (which we use)
        // Note: The identification documents written in the specification are only used in the implementation of ZRC Version 1.3.3, and is part of the klantcontact-API
        [ApiExplorerSettings(IgnoreApi = true)]
        [HttpPost]
        public Task<KlantContact> CreateAsync(string x_NLX_Request_Application_Id, string x_NLX_Request_User_Id, string x_Audit_Toelichting, KlantContact body)
        {
            throw new NotImplementedException();
        }

        [ApiExplorerSettings(IgnoreApi = true)]
        [HttpGet]
        public Task<KlantcontactListAsyncResponse> ListAsync(Uri zaak, int? page)
        {
            throw new NotImplementedException();
        }

        [ApiExplorerSettings(IgnoreApi = true)]
        [HttpGet]
        public Task<KlantContact> ReadAsync(Guid uuid)
        {
            throw new NotImplementedException();
        }
    }
}
