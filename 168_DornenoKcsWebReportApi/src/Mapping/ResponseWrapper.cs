namespace Dorneno.Kcs.Web.ReportApi.Mapping
{
    /// <summary>
    /// A single value answered by the API (the token of api/token), wrapped as { "Data": value }.
    /// </summary>
    public class ResponseWrapper<T>
    {
        public ResponseWrapper(T data)
        {
            Data = data;
        }

        public T Data { get; set; }
    }
}
