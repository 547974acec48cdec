/*
 * Converts between mapped entities and DataTable columns and rows, in both directions.
 */
using System.Data;

namespace Dorneno.EvdaBex.Orm
{
    public interface IEntityConverter
    {
        void CreateColumnsInDataTable<T>(DataTable dt);
        DataRow ToDataRow<T>(T NHibernateObject, DataTable dt);
        object DataRowToObject<T>(T nhibernateObject, DataRow dr);
    }
}
