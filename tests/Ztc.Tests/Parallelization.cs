// The test classes run one after another: under Mono, MySql.Data's connection type fails to initialise when several
// classes open their first connection at the same moment, and the case type sync keeps its state in statics.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
