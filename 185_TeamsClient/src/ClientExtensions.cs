/*
 * Turns any exception into a short message: aggregates are flattened recursively with repeats
 * dropped, ApiException shows status code, first message line and response, and other exceptions
 * are cut to one line.
 */
using System;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Teams.Client
{
    public static class ClientExtensions
    {
        public static string TeamsAppClientExceptionMessage(this Exception ex)
        {
            StringBuilder sb = new StringBuilder();
            string message = ex.Message;

            if (ex is AggregateException)
            {
                sb.AppendLine(message.Trim());
                foreach (var x in (ex as AggregateException).InnerExceptions)
                {
                    string msg = TeamsAppClientExceptionMessage(x);
                    // Skips a message whose text already appears anywhere in the builder, so an
                    // inner error repeated across branches prints once.
                    if (!sb.ToString().Contains(msg)) sb.AppendLine(msg);
                }
            }
            else
            {
                if (ex is ApiException)
                {
                    ApiException x = ex as ApiException;
                    string firstLine = FirstLine(x.Message);
                    message = $"{x.StatusCode} {firstLine}: {x.Response}";
                }
                else if (ex.InnerException != null)
                {
                    // The inner exception's full ToString text is used, then cut to its first
                    // line. For example, an inner IOException "disk\r\nmore" yields
                    // "System.IO.IOException: disk".
                    message = ex.InnerException.ToString();
                }
                if (!(ex is ApiException)) message = FirstLine(message);
                sb.Append(message);
            }

            return sb.ToString().Trim();
        }

        /// <summary>
        /// Get the first line of the supplied message.
        /// </summary>
        private static string FirstLine(string message)
        {
            int crLf = message.IndexOfAny(new[] { '\r', '\n' });
            // A break at index 0 is not cut, so the whole message is kept.
            if (crLf > 0)
            {
                message = message.Substring(0, crLf);
            }
            return message;
        }
    }
}
