/*
 * Holds part of the installer's shared static state and two setup steps: opening a TCP port in the
 * Windows firewall and listing which component executables to install. Settings maps option names
 * to values and is the state these steps share. GetDefaultComponents reads Settings, so it must
 * run after Settings is filled, while AddFirewallException reads none of it. The firewall step
 * runs netsh as a hidden child process, waits for it to exit and sends its output to the shared
 * logger. Every component path joins ComponentsFolder with a subfolder and an executable of the
 * same name, in the form ComponentsFolder\Name\Name.exe.
 */
using Dorneno.Kcs.Setup.Common;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Repository.Hierarchy;
using Microsoft.Web.Administration;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.DirectoryServices;
using System.IO;
using System.Runtime.ExceptionServices;
using System.ServiceProcess;
using System.Threading;

namespace Dorneno.Kcs.Setup.Installer
{
    partial class Program
    {
        internal static KcsLicenseManager kcsLicenseManager;
        /// <summary>
        /// Option values keyed by option name, and GetDefaultComponents treats an option as on only
        /// for the exact string "1". As a public static field with no initializer, it stays null
        /// until something assigns it.
        /// </summary>
        public static Dictionary<string, string> Settings;

        /// <summary>
        /// The static initializer runs once, on first use of Program, so every reader sees the same
        /// base directory value.
        /// </summary>
        static string localFolder = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Opens TCP port 4502 for the subnet on all firewall profiles through netsh's firewall
        /// context. It blocks the calling thread until netsh exits, and any exception from starting
        /// the process reaches the caller.
        /// </summary>
        private static void AddFirewallException()
        {
            var myProcess = new Process();
            // netsh is taken from the Windows system folder rather than found through PATH, and
            // its arguments are fixed, so the port, rule name and scope can only be changed here.
            myProcess.StartInfo = new ProcessStartInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "netsh.exe"), "firewall add portopening protocol=TCP port=4502 name=\"Dorneno ALDEVIK TCP Service\" mode=ENABLE scope=SUBNET profile=ALL");
            myProcess.StartInfo.CreateNoWindow = true;
            myProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            myProcess.StartInfo.RedirectStandardOutput = true;
            myProcess.StartInfo.RedirectStandardError = true;
            // UseShellExecute must be false for the redirect flags above to be allowed. With it
            // true, Start throws.
            myProcess.StartInfo.UseShellExecute = false;
            myProcess.Start();
            // Polls every 100 ms until the process ends, and the output streams are read only
            // after this loop.
            while (!myProcess.HasExited)
            {
                Thread.Sleep(100);
            }
            string normalOutput = myProcess.StandardOutput.ReadToEnd();
            string errorOutput = myProcess.StandardError.ReadToEnd();
            logger.Debug(normalOutput);
            // An empty error stream logs nothing at error level, while netsh's normal output is
            // always written to the debug log, even when it is empty.
            if (errorOutput.Length > 0)
                logger.Error(errorOutput);

        }

        /// <summary>
        /// Builds the paths of the component executables to install from the chosen options in
        /// Settings, in the order they are added here. Settings must be set before this is called.
        /// An option counts as on only when its key exists and its value is exactly "1"; a missing
        /// key or any other value, such as "true", leaves it off. The method sets
        /// ALDEVIK_AuthenticationMode as a side effect, so it is not a pure query. Nothing stops
        /// duplicates, but each path here is added at most once.
        /// </summary>
        internal static List<string> GetDefaultComponents(bool ignoredChoice)
        {
            // Paths are appended in a fixed order: the always-installed parts of each group first,
            // then the optional ones whose setting is "1". With an empty Settings and
            // ignoredChoice false the list holds 20 paths. With ignoredChoice true it also gets
            // the three LDAP paths, giving 23.
            List<string> assemblies = new List<string>();

            assemblies.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.SystemComponents.Native", "Dorneno.Kcs.SystemComponents.Native.exe"));
            assemblies.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.SystemComponents.Cache", "Dorneno.Kcs.SystemComponents.Cache.exe"));

            // Email
            assemblies.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Email.Coordinator", "Dorneno.Kcs.Email.Coordinator.exe"));
            // EWS and the Receive/Send pair exclude each other. When email_ews is "1", email_send
            // is not checked, so Receive and Send are left out whatever its value. Only with
            // email_ews off does email_send "1" add both Receive and Send.
            if (Settings.ContainsKey("email_ews") && Settings["email_ews"] == "1")
            {
                assemblies.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Email.EWS", "Dorneno.Kcs.Email.EWS.exe"));
            }
            else if (Settings.ContainsKey("email_send") && Settings["email_send"] == "1")
            {
                assemblies.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Email.Receive", "Dorneno.Kcs.Email.Receive.exe"));
                assemblies.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Email.Send", "Dorneno.Kcs.Email.Send.exe"));
            }
            // Schedule is decided on its own, so it can be added alongside EWS, alongside the
            // Receive/Send pair, or with neither.
            if (Settings.ContainsKey("email_schedule") && Settings["email_schedule"] == "1")
            {
                assemblies.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Email.Schedule", "Dorneno.Kcs.Email.Schedule.exe"));
            }

            // Core 
            assemblies.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.ContactHistory.Coordinator", "Dorneno.Kcs.ContactHistory.Coordinator.exe"));
            assemblies.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.ContactHistory.Cdr", "Dorneno.Kcs.ContactHistory.Cdr.exe"));
            assemblies.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Notes.Cdr", "Dorneno.Kcs.Notes.Cdr.exe"));
            assemblies.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Tasks.Coordinator", "Dorneno.Kcs.Tasks.Coordinator.exe"));
            assemblies.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Tasks.Cdr", "Dorneno.Kcs.Tasks.Cdr.exe"));
            assemblies.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Users.Authentication.Coordinator", "Dorneno.Kcs.Users.Authentication.Coordinator.exe"));
            assemblies.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Users.Coordinator", "Dorneno.Kcs.Users.Coordinator.exe"));
            assemblies.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Employees.Coordinator", "Dorneno.Kcs.Employees.Coordinator.exe"));

            // Employees
            assemblies.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Employees.Native", "Dorneno.Kcs.Employees.Native.exe"));

            // ignoredChoice true adds the LDAP component regardless of employee_ldap. The same
            // override applies to the two user LDAP checks below, but not to ADFS, Novell, OIDC,
            // SAML2 or cloud sync. Short-circuit evaluation means Settings is not read here when
            // ignoredChoice is true.
            if (ignoredChoice || (Settings.ContainsKey("employee_ldap") && Settings["employee_ldap"] == "1"))
            {
                assemblies.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Employees.Ldap", "Dorneno.Kcs.Employees.Ldap.exe"));
            }

            // Employee ADFS does not depend on employee LDAP, so both can be added.
            if (Settings.ContainsKey("employee_adfs") && Settings["employee_adfs"] == "1")
            {
                assemblies.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Employees.Adfs", "Dorneno.Kcs.Employees.Adfs.exe"));
            }

            // Services
            assemblies.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Sessions.Native", "Dorneno.Kcs.Sessions.Native.exe"));
            assemblies.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Reports.TriggerListener", "Dorneno.Kcs.Reports.TriggerListener.exe"));
            assemblies.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Reports.Native", "Dorneno.Kcs.Reports.Native.exe"));
            assemblies.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Baskets.Native", "Dorneno.Kcs.Baskets.Native.exe"));
            assemblies.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.News.Coordinator", "Dorneno.Kcs.News.Coordinator.exe"));
            assemblies.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.News.Rss", "Dorneno.Kcs.News.Rss.exe"));
            assemblies.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Files.Cdr", "Dorneno.Kcs.Files.Cdr.exe"));
            assemblies.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Links.Cdr", "Dorneno.Kcs.Links.Cdr.exe"));
            // availability_cdr is the only optional entry in the services group, and every other
            // services path above is added unconditionally.
            if (Settings.ContainsKey("availability_cdr") && Settings["availability_cdr"] == "1")
            {
                assemblies.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Availability.Cdr", "Dorneno.Kcs.Availability.Cdr.exe"));
            }

            // Users
            if (ignoredChoice || (Settings.ContainsKey("user_ldap") && Settings["user_ldap"] == "1"))
            {
                assemblies.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Users.Ldap", "Dorneno.Kcs.Users.Ldap.exe"));
            }
            // Authentication LDAP has its own key, separate from user_ldap, so a user source can
            // be installed without its matching authentication component or the reverse. The
            // Novell and ADFS pairs below are split the same way.
            if (ignoredChoice || (Settings.ContainsKey("authentication_ldap") && Settings["authentication_ldap"] == "1"))
            {
                assemblies.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Users.Authentication.Ldap", "Dorneno.Kcs.Users.Authentication.Ldap.exe"));
            }
            if (Settings.ContainsKey("user_novell") && Settings["user_novell"] == "1")
            {
                assemblies.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Users.Novell", "Dorneno.Kcs.Users.Novell.exe"));
            }
            if (Settings.ContainsKey("authentication_novell") && Settings["authentication_novell"] == "1")
            {
                assemblies.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Users.Authentication.Novell", "Dorneno.Kcs.Users.Authentication.Novell.exe"));
            }
            if (Settings.ContainsKey("user_adfs") && Settings["user_adfs"] == "1")
            {
                assemblies.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Users.Adfs", "Dorneno.Kcs.Users.Adfs.exe"));
            }
            if (Settings.ContainsKey("authentication_adfs") && Settings["authentication_adfs"] == "1")
            {
                assemblies.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Users.Authentication.Adfs", "Dorneno.Kcs.Users.Authentication.Adfs.exe"));
                // Sets the sign-in mode, which OIDC or SAML2 below can replace. Because the checks
                // run in the order ADFS, OIDC, SAML2, the last enabled one sets
                // ALDEVIK_AuthenticationMode: with all three set to "1", the recorded mode is "SAML2"
                // while all three components are still installed.
                EnvironmentVariableManager.SetEnvironmentVariable("ALDEVIK_AuthenticationMode", "ADFS");
            }
            // When no authentication option among ADFS, OIDC and SAML2 is "1", this method does
            // not write ALDEVIK_AuthenticationMode at all.
            if (Settings.ContainsKey("authentication_oidc") && Settings["authentication_oidc"] == "1")
            {
                assemblies.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Users.Authentication.Oidc", "Dorneno.Kcs.Users.Authentication.Oidc.exe"));
                EnvironmentVariableManager.SetEnvironmentVariable("ALDEVIK_AuthenticationMode", "OIDC");
            }
            if (Settings.ContainsKey("authentication_saml2") && Settings["authentication_saml2"] == "1")
            {
                assemblies.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Users.Authentication.Saml2", "Dorneno.Kcs.Users.Authentication.Saml2.exe"));
                EnvironmentVariableManager.SetEnvironmentVariable("ALDEVIK_AuthenticationMode", "SAML2");
            }
            // The two cloud sync options do not depend on each other or on the sign-in options.
            if (Settings.ContainsKey("configuration_cloudsync") && Settings["configuration_cloudsync"] == "1")
            {
                assemblies.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Configuration.CloudSync", "Dorneno.Kcs.Configuration.CloudSync.exe"));
            }
            if (Settings.ContainsKey("user_cloudsync") && Settings["user_cloudsync"] == "1")
            {
                assemblies.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Users.CloudSync", "Dorneno.Kcs.Users.CloudSync.exe"));
            }

            // A new list is built on every call, so a caller may change it freely. Calling the
            // method again repeats the environment-variable writes as well.
            return assemblies;
        }
    }
}
