/*
 * Wraps the FAQ web service reached through the static ServiceSingleton and maps its entities into
 * QuestionAnswerDto objects. Each public lookup first calls Init, which copies credentials and the
 * service URL from HandlerSettings into ServiceSingleton while its SingletonInit flag is false.
 * SearchFaqsRelatedToQuery and RelatedSearchFaq return light DTOs that carry only the "Vraag"
 * property as the question. GetFaqDetailFromPartial fills a DTO's answers from the "AntwoordLang",
 * "AntwoordKort" and "AntwoordIntern" properties. It also stamps this namespace as ObjectSource,
 * which FetchFaqDetailHandler checks. The client property writes through to ServiceSingleton, so
 * setting it on one instance affects every instance.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Dorneno.Kcs.Faqs.Dtos;
using Dorneno.Kcs.SupportClasses.Jaldetro;
using Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService;
using log4net;

namespace Dorneno.Kcs.Faqs.Jaldetro
{
    internal class JaldetroHelper : IDisposable
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="JaldetroHelper"/> class.
        /// </summary>
        public JaldetroHelper()
        {
            _logger = LogManager.GetLogger(typeof(JaldetroHelper));
        }


        private ILog _logger;
        /// <summary>
        /// Set only through the property, which also pushes it to ServiceSingleton; Dispose
        /// disposes it when it is non-null.
        /// </summary>
        private IKcsOpusWebServiceSoapClient _kcsOpusWebServiceSoapClient;

        public IKcsOpusWebServiceSoapClient KcsOpusWebServiceSoapClient
        {
            get { return _kcsOpusWebServiceSoapClient; }
            set
            {
                _kcsOpusWebServiceSoapClient = value;
                // ServiceSingleton.ServiceClient is shared by every helper instance, so this
                // assignment, including a null, replaces the client they all use.
                ServiceSingleton.ServiceClient = _kcsOpusWebServiceSoapClient;
            }
        }

        /// <summary>
        /// Initialize the ServiceSingleton If not initialized
        /// </summary>
        public void Init()
        {
            // Once SingletonInit is true the settings are not read again here, so values reloaded
            // by HandlerSettings.RefreshAppSettings do not reach ServiceSingleton through this
            // method.
            if (!ServiceSingleton.SingletonInit)
            {
                ServiceSingleton.UserName = HandlerSettings.UserName;
                ServiceSingleton.AppId = HandlerSettings.ApplicationId;
                // WebServiceUrl throws for a null or empty URL; UserName and AppId are already set
                // by then, but SingletonInit stays false, so the next call repeats the whole
                // block.
                ServiceSingleton.ServiceUrl = HandlerSettings.WebServiceUrl;
                ServiceSingleton.Password = HandlerSettings.Password;
                _logger.Debug(string.Format("Initialized Jaldetro Handler with URL [{0}], User [{1}] and ApplicationId [{2}]", ServiceSingleton.ServiceUrl, ServiceSingleton.UserName, ServiceSingleton.AppId));
                ServiceSingleton.SingletonInit = true;
            }
        }

        /// <summary>
        /// Method to Search Faqs related to query
        /// </summary>
        /// <param name="query">query for searching faqs</param>
        /// <returns>list of QuestionAnswerDto</returns>
        public List<QuestionAnswerDto> SearchFaqsRelatedToQuery(string query, int maxResults)
        {
            Init();
            var result = new List<QuestionAnswerDto>();
            Guid[] entityTypes = null;

            // FaqGUID holds semicolon-separated GUIDs that are passed to FindEntities as the
            // entity types; when it is empty, entityTypes stays null.
            if (!string.IsNullOrEmpty(HandlerSettings.FaqGUID))
            {
                string[] entityTypeString = HandlerSettings.FaqGUID.Split(';');
                // The array has one slot per segment, so "G1;G2;" gives three slots. An empty
                // segment leaves its slot unassigned, and a malformed segment makes the Guid
                // constructor throw a FormatException.
                entityTypes = new Guid[entityTypeString.Length];
                for (int index = 0; index < entityTypeString.Length; index++)
                {
                    if (!string.IsNullOrEmpty(entityTypeString[index]))
                    {
                        entityTypes[index] = new Guid(entityTypeString[index]);
                    }
                }
            }

            var searhResultEntityByQueryList = ServiceSingleton.FindEntities(query, maxResults, entityTypes);

            // Only the Id and the question are mapped; the Answers list is left empty and Partial
            // is not set.
            foreach (var searhResultEntity in searhResultEntityByQueryList)
            {
                var entityTO = searhResultEntity.EntityTO;
                var questionAnswerDto = new QuestionAnswerDto();
                questionAnswerDto.Id = entityTO.Id.ToString();
                questionAnswerDto.ChannelQuestionAnswers = new List<ChannelQuestionAnswerDto>();
                questionAnswerDto.ChannelQuestionAnswers.Add(new ChannelQuestionAnswerDto());
                questionAnswerDto.ChannelQuestionAnswers[0].Answers = new List<Core.Dtos.DescriptionDocumentDto>();
                questionAnswerDto.ChannelQuestionAnswers[0].Question = string.Empty;

                foreach (var prop in entityTO.PropertyValues)
                {
                    // The name match here is case-sensitive, while GetFaqDetailFromPartial ignores
                    // case; when several properties match, the last one wins.
                    if (prop.PropertyName == "Vraag" && prop.Value != null)
                    {
                        questionAnswerDto.ChannelQuestionAnswers[0].Question = prop.Value.ToString();
                    }
                }
                // Entities without a non-empty question are dropped, so an empty list is returned
                // when nothing qualifies.
                if (!string.IsNullOrEmpty(questionAnswerDto.ChannelQuestionAnswers[0].Question))
                {
                    result.Add(questionAnswerDto);
                }
            }
            return result;
        }


        /// <summary>
        /// Fetch the complete Faq detail
        /// </summary>
        /// <param name="partialDto"></param>
        /// <returns>QuestionAnswerDto</returns>
        public QuestionAnswerDto GetFaqDetailFromPartial(QuestionAnswerDto partialDto)
        {
            Init();
            if (partialDto != null)
            {
                // Any channels already on the DTO are replaced by one External channel whose
                // Answers list starts with one new answer at index 0, the slot for the external
                // answer text.
                partialDto.ChannelQuestionAnswers = new List<ChannelQuestionAnswerDto>();
                partialDto.ChannelQuestionAnswers.Add(new ChannelQuestionAnswerDto());
                partialDto.ChannelQuestionAnswers[0].Channel = ChannelType.External;
                partialDto.ChannelQuestionAnswers[0].Answers = new List<Core.Dtos.DescriptionDocumentDto>();
                partialDto.ChannelQuestionAnswers[0].Answers.Add(new Core.Dtos.DescriptionDocumentDto());
                StringBuilder possibleAnswers = new StringBuilder();
                // If the service returns no entity or no properties, the DTO is still returned
                // without answer text, marked not partial and stamped with this namespace.
                EntityTO entity = ServiceSingleton.GetEntity(partialDto.Id);
                if (entity != null && entity.PropertyValues != null)
                {
                    foreach (PropertyValueTO prop in entity.PropertyValues)
                    {
                        if (prop != null)
                        {
                            _logger.Debug("prop.PropertyName " + prop.PropertyName);

                            if (prop.Value != null) { _logger.Debug("prop.Value " + prop.Value.ToString()); }

                            // A question whose Value is null is skipped.
                            if (string.Compare(prop.PropertyName, "Vraag", true) == 0 && prop.Value != null)
                            {
                                partialDto.ChannelQuestionAnswers[0].Question = prop.Value.ToString();
                            }
                            else if (string.Compare(prop.PropertyName, "AntwoordLang", true) == 0)
                            {
                                // AntwoordLang and AntwoordKort values are appended in property
                                // order with no separator, e.g. "Long text" then "Short" gives
                                // "Long textShort".
                                if (prop.Value != null && !string.IsNullOrEmpty(prop.Value.ToString()))
                                {
                                    possibleAnswers.Append(prop.Value.ToString());
                                }
                            }
                            else if (string.Compare(prop.PropertyName, "AntwoordKort", true) == 0)
                            {
                                if (prop.Value != null && !string.IsNullOrEmpty(prop.Value.ToString()))
                                {
                                    possibleAnswers.Append(prop.Value.ToString());
                                }
                            }
                            else if (string.Compare(prop.PropertyName, "AntwoordIntern", true) == 0 && prop.Value != null && !string.IsNullOrEmpty(prop.Value.ToString()))
                            {
                                // An internal answer is added after the external slot and written
                                // to index 1 with IsInternal set.
                                partialDto.ChannelQuestionAnswers[0].Answers.Add(new Core.Dtos.DescriptionDocumentDto());
                                partialDto.ChannelQuestionAnswers[0].Answers[1].Description = prop.Value.ToString();
                                partialDto.ChannelQuestionAnswers[0].Answers[1].IsInternal = true;
                            }
                        }
                    }
                    // The external answer at index 0 keeps the Description of a new
                    // DescriptionDocumentDto unless at least one long or short answer was found.
                    if (possibleAnswers != null && !string.IsNullOrEmpty(possibleAnswers.ToString()))
                    {
                        _logger.Debug("Final Description Value is " + possibleAnswers.ToString());
                        partialDto.ChannelQuestionAnswers[0].Answers[0].Description = possibleAnswers.ToString();
                    }
                }
                partialDto.Partial = false;
                // GetType().Namespace is Dorneno.Kcs.Faqs.Jaldetro, the value
                // FetchFaqDetailHandler compares ObjectSource against.
                partialDto.ObjectSource = GetType().Namespace;
            }
            return partialDto;
        }

        /// <summary>
        /// Method to search specific Jaldetro faq by id
        /// </summary>
        /// <param name="faqId">Faq id</param>
        /// <returns>Partial QuestionAnswerDto, or null when the faq has no question</returns>
        public QuestionAnswerDto RelatedSearchFaq(string faqId)
        {
            Init();

            // Returns null if the entity is missing.
            var entityTO = ServiceSingleton.GetEntity(faqId);
            if (entityTO == null)
            {
                return null;
            }
            // Builds the same light DTO as SearchFaqsRelatedToQuery but marks it Partial, the flag
            // GetFaqDetailFromPartial clears; an entity with no non-empty question also yields
            // null.
            var questionAnswerDto = new QuestionAnswerDto();
            questionAnswerDto.Id = entityTO.Id.ToString();
            questionAnswerDto.Partial = true;
            questionAnswerDto.ChannelQuestionAnswers = new List<ChannelQuestionAnswerDto>();
            questionAnswerDto.ChannelQuestionAnswers.Add(new ChannelQuestionAnswerDto());
            questionAnswerDto.ChannelQuestionAnswers[0].Answers = new List<Core.Dtos.DescriptionDocumentDto>();
            questionAnswerDto.ChannelQuestionAnswers[0].Question = string.Empty;
            foreach (var prop in entityTO.PropertyValues)
            {
                if (prop.PropertyName == "Vraag" && prop.Value != null)
                {
                    questionAnswerDto.ChannelQuestionAnswers[0].Question = prop.Value.ToString();
                }
            }
            if (!string.IsNullOrEmpty(questionAnswerDto.ChannelQuestionAnswers[0].Question))
            {
                return questionAnswerDto;
            }
            return null;
        }

        #region IDisposable Members

        /// <summary>
        /// Disposes the KcsOpusWebServiceSoapClient object
        /// </summary>
        public void Dispose()
        {
            // Only a client assigned through KcsOpusWebServiceSoapClient is disposed; a helper
            // that never set one disposes nothing.
            if (_kcsOpusWebServiceSoapClient != null)
            {
                _kcsOpusWebServiceSoapClient.Dispose();
            }
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
