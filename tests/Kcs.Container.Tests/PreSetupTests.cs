using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace Kcs.Container.Tests
{
    public class PreSetupTests
    {
        [Fact]
        public void WritesTheChecklistsSettingsFromItsTemplate()
        {
            string folder = Path.Combine(Path.GetTempPath(), "kcs-presetup-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "Output"));
            string current = Environment.CurrentDirectory;
            try
            {
                Environment.CurrentDirectory = folder;
                var program = typeof(Dorneno.Kcs.Setup.PreSetup.Program);
                program.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[0] });

                string written = File.ReadAllText(Path.Combine(folder, "Output", "Dorneno.Kcs.Setup.Checklists.exe.config"));
                Assert.Contains("<configuration>", written);
                Assert.Contains("Oracle.DataAccess", written);
                Assert.DoesNotContain("%newVersion%", written);
            }
            finally
            {
                Environment.CurrentDirectory = current;
                Directory.Delete(folder, true);
            }
        }
    }
}
