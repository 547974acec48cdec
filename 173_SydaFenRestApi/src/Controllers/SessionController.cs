using System.Web.Http;
using SydaFen.RestApi.Model;
using Swashbuckle.Swagger.Annotations;
using Microsoft.Web.Http;
using SydaFen.RestApi.Services.Session;

namespace SydaFen.RestApi.Controllers {
    /// <summary>
    /// Represents a resource controller which provides the GET
    /// methods 'GetUserSettingById' and 'GetAllUserSettings'
    /// for the user session settings.
    /// </summary>
    [ApiVersion("1.0")]
    public class SessionController : BaseController
    {
        private ISessionService m_Svc;

        /// <summary>
        /// Gets the session service for this controller.
        /// </summary>
        /// <value>The <see cref="ISessionService"/> instance.</value>
        private ISessionService SessionService {
            get {
                // The service arrives without an application context, so it is bound to this
                // controller on first use. Reading m_Svc directly skips this binding.
                if ((null == m_Svc.App)) {
                    m_Svc.InitServiceFromController(this);
                }
                return m_Svc;
            }
        }

        /// <summary>
        /// Initializes a new instance of the SessionController class.
        /// </summary>
        /// <param name="svc">Session service parameter</param>
        public SessionController(ISessionService svc)
        {
            // Not ready until the SessionService property binds it to this controller.
            m_Svc = svc;
        }

        /// <summary>
        /// Gets the user setting value, associated with a specific
        /// user setting identifier from the user volatile settings
        /// document.
        /// </summary>
        /// <param name="id">
        /// User setting identifier for which to return the user setting
        /// value.
        /// </param>
        [HttpGet]
        [Route("api/v{api-version:apiVersion}/session/{id}")]
        public IHttpActionResult GetUserSettingById(string id)
        {
            object value = this.SessionService.GetUserSettingById(id);
            // A missing setting comes back as null and is answered with 404 rather than a 200 with
            // an empty body.
            if (null == value)
            {
                return this.NotFound();
            }
            return this.Ok(value);
        }


        /// <summary>
        /// Gets a dictionary containing all user setting items and their
        /// values.
        /// </summary>
        [HttpGet]
        [Route("api/v{api-version:apiVersion}/session")]
        public IHttpActionResult GetAllUserSettings()
        {
            // Always answers 200 with whatever the service returns, with no not-found case.
            return this.Ok(this.SessionService.GetAllUserSettings());
        }
    }
}
