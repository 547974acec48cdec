using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using Dorneno.Zgw.Base.Models;
using Dorneno.Zgw.Zrc.Headers;

namespace Dorneno.Zgw.Brc.Interfaces
{
	[System.CodeDom.Compiler.GeneratedCode("NSwag", "13.9.4.0 (NJsonSchema v10.3.1.0 (Newtonsoft.Json v12.0.0.0))")]
	[RoutePrefix("api/v1")]
    public class AudittrailController : ApiController
    {
        private IAudittrailController _implementation;

		/// <summary>Creates an instance of the API controller.</summary>
		/// <param name="implementation">The implementation of the API business logic.</param>
        public AudittrailController(IAudittrailController implementation)
        {
            _implementation = implementation;
        }

        /// <summary>Retrieves an list of resource representations.</summary>
        /// <remarks>
        /// Gets the collection of resources.
        /// </remarks>
        [System.Web.Http.HttpGet]
        [System.Web.Http.Route("besluiten/{besluit_uuid}/audittrail")]
        public System.Threading.Tasks.Task<System.Collections.Generic.List<AuditTrail>> List(System.Guid besluit_uuid)
        {
            return _implementation.ListAsync(besluit_uuid);
        }

        /// <summary>Retrieves a single representation of a resource.</summary>
        /// <remarks>
        /// Gets a single resource.
        /// </remarks>
        [System.Web.Http.HttpGet]
        [System.Web.Http.Route("besluiten/{besluit_uuid}/audittrail/{uuid}")]
        public System.Threading.Tasks.Task<AuditTrail> Read(System.Guid besluit_uuid, System.Guid uuid)
        {
            return _implementation.ReadAsync(besluit_uuid, uuid);
        }

    }
}

namespace Dorneno.Zgw.Brc.Interfaces
{
	[System.CodeDom.Compiler.GeneratedCode("NSwag", "13.9.4.0 (NJsonSchema v10.3.1.0 (Newtonsoft.Json v12.0.0.0))")]
	[RoutePrefix("api/v1")]
    public class PartialController : ApiController
    {
        private IPartialController _implementation;

		/// <summary>Creates an instance of the API controller.</summary>
		/// <param name="implementation">The implementation of the API business logic.</param>
        public PartialController(IPartialController implementation)
        {
            _implementation = implementation;
        }

        /// <summary>Partially updates an existing besluit.</summary>
        /// <remarks>
        /// Partially updates an existing besluit.
        /// 
        /// **Er wordt gevalideerd op**:
        /// - geldigheid URL
        /// - consistentie informatieobject
        /// </remarks>
        /// <param name="x_NLX_Request_Application_Id">De identificatie van de applicatie die de aanvraag doet</param>
        /// <param name="x_NLX_Request_User_Id">De identificatie van de gebruiker namens wie de aanroep gebeurt.</param>
        /// <param name="x_Audit_Toelichting">Een toelichting op de reden voor opvragen gegevens.</param>
        /// <param name="body">A partial besluit resource.</param>
        /// <param name="uuid">Unieke resource identifier (UUID4)</param>
        /// <returns>
        /// - `200 OK` wanneer het partieel updaten gelukt is
        /// - `400 Bad Request` als niet foutloos kon worden gedeserialiseerd
        /// - `404 Not Found` als de gevraagde resource niet gevonden kan worden
        /// - `500 Server error` interne fout
        /// </returns>
        [System.Web.Http.HttpPatch]
        [System.Web.Http.Route("besluiten/{uuid}")]
        public System.Threading.Tasks.Task<Besluit> Update([FromHeader(Name = "X-NLX-Request-Application-Id")] string x_NLX_Request_Application_Id, [FromHeader(Name = "X-NLX-Request-User-Id")] string x_NLX_Request_User_Id, [FromHeader(Name = "X-Audit-Toelichting")] string x_Audit_Toelichting, [FromBody]object body, System.Guid uuid)
        {
            return _implementation.UpdateAsync(x_NLX_Request_Application_Id, x_NLX_Request_User_Id, x_Audit_Toelichting, body, uuid);
        }

    }
}
