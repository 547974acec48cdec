/*
 * Builds a ZDS DI01_overdragenZaak request that hands over a case. It takes the new case from a
 * CaseRequest0310 and sets stuurgegevens with the function name "overdragenZaak". It then creates
 * a ZAK object marked with processing kind T, keyed by the case ItemKey and identified by either
 * UniqueId or ExternalId. SetCaseType then attaches one ZAKZKT relation describing the case type,
 * with a fixed default start date.
 */
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Common.Extensions;
using Dorneno.Integrations.StUF;
using Dorneno.Integrations.StUF.ZDS;
using Dorneno.Integrations.StUF.ZDS.v0120;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUFZKN.Messages.StUFZKN0310;
using System;

namespace Dorneno.Integrations.StUFZKN.StUF0310
{
    public class MessageComposerZDS : ComposerBase
    {
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(typeof(MessageComposerZDS));
        /// <summary>
        /// This is set at the start of each CreateHandOverCaseRequest call and reused by the rest
        /// of that call.
        /// </summary>
        private CaseDto Case { get; set; }

        public DI01_overdragenZaak CreateHandOverCaseRequest(CaseRequest0310 caseRequest)
        {
            logger.Debug("Creating HandOverCase request..");

            DI01_overdragenZaak request = new DI01_overdragenZaak();

            // The request is rejected before any fields are read when it carries no new case.
            if (caseRequest.NewCase == null)
            {
                throw new Exception("new case is null");
            }

            Case = caseRequest.NewCase;

            request.stuurgegevens = GetStuurgegevens<Di01Stuurgegevensoz>(Case.OrganisationCode, caseRequest.SenderApplication, caseRequest.SenderOrganization, caseRequest.Vendor);
            request.stuurgegevens.functie = "overdragenZaak";

            logger.Debug("Creating Object");
            request.@object = new OverdragenZaakZAKopdrachte();
            request.@object.entiteittype = "ZAK";

            request.@object.sleutelVerzendend = Case.ItemKey;
            request.@object.verwerkingssoort = Verwerkingssoort.T;
            request.@object.verwerkingssoortSpecified = true;

            request.@object.functie = FunctieVrijBerichtElement.OverigZakerkennisgeving;

            request.@object.identificatie = new ZaakIdentificatiee();
            // UniqueId is used only when UseMarkAsCaseId compares equal to true; every other value
            // falls back to ExternalId.
            request.@object.identificatie.Value = caseRequest.Vendor.UseMarkAsCaseId == true ? Case.UniqueId : Case.ExternalId;
            logger.DebugFormat("Case Identificatie {0}", request.@object.identificatie.Value);
            //ZKT als serv-bestaande-zaak conform HR-005010
            SetCaseType(request.@object, Case);
            logger.Debug("Created HandOverCase request.");
            return request;
        }
        /// <summary>
        /// Builds one ZAKZKT relation whose related ZKT carries the case type's description and
        /// code. Both the relation and the ZKT are marked with processing kind V, and the object's
        /// start date is the fixed default from GetDefaultIngangsdatum.
        /// </summary>
        private void SetCaseType(OverdragenZaakZAKopdrachte caseObject, CaseDto stUFCaseDto)
        {
            logger.Debug("SetCaseType : Start");

            caseObject.isVan = new ZAKZKTbasis[1];
            caseObject.isVan[0] = new ZAKZKTbasis();
            caseObject.isVan[0].entiteittype = "ZAKZKT";

            caseObject.isVan[0].verwerkingssoort = Verwerkingssoort.V;
            caseObject.isVan[0].verwerkingssoortSpecified = true;

            caseObject.isVan[0].gerelateerde = new ZKTbasis();
            caseObject.isVan[0].gerelateerde.entiteittype = "ZKT";


            caseObject.isVan[0].gerelateerde.verwerkingssoort = Verwerkingssoort.V;
            caseObject.isVan[0].gerelateerde.verwerkingssoortSpecified = true;

            caseObject.isVan[0].gerelateerde.omschrijving = new Omschrijvinge();
            // CaseType is dereferenced without a check, so the case must carry a case type when it
            // reaches this point.
            caseObject.isVan[0].gerelateerde.omschrijving.Value = stUFCaseDto.CaseType.Description;
            logger.DebugFormat("zaakcategorie is '{0}'", stUFCaseDto.CaseType.Description);
            caseObject.isVan[0].gerelateerde.code = new Codee();
            caseObject.isVan[0].gerelateerde.code.Value = stUFCaseDto.CaseType.Code;
            logger.DebugFormat("zaakcode is '{0}'", stUFCaseDto.CaseType.Code);
            caseObject.isVan[0].gerelateerde.ingangsdatumObject = GetDefaultIngangsdatum();
            logger.DebugFormat("ingangsdatumObject is '{0}'", caseObject.isVan[0].gerelateerde.ingangsdatumObject);
            logger.Debug("SetCaseType : End");
        }
        private static DatumMetIndicator GetDefaultIngangsdatum()
        {
            // The start date is a fixed constant, so every hand-over request carries the same
            // ingangsdatumObject whatever the case.
            var dt = new DateTime(2014, 01, 01);

            // The date becomes the decimal Value form through the ToDecimal extension; no
            // indicator is set.
            var datumMetIndicator = new DatumMetIndicator()
            {
                Value = dt.ToDecimal(),
            };

           return datumMetIndicator;
        }

    }
}
