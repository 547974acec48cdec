/*
 * Declares the Win32 console control event codes and the native call that adds or removes a
 * handler for them.
 */
using System.Runtime.InteropServices;
namespace Dorneno.BackgroundServices
{
    internal class ConsoleCtrlHandler
    {
        public enum CtrlTypes
        {
            CTRL_C_EVENT = 0,
            CTRL_BREAK_EVENT,
            CTRL_CLOSE_EVENT,
            /// <summary>
            /// Codes 3 and 4 are unused, so LOGOFF is pinned to 5, making SHUTDOWN 6.
            /// </summary>
            CTRL_LOGOFF_EVENT = 5,
            CTRL_SHUTDOWN_EVENT
        }

        public delegate bool HandlerRoutine(CtrlTypes CtrlType);

        [DllImport("Kernel32")]
        public static extern bool SetConsoleCtrlHandler(HandlerRoutine Handler, bool Add);
    }
}
