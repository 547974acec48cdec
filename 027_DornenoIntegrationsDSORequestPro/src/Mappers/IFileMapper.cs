/*
 * Contract building a RestApiItem from a file description and name, with no parent key and
 * optional extra field values.
 */
using Dorneno.Integrations.DSO.RequestProcessor.RestApiClient;
using System.Collections.Generic;

namespace Dorneno.Integrations.DSO.RequestProcessor.Mappers
{
    public interface IFileMapper
    {
        RestApiItem MapToRestApiItem(string fileDescription, string fileName,
            Dictionary<string, object> dictExtraFieldValues = null);
    }
}
