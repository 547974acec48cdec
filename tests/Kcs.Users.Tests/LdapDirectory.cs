using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;

namespace Kcs.Users.Tests
{
    /// <summary>
    /// A directory served by Debian's slapd on 127.0.0.1 (port KCS_TEST_LDAP_PORT, else a free
    /// one), under dc=kcs,dc=test, loaded from the given LDIF with slapadd before it starts.
    /// </summary>
    public sealed class LdapDirectory : IDisposable
    {
        public const string BaseDn = "dc=kcs,dc=test";
        readonly string _folder = Path.Combine(Path.GetTempPath(), "kcs-ldap-" + Guid.NewGuid().ToString("N"));
        readonly Process _slapd;

        public int Port { get; }

        public LdapDirectory(string ldif)
        {
            var port = Environment.GetEnvironmentVariable("KCS_TEST_LDAP_PORT");
            Port = string.IsNullOrEmpty(port) ? Programs.FreePort() : int.Parse(port);
            Directory.CreateDirectory(Path.Combine(_folder, "data"));
            var config = Path.Combine(_folder, "slapd.conf");
            File.WriteAllText(config, string.Join("\n",
                "include /etc/ldap/schema/core.schema",
                "include /etc/ldap/schema/cosine.schema",
                "include /etc/ldap/schema/inetorgperson.schema",
                "pidfile " + Path.Combine(_folder, "slapd.pid"),
                "modulepath /usr/lib/ldap",
                "moduleload back_mdb",
                "database mdb",
                "suffix \"" + BaseDn + "\"",
                "rootdn \"cn=admin," + BaseDn + "\"",
                "directory " + Path.Combine(_folder, "data"), ""));
            File.WriteAllText(Path.Combine(_folder, "data.ldif"),
                "dn: " + BaseDn + "\nobjectClass: dcObject\nobjectClass: organization\no: KCS\ndc: kcs\n\n" +
                "dn: ou=people," + BaseDn + "\nobjectClass: organizationalUnit\nou: people\n\n" + ldif);
            Run("/usr/sbin/slapadd", "-f \"" + config + "\" -l \"" + Path.Combine(_folder, "data.ldif") + "\"").WaitForExit();
            _slapd = Run("/usr/sbin/slapd", "-f \"" + config + "\" -h ldap://127.0.0.1:" + Port + "/ -d 0");
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", Port)) return;
                }
                catch (SocketException)
                {
                    System.Threading.Thread.Sleep(100);
                }
            }
            throw new InvalidOperationException("slapd did not start: " + _slapd.StandardError.ReadToEnd());
        }

        static Process Run(string program, string arguments)
        {
            return Process.Start(new ProcessStartInfo(program, arguments)
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true,
            });
        }

        public void Dispose()
        {
            if (!_slapd.HasExited) _slapd.Kill();
            _slapd.WaitForExit(5000);
            try { Directory.Delete(_folder, true); } catch (IOException) { }
        }
    }
}
