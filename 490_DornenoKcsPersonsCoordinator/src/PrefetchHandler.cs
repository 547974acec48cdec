/*
 * Answers a person prefetch request by looking up a person from a single phone, mobile or email
 * search value and replying with a partial PersonDto. The lookup first checks local links, either
 * caller ids or email links, and falls back to externally stored entities when nothing is found.
 * One of three converters turns whichever record was found into a DTO that carries only the id and
 * source. A reply always goes to the person hub queue, with a null DTO when nothing matched or the
 * lookup failed.
 */
using Castle.Core.Internal;
using System;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Persons.Dtos;
using Dorneno.Kcs.Persons.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.SupportClasses.Phone;
using System.Threading.Tasks;


namespace Dorneno.Kcs.Persons.Coordinator
{
    public class PrefetchHandler : IHandleMessages<PrefetchPersonRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;
        public IBus Bus { get { return _bus; } }

        public PrefetchHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(PrefetchHandler));
        }

        /// <summary>
        /// An empty field or value, or an unrecognised field name, leaves dto null, and a null
        /// prefetch is still sent back.
        /// </summary>
        public async Task Handle(PrefetchPersonRequest request)
        {
            BaseDto dto = null;
            try
            {
                if (!string.IsNullOrEmpty(request.SearchField) && !string.IsNullOrEmpty(request.SearchValue))
                {
                    // Upper-casing makes the field-name match case-insensitive against the
                    // upper-case labels below.
                    switch(request.SearchField.ToUpperInvariant())
                    {
                        case "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.MOBILENUMBER":
                        case "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.PHONENUMBER":
                            // Surrounding spaces and leading zeros are removed so that both
                            // lookups use one normalised number, for example " 0044123 " becomes
                            // "44123".
                            string searchVal = request.SearchValue.Trim().TrimStart('0');
                            var entity = CallerIdHelper.GetEntity(searchVal);
                            // The external fallback runs only when no caller id exists at all; a
                            // caller id that belongs to a non-person source yields null without
                            // trying the external store.
                            if(entity == null)
                            {
                                using(var dataManager = new ExternalEntityDataManager())
                                {
                                    // Mobile is tried before phone whatever field was asked for,
                                    // so a number stored under either property is found.
                                    var extEntity = dataManager.GetExternalEntityByProperty("DORNENO.KCS.PERSONS.DTOS.PERSONDTO.MOBILENUMBER", searchVal, StringFunctions.ToString(EntityFqdn.Person));
                                    if (extEntity == null)
                                    {
                                        extEntity = dataManager.GetExternalEntityByProperty("DORNENO.KCS.PERSONS.DTOS.PERSONDTO.PHONENUMBER", searchVal, StringFunctions.ToString(EntityFqdn.Person));
                                    }
                                    dto = ToPrefetchDto(extEntity);
                                }
                            }
                            else
                            {
                                dto = ToPrefetchDto(entity);
                            }
                            break;
                        case "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.EMAILADDRESS":
                            // The caller-id search and the external fallback below both use the
                            // trimmed value.
                            var emailEntity = LinkEmailManager.GetEntity(request.SearchValue.Trim(), StringFunctions.ToString(EntityFqdn.Person));
                            if(emailEntity == null)
                            {
                                using (var dataManager = new ExternalEntityDataManager())
                                {
                                    var extEntity = dataManager.GetExternalEntityByProperty("DORNENO.KCS.PERSONS.DTOS.PERSONDTO.EMAILADDRESS", request.SearchValue.Trim(), StringFunctions.ToString(EntityFqdn.Person));
                                    dto = ToPrefetchDto(extEntity);
                                }
                            }
                            else
                            {
                                dto = ToPrefetchDto(emailEntity);
                            }

                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Lookup errors are logged and swallowed so that the caller still gets a response,
                // with whatever dto was set before the failure.
                _logger.Error(ex);
            }
            await SendPrefetchPersonResponse(dto, request);
        }

        /// <summary>
        /// The reply reuses the incoming correlation id as its MessageId and carries the request's
        /// session and unique ids, so the receiver can match it to the request.
        /// </summary>
        private async Task SendPrefetchPersonResponse(BaseDto prefetchDto, PrefetchPersonRequest message)
        {
            var response = new PrefetcPersonResponse()
            {
                Handler = GetType().FullName,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"],
                PrefetchDto = prefetchDto,
                SessionId = message.SessionId,
                UniqueId = message.UniqueId,
            }.InstantiateFrom(message);

             await AldevikBus.Send(Bus, HubQueueName.PERSON, response);
            
        }

        /// <summary>
        /// External entities map straight to a partial PersonDto; a null entity gives a null DTO.
        /// </summary>
        private BaseDto ToPrefetchDto(ExternalEntity entity)
        {
            BaseDto dto = null;
            if (entity != null)
            {
                dto = new PersonDto();
                dto.Id = entity.ObjectId;
                dto.ObjectSource = entity.ObjectSource;
                dto.Partial = true;
            }
            return dto;
        }

        private BaseDto ToPrefetchDto(Dorneno.Kcs.Phone.Entities.CallerId entity)
        {
            BaseDto dto = null;
            // A caller id counts only when its source contains "PERSON" in any case, so caller ids
            // for other entity kinds give no result.
            if (entity != null && entity.ObjectSource.ToUpperInvariant().Contains("PERSON"))
            {
                dto = new PersonDto();
                dto.Id = entity.ObjectId;
                dto.ObjectSource = entity.ObjectSource;
                dto.Partial = true;
            }
            return dto;
        }


        /// <summary>
        /// For email links, the person is the link's target, so TargetId and TargetSource become
        /// the DTO's id and source.
        /// </summary>
        private BaseDto ToPrefetchDto(Dorneno.Kcs.Email.Dtos.LinkEmailDto entity)
        {
            BaseDto dto = null;
            if (entity != null)
            {
                dto = new PersonDto();
                dto.Id = entity.TargetId;
                dto.ObjectSource = entity.TargetSource;
                dto.Partial = true;
            }
            return dto;
        }
    }
}
