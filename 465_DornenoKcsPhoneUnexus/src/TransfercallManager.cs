namespace Dorneno.Kcs.Phone.Unexus
{
    using Dorneno.Kcs.Phone.Dtos;

    /// <summary>
    /// Manager class for Transfercall.
    /// </summary>
    public class TransfercallManager
    {
        /// <summary>
        /// Consultation.
        /// </summary>
        public bool IsConsultation;
        /// <summary>
        /// These are public fields with no validation. Callers set and read them directly, so each
        /// one stays at its default (false, null or the first CallType value) until assigned.
        /// </summary>
        public bool IsColdTransfer;
        
        public string Number;
        
        public bool IsHoldStateBeforeConsultation;

        public CallType CallType;

        /// <summary>
        /// Initializes a new instance of the <see cref="TransfercallManager"/> class.
        /// </summary>
        public TransfercallManager()
        {
        }
    }
}
