// The integration admin's data transfer objects, which the admin parts (017, 020, 382) use and the
// first commit declares nowhere: written from their callers, with the members they use.
using System;

namespace Dorneno.Integrations.Admin.Dtos
{
    /// <summary>What was done to an installation.</summary>
    public enum InstallationAction
    {
        Install,
        Upgrade,
        Uninstall
    }

    /// <summary>One row of the clean-up overview: a citizen or company, masked.</summary>
    public class CleanUpDto
    {
        public string LegalId { get; set; }
        public string Name { get; set; }
        public string Status { get; set; }
        public string ActionProposed { get; set; }
    }

    /// <summary>A citizen as the document system holds it.</summary>
    public class CitizenDto
    {
        public string Identifier { get; set; }
        public string FullName { get; set; }
        public string Status { get; set; }
        public string DornenoUniqueId { get; set; }
    }

    /// <summary>A company as the document system holds it.</summary>
    public class CompanyDto
    {
        public string Identifier { get; set; }
        public string CompanyName { get; set; }
        public string Status { get; set; }
        public string DornenoUniqueId { get; set; }
    }
}

namespace Dorneno.Integrations.Admin.Dtos.IntegrationInformation
{
    /// <summary>An installed integration.</summary>
    public class Integration
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Version { get; set; }
        public string InstanceName { get; set; }
    }
}

namespace Dorneno.Integrations.Admin.Dtos.LogManagement
{
    /// <summary>One row of the application log.</summary>
    public class LogData
    {
        public DateTime Date { get; set; }
        public string Level { get; set; }
        public string Logger { get; set; }
        public string Message { get; set; }
        public string Source { get; set; }
    }
}

namespace Dorneno.Integrations.Admin.Dtos.RESTAPI
{
    /// <summary>The fields every item of the document system's REST API has.</summary>
    public class BaseItem
    {
        public string identifier { get; set; }
    }

    public class CitizenFields : BaseItem
    {
        public string firstName { get; set; }
        public bool subscribed { get; set; }
    }

    public class CompanyFields : BaseItem
    {
        public string companyName { get; set; }
        public bool subscribed { get; set; }
    }

    /// <summary>A citizen item of the REST API: its key and fields.</summary>
    public class CitizenContent
    {
        public string key { get; set; }
        public CitizenFields fields { get; set; }
    }

    /// <summary>A company item of the REST API: its key and fields.</summary>
    public class CompanyContent
    {
        public string key { get; set; }
        public CompanyFields fields { get; set; }
    }
}
