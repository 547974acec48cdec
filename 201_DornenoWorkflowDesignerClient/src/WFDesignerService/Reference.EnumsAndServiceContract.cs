/*
 * Declares the client-side WCF contract for the workflow designer service: a set of data-contract
 * enums and the IWFDesignerService service interface whose operations send and return them. Every
 * enum is backed by sbyte, and each member carries EnumMemberAttribute without an explicit Value.
 * DataContractSerializer therefore writes each value as its member name, so the names and contract
 * namespaces must match the server's exactly, while the numeric values matter only in client code.
 * Values are sent to the server through the interface's Begin/End pairs. Each call starts with a
 * Begin method that takes an AsyncCallback and a state object, and its result is read by passing
 * the returned IAsyncResult to the matching End method.
 */
namespace Dorneno.Workflow.Designer.Client.WFDesignerService {
    /// <summary>
    /// Kinds of workflow link; the interface's GetWorkflowLinkFromType operation takes one of
    /// these. The backing type is signed so that Unknown can be -1. The values are not contiguous:
    /// 1, 5, 6 and 10 through 19 have no member. A cast such as (LinkTypes)5 still compiles, but
    /// DataContractSerializer cannot write it, because only declared EnumMember values are
    /// serializable. Check with Enum.IsDefined before sending a value built from a number.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="LinkTypes", Namespace="http://schemas.datacontract.org/2004/07/Dorneno.Workflow.Designer")]
    public enum LinkTypes : sbyte {
        
        /// <summary>
        /// default(LinkTypes) is 0, which is StartPoint, not this member. A field that is never
        /// assigned therefore reads as StartPoint, and Unknown appears only when it is set
        /// explicitly or when the serialized name "Unknown" is read back.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = -1,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        StartPoint = 0,
        
        /// <summary>
        /// The numeric value 2 is used only inside the client. On the wire this member travels as
        /// the text "Action", so renumbering it would not change what the server receives, but
        /// renaming it would.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Action = 2,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        EndPoint = 3,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        WaitPoint = 4,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Collector = 7,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        SetProcessed = 8,
        
        /// <summary>
        /// Computer-action links are described further through GetComputerActionProperties and
        /// GetComputerActionPropertiesData. Those operations take a WorkflowComputerActionLink or a
        /// link key, together with a ComputerActionCallMethods and a StandardActionTypes value.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        ComputerAction = 9,
        
        /// <summary>
        /// The four decision members hold the consecutive values 20 to 23. A numeric range test
        /// such as value &gt;= ChecklistDecision &amp;&amp; value &lt;= AutomaticDecision therefore
        /// selects exactly these four. For example, ManualDecision (22) passes the test and
        /// ComputerAction (9) fails it. Adding a member inside that range would silently change
        /// such tests.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        ChecklistDecision = 20,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        SubWorkflowDecision = 21,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        ManualDecision = 22,
        
        /// <summary>
        /// LoadConditionsForAutomaticDecision takes a WorkflowAutomaticDecisionLink as its own
        /// parameter type, separate from this enum value.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        AutomaticDecision = 23,
    }
    
    /// <summary>
    /// Client-side state of an object, with Unknown at -1 and the other members contiguous from 0
    /// to 3. default(ObjectState) is 0, ChangedOnClient, so a newly created field holds that member
    /// until it is assigned. Like every enum here, the value crosses the wire by name, so comparing
    /// numbers such as state &gt;= SavedOnServer depends only on this client's ordering and not on
    /// anything the server sees.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ObjectState", Namespace="http://schemas.datacontract.org/2004/07/Dorneno.Workflow.Designer")]
    public enum ObjectState : sbyte {
        
        /// <summary>
        /// Unknown is the only negative member. Because the type is sbyte, (ObjectState)(-1) and
        /// this member are the same value.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = -1,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        ChangedOnClient = 0,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        LoadedOnClient = 1,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        SavedOnServer = 2,
        
        /// <summary>
        /// ValidatedOnClient is numerically the largest member (3), even though it is listed after
        /// SavedOnServer (2). Any code that compares states by number sees ValidatedOnClient &gt;
        /// SavedOnServer.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        ValidatedOnClient = 3,
    }
    
