using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Web;

namespace SydaFen.RestApi.Model
{
    /// <summary>
    /// Model object to send in to DornenoDataProvider DbParameter.
    /// </summary>
    public class StoredProcedureParam
    {
        /// <summary>
        /// The value and its declared SQL type are passed on together, so they must match.
        /// </summary>
        [Required]
        public string ParameterName { get; set; }

        [Required]
        public object Value { get; set; }

        [Required]
        public System.Data.SqlDbType DataType { get; set; }

    }
}
