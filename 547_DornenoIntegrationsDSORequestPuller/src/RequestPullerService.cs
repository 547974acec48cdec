using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Abstractions;
using System.IO.Compression;
using System.Threading;
using System.Threading.Tasks;
using Dorneno.Diagnostics;
using Dorneno.Integrations.DSO.Configurations;
using Dorneno.Integrations.DSO.Messages;

namespace Dorneno.Integrations.DSO.RequestPuller.Services
{
    /// <summary>
    /// Lists the portal's waiting requests and unpacks each one into
    /// RequestLogPath/&lt;organization&gt;_&lt;request&gt;, under a new session id. A request whose
    /// package cannot be fetched is left at the portal for the next round.
    /// </summary>
    public class RequestPullerService : IRequestPullerService
    {
        private readonly ILog<RequestPullerService> _logger;
        private readonly IDSOApiService _dsoApiSvc;
        private readonly IDSOConfigurationSettings _configurationSettings;
        private readonly IFileSystem _fileSystem;

        public RequestPullerService(ILog<RequestPullerService> logger, IDSOApiService dsoApiSvc, IDSOConfigurationSettings configurationSettings, IFileSystem fileSystem)
        {
            _logger = logger;
            _dsoApiSvc = dsoApiSvc;
            _configurationSettings = configurationSettings;
            _fileSystem = fileSystem;
        }

        public async Task<IList<DSORequest>> PullRequests(CancellationToken stoppingToken)
        {
            var pulled = new List<DSORequest>();
            var requests = await _dsoApiSvc.GetRequests(stoppingToken).ConfigureAwait(false);
            if (requests == null)
            {
                return pulled;
            }

            foreach (var request in requests)
            {
                if (stoppingToken.IsCancellationRequested)
                {
                    break;
                }
                try
                {
                    var package = await _dsoApiSvc.GetRequestPackage(request.OrganizationId, request.RequestId, stoppingToken).ConfigureAwait(false);
                    if (package == null)
                    {
                        continue;
                    }

                    request.SessionId = Guid.NewGuid().ToString();
                    request.RequestPath = _fileSystem.Path.Combine(_configurationSettings.RequestLogPath, $"{request.OrganizationId}_{request.RequestId}");
                    _fileSystem.Directory.CreateDirectory(request.RequestPath);
                    using (var zip = new ZipArchive(new MemoryStream(package), ZipArchiveMode.Read))
                    {
                        foreach (var entry in zip.Entries)
                        {
                            var target = _fileSystem.Path.GetFullPath(_fileSystem.Path.Combine(request.RequestPath, entry.FullName));
                            if (string.IsNullOrEmpty(entry.Name) || !target.StartsWith(_fileSystem.Path.GetFullPath(request.RequestPath), StringComparison.OrdinalIgnoreCase))
                            {
                                continue;
                            }
                            using (var source = entry.Open())
                            using (var file = _fileSystem.File.Create(target))
                            {
                                await source.CopyToAsync(file).ConfigureAwait(false);
                            }
                        }
                    }
                    pulled.Add(request);
                }
                catch (Exception ex)
                {
                    _logger.Error($"Failed to pull Request[Id:'{request.RequestId}']. Exception:{ex}");
                }
            }
            return pulled;
        }
    }
}
