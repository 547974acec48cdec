using System;
using System.ServiceProcess;
using System.Threading;
using Dorneno.BagTools;

namespace LantaLia
{
    /// <summary>Starts the background service: as a Windows service, or in the console (always under Mono, where a
    /// program is not interactive). Arguments: -env[SECTION], the ini section. In the console "kill" on standard input
    /// stops it, as it stops its workers (AldeRix.exe).</summary>
    static class Program
    {
        static void Main( string[] args )
        {
            var service = new BaseService();
            if ( Environment.UserInteractive || Type.GetType( "Mono.Runtime" ) != null )
            {
                new Thread( () =>
                {
                    string sLine;
                    while ( ( sLine = Console.ReadLine() ) != null && string.Compare( sLine.Trim(), "kill", true ) != 0 )
                    {
                    }
                    if ( sLine != null )
                        service.Stop();
                } ) { IsBackground = true }.Start();
                service.OnConsoleStart( args );
            }
            else
                ServiceBase.Run( service );
        }
    }
}
