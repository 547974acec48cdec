using Dorneno.Zgw.Exceptions;
using Dorneno.Zgw.Zrc.Interfaces;
using Dorneno.Zgw.Zrc.Services;
using Dorneno.Zgw.Zrc.Services.Interface;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;
using System.Linq;
using Microsoft.Web.Http;
using Dorneno.Zgw.Zrc.Headers;

namespace Dorneno.Zgw.Zrc.Web.Controllers
{
    [ApiVersion("1.0")]
    public class ZakenController : ZrcBaseController, IZaakController, IZaakeigenschapController, IZaakbesluitController
    {
        IZaakService m_Svc;
        /// <summary>
        /// Wrapper for base service application
        /// </summary>
        private IZaakService CaseService
        {
            get
            {
                if (m_Svc.App == null)
                {
                    m_Svc.InitServiceFromController(this.ServiceContext);
                }
                return m_Svc;
            }
        }

        private IZRCAuthorizationService _zrcAuthSvc;

        /// <summary>
        /// Wrapper for base service application
        /// </summary>
        private IZRCAuthorizationService ZrcAuthService
        {
            get
            {
                if (_zrcAuthSvc.App == null)
                {
                    _zrcAuthSvc.InitServiceFromController(this.ServiceContext);
                }
                return _zrcAuthSvc;
            }
        }

        public ZakenController(IZaakService svc, IZRCAuthorizationService authSvc)
        {
            m_Svc = svc;
            _zrcAuthSvc = authSvc;
        }

        /// <summary>
        /// 
        ///Met deze actie kun je een zaak aanmaken.
        ///Een Zaaktype bepaalt de manier waarop de Zaak tot stand komt en de wijze van afhandeling, waarin archivering valt.
        ///
        /// </summary>
        /// <param name="body"></param>
        /// <param name="content_Type"></param>
        /// <param name="x_NLX_Logrecord_ID"></param>
        /// <param name="x_Audit_Toelichting"></param>
        [HttpPost]
        [Route("zrcapi/v{api-version:apiVersion}/zaken")]
        public async Task<IHttpActionResult> CreateAsync(Zaak body,
            InjectedAcceptCrs accept_Crs,
            InjectedContentCrs content_Crs,
            [FromHeader("Content-Type")] string content_Type,
            [FromHeader("X-NLX-Logrecord-ID")] string x_NLX_Logrecord_ID = null,
            [FromHeader("X-Audit-Toelichting")] string x_Audit_Toelichting = null
            )
        {
            ValidateRequiredHeaders(accept_Crs, content_Crs);
            if (body == null)
            {
                throw new BadRequestException("Object details are missing.");
            }
            if (string.IsNullOrEmpty(body.Zaaktype))
            {
                throw new BadRequestException("No zaaktype provided.");
            }
            if (content_Type == null || !content_Type.Equals("application/json", StringComparison.OrdinalIgnoreCase))
            {
                throw new BadRequestException("Content-Type Header is missing or incorrect. Expected value: application/json");
            }
            await ZrcAuthService.AuthorizeCaseCreateAsync(body.Zaaktype);
            var res = await CaseService.CreateAsync(body);
            return Created(res.Url, res);
        }

        /// <summary>
        /// 
        ///Met deze actie kun je een specifieke Zaak opvragen.
        ///Je kunt alleen Zaken opvragen als je in dezelfde vertrouwelijkheidsklasse zit als de Zaak zelf of daarboven (als niet uitvoerend medewerker).
        ///
        /// </summary>
        /// <param name="uuid">.</param>
        /// <param name="expand">De expand parameter zorgt ervoor dat de referentie naar objecten door de volledige objecten wordt vervangen.
        ///Dit kan handig zijn om een aantal calls te minimaliseren.
        ///Dit werkt ook in gelaagd, bijvoorbeeld 'zaaktype.statustypen'.
        ///Meerdere van deze parameters kunnen in de vorm van een lijst via een komma gescheiden worden meegegeven.
        ///
        /// In hierboven gespecificeerd geval wordt gebruik gemaakt van de Standaard-gen-prefix filter functionaliteit.
        ///</param>
        [HttpGet]
        [Route("zrcapi/v{api-version:apiVersion}/zaken/{uuid}")]
        public async Task<ZaakExpanded> ReadAsync(InjectedAcceptCrs accept_Crs, InjectedContentCrs content_Crs, Guid uuid, [FromUri] string expand = null)
        {
            ValidateRequiredHeaders(accept_Crs, content_Crs);
            ZrcAuthService.AuthorizeCaseReadAsync(uuid);
            return await CaseService.ReadAsync(uuid, expand);
        }

