/*
 * Error body element that can nest: Details holds further Error objects, and Inner starts an
 * InnerError chain.
 */
using System.Collections.Generic;

namespace Dorneno.Certificates.Client.Models
{
    public class Error
    {
        public string Code { get; set; }

        public string Message { get; set; }

        public string Target { get; set; }

        public ICollection<Error> Details { get; set; }

        public InnerError Inner { get; set; }
    }
}
