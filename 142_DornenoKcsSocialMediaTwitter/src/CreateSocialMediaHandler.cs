/*
 * Publishes a create-post request to the Twitter accounts it selects, stores each returned tweet,
 * and answers the sender with a result. Handle checks the request, then walks the configured
 * Twitter settings and posts through a TwitterHelper for each enabled account that TwitterPage
 * selects. Each tweet that comes back with an id is mapped to a TwitterDto and passed to
 * SavePublisedMessage, which saves a contact record and then a history record. At the end
 * SendCreateSocialMediaPostResponse replies to the request's ReturnAddress with Fail if any post
 * failed, Ok if at least one succeeded, and sends nothing otherwise.
 */
using System;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System.Threading.Tasks;
using Dorneno.Kcs.SocialMedia.Messages;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Entities;
using Dorneno.Kcs.Core.Repository;

namespace Dorneno.Kcs.SocialMedia.Twitter
{
    /// <summary>
    /// Handelt het CreateSocialMediaMessageRequest bericht af.
    /// </summary>
    public class CreateSocialMediaHandler : IHandleMessages<CreateSocialMediaMessageRequest>
    {
        private readonly IBus _bus;
        /// <summary>
        /// Set once in the constructor and used for both per-post errors and the outer catch.
        /// </summary>
        private ILog _logger;

        /// <summary>
        /// The outer catch checks this for null before reporting an error, so a handler built
        /// without a bus logs exceptions but sends no reply.
        /// </summary>
        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }

        public CreateSocialMediaHandler(IBus bus)
        {
            this._bus = bus;
            _logger = LogManager.GetLogger(typeof(CreateSocialMediaHandler));
        }

        /// <summary>
        /// anyPosted and anyFailed collect the outcome across all accounts. For example, with three
        /// selected accounts where two post and one faults, the reply is Fail. With no accounts
        /// selected, the reply is neither Ok nor Fail, so no response is sent.
        /// </summary>
        public async Task Handle(CreateSocialMediaMessageRequest requestMessage)
        {
            bool anyPosted = false;
            bool anyFailed = false;
            try
            {                
                    // A null request, a missing DTO or an empty message text skips all posting.
                    // Both flags then stay false, so no response is sent.
                    if (requestMessage != null && requestMessage.SocialMediaMessageDto != null && !String.IsNullOrEmpty(requestMessage.SocialMediaMessageDto.Message))
                {
                    if (requestMessage.SocialMediaType == SocialMediaType.Twitter || requestMessage.SocialMediaType == SocialMediaType.All)
                    {

                        using (var persistenceManager = new PersistenceManager())
                        {
                            using (persistenceManager.CdrPersistenceManager())
                            {
                                foreach (var twitterSetting in HandlerSettings.TwitterSettings.TwitterSettingList)
                                {
                                    if(twitterSetting.AllowToPublishNewPost == false)
                                    {
                                        continue;
                                    }
                                    // The literal "all" selects every enabled account. Any other
                                    // value selects only the setting whose Id matches it exactly,
                                    // using ordinal, case-sensitive comparison.
                                    if(requestMessage.TwitterPage != "all" && requestMessage.TwitterPage != twitterSetting.Id)
                                    {
                                        continue;
                                    }
                                    using (var twitterHelper = new TwitterHelper(twitterSetting))
                                    {
                                        Task<string> downloadTask = twitterHelper.PostTweet(requestMessage.SocialMediaMessageDto);
                                        // Blocking on the wrapped task makes the accounts post
                                        // strictly one after another. Each post finishes before
                                        // the next helper is created.
                                        Task<string> task = Task.Run(async () => { return await downloadTask; });
                                        try
                                        {
                                            // When the post faults, Wait throws an
                                            // AggregateException. It is swallowed here so the
                                            // fault can be read from task.Exception just below.
                                            task.Wait();
                                        }
                                        catch (AggregateException)
                                        {
                                        }
                                        // A faulted post is logged and the loop goes on with the
                                        // remaining accounts.
                                        if (task.Exception != null)
                                        {
                                            _logger.Error("Error while replying tweet " + requestMessage.MessageId);
                                            anyFailed = true;
                                            continue;
                                        }
                                        // The post counts as published even when the body is null
                                        // or has no id_str. Such tweets are simply not saved.
                                        anyPosted = true;
                                        if (downloadTask.Result != null)
                                        {
                                            // The body is parsed as dynamic JSON. id_str is read
                                            // dynamically, so a missing property yields null
                                            // rather than an error.
                                            dynamic tweet = JsonConvert.DeserializeObject(downloadTask.Result);
                                            if (tweet != null && tweet.id_str != null && Convert.ToString(tweet.id_str) != string.Empty)
                                            {
                                                TwitterDto twitterDto = new TwitterDto();
                                                twitterDto = twitterHelper.PublicPostToDto(tweet);
                                                // Posts whose mapped message has no Id are not
                                                // stored.
                                                if (twitterDto.Message.Id != null)
                                                {
                                                    SavePublisedMessage(twitterDto, twitterHelper, requestMessage);
                                                }
                                            }
                                        }
                                    }                                   
                                }
                            }
                        }
                    }
                }                         
                // Failure takes precedence, so a mix of successful and failed posts reports Fail.
                if (anyFailed)
                {
                    await SendCreateSocialMediaPostResponse(requestMessage, ActionResult.Fail);
                }
                else if (anyPosted)
                {
                    await SendCreateSocialMediaPostResponse(requestMessage, ActionResult.Ok);
                }
            }
            catch (Exception ex)
            {
                // Exceptions that escape the per-post wait land here and stop the remaining
                // accounts. Examples are errors from JSON parsing, mapping or saving.
                _logger.Error(ex);

                //Als er een bus is voor de communicatielaag van dit systeem laat die dan de fout afhandelen.
                if (Bus != null)
                {

                    var message = ExceptionTransmitter.GetMessageUsingException<SocialMediaBusinessExceptionMessage>(requestMessage, ex);
                    await AldevikBus.Send(Bus, requestMessage.ReturnAddress, message);
                    // The Fail result comes after the error notice.
                    await SendCreateSocialMediaPostResponse(requestMessage, ActionResult.Fail);
                }
            }
        }

