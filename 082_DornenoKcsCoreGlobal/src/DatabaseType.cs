/*
 * Supported database kinds; SqlServer is 0, the default value.
 */
namespace Dorneno.Kcs.Core.Global
{
    public enum DatabaseType
    {
        SqlServer,
        MySql,
        Oracle,
        SQLLite,
        PostGreSql,
        Informix
    }
}
