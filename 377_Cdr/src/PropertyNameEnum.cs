/// <summary>
/// Names of the log4net global context properties set at start.
/// </summary>
public enum PropertyNameEnum
{
    CustomerId,
    InstanceId,
    EnvironmentId
}
