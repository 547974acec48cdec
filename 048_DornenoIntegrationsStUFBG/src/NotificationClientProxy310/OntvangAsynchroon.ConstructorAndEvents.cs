/*
 * Defines a SOAP client that inherits request serialization, the HTTP exchange and the Url
 * property from SoapHttpClientProtocol, points itself at a fixed endpoint when built, and declares
 * one completion event per remote operation. Callers create an instance, replace Url if needed,
 * attach handlers to the events of the operations they use, and then start calls. Each event is
 * field-like, so only code inside this class can raise it, and it stays null until something
 * subscribes. There are 163 events: Bv03, Fo01 and Fo03 carry a bare code, and the rest pair a
 * three-letter prefix with Lk01, Sa01, Sa03, Sh01 or Sh03.
 */
namespace Dorneno.Integrations.StUF.BG.NotificationClientProxy310 {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class OntvangAsynchroon : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The parameterless constructor sets only the endpoint. Every event starts with no
        /// handlers, and every other protocol setting, such as timeouts, credentials or proxy,
        /// keeps the base-class value until the caller changes it.
        /// </summary>
        public OntvangAsynchroon() {
            // Assigning Url here makes each new instance send to this one fixed address until the
            // caller overwrites the property. To target another host, set Url on the instance
            // after construction. Editing this line instead redirects every instance created
            // anywhere in the program.
            this.Url = "http://mock-host.example:8088/mockSOAPOntvangAsynchroon";
        }
        
        /// <summary>
        /// Bv03Completed, Fo01Completed and Fo03Completed have no three-letter prefix. As with
        /// every event here, a handler attached with += joins a multicast list and runs in the
        /// order it was added. Removing it with -= only takes effect when the delegate passed is
        /// equal to the one attached, meaning the same target object and method.
        /// </summary>
        public event Bv03CompletedEventHandler Bv03Completed;
        
        public event Fo01CompletedEventHandler Fo01Completed;
        
        public event Fo03CompletedEventHandler Fo03Completed;
        
        /// <summary>
        /// From here on the events come in groups that share a three-letter prefix. The acd group
        /// has only the Lk01, Sa01 and Sa03 variants, so code that expects an Sh01 or Sh03 event
        /// for this prefix will not compile, because no such member exists.
        /// </summary>
        public event acdLk01CompletedEventHandler acdLk01Completed;
        
        public event acdSa01CompletedEventHandler acdSa01Completed;
        
        public event acdSa03CompletedEventHandler acdSa03Completed;
        
        public event aoaLk01CompletedEventHandler aoaLk01Completed;
        
        public event aoaSa01CompletedEventHandler aoaSa01Completed;
        
        public event aoaSa03CompletedEventHandler aoaSa03Completed;
        
        /// <summary>
        /// aoaSh01Completed and aoaSh03Completed give the aoa group five variants. Twenty-seven
        /// prefixes have all five, eight stop at the three Lk01, Sa01 and Sa03 codes, and one has a
        /// single event, so check the member list before assuming a variant exists.
        /// </summary>
        public event aoaSh01CompletedEventHandler aoaSh01Completed;
        
        public event aoaSh03CompletedEventHandler aoaSh03Completed;
        
        /// <summary>
        /// The arv group, like avr below it, has only the three Lk/Sa variants. Subscribing code
        /// written for a five-variant prefix cannot be copied over unchanged.
        /// </summary>
        public event arvLk01CompletedEventHandler arvLk01Completed;
        
        public event arvSa01CompletedEventHandler arvSa01Completed;
        
        public event arvSa03CompletedEventHandler arvSa03Completed;
        
        public event avrLk01CompletedEventHandler avrLk01Completed;
        
        public event avrSa01CompletedEventHandler avrSa01Completed;
        
        public event avrSa03CompletedEventHandler avrSa03Completed;
        
        public event brtLk01CompletedEventHandler brtLk01Completed;
        
        public event brtSa01CompletedEventHandler brtSa01Completed;
        
        public event brtSa03CompletedEventHandler brtSa03Completed;
        
