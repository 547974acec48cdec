namespace Dorneno.Kcs.Phone.Mitel.Services {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ConnectionServiceBinding", Namespace="http://mitel.com/oig/connection/ConnectionService")]
    public partial class ConnectionService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public ConnectionService() {
            this.Url = global::Dorneno.Kcs.Phone.Mitel.Properties.Settings.Default.Dorneno_Kcs_Phone_Mitel_Services_ConnectionService;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:login", RequestNamespace="http://mitel.com/oig/connection/ConnectionService", ResponseNamespace="http://mitel.com/oig/connection/ConnectionService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public long login(string applicationName, string applicationPassword, string companyName, string companyPassword, string icpServer) {
            object[] results = this.Invoke("login", new object[] {
                        applicationName,
                        applicationPassword,
                        companyName,
                        companyPassword,
                        icpServer});
            return ((long)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:logout", RequestNamespace="http://mitel.com/oig/connection/ConnectionService", ResponseNamespace="http://mitel.com/oig/connection/ConnectionService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void logout(long sessionId) {
            this.Invoke("logout", new object[] {
                        sessionId});
        }
    }
}
