/*
 * Holds one property path in the FAQ DTO, reaching the question of the first ([0])
 * CHANNELQUESTIONANSWERS entry.
 */
namespace Dorneno.Kcs.Core.Global;

public class FaqSearchField
{
    //Faq entity name
    public const string QUESTION = "DORNENO.KCS.FAQS.DTOS.QUESTIONANSWERDTO.CHANNELQUESTIONANSWERS[0].QUESTION";
}
