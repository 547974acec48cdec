/*
 * Describes one error entry in an ErrorResponse: a key and description, plus either a stack trace
 * for server errors or per-field messages built from ASP.NET Core model state. Each constructor
 * fills a different subset, so StackTrace and ModelErrors stay null unless their constructor is
 * used.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Microsoft.AspNetCore.Mvc.ModelBinding;

namespace Dorneno.Prinolor.Web.Chat.Filters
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
        /// The stack trace may be null; HttpGlobalExceptionFilter passes null outside Development.
        /// </summary>
        public ErrorDetail(string stackTrace)
            : this("INTERNAL_SERVER_ERROR", "An internal server error occurred")
        {
            StackTrace = stackTrace;
        }

        public ErrorDetail(ModelStateDictionary modelState)
            : this("INVALID_MODEL",
                "Invalid model. Please have a look at the modelErrors for more details.")
        {
            ModelErrors = new Dictionary<string, IEnumerable<string>>();
            foreach (var keyModelStatePair in modelState)
            {
                var key = keyModelStatePair.Key;
                var errors = keyModelStatePair.Value.Errors;
                // Fields with no errors are left out, so ModelErrors lists only failed fields; for
                // example, two messages on one field give an array of length two under that
                // field's key.
                if (errors != null && errors.Count > 0)
                {
                    if (errors.Count == 1)
                    {
                        ModelErrors.Add(key, new[] { errors[0].ErrorMessage });
                    }
                    else
                    {
                        var stringErrorMessages = new string[errors.Count];
                        for (var index = 0; index < errors.Count; ++index)
                            stringErrorMessages[index] = errors[index].ErrorMessage;
                        ModelErrors.Add(key, stringErrorMessages);
                    }
                }
            }
        }

        public string Key { get; }

        public string Description { get; }

        public string StackTrace { get; set; }

        public IDictionary<string, IEnumerable<string>> ModelErrors { get; }
    }
}
