/*
 * Created = 0 is the default value; Handled is 1 and Both is 2.
 */
namespace Dorneno.Kcs.Reports.Dtos.ReportApi
{
    public enum TaskScope
    {
        Created = 0,
        Handled,
        Both
    }
}
