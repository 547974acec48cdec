/*
 * Wraps a VrgDi01IndienenAanvulling request as a document request entity. It keeps control data,
 * serialized XML and the FTP manager, and, when update is present, takes update's object as the
 * documents to process.
 */
using Dorneno.Integrations.Common;
using Dorneno.Integrations.Common.FTP;
using Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag;

namespace Dorneno.Integrations.StUFLVO.StUFEntities {
    public class VrgDi01IndienenAanvullingEntity : StufLvoDocumentRequestEntity {

        public VrgDi01IndienenAanvullingEntity(vrgDi01IndienenAanvulling request, IFtpManager ftpManager) {
            Stuurgegevens = request.stuurgegevens;
            XmlMessage = Serializer.Serialize(request);

            // NOTE: LVO file may not contain a document
            if (request.update != null) {
                VrgDocuments = request.update.@object;
            }

            FtpManager = ftpManager;
        }
    }
}