        /// <summary>
        /// Opens its own persistence scope, separate from the one in Handle. The contact is saved
        /// first and records the requesting user as its handler. The saved entity is then turned
        /// back into a DTO, and its Id as it stands after saving ties the history record, marked as
        /// a system reply, to that contact.
        /// </summary>
        private void SavePublisedMessage(TwitterDto twitterDto, TwitterHelper twitterHelper, CreateSocialMediaMessageRequest message)
        {
            using (var persistenceManager = new PersistenceManager())
            {
                using (var persistenceManagerStrategy = persistenceManager.CdrPersistenceManager())
                {
                    SocialMediaContactDto socialMediaContactDto = new SocialMediaContactDto();
                    socialMediaContactDto = twitterDto.MessageHandling;
                    socialMediaContactDto.HandlerId = message.UserId;
                    var createSocialMediaContact = SocialMediaContact.FromDto(socialMediaContactDto);
                    persistenceManagerStrategy.Save(createSocialMediaContact);

                    SocialMediaContactHistory createSocialMediaContactHistory = new SocialMediaContactHistory();
                    socialMediaContactDto = SocialMediaContact.ToDto(createSocialMediaContact);
                    createSocialMediaContactHistory = twitterHelper.ToSocialMediaContactHistory(socialMediaContactDto, twitterDto.Message, socialMediaContactDto.Id, message);
                    createSocialMediaContactHistory.ReplyBy = SocialMediaReplyBy.System;
                    persistenceManagerStrategy.Save(createSocialMediaContactHistory);
                }
            }
        }

        /// <summary>
        /// MessageId is taken from the current Rebus correlation-id header, so this must run inside
        /// message handling where MessageContext.Current is set. The message DTO, session and
        /// unique id are copied from the request before InstantiateFrom builds the message that is
        /// sent.
        /// </summary>
        private async Task SendCreateSocialMediaPostResponse(CreateSocialMediaMessageRequest requestMessage, ActionResult result)
        {
            var createSocialMediaMessageResponse = new CreateSocialMediaMessageResponse();
            createSocialMediaMessageResponse.Handler = this.GetType().FullName;
            createSocialMediaMessageResponse.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
            createSocialMediaMessageResponse.SocialMediaMessageDto = requestMessage.SocialMediaMessageDto;
            createSocialMediaMessageResponse.Result = result;
            createSocialMediaMessageResponse.SessionId = requestMessage.SessionId;
            createSocialMediaMessageResponse.UniqueId = requestMessage.UniqueId;
            var createSocialMediaPostResponse = createSocialMediaMessageResponse.InstantiateFrom<CreateSocialMediaMessageRequest, CreateSocialMediaMessageResponse>(requestMessage);
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, createSocialMediaPostResponse);
        }
    }
}