        /// <summary>
        ///Met deze actie kun je de eigenschappen van een Zaak updaten.
        ///Alleen Emtpy fields in body zullen worden genegeerd en blijven hun oude waarde hebben.
        ///Je kunt alleen Zaken updaten als je in dezelfde vertrouwelijkheidsklasse zit als de Zaak zelf of daarboven (als niet uitvoerend medewerker) en de zaak nog uitvoerbaar is.
        ///
        /// </summary>
        /// <param name="body"></param>
        /// <param name="uuid"></param>
        /// <param name="accept_Crs"></param>
        /// <param name="content_Crs"></param>
        /// <param name="content_Type"></param>
        /// <param name="x_NLX_Logrecord_ID"></param>
        /// <param name="x_Audit_Toelichting"></param>
        [HttpPut]
        [Route("zrcapi/v{api-version:apiVersion}/zaken/{uuid}")]
        public async Task<ZaakResponse> UpdateAsync(Zaak body, Guid uuid,
            InjectedAcceptCrs accept_Crs,
            InjectedContentCrs content_Crs,
            [FromHeader("Content-Type")] string content_Type,
            [FromHeader("X-NLX-Logrecord-ID")] string x_NLX_Logrecord_ID = null,
            [FromHeader("X-Audit-Toelichting")] string x_Audit_Toelichting = null)
        {
            ValidateRequiredHeaders(accept_Crs, content_Crs);
            if (body == null)
            {
                throw new BadRequestException("Object details are missing.");
            }

            if (content_Type == null || !content_Type.Equals("application/json", StringComparison.OrdinalIgnoreCase))
            {
                throw new BadRequestException("Content-Type Header is missing or incorrect. Expected value: application/json");
            }
            ZrcAuthService.AuthorizeCaseUpdateAsync(uuid, false);
            return await CaseService.UpdateAsync(body, uuid, false);
        }

        /// <summary>
        /// 
        ///Met deze actie kun je een Zaak partially updaten.
        ///Je kunt alleen Zaken updaten als je in dezelfde vertrouwelijkheidsklasse zit als de Zaak zelf of daarboven (als niet uitvoerend medewerker) en de zaak nog uitvoerbaar is.
        ///
        /// </summary>
        /// <param name="body"></param>
        /// <param name="uuid">.</param>
        /// <param name="accept_Crs"></param>
        /// <param name="content_Crs"></param>
        /// <param name="content_Type"></param>
        /// <param name="x_NLX_Logrecord_ID"></param>
        /// <param name="x_Audit_Toelichting"></param>
        [HttpPatch]
        [Route("zrcapi/v{api-version:apiVersion}/zaken/{uuid}")]
        public async Task<ZaakResponse> PartialUpdateAsync(
        object body,
        Guid uuid,
        InjectedAcceptCrs accept_Crs,
        InjectedContentCrs content_Crs,
        [FromHeader("Content-Type")] string content_Type,
        [FromHeader("X-NLX-Logrecord-ID")] string x_NLX_Logrecord_ID = null,
        [FromHeader("X-Audit-Toelichting")] string x_Audit_Toelichting = null)
        {
            ValidateRequiredHeaders(accept_Crs, content_Crs);
            if (body == null)
            {
                throw new BadRequestException("Object details are missing.");
            }
            Zaak zaak = ConvertObjectTo<Zaak>(body);
            if (zaak == null)
            {
                throw new BadRequestException("Object details are missing.");
            }
            if (content_Type == null || !content_Type.Equals("application/json", StringComparison.OrdinalIgnoreCase))
            {
                throw new BadRequestException("Content-Type Header is missing or incorrect. Expected value: application/json");
            }
            ZrcAuthService.AuthorizeCaseUpdateAsync(uuid, false);
            return await CaseService.UpdateAsync(zaak, uuid, true);
        }

