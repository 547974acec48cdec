// Stand-in for Migrator.Framework (Migrator.NET), which is not served here: the writer a logger writes its lines to.
namespace Migrator.Framework.Loggers
{
    public interface ILogWriter
    {
        void Write(string message, params object[] args);

        void WriteLine(string message, params object[] args);
    }
}
