/*
 * Describes one entry of an API error body: a key and a description, plus either a stack-trace
 * string for server errors or per-field validation messages copied from Web API model state.
 * ErrorResponse collects one or more of these into the body sent to the client.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Web.Http.ModelBinding;

namespace Dorneno.Kcs.Web.Api.Infrastructure
{
    [ExcludeFromCodeCoverage]
    public class ErrorDetail
    {
        public ErrorDetail(string key, string description)
        {
            Key = key;
            Description = description;
        }

        /// <summary>
        /// Uses the fixed key INTERNAL_SERVER_ERROR and stores the argument as StackTrace. The
        /// global exception filter passes the exception message here.
        /// </summary>
        public ErrorDetail(string stackTrace)
            : this("INTERNAL_SERVER_ERROR", "An internal server error occurred")
        {
            StackTrace = stackTrace;
        }

        public ErrorDetail(ModelStateDictionary modelState)
            : this("INVALID_MODEL", "Invalid model. Please have a look at the modelErrors for more details.")
        {
            ModelErrors = new Dictionary<string, IEnumerable<string>>();

            foreach (var item in modelState)
            {
                var key = item.Key;
                var errorCollection = item.Value.Errors;
                // Keys whose error collection is null or empty are left out, so ModelErrors holds
                // only fields that actually failed. Each key maps to its messages in model-state
                // order.
                if (errorCollection != null && errorCollection.Count > 0)
                {
                    if (errorCollection.Count == 1)
                    {
                        // only one message for a given key
                        ModelErrors.Add(key, new[] { errorCollection[0].ErrorMessage });
                    }
                    else
                    {
                        // many messages for a given key
                        var errors = new string[errorCollection.Count];
                        for (var i = 0; i < errorCollection.Count; i++)
                        {
                            errors[i] = errorCollection[i].ErrorMessage;
                        }

                        ModelErrors.Add(key, errors);
                    }
                }
            }
        }

        public string Key { get; }
        public string Description { get; }
        public string StackTrace { get; set; }
        /// <summary>
        /// Stays null for the key/description and stack-trace constructors, because only the
        /// model-state constructor sets it.
        /// </summary>
        public IDictionary<string, IEnumerable<string>> ModelErrors { get; }
    }
}
