namespace Kcs.Core.Tests
{
    using System;
    using Dorneno.Kcs.Core.Dtos;
    using Dorneno.Kcs.Core.Exceptions;
    using Dorneno.Kcs.Core.Repository;
    using Xunit;

    public class CoreRepositoryTests
    {
        [Fact]
        public void DateCriteriaBecomeHqlConditions()
        {
            var on = new DateCriteriaDto { Name = "Dorneno.Kcs.Tasks.Dtos.TaskDto.CreatedDate", CompareType = DateCompareType.EqualsTo, Value = DateTime.Today };
            var before = new DateCriteriaDto { Name = "Dorneno.Kcs.Tasks.Dtos.TaskDto.CreatedDate", CompareType = DateCompareType.LessThan, Value = DateTime.Today };

            Assert.Equal("Between :STARTCREATEDDATE AND :ENDCREATEDDATE", HqlQueryFunctions.GetOperatorWithDateCriteria(on));
            Assert.Equal("< :STARTCREATEDDATE", HqlQueryFunctions.GetOperatorWithDateCriteria(before));
        }

        [Fact]
        public void BusinessExceptionCodePrefixGivesSeverity()
        {
            Assert.Equal(Dorneno.Kcs.Core.Dtos.ExceptionType.ValidationError, BusinessException.ToDto(new BusinessException("VE1023")).ExceptionType);
            Assert.Equal(Dorneno.Kcs.Core.Dtos.ExceptionType.CriticalError, BusinessException.ToDto(new BusinessException("CE0001")).ExceptionType);
            Assert.Equal(Dorneno.Kcs.Core.Dtos.ExceptionType.Warning, BusinessException.ToDto(new BusinessException("WA0001") { ExceptionType = Dorneno.Kcs.Core.Exceptions.ExceptionType.Warning }).ExceptionType);
        }

        [Fact]
        public void RefusedRequestIsAnsweredWithTheTextOfItsCode()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            try
            {
                // As a handler answers a request that the authorization refused, and one that failed.
                var request = new Dorneno.Kcs.Core.Messages.Message { UICulture = "nl-NL" };
                var refused = ExceptionTransmitter.GetMessageUsingException<Dorneno.Kcs.Core.Messages.BusinessExceptionMessage>(request, new BusinessException("BE15004")).ExceptionDetails;
                var failed = ExceptionTransmitter.GetMessageUsingException<Dorneno.Kcs.Core.Messages.BusinessExceptionMessage>(request, new InvalidOperationException()).ExceptionDetails;

                Assert.Equal("No privilege data was found for the user. (Error code BE15004)", refused.Message);
                Assert.StartsWith("Check that the user exists", refused.HelpText);
                Assert.Equal("BE15000", failed.Code);
                Assert.Equal("An unexpected error occurred while handling the request. (Error code BE15000)", failed.Message);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = culture;
            }
        }
    }
}
