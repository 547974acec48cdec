// Stand-in for Aspose.Pdf, which is not served here: License accepts no licence; without a
// licence stream SetLicense throws ArgumentNullException, with one InvalidOperationException,
// since this stand-in can verify no licence.
using System;
using System.IO;

namespace Aspose.Pdf
{
    public class License
    {
        public void SetLicense(Stream licenseStream)
        {
            if (licenseStream == null)
            {
                throw new ArgumentNullException(nameof(licenseStream));
            }
            throw new InvalidOperationException("The license is not valid for this product.");
        }
    }
}
