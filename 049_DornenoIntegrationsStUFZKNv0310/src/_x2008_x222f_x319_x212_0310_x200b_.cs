namespace Dorneno.Integrations.StUF.ZKN.v0310 {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void zktSh02CompletedEventHandler(object sender, zktSh02CompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void zakSh04CompletedEventHandler(object sender, zakSh04CompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void sttSa04CompletedEventHandler(object sender, sttSa04CompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void zktLk02CompletedEventHandler(object sender, zktLk02CompletedEventArgs e);
}
