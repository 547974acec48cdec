/*
 * Forwards the raw webhook payload to the URL in the WhatsAppWebhookUrl app setting, as UTF-8
 * JSON, through a fresh HttpClient. It answers 200 once the post completes. Whatever the
 * downstream service replies is read but not passed back.
 */
using Dorneno.Kcs.Web.Api.Security;
using Dorneno.Kcs.Web.Api.Services;
using System;
using System.Configuration;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;

namespace Dorneno.Kcs.Web.Api.Controllers
{
    /// <summary>
    /// whatsapp controller
    /// </summary>
    public class WhatsAppController : BaseController
    {
        [HttpPost]
        public async Task<IHttpActionResult> Webhook()
        {
            string url_to_send_payload = ConfigurationManager.AppSettings.Get("WhatsAppWebhookUrl");
            string content = Request.Content.ReadAsStringAsync().Result;

            // Nothing is forwarded when the body is empty or the setting is absent; the caller
            // gets 400.
            if (string.IsNullOrEmpty(content) || string.IsNullOrEmpty(url_to_send_payload))
            {
                return BadRequest();
            }
            else
            {
                using (HttpClient http = new HttpClient())
                {
                    // The content is labelled application/json regardless of how the sender
                    // labelled it.
                    var httpcontent = new StringContent(content, Encoding.UTF8, "application/json");
                    using (var response = await http.PostAsync(url_to_send_payload, httpcontent))
                    {
                        var responseContent = await response.Content.ReadAsStringAsync();
                    }
                }
            }
            // A downstream error status still yields 200; only a thrown exception alters the
            // result.
            return StatusCode(HttpStatusCode.OK);
        }
    }
}
