 namespace Dorneno.Kcs.SocialMedia.Facebook
{
    using System;
    using log4net;
    using System.Threading.Tasks;
    using Core.Messages;
    using Rebus.Bus;
    using Dorneno.Kcs.SocialMedia.Dtos;
    using Dorneno.Kcs.SocialMedia.Messages;
    using Core.Global;
    using Rebus.Handlers;
    using Core.Exceptions;

    /// <summary>
    /// Returns the full details of a Facebook post together with the entity linked to the post's
    /// user.
    /// </summary>
    [Schema(ClassType.Handler)]
    public class FetchFacebookDetailHandler : IHandleMessages<FetchSocialMediaDetailRequest>
    {
        private readonly IBus _bus;

        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }
        private ILog _logger;

        public FetchFacebookDetailHandler(IBus bus)
        {
            _bus = bus;
            this._logger = LogManager.GetLogger(typeof(FetchFacebookDetailHandler));
        }

        public async Task Handle(FetchSocialMediaDetailRequest message)
        {
            try
            {
                //check whether its facebook doc
                if (message != null && message.Type == SocialMediaType.Facebook)
                {
                    // Any PartialDto that is not a FacebookDto becomes null, and reading its Id
                    // then throws, which is reported through the exception path.
                    FacebookDto facebookDto = message.PartialDto as FacebookDto;
                    FacebookSetting facebookSetting = HandlerSettings.FacebookSettings.GetSettingByMessageId(facebookDto.Id);
                    if (facebookSetting != null)
                    {
                        using (FacebookHelper facebookHelper = new FacebookHelper(facebookSetting))
                        {
                            facebookDto = facebookHelper.FetchDetail(facebookDto);
                            facebookDto.LinkedEntity = SupportClasses.AllHandlers.SocialMediaManager.GetEntity(facebookDto.User.Id);
                            await  SendFetchFacebookDetailResponse(facebookDto, message);
                        }
                    }
                    else
                    {
                       // An unknown page still gets a reply, with a null DetailDto, so the caller
                       // is not left waiting.
                       await SendFetchFacebookDetailResponse(null, message);
                    }
                }
            }
            catch (Exception ex)
            {
                this._logger.Error(ex);
                if (this.Bus != null)
                {
                    var bu = ExceptionTransmitter.GetMessageUsingException<SocialMediaBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(this.Bus, message.ReturnAddress, bu);
                
                }
            }
        }

        private async Task SendFetchFacebookDetailResponse(Core.Dtos.BaseDto facebookDto, FetchSocialMediaDetailRequest requestMessage)
        {
            FetchSocialMediaDetailResponse response = new FetchSocialMediaDetailResponse
            {
                Handler = this.GetType().FullName,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"],
                DetailDto = facebookDto,
                SessionId = requestMessage.SessionId,
            };
            var message = response.InstantiateFrom(requestMessage);
            await AldevikBus.Send(this.Bus, requestMessage.ReturnAddress, message);
        }
    }
}
