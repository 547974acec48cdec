/*
 * Defines the WCF message contracts for two SOAP services that exchange StUF messages, plus an
 * ASP.NET application class whose lifecycle handlers are all empty. Each contract class carries
 * exactly one body member and is marked unwrapped, so that member is written directly as the SOAP
 * body element in the namespace its attribute names. The identification service contracts carry
 * the v0120 ZDS types under the zds0120 namespace. The second namespace wraps the v0100 types
 * under the zkn 0310 namespace and adds fault and Bv02 acknowledgement messages. Three response
 * wrappers also expose a fixed set of ZKN, BG and StUF namespace prefixes.
 */
using System;
using System.Xml.Schema;
using System.ServiceModel;
namespace Dorneno.Integrations.StUFZKN.IdentificationService {
    /// <summary>
    /// With IsWrapped=false WCF adds no wrapper element around the body, so the Di02 request
    /// element itself is the sole child of the SOAP body.
    /// </summary>
    [System.ServiceModel.MessageContract(IsWrapped=false)]
    public class genereerDocumentIdentificatie_Di02Request {
        
        /// <summary>
        /// The Namespace here decides the XML namespace of the body element, so it has to match
        /// what the other side sends; Order=0 only matters relative to other body members, and this
        /// class has just one.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.stufstandaarden.nl/koppelvlak/zds0120", Order=0)]
        public Dorneno.Integrations.StUF.ZDS.v0120.genereerDocumentIdentificatie_Di02 genereerDocumentIdentificatie_Di02;
        
        /// <summary>
        /// The parameterless constructor leaves the body member null, so callers using it must
        /// assign the field before the message is sent.
        /// </summary>
        public genereerDocumentIdentificatie_Di02Request() {
        }
        
        /// <summary>
        /// Stores the given request object by reference; a null argument is accepted and leaves the
        /// body empty.
        /// </summary>
        public genereerDocumentIdentificatie_Di02Request(Dorneno.Integrations.StUF.ZDS.v0120.genereerDocumentIdentificatie_Di02 genereerDocumentIdentificatie_Di02) {
            this.genereerDocumentIdentificatie_Di02 = genereerDocumentIdentificatie_Di02;
        }
    }
    
    /// <summary>
    /// Pairs with genereerDocumentIdentificatie_Di02Request: the Di02 request goes in and a Du02
    /// answer comes back as the unwrapped body.
    /// </summary>
    [System.ServiceModel.MessageContract(IsWrapped=false)]
    public class genereerDocumentIdentificatie_Di02Response {
        
        /// <summary>
        /// The answer uses the same zds0120 namespace as the request, so both sides of this
        /// operation stay in one schema namespace.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.stufstandaarden.nl/koppelvlak/zds0120", Order=0)]
        public Dorneno.Integrations.StUF.ZDS.v0120.genereerDocumentIdentificatie_Du02 genereerDocumentIdentificatie_Du02;
        
        public genereerDocumentIdentificatie_Di02Response() {
        }
        
        public genereerDocumentIdentificatie_Di02Response(Dorneno.Integrations.StUF.ZDS.v0120.genereerDocumentIdentificatie_Du02 genereerDocumentIdentificatie_Du02) {
            this.genereerDocumentIdentificatie_Du02 = genereerDocumentIdentificatie_Du02;
        }
    }
    
    /// <summary>
    /// Same one-member, unwrapped pattern as the document identification request, here holding the
    /// Di02 message for a new zaak identification.
    /// </summary>
    [System.ServiceModel.MessageContract(IsWrapped=false)]
    public class genereerZaakIdentificatie_Di02Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.stufstandaarden.nl/koppelvlak/zds0120", Order=0)]
        public Dorneno.Integrations.StUF.ZDS.v0120.genereerZaakIdentificatie_Di02 genereerZaakIdentificatie_Di02;
        
        public genereerZaakIdentificatie_Di02Request() {
        }
        
