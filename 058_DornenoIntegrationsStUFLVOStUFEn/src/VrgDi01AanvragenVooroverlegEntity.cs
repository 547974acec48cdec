/*
 * Wraps a VrgDi01AanvragenVooroverleg request as a permit request entity. The constructor copies
 * control data and serialized XML. If update holds an object, it reads application data,
 * attachment flag, isVoor, initiator and representative from that object as VRG, and it keeps
 * aanvraagVooroverlegDatum from the parameters. GetCase starts from the base case and, when that
 * date is present, uses it as the case start date.
 */
using System.Globalization;

using log4net;

using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Common;
using Dorneno.Integrations.Common.Extensions;
using Dorneno.Integrations.Common.FTP;
using Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag;

namespace Dorneno.Integrations.StUFLVO.StUFEntities {
    public class VrgDi01AanvragenVooroverlegEntity : StufLvoPermitRequestEntity {

        private static readonly ILog Logger = LogManager.GetLogger(typeof(VrgDi01AanvragenAdviesEntity));

        public VrgDi01AanvragenVooroverlegEntity(vrgDi01AanvragenVooroverleg request, IFtpManager ftpManager) {
            Stuurgegevens = request.stuurgegevens;
            XmlMessage = Serializer.Serialize(request);

            // Both update and its object must be present; the object is cast to VRG for each
            // field, and a different runtime type throws InvalidCastException.
            if (request.update != null && request.update.@object != null) {
                AanvraagGegevens = ((VRG)request.update.@object).aanvraagGegevens;
                HeeftBijlage = ((VRG)request.update.@object).heeftBijlage;
                IsVoor = ((VRG)request.update.@object).isVoor;

                // The initiator and representative relations are optional; when one is absent, its
                // related property keeps its previous value.
                if (((VRG)request.update.@object).isAangevraagdDoor != null) {
                    GerelateerdeInititor = ((VRG)request.update.@object).isAangevraagdDoor.gerelateerde;
                }
                if (((VRG)request.update.@object).heeftGemachtigde != null) {
                    GerelateerdeRepresentor = ((VRG)request.update.@object).heeftGemachtigde.gerelateerde;
                }
            }

            if (request.parameters != null) {
                AanvraagVooroverlegDatum = request.parameters.aanvraagVooroverlegDatum;
            }

            FtpManager = ftpManager;
        }


        public override CaseDto GetCase() {
            Logger.Debug("GetCase: Start");
            var caseDto = base.GetCase();

            if (AanvraagVooroverlegDatum != null) {
                caseDto.StartDate = AanvraagVooroverlegDatum.Value.ToDate();

                Logger.DebugFormat("Case.StartDate = {0}", caseDto.StartDate.Value.ToString(CultureInfo.InvariantCulture));
            }


            Logger.Debug("GetCase: End");
            return caseDto;

        }

        private Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.Datume AanvraagVooroverlegDatum {
            get; set;
        }
    }
}
