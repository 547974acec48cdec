/*
 * Rewraps JSON object results with a formatter that uses DefaultContractResolver, so properties
 * are serialized under their declared names instead of the globally configured naming. Only
 * ObjectContent written by a JsonMediaTypeFormatter is replaced.
 */
using Newtonsoft.Json.Serialization;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Web.Http.Filters;

namespace SydaFen.RestApi.Controllers
{
    internal class RemoveCamelCasingFilterAttribute : ActionFilterAttribute
    {
        /// <summary>
        /// One formatter per attribute instance, reused for every response the filter handles.
        /// </summary>
        JsonMediaTypeFormatter _PascalCasingFormatter = new JsonMediaTypeFormatter();
        public RemoveCamelCasingFilterAttribute()
        {
            _PascalCasingFormatter.SerializerSettings.ContractResolver = new DefaultContractResolver();
        }

        public override void OnActionExecuted(HttpActionExecutedContext actionExecutedContext)
        {
            if(actionExecutedContext.Response != null)
            {
                var oc = actionExecutedContext.Response.Content as ObjectContent;
                if(oc != null && oc.Formatter is JsonMediaTypeFormatter)
                {
                    actionExecutedContext.Response.Content = new ObjectContent(oc.ObjectType, oc.Value, _PascalCasingFormatter);
                }
            }
        }
    }

}
