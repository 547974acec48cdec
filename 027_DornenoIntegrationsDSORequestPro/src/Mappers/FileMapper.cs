/*
 * Builds a REST API item for a file with a new key, a description and a file name, then copies any
 * extra field values over it. Each call creates a new dictionary and key.
 */
using Dorneno.Diagnostics;
using Dorneno.Integrations.DSO.RequestProcessor.RestApiClient;
using System;
using System.Collections.Generic;

namespace Dorneno.Integrations.DSO.RequestProcessor.Mappers
{
    public class FileMapper : IFileMapper
    {
        private readonly ILog<FileMapper> _logger;

        public FileMapper(ILog<FileMapper> logger)
        {
            _logger = logger;
        }

        public RestApiItem MapToRestApiItem(string fileDescription, string fileName, Dictionary<string, dynamic> dictExtraFieldValues = null)
        {
            _logger.Debug("MapTo(File): Starts");
            RestApiItem fileCreated = new RestApiItem()
            {
                Fields = new Dictionary<string, dynamic>()
            };

            // The "N" format gives 32 hex digits without hyphens, which are then upper-cased.
            fileCreated.Key = Guid.NewGuid().ToString("N").ToUpperInvariant();

            // The indexer is used instead of Add, so later writes of the same key replace this
            // value and do not throw.
            fileCreated.Fields["text1"] = fileDescription;
            _logger.Debug($"File Description:'{fileDescription}'");

            fileCreated.Fields["subject2"] = fileName;
            _logger.Debug($"File Name:'{fileName}'");

            //  This dictExtraFieldValues will hold additional file data like filedtype or MonetairyValue etc from NATS call and intake command
            //  add all those additional data to fileCreated
            if (dictExtraFieldValues != null && dictExtraFieldValues.Count > 0)
            {
                // The extra values are applied last, so they override the base fields. Example: an
                // extra entry "subject2" = "x" replaces fileName. A null or empty dictionary
                // leaves the base fields as they are.
                foreach (var fieldName in dictExtraFieldValues.Keys)
                {
                    fileCreated.Fields[fieldName] = dictExtraFieldValues[fieldName];
                    _logger.Debug($"{fieldName}:'{dictExtraFieldValues[fieldName]}'");
                }
            }

            _logger.Debug("MapTo(File): Ends");
            return fileCreated;
        }
    }
}
