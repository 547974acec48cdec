/*
 * Wraps a WwvDi01AanbiedenAanvraag request as a permit request entity and adds no behaviour beyond
 * its constructor. The constructor copies control data and serialized XML. When update and its
 * object are present, it reads application data, attachment flag, isVoor, initiator and
 * representative from the object cast to VRG, and it stores the FTP manager last.
 */
using log4net;

using Dorneno.Integrations.Common;
using Dorneno.Integrations.Common.FTP;
using Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag;
using Dorneno.Integrations.StUFLVO.Common;
using Dorneno.Integrations.StUFLVO.Common.BusinessExceptions;

namespace Dorneno.Integrations.StUFLVO.StUFEntities {
    public class WwvDi01AanbiedenAanvraagEntity : StufLvoPermitRequestEntity {

        public WwvDi01AanbiedenAanvraagEntity(wwvDi01AanbiedenAanvraag request, IFtpManager ftpManager) {
            Stuurgegevens = request.stuurgegevens;
            XmlMessage = Serializer.Serialize(request);

            // If aanvraag is not present, then this is an information request only.
            // The handling will determin the case id
            if (request.update != null && request.update.@object != null) {

                AanvraagGegevens = ((VRG)request.update.@object).aanvraagGegevens;
                HeeftBijlage = ((VRG)request.update.@object).heeftBijlage;
                IsVoor = ((VRG)request.update.@object).isVoor;

                // Initiator and representative are read only when their relation elements exist,
                // since gerelateerde is reached through them.
                if (((VRG)request.update.@object).isAangevraagdDoor != null) {
                    GerelateerdeInititor = ((VRG)request.update.@object).isAangevraagdDoor.gerelateerde;
                }
                if (((VRG)request.update.@object).heeftGemachtigde != null) {
                    GerelateerdeRepresentor = ((VRG)request.update.@object).heeftGemachtigde.gerelateerde;
                }
            }

            FtpManager = ftpManager;
        }
    }
}