        public genereerZaakIdentificatie_Di02Request(Dorneno.Integrations.StUF.ZDS.v0120.genereerZaakIdentificatie_Di02 genereerZaakIdentificatie_Di02) {
            this.genereerZaakIdentificatie_Di02 = genereerZaakIdentificatie_Di02;
        }
    }
    
    /// <summary>
    /// Returned body for the zaak identification request, holding the Du02 answer.
    /// </summary>
    [System.ServiceModel.MessageContract(IsWrapped=false)]
    public class genereerZaakIdentificatie_Di02Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.stufstandaarden.nl/koppelvlak/zds0120", Order=0)]
        public Dorneno.Integrations.StUF.ZDS.v0120.genereerZaakIdentificatie_Du02 genereerZaakIdentificatie_Du02;
        
        public genereerZaakIdentificatie_Di02Response() {
        }
        
        public genereerZaakIdentificatie_Di02Response(Dorneno.Integrations.StUF.ZDS.v0120.genereerZaakIdentificatie_Du02 genereerZaakIdentificatie_Du02) {
            this.genereerZaakIdentificatie_Du02 = genereerZaakIdentificatie_Du02;
        }
    }
    
    /// <summary>
    /// The class name spells "bewerken" in lower case while the body type and field use "Bewerken";
    /// code that refers to either must use the exact spelling.
    /// </summary>
    [System.ServiceModel.MessageContract(IsWrapped=false)]
    public class geefZaakdocumentbewerken_Di02Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.stufstandaarden.nl/koppelvlak/zds0120", Order=0)]
        public Dorneno.Integrations.StUF.ZDS.v0120.geefZaakdocumentBewerken_Di02 geefZaakdocumentBewerken_Di02;
        
        public geefZaakdocumentbewerken_Di02Request() {
        }
        
        public geefZaakdocumentbewerken_Di02Request(Dorneno.Integrations.StUF.ZDS.v0120.geefZaakdocumentBewerken_Di02 geefZaakdocumentbewerken_Di02) {
            this.geefZaakdocumentBewerken_Di02 = geefZaakdocumentbewerken_Di02;
        }
    }
    
    /// <summary>
    /// Response counterpart of geefZaakdocumentbewerken_Di02Request, carrying the Du02 answer in
    /// the zds0120 namespace.
    /// </summary>
    [System.ServiceModel.MessageContract(IsWrapped=false)]
    public class geefZaakdocumentbewerken_Di02Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.stufstandaarden.nl/koppelvlak/zds0120", Order=0)]
        public Dorneno.Integrations.StUF.ZDS.v0120.geefZaakdocumentBewerken_Du02 geefZaakdocumentBewerken_Du02;
        
        public geefZaakdocumentbewerken_Di02Response() {
        }
        
        public geefZaakdocumentbewerken_Di02Response(Dorneno.Integrations.StUF.ZDS.v0120.geefZaakdocumentBewerken_Du02 geefZaakdocumentbewerken_Du02) {
            this.geefZaakdocumentBewerken_Du02 = geefZaakdocumentbewerken_Du02;
        }
    }
    
    /// <summary>
    /// Carries an updateZaakdocument Di02 message as the unwrapped request body.
    /// </summary>
    [System.ServiceModel.MessageContract(IsWrapped=false)]
    public class updateZaakdocument_Di02Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.stufstandaarden.nl/koppelvlak/zds0120", Order=0)]
        public Dorneno.Integrations.StUF.ZDS.v0120.updateZaakdocument_Di02 updateZaakdocument_Di02;
        
        public updateZaakdocument_Di02Request() {
        }
        
        public updateZaakdocument_Di02Request(Dorneno.Integrations.StUF.ZDS.v0120.updateZaakdocument_Di02 updateZaakdocument_Di02) {
            this.updateZaakdocument_Di02 = updateZaakdocument_Di02;
        }
    }
    
    /// <summary>
    /// Unlike the other responses in this namespace, the body is a generic Bv02Bericht rather than
    /// an operation-specific Du02 type.
    /// </summary>
    [System.ServiceModel.MessageContract(IsWrapped=false)]
    public class updateZaakdocument_Di02Response {
        
        /// <summary>
        /// This body member uses the StUF0301 namespace, not zds0120, because Bv02Bericht belongs
        /// to the base StUF schema.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", Order=0)]
        public Dorneno.Integrations.StUF.Bv02Bericht Bv02Bericht;
        
        public updateZaakdocument_Di02Response() {
        }
        
        public updateZaakdocument_Di02Response(Dorneno.Integrations.StUF.Bv02Bericht Bv02Bericht) {
            this.Bv02Bericht = Bv02Bericht;
        }
    }
    
    /// <summary>
    /// Request body for cancelling a checkout, following the same single-member pattern.
    /// </summary>
    [System.ServiceModel.MessageContract(IsWrapped=false)]
    public class cancelCheckout_Di02Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.stufstandaarden.nl/koppelvlak/zds0120", Order=0)]
        public Dorneno.Integrations.StUF.ZDS.v0120.cancelCheckout_Di02 cancelCheckout_Di02;
        
        public cancelCheckout_Di02Request() {
        }
        
        public cancelCheckout_Di02Request(Dorneno.Integrations.StUF.ZDS.v0120.cancelCheckout_Di02 cancelCheckout_Di02) {
            this.cancelCheckout_Di02 = cancelCheckout_Di02;
        }
    }
    
    /// <summary>
    /// Request body for generating a besluit identification.
    /// </summary>
    [System.ServiceModel.MessageContract(IsWrapped=false)]
    public class genereerBesluitIdentificatie_Di02Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.stufstandaarden.nl/koppelvlak/zds0120", Order=0)]
        public Dorneno.Integrations.StUF.ZDS.v0120.genereerBesluitIdentificatie_Di02 genereerBesluitIdentificatie_Di02;
        
        public genereerBesluitIdentificatie_Di02Request() {
        }
        
        public genereerBesluitIdentificatie_Di02Request(Dorneno.Integrations.StUF.ZDS.v0120.genereerBesluitIdentificatie_Di02 genereerBesluitIdentificatie_Di02) {
            this.genereerBesluitIdentificatie_Di02 = genereerBesluitIdentificatie_Di02;
        }
    }
    
    /// <summary>
    /// Du02 answer for the besluit identification request, again under the zds0120 namespace.
    /// </summary>
    [System.ServiceModel.MessageContract(IsWrapped=false)]
    public class genereerBesluitIdentificatie_Di02Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.stufstandaarden.nl/koppelvlak/zds0120", Order=0)]
        public Dorneno.Integrations.StUF.ZDS.v0120.genereerBesluitIdentificatie_Du02 genereerBesluitIdentificatie_Du02;
        
        public genereerBesluitIdentificatie_Di02Response() {
        }
        
        public genereerBesluitIdentificatie_Di02Response(Dorneno.Integrations.StUF.ZDS.v0120.genereerBesluitIdentificatie_Du02 genereerBesluitIdentificatie_Du02) {
            this.genereerBesluitIdentificatie_Du02 = genereerBesluitIdentificatie_Du02;
        }
    }
    
    /// <summary>
    /// Request body for detaching a document from a zaak (ontkoppelZaakdocument).
    /// </summary>
    [System.ServiceModel.MessageContract(IsWrapped=false)]
    public class ontkoppelZaakdocument_Di02Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.stufstandaarden.nl/koppelvlak/zds0120", Order=0)]
        public Dorneno.Integrations.StUF.ZDS.v0120.ontkoppelZaakdocument_Di02 ontkoppelZaakdocument_Di02;
        
        public ontkoppelZaakdocument_Di02Request() {
        }
        
        public ontkoppelZaakdocument_Di02Request(Dorneno.Integrations.StUF.ZDS.v0120.ontkoppelZaakdocument_Di02 ontkoppelZaakdocument_Di02) {
            this.ontkoppelZaakdocument_Di02 = ontkoppelZaakdocument_Di02;
        }
    }
}
namespace Dorneno.Integrations.StUFZKN.VrijeBerichtenService
{
    using System.Xml.Schema;
    using System.ServiceModel;
    /// <summary>
    /// ASP.NET binds Application_ and Session_ methods on the HttpApplication subclass by name, so
    /// these handlers are called by the runtime even though each body is empty and adds no
    /// behaviour.
    /// </summary>
    public class Global : System.Web.HttpApplication
    {
        /// <summary>
        /// Runs once when the application domain starts; code placed here runs before the first
        /// request is served.
        /// </summary>
        protected void Application_Start(object sender, EventArgs e)
        {
        }
        protected void Session_Start(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Runs at the start of every request, ahead of AuthenticateRequest.
        /// </summary>
        protected void Application_BeginRequest(object sender, EventArgs e)
        {
        }
        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Runs for unhandled exceptions; as it stands it does nothing with the error.
        /// </summary>
        protected void Application_Error(object sender, EventArgs e)
        {
        }
        protected void Session_End(object sender, EventArgs e)
        {
        }
        protected void Application_End(object sender, EventArgs e)
        {
        }
        public void configurator_OnRefreshSectionHandled(object sender, EventArgs e)
        {
        }
    }
    
