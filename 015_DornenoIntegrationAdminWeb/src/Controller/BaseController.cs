/*
 * Base for the API controllers: it applies ApiAuthorize to every derived controller and gives each
 * controller instance its own ServiceContext. That context is created in this constructor, before
 * derived constructors use it, and is disposed with the controller.
 */
using Dorneno.Integration.Admin.Web.Filters;
using Dorneno.Integrations.Admin.Services;
using Dorneno.Integrations.Common.Diagnostics;
using log4net;
using System;
using System.Net.Http;
using System.Web.Http;

namespace Dorneno.Integration.Admin.Web.Controller
{
    [ApiAuthorize]
    public abstract class BaseController : ApiController
    {
        protected ServiceContext Context { get; private set; }

        public BaseController()
        {
            Initialize();
        }

        private static ILog logger = LogManager.GetLogger(typeof(BaseController));

        private void Initialize()
        {
            try
            {
                this.Context = new ServiceContext();
            }
            catch (Exception ex)
            {
                logger.Fatal("Failed to initialize context.");
                logger.Error(ex);
                // The original exception is only logged; callers get a new exception that does not
                // carry it as the inner exception.
                throw new Exception("Failed to initialize context");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Context?.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
