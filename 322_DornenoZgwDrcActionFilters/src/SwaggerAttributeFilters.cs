/*
 * Two Swashbuckle operation filters reshape the generated Swagger operations, each applied once
 * per operation through Apply. FromHeaderAttributeOperationFilter finds action parameters marked
 * with FromHeaderAttribute and turns their Swagger entries into header parameters under the
 * attribute's name. FileUploadOperation adds a required binary "inhoud" form field, a required
 * "lock" form field and a multipart/form-data consumes entry, but only to the operation whose id
 * matches bestandsdeel_updateasync. Neither filter keeps any state between calls.
 */
using System;
using System.Web.Http.Description;
using Swashbuckle.Swagger;
using System.Web.Http.Controllers;
using System.Linq;
using System.Diagnostics;
using Dorneno.Zgw.Drc.Interfaces;
using Dorneno.Zgw.Zrc.Headers;

namespace Dorneno.Zgw.Drc.ActionFilters
{
    /// <summary>
    /// Only action parameters carrying FromHeaderAttribute are touched; every other Swagger
    /// parameter keeps its generated name and location.
    /// </summary>
    public class FromHeaderAttributeOperationFilter : IOperationFilter
    {
        /// <summary>
        /// Applies the specified operation.
        /// </summary>
        /// <param name="operation">The operation.</param>
        /// <param name="schemaRegistry">The schema registry.</param>
        /// <param name="apiDescription">The API description.</param>
        public void Apply(Operation operation, SchemaRegistry schemaRegistry, ApiDescription apiDescription)
        {
            // Get all attributes (on parameters)
            var parameters = apiDescription.ActionDescriptor.GetParameters().Where(e => e.GetCustomAttributes<FromHeaderAttribute>().Any());

            // for all parameters, override definitions in swagger.
            foreach (HttpParameterDescriptor param in parameters)
            {
                // Single throws if no Swagger parameter, or more than one, has the action
                // parameter's name, and nothing in this method catches it.
                Parameter p1 = operation.parameters.Single(p => p.name == param.ParameterName);
                // The attribute's Name replaces the parameter name, and exactly one
                // FromHeaderAttribute is expected on the parameter.
                p1.name = param.GetCustomAttributes<FromHeaderAttribute>().Single().Name;
                p1.@in = "header";
            }
        }
    }

    /// <summary>
    /// For more detals on this see: 
    /// https://github.com/domaindrivendev/Swashbuckle/blob/master/Swashbuckle.Core/SwaggerGenerator/Consumes/PolymorphicOperationFilter.cs
    /// https://github.com/domaindrivendev/Swashbuckle/blob/master/Swashbuckle.Core/SwaggerGenerator/SchemaRegistry.cs
    /// </summary>
    public class FileUploadOperation : IOperationFilter
    {
        /// <summary>
        /// Applies the specified operation.
        /// </summary>
        /// <param name="operation">The operation.</param>
        /// <param name="schemaRegistry">The schema registry.</param>
        /// <param name="apiDescription">The API description.</param>
        public void Apply(Operation operation, SchemaRegistry schemaRegistry, ApiDescription apiDescription)
        {
            // Any exception here, for example from a null operationId or a null parameters or
            // consumes list, is only traced, so generation continues and fields added before the
            // failure stay.
            try
            {
                // Pipes around both strings force a whole-id match: "BestandsdeelUpdateAsync"
                // lowercased is not found because the list holds the underscored form,
                // "Bestandsdeel_UpdateAsync" gives "|bestandsdeel_updateasync|" and matches, and
                // "updateasync" gives "|updateasync|" and does not.
                if ("|bestandsdeel_updateasync|".IndexOf("|" + operation.operationId.ToLower() + "|") > -1) // ActionNames: "BestandsdeelUpdateAsync"
                {
                    operation.parameters.Add(new Parameter
                    {
                        name = "inhoud",
                        @in = "formData",
                        type = "file",
                        format = "binary",
                        description = "The(binary) file content of this specific component.",
                        required = true
                    });

                    operation.parameters.Add(new Parameter
                    {
                        name = "lock",
                        @in = "formData",
                        type = "string",
                        description = "Lock id.",
                        required = true
                    });

                    // Both new fields are formData, so the operation must declare a multipart
                    // body.
                    operation.consumes.Add("multipart/form-data");
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
        }
    }
}
