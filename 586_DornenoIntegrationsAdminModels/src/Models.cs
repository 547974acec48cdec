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
        /// <summary>"TRUE" once the integration is removed (kept as a text flag in the table).</summary>
        public string IsDeleted { get; set; }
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
        public string sessionVariable { get; set; }
        public string SessionValue { get; set; }
    }

    public class Progress
    {
        [Key]
        public string ID { get; set; }
        public string ProcessId { get; set; }
        public int ProgressPercentage { get; set; }
        public string Message { get; set; }
        public string timestamp { get; set; }
        public string Status { get; set; }
        public string Remark { get; set; }
    }

    public class IntegrationAudit
    {
        [Key]
        public string ProcessId { get; set; }
        public string Action { get; set; }
        public string Status { get; set; }
        public string Timestamp { get; set; }
        public string Remark { get; set; }
    }

    public class Product
    {
        [Key]
        public string ProductID { get; set; }
        public string Name { get; set; }
        public string FTPPath { get; set; }
    }

    public class MessageContent
    {
        [Key]
        public int Id { get; set; }
    }

    public class Module
    {
        [Key]
        public string ShortName { get; set; }
        public string Name { get; set; }
        public string ProductId { get; set; }
        /// <summary>1 for a module that serves requests, 0 for one that sends them.</summary>
        public int IsServer { get; set; }
        public string MessageLogPath { get; set; }
    }
}

namespace Dorneno.Integrations.Admin.Models
{
    using Dorneno.Integrations.Models;

    /// <summary>A logged message as the admin lists it.</summary>
    public class MessageDto
    {
        public int Id { get; set; }
        public string InstanceId { get; set; }
        public string SessionId { get; set; }
        public string ModuleId { get; set; }
        public DateTime MessageDate { get; set; }
        public double ResponseTime { get; set; }
        public MessageStatus Status { get; set; }
        public string StUFType { get; set; }
        /// <summary>Request, Response or Fault, as a message file of the log folder is named.</summary>
        public string MessageType { get; set; }
        public string TimeStamp { get; set; }
        public string RequestMessagePath { get; set; }
        public string ResponseMessagePath { get; set; }
        public string StatusTypeName { get; set; }
        public string MessageTypeName { get; set; }
        public int IsServer { get; set; }
        public string Integration { get; set; }
        public Dorneno.Integrations.Base.Dtos.SystemDto Sender { get; set; }
        public Dorneno.Integrations.Base.Dtos.SystemDto Receiver { get; set; }
        public string UniqueId1 { get; set; }
        public string UniqueId2 { get; set; }
    }

    /// <summary>A package version on the download server.</summary>
    public class Package : IComparable<Package>
    {
        public string Version { get; set; }
        public string FTPPath { get; set; }

        /// <summary>Packages are ordered by version number (1.10 after 1.9).</summary>
        public int CompareTo(Package other)
        {
            return new Version(Version).CompareTo(new Version(other.Version));
        }
    }

    /// <summary>A filter of the ZGW audit messages, and one audit message.</summary>
    public class ZgwMessageDto
    {
        public string Uuid { get; set; }
        public string Source { get; set; }
        public string ApplicationId { get; set; }
        public string Action { get; set; }
        public int? HttpResult { get; set; }
        public string ResourceObjectType { get; set; }
        public DateTime? AuditDate { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public int Page { get; set; }
    }

    /// <summary>One page of the ZGW audit messages.</summary>
    public class ZgwMessageResponseDto
    {
        public System.Collections.Generic.List<ZgwMessageDto> Records { get; set; } = new System.Collections.Generic.List<ZgwMessageDto>();
        public int TotalCount { get; set; }
        public int FixedPageSize { get; set; }
    }

    /// <summary>Install a package from the download server.</summary>
    public class InstallRequestFTP
    {
        public string Token { get; set; }
        public Package Package { get; set; }
        public bool UseInstanceName { get; set; }
    }

    /// <summary>Install the package uploaded to this server.</summary>
    public class InstallRequestLocal
    {
        public string Token { get; set; }
        public bool UseInstanceName { get; set; }
    }

    /// <summary>Upgrade an installed integration from the download server.</summary>
    public class UpgradeRequestFTP
    {
        public string Token { get; set; }
        public Package Package { get; set; }
        public string InstanceID { get; set; }
    }

    /// <summary>Upgrade an installed integration with the uploaded package.</summary>
    public class UpgradeRequestLocal
    {
        public string Token { get; set; }
        public string InstanceID { get; set; }
    }
}

namespace Dorneno.Integrations.Models
{
    using System.ComponentModel.DataAnnotations;
    using Dorneno.Integrations.Admin.Dtos;

    /// <summary>
    /// A citizen or company listed for a clean-up, kept under the listing's key (the page's token
    /// and the entity kind) for the bulk actions.
    /// </summary>
    public class ItemCleanUp
    {
        [Key]
        public int Id { get; set; }
        public string Key { get; set; }
        public string DornenoUniqueId { get; set; }
        public string Identifier { get; set; }
        public string Name { get; set; }
        public string Status { get; set; }
        public EntityType EntityType { get; set; }
    }
}
