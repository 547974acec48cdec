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

namespace Dorneno.Integrations.Admin.Dtos
{
    using System.Collections.Generic;

    /// <summary>A message to send to an integration's endpoint from the test page.</summary>
    public class TestRequest
    {
        public string Content { get; set; }
        public string Url { get; set; }
    }

    /// <summary>What the endpoint answered a test message.</summary>
    public class TestResponse
    {
        public string Content { get; set; }
        public bool Success { get; set; }
        public string Error { get; set; }
        public double ResponseTime { get; set; }
    }

    /// <summary>The failed messages of one integration to send again.</summary>
    public class ReprocessFailureMessage
    {
        /// <summary>The page's token, under which progress is reported.</summary>
        public string Token { get; set; }
        public string InstanceId { get; set; }
        public List<string> FailSessionIds { get; set; }
    }

    /// <summary>One global setting of the admin.</summary>
    public class Setting
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }

    /// <summary>The kind of entity a clean-up works on.</summary>
    public enum EntityType
    {
        All,
        Citizen,
        Company
    }

    /// <summary>Which records of the document system a clean-up lists.</summary>
    public enum RecordType
    {
        All,
        Active,
        Inactive,
        Orphan,
        Inconsistant
    }

    /// <summary>A clean-up listing: how many records there are, and a preview of them.</summary>
    public class CleanupData
    {
        public int TotalCount { get; set; }
        public List<CleanUpDto> Records { get; set; }
    }

    /// <summary>How a list of the document system's entities is to be read.</summary>
    public class Parameters
    {
    }
}

namespace Dorneno.Integrations.Admin.Dtos.Events
{
    public enum ProgressAction
    {
        Delete,
        Download,
        ReprocessFailure
    }

    public enum ProgressStatus
    {
        Started,
        InProgress,
        Success,
        Completed,
        Exception,
        Aborted
    }

    /// <summary>How far a long-running admin action (clean-up, download, reprocessing) got.</summary>
    public class ProgressEventArgs : EventArgs
    {
        public ProgressEventArgs(int recordsProcessed, int totalRecords, ProgressAction actionType, DateTime startTime, ProgressStatus status,
            int failedRecords = 0, string message = null, bool errorOccurred = false, int actualRecordsCount = 0)
        {
            RecordsProcessed = recordsProcessed;
            TotalRecords = totalRecords;
            ActionType = actionType;
            StartTime = startTime;
            Status = status.ToString();
            FailedRecords = failedRecords;
            Message = message;
            ErrorOccurred = errorOccurred;
            ActualRecordsCount = actualRecordsCount;
        }

        public int RecordsProcessed { get; set; }
        public int TotalRecords { get; set; }
        public ProgressAction ActionType { get; set; }
        public DateTime StartTime { get; set; }
        /// <summary>A ProgressStatus by name.</summary>
        public string Status { get; set; }
        public int FailedRecords { get; set; }
        public string Message { get; set; }
        public bool ErrorOccurred { get; set; }
        public int ActualRecordsCount { get; set; }
    }

    /// <summary>A progress report as the admin web site sends it to the page: with the time run and the time left.</summary>
    public class CleanUpProgressEventArgs
    {
        public ProgressAction ActionType { get; set; }
        public int RecordsProcessed { get; set; }
        public int TotalRecords { get; set; }
        public int FailedRecords { get; set; }
        public TimeSpan TimeRunning { get; set; }
        public TimeSpan TimeLeft { get; set; }
        public string Message { get; set; }
        public string Status { get; set; }
        public bool ErrorOccurred { get; set; }
        public int ActualRecordsCount { get; set; }
    }

    public delegate void BulkReprocessMessageProgressHandler(ProgressEventArgs e);

    public delegate void CleanupProgressHandler(ProgressEventArgs e);

    public delegate void RestApiProgressHandler(ProgressEventArgs e);
}

namespace Dorneno.Integrations.Admin.Dtos.RESTAPI
{
    using System.Collections.Generic;

    /// <summary>The document system's OAuth token answer.</summary>
    public class RESTToken
    {
        public string access_token { get; set; }
        public string refresh_token { get; set; }
        public string token_type { get; set; }
        public int expires_in { get; set; }
    }

    /// <summary>A page of the document system's citizens.</summary>
    public class CitizenResponse
    {
        public int count { get; set; }
        public List<CitizenContent> content { get; set; }
    }

    /// <summary>A page of the document system's companies.</summary>
    public class CompanyResponse
    {
        public int count { get; set; }
        public List<CompanyContent> content { get; set; }
    }

    public class EntityFields
    {
        public bool? isProcessed { get; set; }
    }

    public class EntityContent
    {
        public string key { get; set; }
        public EntityFields fields { get; set; }
    }

    public class Link
    {
        public string rel { get; set; }
        public string href { get; set; }
    }

    /// <summary>An item of the document system with its links, or the items behind one link.</summary>
    public class EntityResponse
    {
        public int count { get; set; }
        public List<EntityContent> content { get; set; } = new List<EntityContent>();
        public List<Link> links { get; set; } = new List<Link>();
    }

    /// <summary>The signed-in user's session of the document system.</summary>
    public class Session
    {
        public string userItemKey { get; set; }
        public string fullName { get; set; }
    }

    public class UserFields
    {
        /// <summary>The administrative-rights flag of a user item.</summary>
        public bool bol1 { get; set; }
    }

    public class User
    {
        public string key { get; set; }
        public UserFields fields { get; set; }
    }
}

namespace Dorneno.Integrations.Admin.Dtos
{
    /// <summary>
    /// A package against what is installed. The installer library (019) names the same states in
    /// its own words, which stand here as the same values.
    /// </summary>
    public enum PackageStatus
    {
        INVALID,
        NEW,
        EXISTING,
        UPGRADE,
        DOWNGRADE,
        Unknown = INVALID,
        Install = NEW,
        AlreadyExist = EXISTING,
        Upgrade = UPGRADE,
        CanNotInstall = DOWNGRADE
    }
}
