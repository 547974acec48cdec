// The names that the action types read from the published case type (its elements and attributes), the strings they
// take their names from and the column of the decision-making action types: declared in no file, written from ActionType.
namespace Dorneno.Ztc.D5SyncCore
{
    public static class Constants
    {
        public const string sId = "Id";
        public const string sDescription = "Description";
        public const string sRemarks = "Remarks";
        public const string sSequence = "Sequence";
        /// <summary>The column of DecisionMakingActionTypes.xml that holds the catalogue's id of the action type.</summary>
        public const string sZtcActionID = "ZTCACTIONID";
        /// <summary>The strings (Global.LoadString) that name a status's and a result's checklist action type.</summary>
        public const string sStatusChecklistActionType = "STATUSCHECKLISTACTIONTYPE";
        public const string sResultChecklistActionType = "RESULTCHECKLISTACTIONTYPE";

        public static class XMLElements
        {
            public const string sCaseType = "CaseType";
            public const string sStatusses = "Statusses";
            public const string sStatus = "Status";
            public const string sResults = "Results";
            public const string sResult = "Result";
            public const string sChecklists = "Checklists";
            public const string sChecklist = "Checklist";
            public const string sChecks = "Checks";
            public const string sCheck = "Check";
        }

        public static class XMLAttributes
        {
            public const string sHandleAction = "HandleAction";
        }
    }
}
