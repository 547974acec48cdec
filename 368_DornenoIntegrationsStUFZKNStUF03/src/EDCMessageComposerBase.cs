/*
 * Builds StUF 0310 document notifications (EDCkennisgeving) that tie a document to its linked
 * case. CreateEDCkennisgeving starts from the converter's output, sets the processing kind and
 * fills file-derived fields through SetFileProperties. It then attaches a single case relation
 * built by GetCaseDetails, plus the case type. GetDeleteDocumentKennisgeving instead builds a
 * removal notice from an empty object, marking the document V and its case relation W. Both paths
 * read documentDto.LinkedCase. Vendor settings choose the case identifier and decide whether an
 * extra DocumentExternalId element, and for creation the file content, is added.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using log4net;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.StUFZKN.Common;
using DI.StUFZKN.Repository;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.Common.Extensions;

namespace Dorneno.Integrations.StUFZKN.StUF0310
{
    public class EDCMessageComposerBase : ComposerBase
    {
        private static ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Returns a notification with exactly one isRelevantVoor entry. File content is only
        /// attached when includeFileDetails is true and the vendor Id check in SetFileProperties
        /// matches.
        /// </summary>
        protected EDCkennisgeving CreateEDCkennisgeving(DocumentDto documentDto, FileDto fileDto, Verwerkingssoort verwerkingssoort, Vendor vendor, bool includeFileDetails = false)
        {
            logger.Debug("CreateEDCkennisgeving: Starts");
            // The converter's values come first; SetFileProperties only fills identificatie and
            // link when they are still blank after conversion.
            EDCkennisgeving kennisgeving = DocumentConverter.ConvertTo<EDCkennisgeving>(documentDto, fileDto);
            kennisgeving.verwerkingssoort = verwerkingssoort;
            kennisgeving.verwerkingssoortSpecified = true;
            // This must run after the conversion, otherwise the blank checks inside it would
            // always pass and the document's own ExternalId and EntityUrl would be used.
            SetFileProperties(kennisgeving, documentDto, fileDto, vendor, includeFileDetails);
            logger.Debug("Assigining case details...");
            // The case relation reuses T only when the document itself is T; every other
            // processing kind marks the case as I.
            var caseVerwerkingssoort = verwerkingssoort == Verwerkingssoort.T ? Verwerkingssoort.T : Verwerkingssoort.I;
            // Example: a V notification produces a case relation marked I, while a T notification
            // keeps T.
            EDCZAKbasis caseDetails = GetCaseDetails(documentDto, caseVerwerkingssoort, vendor.UseMarkAsCaseId);
            logger.Debug("Assigining CaseType...");
            // GetCaseDetails creates a fresh ZAKbasis, so this array is the only isVan entry.
            caseDetails.gerelateerde.isVan = new ZAKZKTbasis[1];
            // LinkedCase must not be null here or in GetCaseDetails; the case type is always sent
            // as I.
            caseDetails.gerelateerde.isVan[0] = CaseConverter.CreateZAKZKTbasis(documentDto.LinkedCase.CaseType, Verwerkingssoort.I);
            // The notification links to one case only; any relation the converter produced is
            // replaced.
            kennisgeving.isRelevantVoor = new EDCZAKbasis[1];
            kennisgeving.isRelevantVoor[0] = caseDetails;

            logger.Debug("CreateEDCkennisgeving: Ends");
            
            return kennisgeving;
        }

        private void SetFileProperties(EDCkennisgeving edcKennisgeving, DocumentDto documentDto, FileDto fileDto, Vendor vendor, bool includeFileDetails = false)
        {
            // A blank ItemKey leaves sleutelVerzendend as the converter set it.
            if (fileDto != null && !String.IsNullOrWhiteSpace(fileDto.ItemKey))
            {
                edcKennisgeving.sleutelVerzendend = fileDto.ItemKey;
            }

            // Set Identificatie to the document's external id when no identification is set from the query.
            if (string.IsNullOrWhiteSpace(edcKennisgeving.identificatie?.Value))
            {
                edcKennisgeving.identificatie = new DocumentIdentificatiee() { Value = documentDto.ExternalId };
            }

            if (string.IsNullOrWhiteSpace(edcKennisgeving.link?.Value))
            {
                edcKennisgeving.link = new Urle() { Value = documentDto.EntityUrl };
            }

            // Only this vendor Id gets the extra DocumentExternalId element and the optional file
            // download.
            if (vendor != null && vendor.Id == "JOINSamen")
            {
                ExtraElementenExtraElement extraElementenExtraElement = new ExtraElementenExtraElement
                {
                    naam = "DocumentExternalId",
                    Value = documentDto.ExternalId
                };

                // An empty array lets the append below work even when the converter set no extra
                // elements.
                if(edcKennisgeving.extraElementen == null)
                {
                    edcKennisgeving.extraElementen = new ExtraElementenExtraElement[0];
                }

                // Appends rather than replaces, so elements from the converter are kept; for
                // example, two existing elements become three.
                var extraElements = edcKennisgeving.extraElementen.ToList();
                extraElements.Add(extraElementenExtraElement);
                edcKennisgeving.extraElementen = extraElements.ToArray();

                if (fileDto != null & includeFileDetails)
                {
                    // The download result overwrites FilePath on the caller's FileDto, so the
                    // caller sees the downloaded path afterwards.
                    var connectRepository = new ConnectRepository(ConfigurationSettingManager);
                    fileDto.FilePath = connectRepository.DownloadFileRequest(fileDto.ExternalId);
                    logger.DebugFormat("File Path is {0}\n", fileDto.FilePath);
                    
                    // When the file is not found, inhoud is left as the converter set it.
                    if (System.IO.File.Exists(fileDto.FilePath))
                    {
                        edcKennisgeving.inhoud = new BinaireInhoudbasis();
                        string fileName = CommonUtility.GetFileName(fileDto.Name);
                        edcKennisgeving.inhoud.bestandsnaam = fileName;
                        edcKennisgeving.inhoud.contentType = fileDto.FileType;
                        edcKennisgeving.inhoud.Value = Encoding.UTF8.GetBytes(fileDto.FilePath);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the case relation for a document; the related case itself is always marked I.
        /// </summary>
        protected EDCZAKbasis GetCaseDetails(DocumentDto documentDto, Verwerkingssoort verwerkingssoort, bool useMarkAsCaseId)
        {
            EDCZAKbasis caseDetails = new EDCZAKbasis();
            caseDetails.verwerkingssoort = verwerkingssoort;
            caseDetails.verwerkingssoortSpecified = true;

            caseDetails.gerelateerde = new ZAKbasis();
            caseDetails.gerelateerde.verwerkingssoort = Verwerkingssoort.I;
            caseDetails.gerelateerde.verwerkingssoortSpecified = true;

            logger.DebugFormat("Case UseMarkAsCaseId={0}", useMarkAsCaseId);
            caseDetails.gerelateerde.identificatie = new ZaakIdentificatiee();
            // With UseMarkAsCaseId the case is identified by LinkedCase.UniqueId; otherwise by
            // LinkedCase.ExternalId.
            caseDetails.gerelateerde.identificatie.Value = useMarkAsCaseId ? documentDto.LinkedCase.UniqueId : documentDto.LinkedCase.ExternalId;

            caseDetails.gerelateerde.omschrijving = new Omschrijvinge();
            caseDetails.gerelateerde.omschrijving.Value = documentDto.LinkedCase.Description.Truncate(80);
            return caseDetails;
        }
        /// <summary>
        /// Starts from an empty object rather than the converter, so only the fields set here
        /// appear in the removal notice.
        /// </summary>
        protected EDCkennisgeving GetDeleteDocumentKennisgeving(DocumentDto documentDto, FileDto fileDto, Vendor vendor)
        {
            EDCkennisgeving kennisgeving = new EDCkennisgeving();
            if (fileDto != null && !String.IsNullOrWhiteSpace(fileDto.ItemKey))
            {
                kennisgeving.sleutelVerzendend = fileDto.ItemKey;
            }

            // Prefers the file's ExternalId. For example, a FileDto with ExternalId set identifies
            // the file, while a null FileDto or a blank id falls back to the document's
            // ExternalId.
            if (fileDto != null && !String.IsNullOrWhiteSpace(fileDto.ExternalId))
            {
                kennisgeving.identificatie = new DocumentIdentificatiee() { Value = fileDto.ExternalId };
            }
            else
            {
                kennisgeving.identificatie = new DocumentIdentificatiee() { Value = documentDto.ExternalId };
            }

            kennisgeving.isRelevantVoor = new EDCZAKbasis[1];
            // The case relation is marked W, while GetCaseDetails still marks the related case
            // itself I.
            kennisgeving.isRelevantVoor[0] = GetCaseDetails(documentDto, Verwerkingssoort.W, vendor.UseMarkAsCaseId);
            logger.Debug("Assigining CaseType...");
            kennisgeving.isRelevantVoor[0].gerelateerde.isVan = new ZAKZKTbasis[1];
            kennisgeving.isRelevantVoor[0].gerelateerde.isVan[0] = CaseConverter.CreateZAKZKTbasis(documentDto.LinkedCase.CaseType, Verwerkingssoort.I);

            // Because the object is new, extraElementen is created here with exactly one element
            // instead of being appended to.
            if (vendor.Id == "JOINSamen")
            {
                kennisgeving.extraElementen = new ExtraElementenExtraElement[1];
                kennisgeving.extraElementen[0] = new ExtraElementenExtraElement
                {
                    naam = "DocumentExternalId",
                    Value = documentDto.ExternalId
                };
            }

            // The document itself is marked V while its case relation uses W.
            kennisgeving.verwerkingssoort = Verwerkingssoort.V;
            kennisgeving.verwerkingssoortSpecified = true;
            return kennisgeving;
        }
    }
}
