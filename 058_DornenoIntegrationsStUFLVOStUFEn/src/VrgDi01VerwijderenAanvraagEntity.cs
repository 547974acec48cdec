/*
 * Turns a VrgDi01VerwijderenAanvraag request into an action request entity with no FTP access. It
 * copies control data, verzoeker and serialized XML, takes optional application data,
 * datumVerwijderen as document date and toelichting as memo, and always sets the document type
 * description from the DeletePermitDefaultDocumentType setting.
 */
using Dorneno.Integrations.Common;
using Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag;
using Dorneno.Integrations.StUFLVO.Common;

namespace Dorneno.Integrations.StUFLVO.StUFEntities {
    public class VrgDi01VerwijderenAanvraagEntity : StufLvoActionRequestEntity {

        private const string SETTING_DELETE_PERMIT_DEFAULT_DOCUMENTTYPE = "DeletePermitDefaultDocumentType";

        public VrgDi01VerwijderenAanvraagEntity(vrgDi01VerwijderenAanvraag request) {
            Stuurgegevens = request.stuurgegevens;
            Verzoeker = request.verzoeker;
            XmlMessage = Serializer.Serialize(request);

            // Each optional part is checked on its own, so a request without parameters still gets
            // application data and the default document type.
            if (request.update != null && request.update.@object != null) {
                AanvraagGegevens = ((VRG)request.update.@object).aanvraagGegevens;
            }

            if (request.parameters != null && request.parameters.datumVerwijderen != null) {
                DocumentDate = request.parameters.datumVerwijderen;
            }

            if (request.parameters != null && request.parameters.toelichting != null) {
                Memo = request.parameters.toelichting.Value;
            }

            DocumentTypeDescription = Settings.Instance.DeletePermitDefaultDocumentType;
        }
    }
}
