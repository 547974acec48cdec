using Dorneno.Integrations.Common;
using Dorneno.Integrations.Common.FTP;
using Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag;

namespace Dorneno.Integrations.StUFLVO.StUFEntities
{
    /// <summary>
    /// Contains an abstraction of the StUF-LVO request message 'Leveren Aanvraag'.
    /// </summary>
    public class OmvDu01LeverenAanvraagEntity : StufLvoPermitRequestEntity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OmvDu01LeverenAanvraagEntity"/> class.
        /// </summary>
        /// <param name="request">A <see cref="omvDu01LeverenAanvraag"/> object</param>
        /// <param name="ftpManager">A <see cref="IFtpManager"/> object</param>
        public OmvDu01LeverenAanvraagEntity(omvDu01LeverenAanvraag request, IFtpManager ftpManager)
        {
            // Control data is copied first, so it is available even when the message has no update
            // object.
            this.Stuurgegevens = request.stuurgegevens;
            // The request is serialized before the update is unpacked; the XML is later used for
            // the case type code and the document settings.
            this.XmlMessage = Serializer.Serialize(request);
            if (request.update != null && request.update.@object != null)
            {
                // The cast assumes the update object is always a VRG; any other type throws here
                // while the entity is being built.
                var vrgData = (VRG)request.update.@object;
                this.AanvraagGegevens = vrgData.aanvraagGegevens;
                this.HeeftBijlage = vrgData.heeftBijlage;
                this.IsVoor = vrgData.isVoor;

                if (vrgData.isAangevraagdDoor != null)
                {
                    this.GerelateerdeInititor = vrgData.isAangevraagdDoor.gerelateerde;
                }

                if (vrgData.heeftGemachtigde != null)
                {
                    this.GerelateerdeRepresentor = vrgData.heeftGemachtigde.gerelateerde;
                }
            }

            this.FtpManager = ftpManager;
        }
    }
}
