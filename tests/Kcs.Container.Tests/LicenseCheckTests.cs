using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace Kcs.Container.Tests
{
    public class LicenseCheckTests
    {
        static LicenseCheckTests()
        {
            Settings.Apply();
        }

        /// <summary>
        /// Runs the installer's licence check with the given licence file setting and returns the
        /// table row it writes.
        /// </summary>
        private static string Check(string licenseFile)
        {
            string folder = Path.Combine(Path.GetTempPath(), "kcs-licensecheck-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                string settings = Path.Combine(folder, "settings.xml");
                File.WriteAllText(settings, "<root><formElement name=\"license_file\" value=\"" + licenseFile + "\" /><formElement name=\"activation_code\" value=\"\" /></root>");
                string output = Path.Combine(folder, "check.html");
                var program = typeof(Dorneno.Kcs.Setup.LicenseCheck.Program);
                program.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new[] { "licensecheck", settings, output } });
                return File.ReadAllText(output);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void RefusesWhenTheDatabaseHoldsNoLicence()
        {
            string result = Check("");

            Assert.Contains("successFalse.png", result);
            Assert.Contains("Failed to verify license, due to [Unlicensed]", result);
        }

        [Fact]
        public void RefusesAFileThatIsNoLicence()
        {
            string file = Path.GetTempFileName();
            try
            {
                File.WriteAllText(file, "<LicenseFile />");

                string result = Check(file);

                Assert.Contains("successFalse.png", result);
                Assert.Contains("Failed to verify license, due to [LicensedCorrupted]", result);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
