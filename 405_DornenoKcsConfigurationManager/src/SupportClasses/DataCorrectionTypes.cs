using System.Collections.Generic;

namespace Dorneno.Kcs.Configuration.Manager
{
    /// <summary>
    /// The data corrections the data correction tool offers.
    /// </summary>
    internal enum DataCorrectionArea
    {
        CorrectContentTypeTask,
        CorrectAutoSaveContactHistory,
        CorrectPhoneNumberRecognition,
        CorrectRequiredCallbackDateTask,
        CorrectNameProductFAQ,
        CorrectManualLinkUnlink,
        CorrectMessageNotification,
        ConvertQuickLinkToLink,
        ConvertQuestionAnswerToXml,
        CorrectPropertyFQDN,
        CorrectThemeImagePath
    }

    /// <summary>
    /// The places where department ids are corrected.
    /// </summary>
    internal enum DepartmentIdCorrectionArea
    {
        CorrectInDepartmentAndEmploye,
        CorrectInReportEmployee,
        CorrectInTaskHandler,
        CorrectInTicketHandler,
        CorrectInReportTaskHandler,
        CorrectInNotificationMessageEntity,
        CorrectInNotificationMessageHandlerEntity
    }

    /// <summary>
    /// The outcome of a data correction check or run.
    /// </summary>
    internal enum DataCorrectionResult
    {
        Success,
        Failed,
        Error
    }

    /// <summary>
    /// A table of the expected database layout, with its key and indexed fields.
    /// </summary>
    internal class Table
    {
        internal string Name { get; set; }

        internal List<Field> Fields { get; set; }
    }

    /// <summary>
    /// A column: its table and database, whether it is the key or indexed, and the foreign key it
    /// carries (constraint, foreign table and field).
    /// </summary>
    internal class Field
    {
        internal string Database { get; set; }

        internal string Table { get; set; }

        internal string Name { get; set; }

        internal bool IsPrimaryKey { get; set; }

        internal bool IsIndexed { get; set; }

        internal string ForeignTable { get; set; }

        internal string ForeignField { get; set; }

        internal string Constraint { get; set; }
    }

    /// <summary>
    /// A table whose columns hold user or group ids for the AD conversion tools; a table with
    /// multiple values holds the ids inside longer text. Shown by its name in the table lists.
    /// </summary>
    internal class DbTableInfo
    {
        internal DbTableInfo(string tableName, List<string> columns, bool hasMultipleValues = false)
        {
            TableName = tableName;
            Columns = columns;
            HasMultipleValues = hasMultipleValues;
        }

        internal string TableName { get; private set; }

        internal List<string> Columns { get; private set; }

        internal bool HasMultipleValues { get; private set; }

        public override string ToString()
        {
            return TableName;
        }
    }

    /// <summary>
    /// Where handler settings are imported from: the components folder of a new installation, or
    /// the folders the configuration tool is run from.
    /// </summary>
    public enum ImportLocationPath
    {
        NewBuildInstall,
        ConfigUtility
    }
}
