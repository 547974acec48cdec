/*
 * Answers a bus request for contact questions and their answer choices, built from three XML
 * setting strings: questions, answers, and relationships that map question ids to ordered answer
 * ids. Handle parses the three settings into DTO lists, pairs each question (sorted by Order) with
 * its answers through GetAnswerList, then appends a final entry whose question is the localized
 * OTHER_QUESTION_ANSWER text with the whole answer list. The reply goes to the contact history hub
 * queue and carries the request's session and unique ids and the current message's correlation id.
 * A setting that fails to parse is logged and yields the items read before the failure, while any
 * other failure sends an empty reply.
 */
using Dorneno.Kcs.ContactHistory.Dtos;
using Dorneno.Kcs.ContactHistory.Messages;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.ITOps;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;

namespace Dorneno.Kcs.ContactHistory.Cdr
{
    /// <summary>
    /// Rebus handler for FetchContactQuestionAnswerRequest; it keeps no state between messages
    /// beyond the bus and logger.
    /// </summary>
    public class FetchContactQuestionAnswerHandler : IHandleMessages<FetchContactQuestionAnswerRequest>
    {
        ILog _logger;

        readonly IBus _bus;

        public FetchContactQuestionAnswerHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchContactQuestionAnswerHandler));
        }
        /// <summary>
        /// Builds the question/answer list and sends exactly one response, either the full list or
        /// an empty one after an error.
        /// </summary>
        public async Task Handle(FetchContactQuestionAnswerRequest message)
        {
            try
            {


                // The resource lookups for OTHER_QUESTION_ANSWER further down read this culture,
                // so it must be set before them.
                Dorneno.Kcs.Core.Resources.Resources.CultureLanguageId = message.UICulture;
                using (var persistenceManager = new Dorneno.Kcs.Core.Repository.PersistenceManager())
                {

                    using (var session = persistenceManager.NativePersistenceManager())
                    {
                        List<ContactQuestionAnswerDto> contactQuestionAnswerList = new List<ContactQuestionAnswerDto>();
                        // Each of the three parsers returns a non-null list, which is empty when
                        // the setting is blank or fails before its first item.
                        List<ContactQuestionDto> questionList = GetQuestionListSetting();
                        List<ContactAnswerDto> answerList = GetAnswerListSetting();
                        List<ContactQuestionAnswerRelationshipDto> questionAnswerList = GetQuestionAnswerRelationshipListSetting();
                        // With no questions configured, the response holds only the trailing
                        // "other" entry.
                        if (questionList != null && questionList.Any())
                        {
                            foreach (ContactQuestionDto question in questionList)
                            {
                                ContactQuestionAnswerDto questionAnswer = new ContactQuestionAnswerDto();
                                questionAnswer.Question = question.Question;
                                // Questions with no usable relationship get the shared answerList
                                // instance itself, so the default answer GetAnswerList appends
                                // there also lands in answerList.
                                questionAnswer.AnswerList = GetAnswerList(question, answerList, questionAnswerList);
                                contactQuestionAnswerList.Add(questionAnswer);
                            }
                        }



                        var defaultAnswerText = Core.Resources.Resources.ToString("OTHER_QUESTION_ANSWER");
                        var otherQuestionAnswer = new ContactQuestionAnswerDto();
                        otherQuestionAnswer.Question = defaultAnswerText;
                        // This assigns the same list instance, not a copy, so the add below
                        // changes answerList and any question entry that fell back to it.
                        otherQuestionAnswer.AnswerList = answerList;

                        // Prevents a second default answer. Example: if one question had no
                        // relationship, GetAnswerList already appended the default text to
                        // answerList, this lookup finds it, and nothing is added.
                        if (answerList.FirstOrDefault(a => a.Answer == defaultAnswerText) == null)
                        {
                            otherQuestionAnswer.AnswerList.Add(new ContactAnswerDto() { Answer = defaultAnswerText });
                        }
                        contactQuestionAnswerList.Add(otherQuestionAnswer);
                        await SendContactQuestionAnswerListResponse(contactQuestionAnswerList, message);
                    }
                }
            }
            catch (Exception ex)
            {

                // Failures are logged and an empty list is sent, so the requester still gets a
                // reply for this request.
                _logger.Error(ex);
                // The fallback send has its own try so that a failure to reply is logged instead
                // of escaping the handler.
                try
                {
                    await SendContactQuestionAnswerListResponse(new List<ContactQuestionAnswerDto>(), message);
                }
                catch (Exception sendEx)
                {
                    _logger.Error(sendEx);
                }
            }
        }

        /// <summary>
        /// Reads ContactQuestions/ContactQuestion nodes from the ContactQuestions setting. A node
        /// without Id, Question or LastChangedDate throws, and the catch returns the questions read
        /// so far, unsorted.
        /// </summary>
        private List<ContactQuestionDto> GetQuestionListSetting()
        {
            List<ContactQuestionDto> contactQuestionDtoList = new List<ContactQuestionDto>();
            try
            {
                if (!string.IsNullOrEmpty(HandlerSettings.ContactQuestions))
                {
                    XmlDocument xmlDocument = new XmlDocument();
                    xmlDocument.LoadXml(HandlerSettings.ContactQuestions);
                    XmlNodeList questionNodeList = xmlDocument.SelectNodes("ContactQuestions/ContactQuestion");
                    if (questionNodeList != null && questionNodeList.Count > 0)
                    {
                        foreach (XmlNode item in questionNodeList)
                        {
                            ContactQuestionDto questionDto = new ContactQuestionDto();
                            questionDto.Id = item.Attributes["Id"].Value;
                            questionDto.Question = item.Attributes["Question"].Value;
                            if (item.Attributes["Order"] != null)
                            {
                                // An Order value that is not an integer parses as 0, so such a
                                // question sorts with the other zero-order questions.
                                Int32.TryParse(item.Attributes["Order"].Value, out int order);
                                questionDto.Order = order;
                            }
                            // Convert.ToDateTime parses using the current thread culture.
                            questionDto.LastChangedDate = Convert.ToDateTime(item.Attributes["LastChangedDate"].Value);
                            contactQuestionDtoList.Add(questionDto);
                        }
                        // OrderBy is a stable sort, so questions with equal Order keep their
                        // document order.
                        contactQuestionDtoList = contactQuestionDtoList.OrderBy(o => o.Order).ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return contactQuestionDtoList;
        }

        /// <summary>
        /// Reads ContactAnswers/ContactAnswer nodes from the ContactAnswers setting. Id, Answer and
        /// LastChangedDate are required, and SelectOn, ForwardedTo and HandledOnBehalf are
        /// optional. An exception stops parsing and returns the answers read so far.
        /// </summary>
        private List<ContactAnswerDto> GetAnswerListSetting()
        {
            List<ContactAnswerDto> contactAnswerDtoList = new List<ContactAnswerDto>();
            try
            {


                if (!string.IsNullOrEmpty(HandlerSettings.ContactAnswers))
                {
                    XmlDocument xmlDocument = new XmlDocument();
                    xmlDocument.LoadXml(HandlerSettings.ContactAnswers);
                    XmlNodeList answerNodeList = xmlDocument.SelectNodes("ContactAnswers/ContactAnswer");
                    if (answerNodeList != null && answerNodeList.Count > 0)
                    {
                        foreach (XmlNode item in answerNodeList)
                        {
                            ContactAnswerDto answerDto = new ContactAnswerDto();
                            answerDto.Id = item.Attributes["Id"].Value;
                            answerDto.Answer = item.Attributes["Answer"].Value;
                            if (item.Attributes["SelectOn"] != null)
                            {
                                // SelectOn is a semicolon-separated list, and empty parts are
                                // kept. For example, "a;b;" gives ["a", "b", ""].
                                answerDto.Fqdn = item.Attributes["SelectOn"].Value.Split(';').ToList();
                            }
                            if (item.Attributes["ForwardedTo"] != null)
                            {
                                answerDto.ForwardedTo = item.Attributes["ForwardedTo"].Value;
                            }
                            if (item.Attributes["HandledOnBehalf"] != null)
                            {
                                answerDto.HandledOnBehalf = item.Attributes["HandledOnBehalf"].Value;
                            }
                            answerDto.LastChangedDate = Convert.ToDateTime(item.Attributes["LastChangedDate"].Value);
                            contactAnswerDtoList.Add(answerDto);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return contactAnswerDtoList;
        }

        /// <summary>
        /// Reads each ContactQuestionAnswerRelationship node as a question id plus the ids of its
        /// ContactAnswer children. The answer ids are sorted by Order when the first child carries
        /// one, and kept in document order otherwise.
        /// </summary>
        private List<ContactQuestionAnswerRelationshipDto> GetQuestionAnswerRelationshipListSetting()
        {
            List<ContactQuestionAnswerRelationshipDto> contactQuestionAnswerRelationshipDtoList = new List<ContactQuestionAnswerRelationshipDto>();
            try
            {
                if (!string.IsNullOrEmpty(HandlerSettings.ContactQuestionAnswerRelationships))
                {
                    XmlDocument xmlDocument = new XmlDocument();
                    xmlDocument.LoadXml(HandlerSettings.ContactQuestionAnswerRelationships);
                    XmlNodeList questionAnswerNodeList = xmlDocument.SelectNodes("ContactQuestionAnswerRelationships/ContactQuestionAnswerRelationship");
                    if (questionAnswerNodeList != null && questionAnswerNodeList.Count > 0)
                    {
                        foreach (XmlNode item in questionAnswerNodeList)
                        {
                            ContactQuestionAnswerRelationshipDto questionAnswerRelationshipDto = new ContactQuestionAnswerRelationshipDto();
                            questionAnswerRelationshipDto.ContactQuestionId = item.Attributes["ContactQuestionId"].Value;
                            questionAnswerRelationshipDto.ContactAnswerIdList = new List<string>();

                            XmlNodeList contactAnswerNodeList = item.SelectNodes("ContactAnswer");
                            // A relationship whose first ContactAnswer has no attributes keeps an
                            // empty id list, and GetAnswerList then treats that question as having
                            // no match.
                            if (contactAnswerNodeList != null && contactAnswerNodeList.Count > 0 && contactAnswerNodeList[0].Attributes != null && contactAnswerNodeList[0].Attributes.Count > 0)
                            {
                                // Only the first child is checked for Order, so once it has one
                                // every sibling must have it too. A missing Order throws, and the
                                // catch stops all further parsing.
                                if (contactAnswerNodeList[0].Attributes["Order"] != null)
                                {
                                    Dictionary<Int32, string> answerDictionary = new Dictionary<int, string>();
                                    foreach (XmlNode subItem in contactAnswerNodeList)
                                    {
                                        Int32.TryParse(subItem.Attributes["Order"].Value, out int order);
                                        // Two children with the same Order, or two unparsable ones
                                        // that both become 0, make Add throw, which ends parsing
                                        // for the whole setting.
                                        answerDictionary.Add(order, subItem.Attributes["Id"].Value);
                                    }
                                    // Example: children (Order 2, Id "X") and (Order 1, Id "Y")
                                    // produce the id list ["Y", "X"].
                                    answerDictionary = answerDictionary.OrderBy(a => a.Key).ToDictionary(a => a.Key, a => a.Value);
                                    foreach (var keyValue in answerDictionary)
                                    {
                                        questionAnswerRelationshipDto.ContactAnswerIdList.Add(keyValue.Value);
                                    }
                                }
                                else
                                {
                                    foreach (XmlNode subItem in contactAnswerNodeList)
                                    {
                                        questionAnswerRelationshipDto.ContactAnswerIdList.Add(subItem.Attributes["Id"].Value);
                                    }
                                }

                            }
                            contactQuestionAnswerRelationshipDtoList.Add(questionAnswerRelationshipDto);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return contactQuestionAnswerRelationshipDtoList;
        }


        /// <summary>
        /// Returns the answers for one question. With an empty answerList it returns an empty list
        /// and adds no default answer.
        /// </summary>
        private List<ContactAnswerDto> GetAnswerList(ContactQuestionDto question, List<ContactAnswerDto> answerList, List<ContactQuestionAnswerRelationshipDto> questionAnswerList)
        {
            List<ContactAnswerDto> answers = new List<ContactAnswerDto>();
            try
            {
                if (answerList != null && answerList.Any())
                {
                    if (questionAnswerList != null && questionAnswerList.Any())
                    {
                        // Only the first relationship for a question id is used, and later
                        // duplicates are ignored.
                        var relationship = questionAnswerList.FirstOrDefault(qa => qa.ContactQuestionId == question.Id);
                        if (relationship != null)
                        {
                            foreach (var answerId in relationship.ContactAnswerIdList)
                            {
                                // Ids with no matching answer are skipped silently, so a
                                // relationship listing only unknown ids falls through to the
                                // fallback below.
                                var answer = answerList.FirstOrDefault(a =>
                                    a.Id == answerId);
                                if (answer != null)
                                {
                                    answers.Add(answer);
                                }
                            }
                        }
                    }

                    if (answers.Count == 0)
                    {
                        // The fallback takes the caller's answerList instance, not a copy, so the
                        // add below also modifies it.
                        answers = answerList;
                    }
                    // The default "other" answer is appended last and has no Id, so it is distinct
                    // from the configured answers.
                    var defaultAnswerText = Core.Resources.Resources.ToString("OTHER_QUESTION_ANSWER");
                    if (answers.FirstOrDefault(a => a.Answer == defaultAnswerText) == null)
                    {
                        answers.Add(new ContactAnswerDto() { Answer = defaultAnswerText });
                    }

                }
            }
            catch (Exception ex)
            {
                _logger.Error($"Error: {ex.Message}" + $"stack is:{ex.StackTrace}" + $"inner exception: {ex.InnerException}");
            }
            return answers;
        }

        /// <summary>
        /// Needs an active Rebus message context, because the correlation id is read from
        /// MessageContext.Current headers, which only exist inside message handling.
        /// </summary>
        private async Task SendContactQuestionAnswerListResponse(List<ContactQuestionAnswerDto> questionAnswerDtoList, FetchContactQuestionAnswerRequest message)
        {
            var response = new FetchContactQuestionAnswerResponse
            {
                Handler = this.GetType().FullName,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                QuestionAnswerList = questionAnswerDtoList,
                SessionId = message.SessionId,
                UniqueId = message.UniqueId
            };

            var requestMessage = response.InstantiateFrom(message);
            // Sends the response to the CONTACTHISTORY hub queue through the AldevikBus helper.
            await AldevikBus.Send(_bus, HubQueueName.CONTACTHISTORY, requestMessage);
        }
    }
}
