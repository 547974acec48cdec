namespace Dorneno.Integrations.Configuration.Extension
{
    /// <summary>
    /// A task that the host runs when it starts (Run) and ends when it stops (Stop).
    /// </summary>
    public interface IWantToRunAtStartup
    {
        void Run();

        void Stop();
    }
}
