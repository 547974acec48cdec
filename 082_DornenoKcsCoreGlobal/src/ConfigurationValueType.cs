namespace Dorneno.Kcs.Core.Global
{
    /// <summary>
    /// The kind of value an application setting or handler configuration variable holds, which
    /// decides how the value is edited and read. Stored by name in configuration files.
    /// </summary>
    public enum ConfigurationValueType
    {
        String,
        Text,
        Boolean,
        Integer,
        Number,
        Double,
        Password,
        Encrypted,
        Xml,
        Xslt,
        Html,
        Json,
        List,
        StringList,
        DropDownList,
        Enum,
        Url,
        Date,
        DateTime,
        Time,
        Guid,
        LoggingLevel,
        StringExistingFile,
        XPathExpression,
        ConnectionString,
        LabelType,
        HandlerType,
        FieldMapping,
        ENTITY,
        CONTACTQUESTION,
        CONTACTANSWER,
        CONTACTQUESTIONANSWERRELATIONSHIP,
        LookupValue,
        NegativeDecimalNumber,
        YesNo,
        Decoslog_6934,
        WidgetStyleConf,
        WidgetSourceConf,
        TextType = Text,
        BooleanType = Boolean,
        IntegerType = Integer,
        INTEGER = Integer,
        BOOLEAN = Boolean,
        STRING = String,
        PARAMETER,
        MultipleStrings,
        RssFeeds
    }
}