        public event brtSh01CompletedEventHandler brtSh01Completed;
        
        public event brtSh03CompletedEventHandler brtSh03Completed;
        
        public event gemLk01CompletedEventHandler gemLk01Completed;
        
        public event gemSa01CompletedEventHandler gemSa01Completed;
        
        public event gemSa03CompletedEventHandler gemSa03Completed;
        
        public event gemSh01CompletedEventHandler gemSh01Completed;
        
        public event gemSh03CompletedEventHandler gemSh03Completed;
        
        public event gorLk01CompletedEventHandler gorLk01Completed;
        
        public event gorSa01CompletedEventHandler gorSa01Completed;
        
        public event gorSa03CompletedEventHandler gorSa03Completed;
        
        public event gorSh01CompletedEventHandler gorSh01Completed;
        
        public event gorSh03CompletedEventHandler gorSh03Completed;
        
        public event hhdLk01CompletedEventHandler hhdLk01Completed;
        
        public event hhdSa01CompletedEventHandler hhdSa01Completed;
        
        public event hhdSa03CompletedEventHandler hhdSa03Completed;
        
        public event hhdSh01CompletedEventHandler hhdSh01Completed;
        
        public event hhdSh03CompletedEventHandler hhdSh03Completed;
        
        public event ireLk01CompletedEventHandler ireLk01Completed;
        
        public event ireSa01CompletedEventHandler ireSa01Completed;
        
        public event ireSa03CompletedEventHandler ireSa03Completed;
        
        public event ireSh01CompletedEventHandler ireSh01Completed;
        
        public event ireSh03CompletedEventHandler ireSh03Completed;
        
        /// <summary>
        /// kgm is a three-variant group. Its Sa03 event is followed directly by the five-variant
        /// koz group.
        /// </summary>
        public event kgmLk01CompletedEventHandler kgmLk01Completed;
        
        public event kgmSa01CompletedEventHandler kgmSa01Completed;
        
        public event kgmSa03CompletedEventHandler kgmSa03Completed;
        
        public event kozLk01CompletedEventHandler kozLk01Completed;
        
        public event kozSa01CompletedEventHandler kozSa01Completed;
        
        public event kozSa03CompletedEventHandler kozSa03Completed;
        
        public event kozSh01CompletedEventHandler kozSh01Completed;
        
        public event kozSh03CompletedEventHandler kozSh03Completed;
        
        public event kwdLk01CompletedEventHandler kwdLk01Completed;
        
        public event kwdSa01CompletedEventHandler kwdSa01Completed;
        
        public event kwdSa03CompletedEventHandler kwdSa03Completed;
        
        public event kwdSh01CompletedEventHandler kwdSh01Completed;
        
        public event kwdSh03CompletedEventHandler kwdSh03Completed;
        
        public event kzaLk01CompletedEventHandler kzaLk01Completed;
        
        public event kzaSa01CompletedEventHandler kzaSa01Completed;
        
        public event kzaSa03CompletedEventHandler kzaSa03Completed;
        
        public event kzaSh01CompletedEventHandler kzaSh01Completed;
        
        public event kzaSh03CompletedEventHandler kzaSh03Completed;
        
        /// <summary>
        /// lnd also has only the Lk01, Sa01 and Sa03 events.
        /// </summary>
        public event lndLk01CompletedEventHandler lndLk01Completed;
        
        public event lndSa01CompletedEventHandler lndSa01Completed;
        
        public event lndSa03CompletedEventHandler lndSa03Completed;
        
        public event macLk01CompletedEventHandler macLk01Completed;
        
        public event macSa01CompletedEventHandler macSa01Completed;
        
        public event macSa03CompletedEventHandler macSa03Completed;
        
        public event macSh01CompletedEventHandler macSh01Completed;
        
        public event macSh03CompletedEventHandler macSh03Completed;
        
        /// <summary>
        /// A field-like event such as natLk01Completed holds null until the first handler is
        /// attached and returns to null once the last one is removed. Any code inside this class
        /// that raises it must therefore test for null, or copy the delegate to a local and test
        /// that, before invoking.
        /// </summary>
        public event natLk01CompletedEventHandler natLk01Completed;
        