    /// <summary>
    /// Request wrappers in this namespace carry the v0100 ZDS types, and every body element sits in
    /// the zkn 0310 namespace instead of zds0120.
    /// </summary>
    [System.ServiceModel.MessageContract(IsWrapped=false)]
    public class GenereerDocumentIdentificatieDi02RequestWrapper {
        
        /// <summary>
        /// The namespace must match the zkn 0310 element the caller sends, or the body is not bound
        /// to this field.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.egem.nl/StUF/sector/zkn/0310", Order=0)]
        public Dorneno.Integrations.StUF.ZDS.v0100.genereerDocumentIdentificatie_Di02 genereerDocumentIdentificatie_Di02;
        
        public GenereerDocumentIdentificatieDi02RequestWrapper() {
        }
        
        /// <summary>
        /// The trailing 1 on the parameter name has no meaning; it just holds the value that is
        /// copied into the body field.
        /// </summary>
        public GenereerDocumentIdentificatieDi02RequestWrapper(Dorneno.Integrations.StUF.ZDS.v0100.genereerDocumentIdentificatie_Di02 genereerDocumentIdentificatie_Di021) {
            this.genereerDocumentIdentificatie_Di02 = genereerDocumentIdentificatie_Di021;
        }
    }
    
    /// <summary>
    /// Carries the v0100 genereerZaakIdentificatie Di02 message as the unwrapped body.
    /// </summary>
    [System.ServiceModel.MessageContract(IsWrapped=false)]
    public class GenereerZaakIdentificatieDi02RequestWrapper {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.egem.nl/StUF/sector/zkn/0310", Order=0)]
        public Dorneno.Integrations.StUF.ZDS.v0100.genereerZaakIdentificatie_Di02 genereerZaakIdentificatie_Di02;
        
