// Stand-ins for the DSO service's outside servers (see DsoPortal and JoinRestApi): serves both
// until Enter. Arguments: portal prefix, API prefix, system id, system password.
using System;

namespace DsoServers
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            using (new DsoPortal(args.Length > 0 ? args[0] : "http://127.0.0.1:9181/dso/"))
            using (new JoinRestApi(args.Length > 1 ? args[1] : "http://127.0.0.1:9182/join/", args.Length > 2 ? args[2] : "system", args.Length > 3 ? args[3] : "secret"))
            {
                Console.WriteLine("DSO portal and REST API stand-ins running; Enter stops them.");
                Console.ReadLine();
            }
        }
    }
}
