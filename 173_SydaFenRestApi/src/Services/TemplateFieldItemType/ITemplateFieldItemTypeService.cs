/*
 * Declares one method that returns the source item types as TemplateFieldItemType models.
 */
using SydaFen.RestApi.Model;
using System.Collections.Generic;

namespace SydaFen.RestApi.Services.TemplateFieldItemType
{
    public interface ITemplateFieldItemTypeService : IBaseApiService
    {
        List<Model.TemplateFieldItemType> GetSourceItemType();
    }
}
