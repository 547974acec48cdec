/*
 * Wraps a configured BaseWebClient to search, download and upload documents on the InProces web
 * service. Searches fill URL templates from HandlerSettings with a case or document number,
 * download JSON and map it to DocumentDto or FileDocumentDto through the private To* helpers. A
 * failed search returns an empty list or null, while DownloadFile and AddDocument let exceptions
 * propagate. Each instance builds one web client in its constructor, with headers, credentials and
 * an optional impersonation header, and releases it in Dispose. Callers therefore dispose it after
 * use, as the download handler does with a using block.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Documents.Dtos;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web;

namespace Dorneno.Kcs.Documents.InProces
{
    internal class InProcesClient : IDisposable
    {
        private ILog _logger;
        private BaseWebClient _webClient;
        private string _loginName;

        internal InProcesClient(string loginName)
        {
            _loginName = loginName;
            _logger = LogManager.GetLogger(typeof(InProcesClient));
            // Headers and credentials are fixed once here, so later settings changes do not reach
            // an existing instance; only the client certificate is looked up per request.
            Initialize();
        }

        internal List<DocumentDto> SearchByCaseId(string caseNumber)
        {
            List<DocumentDto> documentDtoList = new List<DocumentDto>();
            // Failures, including a missing template key or an HTTP error, are logged and leave
            // the empty list.
            try
            {
                _logger.Debug("Searching document by case number");
                // The case number replaces {CASEID} verbatim without URL escaping; for example a
                // template ending in "/cases/{CASEID}" with "A-17" ends in "/cases/A-17".
                var requestUrl = HandlerSettings.SearchDocumentListUrl.Replace("{CASEID}", caseNumber);
                var responseJson = _webClient.DownloadString(requestUrl);
                documentDtoList = ToDocumentDtoList(responseJson);
            }
            catch (Exception ex) { _logger.Error(ex); }
            return documentDtoList;
        }

        internal DocumentDto SearchById(string documentNumber)
        {
            DocumentDto documentDto = null;
            try
            {
                // The number is upper-cased before it replaces {ID}, and a null number throws
                // inside the try, so the method returns null.
                var requestUrl = HandlerSettings.SearchDocumentDetailUrl.Replace("{ID}", documentNumber.ToUpperInvariant());
                _logger.DebugFormat("Searching document by number: {0}", requestUrl);
                var responseJson = _webClient.DownloadString(requestUrl);
                // A response of 10 characters or fewer, such as "{}" or "null", counts as no
                // result.
                if (!string.IsNullOrEmpty(responseJson) && responseJson.Length > 10)
                {
                    var responseObject = JsonConvert.DeserializeObject<JObject>(responseJson);
                    _logger.Debug("Found result: 1");
                    documentDto = ToDetailDocumentDto(responseObject);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                if (ex.InnerException != null)
                {
                    _logger.Error(ex.InnerException);
                }
            }
            return documentDto;
        }

        internal List<DocumentDto> Search(SearchDto searchDto)
        {
            List<DocumentDto> documentDtos = new List<DocumentDto>();
            // Only the first string criterion is checked, and only an ID or IDENTIFICATION
            // criterion runs a search; any other search returns an empty list.
            if (searchDto != null && searchDto.StringCriteriaList != null && searchDto.StringCriteriaList.Any())
            {
                if (searchDto.StringCriteriaList[0].Name == "DORNENO.KCS.DOCUMENTS.DTOS.DOCUMENTDTO.ID" ||
                    searchDto.StringCriteriaList[0].Name == "DORNENO.KCS.DOCUMENTS.DTOS.DOCUMENTDTO.IDENTIFICATION")
                {
                    var documentDto = SearchById(searchDto.StringCriteriaList[0].Value);
                    if (documentDto != null)
                    {
                        documentDtos.Add(documentDto);
                    }
                }
            }
            return documentDtos;
        }

        internal List<FileDocumentDto> SearchFileById(string documentNumber)
        {
            List<FileDocumentDto> fileDocumentDtoList = new List<FileDocumentDto>();
            try
            {
                _logger.Debug("Searching file by document number");
                // Unlike SearchById, the number is not upper-cased here.
                var requestUrl = HandlerSettings.SearchFileListUrl.Replace("{ID}", documentNumber);
                var responseJson = _webClient.DownloadString(requestUrl);
                fileDocumentDtoList = ToFileDocumentDtoList(responseJson);
            }
            catch (Exception ex) { _logger.Error(ex); }
            return fileDocumentDtoList;
        }

        internal DownloadTicket DownloadFile(string fileName, string filePath, string sessionId)
        {
            DownloadTicket downloadTicket = null;
            // The path is appended after one slash, so base "B" and path "a/b.pdf" give
            // "B/a/b.pdf".
            var downloadUrl = HandlerSettings.FileDownloadUrl + "/" + filePath;
            _logger.DebugFormat("Downloading file through URL: {0}", downloadUrl);
            // The base gets exactly one trailing slash so IsBaseOf compares against the folder.
            // Uri resolves dot segments in downloadUri, so a path such as "../x" that climbs out
            // of the base fails the check and throws.
            var baseUri = new Uri(HandlerSettings.FileDownloadUrl.TrimEnd('/') + "/");
            var downloadUri = new Uri(downloadUrl);
            if (!baseUri.IsBaseOf(downloadUri))
            {
                throw new ArgumentException("File path is outside the configured download location", "filePath");
            }
            // HTTP errors raise WebException, which is not caught here, so the download handler's
            // catch reports them.
            var downloadedFile = _webClient.DownloadData(downloadUri);
            if (downloadedFile != null)
            {
                downloadTicket = DownloadTicket.CreateFromByteArray(downloadedFile, sessionId, fileName, "");
            }
            return downloadTicket;
        }

        internal void AddDocument(string filename, string caseId, string title, string logonName)
        {
            // Only the title is escaped; caseId and logonName go in verbatim, and a null one
            // simply removes its placeholder.
            var uploadHandler = HandlerSettings.UploadFileUrl.Replace("{CASEID}", caseId)
                                                             .Replace("{TITLE}", Uri.EscapeDataString(title ?? string.Empty))
                                                             .Replace("{HANDLER}", logonName);
            _logger.DebugFormat("Configured URL: {0}", uploadHandler);
            // The template must contain '?', because without it Split yields one element and index
            // 1 throws.
            var queryParams = HttpUtility.ParseQueryString(uploadHandler.Split('?')[1]);
            // ParseQueryString decodes each value, so it is escaped again before WebClient appends
            // it to the upload address. QueryString belongs to the instance and keeps values from
            // earlier calls.
            foreach (var key in queryParams.AllKeys)
            {
                _webClient.QueryString.Add(key, Uri.EscapeDataString(queryParams[key] ?? string.Empty));
                _logger.DebugFormat("Key: {0} Value: {1}", key, queryParams[key]);
            }
            // The query part is cut off at the first '?' because QueryString now carries it.
            var uploadFileUrl = uploadHandler.Substring(0, uploadHandler.IndexOf("?"));
            _logger.DebugFormat("upload URL: {0}", uploadFileUrl);
            // UploadFile posts the local file at filename as a multipart form, and exceptions are
            // not caught.
            _webClient.UploadFile(uploadFileUrl, filename);
        }

        #region Tools
        private void Initialize()
        {
            _webClient = new BaseWebClient();
            _webClient.Headers.Clear();
            _webClient.Encoding = System.Text.Encoding.UTF8;
            // Default credentials answer integrated authentication challenges with the process
            // identity, alongside any Basic header set below.
            _webClient.UseDefaultCredentials = true;
            _webClient.Headers.Add(HttpRequestHeader.ContentType, "application/json; charset=utf-8");
            _webClient.Headers.Add(HttpRequestHeader.UserAgent, "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 6.1; Trident/4.0; SLCC2; .NET CLR 2.0.50727; .NET CLR 3.5.30729; .NET CLR 3.0.30729; Media Center PC 6.0; InfoPath.2; .NET4.0C; .NET4.0E)");

            // Basic authentication is added only when both values are set; "user:password" is
            // ASCII-encoded and then base64, so for example "a:b" becomes "YTpi".
            if (!string.IsNullOrEmpty(HandlerSettings.UserName) && !string.IsNullOrEmpty(HandlerSettings.Password))
            {
                var usernameandPassword = System.Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(HandlerSettings.UserName + ":" + HandlerSettings.Password));
                _webClient.Headers[HttpRequestHeader.Authorization] = string.Format("Basic {0}", usernameandPassword);
            }

            // Only the search-list URL decides the TLS setup, and a missing key for it makes the
            // constructor throw. Because the setup is process-wide, the other URLs are covered
            // too.
            if (HandlerSettings.SearchDocumentListUrl.StartsWith("https", StringComparison.OrdinalIgnoreCase))
            {
                _webClient.IgnoreCertification();
            }

            // The login name is lower-cased, so a null login name throws here when impersonation
            // is on.
            if (HandlerSettings.UseImpersonation)
            {
                _logger.DebugFormat("Added impersonationname: {0}", _loginName.ToLowerInvariant());
                _webClient.Headers.Add("impersonationname", _loginName.ToLowerInvariant());
            }
        }

        /// <summary>
        /// Maps one detail object; Id and Identification both come from "sleutel", and dates are
        /// set only when their field is present.
        /// </summary>
        private DocumentDto ToDetailDocumentDto(JObject documentObject)
        {
            DocumentDto documentDto = null;
            if (documentObject != null)
            {
                documentDto = new DocumentDto();
                documentDto.Identification = documentObject["sleutel"]?.ToString();
                documentDto.Id = documentDto.Identification;
                documentDto.Description = documentObject["betreft"]?.ToString();
                if (documentObject["_creation_date"] != null)
                {
                    documentDto.ReceivedDate = ToDateTime(documentObject["_creation_date"].ToString());
                }
                if (documentObject["afhandelingsdatum"] != null)
                {
                    documentDto.EndDate = ToDateTime(documentObject["afhandelingsdatum"].ToString());
                }
                // <br/> markers are removed from the afzender text.
                documentDto.PrimarySubjectName = documentObject["afzender"]?.ToString().Replace("<br/>", "");

                if (documentObject["eerstebehandelaar"] != null)
                {
                    // eerstebehandelaar may be an array or a single value: an array uses its first
                    // element, while a plain value has no children and is used whole. An empty
                    // array gives "[]", which ToHandlerName returns unchanged.
                    var firstHandler = documentObject["eerstebehandelaar"].ToArray();
                    if (firstHandler.Length > 0)
                    {
                        documentDto.HandlerName = ToHandlerName(documentObject["eerstebehandelaar"][0]?.ToString());
                    }
                    else
                    {
                        documentDto.HandlerName = ToHandlerName(documentObject["eerstebehandelaar"]?.ToString());
                    }
                }

                // The namespace contains ".InProces", which is the marker the download handler
                // looks for in ObjectSource.
                documentDto.ObjectSource = GetType().Namespace;
            }
            return documentDto;
        }

        /// <summary>
        /// List entries are marked Partial, unlike detail results, and both Subject and Description
        /// come from doeldocumenttitel.
        /// </summary>
        private DocumentDto ToDocumentDto(JObject documentObject)
        {
            DocumentDto documentDto = null;
            if (documentObject != null)
            {
                documentDto = new DocumentDto();
                documentDto.Id = documentObject["doeldocumentnummer"]?.ToString();
                documentDto.Identification = documentDto.Id;
                documentDto.Subject = documentObject["doeldocumenttitel"]?.ToString();
                documentDto.Description = documentObject["doeldocumenttitel"]?.ToString();
                documentDto.PrimarySubjectName = documentObject["doelauteurfullname"]?.ToString();
                documentDto.ContentType = documentObject["doeldocumenttype"]?.ToString();
                documentDto.HandlerName = ToHandlerName(documentObject["laatstgewijzigddoor"]?.ToString());

                if (documentObject["doeldocumentdatum"] != null)
                {
                    documentDto.ReceivedDate = ToDateTime(documentObject["doeldocumentdatum"].ToString());
                }
                if (documentObject["doelcreatiedatum"] != null)
                {
                    documentDto.CreationDate = ToDateTime(documentObject["doelcreatiedatum"].ToString());
                }

                documentDto.Partial = true;
                documentDto.ObjectSource = GetType().Namespace;
            }
            return documentDto;
        }

        private List<DocumentDto> ToDocumentDtoList(string jsonResult)
        {
            List<DocumentDto> documentDtoList = new List<DocumentDto>();
            // The response must be a JSON array, otherwise deserializing throws and SearchByCaseId
            // logs it.
            if (!string.IsNullOrEmpty(jsonResult) && jsonResult.Length > 10)
            {
                var responseObject = JsonConvert.DeserializeObject<JArray>(jsonResult);
                if (responseObject != null && responseObject.Any())
                {
                    _logger.DebugFormat("Found doucment result: {0}", responseObject.Count);
                    foreach (var responseRecord in responseObject)
                    {
                        var doc = ToDocumentDto(responseRecord.ToObject<JObject>());
                        if (doc != null)
                        {
                            documentDtoList.Add(doc);
                        }
                    }
                }
                else
                {
                    _logger.Warn("No document(s) found in response");
                }
            }

            if (documentDtoList.Any())
            {
                // OrderBy is stable, so documents with equal ReceivedDate keep the response order.
                documentDtoList = documentDtoList.OrderBy(c => c.ReceivedDate).ToList();
            }

            return documentDtoList;
        }

        private List<FileDocumentDto> ToFileDocumentDtoList(string jsonResult)
        {
            List<FileDocumentDto> fileDocumentDtoList = new List<FileDocumentDto>();
            if (!string.IsNullOrEmpty(jsonResult) && jsonResult.Length > 10)
            {
                // A file list arrives as one object whose bijlage* fields are parallel arrays, one
                // position per attachment.
                var responseObject = JsonConvert.DeserializeObject<JObject>(jsonResult);
                if (responseObject != null)
                {
                    if (responseObject["bijlagenaam"] != null)
                    {
                        // Each pass asks for the index equal to the current count and stops at the
                        // first null. For example, three names give indexes 0, 1 and 2 and stop at
                        // 3. A failure at any index also returns null and drops the later files.
                        while (true)
                        {
                            var fileDoc = ToFileDocumentDto(responseObject, fileDocumentDtoList.Count);
                            if (fileDoc == null)
                            { break; }

                            fileDocumentDtoList.Add(fileDoc);
                        }
                    }
                }
                else
                {
                    _logger.Warn("No file(s) found in response");
                }
            }
            if (fileDocumentDtoList.Any())
            {
                fileDocumentDtoList = fileDocumentDtoList.OrderBy(c => c.FileName).ToList();
            }
            return fileDocumentDtoList;
        }

        private FileDocumentDto ToFileDocumentDto(JObject fileDocument, int index)
        {
            FileDocumentDto fileDocumentDto = null;
            try
            {
                // Count() gives the length of the bijlagenaam array, while a plain string value
                // has no children and produces no file.
                if (fileDocument != null && fileDocument["bijlagenaam"] != null && fileDocument["bijlagenaam"].Count() > index)
                {
                    fileDocumentDto = new FileDocumentDto();
                    // Ids add a 1-based position to sleutel, so key "K" gives "K.1", "K.2" and so
                    // on.
                    fileDocumentDto.Id = fileDocument["sleutel"]?.ToString() + "." + (index + 1).ToString();
                    fileDocumentDto.FileName = (string)fileDocument["bijlagenaam"]?[index];
                    // The other arrays are read at the same position, and one shorter than
                    // bijlagenaam throws, which is caught and ends the list; a missing field only
                    // gives null.
                    fileDocumentDto.ContentType = (string)fileDocument["bijlagecontenttype"]?[index];
                    fileDocumentDto.Description = (string)fileDocument["bijlageomschrijving"]?[index];

                    if (fileDocument["bijlagedatumtijd"] != null)
                    {
                        fileDocumentDto.CreationDate = ToDateTime((string)fileDocument["bijlagedatumtijd"]?[index]);
                    }
                    fileDocumentDto.Path = (string)fileDocument["bijlageurl"]?[index];
                    fileDocumentDto.ObjectSource = GetType().Namespace;
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return fileDocumentDto;
        }

        /// <summary>
        /// Returns the text between the first '=' and the next '/', trimmed, so "cn=A B/ou=C" gives
        /// "A B"; text without '=' comes back unchanged.
        /// </summary>
        private string ToHandlerName(string handlerName)
        {
            var value = handlerName;
            if (!string.IsNullOrEmpty(handlerName))
            {
                var resultArray = handlerName.Split(new char[] { '=' });
                if (resultArray.Length > 1)
                {
                    resultArray = resultArray[1].Split(new char[] { '/' });
                    value = resultArray[0].Trim();
                }
            }
            return value;
        }

        /// <summary>
        /// Tries a normal date parse first and then reads the text as Unix milliseconds, so "1000"
        /// gives one second after the epoch with Kind Unspecified. Empty or unconvertible text
        /// gives DateTime.MinValue.
        /// </summary>
        private DateTime ToDateTime(string dateTime)
        {
            DateTime dateTimeValue = DateTime.MinValue;
            try
            {
                if (!string.IsNullOrEmpty(dateTime) && !DateTime.TryParse(dateTime, out dateTimeValue))
                { dateTimeValue = DateTimeOffset.FromUnixTimeMilliseconds(Convert.ToInt64(dateTime)).DateTime; }
            }
            catch (Exception ex) { _logger.Error(ex); }
            return dateTimeValue;
        }

        /// <summary>
        /// Disposes the web client, after which the instance must not be used.
        /// </summary>
        public void Dispose()
        {
            if (_webClient != null)
            {
                _webClient.Dispose();
            }
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
