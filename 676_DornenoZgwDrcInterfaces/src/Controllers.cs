using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Http;
using Dorneno.Zgw.Base.Models;

namespace Dorneno.Zgw.Drc.Interfaces
{
    // The DRC API's operations, as the web part's controllers implement them.
    public interface IAudittrailController
    {
        Task<List<AuditTrail>> ListAsync(Guid enkelvoudiginformatieobject_uuid);
        Task<AuditTrail> ReadAsync(Guid enkelvoudiginformatieobject_uuid, Guid uuid);
    }

    public interface IBestandsdeelController
    {
        Task<BestandsDeel> UpdateAsync(Guid uuid, string content_Type);
    }

    public interface IEnkelvoudiginformatieobjectController
    {
        Task<IHttpActionResult> CreateAsync(EnkelvoudigInformatieObjectData body, string content_Type, string x_NLX_Logrecord_Id = null, string x_Audit_Toelichting = null);
        Task DeleteAsync(Guid uuid, string x_NLX_Logrecord_Id = null, string x_Audit_Toelichting = null);
        Task<IHttpActionResult> DownloadAsync(Guid uuid, int? versie = null, string registratieOp = null);
        Task<LockEnkelvoudigInformatieObject> LockAsync(Guid uuid, string content_Type);
        Task<EnkelvoudigInformatieObjectExpanded> ReadAsync(Guid uuid, int? versie = null, string registratieOp = null, string expand = null);
        Task<IHttpActionResult> UnlockAsync(UnlockEnkelvoudigInformatieObject body, Guid uuid, string content_Type);
        Task<EnkelvoudigInformatieObject> UpdateAsync(Guid uuid, EnkelvoudigInformatieObjectWithLockData body, string content_Type, string x_NLX_Logrecord_Id = null, string x_Audit_Toelichting = null);
        Task<EnkelvoudigInformatieObject> PartialUpdateAsync(Guid uuid, object body, string content_Type, string x_NLX_Logrecord_Id = null, string x_Audit_Toelichting = null);
    }

    public interface IGebruiksrechtenController
    {
    }

    public interface IObjectinformatieobjectController
    {
        Task<ICollection<ObjectInformatieObjectResponse>> ListAsync(Uri @object = null, string informatieobject = null);
        Task<IHttpActionResult> CreateAsync(ObjectInformatieObject body, string content_Type);
        Task<ObjectInformatieObjectResponse> ReadAsync(Guid uuid);
        Task DeleteAsync(Guid uuid);
    }
}