        /// <summary>
        /// 
        ///Met deze actie kun je een Zaak verwijderen.
        ///Je kunt alleen Zaken verwijderen als ze sinds een nader te bepalen tijd geheel afgesloten zijn en bovendien ook geheel geclassificeerd.
        ///
        /// </summary>
        /// <param name="uuid">.</param>
        /// <param name="x_NLX_Logrecord_ID"></param>
        /// <param name="x_Audit_Toelichting"></param>
        [HttpDelete]
        [Route("zrcapi/v{api-version:apiVersion}/zaken/{uuid}")]
        public async Task DeleteAsync(Guid uuid,
                [FromHeader("X-NLX-Logrecord-ID")] string x_NLX_Logrecord_ID = null, 
                [FromHeader("X-Audit-Toelichting")] string x_Audit_Toelichting = null
            )
        {
            ZrcAuthService.AuthorizeCaseDeleteAsync(uuid);
            await CaseService.DeleteAsync(uuid);
        }

        /// <summary>
        /// 
        ///Met deze actie kun je alle Zaken opvragen
        ///Je kunt alleen zaken opvragen met een van jouw zaaktypes zoals opgegeven voor het Authority op jouw klasse
        ///Je kunt alleen Zaken opvragen met deze zaaktypes als zaken die in dezelfde vertrouwelijkheidsklasse zitten of in lagere klasses.
        ///Het opgeven van een Zaaktype filter is optioneel als je een uitvoerend medewerker bent (geen niet uitvoerend medewerker) en verplicht als je alleen een niet uitvoerend medewerker bent. 
        ///Je krijgt geen zaken van ander organisaties terug dan die toegestaan is bij het Proxy Systeem.
        ///
        /// </summary>
        /// <param name="accept_Crs"></param>
        /// <param name="content_Crs"></param>
        /// <param name="identificatie"></param>
        /// <param name="bronorganisatie"></param>
        /// <param name="zaaktype"></param>
        /// <param name="archiefnominatie"></param>
        /// <param name="archiefnominatie__in"></param>
        /// <param name="archiefactiedatum"></param>
        /// <param name="archiefactiedatum__lt"></param>
        /// <param name="archiefactiedatum__gt"></param>
        /// <param name="archiefstatus"></param>
        /// <param name="archiefstatus__in"></param>
        /// <param name="startdatum"></param>
        /// <param name="startdatum__gt"></param>
        /// <param name="startdatum__gte"></param>
        /// <param name="startdatum__lt"></param>
        /// <param name="startdatum__lte"></param>
        /// <param name="rol__betrokkeneIdentificatie__natuurlijkPersoon__inpBsn"></param>
        /// <param name="bronorganisatie__in"></param>
        /// <param name="archiefactiedatum__isnull"></param>
        /// <param name="registratiedatum"></param>
        /// <param name="registratiedatum__gt"></param>
        /// <param name="registratiedatum__lt"></param>
        /// <param name="einddatum"></param>
        /// <param name="einddatum__isnull"></param>
        /// <param name="einddatum__gt"></param>
        /// <param name="einddatum__lt"></param>
        /// <param name="einddatumGepland"></param>
        /// <param name="einddatumGepland__gt"></param>
        /// <param name="einddatumGepland__lt"></param>
        /// <param name="uiterlijkeEinddatumAfdoening"></param>
        /// <param name="uiterlijkeEinddatumAfdoening__gt"></param>
        /// <param name="uiterlijkeEinddatumAfdoening__lt"></param>
        /// <param name="rol__betrokkeneType"></param>
        /// <param name="rol__betrokkene"></param>
        /// <param name="rol__omschrijvingGeneriek"></param>
        /// <param name="maximaleVertrouwelijkheidaanduiding"></param>
        /// <param name="rol__betrokkeneIdentificatie__natuurlijkPersoon__anpIdentificatie"></param>
        /// <param name="rol__betrokkeneIdentificatie__natuurlijkPersoon__inpA_nummer"></param>
        /// <param name="rol__betrokkeneIdentificatie__nietNatuurlijkPersoon__innNnpId"></param>
        /// <param name="rol__betrokkeneIdentificatie__nietNatuurlijkPersoon__annIdentificatie">foutje in de Notificatie API</param>
        /// <param name="rol__betrokkeneIdentificatie__vestiging__vestigingsNummer">foutje in de Notificatie API</param>
        /// <param name="rol__betrokkeneIdentificatie__organisatorischeEenheid__identificatie">foutje in de Notificatie API</param>
        /// <param name="rol__betrokkeneIdentificatie__medewerker__identificatie">foutje in de Notificatie API</param>
        /// <param name="ordering">How to order the returned results.</param>
        /// <param name="page">A page number.</param>
        /// <param name="expand">De expand parameter zorgt ervoor dat de referentie naar objecten door de volledige objecten wordt vervangen.
        /// Dit kan handig zijn om een aantal calls te minimaliseren.
        /// Dit werkt ook in gelaagd, bijvoorbeeld 'zaaktype.statustypen'.
        /// Meerdere van deze parameters kunnen in de vorm van een lijst via een komma gescheiden worden meegegeven.
        ///
        ///We gebruiken de Standaard-gen-prefix filter functionaliteit om vanuit een object te filteren op een betrekkelijk gerelateerd object.De standaard spec is te vinden op https://github.com/maykinmedia/filter_spec
        ///</param>
        [HttpGet]
        [Route("zrcapi/v{api-version:apiVersion}/zaken")]
        public async Task<ZaakListAsyncResponse> ListAsync(InjectedAcceptCrs accept_Crs,
        InjectedContentCrs content_Crs,
        string identificatie = null,
        string bronorganisatie = null,
        Uri zaaktype = null,
        Archiefnominatie? archiefnominatie = null,
        string archiefnominatie__in = null,
        string archiefactiedatum = null,
        string archiefactiedatum__lt = null,
        string archiefactiedatum__gt = null,
        Archiefstatus? archiefstatus = null,
        string archiefstatus__in = null,
        string startdatum = null,
        string startdatum__gt = null,
        string startdatum__gte = null,
        string startdatum__lt = null,
        string startdatum__lte = null,
        string rol__betrokkeneIdentificatie__natuurlijkPersoon__inpBsn = null,
        string bronorganisatie__in = null,
        bool? archiefactiedatum__isnull = null,
        string registratiedatum = null,
        string registratiedatum__gt = null,
        string registratiedatum__lt = null,
        string einddatum = null,
        bool? einddatum__isnull = null,
        string einddatum__gt = null,
        string einddatum__lt = null,
        string einddatumGepland = null,
        string einddatumGepland__gt = null,
        string einddatumGepland__lt = null,
        string uiterlijkeEinddatumAfdoening = null,
        string uiterlijkeEinddatumAfdoening__gt = null,
        string uiterlijkeEinddatumAfdoening__lt = null,
        Rol__betrokkeneType? rol__betrokkeneType = null,
        Uri rol__betrokkene = null,
        Rol__omschrijvingGeneriek? rol__omschrijvingGeneriek = null, 
        MaximaleVertrouwelijkheidaanduiding? maximaleVertrouwelijkheidaanduiding = null,

        #region rol__ forever-alone fields

        string rol__betrokkeneIdentificatie__natuurlijkPersoon__anpIdentificatie = null,
        string rol__betrokkeneIdentificatie__natuurlijkPersoon__inpA_nummer = null,
        string rol__betrokkeneIdentificatie__nietNatuurlijkPersoon__innNnpId = null,
        string rol__betrokkeneIdentificatie__nietNatuurlijkPersoon__annIdentificatie = null,
        string rol__betrokkeneIdentificatie__vestiging__vestigingsNummer = null,
        string rol__betrokkeneIdentificatie__medewerker__identificatie = null,
        string rol__betrokkeneIdentificatie__organisatorischeEenheid__identificatie = null,

        #endregion

        string ordering = null, 
        int? page = null,
        string expand = null)
        {
            ValidateRequiredHeaders(accept_Crs, content_Crs);
            if (page < 0)
            {
                throw new BadRequestException("Page value can not be less than 0");
            }
            IList<Uri> authorisedCaseTypes = null;
            if(zaaktype != null)
            {
                await ZrcAuthService.AuthorizeCaseListAsync(zaaktype);
            }
            else
            {
                authorisedCaseTypes = await ZrcAuthService.GetAuthorizedCaseTypesListAsync();
            }
            var search = new ZaakZoek()
            {
                Identificatie = identificatie,
                Bronorganisatie = bronorganisatie,
                Zaaktype = zaaktype?.ToString(),
                Archiefnominatie = archiefnominatie.HasValue ? archiefnominatie.Value.ToString() : null,
                Archiefnominatie__in = archiefnominatie__in,
                Archiefactiedatum = archiefactiedatum,
                Archiefactiedatum__lt = archiefactiedatum__lt,
                Archiefactiedatum__gt = archiefactiedatum__gt,
                Archiefstatus = archiefstatus.HasValue ? archiefstatus.Value.ToString() : null,
                Archiefstatus__in = archiefstatus__in,
                Startdatum = startdatum,
                Startdatum__gt = startdatum__gt,
                Startdatum__gte = startdatum__gte,
                Startdatum__lt = startdatum__lt,
                Startdatum__lte = startdatum__lte,
                Rol__betrokkeneIdentificatie__natuurlijkPersoon__inpBsn = rol__betrokkeneIdentificatie__natuurlijkPersoon__inpBsn,
                Ordering = ordering,

                Bronorganisatie__in = bronorganisatie__in,
                Archiefactiedatum__isnull = archiefactiedatum__isnull,
                Einddatum = einddatum,
                Einddatum__gt = einddatum__gt,
                Einddatum__lt = einddatum__lt,
                Einddatum__isnull = einddatum__isnull,
                EinddatumGepland__gt = einddatumGepland__gt,
                EinddatumGepland__lt = einddatumGepland__lt,
                EinddatumGepland = einddatumGepland,
                Registratiedatum = registratiedatum,
                Registratiedatum__gt = registratiedatum__gt,
                Registratiedatum__lt = registratiedatum__lt,
                UiterlijkeEinddatumAfdoening = uiterlijkeEinddatumAfdoening,
                UiterlijkeEinddatumAfdoening__gt = uiterlijkeEinddatumAfdoening__gt,
                UiterlijkeEinddatumAfdoening__lt = uiterlijkeEinddatumAfdoening__lt,
                
                Rol__betrokkene = rol__betrokkene?.ToString(),
                Rol__betrokkeneType = rol__betrokkeneType ?? null,
                Rol__omschrijvingGeneriek = rol__omschrijvingGeneriek.GetValueOrDefault(),
                MaximaleVertrouwelijkheidaanduiding = maximaleVertrouwelijkheidaanduiding.GetValueOrDefault(),

                Rol__betrokkeneIdentificatie__natuurlijkPersoon__anpIdentificatie = rol__betrokkeneIdentificatie__natuurlijkPersoon__anpIdentificatie,
                Rol__betrokkeneIdentificatie__natuurlijkPersoon__inpA_nummer = rol__betrokkeneIdentificatie__natuurlijkPersoon__inpA_nummer,
                Rol__betrokkeneIdentificatie__nietNatuurlijkPersoon__annIdentificatie = rol__betrokkeneIdentificatie__nietNatuurlijkPersoon__annIdentificatie,
                Rol__betrokkeneIdentificatie__nietNatuurlijkPersoon__innNnpId = rol__betrokkeneIdentificatie__nietNatuurlijkPersoon__innNnpId,
                Rol__betrokkeneIdentificatie__vestiging__vestigingsNummer = rol__betrokkeneIdentificatie__vestiging__vestigingsNummer,
                Rol__betrokkeneIdentificatie__organisatorischeEenheid__identificatie = rol__betrokkeneIdentificatie__organisatorischeEenheid__identificatie,
                Rol__betrokkeneIdentificatie__medewerker__identificatie = rol__betrokkeneIdentificatie__medewerker__identificatie
            };
            return await CaseService.ReadListAsync(search, page, authorisedCaseTypes, expand);
        }

