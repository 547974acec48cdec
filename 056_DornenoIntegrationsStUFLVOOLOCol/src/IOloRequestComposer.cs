/*
 * Contract for reading a request from a file path, reporting success separately.
 */
using Dorneno.Integrations.StUFLVO.Messages.Reception;

namespace Dorneno.Integrations.StUFLVO.OLOCollector
{
    internal interface IOloRequestComposer
    {
        StufLvoRequest GetOloMessage(string filePath, out bool success);
    }
}
