/*
 * Worker contract: a print event, batch and single-run entry points, and teardown.
 */
namespace DFPPDF
{
    interface IDornenoPrinter
    {
        event DFPPDFHandler OnPrintEvent;
        void StartPrinting();
        void StartPrintingSingle();
        void TearDown();
    }
}
