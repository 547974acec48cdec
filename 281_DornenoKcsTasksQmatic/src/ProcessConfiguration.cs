namespace Dorneno.Kcs.Tasks.Qmatic
{
    /// <summary>
    /// The kinds of deployment whose related searches the connector answers.
    /// </summary>
    public enum DeploymentType
    {
        Kcs,
        OfpAllCases
    }

    /// <summary>
    /// The deployment this connector runs in. No file names a setting or licence that makes it
    /// another kind, so it is the KCS deployment, whose results are tasks.
    /// </summary>
    public static class ProcessConfiguration
    {
        public static DeploymentType DeploymentType
        {
            get { return DeploymentType.Kcs; }
        }
    }
}
