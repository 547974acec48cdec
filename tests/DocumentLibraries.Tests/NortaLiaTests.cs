using Dorneno;
using Xunit;

namespace DocumentLibraries.Tests
{
    public class NortaLiaTests
    {
        [Fact]
        public void DornenoCrc32_is_the_standard_crc_and_goes_on_from_a_given_value()
        {
            Assert.Equal(unchecked((int)0xCBF43926), NortaLia.DornenoCrc32("123456789"));
            // As the login check chains the password's CRC with the remote address.
            Assert.Equal(NortaLia.DornenoCrc32("secret127.0.0.1"),
                NortaLia.DornenoCrc32(NortaLia.DornenoCrc32("secret"), "127.0.0.1"));
        }
    }
}
