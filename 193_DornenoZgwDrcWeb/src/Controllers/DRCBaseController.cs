/*
 * Base class for the DRC controllers. Its attributes apply model validation, the exception filter
 * and the audit filter to every derived controller. It also supplies a shared check that the
 * Content-Type header is JSON.
 */
using System;
using System.Web.Http;
using Dorneno.Zgw.Exceptions;
using Dorneno.Zgw.Base.Controllers;
using Dorneno.Zgw.Drc.ActionFilters;
using Dorneno.Zgw.Audit.Filters;

namespace Dorneno.Zgw.Drc.Web.Controllers
{
    /// <summary>
    /// DRC Base controller
    /// </summary>
    [ValidateModel]
    [ExceptionFilter]
    [ZgwAuditFilter]
    public class DrcBaseController : BaseController
    {
        /// <summary>
        /// Validate Content-Type header
        /// </summary>
        /// <param name="content_Type"></param>
        protected void ValidateContentTypeHeader(string content_Type)
        {
            // Requires an exact case-insensitive match, so a null header and "application/json;
            // charset=utf-8" are both rejected.
            if (content_Type == null || 
                !content_Type.Equals("application/json", StringComparison.OrdinalIgnoreCase))
            {
                throw new BadRequestException("Content-Type Header is missing or incorrect. Expected value: application/json");
            }
        }
    }
}
