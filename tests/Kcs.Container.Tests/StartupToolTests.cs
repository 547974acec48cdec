using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace Kcs.Container.Tests
{
    public class StartupToolTests
    {
        static StartupToolTests()
        {
            Settings.Apply();
        }

        [Fact]
        public void DeletesTheComponentFoldersThatAreNeitherBuiltInNorLicensed()
        {
            string folder = Path.Combine(Path.GetTempPath(), "kcs-startup-" + Guid.NewGuid().ToString("N"));
            string components = Path.Combine(folder, "Components");
            foreach (string name in new[] { "Dorneno.Kcs.ContactHistory.Cdr", "Dorneno.Kcs.Employees.BeltaLin", "Dorneno.Kcs.Phone.Cisco", "Dorneno.Kcs.Employees.SimSite" })
                Directory.CreateDirectory(Path.Combine(components, name));
            Environment.SetEnvironmentVariable("ALDEVIK_Folder", folder);
            // The picture licence keeps the BeltaLin folder.
            Environment.SetEnvironmentVariable("ALDEVIK_Deployments", "Dorneno.Kcs.Handlers.EmployeeHandlers.D5Picture;Dorneno.Kcs.Handlers.PhoneHandlers.Cisco");
            try
            {
                Type program = Assembly.Load("Dorneno.Kcs.StartupTool").GetType("Dorneno.Kcs.StartupTool.Program", true);
                program.GetMethod("DeleteUnlicensedComponentFolders").Invoke(null, null);

                string[] left = Array.ConvertAll(Directory.GetDirectories(components), Path.GetFileName);
                Array.Sort(left, StringComparer.Ordinal);
                Assert.Equal(new[] { "Dorneno.Kcs.ContactHistory.Cdr", "Dorneno.Kcs.Employees.BeltaLin", "Dorneno.Kcs.Phone.Cisco" }, left);
            }
            finally
            {
                Environment.SetEnvironmentVariable("ALDEVIK_Folder", null);
                Environment.SetEnvironmentVariable("ALDEVIK_Deployments", null);
                Directory.Delete(folder, true);
            }
        }
    }
}
