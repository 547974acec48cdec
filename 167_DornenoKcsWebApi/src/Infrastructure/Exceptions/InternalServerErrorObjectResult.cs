/*
 * An HTTP 500 response message. When an error object is given, its body is that object serialized
 * as JSON using the object's runtime type; a null error leaves the body empty.
 */
using System.Net;
using System.Net.Http;
using System.Net.Http.Formatting;

namespace Dorneno.Kcs.Web.Api.Infrastructure.Exceptions
{
    public class InternalServerErrorObjectResult : HttpResponseMessage
    {
        public InternalServerErrorObjectResult(object error) : base(HttpStatusCode.InternalServerError)
        {
            this.StatusCode = HttpStatusCode.InternalServerError;
            if (error != null)
            {
                this.Content = new ObjectContent(error.GetType(), error, new JsonMediaTypeFormatter());
            }
        }
    }
}