    /// <summary>
    /// Comparison operators, contiguous from 0 to 8 with no Unknown member. default(OperatorTypes)
    /// is therefore Equals, so an operator that is never set is sent as "Equals". Any value above
    /// 8, for example (OperatorTypes)9, is not a declared member and cannot be serialized.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="OperatorTypes", Namespace="http://schemas.datacontract.org/2004/07/Dorneno.Workflow.Designer")]
    public enum OperatorTypes : sbyte {
        
        /// <summary>
        /// Inside code, OperatorTypes.Equals names this constant and not the Equals method
        /// inherited from object. To call the static object method, write object.Equals explicitly.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Equals = 0,
        
        /// <summary>
        /// The member name is used exactly as the contract spells it, "DoesNotEqualsTo". Correcting
        /// the spelling would stop the value from binding to the server's contract.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        DoesNotEqualsTo = 1,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        IsAlike = 2,
        
        /// <summary>
        /// IsEmpty (3) and IsNotEmpty (4) sit between the equality operators (0 to 2) and the
        /// ordering operators (5 to 8). A range test over 5 to 8 therefore excludes them.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        IsEmpty = 3,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        IsNotEmpty = 4,
        
        /// <summary>
        /// GreaterThan through LessOrEqualTo hold the consecutive values 5 to 8. The test value
        /// &gt;= GreaterThan selects exactly these four ordering members. For example, LessThan (7)
        /// passes and IsNotEmpty (4) does not.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        GreaterThan = 5,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        GreaterOrEqualTo = 6,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        LessThan = 7,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        LessOrEqualTo = 8,
    }
    
    /// <summary>
    /// Built-in action kinds, contiguous from 0 to 3. They are passed alongside
    /// ComputerActionCallMethods to GetComputerActionProperties and
    /// GetComputerActionPropertiesData. default(StandardActionTypes) is CreateMergeFile, so a
    /// request built without setting this argument sends CreateMergeFile rather than failing.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="StandardActionTypes", Namespace="http://schemas.datacontract.org/2004/07/Dorneno.Workflow.Designer")]
    public enum StandardActionTypes : sbyte {
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        CreateMergeFile = 0,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        CreateHTMLEmailing = 1,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        ChangeSingleFieldValue = 2,
        
        /// <summary>
        /// CreateItemAndStartWorkflow is the highest value (3). (StandardActionTypes)4 or above has
        /// no member and cannot be serialized.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        CreateItemAndStartWorkflow = 3,
    }
    
