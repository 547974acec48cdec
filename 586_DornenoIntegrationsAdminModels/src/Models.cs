using System;
using System.ComponentModel.DataAnnotations;

// The integration admin's entities (its EF6 model, mapped by 014's contexts table per type),
// with the members that their built callers use.
namespace Dorneno.Integrations.Admin.Models
{
    /// <summary>
    /// An installed integration instance: its package (id, name, version, metadata), its instance
    /// name and id, and where it is installed.
    /// </summary>
    public class Integration
    {
        [Key]
        public string GUID { get; set; }
        public string IntegrationId { get; set; }
        public string Name { get; set; }
        public string Version { get; set; }
        public string InstanceName { get; set; }
        public string InstallPath { get; set; }
        public string PackagePath { get; set; }
        public string MetadataXml { get; set; }
        public bool IsDeleted { get; set; }
    }

    /// <summary>
    /// A row of the application log (the ApplicationLog table of the integration admin database).
    /// </summary>
    public class ApplicationLog
    {
        [Key]
        public int Id { get; set; }
        public string Timestamp { get; set; }
        public string Level { get; set; }
        public string Logger { get; set; }
        public string Message { get; set; }
        public string Source { get; set; }
        public string SessionId { get; set; }
        public string InstanceId { get; set; }
        public string ThreadName { get; set; }
    }

    public class GlobalVar
    {
        [Key]
        public int Id { get; set; }
    }

    public class Progress
    {
        [Key]
        public int Id { get; set; }
    }

    public class IntegrationAudit
    {
        [Key]
        public int Id { get; set; }
    }

    public class Product
    {
        [Key]
        public int Id { get; set; }
    }

    public class MessageContent
    {
        [Key]
        public int Id { get; set; }
    }

    public class Module
    {
        [Key]
        public int Id { get; set; }
    }

    public class MessageLogRel
    {
        [Key]
        public int Id { get; set; }
    }

    public class ItemCleanUp
    {
        [Key]
        public int Id { get; set; }
    }
}
