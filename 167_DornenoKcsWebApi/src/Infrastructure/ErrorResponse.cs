/*
 * Builds the JSON error body the API returns: status, message, transaction id, a UTC creation
 * timestamp, and a list of ErrorDetail entries. The entries come from a single detail, from a
 * key/description dictionary, or from model state. Every constructor chains to the parameterless
 * one, so the list and the timestamp exist before any entries are added. A null argument to any
 * filling constructor throws ArgumentNullException.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Web.Http.ModelBinding;

namespace Dorneno.Kcs.Web.Api.Infrastructure
{
    [ExcludeFromCodeCoverage]
    public class ErrorResponse
    {
        private readonly List<ErrorDetail> _errors;

        public ErrorResponse()
        {
            _errors = new List<ErrorDetail>();
            Timestamp = DateTime.UtcNow;
        }

        public ErrorResponse(ErrorDetail serverError)
            : this()
        {
            if (serverError == null)
            {
                throw new ArgumentNullException("serverError");
            }

            _errors.Add(serverError);
        }

        public ErrorResponse(IDictionary<string, string> errors)
            : this()
        {
            if (errors == null)
            {
                throw new ArgumentNullException("errors");
            }

            // Adds one ErrorDetail per dictionary pair, in the dictionary's enumeration order.
            foreach (var item in errors)
            {
                _errors.Add(new ErrorDetail(item.Key, item.Value));
            }
        }


        public ErrorResponse(ModelStateDictionary modelStateDictionary)
            : this()
        {
            if (modelStateDictionary == null)
            {
                throw new ArgumentNullException("modelStateDictionary");
            }
            _errors.Add(new ErrorDetail(modelStateDictionary));
        }

        public string Status { get; set; }
        public string Message { get; set; }
        public string TransactionId { get; set; }
        public DateTime Timestamp { get; }
        /// <summary>
        /// Hands out the internal list itself, typed as IEnumerable.
        /// </summary>
        public IEnumerable<ErrorDetail> Errors
        {
            get { return _errors; }
        }
    }
}
