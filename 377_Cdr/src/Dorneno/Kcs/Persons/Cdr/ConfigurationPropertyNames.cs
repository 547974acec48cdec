namespace Dorneno.Kcs.Persons.Cdr
{
    /// <summary>
    /// Names of the handler settings of this component.
    /// </summary>
    public enum ConfigurationPropertyNames
    {
        HANDLERENABLED,
        IAMRESPONSIBLEFORADDOPERATION,
        RESULTPERRESPONSE,
        LOGGINGLEVEL
    }
}
