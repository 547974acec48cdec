// Stand-in for the MySQL Entity Framework 6 provider (MySql.Data.EntityFramework), which is not served here:
// it turns Entity Framework's query trees (scan, filter, project, sort, skip, limit, distinct) into MariaDB
// SELECT statements run through the served MySql.Data; values go in as parameters. Table names are matched
// to the database's own spelling, since MariaDB here compares table names with their case.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Linq;
using System.Xml;
using MySql.Data.MySqlClient;

namespace MySql.Data.EntityFramework
{
    /// <summary>Registers the provider and MySql.Data's factory under "MySql.Data.MySqlClient".</summary>
    public class MySqlEFConfiguration : DbConfiguration
    {
        public MySqlEFConfiguration()
        {
            SetProviderFactory(MySqlProviderServices.ProviderInvariantName, MySqlClientFactory.Instance);
            SetProviderServices(MySqlProviderServices.ProviderInvariantName, MySqlProviderServices.Instance);
        }
    }

    public class MySqlProviderServices : DbProviderServices
    {
        public const string ProviderInvariantName = "MySql.Data.MySqlClient";
        public static readonly MySqlProviderServices Instance = new MySqlProviderServices();

        /// <summary>Per database: its tables by lower-case name.</summary>
        static readonly ConcurrentDictionary<string, IDictionary<string, string>> Tables = new ConcurrentDictionary<string, IDictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The token is the connection's database, whose table names are read once.</summary>
        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            var database = connection.Database ?? string.Empty;
            if (database.Length > 0 && !Tables.ContainsKey(database))
            {
                bool close = connection.State != System.Data.ConnectionState.Open;
                if (close)
                {
                    connection.Open();
                }
                try
                {
                    var names = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText = "SELECT TABLE_NAME FROM information_schema.TABLES WHERE TABLE_SCHEMA = @schema";
                        var parameter = command.CreateParameter();
                        parameter.ParameterName = "@schema";
                        parameter.Value = database;
                        command.Parameters.Add(parameter);
                        using (var reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                names[reader.GetString(0)] = reader.GetString(0);
                            }
                        }
                    }
                    Tables[database] = names;
                }
                finally
                {
                    if (close)
                    {
                        connection.Close();
                    }
                }
            }
            return database;
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return new MySqlProviderManifest(manifestToken);
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var query = commandTree as DbQueryCommandTree;
            if (query == null)
            {
                throw new NotSupportedException("Only queries are supported, not " + commandTree.GetType().Name);
            }
            var database = ((MySqlProviderManifest)providerManifest).Token;
            Tables.TryGetValue(database ?? string.Empty, out var tables);
            var generator = new SqlGenerator(tables);
            var command = new MySqlCommand(generator.Statement(query.Query));
            foreach (var parameter in query.Parameters)
            {
                command.Parameters.Add(new MySqlParameter(parameter.Key, null));
            }
            foreach (var constant in generator.Constants)
            {
                command.Parameters.Add(new MySqlParameter(constant.Key, constant.Value));
            }
            return new CommandDefinition(command);
        }

        sealed class CommandDefinition : DbCommandDefinition
        {
            readonly MySqlCommand _prototype;

            public CommandDefinition(MySqlCommand prototype)
            {
                _prototype = prototype;
            }

            public override DbCommand CreateCommand()
            {
                var command = new MySqlCommand(_prototype.CommandText);
                foreach (MySqlParameter parameter in _prototype.Parameters)
                {
                    command.Parameters.Add(new MySqlParameter(parameter.ParameterName, parameter.Value));
                }
                return command;
            }
        }
    }

    public class MySqlProviderManifest : DbXmlEnabledProviderManifest
    {
        public MySqlProviderManifest(string token) : base(Read())
        {
            Token = token;
        }

        public string Token { get; }

        static XmlReader Read()
        {
            return XmlReader.Create(typeof(MySqlProviderManifest).Assembly.GetManifestResourceStream("MySql.Data.EntityFramework.ProviderManifest.xml"));
        }

        protected override XmlReader GetDbInformation(string informationType)
        {
            return null;
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            var kind = ((PrimitiveType)storeType.EdmType).PrimitiveTypeKind;
            return TypeUsage.CreateDefaultTypeUsage(PrimitiveType.GetEdmPrimitiveType(kind));
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var kind = ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind;
            var storeType = GetStoreTypes().First(t => t.PrimitiveTypeKind == kind);
            if (kind == PrimitiveTypeKind.String && edmType.Facets.TryGetValue("MaxLength", false, out var maxLength) && maxLength.Value is int length)
            {
                return TypeUsage.CreateStringTypeUsage(storeType, true, false, length);
            }
            return TypeUsage.CreateDefaultTypeUsage(storeType);
        }

        public override bool SupportsEscapingLikeArgument(out char escapeCharacter)
        {
            escapeCharacter = '~';
            return true;
        }

        public override string EscapeLikeArgument(string argument)
        {
            return argument.Replace("~", "~~").Replace("%", "~%").Replace("_", "~_");
        }
    }
}
