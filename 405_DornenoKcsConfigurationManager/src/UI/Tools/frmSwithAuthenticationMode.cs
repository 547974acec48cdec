/*
 * A Windows Forms tool that switches the installation's authentication mode, doing all of its work
 * on the UI thread. On load it shows the current mode from an environment variable. It fills the
 * combo box with mode names taken from the last segment of matching configuration-variable
 * namespaces, read through NHibernate. A confirmed switch does five things in order: it writes the
 * new mode to the environment variable, kills the executables listed in the deployment service's
 * config along with the service's own executable, rewrites that config so its paths name the new
 * mode, starts the service with net.exe, and restarts IIS. txtCurrentAuthentication also serves as
 * state and must keep the old mode until the config is rewritten. Failures are reported through
 * WriteLogs into the log box rather than thrown to the user.
 */
using Dorneno.Kcs.Configuration.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using NHibernate;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Threading;
using System.Windows.Forms;

namespace Dorneno.Kcs.Configuration.Manager.UI.Tools
{
    public partial class frmSwithAuthenticationMode : Form
    {
        /// <summary>
        /// InitializeComponent also attaches the Load and Click handlers, so the mode list is not
        /// filled until the form is shown.
        /// </summary>
        public frmSwithAuthenticationMode()
        {
            InitializeComponent();
        }

        #region Class Private Functions

        private void Init()
        {
            // The current mode comes from the environment variable and is read when the form
            // loads, then updated after each switch.
            txtCurrentAuthentication.Text = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AuthenticationMode");
            FillAuthentication();
        }