        public GenereerZaakIdentificatieDi02RequestWrapper() {
        }
        
        public GenereerZaakIdentificatieDi02RequestWrapper(Dorneno.Integrations.StUF.ZDS.v0100.genereerZaakIdentificatie_Di02 genereerZaakIdentificatie_Di021) {
            this.genereerZaakIdentificatie_Di02 = genereerZaakIdentificatie_Di021;
        }
    }
    
    /// <summary>
    /// Carries the v0100 geefZaakdocumentbewerken Di02 message; here the v0100 type itself uses
    /// lower-case "bewerken".
    /// </summary>
    [System.ServiceModel.MessageContract(IsWrapped=false)]
    public class GeefZaakdocumentbewerken_Di02RequestWrapper {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.egem.nl/StUF/sector/zkn/0310", Order=0)]
        public Dorneno.Integrations.StUF.ZDS.v0100.geefZaakdocumentbewerken_Di02 geefZaakdocumentbewerken_Di02;
        
        public GeefZaakdocumentbewerken_Di02RequestWrapper() {
        }
        
        public GeefZaakdocumentbewerken_Di02RequestWrapper(Dorneno.Integrations.StUF.ZDS.v0100.geefZaakdocumentbewerken_Di02 geefZaakdocumentbewerken_Di021) {
            this.geefZaakdocumentbewerken_Di02 = geefZaakdocumentbewerken_Di021;
        }
    }
    
    /// <summary>
    /// Carries the v0100 updateZaakdocument Di02 message.
    /// </summary>
    [System.ServiceModel.MessageContract(IsWrapped=false)]
    public class UpdateZaakdocument_Di02RequestWrapper {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.egem.nl/StUF/sector/zkn/0310", Order=0)]
        public Dorneno.Integrations.StUF.ZDS.v0100.updateZaakdocument_Di02 updateZaakdocument_Di02;
        
        public UpdateZaakdocument_Di02RequestWrapper() {
        }
        
        public UpdateZaakdocument_Di02RequestWrapper(Dorneno.Integrations.StUF.ZDS.v0100.updateZaakdocument_Di02 updateZaakdocument_Di021) {
            this.updateZaakdocument_Di02 = updateZaakdocument_Di021;
        }
    }
    
