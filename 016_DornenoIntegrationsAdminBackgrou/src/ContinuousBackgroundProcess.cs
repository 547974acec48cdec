/*
 * A base for periodic jobs: subclasses set Interval and implement DoWork.
 */
namespace Dorneno.Integrations.Admin.Background
{
    public abstract class ContinuousBackgroundProcess
    {
        public abstract void DoWork();
        public int Interval { get; set; }
    }
}