        /// <summary>
        /// Any exception here is caught below. Modes added before the exception stay in the list,
        /// and SelectedIndex stays at -1 unless the loop finished.
        /// </summary>
        private void FillAuthentication()
        {
            try
            {
                using (PersistenceManager persistenceManager = new PersistenceManager())
                using (IPersistenceManager pm = persistenceManager.NativePersistenceManager())
                {
                    // Matches the HANDLERENABLED variable of every namespace starting with
                    // Dorneno.Kcs.Users.Authentication, comparing the upper-cased columns.
                    IQuery query = pm.Session.CreateQuery("SELECT c FROM Dorneno.Kcs.Configuration.Entities.ConfigurationVariable c WHERE upper(c.Name) = :name AND upper(c.NamespaceFqdn) like :namespace");
                    query.SetParameter("name", "HANDLERENABLED");
                    query.SetParameter("namespace", "DORNENO.KCS.USERS.AUTHENTICATION%");
                    query.SetTimeout(-1);
                    IList<ConfigurationVariable> configurationVariables = query.List<ConfigurationVariable>();
                    // With no matching rows the combo box stays empty and SelectedIndex stays -1,
                    // which btnSwitch_Click answers with its select-a-mode message.
                    if (configurationVariables != null && configurationVariables.Count > 0)
                    {
                        foreach (ConfigurationVariable item in configurationVariables)
                        {
                            // The last namespace segment is the mode name, so
                            // "Dorneno.Kcs.Users.Authentication.Foo" gives "Foo". Each row adds an
                            // item, with no de-duplication.
                            var components = item.NamespaceFqdn.Split('.');
                            cbxAuthentication.Items.Add(components[components.Length - 1]);
                        }
                        // Preselects the first mode found. If that is already the current mode,
                        // Switch shows the same-mode warning until the user picks another.
                        cbxAuthentication.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception exception)
            {
                // The error is only logged. The form stays open with whatever the combo box holds,
                // so a database failure shows up as an empty list plus an Error line.
                WriteLogs("Error", exception.Message);
            }
        }

        /// <summary>
        /// Order matters. StopService reads ExecutablePaths before UpdateDeploymentComponent
        /// rewrites it, so the old mode's executables are the ones killed. The config then changes
        /// while they are down, and StartService brings the service back on the new list. An
        /// exception that escapes a step skips every later step and is logged; the service is
        /// then started again on the list as it stands.
        /// </summary>
        private void SwitchMode()
        {
            try
            {
                // Each DoEvents lets the form process pending messages, such as repainting the
                // log, between the blocking steps that run on the UI thread.
                Application.DoEvents();
                WriteLogs("Debug", "Started switch authentication mode");
                WriteLogs("Debug", "Setting environment variable [ALDEVIK_AuthenticationMode]: " + cbxAuthentication.Text);
                // The variable is written first. If a later step fails, it already names the new
                // mode while txtCurrentAuthentication may still show the old one.
                EnvironmentVariablesManager.SetEnvironmentVariable("ALDEVIK_AuthenticationMode", cbxAuthentication.Text);
                Application.DoEvents();
                WriteLogs("Debug", "Stop service");
                StopService();
                Application.DoEvents();
                WriteLogs("Debug", "Updating deployment service config");
                UpdateDeploymentComponent();
                // Updated only after UpdateDeploymentComponent returns, because that method builds
                // its search string from this box's old value. If the update throws, the box keeps
                // the old mode.
                txtCurrentAuthentication.Text = cbxAuthentication.Text;
                Application.DoEvents();
                WriteLogs("Debug", "Start service");
                StartService();
                Application.DoEvents();
                WriteLogs("Debug", "Restart IIS");
                ResetIIS();
                Application.DoEvents();
                WriteLogs("Debug", "Completed switch authentication mode");
            }
            catch (Exception exception)
            {
                WriteLogs("Error", exception.Message);
                // Brings the service back after a failed step. StartService catches its own
                // exceptions, so this handler cannot throw again, and ResetIIS is skipped on this
                // path.
                StartService();
            }
        }

        /// <summary>
        /// Does nothing when the config file or its ExecutablePaths entry is missing, so the switch
        /// then carries on with the old paths unchanged.
        /// </summary>
        private void UpdateDeploymentComponent()
        {
            try
            {
                // GetEnabledDeploymentComponents and StopService build the same folder from the
                // same environment variable, so all three address one config file.
                string deploymentPath = Path.Combine(EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_Folder"), "Components", "Dorneno.Kcs.Deployment.Service");
                var configFile = Path.Combine(deploymentPath, "Dorneno.Kcs.Deployment.Service.exe.config");
                if (File.Exists(configFile))
                {
                    System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                    doc.Load(configFile);
                    var executables = doc.SelectSingleNode("configuration/appSettings/add [@key='ExecutablePaths']");
                    if (executables != null && executables.Attributes["value"].Value != null)
                    {
                        string executablePath = executables.Attributes["value"].Value;
                        // This relies on txtCurrentAuthentication still holding the mode in effect
                        // before this switch, because the environment variable has already been overwritten.
                        // Every occurrence is replaced: with current "A" and choice "B",
                        // "C:\x\Dorneno.Kcs.Users.Authentication.A\a.exe|C:\x\y.exe" becomes
                        // "C:\x\Dorneno.Kcs.Users.Authentication.B\a.exe|C:\x\y.exe".
                        executablePath = executablePath.Replace("Dorneno.Kcs.Users.Authentication." + txtCurrentAuthentication.Text, "Dorneno.Kcs.Users.Authentication." + cbxAuthentication.Text);
                        executables.Attributes["value"].Value = executablePath;

                        doc.Save(Path.Combine(deploymentPath, "Dorneno.Kcs.Deployment.Service.exe.config"));
                    }
                }
            }
            catch (Exception exception)
            {
                WriteLogs("Error", exception.Message);
                // Rethrown after logging so that SwitchMode skips the later steps and takes its
                // restart path. The message is therefore logged twice.
                throw;
            }
        }

        /// <summary>
        /// Reads the same ExecutablePaths value and splits it on '|'. It returns an empty list,
        /// never null, when the file or entry is missing or any error occurs.
        /// </summary>
        private List<string> GetEnabledDeploymentComponents()
        {
            List<string> executables = new List<string>();
            string deploymentPath = Path.Combine(EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_Folder"), "Components", "Dorneno.Kcs.Deployment.Service");
            try
            {

                var configFile = Path.Combine(deploymentPath, "Dorneno.Kcs.Deployment.Service.exe.config");
                if (File.Exists(configFile))
                {
                    System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                    doc.Load(configFile);
                    var executablesNode = doc.SelectSingleNode("configuration/appSettings/add[@key='ExecutablePaths']");
                    if (executablesNode != null && executablesNode.Attributes["value"].Value != null)
                    {
                        // "C:\a.exe|C:\b.exe" gives two paths. A trailing '|' adds an empty
                        // string, which StopAllRunningDeployments skips.
                        executables = executablesNode.Attributes["value"].Value.Split('|').ToList();
                    }
                }
            }
            catch (Exception exception)
            {
                WriteLogs("Error", exception.Message);
            }
            return executables;
        }

        /// <summary>
        /// Stops the service by killing processes rather than through the service manager. The list
        /// is taken from the config before UpdateDeploymentComponent rewrites it.
        /// </summary>
        private void StopService()
        {
            WriteLogs("Debug", "Stopping ALDEVIK Deployament Service");
            var allExecutables = GetEnabledDeploymentComponents();
            // Appends the deployment service's own executable so that it is killed as well, which
            // is why StartService has to start it again afterwards.
            allExecutables.Add(Path.Combine(EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_Folder"), "Components", "Dorneno.Kcs.Deployment.Service", "Dorneno.Kcs.Deployment.Service.exe"));
            StopAllRunningDeployments(allExecutables);
        }

        private void StartService()
        {
            WriteLogs("Debug", "Starting ALDEVIK Deployament Service");
            try
            {
                // The service is started by name with net.exe START from the system folder, with
                // the name wrapped in quotes. Output is redirected so it can go to the log.
                string serviceName = "DornenoALDEVIKDeploymentService";
                Process process = new Process();
                process.StartInfo = new ProcessStartInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "net.exe"), "START \"" + serviceName + "\"");
                process.StartInfo.CreateNoWindow = true;
                process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.RedirectStandardError = true;
                process.StartInfo.UseShellExecute = false;
                process.Start();
                // Polls every 100 ms until net.exe exits, blocking the form meanwhile. Both output
                // streams are read only after the process has exited.
                while (!process.HasExited)
                {
                    Thread.Sleep(100);
                }
                var output = process.StandardOutput.ReadToEnd();
                var errorOutput = process.StandardError.ReadToEnd();
                WriteLogs("Debug", output);
                // Standard output is always logged at Debug level, even when empty; standard error
                // is logged only when it has content.
                if (errorOutput.Length > 0)
                {
                    WriteLogs("Error", errorOutput);
                }
            }
            catch (Exception exception)
            {
                // Swallowed after logging, so a failed start never reaches SwitchMode.
                WriteLogs("Error", exception.Message);
            }
        }

        /// <summary>
        /// Each path is tried on its own. An error is logged at Debug level and the loop moves on
        /// to the next path. For each path, only the first running process found is killed.
        /// </summary>
        private void StopAllRunningDeployments(List<string> executables)
        {
            if (executables != null && executables.Any())
            {
                foreach (var file in executables)
                {
                    try
                    {
                        if (!string.IsNullOrEmpty(file))
                        {

                            var process = GetRunningProcess(file);
                            if (process != null)
                            {
                                WriteLogs("Debug", string.Format("Stopping exe - [{0}]", file));
                                // The code does not wait for the killed process to exit before
                                // moving to the next path.
                                process.Kill();
                                Application.DoEvents();
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        WriteLogs("Debug", string.Format("Error occured while stopping exe - [{0}] with message - [{1}]", file, exception.Message));
                    }
                }
            }
        }

        /// <summary>
        /// Finds a running process by full executable path, compared case-insensitively through
        /// ToUpper, and returns null when none matches.
        /// </summary>
        private static Process GetRunningProcess(string fullPath)
        {
            using (var processSearcher = new ManagementObjectSearcher("SELECT ProcessId, ExecutablePath, CommandLine FROM Win32_Process"))
            using (var processCollection = processSearcher.Get())
            {
                // Each Process is joined on its id with the WMI Win32_Process row that supplies
                // its ExecutablePath. ProcessId arrives boxed as uint, so it is unboxed to uint
                // before the cast to int, because unboxing it straight to int would throw.
                var query = from p in Process.GetProcesses()
                            join mo in processCollection.Cast<ManagementObject>()
                            on p.Id equals (int)(uint)mo["ProcessId"]
                            select new
                            {
                                Process = p,
                                Path = (string)mo["ExecutablePath"],
                                ComdLine = (string)mo["CommandLine"],
                            };
                foreach (var item in query)
                {
                    // Rows whose ExecutablePath is null are skipped, and the first match in
                    // enumeration order wins.
                    if (item != null && item.Path != null && item.Path.ToUpper() == fullPath.ToUpper())
                    {
                        return item.Process;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Runs iisreset from the system folder and waits for it to finish. Failures are only
        /// logged, so SwitchMode still reports completion afterwards.
        /// </summary>
        private void ResetIIS()
        {
            try
            {
                var process = new Process();
                process.StartInfo = new ProcessStartInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "iisreset.exe"),
                    "/restart /timeout:0");
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.CreateNoWindow = true;
                process.Start();
                process.WaitForExit();
            }
            catch (Exception exception)
            {
                WriteLogs("Error", string.Format("IISManager->ResetIIS: {0}", exception.Message));
            }
        }

        /// <summary>
        /// Appends one line per call: WriteLogs("Debug", "Stop service") adds "Debug&gt;&gt; Stop
        /// service" and a newline to the end of the log box.
        /// </summary>
        private void WriteLogs(string caption, string text)
        {
            txtLogs.Text += caption + ">> " + text + Environment.NewLine;
        }

        #endregion

        #region Local Event Handlers

        /// <summary>
        /// Init runs once per load, so modes added to the configuration later appear only after the
        /// form is reopened.
        /// </summary>
        private void frmSwithAuthenticationMode_Load(object sender, EventArgs e)
        {
            Init();
        }

        /// <summary>
        /// The switch is guarded three ways: a mode must be selected, it must differ from the
        /// current one, and the user must answer Yes.
        /// </summary>
        private void btnSwitch_Click(object sender, EventArgs e)
        {
            if (cbxAuthentication.SelectedIndex >= 0)
            {
                // string.Compare here is case-sensitive, so two modes that differ only in letter
                // case count as different.
                if (string.Compare(txtCurrentAuthentication.Text, cbxAuthentication.Text) != 0)
                {
                    DialogResult dialogResult = MessageBox.Show("Are you sure want to change authentication mode?", "Authentication Mode", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    // Logs the user's answer, Yes or No, before acting on it.
                    WriteLogs("Debug", string.Format("Are you sure want to change authentication mode? [{0}]", dialogResult.ToString()));
                    if (dialogResult == DialogResult.Yes)
                    {
                        // Runs synchronously, so the click handler returns only after every step
                        // has finished.
                        SwitchMode();
                    }
                }
                else
                {
                    WriteLogs("Debug", "Sorry, the same authentication mode is already running");
                    MessageBox.Show("Sorry, the same authentication mode is already running", "Authentication Mode", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                WriteLogs("Debug", "Please select authentication mode");
                MessageBox.Show("Please select authentication mode", "Authentication Mode", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}