    /// <summary>
    /// Carries the v0100 cancelCheckout Di02 message.
    /// </summary>
    [System.ServiceModel.MessageContract(IsWrapped=false)]
    public class CancelCheckout_Di02RequestWrapper {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.egem.nl/StUF/sector/zkn/0310", Order=0)]
        public Dorneno.Integrations.StUF.ZDS.v0100.cancelCheckout_Di02 cancelCheckout_Di02;
        
        public CancelCheckout_Di02RequestWrapper() {
        }
        
        public CancelCheckout_Di02RequestWrapper(Dorneno.Integrations.StUF.ZDS.v0100.cancelCheckout_Di02 cancelCheckout_Di021) {
            this.cancelCheckout_Di02 = cancelCheckout_Di021;
        }
    }
    
    /// <summary>
    /// Response wrapper that, besides the Du02 body, exposes namespace prefix declarations through
    /// the xmlns property.
    /// </summary>
    [System.ServiceModel.MessageContract(IsWrapped=false)]
    public class GenereerDocumentIdentificatieDu02ResponseWrapper {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.egem.nl/StUF/sector/zkn/0310", Order=0)]
        public Dorneno.Integrations.StUF.ZDS.v0100.genereerDocumentIdentificatie_Du02 genereerDocumentIdentificatie_Du02;

        /// <summary>
        /// Backing store for xmlns; the initial empty instance is replaced on every read of the
        /// property.
        /// </summary>
        private System.Xml.Serialization.XmlSerializerNamespaces xsn = new System.Xml.Serialization.XmlSerializerNamespaces();

        public GenereerDocumentIdentificatieDu02ResponseWrapper() {
        }
        
        public GenereerDocumentIdentificatieDu02ResponseWrapper(Dorneno.Integrations.StUF.ZDS.v0100.genereerDocumentIdentificatie_Du02 genereerDocumentIdentificatie_Du021) {
            this.genereerDocumentIdentificatie_Du02 = genereerDocumentIdentificatie_Du021;
        }
        
        /// <summary>
        /// XmlNamespaceDeclarationsAttribute marks this member as the source of prefix-to-namespace
        /// declarations for XmlSerializer.
        /// </summary>
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns 
            {
            get 
            {
                // Each read builds a new instance holding three prefixes, so a value given to the
                // setter is replaced the next time the getter runs.
                this.xsn  = new System.Xml.Serialization.XmlSerializerNamespaces();
                this.xsn.Add("ZKN", "http://www.egem.nl/StUF/sector/zkn/0310");
                this.xsn.Add("BG", "http://www.egem.nl/StUF/sector/bg/0310");
                this.xsn.Add("StUF", "http://www.egem.nl/StUF/StUF0301");
                // Returns the same three mappings on every call: ZKN for the zkn sector, BG for
                // the bg sector and StUF for the StUF0301 base namespace.
                return this.xsn;
             }
            // Assigns the backing field, which holds the value only until the next read rebuilds
            // it.
            set 
            {
                this.xsn = value;
             }
        }
    }
    
    /// <summary>
    /// Same structure as GenereerDocumentIdentificatieDu02ResponseWrapper, holding the zaak
    /// identification Du02 answer.
    /// </summary>
    [System.ServiceModel.MessageContract(IsWrapped=false)]
    public class GenereerZaakIdentificatieDu02ResponseWrapper {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.egem.nl/StUF/sector/zkn/0310", Order=0)]
        public Dorneno.Integrations.StUF.ZDS.v0100.genereerZaakIdentificatie_Du02 genereerZaakIdentificatie_Du02;

        /// <summary>
        /// Backing store for xmlns, overwritten on each read of the property.
        /// </summary>
        private System.Xml.Serialization.XmlSerializerNamespaces xsn = new System.Xml.Serialization.XmlSerializerNamespaces();

        public GenereerZaakIdentificatieDu02ResponseWrapper() {
        }
        
        public GenereerZaakIdentificatieDu02ResponseWrapper(Dorneno.Integrations.StUF.ZDS.v0100.genereerZaakIdentificatie_Du02 genereerZaakIdentificatie_Du021) {
            this.genereerZaakIdentificatie_Du02 = genereerZaakIdentificatie_Du021;
        }
        
