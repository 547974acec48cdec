using Dorneno.Integrations.Common;
using Dorneno.Integrations.Common.FTP;
using Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag;

namespace Dorneno.Integrations.StUFLVO.StUFEntities
{
    /// <summary>
    /// Contains an abstraction of the StUF-LVO request message 'Aanbieden Aanvraag'.
    /// </summary>
    public class OmvDi01AanbiedenAanvraagEntity : StufLvoPermitRequestEntity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OmvDi01AanbiedenAanvraagEntity"/> class.
        /// </summary>
        /// <param name="request">A <see cref="omvDi01AanbiedenAanvraag"/> object</param>
        /// <param name="ftpManager">A <see cref="IFtpManager"/> object</param>
        public OmvDi01AanbiedenAanvraagEntity(omvDi01AanbiedenAanvraag request, IFtpManager ftpManager)
        {
            // Control data is taken even when the update object is absent, so Validate can still
            // report a missing sender or receiver.
            this.Stuurgegevens = request.stuurgegevens;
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

            // The whole request is serialized after the fields are read; the stored XML is later
            // used for the case type code and the document settings.
            this.XmlMessage = Serializer.Serialize(request);
            this.FtpManager = ftpManager;
        }
    }
}
