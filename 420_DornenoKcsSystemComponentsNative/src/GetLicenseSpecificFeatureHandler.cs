/*
 * Answers a license feature request with the licensed feature list plus the license number and
 * customer name. Handle opens a KcsLicenseManager, reads the features, builds the detail DTO
 * through GetLicenseDetail and replies to the sender through SendLicenseSpecificResponse. When
 * anything in that chain throws, the error is logged and a reply with a null feature list and null
 * detail is still sent, so the requester is not left waiting.
 */
namespace Dorneno.Kcs.SystemComponents.Native
{
    using Dorneno.Kcs.Core.Global;
    using Dorneno.Kcs.License.Dtos;
    using Dorneno.Kcs.License.Manager;
    using Dorneno.Kcs.License.Messages;
    using log4net;
    using Rebus.Bus;
    using Rebus.Handlers;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    [Schema(ClassType.Handler)]
    public class GetLicenseSpecificFeatureHandler : IHandleMessages<GetLicenseSpecificFeatureRequest>
    {
        private ILog _logger;
        private readonly IBus _bus;
        /// <summary>
        /// Constructor  for handler
        /// </summary>
        /// <param name="bus"></param>
        public GetLicenseSpecificFeatureHandler(IBus bus)
        {
            _bus = bus;
            _logger = log4net.LogManager.GetLogger(typeof(GetLicenseSpecificFeatureHandler));
        }

        /// <summary>
        /// This method is handler for GetLicenseSpecificFeatureRequest. 
        /// Handler receives all license specific features which are supported or not
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public async Task Handle(GetLicenseSpecificFeatureRequest message)
        {
            List<LicenseSpecificFeatureDto> licenseSpecificFeatureList;
            LicenseDetailDto objLicenseDetailDto;
            try
            {
                // A null message gets no reply at all, because there are no ids to copy into a
                // reply.
                if (message != null)
                {
                    using (KcsLicenseManager licenseManager = new KcsLicenseManager())
                    {
                        licenseSpecificFeatureList = licenseManager.GetFeatureSpecificLicense();
                        objLicenseDetailDto = GetLicenseDetail(licenseManager);
                        // The reply is sent while the license manager is still open. Its task is
                        // awaited, so a send failure falls into the catch below.
                        await Task.Run(async () => { await SendLicenseSpecificResponse(message, licenseSpecificFeatureList, objLicenseDetailDto); });
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                await SendLicenseSpecificResponse(message, null, null);
            }
        }

        /// <summary>
        /// Call KcsLicenseManager to get license detail
        /// </summary>
        /// <param name="licenseManager"></param>
        /// <returns></returns>
        private LicenseDetailDto GetLicenseDetail(KcsLicenseManager licenseManager)
        {
            LicenseDetailDto licenseDetailDto = null;
            try
            {
                // The DTO is created before the license fields are read, so a failure on the
                // customer name still returns a DTO that holds the license number. Null comes back
                // only if the constructor itself throws.
                licenseDetailDto = new LicenseDetailDto();
                licenseDetailDto.LicenseNumber = Convert.ToString(licenseManager.LicenseFile.LicenseInfo.LicenseNumber);
                licenseDetailDto.CustomerName = Convert.ToString(licenseManager.LicenseFile.CustomerInfo.Name);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return licenseDetailDto;
        }
        /// <summary>
        /// Send license specific response
        /// </summary>
        /// <param name="licenseSpecificFeatureList"></param>
        /// <param name="message"></param>
        /// <param name="licenseDetailDto"></param>
        /// <returns></returns>
        private async Task SendLicenseSpecificResponse(GetLicenseSpecificFeatureRequest message, List<LicenseSpecificFeatureDto> licenseSpecificFeatureList, LicenseDetailDto licenseDetailDto)
        {
            var bMsg = new GetLicenseSpecificFeatureResponse();
            bMsg.LicenseSpecificFeatureDtoList = licenseSpecificFeatureList;
            bMsg.LicenseDetailDto = licenseDetailDto;
            // The handler name and the user, message and session ids are copied onto the reply so
            // the receiver can match it to the original call.
            bMsg.Handler = this.GetType().FullName;
            bMsg.UserId = message.UserId;
            bMsg.MessageId = message.MessageId;
            bMsg.SessionId = message.SessionId;
            await AldevikBus.Reply(_bus, bMsg);
        }
    }
}
