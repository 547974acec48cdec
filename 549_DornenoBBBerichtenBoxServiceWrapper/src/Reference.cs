// Client of the BerichtenBox subscription validation service (service reference BBValidationService): the contracts that the BB services call.
namespace Dorneno.BB.BerichtenBoxServiceWrapper.BBValidationService {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="KlantRol", Namespace="http://tempuri.org/")]
    public enum KlantRol : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        B = 0,
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Klant", Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public partial class Klant : object {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Dorneno.BB.BerichtenBoxServiceWrapper.BBValidationService.KlantRol RolField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Key {
            get {
                return this.KeyField;
            }
            set {
                this.KeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dorneno.BB.BerichtenBoxServiceWrapper.BBValidationService.KlantRol Rol {
            get {
                return this.RolField;
            }
            set {
                this.RolField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ValidateAbonnementenAanvraag", Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public partial class ValidateAbonnementenAanvraag : object {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string berichtTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string berichtleverancierCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Dorneno.BB.BerichtenBoxServiceWrapper.BBValidationService.Klant[] klantenField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string berichtTypeCode {
            get {
                return this.berichtTypeCodeField;
            }
            set {
                this.berichtTypeCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string berichtleverancierCode {
            get {
                return this.berichtleverancierCodeField;
            }
            set {
                this.berichtleverancierCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dorneno.BB.BerichtenBoxServiceWrapper.BBValidationService.Klant[] klanten {
            get {
                return this.klantenField;
            }
            set {
                this.klantenField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Abonnement", Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public partial class Abonnement : object {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isBerichtSturenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Dorneno.BB.BerichtenBoxServiceWrapper.BBValidationService.Klant klantField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isBerichtSturen {
            get {
                return this.isBerichtSturenField;
            }
            set {
                this.isBerichtSturenField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dorneno.BB.BerichtenBoxServiceWrapper.BBValidationService.Klant klant {
            get {
                return this.klantField;
            }
            set {
                this.klantField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="BBValidationService.IBerichtenboxValidatieService")]
    public interface IBerichtenboxValidatieService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBerichtenboxValidatieService/ValidateAbonnementen", ReplyAction="http://tempuri.org/IBerichtenboxValidatieService/ValidateAbonnementenResponse")]
        Dorneno.BB.BerichtenBoxServiceWrapper.BBValidationService.Abonnement[] ValidateAbonnementen(Dorneno.BB.BerichtenBoxServiceWrapper.BBValidationService.ValidateAbonnementenAanvraag aanvraag);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class BerichtenboxValidatieServiceClient : System.ServiceModel.ClientBase<Dorneno.BB.BerichtenBoxServiceWrapper.BBValidationService.IBerichtenboxValidatieService>, Dorneno.BB.BerichtenBoxServiceWrapper.BBValidationService.IBerichtenboxValidatieService {
        
        public BerichtenboxValidatieServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public Dorneno.BB.BerichtenBoxServiceWrapper.BBValidationService.Abonnement[] ValidateAbonnementen(Dorneno.BB.BerichtenBoxServiceWrapper.BBValidationService.ValidateAbonnementenAanvraag aanvraag) {
            return base.Channel.ValidateAbonnementen(aanvraag);
        }
    }
}