        /// <summary>
        /// Declares the same ZKN, BG and StUF prefixes as the document identification response
        /// wrapper.
        /// </summary>
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns 
            {
            // Each read rebuilds the set, so the three prefixes returned never depend on earlier
            // assignments through the setter.
            get 
            {
                this.xsn  = new System.Xml.Serialization.XmlSerializerNamespaces();
                this.xsn.Add("ZKN", "http://www.egem.nl/StUF/sector/zkn/0310");
                this.xsn.Add("BG", "http://www.egem.nl/StUF/sector/bg/0310");
                this.xsn.Add("StUF", "http://www.egem.nl/StUF/StUF0301");
                return this.xsn;
             }
            set 
            {
                this.xsn = value;
             }
        }
    }
    
    /// <summary>
    /// Carries a StUF Fo02 fault message as the unwrapped body for replies that report an error.
    /// </summary>
    [System.ServiceModel.MessageContract(IsWrapped=false)]
    public class FaultResponseWrapper {
        
        /// <summary>
        /// Name="Fo02Bericht" sets the body element name explicitly, because the field is spelled
        /// fo02Bericht with a lower-case f.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Fo02Bericht", Namespace="http://www.egem.nl/StUF/StUF0301", Order=0)]
        public Dorneno.Integrations.StUF.Fo02Bericht fo02Bericht;
        
        public FaultResponseWrapper() {
        }
        
        /// <summary>
        /// Keeps the given fault message by reference; a null argument leaves the fault body empty.
        /// </summary>
        public FaultResponseWrapper(Dorneno.Integrations.StUF.Fo02Bericht fo02Bericht) {
            this.fo02Bericht = fo02Bericht;
        }
    }
    
    /// <summary>
    /// Response wrapper for the geefZaakdocumentbewerken Du02 answer, with the same prefix
    /// declarations as the other Du02 wrappers.
    /// </summary>
    [System.ServiceModel.MessageContract(IsWrapped=false)]
    public class GeefZaakdocumentbewerken_Du02ResponseWrapper {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.egem.nl/StUF/sector/zkn/0310", Order=0)]
        public Dorneno.Integrations.StUF.ZDS.v0100.geefZaakdocumentbewerken_Du02 geefZaakdocumentbewerken_Du02;

        /// <summary>
        /// Backing store for xmlns, replaced on each read.
        /// </summary>
        private System.Xml.Serialization.XmlSerializerNamespaces xsn = new System.Xml.Serialization.XmlSerializerNamespaces();

        public GeefZaakdocumentbewerken_Du02ResponseWrapper() {
        }
        
        public GeefZaakdocumentbewerken_Du02ResponseWrapper(Dorneno.Integrations.StUF.ZDS.v0100.geefZaakdocumentbewerken_Du02 geefZaakdocumentbewerken_Du021) {
            this.geefZaakdocumentbewerken_Du02 = geefZaakdocumentbewerken_Du021;
        }
        
        /// <summary>
        /// Declares the ZKN, BG and StUF prefixes for XmlSerializer in the same way as the other
        /// two Du02 response wrappers.
        /// </summary>
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns 
            {
            // As in the other wrappers, each read replaces the backing field with a new
            // three-prefix set before returning it.
            get 
            {
                this.xsn  = new System.Xml.Serialization.XmlSerializerNamespaces();
                this.xsn.Add("ZKN", "http://www.egem.nl/StUF/sector/zkn/0310");
                this.xsn.Add("BG", "http://www.egem.nl/StUF/sector/bg/0310");
                this.xsn.Add("StUF", "http://www.egem.nl/StUF/StUF0301");
                return this.xsn;
             }
            set 
            {
                this.xsn = value;
             }
        }
    }
    
    /// <summary>
    /// Generic acknowledgement body for this namespace: a Bv02Bericht in the StUF0301 namespace,
    /// matching the body of updateZaakdocument_Di02Response.
    /// </summary>
    [System.ServiceModel.MessageContract(IsWrapped=false)]
    public class Bv02Response {
        
        /// <summary>
        /// The element namespace is the base StUF0301 one, not zkn 0310, because Bv02Bericht is a
        /// base StUF type.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", Order=0)]
        public Dorneno.Integrations.StUF.Bv02Bericht Bv02Bericht;
        
        public Bv02Response() {
        }
        
        /// <summary>
        /// Stores the acknowledgement by reference; the parameterless constructor instead leaves it
        /// null.
        /// </summary>
        public Bv02Response(Dorneno.Integrations.StUF.Bv02Bericht Bv02Bericht) {
            this.Bv02Bericht = Bv02Bericht;
        }
    }
}
