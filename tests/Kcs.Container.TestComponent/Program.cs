using System.Threading;

namespace Kcs.Container.TestComponent
{
    /// <summary>
    /// Stands as a component program in the tests: it runs until it is killed.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
