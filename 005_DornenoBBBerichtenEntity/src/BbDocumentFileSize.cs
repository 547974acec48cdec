namespace Dorneno.BB.BerichtenEntity
{
    public partial class BbDocument
    {
        /// <summary>
        /// Size of one attached file in bytes, as counted towards the document's total.
        /// </summary>
        private int CalculateFileSize(BbFile bbFile)
        {
            return bbFile == null ? 0 : (int)bbFile.FileSize;
        }
    }
}
