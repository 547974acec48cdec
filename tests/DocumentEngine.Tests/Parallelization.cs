// The test classes run one after another: under Mono, MySql.Data's connection type fails to initialise (BadImageFormatException,
// "Method has zero rva") when several classes open their first connection at the same moment.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
