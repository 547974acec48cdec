/*
 * Declares the contract of a configuration setting manager: its ConfigMetadata and product
 * directory path, an Initialize step that reports success, lookups of a key as string, bool, int
 * or uint with optional defaults, a key-value collection lookup, and vendor queries for all
 * vendors or for one application.
 */
using System.Collections.Generic;
using Dorneno.Integrations.Base.Dtos;

namespace Dorneno.Integrations.Configuration {
    public interface IConfigurationSettingManager
    {
        ConfigMetadata Metadata { get; }

        string ProductDirectoryPath { get; }

        bool Initialize();

        string GetStringValue(string key);

        string GetStringValue(string key, string defaultValue);

        string GetStringValue(string key, string defaultValue, bool tryLoadFromEnvVar);

        bool GetBoolValue(string key);

        bool GetBoolValue(string key, bool? defaultValue);

        int GetIntegerValue(string key);

        int GetIntegerValue(string key, int? defaultValue);

        uint GetUIntegerValue(string key);

        uint GetUIntegerValue(string key, uint? defaultValue);

        Dictionary<string, string> GetSettingCollection(string key);

        List<Vendor> GetVendors();

        Vendor GetVendorByApplication(string application);
    }
}
