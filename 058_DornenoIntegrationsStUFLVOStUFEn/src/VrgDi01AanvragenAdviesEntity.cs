/*
 * Wraps a VrgDi01AanvragenAdvies request as a permit request entity. The constructor copies the
 * control data, parameters and serialized XML, and takes the application data only when aanvraag
 * is present. GetCase lets the typeAdvies parameter replace the case description when the setting
 * allows it.
 */
using log4net;

using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Common;
using Dorneno.Integrations.Common.Extensions;
using Dorneno.Integrations.Common.FTP;
using Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag;
using Dorneno.Integrations.StUFLVO.Common;

namespace Dorneno.Integrations.StUFLVO.StUFEntities {
    public class VrgDi01AanvragenAdviesEntity : StufLvoPermitRequestEntity {

        private static readonly ILog Logger = LogManager.GetLogger(typeof(VrgDi01AanvragenAdviesEntity));

        public VrgDi01AanvragenAdviesEntity(vrgDi01AanvragenAdvies request, IFtpManager ftpManager) {
            Stuurgegevens = request.stuurgegevens;
            Parameters = request.parameters;

            XmlMessage = Serializer.Serialize(request);

            // If aanvraag is not present, then this is an information request only.
            // The handling will determin the case id
            if (request.aanvraag != null) {

                // aanvraag is cast to VRG, so a value of another runtime type throws
                // InvalidCastException here.
                AanvraagGegevens = ((VRG)request.aanvraag).aanvraagGegevens;

            }
            FtpManager = ftpManager;
        }

        private vrgDi01AanvragenAdviesParameters Parameters {
            get; set;
        }

        public override CaseDto GetCase() {
            Logger.Debug("GetCase: Start");

            var caseDto = base.GetCase();

            // All three conditions must hold; otherwise the description from base.GetCase stays as
            // it is.
            if (Parameters != null
                && Parameters.typeAdvies != null
                && Settings.Instance.UseCaseDescriptionFromOLO == true) {
                caseDto.Description = Parameters.typeAdvies.Value.ToString();
                Logger.DebugFormat("Case.Description = {0}", caseDto.Description);
            }

            Logger.Debug("GetCase: End");

            return caseDto;
        }
    }
}
