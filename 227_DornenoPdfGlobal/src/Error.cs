/*
 * Holds one static, process-wide flag that starts as false.
 */
namespace Dorneno.Pdf.Global
{
    public class Error
    {
        public static bool OutOfMemory = false;
    }
}
