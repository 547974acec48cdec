namespace Dorneno.Kcs.Phone.AvayaAES
{
    /// <summary>
    /// A transfer in progress for an extension: whether it is a consultation (warm) transfer and
    /// the number transferred to.
    /// </summary>
    public class TransfercallManager
    {
        public bool isConsultation;

        public string number;
    }
}
