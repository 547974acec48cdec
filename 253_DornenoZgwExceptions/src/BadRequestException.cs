/*
 * Exception that carries a list of field validation errors; the list starts empty, and callers can
 * fill it at construction or later through the public setter.
 */
using System;
using System.Collections.Generic;
using Dorneno.Zgw.Base.Models;

namespace Dorneno.Zgw.Exceptions
{
    public class BadRequestException : Exception
    {
        public List<FieldValidationError> InvalidParams { get; set; } = new List<FieldValidationError>();

        public BadRequestException(string message)
            : base(message)
        {
        }

        public BadRequestException()
            : base(string.Empty)
        {
        }

        /// <summary>
        /// Builds one error from the three arguments, so InvalidParams holds exactly one entry
        /// afterwards.
        /// </summary>
        public BadRequestException(string name, string reason, string code)
            : base(string.Empty)
        {
            InvalidParams.Add(new FieldValidationError(name, reason, code));
        }
    }
}
