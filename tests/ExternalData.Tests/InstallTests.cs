using System;
using System.Collections.Generic;
using System.IO;
using Dorneno.Integration.Admin.Install;
using Dorneno.Integrations.ExternalData.Install;
using Xunit;

namespace ExternalData.Tests
{
    public class InstallTests
    {
        /// <summary>
        /// The 2.9 install step reads the installation's settings file; only a StUF-BG 0310
        /// installation has its Connect companies converted, so a 0204 one completes untouched.
        /// </summary>
        [Fact]
        public void TheInstallStepReadsTheInstallationSettingsAndLeavesA0204InstallationAsItIs()
        {
            var product = Path.Combine(Path.GetTempPath(), "s19c-install-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(product);
            try
            {
                File.WriteAllText(Path.Combine(product, "ExternalData_Settings.xml"),
                    "<root><Info><add key=\"InstanceId\" value=\"install-test\" /></Info><Settings>"
                    + "<add key=\"StUFVersion\" value=\"0204\" /><add key=\"CompanyCollectionIdentifier\" value=\"COMPANIES\" />"
                    + "</Settings></root>");
                var progress = new List<int>();
                var errors = new List<string>();
                using (var step = new PreInstall_v2_9())
                {
                    step.OnProgressChanged += e => progress.Add(e.Percentage);
                    step.OnErrorOccurred += (s, e) => errors.Add(e.Message);

                    Assert.True(step.Run(new Dictionary<string, object> { { ParameterConstant.INTEGRATION_PATH, product } }));
                }

                Assert.Empty(errors);
                Assert.Equal(100, progress[progress.Count - 1]);
            }
            finally
            {
                Directory.Delete(product, true);
            }
        }
    }
}