        private void ValidateRequiredHeaders(params object[] reqHeadersList) 
        {
            int missingHeaderCount = reqHeadersList.Where((header) => header == null).Count();
            if (missingHeaderCount > 0)
            {
                throw new BadRequestException("Recquired mandatory headers are missing.");
            }
        }

        /// <summary>
        ///Met deze actie kun je alle Eigenschappen opvragen
        ///Je kunt alle Eigenschappen en bijbehorende waardes opvragen voor zaken die in dezelfde vertrouwelijkheidsklasse zitten of in lagere klasses.
        /// </summary>
        /// <param name="zaak_uuid">.</param>
        [HttpGet]
        [Route("zrcapi/v{api-version:apiVersion}/zaken/{zaak_uuid}/zaakeigenschappen")]
        public async Task<ICollection<ZaakEigenschap>> ListAsync(Guid zaak_uuid)
        {
            ZrcAuthService.AuthorizeCaseCustomPropertyReadAsync(zaak_uuid);
            return await CaseService.PropertyListAsync(zaak_uuid);
        }

        /// <summary>
        ///Met deze actie kun je een Eigenschap aanmaken.
        ///Je kunt alleen eigenschappen updaten van zaken in dezelfde vertrouwelijkheidsklasse of lager en alleen bij uitvoerbare zaken.
        /// </summary>
        /// <param name="body"></param>
        /// <param name="zaak_uuid">.</param>
        /// <param name="content_Type"></param>
        /// <param name="x_NLX_Logrecord_ID"></param>
        /// <param name="x_Audit_Toelichting"></param>
        [HttpPost]
        [Route("zrcapi/v{api-version:apiVersion}/zaken/{zaak_uuid}/zaakeigenschappen")]
        public async Task<IHttpActionResult> CreateAsync(ZaakEigenschap body, Guid zaak_uuid,
            [FromHeader("Content-Type")] string content_Type,
            [FromHeader("X-NLX-Logrecord-ID")] string x_NLX_Logrecord_ID = null,
            [FromHeader("X-Audit-Toelichting")] string x_Audit_Toelichting = null)
        {
            if (body == null)
            {
                throw new BadRequestException("Request Body passed is empty");
            }
            if (content_Type == null || !content_Type.Equals("application/json", StringComparison.OrdinalIgnoreCase))
            {
                throw new BadRequestException("Content-Type Header is missing or incorrect. Expected value: application/json");
            }

            ZrcAuthService.AuthorizeCaseCustomPropertyCreateAsync(body.Zaak);
            ZaakEigenschap response = await CaseService.PropertyUpdateAsync(body, zaak_uuid);

            return Created(body.Zaak, response);
        }

