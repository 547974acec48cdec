namespace Dorneno.Kcs.Core.Global
{

    // The enum name signifies the name of the class (i.e. PersonRestService in the Message namespace using message ClassType = Dorneno.Kcs.Core.Entities.Integrated.Person and ClassType = Message)

    public enum ClassType
    {
        /// <summary>
        /// General is 0 and so the default for an unset class type.
        /// </summary>
        General,
        Entity,
        Dto,
        Message,
        MessageHandler,
        Configuration,
        Validation,
        ApplicationSettings,
        MasterPrivileges,
        PrimaryEntity,
        ClassArray,
        Class,
        DTO,
        Data,
        File,
        Otl,
        POJO,
        References,
        Response,
        Table,
        Physical,
        ChContactMoment,
        ChContactObject,
        Model,
        Structure,
        Detailed,
        Object,
        ENTITY,
        VALUE_OBJECT,
        Internal,
        NonEntityMessage,
        Element,
        DataObject,
        HANDLERSETTING,
        Subtask,
        SubtaskHelper,
        Case,
        ChildTable,
        Product,
        STRUCT,
        EntityWithoutTransaction,
        ServiceResult,
        Handler,
        SettingsDto,
        Core,
        ConfigurationValues,
        Others,
        PUBLIC_SCHEMA,
        Handlers
    }
}
