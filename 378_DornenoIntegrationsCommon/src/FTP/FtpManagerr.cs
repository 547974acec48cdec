/*
 * Declares the FTP contracts: a manager that checks that a file exists, downloads files, validates
 * its connection and reports an ErrorMessage. It also declares enums for the connection type and
 * the operation, and a settings shape that holds the server, the credentials, and the proxy and
 * FTPS flags.
 */
namespace Dorneno.Integrations.Common.FTP
{
    public interface IFtpManager
    {
        bool FileExists(string filePath);

        string DownloadFile(string ftpPath);

        string DownloadFile(string ftpPath, string fileName);

        bool ValidConnection();

        string ErrorMessage { get; }
    }

    public enum FtpTypes
    {
        Normal,
        Proxy,
        Ftps,
        FtpsAndProxy
    }

    public enum FtpOperations
    {
        Validation,
        CheckFile,
        DownloadFile
    }

    public interface IFTPSetting
    {
        string FTPServer { get; }
        string UserName { get; }
        string Password { get; }
        bool Proxy { get; } // true -> use proxy, false -> no proxy
        bool FTPS { get; }
    }
}