        public event natSa01CompletedEventHandler natSa01Completed;
        
        public event natSa03CompletedEventHandler natSa03Completed;
        
        public event nnpLk01CompletedEventHandler nnpLk01Completed;
        
        public event nnpSa01CompletedEventHandler nnpSa01Completed;
        
        public event nnpSa03CompletedEventHandler nnpSa03Completed;
        
        public event nnpSh01CompletedEventHandler nnpSh01Completed;
        
        public event nnpSh03CompletedEventHandler nnpSh03Completed;
        
        public event npsLk01CompletedEventHandler npsLk01Completed;
        
        public event npsSa01CompletedEventHandler npsSa01Completed;
        
        public event npsSa03CompletedEventHandler npsSa03Completed;
        
        public event npsSh01CompletedEventHandler npsSh01Completed;
        
        public event npsSh03CompletedEventHandler npsSh03Completed;
        
        public event oprLk01CompletedEventHandler oprLk01Completed;
        
        public event oprSa01CompletedEventHandler oprSa01Completed;
        
        public event oprSa03CompletedEventHandler oprSa03Completed;
        
        public event oprSh01CompletedEventHandler oprSh01Completed;
        
        public event oprSh03CompletedEventHandler oprSh03Completed;
        
        public event pndLk01CompletedEventHandler pndLk01Completed;
        
        public event pndSa01CompletedEventHandler pndSa01Completed;
        
        public event pndSa03CompletedEventHandler pndSa03Completed;
        
        public event pndSh01CompletedEventHandler pndSh01Completed;
        
        public event pndSh03CompletedEventHandler pndSh03Completed;
        
        /// <summary>
        /// rds is another three-variant group, unlike rsd just after it, which has all five. The
        /// two prefixes differ only in letter order, so take care to subscribe to the intended one.
        /// </summary>
        public event rdsLk01CompletedEventHandler rdsLk01Completed;
        
        public event rdsSa01CompletedEventHandler rdsSa01Completed;
        
        public event rdsSa03CompletedEventHandler rdsSa03Completed;
        
        public event rsdLk01CompletedEventHandler rsdLk01Completed;
        
        public event rsdSa01CompletedEventHandler rsdSa01Completed;
        
        public event rsdSa03CompletedEventHandler rsdSa03Completed;
        
        public event rsdSh01CompletedEventHandler rsdSh01Completed;
        
        public event rsdSh03CompletedEventHandler rsdSh03Completed;
        
        public event sbdLk01CompletedEventHandler sbdLk01Completed;
        
        public event sbdSa01CompletedEventHandler sbdSa01Completed;
        
        public event sbdSa03CompletedEventHandler sbdSa03Completed;
        
        public event sbdSh01CompletedEventHandler sbdSh01Completed;
        
        public event sbdSh03CompletedEventHandler sbdSh03Completed;
        
        public event tdlLk01CompletedEventHandler tdlLk01Completed;
        
        public event tdlSa01CompletedEventHandler tdlSa01Completed;
        
        public event tdlSa03CompletedEventHandler tdlSa03Completed;
        
        public event tdlSh01CompletedEventHandler tdlSh01Completed;
        
        public event tdlSh03CompletedEventHandler tdlSh03Completed;
        
        public event tgoLk01CompletedEventHandler tgoLk01Completed;
        
        public event tgoSa01CompletedEventHandler tgoSa01Completed;
        
        public event tgoSa03CompletedEventHandler tgoSa03Completed;
        
        public event tgoSh01CompletedEventHandler tgoSh01Completed;
        
        public event tgoSh03CompletedEventHandler tgoSh03Completed;
        
        /// <summary>
        /// Each event is typed by its own delegate, named after the event with
        /// CompletedEventHandler appended. A delegate instance built for one event cannot be added
        /// to another. The same method can still be attached to several events if its signature
        /// fits each delegate type.
        /// </summary>
        public event vbtLk01CompletedEventHandler vbtLk01Completed;
        