    /// <summary>
    /// Forwarding options for a link, contiguous from 0 to 2. default(WFLinkForwardTypes) is No, so
    /// an unset field means No. An unset value cannot be told apart from an explicit No once
    /// serialized, because both travel as the name "No".
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="WFLinkForwardTypes", Namespace="http://schemas.datacontract.org/2004/07/Dorneno.Workflow.Designer")]
    public enum WFLinkForwardTypes : sbyte {
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        No = 0,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Unlimited = 1,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        WithinRole = 2,
    }
    
    /// <summary>
    /// Handler choices for a link, contiguous from 0 to 4. default(WFLinkHandlingTypes) is 0,
    /// UserAsHandler, so that is what an unassigned field sends. Values of 5 and above have no
    /// member.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="WFLinkHandlingTypes", Namespace="http://schemas.datacontract.org/2004/07/Dorneno.Workflow.Designer")]
    public enum WFLinkHandlingTypes : sbyte {
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        UserAsHandler = 0,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        HandlerFromMainItem = 1,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        UserRoleAsHandler = 2,
        
        /// <summary>
        /// HandlerFromPreviousLink (3) is numbered before UserRoleFromMainItem (4), even though the
        /// names do not follow an obvious order. Only the name reaches the server, so the numbering
        /// matters only to client code that stores or compares the raw sbyte.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        HandlerFromPreviousLink = 3,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        UserRoleFromMainItem = 4,
    }
    
    /// <summary>
    /// Start modes, numbered from 1 rather than 0. default(WFStartType) is therefore 0, which is
    /// not a declared member. A field of this type that is never assigned holds 0, and
    /// DataContractSerializer cannot serialize it. Assign Synchronous or Asynchronous explicitly
    /// before the value is sent.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="WFStartType", Namespace="http://schemas.datacontract.org/2004/07/Dorneno.Workflow.Designer")]
    public enum WFStartType : sbyte {
        
        /// <summary>
        /// The lowest declared value is 1. Enum.IsDefined(typeof(WFStartType), (sbyte)0) returns
        /// false, which gives a way to detect an unassigned field before it reaches the serializer.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Synchronous = 1,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Asynchronous = 2,
    }
    
    /// <summary>
    /// Waiting rules for a wait point. This enum and WeekOfMonth use the Dorneno.Workflow contract
    /// namespace rather than Dorneno.Workflow.Designer, and that namespace must match the server's
    /// or the values will not bind.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="WaitingType", Namespace="http://schemas.datacontract.org/2004/07/Dorneno.Workflow")]
    public enum WaitingType : sbyte {
        
        /// <summary>
        /// UntilDate is 0, so default(WaitingType) is UntilDate. A wait point whose type was never
        /// set is sent as "UntilDate". The members run contiguously from 0 to 6.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        UntilDate = 0,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        UntilNumberOfDays = 1,
        
        /// <summary>
        /// UntilNextDayOfWeek (2) and UntilNextWeekOfDay (4) differ only in word order. The
        /// serializer matches names exactly, so each spelling must stay identical to the server's
        /// contract, and swapping them would exchange their meanings on the wire.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        UntilNextDayOfWeek = 2,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        UntilDayNumber = 3,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        UntilNextWeekOfDay = 4,
        
        /// <summary>
        /// OnDate (5) is a separate member from UntilDate (0). Code that branches on waiting type
        /// must handle both names, because neither is derived from the other.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        OnDate = 5,
        
        /// <summary>
        /// UntilStatus is the highest value (6). (WaitingType)7 has no member and cannot be
        /// serialized.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        UntilStatus = 6,
    }
    
    /// <summary>
    /// Week positions within a month, contiguous from 0 to 4. default(WeekOfMonth) is First. For
    /// First through Fourth, the numeric value is one less than the ordinal, so Third is 2 and
    /// converting to a 1-based week means adding 1 (2 + 1 = 3). Last is simply the member after
    /// Fourth and has no ordinal of its own.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="WeekOfMonth", Namespace="http://schemas.datacontract.org/2004/07/Dorneno.Workflow")]
    public enum WeekOfMonth : sbyte {
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        First = 0,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Second = 1,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Third = 2,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Fourth = 3,
        
        /// <summary>
        /// Applying the same add-one arithmetic to Last (4) gives 5. Code that turns these values
        /// into week numbers must treat Last separately rather than relying on that sum.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Last = 4,
    }
    
    /// <summary>
    /// Service contract for the designer service. ConfigurationName is the contract name that a
    /// client endpoint in configuration must reference. Each operation is a Begin/End pair under
    /// AsyncPattern=true. The Action URI, not the method name, routes the request, so renaming a
    /// method leaves the wire unchanged but editing an Action breaks the call. The server-side
    /// operations BeginSaveWorkflow, BeginSave and EndSaveWorkflow yield doubled proxy names such
    /// as BeginBeginSaveWorkflow and EndEndSaveWorkflow. Many operations take a string sToken
    /// first. GetToken takes no arguments and returns a string. SetAppContextForStorage returns the
    /// WorkflowStorageContext type that ResetAppContextForStorage accepts.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.ServiceContractAttribute(ConfigurationName="WFDesignerService.IWFDesignerService")]
    public interface IWFDesignerService {
        
        /// <summary>
        ///   Start een asynchrone bewerking.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IWFDesignerService/GetToken", ReplyAction="http://tempuri.org/IWFDesignerService/GetTokenResponse")]
        System.IAsyncResult BeginGetToken(System.AsyncCallback callback, object asyncState);
        
        /// <summary>
        ///   Sluit een openstaande asynchrone bewerking.
        /// </summary>
        string EndGetToken(System.IAsyncResult result);
        
        /// <summary>
        ///   Start een asynchrone bewerking.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IWFDesignerService/GetWorkflow", ReplyAction="http://tempuri.org/IWFDesignerService/GetWorkflowResponse")]
        System.IAsyncResult BeginGetWorkflow(string sToken, string sWFItemKey, System.AsyncCallback callback, object asyncState);
        
        /// <summary>
        ///   Sluit een openstaande asynchrone bewerking.
        /// </summary>
        Workflow EndGetWorkflow(System.IAsyncResult result);
        
        /// <summary>
        ///   Start een asynchrone bewerking.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IWFDesignerService/GetWorkflowLinkFromType", ReplyAction="http://tempuri.org/IWFDesignerService/GetWorkflowLinkFromTypeResponse")]
        System.IAsyncResult BeginGetWorkflowLinkFromType(string sToken, LinkTypes LinkType, System.AsyncCallback callback, object asyncState);
        
        /// <summary>
        ///   Sluit een openstaande asynchrone bewerking.
        /// </summary>
        WorkflowLink EndGetWorkflowLinkFromType(System.IAsyncResult result);
        
        /// <summary>
        ///   Start een asynchrone bewerking.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IWFDesignerService/GetWorkflowLinkFromKey", ReplyAction="http://tempuri.org/IWFDesignerService/GetWorkflowLinkFromKeyResponse")]
        System.IAsyncResult BeginGetWorkflowLinkFromKey(string sToken, string sLinkkey, System.AsyncCallback callback, object asyncState);
        
        /// <summary>
        ///   Sluit een openstaande asynchrone bewerking.
        /// </summary>
        WorkflowLink EndGetWorkflowLinkFromKey(System.IAsyncResult result);
        
        /// <summary>
        ///   Start een asynchrone bewerking.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IWFDesignerService/GetWorkflowLinks", ReplyAction="http://tempuri.org/IWFDesignerService/GetWorkflowLinksResponse")]
        System.IAsyncResult BeginGetWorkflowLinks(string sToken, System.Collections.ObjectModel.ObservableCollection<string> asLinkKeys, System.AsyncCallback callback, object asyncState);
        
        /// <summary>
        ///   Sluit een openstaande asynchrone bewerking.
        /// </summary>
        System.Collections.ObjectModel.ObservableCollection<WorkflowLink> EndGetWorkflowLinks(System.IAsyncResult result);
        
        /// <summary>
        ///   Start een asynchrone bewerking.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IWFDesignerService/GetWFLinkPathsForWorkflowLink", ReplyAction="http://tempuri.org/IWFDesignerService/GetWFLinkPathsForWorkflowLinkResponse")]
        System.IAsyncResult BeginGetWFLinkPathsForWorkflowLink(WorkflowLink SourceLink, System.AsyncCallback callback, object asyncState);
        
        /// <summary>
        ///   Sluit een openstaande asynchrone bewerking.
        /// </summary>
        System.Collections.ObjectModel.ObservableCollection<WFLinkPath> EndGetWFLinkPathsForWorkflowLink(System.IAsyncResult result);
        
        /// <summary>
        ///   Start een asynchrone bewerking.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IWFDesignerService/BeginSaveWorkflow", ReplyAction="http://tempuri.org/IWFDesignerService/BeginSaveWorkflowResponse")]
        System.IAsyncResult BeginBeginSaveWorkflow(string sToken, Workflow oWorkflow, System.AsyncCallback callback, object asyncState);
        
        /// <summary>
        ///   Sluit een openstaande asynchrone bewerking.
        /// </summary>
        string EndBeginSaveWorkflow(System.IAsyncResult result);
        
        /// <summary>
        ///   Start een asynchrone bewerking.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IWFDesignerService/BeginSave", ReplyAction="http://tempuri.org/IWFDesignerService/BeginSaveResponse")]
        System.IAsyncResult BeginBeginSave(string sToken, WorkflowBeginSaveData data, System.AsyncCallback callback, object asyncState);
        
        /// <summary>
        ///   Sluit een openstaande asynchrone bewerking.
        /// </summary>
        string EndBeginSave(System.IAsyncResult result);
        
        /// <summary>
        ///   Start een asynchrone bewerking.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IWFDesignerService/CommitLinkedPath", ReplyAction="http://tempuri.org/IWFDesignerService/CommitLinkedPathResponse")]
        System.IAsyncResult BeginCommitLinkedPath(string sToken, System.Collections.ObjectModel.ObservableCollection<WFLinkPath> WFLinkPathsToSave, System.AsyncCallback callback, object asyncState);
        
        /// <summary>
        ///   Sluit een openstaande asynchrone bewerking.
        /// </summary>
        bool EndCommitLinkedPath(System.IAsyncResult result);
        
        /// <summary>
        ///   Start een asynchrone bewerking.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IWFDesignerService/CommitWorkflowLink", ReplyAction="http://tempuri.org/IWFDesignerService/CommitWorkflowLinkResponse")]
        System.IAsyncResult BeginCommitWorkflowLink(string sToken, WorkflowLink WFLinkToSave, int iWFLinkSequence, System.AsyncCallback callback, object asyncState);
        
        /// <summary>
        ///   Sluit een openstaande asynchrone bewerking.
        /// </summary>
        WorkflowLink EndCommitWorkflowLink(System.IAsyncResult result);
        
        /// <summary>
        ///   Start een asynchrone bewerking.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IWFDesignerService/SaveWorkflowLink", ReplyAction="http://tempuri.org/IWFDesignerService/SaveWorkflowLinkResponse")]
        System.IAsyncResult BeginSaveWorkflowLink(string sToken, WorkflowLink WFLinkToSave, int iWFLinkSequence, string sSenderId, System.AsyncCallback callback, object asyncState);
        
        /// <summary>
        ///   Sluit een openstaande asynchrone bewerking.
        /// </summary>
        SaveWorkflowLinkResult EndSaveWorkflowLink(System.IAsyncResult result);
        
        /// <summary>
        ///   Start een asynchrone bewerking.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IWFDesignerService/SaveUnchangedWorkflowLink", ReplyAction="http://tempuri.org/IWFDesignerService/SaveUnchangedWorkflowLinkResponse")]
        System.IAsyncResult BeginSaveUnchangedWorkflowLink(string sToken, UnchangedWorkflowLinkData data, string sSenderId, System.AsyncCallback callback, object asyncState);
        
        /// <summary>
        ///   Sluit een openstaande asynchrone bewerking.
        /// </summary>
        SaveWorkflowLinkResult EndSaveUnchangedWorkflowLink(System.IAsyncResult result);
        
        /// <summary>
        ///   Start een asynchrone bewerking.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IWFDesignerService/GetListDataTable", ReplyAction="http://tempuri.org/IWFDesignerService/GetListDataTableResponse")]
        System.IAsyncResult BeginGetListDataTable(string sToken, string sListType, string sSortField, System.AsyncCallback callback, object asyncState);
        
        /// <summary>
        ///   Sluit een openstaande asynchrone bewerking.
        /// </summary>
        System.Collections.ObjectModel.ObservableCollection<DropDownItem> EndGetListDataTable(System.IAsyncResult result);
        
        /// <summary>
        ///   Start een asynchrone bewerking.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IWFDesignerService/GetListData", ReplyAction="http://tempuri.org/IWFDesignerService/GetListDataResponse")]
        System.IAsyncResult BeginGetListData(string sToken, string sListType, string sSenderId, System.AsyncCallback callback, object asyncState);
        
        /// <summary>
        ///   Sluit een openstaande asynchrone bewerking.
        /// </summary>
        ListData EndGetListData(System.IAsyncResult result);
        
        /// <summary>
        ///   Start een asynchrone bewerking.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IWFDesignerService/GetListSelected", ReplyAction="http://tempuri.org/IWFDesignerService/GetListSelectedResponse")]
        System.IAsyncResult BeginGetListSelected(string sToken, string sListType, string sSelectedValue, string sSenderId, System.AsyncCallback callback, object asyncState);
        
        /// <summary>
        ///   Sluit een openstaande asynchrone bewerking.
        /// </summary>
        ListSelected EndGetListSelected(System.IAsyncResult result);
        
        /// <summary>
        ///   Start een asynchrone bewerking.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IWFDesignerService/GetBookItemType", ReplyAction="http://tempuri.org/IWFDesignerService/GetBookItemTypeResponse")]
        System.IAsyncResult BeginGetBookItemType(string sBookKey, string sSenderId, System.AsyncCallback callback, object asyncState);
        
        /// <summary>
        ///   Sluit een openstaande asynchrone bewerking.
        /// </summary>
        BookItemType EndGetBookItemType(System.IAsyncResult result);
        
        /// <summary>
        ///   Start een asynchrone bewerking.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IWFDesignerService/GetBookName", ReplyAction="http://tempuri.org/IWFDesignerService/GetBookNameResponse")]
        System.IAsyncResult BeginGetBookName(string sBookKey, string sSenderId, System.AsyncCallback callback, object asyncState);
        
        /// <summary>
        ///   Sluit een openstaande asynchrone bewerking.
        /// </summary>
        BookName EndGetBookName(System.IAsyncResult result);
        
        /// <summary>
        ///   Start een asynchrone bewerking.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IWFDesignerService/LoadConditionsForAutomaticDecision", ReplyAction="http://tempuri.org/IWFDesignerService/LoadConditionsForAutomaticDecisionResponse")]
        System.IAsyncResult BeginLoadConditionsForAutomaticDecision(string sToken, WorkflowAutomaticDecisionLink wfLink, string sSenderId, System.AsyncCallback callback, object asyncState);
        
        /// <summary>
        ///   Sluit een openstaande asynchrone bewerking.
        /// </summary>
        SaveWorkflowLinkResult EndLoadConditionsForAutomaticDecision(System.IAsyncResult result);
        
        /// <summary>
        ///   Start een asynchrone bewerking.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IWFDesignerService/GetComputerActionProperties", ReplyAction="http://tempuri.org/IWFDesignerService/GetComputerActionPropertiesResponse")]
        System.IAsyncResult BeginGetComputerActionProperties(string sToken, WorkflowComputerActionLink WFComputerLink, ComputerActionCallMethods CallMethod, StandardActionTypes StandardAction, System.AsyncCallback callback, object asyncState);
        
        /// <summary>
        ///   Sluit een openstaande asynchrone bewerking.
        /// </summary>
        ComputerActionProperties EndGetComputerActionProperties(System.IAsyncResult result);
        
        /// <summary>
        ///   Start een asynchrone bewerking.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IWFDesignerService/GetComputerActionPropertiesData", ReplyAction="http://tempuri.org/IWFDesignerService/GetComputerActionPropertiesDataResponse")]
        System.IAsyncResult BeginGetComputerActionPropertiesData(string sToken, string sWFLinkItemKey, ComputerActionCallMethods CallMethod, StandardActionTypes StandardAction, string sSenderId, System.AsyncCallback callback, object asyncState);
        
        /// <summary>
        ///   Sluit een openstaande asynchrone bewerking.
        /// </summary>
        ComputerActionProperties EndGetComputerActionPropertiesData(System.IAsyncResult result);
        
        /// <summary>
        ///   Start een asynchrone bewerking.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IWFDesignerService/GetListDataWithFieldInfo", ReplyAction="http://tempuri.org/IWFDesignerService/GetListDataWithFieldInfoResponse")]
        System.IAsyncResult BeginGetListDataWithFieldInfo(string sToken, string sListType, string sSenderId, System.AsyncCallback callback, object asyncState);
        
        /// <summary>
        ///   Sluit een openstaande asynchrone bewerking.
        /// </summary>
        DropDownFieldInfo EndGetListDataWithFieldInfo(System.IAsyncResult result);
        
        /// <summary>
        ///   Start een asynchrone bewerking.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IWFDesignerService/GetTreeViewItems", ReplyAction="http://tempuri.org/IWFDesignerService/GetTreeViewItemsResponse")]
        System.IAsyncResult BeginGetTreeViewItems(string sToken, string sParentKey, System.AsyncCallback callback, object asyncState);
        
        /// <summary>
        ///   Sluit een openstaande asynchrone bewerking.
        /// </summary>
        System.Collections.ObjectModel.ObservableCollection<CustomTreeViewItem> EndGetTreeViewItems(System.IAsyncResult result);
        
        /// <summary>
        ///   Start een asynchrone bewerking.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IWFDesignerService/GetDecisionTableFromWorkflow", ReplyAction="http://tempuri.org/IWFDesignerService/GetDecisionTableFromWorkflowResponse")]
        System.IAsyncResult BeginGetDecisionTableFromWorkflow(string sToken, string sSubworkflowKey, System.AsyncCallback callback, object asyncState);
        
        /// <summary>
        ///   Sluit een openstaande asynchrone bewerking.
        /// </summary>
        System.Collections.ObjectModel.ObservableCollection<DropDownItem> EndGetDecisionTableFromWorkflow(System.IAsyncResult result);
        
        /// <summary>
        ///   Start een asynchrone bewerking.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IWFDesignerService/GetResultTableDataForWorkflow", ReplyAction="http://tempuri.org/IWFDesignerService/GetResultTableDataForWorkflowResponse")]
        System.IAsyncResult BeginGetResultTableDataForWorkflow(string sToken, string sWorkflowItemKey, string sSenderId, System.AsyncCallback callback, object asyncState);
        
        /// <summary>
        ///   Sluit een openstaande asynchrone bewerking.
        /// </summary>
        WorkflowTableData EndGetResultTableDataForWorkflow(System.IAsyncResult result);
        
        /// <summary>
        ///   Start een asynchrone bewerking.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IWFDesignerService/WriteLog", ReplyAction="http://tempuri.org/IWFDesignerService/WriteLogResponse")]
        System.IAsyncResult BeginWriteLog(ClientLogMetaData ClientLog, System.AsyncCallback callback, object asyncState);
        
        /// <summary>
        ///   Sluit een openstaande asynchrone bewerking.
        /// </summary>
        bool EndWriteLog(System.IAsyncResult result);
        
        /// <summary>
        ///   Start een asynchrone bewerking.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IWFDesignerService/SetAppContextForStorage", ReplyAction="http://tempuri.org/IWFDesignerService/SetAppContextForStorageResponse")]
        System.IAsyncResult BeginSetAppContextForStorage(System.AsyncCallback callback, object asyncState);
        
        /// <summary>
        ///   Sluit een openstaande asynchrone bewerking.
        /// </summary>
        WorkflowStorageContext EndSetAppContextForStorage(System.IAsyncResult result);
        
        /// <summary>
        ///   Start een asynchrone bewerking.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IWFDesignerService/ResetAppContextForStorage", ReplyAction="http://tempuri.org/IWFDesignerService/ResetAppContextForStorageResponse")]
        System.IAsyncResult BeginResetAppContextForStorage(WorkflowStorageContext WFContext, System.AsyncCallback callback, object asyncState);
        
        /// <summary>
        ///   Sluit een openstaande asynchrone bewerking.
        /// </summary>
        bool EndResetAppContextForStorage(System.IAsyncResult result);
        
        /// <summary>
        ///   Start een asynchrone bewerking.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IWFDesignerService/EndSaveWorkflow", ReplyAction="http://tempuri.org/IWFDesignerService/EndSaveWorkflowResponse")]
        System.IAsyncResult BeginEndSaveWorkflow(string sOldWFKey, string sNewWFKey, System.AsyncCallback callback, object asyncState);
        
        /// <summary>
        ///   Sluit een openstaande asynchrone bewerking.
        /// </summary>
        void EndEndSaveWorkflow(System.IAsyncResult result);
        
        /// <summary>
        ///   Start een asynchrone bewerking.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IWFDesignerService/Authenticate", ReplyAction="http://tempuri.org/IWFDesignerService/AuthenticateResponse")]
        System.IAsyncResult BeginAuthenticate(string sToken, System.AsyncCallback callback, object asyncState);
        
        /// <summary>
        ///   Sluit een openstaande asynchrone bewerking.
        /// </summary>
        bool EndAuthenticate(System.IAsyncResult result);
        
        /// <summary>
        ///   Start een asynchrone bewerking.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IWFDesignerService/GetActionTypeProperties", ReplyAction="http://tempuri.org/IWFDesignerService/GetActionTypePropertiesResponse")]
        System.IAsyncResult BeginGetActionTypeProperties(string sActionCodeKey, System.AsyncCallback callback, object asyncState);
        
        /// <summary>
        ///   Sluit een openstaande asynchrone bewerking.
        /// </summary>
        ActionTypeProperties EndGetActionTypeProperties(System.IAsyncResult result);
        
        /// <summary>
        ///   Start een asynchrone bewerking.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IWFDesignerService/GetCaseTypeTreeViewItems", ReplyAction="http://tempuri.org/IWFDesignerService/GetCaseTypeTreeViewItemsResponse")]
        System.IAsyncResult BeginGetCaseTypeTreeViewItems(System.AsyncCallback callback, object asyncState);
        
        /// <summary>
        ///   Sluit een openstaande asynchrone bewerking.
        /// </summary>
        System.Collections.ObjectModel.ObservableCollection<CustomTreeViewItem> EndGetCaseTypeTreeViewItems(System.IAsyncResult result);
    }
}
