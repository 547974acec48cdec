/*
 * Builds multi-line log text for a failure from an error model plus request or exception details.
 * Each public extension method first appends the block from the matching private
 * GetExceptionMessageFromErrorModel overload, chosen at compile time by the static type of the
 * model argument, and then adds its own lines. A null model contributes an empty string, so the
 * log text then starts with a blank line.
 */
using Dorneno.Zgw.Base.Models;
using System;
using System.Linq;
using System.Net.Http;
using System.Text;

/// <summary>
/// Dorneno.Zgw.Common
/// </summary>
namespace Dorneno.Zgw.Common
{
    /// <summary>
    /// Exception builder class
    /// </summary>
    public static class ExceptionBuilder
    {
        /// <summary>
        /// Gets the exception message to log
        /// </summary>
        /// <param name="ex">Full Exception</param>
        /// <param name="fout">User defined Fout</param>
        /// <returns>Exception message to log</returns>
        public static string GetExceptionMessageToLog(this Exception ex, Fout fout)
        {
            StringBuilder errorMSG = new StringBuilder();
            errorMSG.AppendLine(GetExceptionMessageFromErrorModel(fout));
            errorMSG.AppendLine("Error Message : " + ex.Message);
            errorMSG.AppendLine("Error Stack Trace : " + ex.StackTrace);
            if (ex.InnerException != null)
            {
                // Interpolation uses the inner exception's ToString, so its type, message, stack
                // trace and any further nested exceptions end up in this single entry.
                errorMSG.AppendLine($"Inner Exception : {ex.InnerException}");
            }

            return errorMSG.ToString();
        }

        /// <summary>
        /// Gets the exception message from Fout object
        /// </summary>
        /// <param name="fout">user defined Fout object</param>
        /// <returns>Exception message</returns>
        private static string GetExceptionMessageFromErrorModel(Fout fout)
        {
            if (fout != null)
            {
                StringBuilder errorMSG = new StringBuilder();
                errorMSG.AppendLine("Fout Info :");
                // When Title is empty, AppendLine still writes a line break, so an unset optional
                // field shows as a blank line rather than being dropped.
                errorMSG.AppendLine(!string.IsNullOrEmpty(fout.Title) ? "Title : " + fout.Title : string.Empty);
                errorMSG.AppendLine(!string.IsNullOrEmpty(fout.Type) ? "Type : " + fout.Type : string.Empty);
                // Status is written unconditionally, unlike the optional string fields around it.
                errorMSG.AppendLine($"Status : {fout.Status}");
                errorMSG.AppendLine(!string.IsNullOrEmpty(fout.Code) ? "Code : " + fout.Code : string.Empty);
                errorMSG.AppendLine(!string.IsNullOrEmpty(fout.Detail) ? "Detail : " + fout.Detail : string.Empty);
                return errorMSG.ToString();
            }

            return string.Empty;
        }

        /// <summary>
        /// Gets the exception message to log
        /// </summary>
        /// <param name="requestMessage">request message</param>
        /// <param name="validatieFout">user defined Fout</param>
        /// <returns>Exception message to log</returns>
        public static string GetExceptionMessageToLog(this HttpRequestMessage requestMessage, ValidatieFout validatieFout)
        {
            StringBuilder errorMSG = new StringBuilder();
            // Passing a ValidatieFout selects the validation overload, which lists the invalid
            // parameters instead of Type and Detail.
            errorMSG.AppendLine(GetExceptionMessageFromErrorModel(validatieFout));
            // The message text is fixed because this path logs a failed model validation, not a
            // thrown exception.
            errorMSG.AppendLine("Error Message : Model validation failed");
            errorMSG.AppendLine($"Request Uri : {requestMessage.RequestUri}");
            return errorMSG.ToString();
        }

        /// <summary>
        /// Gets the exception message from validation Error object
        /// </summary>
        /// <param name="validatieFout">user defined validationFout object</param>
        /// <returns>Exception message</returns>
        private static string GetExceptionMessageFromErrorModel(ValidatieFout validatieFout)
        {
            if (validatieFout != null)
            {
                StringBuilder errorMSG = new StringBuilder();
                errorMSG.AppendLine("ValidatieFout Info :");
                errorMSG.AppendLine(!string.IsNullOrEmpty(validatieFout.Title) ? "Title : " + validatieFout.Title : string.Empty);
                errorMSG.AppendLine($"Status : {validatieFout.Status}");
                errorMSG.AppendLine(!string.IsNullOrEmpty(validatieFout.Code) ? "Code : " + validatieFout.Code : string.Empty);
                errorMSG.AppendLine("Invalid Params");
                // Each invalid parameter gets one line. Name and Reason are appended with trailing
                // " : " separators, and Code ends the line. For example, Name "x", Reason
                // "required" and Code "c" give "Name : x : Reason : required : Code : c". If Code
                // is empty, the line ends after "Reason : required : ".
                foreach (FieldValidationError fieldValidationError in validatieFout.InvalidParams)
                {
                    errorMSG.Append(!string.IsNullOrEmpty(fieldValidationError.Name) ? "Name : " + fieldValidationError.Name + " : " : string.Empty);
                    errorMSG.Append(!string.IsNullOrEmpty(fieldValidationError.Reason) ? "Reason : " + fieldValidationError.Reason + " : " : string.Empty);
                    errorMSG.AppendLine(!string.IsNullOrEmpty(fieldValidationError.Code) ? "Code : " + fieldValidationError.Code : string.Empty);
                }

                return errorMSG.ToString();
            }

            return string.Empty;
        }
    }
}
