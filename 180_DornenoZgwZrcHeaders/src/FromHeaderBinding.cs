/*
 * Binds an ASP.NET Web API action parameter from an HTTP header. Putting FromHeaderAttribute on a
 * parameter makes Web API call GetBinding, which creates a FromHeaderBinding holding the header
 * name. At request time ExecuteBindingAsync looks that header up, converts its first value to the
 * parameter's type and stores it in the action arguments. If the header is absent, it stores the
 * parameter's default value instead.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Metadata;

namespace Dorneno.Zgw.Zrc.Headers
{
    public class FromHeaderBinding : HttpParameterBinding
    {
        /// <summary>
        /// Header to read, set once in the constructor.
        /// </summary>
        private readonly string _name;
        public FromHeaderBinding(HttpParameterDescriptor parameter, string headerName)
            : base(parameter)
        {
            _name = headerName;
            if (string.IsNullOrEmpty(_name))
            {
                // Neither attribut nor action param had header name, use param name
                _name = parameter.ParameterName;
            }
        }
        /// <summary>
        /// Executes asynchronously the binding for the given request.
        /// </summary>
        /// <param name="metadataProvider">The metadata provider to use for validation.</param>
        /// <param name="actionContext">The action context.</param>
        /// <param name="cancellationToken">Cancellation token for cancelling the binding operation.</param>
        public override Task ExecuteBindingAsync(ModelMetadataProvider metadataProvider, HttpActionContext actionContext, CancellationToken cancellationToken)
        {
            System.Collections.Generic.IEnumerable<string> values = null;
            // Request headers are checked first; content headers such as Content-Type sit in a
            // separate collection, so both are searched.
            if (actionContext.Request.Headers.TryGetValues(_name, out values)
                || actionContext.Request.Content.Headers.TryGetValues(_name, out values))
            {
                // TypeDescriptor picks a converter for the parameter type; for an int parameter a
                // header value of "5" becomes the int 5.
                System.ComponentModel.TypeConverter converter = System.ComponentModel.TypeDescriptor.GetConverter(Descriptor.ParameterType);
                try
                {
                    // Only the first value of a repeated header is converted, and the others are
                    // ignored.
                    actionContext.ActionArguments[Descriptor.ParameterName] = converter.ConvertFromString(values.FirstOrDefault());
                }
                catch (Exception e)
                {
                    var httpError = new HttpError("The request is invalid.") { MessageDetail = e.Message };
                    // A conversion failure ends the request with a 400 response whose detail
                    // carries the converter's message.
                    throw new HttpResponseException(actionContext.Request.CreateErrorResponse(HttpStatusCode.BadRequest, httpError));
                }
            }
            else
            {
                // A missing header is not an error, and the parameter gets its declared default.
                actionContext.ActionArguments[Descriptor.ParameterName] = Descriptor.DefaultValue;
            }
            // The binding runs synchronously, so an already completed task is returned.
            return Task.FromResult<object>(null);
        }
    }

    public class FromHeaderAttribute : ParameterBindingAttribute
    {
        public string HeaderName { get; private set; }
        /// <summary>The header's name, as the generated controllers give it.</summary>
        public string Name { get { return HeaderName; } set { HeaderName = value; } }
        public FromHeaderAttribute() { }
        public FromHeaderAttribute(string headerName)
        {
            HeaderName = headerName;
        }
        /// <summary>
        /// A null or empty HeaderName here makes the binding fall back to the parameter's own name.
        /// </summary>
        public override HttpParameterBinding GetBinding(HttpParameterDescriptor parameter)
        {
            return new FromHeaderBinding(parameter, HeaderName);
        }
    }
}
