/*
 * Wraps a WwvDu01LeverenAanvraag request as a permit request entity, with only a constructor of
 * its own. It copies control data and serialized XML, and reads application data, attachment flag,
 * isVoor and the optional initiator and representative relations from the update object when one
 * exists. The FTP manager is stored whatever the request holds.
 */
using log4net;

using Dorneno.Integrations.Common;
using Dorneno.Integrations.Common.FTP;
using Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag;
using Dorneno.Integrations.StUFLVO.Common;
using Dorneno.Integrations.StUFLVO.Common.BusinessExceptions;

namespace Dorneno.Integrations.StUFLVO.StUFEntities {
    public class WwvDu01LeverenAanvraagEntity : StufLvoPermitRequestEntity {

        public WwvDu01LeverenAanvraagEntity(wwvDu01LeverenAanvraag request, IFtpManager ftpManager) {
            Stuurgegevens = request.stuurgegevens;
            XmlMessage = Serializer.Serialize(request);

            // If aanvraag is not present, then this is an information request only.
            // The handling will determin the case id
            if (request.update != null && request.update.@object != null) {
                // Only reached when update and its object exist; the object must be a VRG at run
                // time or the cast throws InvalidCastException.
                AanvraagGegevens = ((VRG)request.update.@object).aanvraagGegevens;
                HeeftBijlage = ((VRG)request.update.@object).heeftBijlage;
                IsVoor = ((VRG)request.update.@object).isVoor;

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
