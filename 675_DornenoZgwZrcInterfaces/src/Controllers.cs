using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Http;
using Dorneno.Zgw.Base.Models;
using Dorneno.Zgw.Zrc.Headers;

namespace Dorneno.Zgw.Zrc.Interfaces
{
    // The ZRC API's operations, as the web part's controllers implement them.
    public interface IAudittrailController
    {
        Task<List<AuditTrail>> ListAsync(Guid zaak_uuid);
        Task<AuditTrail> ReadAsync(Guid zaak_uuid, Guid uuid);
    }

    public interface IKlantcontactController
    {
        Task<KlantContact> CreateAsync(string x_NLX_Request_Application_Id, string x_NLX_Request_User_Id, string x_Audit_Toelichting, KlantContact body);
        Task<KlantcontactListAsyncResponse> ListAsync(Uri zaak, int? page);
        Task<KlantContact> ReadAsync(Guid uuid);
    }

    public interface IResultaatController
    {
        Task<IHttpActionResult> CreateAsync(Resultaat body, string content_Type, string x_NLX_Logrecord_ID = null, string x_Audit_Toelichting = null);
        Task<ResultaatListAsyncResponse> ListAsync(Uri zaak, Uri resultaattype = null, int? page = null);
        Task<Resultaat> ReadAsync(Guid uuid);
        Task<Resultaat> UpdateAsync(Resultaat body, Guid uuid, string content_Type, string x_NLX_Logrecord_ID = null, string x_Audit_Toelichting = null);
        Task<Resultaat> PartialUpdateAsync(Resultaat body, Guid uuid, string content_Type, string x_NLX_Logrecord_ID = null, string x_Audit_Toelichting = null);
    }

    public interface IRolController
    {
        Task<IHttpActionResult> CreateAsync(Rol body, string content_Type, string x_NLX_Logrecord_ID = null, string x_Audit_Toelichting = null);
        Task<RolListAsyncResponse> ListAsync(BetrokkeneType betrokkeneType, Uri zaak = null, Uri betrokkene = null, string betrokkeneIdentificatie__natuurlijkPersoon__inpBsn = null, string betrokkeneIdentificatie__natuurlijkPersoon__anpIdentificatie = null, string betrokkeneIdentificatie__natuurlijkPersoon__inpA_nummer = null, string betrokkeneIdentificatie__nietNatuurlijkPersoon__innNnpId = null, string betrokkeneIdentificatie__nietNatuurlijkPersoon__annIdentificatie = null, string betrokkeneIdentificatie__vestiging__vestigingsNummer = null, string betrokkeneIdentificatie__organisatorischeEenheid__identificatie = null, string betrokkeneIdentificatie__medewerker__identificatie = null, Uri roltype = null, string omschrijving = null, OmschrijvingGeneriek? omschrijvingGeneriek = null, int? page = null);
        Task<Rol> ReadAsync(Guid uuid);
    }

    public interface IStatusController
    {
        Task<IHttpActionResult> CreateAsync(Status body, string content_Type, string x_NLX_Logrecord_ID = null, string x_Audit_Toelichting = null);
        Task<StatusListAsyncResponse> ListAsync(Uri zaak, Uri statustype = null, int? page = null);
        Task<Status> ReadAsync(Guid uuid);
    }

    public interface IZaakinformatieobjectController
    {
        Task<IHttpActionResult> CreateAsync(ZaakInformatieObject body, string content_Type, string x_NLX_Logrecord_ID = null, string x_Audit_Toelichting = null);
        Task DeleteAsync(Guid uuid, string x_NLX_Logrecord_ID = null, string x_Audit_Toelichting = null);
        Task<ICollection<ZaakInformatieObject>> ListAsync(Uri zaak = null, Uri informatieobject = null);
        Task<ZaakInformatieObject> ReadAsync(Guid uuid);
        Task<ZaakInformatieObject> UpdateAsync(ZaakInformatieObject body, Guid uuid, string content_Type, string x_NLX_Logrecord_ID = null, string x_Audit_Toelichting = null);
        Task<ZaakInformatieObject> PartialUpdateAsync(ZaakInformatieObject body, Guid uuid, string content_Type, string x_NLX_Logrecord_ID = null, string x_Audit_Toelichting = null);
    }

