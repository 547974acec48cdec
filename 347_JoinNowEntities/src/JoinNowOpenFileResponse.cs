/*
 * Returns an opened file's document id, local path and dialog result.
 */
namespace JoinNow.Entities
{
    public class JoinNowOpenFileResponse
    {
        public string DocId { get; set; }

        public string LocalFilePath { get; set; }

        public int DialogResult { get; set; }
    }
}
