/*
 * Serves the message audit views and test messaging. It looks messages up by instance and date, by
 * date range, and by session id for a message, its request and response bodies and its parent or
 * child type. It can also reprocess a message and send test messages with their templates. Every
 * action delegates to MessageManagerService or TestMessageService, both built from the base
 * controller's Context. The session lookups answer 404 when the service returns null, and
 * GetMessages also does so for an empty list. The range, test and template actions return whatever
 * the service gives. Exceptions are logged and become a bare 500.
 */
using Dorneno.Integrations.Admin.Dtos;
using Dorneno.Integrations.Admin.Models;
using Dorneno.Integrations.Admin.Services;
using Dorneno.Integrations.Common.Util;
using log4net;
using System.Web.Http;
using System;
using System.Collections.Generic;
using System.Text;

namespace Dorneno.Integration.Admin.Web.Controller
{
    public class MessageController : BaseController
    {
        /// <summary>
        /// This service is used for reading and reprocessing stored messages; the one below sends
        /// test messages and supplies templates.
        /// </summary>
        private readonly MessageManagerService messageManagerService;
        private readonly TestMessageService testMessageService;

        private static ILog logger = LogManager.GetLogger(typeof(MessageController));

        public MessageController()
            : base()
        {
            this.messageManagerService = new MessageManagerService(this.Context);
            this.testMessageService = new TestMessageService(this.Context);
        }


        /// <summary>
        /// This method gets all messages of an instance for a date
        /// </summary>
        /// <param name="instanceId"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("api/message/GetMessages")]
        public IHttpActionResult GetMessages(string instanceId, DateTime date)
        {
            try
            {
                // Both parameters come from the query string because the route has no
                // placeholders.
                var response = this.messageManagerService.GetMessages(instanceId, date);

                // A null list and an empty list both give 404, so having no messages for that date
                // is reported as not found.
                if (response != null && response.Count > 0)
                {
                    return Ok(response);
                }
                else
                {
                    return NotFound();
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                return InternalServerError();
            }
        }

        /// <summary>
        /// Get the request message by Id
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("api/message/GetRequestMessage/{sessionId}")]
        public IHttpActionResult GetRequestMessage(string sessionId)
        {
            try
            {
                // The request body comes back as a StringBuilder and is sent as its string
                // content.
                StringBuilder stringBuilder = this.messageManagerService.GetRequestMessage(sessionId);

                if (stringBuilder != null)
                {
                    return Ok(stringBuilder.ToString());
                }
                else
                {
                    return NotFound();
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                return InternalServerError();
            }
        }

        /// <summary>
        /// Get the response message by Id
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("api/message/GetResponseMessage/{sessionId}")]
        public IHttpActionResult GetResponseMessage(string sessionId)
        {
            try
            {
                // ToString is called on whatever the service returns, so that string form is what
                // the client receives.
                var response = this.messageManagerService.GetResponseMessage(sessionId);

                if (response != null)
                {
                    return Ok(response.ToString());
                }
                else
                {
                    return NotFound();
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                return InternalServerError();
            }
        }

        /// <summary>
        /// This method gets the messages in between two dates
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("api/message/GetMessagesByDate")]
        public IHttpActionResult GetMessagesByDate(DateTime startDate, DateTime endDate, string instanceId)
        {
            try
            {
                // The service takes the instance id first, then the two dates, in a different
                // order from this action's signature. The dates are passed on unchanged.
                var messageList = this.messageManagerService.GetMessagesByDate(instanceId, startDate, endDate);

                // A null or empty result still returns 200, unlike GetMessages.
                return Ok(messageList);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                return InternalServerError();
            }
        }


        /// <summary>
        /// This method re process the failed message
        /// </summary>
        /// <param name="sessionId"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("api/message/reprocess/{sessionId}")]
        public IHttpActionResult ReprocessMessage(string sessionId)
        {
            try
            {
                // A false result and an exception both give 500, so the client cannot tell a
                // refused reprocess from an error.
                var IsSuccess = this.messageManagerService.ReprocessMessage(sessionId);
                if (IsSuccess)
                {
                    return Ok();
                }

                return InternalServerError();
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                return InternalServerError();
            }
        }

        /// <summary>
        /// Get the message by Id
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("api/message/GetMessage/{sessionId}")]
        public IHttpActionResult GetMessage(string sessionId)
        {
            try
            {
                // The message object itself is serialised here, not a string form as in the
                // request and response lookups.
                var response = this.messageManagerService.GetMessage(sessionId);

                if (response != null)
                {
                    return Ok(response);
                }
                else
                {
                    return NotFound();
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                return InternalServerError();
            }
        }

        /// <summary>
        /// Get the message type (parent or child) by Id
        /// </summary>
        /// <param name="sessionId"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("api/message/GetParentChildMessageType/{sessionId}")]
        public IHttpActionResult GetParentChildMessageType(string sessionId)
        {
            try
            {
                var response = this.messageManagerService.GetParentChildMessageType(sessionId);

                if (response != null)
                {
                    // ToString turns the returned value into the text the client sees.
                    return Ok(response.ToString());
                }
                else
                {
                    return NotFound();
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                return InternalServerError();
            }
        }

        /// <summary>
        /// Send test message
        /// </summary>
        /// <returns></returns>

        [HttpPost]
        [Route("api/message/SendTestMessage")]
        public IHttpActionResult SendTestMessage(TestRequest request)
        {
            try
            {
                // The request DTO is bound from the body and handed straight to the service, with
                // no checks in this action.
                var response = this.testMessageService.SendMessage(request);

                return Ok(response);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                return InternalServerError();
            }
        }

        /// <summary>
        /// Get Templates from plugin using Test ServiceProvide.
        /// </summary>
        /// <returns>List of templates</returns>
        [HttpGet]
        [Route("api/message/GetTemplates/{instanceId}")]
        public IHttpActionResult GetTemplates(string instanceId)
        {
            try
            {
                // The instance id from the route is passed on unchanged; a null list from the
                // service would still be a 200.
                var response = this.testMessageService.GetTemplates(instanceId);

                return Ok(response);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                return InternalServerError();
            }
        }

        /// <summary>
        /// Get message template from plugin using Test ServiceProvider.
        /// </summary>
        /// <param name="instanceId"></param>
        /// <param name="templateName"></param>
        /// <returns>Template</returns>
        [HttpGet]
        [Route("api/message/GetTemplate")]
        public IHttpActionResult GetTemplate(string instanceId, string templateName)
        {
            try
            {
                // Both values come from the query string and are passed on unchanged.
                var response = this.testMessageService.GetTemplate(instanceId, templateName);

                return Ok(response);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                return InternalServerError();
            }
        }


        protected override void Dispose(bool disposing)
        {
            // Base disposal runs first, and GCUtil.Collect is then called on every dispose.
            base.Dispose(disposing);

            GCUtil.Collect(GCUtil.EmptyInterval);
        }
    }
}
