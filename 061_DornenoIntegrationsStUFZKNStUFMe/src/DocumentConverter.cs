/*
 * Maps StUF ZKN document elements (EDCbasis) to the internal DocumentDto and back. ConvertFrom
 * fills in a generated identifier when the incoming one is missing and copies the metadata fields.
 * It turns inline content into a single FileDto and settles the external id, letting a
 * DocumentExternalId extended property override it. ConvertTo works the other way: file-level
 * fields come from the FileDto, document metadata from the DocumentDto, and FillExtraElements
 * turns number, barcode and extended properties into extra elements. ConvertFrom changes its
 * input: it may assign identificatie and it clears the inline content.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using log4net;
using Dorneno.Integrations.StUFZKN.Messages;
using Dorneno.Integrations.StUF.Extention;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Identification;

namespace Dorneno.Integrations.StUFZKN.StUFMessageManager
{
    using Dorneno.Integrations.Common.Extensions;
    using Interfaces;

    /// <summary>
    /// Extends BaseConverter, which supplies the MinDateTime fallback used for missing dates.
    /// </summary>
    public class DocumentConverter: BaseConverter, IDocumentConverter
    {
        /// <summary>
        /// Optional. ConvertFrom needs it only for documents whose identificatie is missing or
        /// blank, so a converter built without it can handle only documents that already carry an
        /// identifier.
        /// </summary>
        readonly IIdentificationProvider identificationProvider;
        readonly ILog logger;

        public DocumentConverter(ILog logger, IIdentificationProvider identificationProvider = null)
        {
            this.logger = logger;
            this.identificationProvider = identificationProvider;
        }

        /// <summary>
        /// Convert to Dto
        /// </summary>
        /// <returns></returns>
        public DocumentDto ConvertFrom(EDCbasis document)
        {
            logger.Debug("Start");
            var documentDto = new DocumentDto();
            // A missing or whitespace identifier is replaced on the input object itself, so the
            // caller sees the same generated value that becomes the DTO's UniqueId.
            if (document.identificatie == null || string.IsNullOrWhiteSpace(document.identificatie.Value))
            {
                document.identificatie = new DocumentIdentificatiee() { Value = identificationProvider.GetDocumentIdentifier() };
            }
            documentDto.UniqueId = document.identificatie.Value;
            logger.DebugFormat("Document UniqueId = {0}", documentDto.UniqueId);

            // Each date is read as a nullable decimal with MinDateTime passed as the fallback,
            // then converted with ToDate.
            documentDto.DocumentDate = document.creatiedatum.GetValue<decimal?>(this.MinDateTime).ToDate();
            logger.DebugFormat("Document DocumentDate = {0}", documentDto.DocumentDate);

            documentDto.Description = document.titel.GetValue<string>(string.Empty);
            logger.DebugFormat("Document Description = {0}", documentDto.Description);

            documentDto.Author = document.auteur.GetValue<string>(string.Empty);
            logger.DebugFormat("Document Author = {0}", documentDto.Author);

            documentDto.Status = document.status.GetValue<string>(string.Empty);
            logger.DebugFormat("Document Status = {0}", documentDto.Status);

            documentDto.DocumentType = new DocumentTypeDto();
            documentDto.DocumentType.Description = document.dctomschrijving.GetValue<string>(string.Empty);
            logger.DebugFormat("DocumentType Description = {0}", documentDto.DocumentType.Description);

            documentDto.DateReceived = document.ontvangstdatum.GetValue<decimal?>(this.MinDateTime).ToDate();
            logger.DebugFormat("Document DateReceived = {0}", documentDto.DateReceived);

            documentDto.SentDate = document.verzenddatum.GetValue<decimal?>(this.MinDateTime).ToDate();
            logger.DebugFormat("Document  SentDate = {0}", documentDto.SentDate);

            // Extended properties are set only when extra elements exist; otherwise
            // ExtendedProperties keeps whatever DocumentDto initialises it to, and the override
            // check below finds nothing.
            if (document.extraElementen != null && document.extraElementen.Any())
            {
                documentDto.ExtendedProperties = GetDynamicExtendedProperties(document.extraElementen);
            }
           
            // Inline content produces exactly one FileDto that takes the document's UniqueId as
            // its own UniqueId and ExternalId. In this branch the document's own ExternalId is not
            // set here and can only come from the extended-property override.
            if (document.inhoud != null)
            {
                documentDto.FileList = new List<FileDto>();

                var file = new FileDto
                {
                    UniqueId = documentDto.UniqueId
                };
                file.ExternalId = file.UniqueId;
                logger.DebugFormat("File ExternalId = {0}", file.UniqueId);
                file.ExternalIdentifierType = "RGBZ";
                file.Name = document.inhoud.bestandsnaam;
                logger.DebugFormat("File.Name = " + file.Name);
                file.FileType = document.inhoud.contentType;
                logger.DebugFormat("File.FileType = " + file.FileType);
                file.Description = document.beschrijving.GetValue<string>(string.Empty);
                file.FilePath = document.FilePath;
                logger.DebugFormat("File.FilePath = " + file.FilePath);
                // A blank FilePath skips the check; a non-blank path that does not exist on disk
                // aborts the whole conversion with an exception.
                if (!string.IsNullOrWhiteSpace(file.FilePath) && !System.IO.File.Exists(file.FilePath))
                    throw new Exception("File not found at location '" + file.FilePath + "'");
                // Clears the content value on the caller's message after the file metadata has
                // been taken, so the input no longer holds it.
                document.inhoud.Value = null;

                documentDto.FileList.Add(file);
                logger.InfoFormat("File added to document.");
            }
            else
            {
                // Without content, the document's own identifier doubles as its ExternalId; for
                // example, identificatie 'ABC' gives UniqueId and ExternalId 'ABC'.
                documentDto.ExternalId = documentDto.UniqueId;
            }

            if (documentDto.ExtendedProperties != null && documentDto.ExtendedProperties.Any())
            {
                // The key match is case-insensitive, so 'documentexternalid' also counts. A
                // non-blank value replaces any ExternalId set above, while a missing or blank one
                // leaves it as is.
                var documentExternalId = documentDto.ExtendedProperties.FirstOrDefault(x => string.Equals(x.Key, "DocumentExternalId", StringComparison.InvariantCultureIgnoreCase));
                if (!string.IsNullOrWhiteSpace(documentExternalId.Value))
                {
                    logger.DebugFormat("Document ExternalId found in request = {0}", documentExternalId.Value);
                    documentDto.ExternalId = documentExternalId.Value;
                }
            }
            logger.DebugFormat("Document ExternalId is = {0}", documentDto.ExternalId);

            documentDto.ExternalIdentifierType = "RGBZ";
            logger.Debug("End");
            return documentDto;
        }

        public DocumentDto ConvertFrom(EDCLKRequest edcLk01)
        {
            // Converts only the last non-null object in the request and ignores earlier entries.
            // Last throws InvalidOperationException when the array is empty or every entry is
            // null.
            return ConvertFrom(edcLk01.@object.Last(x => x != null));
        }

        //DMS to StUF

        public T ConvertTo<T>(DocumentDto documentDto, FileDto fileDto) where T : EDCbasis, new()
        {
            logger.DebugFormat("ConverTo: Start");

            T document = new T();
            // With both inputs null, an empty T is returned; with only one of them null, the other
            // still supplies what it can. Identifier and link prefer the FileDto values and fall
            // back to the DocumentDto ones.
            if (fileDto == null && documentDto == null)
            {
                logger.Debug("DocumentDto and FileDto are empty.");
                return document;
            }

            ((EDCbasis)document).identificatie = new DocumentIdentificatiee
            {
                Value = fileDto?.ExternalId ?? documentDto?.ExternalId
            };
            logger.DebugFormat("identificatie:'{0}'", ((EDCbasis)document).identificatie?.Value);

            ((EDCbasis)document).link = new Urle { Value = fileDto?.EntityUrl ?? documentDto?.EntityUrl };
            logger.DebugFormat("link:'{0}'", ((EDCbasis)document).link?.Value);

            ((EDCbasis)document).formaat = new Bestandsformaate();
            // formaat is always created but is filled only from a FileDto. Path.GetExtension
            // returns an empty string, not null, for a path without an extension, so the Name
            // fallback is reached only when FilePath is null; for example, FilePath 'report.pdf'
            // gives '.pdf'.
            if (fileDto != null)
            {
                ((EDCbasis)document).formaat.Value = Path.GetExtension(fileDto.FilePath) ?? Path.GetExtension(fileDto.Name); //The file extension, including the '.'
                logger.DebugFormat("formaat:'{0}'", ((EDCbasis)document).formaat.Value);

                ((EDCbasis)document).beschrijving = new Toelichtinge();
                ((EDCbasis)document).beschrijving.Value = fileDto.Description;
                logger.DebugFormat("beschrijving:'{0}'", ((EDCbasis)document).beschrijving.Value);

                // versie is written only when the file has a version number; otherwise it stays
                // unset.
                if (fileDto.FileVersion.HasValue)
                {
                    ((EDCbasis)document).versie = new DocumentVersiee();
                    ((EDCbasis)document).versie.Value = fileDto.FileVersion.ToString();
                    logger.DebugFormat("versie:'{0}'", ((EDCbasis)document).versie.Value);
                }

            }

            // Without a DocumentDto, the result carries only the identifier, link and file fields.
            if (documentDto == null)
            {
                logger.Debug("DocumentDto is empty.");
                return document;
            }

            if (documentDto.IsPublished.HasValue)
            {
                ((EDCbasis)document).vertrouwelijkAanduiding = new VertrouwelijkAanduidinge();
                ((EDCbasis)document).vertrouwelijkAanduiding.Value = documentDto.IsPublished.GetValueOrDefault() ? VertrouwelijkAanduiding.Item7 : VertrouwelijkAanduiding.Item3;
                logger.DebugFormat("vertrouwelijkAanduiding is {0}", ((EDCbasis)document).vertrouwelijkAanduiding.Value);
            }

            // Dates are written only when present, converted with ToDecimal; an absent date leaves
            // its element null rather than writing a marker.
            if (documentDto.DocumentDate.HasValue)
            {
                ((EDCbasis)document).creatiedatum = new Datume() { Value = documentDto.DocumentDate.ToDecimal() };
                logger.DebugFormat("creatiedatum:'{0}'", ((EDCbasis)document).creatiedatum.Value);
            }

            if (documentDto.DateReceived.HasValue)
            {
                ((EDCbasis)document).ontvangstdatum = new Datume() { Value = documentDto.DateReceived.ToDecimal() };
                logger.DebugFormat("ontvangstdatum:'{0}'", ((EDCbasis)document).ontvangstdatum.Value);
            }

            if (documentDto.SentDate.HasValue)
            {
                ((EDCbasis)document).verzenddatum = new Datume() { Value = documentDto.SentDate.ToDecimal() };
                logger.DebugFormat("verzenddatum:'{0}'", ((EDCbasis)document).verzenddatum.Value);
            }

            if (documentDto.DocumentType != null)
            {
                ((EDCbasis)document).dctomschrijving = new Omschrijvinge() { Value = documentDto.DocumentType.Description };
                logger.DebugFormat("dctomschrijving:'{0}'", ((EDCbasis)document).dctomschrijving);
            }

            ((EDCbasis)document).titel = new DocumentTitele() { Value = documentDto.Description };
            logger.DebugFormat("titel:'{0}'", ((EDCbasis)document).titel.Value);

            ((EDCbasis)document).auteur = new DocumentAuteure() { Value = documentDto.Author };
            logger.DebugFormat("auteur:'{0}'", ((EDCbasis)document).auteur.Value);

            if (documentDto.IsPublished.HasValue)
            {
                ((EDCbasis)document).vertrouwelijkAanduiding = new VertrouwelijkAanduidinge();
                ((EDCbasis)document).vertrouwelijkAanduiding.Value = documentDto.IsPublished.Value ? VertrouwelijkAanduiding.Item7 : VertrouwelijkAanduiding.Item3;
                logger.DebugFormat("vertrouwelijkAanduiding:'{0}'", ((EDCbasis)document).vertrouwelijkAanduiding.Value);
            }

            ((EDCbasis)document).taal = new DocumentTaale();
            ((EDCbasis)document).taal.Value = "NL";
            logger.DebugFormat("taal:'{0}'", ((EDCbasis)document).taal.Value);

            ((EDCbasis)document).status = new DocumentStatuse();
            // A blank status is sent as an explicit noValue marker with noValueSpecified set,
            // which the XML serializer needs before it will emit the marker; otherwise the status
            // text is copied.
            if (string.IsNullOrWhiteSpace(documentDto.Status))
            {
                ((EDCbasis)document).status.noValue = StUF.NoValue.Item2;
                ((EDCbasis)document).status.noValueSpecified = true;
            }
            else
            {
                ((EDCbasis)document).status.Value = documentDto.Status;
                logger.DebugFormat("status:'{0}'", ((EDCbasis)document).status.Value);
            }

            ((EDCbasis)document).extraElementen = FillExtraElements(documentDto);
            logger.DebugFormat("ConverTo: End");

            return document;
        }

        /// <summary>
        /// Builds the extra-element array. 'documentkenmerk' from Number and 'barcode' from Barcode
        /// always come first, even when those values are null, followed by one element per extended
        /// property in enumeration order. Blank property values become noValue markers instead of
        /// empty text; for example, {color: '', size: 'A4'} yields documentkenmerk, barcode, color
        /// (noValue) and size 'A4'.
        /// </summary>
        private ExtraElementenExtraElement[] FillExtraElements(DocumentDto documentDto)
        {
            logger.Debug("FillExtraElements:Start");
            List<ExtraElementenExtraElement> extraElements = new List<ExtraElementenExtraElement>();

            extraElements.Add(new ExtraElementenExtraElement() { naam = "documentkenmerk", Value = documentDto.Number });
            extraElements.Add(new ExtraElementenExtraElement() { naam = "barcode", Value = documentDto.Barcode });

            if (documentDto.ExtendedProperties != null && documentDto.ExtendedProperties.Any())
            {
                logger.Debug("mapping dynamic extra elements");
                foreach (var item in documentDto.ExtendedProperties)
                {
                    var extraElement = new ExtraElementenExtraElement();
                    extraElement.naam = item.Key;

                    if (string.IsNullOrWhiteSpace(item.Value))
                    {
                        extraElement.noValue = StUF.NoValue.Item2;
                        extraElement.noValueSpecified = true;
                        logger.DebugFormat("mapped empty value for element:'{0}'", extraElement.naam);
                    }
                    else
                    {
                        extraElement.Value = item.Value;
                        logger.DebugFormat("mapped '{0}' value for element:'{1}'", extraElement.Value, extraElement.naam);
                    }

                    extraElements.Add(extraElement);
                }    
                logger.Debug("finished mapping dynamic extra elements");
            }
            else
            {
                logger.Debug("no dynamic extra elements found.");
            }
            
            logger.Debug("FillExtraElements:End");
            return extraElements.ToArray();
        }

    }
}