        public event vbtSa01CompletedEventHandler vbtSa01Completed;
        
        public event vbtSa03CompletedEventHandler vbtSa03Completed;
        
        public event vesLk01CompletedEventHandler vesLk01Completed;
        
        public event vesSa01CompletedEventHandler vesSa01Completed;
        
        public event vesSa03CompletedEventHandler vesSa03Completed;
        
        public event vesSh01CompletedEventHandler vesSh01Completed;
        
        public event vesSh03CompletedEventHandler vesSh03Completed;
        
        public event wdlLk01CompletedEventHandler wdlLk01Completed;
        
        public event wdlSa01CompletedEventHandler wdlSa01Completed;
        
        public event wdlSa03CompletedEventHandler wdlSa03Completed;
        
        public event wdlSh01CompletedEventHandler wdlSh01Completed;
        
        public event wdlSh03CompletedEventHandler wdlSh03Completed;
        
        public event wdoLk01CompletedEventHandler wdoLk01Completed;
        
        public event wdoSa01CompletedEventHandler wdoSa01Completed;
        
        public event wdoSa03CompletedEventHandler wdoSa03Completed;
        
        public event wdoSh01CompletedEventHandler wdoSh01Completed;
        
        public event wdoSh03CompletedEventHandler wdoSh03Completed;
        
        public event wgdLk01CompletedEventHandler wgdLk01Completed;
        
        public event wgdSa01CompletedEventHandler wgdSa01Completed;
        
        public event wgdSa03CompletedEventHandler wgdSa03Completed;
        
        public event wgdSh01CompletedEventHandler wgdSh01Completed;
        
        public event wgdSh03CompletedEventHandler wgdSh03Completed;
        
        /// <summary>
        /// woz is one of the five-variant groups. Sh01 and Sh03 sit after the three Lk/Sa events,
        /// the same order every five-variant group follows.
        /// </summary>
        public event wozLk01CompletedEventHandler wozLk01Completed;
        
        public event wozSa01CompletedEventHandler wozSa01Completed;
        
        public event wozSa03CompletedEventHandler wozSa03Completed;
        
        public event wozSh01CompletedEventHandler wozSh01Completed;
        
        public event wozSh03CompletedEventHandler wozSh03Completed;
        
        public event wplLk01CompletedEventHandler wplLk01Completed;
        
        public event wplSa01CompletedEventHandler wplSa01Completed;
        
        public event wplSa03CompletedEventHandler wplSa03Completed;
        
        public event wplSh01CompletedEventHandler wplSh01Completed;
        
        public event wplSh03CompletedEventHandler wplSh03Completed;
        
        public event wrdLk01CompletedEventHandler wrdLk01Completed;
        
        public event wrdSa01CompletedEventHandler wrdSa01Completed;
        
        public event wrdSa03CompletedEventHandler wrdSa03Completed;
        
        public event wrdSh01CompletedEventHandler wrdSh01Completed;
        
        public event wrdSh03CompletedEventHandler wrdSh03Completed;
        
        public event wykLk01CompletedEventHandler wykLk01Completed;
        
        public event wykSa01CompletedEventHandler wykSa01Completed;
        
        public event wykSa03CompletedEventHandler wykSa03Completed;
        
        public event wykSh01CompletedEventHandler wykSh01Completed;
        
        public event wykSh03CompletedEventHandler wykSh03Completed;
        
        public event zkrLk01CompletedEventHandler zkrLk01Completed;
        
        public event zkrSa01CompletedEventHandler zkrSa01Completed;
        
        public event zkrSa03CompletedEventHandler zkrSa03Completed;
        
        public event zkrSh01CompletedEventHandler zkrSh01Completed;
        
        public event zkrSh03CompletedEventHandler zkrSh03Completed;
        
        /// <summary>
        /// zraLk01Completed is the last event, and zra is the only prefix with just the Lk01
        /// variant. Every other three-letter group has at least Lk01, Sa01 and Sa03.
        /// </summary>
        public event zraLk01CompletedEventHandler zraLk01Completed;
    }
}
