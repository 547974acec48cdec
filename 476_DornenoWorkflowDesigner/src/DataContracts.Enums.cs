/*
 * Defines the sbyte-backed enumerations that the workflow designer client and its WCF service
 * exchange as data contracts. They cover field and operator kinds for conditions, link kinds and
 * how links are handled, forwarded and distributed, computer-action call methods and standard
 * actions, client/server object states, and property editor kinds. Every member carries
 * EnumMember, so DataContractSerializer writes the member name rather than its number. Renaming a
 * member changes the wire format, and a value that matches no member cannot be serialized.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Dorneno.Workflow.Designer
{
    /// <summary>
    /// Numbering starts at 1, so default(FieldType), the value of an unassigned field, is 0 and
    /// matches no member.
    /// </summary>
    [DataContractAttribute()]
    public enum FieldType : sbyte
    {
        [EnumMember]
        FieldTypeText = 1,

        [EnumMember]
        FieldTypeNum = 2,

        [EnumMember]
        FieldTypeDate = 3,

        [EnumMember]
        FieldTypeBoolean = 4
    }

    /// <summary>
    /// Values mix explicit and implicit numbering. StartPoint follows Unknown = -1 and so is 0,
    /// EndPoint and WaitPoint are 3 and 4, SetProcessed and ComputerAction are 8 and 9, and the
    /// four decision kinds run from 20 to 23. Inserting a member after an explicit value shifts
    /// every implicit value that follows it.
    /// </summary>
    [DataContractAttribute()]
    public enum LinkTypes : sbyte
    {
        [EnumMember]
        Unknown = -1,

        [EnumMember]
        StartPoint,

        [EnumMember]
        Action = 2,

        [EnumMember]
        EndPoint,

        [EnumMember]
        WaitPoint,

        [EnumMember]
        Collector = 7,

        [EnumMember]
        SetProcessed,

        [EnumMember]
        ComputerAction,

        [EnumMember]
        ChecklistDecision = 20,

        [EnumMember]
        SubWorkflowDecision,

        [EnumMember]
        ManualDecision,

        [EnumMember]
        AutomaticDecision
    }

    [DataContractAttribute()]
    public enum OperatorTypes : sbyte
    {
        [EnumMember]
        Equals = 0,

        [EnumMember]
        DoesNotEqualsTo = 1,

        [EnumMember]
        IsAlike = 2,

        [EnumMember]
        IsEmpty = 3,

        [EnumMember]
        IsNotEmpty = 4,

        [EnumMember]
        GreaterThan = 5,

        [EnumMember]
        GreaterOrEqualTo = 6,

        [EnumMember]
        LessThan = 7,

        [EnumMember]
        LessOrEqualTo = 8
    }

    [DataContractAttribute()]
    public enum ComputerActionCallMethods : sbyte
    {
        [EnumMember]
        Default = 0,

        [EnumMember]
        Website = 1,

        [EnumMember]
        WebService = 2,

        [EnumMember]
        StandardAction = 3
    }

    /// <summary>
    /// Like FieldType, this starts at 1, so 0, the default, is not a member.
    /// </summary>
    [DataContractAttribute()]
    public enum WFStartType : sbyte
    {
        [EnumMember]
        Synchronous = 1,
        
        [EnumMember]
        Asynchronous = 2
    }

    [DataContractAttribute()]
    public enum CompositeOperator : sbyte
    {
        [EnumMember]
        None = 0,

        [EnumMember]
        And = 1,

        [EnumMember]
        Or = 2
    }

    [DataContractAttribute()]
    public enum ConditionState : sbyte
    {
        [EnumMember]
        Empty = 0,

        [EnumMember]
        New = 1,

        [EnumMember]
        Unchanged = 2,

        [EnumMember]
        Deleted = 3
    }

    /// <summary>
    /// Unknown is -1, so default(ObjectState) is ChangedOnClient (0), not Unknown.
    /// </summary>
    [DataContractAttribute()]
    public enum ObjectState : sbyte
    {
        /// <summary>
        /// The state is not known.
        /// </summary>
        [EnumMember]
        Unknown = -1,

        /// <summary>
        /// The object state has changed on the client.
        /// </summary>
        [EnumMember]
        ChangedOnClient = 0,

        /// <summary>
        /// The object state has loaded on the client.
        /// </summary>
        [EnumMember]
        LoadedOnClient = 1,

        /// <summary>
        /// The object state has saved on the server.
        /// </summary>
        [EnumMember]
        SavedOnServer = 2,

        /// <summary>
        /// The object state has validated on the client.
        /// </summary>
        [EnumMember]
        ValidatedOnClient = 3
    }

    /// <summary>
    /// Types possible for filter.
    /// </summary>
    [DataContractAttribute()]
    public enum AutomaticDecisionFilterTypes : sbyte
    {
        /// <summary>
        /// Neither member has an explicit value, so ItemProfile is 0 and XSDSchema is 1.
        /// </summary>
        [EnumMember]
        ItemProfile,

        [EnumMember]
        XSDSchema
    }

    /// <summary>
    /// Values are explicit from 0 to 5, so default(DistributionTypes) is SpreadEvenly.
    /// </summary>
    [DataContractAttribute()]
    public enum DistributionTypes : sbyte
    {
        [EnumMember]
        SpreadEvenly = 0,

        [EnumMember]
        EmptiestQuery = 1, 

        [EnumMember]
        PreviousHandler = 2,

        [EnumMember]
        Manual = 3,

        [EnumMember]
        Everyone = 4,

        [EnumMember]
        AssignToUserRole = 5
   }

    [DataContractAttribute()]
    public enum WFLinkHandlingTypes : sbyte
    {
        [EnumMember]
        UserAsHandler = 0,

        [EnumMember]
        HandlerFromMainItem = 1,

        [EnumMember]
        UserRoleAsHandler = 2,

        [EnumMember]
        HandlerFromPreviousLink = 3,

        [EnumMember]
        UserRoleFromMainItem = 4
    }

    [DataContractAttribute()]
    public enum WFLinkForwardTypes : sbyte
    {
        [EnumMember]
        No = 0,

        [EnumMember]
        Unlimited = 1, 

        [EnumMember]
        WithinRole = 2
   }

    [DataContractAttribute()]
    public enum StandardActionTypes : sbyte
    {
        /// <summary>
        /// Members are numbered implicitly from 0 to 3 in declaration order, so reordering them
        /// changes their numeric values.
        /// </summary>
        [EnumMember]
        CreateMergeFile,

        [EnumMember]
        CreateHTMLEmailing, 

        [EnumMember]
        ChangeSingleFieldValue,

        [EnumMember]
        CreateItemAndStartWorkflow
    }

    /// <summary>
    /// The members after Default take implicit values from 1 to 6 in declaration order.
    /// </summary>
    [DataContract]
    public enum EditorType : sbyte
    {
        [EnumMember]
        Default = 0,
        [EnumMember]
        DropDownEditor,
        [EnumMember]
        DecisionGridEditor,
        [EnumMember]
        ComputerActionEditor,
        [EnumMember]
        MultiTypeEditor,
        [EnumMember]
        TreeViewEditor,
        [EnumMember]
        WaitingPointActionEditor

    }
}
