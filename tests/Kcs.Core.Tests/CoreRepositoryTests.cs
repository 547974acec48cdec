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
    }
}
