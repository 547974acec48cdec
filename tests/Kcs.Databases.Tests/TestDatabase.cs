using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;

namespace Kcs.Databases.Tests
{
    /// <summary>
    /// A fresh MariaDB database with a unique name, dropped on dispose. The server comes from
    /// KCS_TEST_MYSQL (default server=127.0.0.1;uid=kcs;pwd=kcs).
    /// </summary>
    public sealed class TestDatabase : IDisposable
    {
        private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";

        public TestDatabase()
        {
            Name = "kcstest_" + Guid.NewGuid().ToString("N").Substring(0, 16);
            Execute(Server, "CREATE DATABASE " + Name);
            ConnectionString = Server + ";database=" + Name;
        }

        public string Name { get; private set; }

        public string ConnectionString { get; private set; }

        public List<string> Column(string sql)
        {
            var values = new List<string>();
            using (var connection = new MySqlConnection(ConnectionString))
            {
                connection.Open();
                using (var reader = new MySqlCommand(sql, connection).ExecuteReader())
                {
                    while (reader.Read())
                    {
                        values.Add(Convert.ToString(reader.GetValue(0)));
                    }
                }
            }
            return values;
        }

        public void Dispose()
        {
            Execute(Server, "DROP DATABASE IF EXISTS " + Name);
        }

        private static void Execute(string connectionString, string sql)
        {
            using (var connection = new MySqlConnection(connectionString))
            {
                connection.Open();
                new MySqlCommand(sql, connection).ExecuteNonQuery();
            }
        }
    }
}
