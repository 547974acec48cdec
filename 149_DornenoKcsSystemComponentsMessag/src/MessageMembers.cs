using System.Collections.Generic;
using Dorneno.Kcs.SystemComponents.Dtos;

namespace Dorneno.Kcs.SystemComponents.Messages
{
    public partial class LogEntityHistoryRequest
    {
        private List<EntityHistoryDto> _entityHistoryItems;
    }

    public partial class LogKeywordPopularItemRequest
    {
        /// <summary>
        /// Gets or sets the keyword popular item to log.
        /// </summary>
        public KeywordPopularItemDto KeywordPopularItem { get; set; }
    }

    public partial class RemovePopularItemRequest
    {
        /// <summary>
        /// Gets or sets the type of the object to remove.
        /// </summary>
        public string ObjectType { get; set; }

        /// <summary>
        /// Gets or sets the id of the object to remove.
        /// </summary>
        public string ObjectId { get; set; }

        /// <summary>
        /// Gets or sets the source of the object to remove.
        /// </summary>
        public string ObjectSource { get; set; }
    }
}

namespace Dorneno.Kcs.SystemComponents.Messages
{
    using System.Collections.Generic;
    using Dorneno.Kcs.Core.Dtos;
    using Dorneno.Kcs.Core.Global;
    using Dorneno.Kcs.SystemComponents.Dtos;
    using CoreEntityStatisticDto = Dorneno.Kcs.Core.Dtos.EntityStatisticDto;

    public partial class CleanupDataRequest { public bool IsFromStartup { get; set; } }

    public partial class CleanupFilesRequest { public bool IsFromStartup { get; set; } }

    public partial class CleanupObsoleteEntriesRequest { public bool IsFromStartup { get; set; } }

    public partial class CleanupSagaDataRequest { public bool IsFromStartup { get; set; } }

    public partial class DataMigrationRequest { public bool IsFromStartup { get; set; } }

    public partial class FetchEntityStatisticRequest
    {
        /// <summary>"2" department, "3" local group, "4" role.</summary>
        public string FilterBy { get; set; }
        /// <summary>The id of the department, local group or role that FilterBy names.</summary>
        public string FilterOption { get; set; }
        /// <summary>The contact types asked for, separated by '|'.</summary>
        public string Condition { get; set; }
    }

    public partial class FetchEntityStatisticResponse
    {
        public CoreEntityStatisticDto PhoneStatisticDto { get; set; }
        public CoreEntityStatisticDto EmailDto { get; set; }
        public CoreEntityStatisticDto LetterStatisticDto { get; set; }
        public CoreEntityStatisticDto CounterStatisticDto { get; set; }
        public CoreEntityStatisticDto ChatStatisticDto { get; set; }
        public CoreEntityStatisticDto FacebookDto { get; set; }
        public CoreEntityStatisticDto TwitterDto { get; set; }
        public CoreEntityStatisticDto WhatsAppDto { get; set; }
        public CoreEntityStatisticDto CallbackNoteStatisticDto { get; set; }
        public CoreEntityStatisticDto TicketStatisticDto { get; set; }
    }

    public partial class FetchEmploeeWiseEntityStatisticRequest
    {
        /// <summary>"2" department, "3" local group, "4" role.</summary>
        public string FilterBy { get; set; }
        /// <summary>The id of the department, local group or role that FilterBy names.</summary>
        public string FilterOption { get; set; }
        /// <summary>The contact types asked for, separated by '|'.</summary>
        public string Condition { get; set; }
    }

    public partial class FetchEmploeeWiseEntityStatisticResponse
    {
        public List<EmployeeWiseEntityStatisticsDto> EmployeeWiseEntityStatisticsDtos { get; set; }
    }

    public partial class MakeFavouriteRequest
    {
        public FavouriteDto FavouriteDto { get; set; }
        /// <summary>New adds the favourite, Delete removes it.</summary>
        public RecordOperationMode Mode { get; set; }
    }

    public partial class GetEntityHistoryRequest
    {
        public string ObjectType { get; set; }
        public string ObjectId { get; set; }
        public string ObjectSource { get; set; }
        /// <summary>The private field keys (such as '|ADDRESS|') whose history is left out.</summary>
        public string PrivateFields { get; set; }
    }

    public partial class GetEntityHistoryResponse
    {
        public List<EntityHistoryDto> History { get; set; }
    }

    public partial class MergeLetterTemplateRequest
    {
        /// <summary>The person or organization whose fields fill the template.</summary>
        public BaseDto MergeTemplateData { get; set; }
        public EntityFqdn MergeTemplateType { get; set; }
        public DocumentFormat CreateAs { get; set; }
        public string LetterTemplateId { get; set; }
    }

    public partial class MergeLetterTemplateResponse
    {
        public string DownloadTicketId { get; set; }
        public string FileName { get; set; }
    }

    public partial class SearchAuditLogRequest
    {
        public SearchDto SearchDto { get; set; }
    }

    public partial class SearchAuditLogResponse
    {
        public List<MessageLogDto> MessageLogDtoList { get; set; }
    }

    public partial class SearchFavouriteResponse
    {
        public List<FavouriteDto> FavouriteDtoList { get; set; }
    }

    public partial class SearchMostSelectedRequest
    {
        public MostSelectedType SearchBy { get; set; }
    }

    public partial class SearchMostSelectedResponse
    {
        public List<MostSelectedDto> MostSelectedDtoList { get; set; }
        public MostSelectedType MostSelectedResponseType { get; set; }
    }
}

namespace Dorneno.Kcs.SystemComponents.Messages
{
    public partial class SummarizeDocumentRequest
    {
        /// <summary>The text of the document to summarize.</summary>
        public string Document { get; set; }
    }

    public partial class SummarizeDocumentResponse
    {
        public string SummarizedContent { get; set; }
        public bool Success { get; set; }
        public string ErrorMessage { get; set; }
    }
}
