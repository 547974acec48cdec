/*
 * Builds and runs a Windows-service host whose only hosted service is DSOWorker. Configuration is
 * loaded from DSOConfigurations.json in the product directory. The container then receives option
 * sections, singleton settings and cache managers, and transient puller, processor, mapper and
 * HTTP services. It also gets an EF Core context and logging. Both the context and the log
 * listener pick SQLite or SQL Server from the type of the integration admin connection string. The
 * static Configuration property is set in the app-configuration callback and read in
 * ConfigureServices, which the generic host runs afterwards.
 */
using System;
using System.Data.Common;
using System.IO.Abstractions;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.DataLayer;
using Dorneno.Integrations.DataLayer.Log;
using Dorneno.Integrations.DSO.Configurations;
using Dorneno.Integrations.DSO.RequestPuller;
using Dorneno.Integrations.DSO.RequestPuller.Services;
using Dorneno.Integrations.DSO.RequestProcessor;
using Dorneno.Integrations.DSO.RequestProcessor.Helpers;
using Dorneno.Integrations.DSO.RequestProcessor.Mappers;
using Dorneno.Integrations.DSO.RequestProcessor.RestApiClient;
using Dorneno.Integrations.DSO.RequestProcessor.Services;
using Dorneno.Integrations.DSO.Services;
using Dorneno.Integrations.Logger;
using Dorneno.Integrations.TraceListeners;
using Microsoft.Data.Sqlite;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.EventLog;


namespace Dorneno.Integrations.DSO.Service
{
   public class Program
   {
      /// <summary>
      /// Null until the ConfigureAppConfiguration callback runs; ConfigureServices relies on it
      /// already being set.
      /// </summary>
      private static IConfiguration Configuration { get; set; }

      public static void Main(string[] args)
      {
         CreateHostBuilder(args).Build().Run();
      }

      public static IHostBuilder CreateHostBuilder(string[] args)
      {
         return Host.CreateDefaultBuilder(args)

            .ConfigureAppConfiguration(configBuilder =>
            {
               var binPath = Utility.GetProductDirectoryPath();
               // The file is required (optional is false), so startup fails if it is absent, and
               // reloadOnChange is true. Build() snapshots every source added so far, including
               // those from CreateDefaultBuilder.
               Configuration = configBuilder.AddJsonFile(binPath + @"\DSOConfigurations.json", false, true).Build();
            })
          .UseWindowsService()
            .ConfigureServices((hostContext, services) =>
            {
               // The host starts this worker when Run is called; it is the only hosted service
               // registered here.
               services.AddHostedService<DSOWorker>();
               services.AddMemoryCache();
               services.AddHttpClient();

               // GetSection never returns null, so a missing section binds default-valued options
               // instead of failing.
               services.Configure<CaseTypeConfiguration>(Configuration.GetSection("CaseTypeConfiguration"));
               services.Configure<AddressBookConfiguration>(Configuration.GetSection("AddressBookConfiguration"));

               // Singletons are shared by every consumer for the whole process lifetime.
               services.AddSingleton<IConfigurationSettingManager, ConfigurationSettingManager>();
               services.AddSingleton<IDSOConfigurationSettings, DSOConfigurationSettings>();
               services.AddSingleton<IConfigurationCacheManager, ConfigurationCacheManager>();

               // Transient registrations give every resolution a fresh instance.
               services.AddTransient<IRequestPullerService, RequestPullerService>();
               services.AddTransient<IRequestPuller, RequestPuller.RequestPuller>();
               services.AddTransient<IDSOApiService, DSOApiService>();
               services.AddTransient<IHttpService, HttpService>();

               services.AddTransient<IRequestProcessor, RequestProcessor.RequestProcessor>();
               services.AddTransient<IXmlHelper, XmlHelper>();
               services.AddTransient<IRequestProcessorService, RequestProcessorService>();
               services.AddTransient<IRestApiConnector, RestApiConnector>();
               services.AddTransient<IRestApiService, RestApiService>();
               services.AddTransient<ICaseMapper, CaseMapper>();
               services.AddTransient<IDocumentMapper, DocumentMapper>();
               services.AddTransient<IPersonMapper, PersonMapper>();
               services.AddTransient<ICompanyMapper, CompanyMapper>();
               services.AddTransient<IAddressMapper, AddressMapper>();
               services.AddTransient<IFileMapper, FileMapper>();
               services.AddTransient<IFileSystem, FileSystem>();
               services.AddTransient<IEndpointHealthCheck, EndpointHealthCheck>();

               services.AddTransient<IDSOMessageLogService, DSOMessageLogService>();
               services.AddTransient<IMessageLogService, MessageLogService>();
               services.AddTransient<RepositoryFactory>();
               ConfigureDbContext(services);
               ConfigureLogging(services);
            });
      }

      public static void ConfigureDbContext(IServiceCollection services)
      {
         // Retrieve the correct database connection string for the source.
         var connectionString = ConnectionStringProvider.GetIntegrationAdminConnectionString();

         // Construct database type supported by the utility according to database type.
         var dbType = connectionString.GetDbType();

         // Any other database type registers no ServiceContext, and resolving it later fails at
         // runtime.
         switch (dbType)
         {
            // Configure dbcontext for sqlite
            case DBType.SQLite:
               // Scoped lifetime gives one context per DI scope, so singletons must not capture it
               // directly.
               services.AddDbContext<ServiceContext>(options => { options.UseSqlite(connectionString); },
                   ServiceLifetime.Scoped);
               break;
            case DBType.SQLServer:
               //Configure dbcontext for Sql server
               services.AddDbContext<ServiceContext>(options => { options.UseSqlServer(connectionString); },
                   ServiceLifetime.Scoped);
               break;
         }
      }

      private static void ConfigureLogging(IServiceCollection services)
      {
         services.AddLogging(options =>
         {
            options.AddEventLog();
            options.UseDornenoDiagnostics();
         });

         // Runs before the trace listener below is created.
         LogManager.Initialize("DSO_SER");

         // Stays null if the database type matches neither case, and is then passed to the
         // listener as null.
         DbConnection dbConnection = null;
         var connectionString = ConnectionStringProvider.GetIntegrationAdminConnectionString();
         var dbType = connectionString.GetDbType();

         switch (dbType)
         {
            case DBType.SQLite:
               {
                  // Takes everything up to the last backslash and appends the log file name. For
                  // example, "Data Source=C:\Data\Admin.s3db" becomes "Data
                  // Source=C:\Data\ApplicationLog.s3db;". With no backslash, LastIndexOf returns
                  // -1 and Substring throws.
                  var sqliteConnectionString = connectionString.Substring(0, connectionString.LastIndexOf(@"\")) + @"\ApplicationLog.s3db;";
                  dbConnection = new SqliteConnection(sqliteConnectionString);
                  break;
               }
            case DBType.SQLServer:
               {
                  // On SQL Server, log rows go to the same database as the admin connection
                  // string.
                  dbConnection = new SqlConnection(connectionString);
                  break;
               }
         }

         services.AddTraceSourceLogging(options =>
         {
            // Entries below Information, such as Debug and Trace, are dropped before they reach
            // the listener.
            options.SetMinimumLogLevel(Diagnostics.LogLevel.Information);
            options.AddTraceListener(new ApplicationLogTraceListener(dbConnection));
         });

      }
   }
}
