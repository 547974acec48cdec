namespace Dorneno.Integrations.StUFLVO.Messages.Reception
{
    using Dorneno.Integrations.Base.Messages;

    /// <summary>
    /// All reponses genreated by SUF-LVO handlers.
    /// </summary>
    [System.Serializable()]
    public class StufLvoResponse : ResponseMessage
    {
    }
}