        /// <summary>
        /// 
        ///Met deze aktie kun je een eigenschap van een Zaak opvragen.
        ///Je kunt alle Eigenschappen en bijbehorende waardes opvragen voor zaken die in dezelfde vertrouwelijkheidsklasse zitten of in lagere klasses.
        ///
        /// </summary>
        /// <param name="uuid">.</param>
        /// <param name="zaak_uuid">.</param>
        [HttpGet]
        [Route("zrcapi/v{api-version:apiVersion}/zaken/{zaak_uuid}/zaakeigenschappen/{uuid}")]
        public async Task<ZaakEigenschap> ReadAsync(Guid uuid, Guid zaak_uuid)
        {
            ZrcAuthService.AuthorizeCaseCustomPropertyReadAsync(zaak_uuid);
            return await CaseService.PropertyReadAsync(uuid, zaak_uuid);
        }

        /// <summary>
        ///Lists Besluiten related to a specific Zaak
        /// </summary>
        /// <param name="zaak_uuid"></param>
        [HttpGet]
        [Route("zrcapi/v{api-version:apiVersion}/zaken/{zaak_uuid}/besluiten")]
        public async Task<ICollection<ZaakBesluit>> ZaakBesluitListAsync(Guid zaak_uuid)
        {
            if (zaak_uuid == Guid.Empty)
            {
                throw new BadRequestException("Unique resource identifier for Case is missing");
            }
            ZrcAuthService.AuthorizeCaseReadAsync(zaak_uuid);
            return await CaseService.ZaakBesluitListAsync(zaak_uuid);
        }

        /// <summary>
        ///Gets a specific Zaakbesluit related to the Zaak
        /// </summary>
        /// <param name="uuid">Zaakbesluit unique identifier</param>
        /// <param name="zaak_uuid">Zaak unique identifier</param>
        /// <returns>ZaakBesluit resource matching the Zaakbesluit unique identifier</returns>
        [HttpGet]
        [Route("zrcapi/v{api-version:apiVersion}/zaken/{zaak_uuid}/besluiten/{uuid}")]
        public async Task<ZaakBesluit> ZaakBesluitReadAsync(Guid uuid, Guid zaak_uuid)
        {
            if (uuid == Guid.Empty)
            {
                throw new BadRequestException("Unique resource identifier for Besluit relation is missing");
            }

            if (zaak_uuid == Guid.Empty)
            {
                throw new BadRequestException("Unique resource identifier for Case is missing");
            }
            ZrcAuthService.AuthorizeCaseReadAsync(zaak_uuid);
            return await CaseService.ZaakBesluitReadAsync(uuid, zaak_uuid);
        }
    }
}
