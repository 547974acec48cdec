// Stand-in for FluentValidation.WebApi, which is not served here: a Web API model validator
// provider that validates each bound model with the IValidator<T> that the configuration's
// dependency resolver holds for its type, handing the validation to the served FluentValidation.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using System.Web.Http.Metadata;
using System.Web.Http.Validation;

namespace FluentValidation.WebApi
{
    public class FluentValidationModelValidatorProvider : ModelValidatorProvider
    {
        private readonly HttpConfiguration _configuration;

        public FluentValidationModelValidatorProvider(HttpConfiguration configuration)
        {
            _configuration = configuration;
        }

        public static void Configure(HttpConfiguration configuration)
        {
            configuration.Services.Add(typeof(ModelValidatorProvider), new FluentValidationModelValidatorProvider(configuration));
        }

        public override IEnumerable<ModelValidator> GetValidators(ModelMetadata metadata, IEnumerable<ModelValidatorProvider> validatorProviders)
        {
            if (metadata.ContainerType != null || metadata.ModelType.IsPrimitive || metadata.ModelType == typeof(string))
            {
                yield break;
            }
            var validator = _configuration.DependencyResolver.GetService(typeof(IValidator<>).MakeGenericType(metadata.ModelType)) as IValidator;
            if (validator != null)
            {
                yield return new FluentValidationModelValidator(validatorProviders, validator);
            }
        }

        private class FluentValidationModelValidator : ModelValidator
        {
            private readonly IValidator _validator;

            public FluentValidationModelValidator(IEnumerable<ModelValidatorProvider> validatorProviders, IValidator validator)
                : base(validatorProviders)
            {
                _validator = validator;
            }

            public override IEnumerable<ModelValidationResult> Validate(ModelMetadata metadata, object container)
            {
                if (metadata.Model == null)
                {
                    return Enumerable.Empty<ModelValidationResult>();
                }
                var context = new ValidationContext<object>(metadata.Model);
                return _validator.Validate(context).Errors
                    .Select(e => new ModelValidationResult { MemberName = e.PropertyName, Message = e.ErrorMessage })
                    .ToList();
            }
        }
    }
}
