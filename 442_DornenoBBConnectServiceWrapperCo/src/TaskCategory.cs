namespace Dorneno.BB.ConnectServiceWrapper.ConnectEntityService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TaskCategory", Namespace="http://schemas.datacontract.org/2004/07/VelviVia.Entities")]
    public enum TaskCategory : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Active = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Completed = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Forwarded = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Suspended = 3,
    }
}
