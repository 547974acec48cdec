/*
 * Lets an MSTest test method name the StUFZKNBusinessException id it expects. The framework passes
 * the thrown exception to Verify, and throwing from Verify fails the test.
 */
using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Dorneno.Integrations.StUFZKN.Common.BusinessExceptions
{

    [AttributeUsage(AttributeTargets.Method, Inherited = true, AllowMultiple = false)]
    public class ExpectedBusinessExceptionAttribute : ExpectedExceptionBaseAttribute
    {
        private readonly string expecctedExceptionId;

        public ExpectedBusinessExceptionAttribute(string exceptionId) : base()
        {
            expecctedExceptionId = exceptionId;
        }

        protected override void Verify(Exception exception)
        {
            // A null or unrelated exception makes the as-cast yield null, so it falls to the else
            // branch; derived types pass this check.
            if (exception as StUFZKNBusinessException != null)
            {
                StUFZKNBusinessException ex = exception as StUFZKNBusinessException;

                  // string.Equals here is ordinal and case-sensitive, and two null ids count as
                  // equal.
                  if (!string.Equals(expecctedExceptionId, ex.ExceptionId))
                  {
                      throw new Exception("ExceptionId is different.");
                  }
            }
            else
            {
                throw new Exception("Exception is not of type 'BusinessException'.");
            }
        }
    }
}
