/*
 * Declares conversion of StUF documents to DocumentDto from an EDCbasis or EDCLKRequest, and back
 * to any EDCbasis subtype from a DocumentDto with its FileDto.
 */
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUFZKN.Messages;

namespace Dorneno.Integrations.StUFZKN.StUFMessageManager.Interfaces
{
    public interface IDocumentConverter
    {
        DocumentDto ConvertFrom(EDCbasis document);

        DocumentDto ConvertFrom(EDCLKRequest edcLk01);

        T ConvertTo<T>(DocumentDto documentDto, FileDto fileDto) where T : EDCbasis, new();
    }
}
