/*
 * Wraps a VrgDi01VoegAdviesToe request as a document request entity, keeping control data,
 * serialized XML and the FTP manager. Update's object becomes the documents to process only when
 * update is present; otherwise VrgDocuments is left as the base class sets it.
 */
using log4net;

using Dorneno.Integrations.Common;
using Dorneno.Integrations.Common.FTP;
using Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag;
using Dorneno.Integrations.StUFLVO.Common;
using Dorneno.Integrations.StUFLVO.Common.BusinessExceptions;

namespace Dorneno.Integrations.StUFLVO.StUFEntities {

    public class VrgDi01VoegAdviesToeEntity : StufLvoDocumentRequestEntity {

        public VrgDi01VoegAdviesToeEntity(vrgDi01VoegAdviesToe request, IFtpManager ftpManager) {
            Stuurgegevens = request.stuurgegevens;
            XmlMessage = Serializer.Serialize(request);

            // 2019-11-11 is now optional
            if (request.update != null) {

                VrgDocuments = request.update.@object;

            }

            FtpManager = ftpManager;
        }
    }
}
