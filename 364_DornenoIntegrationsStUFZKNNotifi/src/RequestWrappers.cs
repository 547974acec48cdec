/*
 * Defines the WCF message contracts that carry incoming StUF messages: one ZKN 0310 wrapper for an
 * STTLk01 and eight ZDS 0120 wrappers, each holding a single body part. Because IsWrapped is
 * false, that part is the direct child of the SOAP body, with no extra wrapper element, and WCF
 * fills the public field during deserialization. Each type has a parameterless constructor for the
 * serializer and a second one that sets the field.
 */
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.StUFZKN.Messages;
using Dorneno.Integrations.StUF.ZKN.v0310;
using System.ServiceModel;

using Dorneno.Integrations.StUF.ZDS.v0120;

namespace Dorneno.Integrations.StUFZKN.NotificationHandlingServiceAsync
{
    #region ZKN 0310
    [MessageContract(IsWrapped = false)]
    public class STTLk01RequestWrapper
    {
        /// <summary>
        /// MessageBodyMember and XmlElement name the same namespace, so the element keeps the ZKN
        /// 0310 namespace under either serialization path. Order 0 makes it the first and only body
        /// part.
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public STTLk01 sttLk01;

        /// <summary>
        /// The serializer needs this parameterless constructor to create the instance before it
        /// assigns the field.
        /// </summary>
        public STTLk01RequestWrapper()
        {
        }

        public STTLk01RequestWrapper(STTLk01 sttLk01)
        {
            this.sttLk01 = sttLk01;
        }
    }

    #endregion

    #region ZDS 0120

    [MessageContract(IsWrapped = false)]
    public class voegZaakdocumentToe_Lk01Request
    {
        /// <summary>
        /// The ZDS 0120 wrappers use the zds0120 namespace instead of the ZKN 0310 one. If this
        /// field stays null, the matching handler in OntvangAsynchroon_zsdms throws business code
        /// BE120008.
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120")]
        public VoegZaakdocumentToeEDCLk01 voegZaakdocumentToe_EdcLk01;

        public voegZaakdocumentToe_Lk01Request()
        {
        }

        public voegZaakdocumentToe_Lk01Request(VoegZaakdocumentToeEDCLk01 voegZaakdocumentToe_EdcLk01)
        {
            this.voegZaakdocumentToe_EdcLk01 = voegZaakdocumentToe_EdcLk01;
        }
    }

    /// <summary>
    /// maakZaakdocument_Lk01 reads this part and passes it to the edcLk01 path, just as
    /// voegZaakdocumentToe_Lk01 does with its own part.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class maakZaakdocument_Lk01Request
    {
        [MessageBodyMember(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120")]
        public MaakZaakdocumentEDCLk01 maakZaakdocument_EdcLk01;

        public maakZaakdocument_Lk01Request()
        {
        }

        public maakZaakdocument_Lk01Request(MaakZaakdocumentEDCLk01 maakZaakdocument_EdcLk01)
        {
            this.maakZaakdocument_EdcLk01 = maakZaakdocument_EdcLk01;
        }
    }

    /// <summary>
    /// The actualiseerZaakstatus, creeerZaak and updateZaak wrappers all feed the same zakLk01
    /// call. Only the type of the held part differs.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class actualiseerZaakstatus_Lk01Request
    {
        [MessageBodyMember(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120")]
        public ActualiseerZaakstatusZAKLk01 actualiseerZaakstatus_ZakLk01;

        public actualiseerZaakstatus_Lk01Request()
        {
        }

        public actualiseerZaakstatus_Lk01Request(ActualiseerZaakstatusZAKLk01 actualiseerZaakstatus_ZakLk01)
        {
            this.actualiseerZaakstatus_ZakLk01 = actualiseerZaakstatus_ZakLk01;
        }
    }

    [MessageContract(IsWrapped = false)]
    public class creeerZaak_Lk01Request
    {
        [MessageBodyMember(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120")]
        public CreeerZaakZAKLk01 creeerZaak_ZakLk01;

        public creeerZaak_Lk01Request()
        {
        }

        public creeerZaak_Lk01Request(CreeerZaakZAKLk01 creeerZaak_ZakLk01)
        {
            this.creeerZaak_ZakLk01 = creeerZaak_ZakLk01;
        }
    }


    [MessageContract(IsWrapped = false)]
    public class updateZaak_Lk01Request
    {
        [MessageBodyMember(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120")]
        public UpdateZaakZAKLk01 updateZaak_ZakLk01;

        public updateZaak_Lk01Request()
        {
        }

        public updateZaak_Lk01Request(UpdateZaakZAKLk01 updateZaak_ZakLk01)
        {
            this.updateZaak_ZakLk01 = updateZaak_ZakLk01;
        }
    }

    /// <summary>
    /// updateBesluit_BslLk01 copies stuurgegevens, object and parameters from this part into the
    /// bus message it sends.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class updateBesluit_BslLk01Request
    {
        [MessageBodyMember(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120")]
        public UpdateBesluitBSLLk01 updateBesluit_BslLk01;

        public updateBesluit_BslLk01Request()
        {
        }

        public updateBesluit_BslLk01Request(UpdateBesluitBSLLk01 updateBesluit_BslLk01)
        {
            this.updateBesluit_BslLk01 = updateBesluit_BslLk01;
        }
    }

        /// <summary>
        /// Carries a Di01 message rather than an Lk01. voegBesluitToe_Di01 uses only its
        /// stuurgegevens and object.
        /// </summary>
        [MessageContract(IsWrapped = false)]
    public class voegBesluitToe_Di01Request
    {
        [MessageBodyMember(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120")]
        public Di01_VoegBesluitToe voegBesluitToe_Di01;

        public voegBesluitToe_Di01Request()
        {
        }

        public voegBesluitToe_Di01Request(Di01_VoegBesluitToe voegBesluitToe_Di01)
        {
            this.voegBesluitToe_Di01 = voegBesluitToe_Di01;
        }
    }

    /// <summary>
    /// Carries a Du01 message. overdragenZaak_Du01 only logs and acknowledges it and does not
    /// forward it.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class overdragenZaak_Du01Request
    {
        [MessageBodyMember(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120")]
        public Du01_overdragenZaak overdragenZaak_Du01;

        public overdragenZaak_Du01Request() { }

        public overdragenZaak_Du01Request(Du01_overdragenZaak overdragenZaak_Du01)
        {
            this.overdragenZaak_Du01 = overdragenZaak_Du01;
        }
    }

    #endregion
}
