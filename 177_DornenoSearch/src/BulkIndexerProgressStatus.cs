/*
 * States a bulk indexing run reports, from not started to completed or error.
 */
namespace Dorneno.Search
{
    public enum BulkIndexerProgressStatus { NotStarted, Started, Running, Completed, Error }
}
