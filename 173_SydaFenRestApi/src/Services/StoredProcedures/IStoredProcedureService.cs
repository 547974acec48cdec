/*
 * Declares asynchronous execution of a stored procedure by name with a parameter list, yielding a
 * dynamic result.
 */
using SydaFen.RestApi.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SydaFen.RestApi.Services.StoredProcedures
{
    public interface IStoredProcedureService : IBaseApiService
    {
        Task<dynamic> ExecuteSP(string spName, List<StoredProcedureParam> spParams);
    }
}
