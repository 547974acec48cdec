/*
 * Role returned by the report API: a name and a description only, with no base class and no
 * Serializable mark.
 */
namespace Dorneno.Kcs.Reports.Dtos.ReportApi
{
    public class ApiRoleDto
    {
        public string Name { get; set; }
        public string Description { get; set; }
    }
}
