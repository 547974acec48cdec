using Dorneno.EvdaBex;
using SydaFen.RestApi.Model;
using SydaFen.RestApi.Services.Hateoas;
using System;
using System.Collections.Generic;
using System.Data;

namespace SydaFen.RestApi.Services.Table
{
    /// <summary>
    /// Table items: their properties and row values.
    /// </summary>
    public interface ITablesService : IBaseApiService
    {
        Model.Table GetTableProperties(string sItemKey);

        /// <summary>
        /// Each row comes back as a dictionary of column name to string value.
        /// </summary>
        List<Dictionary<string, string>> GetTableValues(string sItemKey, TableParams oTableParamas, DateTime dtModifiedSince, out DateTime dtLastModified);

        /// <summary>
        /// Bouwt een dto van de dataRow, de dto wordt gebruikt voor de REST API.
        /// </summary>
        /// <param name="dr">De data row die geconverteerd gaat worden</param>
        Model.Table DornenoTableItemToModelDto(DataRow dr, IHateoasService hateoasService);
    }
}
