/*
 * Turns a VrgDi01IntrekkenAanvraag request into an action request entity with no FTP access. It
 * copies control data, verzoeker and serialized XML, then takes application data from the update
 * object, datumIntrekken as document date and the toelichting value as memo, each only when
 * present.
 */
using Dorneno.Integrations.Common;
using Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag;
using Dorneno.Integrations.StUFLVO.Common;

namespace Dorneno.Integrations.StUFLVO.StUFEntities {
    public class VrgDi01IntrekkenAanvraagEntity : StufLvoActionRequestEntity {

        private const string SETTING_CANCEL_PERMIT_DEFAULT_DOCUMENTTYPE = "CancelPermitDefaultDocumentType";

        public VrgDi01IntrekkenAanvraagEntity(vrgDi01IntrekkenAanvraag request) {
            Stuurgegevens = request.stuurgegevens;
            Verzoeker = request.verzoeker;
            XmlMessage = Serializer.Serialize(request);

            if (request.update != null && request.update.@object != null) {
                AanvraagGegevens = ((VRG)request.update.@object).aanvraagGegevens;
            }

            if (request.parameters != null && request.parameters.datumIntrekken != null) {
                DocumentDate = request.parameters.datumIntrekken;
            }

            if (request.parameters != null && request.parameters.toelichting != null) {
                Memo = request.parameters.toelichting.Value;
            }

            // Set unconditionally from the CancelPermitDefaultDocumentType setting, so it does not
            // depend on anything in the request.
            DocumentTypeDescription = Settings.Instance.CancelPermitDefaultDocumentType;
        }
    }
}
