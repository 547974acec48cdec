/*
 * Turns an incoming StUF-LVO action request into a single DocumentDto, with the publication and
 * request-type flags set in the constructor from Settings. Assigning Verzoeker also fills the
 * inherited Initiators collection with a notification party and, when branch or KvK data is
 * present, a StufLvoCompanyData pair that StufLvoCompanyEntity can later turn into a company.
 * GetDocuments reads the inherited Stuurgegevens, XmlMessage, DocumentTypeDescription and
 * DocumentDate, so these must be set before it is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Common.Extensions;
using Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag;
using Dorneno.Integrations.StUFLVO.Common;
using log4net;

namespace Dorneno.Integrations.StUFLVO.StUFEntities
{
    [Guid("EFE17CB4-D92C-46C7-BFDD-83E6C780346E")]
    public class StufLvoActionRequestEntity : BaseStUfLvoRequestEntity
    {
        #region Constants

        private const string SETTING_PUBLISH_DOCUMENTS_FOR_ADDACTIONREQUEST = "PublishDocumentsForAddActionRequest";
        private static readonly ILog Logger = LogManager.GetLogger(typeof (StufLvoActionRequestEntity));

        #endregion

        #region Properties

        private SUBLVOkerngegevens verzoeker;

        #endregion

        #region Constructor

        protected StufLvoActionRequestEntity()
        {
            // Publication is decided once per instance from the configured setting, and
            // GetDocuments copies it onto the document it builds.
            ForPublication = Settings.Instance.PublishDocumentsForAddActionRequest;
            RequestType = RequestType.Document;
        }

        #endregion

        #region Properties

        protected SUBLVOkerngegevens Verzoeker
        {
            get { return verzoeker; }
            // Each assignment adds to Initiators rather than replacing its contents. A null value
            // or a null Items list is still stored but adds nothing.
            set
            {
                verzoeker = value;
                if (value != null && value.Items != null)
                {
                    // Only the first notification item is taken, and any later ones in Items are
                    // ignored.
                    var notificationUser = value.Items.FirstOrDefault(x => x != null && x is Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.NPSLVOkennisgeving);
                    if (notificationUser != null)
                    {
                        Initiators.Add(notificationUser);
                    }
                    var lvoVestiging = (KvKNummere)value.Items.FirstOrDefault(x => x != null && x is KvKNummere);
                    var lvoVesBasis = (LVOVESbasis)value.Items.FirstOrDefault(x => x != null && x is LVOVESbasis);
                    // Either part alone is enough. A request with only a KvK number still yields a
                    // company entry, with vestiging left null.
                    if (lvoVestiging != null || lvoVesBasis != null)
                    {
                        var stufLvocompanyDetails = new StufLvoCompanyData
                        {
                            kvkNummer = lvoVestiging,
                            vestiging = lvoVesBasis
                        };
                        Initiators.Add(stufLvocompanyDetails);
                    }
                }
            }
        }

        public string Memo { get; set; }

        #endregion

        #region Overrides

        public override List<DocumentDto> GetDocuments()
        {
            Logger.Debug("GetDocument: Start");
            var documents = new List<DocumentDto>();

            // Number and UniqueId both come from the request's reference number, so they are
            // always equal for a document built here.
            var document = new DocumentDto
            {
                Number = Stuurgegevens.referentienummer,
                XmlMessage = XmlMessage,
                DocumentType = new DocumentTypeDto
                {
                    Description = DocumentTypeDescription
                },
                UniqueId = Stuurgegevens.referentienummer
            };
            Logger.DebugFormat("Document.Number = {0}", document.Number);
            Logger.DebugFormat("Document.ExternalId = {0}", document.ExternalId);
            Logger.DebugFormat("Document.DocumentType.Description = {0}", document.DocumentType.Description);
            document.IsPublished = ForPublication;
            Logger.DebugFormat("Document.IsPublished = {0}", document.IsPublished);
            // A zero date is handled like a missing one, and both fall back to the current time.
            // In both branches DocumentDate and DateReceived get the same value.
            if (DocumentDate != null && DocumentDate.Value != 0)
            {
                document.DocumentDate = document.DateReceived = DocumentDate.Value.ToDate();
            }
            else
            {
                document.DocumentDate = document.DateReceived = DateTime.Now;
            }
            Logger.DebugFormat("Document.DateReceived = {0}", document.DateReceived);
            document.Source = Settings.Instance.Source;
            Logger.DebugFormat("Document.Source = {0}", document.Source);
            document.CreatedDate = DateTime.Now;
            // Here IsProcessed is fixed to true rather than taken from a setting.
            document.IsProcessed = true;
            Logger.DebugFormat("Document.IsProcessed = {0}", document.IsProcessed);
            document.Memo = Memo;
            Logger.DebugFormat("Document Memo is '{0}'", document.Memo);
            // The returned list always holds exactly one document.
            documents.Add(document);
            Logger.Debug("GetDocument: End");
            return documents;
        }

        #endregion
    }
}
