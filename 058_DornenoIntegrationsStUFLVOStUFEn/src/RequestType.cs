/*
 * Names the two kinds of thing a request entity can stand for: a case or a document.
 */
namespace Dorneno.Integrations.StUFLVO.StUFEntities {
    public enum RequestType {
        Case,

        Document
    }
}
