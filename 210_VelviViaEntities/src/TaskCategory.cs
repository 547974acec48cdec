/*
 * Six task categories with explicit values 0 to 5.
 */
namespace VelviVia.Entities
{
    public enum TaskCategory
    {
        Active = 0,
        Completed = 1,
        Forwarded = 2,
        Suspended = 3,
        Handled = 4,
        Inactive = 5
    }
}