    public interface IZaakobjectController
    {
        Task<IHttpActionResult> CreateAsync(ZaakObject body, string content_Type, string x_NLX_Logrecord_ID = null, string x_Audit_Toelichting = null);
        Task<ZaakobjectListAsyncResponse> ListAsync(Uri zaak = null, Uri @object = null, ObjectType? objectType = null, int? page = null);
        Task<ZaakObject> ReadAsync(Guid uuid);
        Task<ZaakObject> UpdateAsync(Guid uuid, ZaakObject body, string content_Type, string x_NLX_Logrecord_ID = null, string x_Audit_Toelichting = null);
        Task<ZaakObject> PartialUpdateAsync(Guid uuid, object body, string content_Type, string x_NLX_Logrecord_ID = null, string x_Audit_Toelichting = null);
        Task DeleteAsync(Guid uuid, string x_NLX_Logrecord_ID = null, string x_Audit_Toelichting = null);
    }

    public interface IZaakController
    {
        Task<IHttpActionResult> CreateAsync(Zaak body, InjectedAcceptCrs accept_Crs, InjectedContentCrs content_Crs, string content_Type, string x_NLX_Logrecord_ID = null, string x_Audit_Toelichting = null);
        Task<ZaakExpanded> ReadAsync(InjectedAcceptCrs accept_Crs, InjectedContentCrs content_Crs, Guid uuid, string expand = null);
        Task<ZaakResponse> UpdateAsync(Zaak body, Guid uuid, InjectedAcceptCrs accept_Crs, InjectedContentCrs content_Crs, string content_Type, string x_NLX_Logrecord_ID = null, string x_Audit_Toelichting = null);
        Task<ZaakResponse> PartialUpdateAsync(object body, Guid uuid, InjectedAcceptCrs accept_Crs, InjectedContentCrs content_Crs, string content_Type, string x_NLX_Logrecord_ID = null, string x_Audit_Toelichting = null);
        Task DeleteAsync(Guid uuid, string x_NLX_Logrecord_ID = null, string x_Audit_Toelichting = null);
        Task<ZaakListAsyncResponse> ListAsync(InjectedAcceptCrs accept_Crs, InjectedContentCrs content_Crs, string identificatie = null, string bronorganisatie = null, Uri zaaktype = null, Archiefnominatie? archiefnominatie = null, string archiefnominatie__in = null, string archiefactiedatum = null, string archiefactiedatum__lt = null, string archiefactiedatum__gt = null, Archiefstatus? archiefstatus = null, string archiefstatus__in = null, string startdatum = null, string startdatum__gt = null, string startdatum__gte = null, string startdatum__lt = null, string startdatum__lte = null, string rol__betrokkeneIdentificatie__natuurlijkPersoon__inpBsn = null, string bronorganisatie__in = null, bool? archiefactiedatum__isnull = null, string registratiedatum = null, string registratiedatum__gt = null, string registratiedatum__lt = null, string einddatum = null, bool? einddatum__isnull = null, string einddatum__gt = null, string einddatum__lt = null, string einddatumGepland = null, string einddatumGepland__gt = null, string einddatumGepland__lt = null, string uiterlijkeEinddatumAfdoening = null, string uiterlijkeEinddatumAfdoening__gt = null, string uiterlijkeEinddatumAfdoening__lt = null, Rol__betrokkeneType? rol__betrokkeneType = null, Uri rol__betrokkene = null, Rol__omschrijvingGeneriek? rol__omschrijvingGeneriek = null, MaximaleVertrouwelijkheidaanduiding? maximaleVertrouwelijkheidaanduiding = null, string rol__betrokkeneIdentificatie__natuurlijkPersoon__anpIdentificatie = null, string rol__betrokkeneIdentificatie__natuurlijkPersoon__inpA_nummer = null, string rol__betrokkeneIdentificatie__nietNatuurlijkPersoon__innNnpId = null, string rol__betrokkeneIdentificatie__nietNatuurlijkPersoon__annIdentificatie = null, string rol__betrokkeneIdentificatie__vestiging__vestigingsNummer = null, string rol__betrokkeneIdentificatie__medewerker__identificatie = null, string rol__betrokkeneIdentificatie__organisatorischeEenheid__identificatie = null, string ordering = null, int? page = null, string expand = null);
    }

    public interface IZaakeigenschapController
    {
        Task<ICollection<ZaakEigenschap>> ListAsync(Guid zaak_uuid);
        Task<IHttpActionResult> CreateAsync(ZaakEigenschap body, Guid zaak_uuid, string content_Type, string x_NLX_Logrecord_ID = null, string x_Audit_Toelichting = null);
        Task<ZaakEigenschap> ReadAsync(Guid uuid, Guid zaak_uuid);
    }

    public interface IZaakbesluitController
    {
        Task<ICollection<ZaakBesluit>> ZaakBesluitListAsync(Guid zaak_uuid);
        Task<ZaakBesluit> ZaakBesluitReadAsync(Guid uuid, Guid zaak_uuid);
    }
}
