/*
 * Plain mutable data for one call transfer; the class has no behavior.
 */
namespace Dorneno.Kcs.Phone.Mitel
{
    public class TransfercallManager
    {
        public bool isConsultation;
        public bool isColdTransfer;
        public string number;
        public bool isHoldStateBeforeConsultation;
    }
}
