/*
 * Starts the Silverlight application. The constructor wires the startup, exit and
 * unhandled-exception handlers before loading the XAML. Startup may switch the thread culture from
 * the host's init parameters and then shows MainPage. Any unhandled exception is shown in an
 * ErrorWindow and marked handled.
 */
using System;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Globalization;
using System.Threading;

namespace Dorneno.Workflow.Designer.Client
{
    /// <summary>
    /// Main Application Class which is needed to start the Silverlight Application.
    /// </summary>
    public partial class App : Application
    {
        public App()
        {
            this.Startup += this.Application_Startup;
            this.Exit += this.Application_Exit;
            this.UnhandledException += this.Application_UnhandledException;

            this.InitializeComponent();
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            try
            {
                if (e.InitParams.Count > 0)
                {//--Temporary Forced CULTURE---
                    if (e.InitParams.ContainsKey("language"))
                    {
                        string sCountry = e.InitParams["language"].ToString();

                        // Any value other than EN becomes a culture built from the code and its
                        // upper-case form, so "de" gives "de-DE". Both the formatting culture and
                        // the resource culture are set before MainPage is created, so the page's
                        // text uses them.
                        if (!String.IsNullOrEmpty(sCountry) && !Common.StringsAreEqual(sCountry, "EN"))
                        {
                            Thread.CurrentThread.CurrentCulture = new CultureInfo(sCountry + "-" + sCountry.ToUpper());
                            Thread.CurrentThread.CurrentUICulture = new CultureInfo(sCountry + "-" + sCountry.ToUpper());
                        }
                    }
                }
            }
            catch { }

            // This line still runs when the culture code is rejected, because the catch above
            // swallows the error and leaves the default culture in place.
            this.RootVisual = new MainPage();
        }

        private void Application_Exit(object sender, EventArgs e)
        {

        }

        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            ErrorWindow w = new ErrorWindow();
            w.UserFriendlyException = e.ExceptionObject.Message;
            w.DetailedException = e.ExceptionObject.ToString();
            w.Error = e.ExceptionObject;
            w.Show();
            // Marking the exception handled keeps the application running after the dialog opens.
            e.Handled = true;
        }

        private void ReportErrorToDOM(ApplicationUnhandledExceptionEventArgs e)
        {
            try
            {
                string errorMsg = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;
                errorMsg = errorMsg.Replace('"', '\'').Replace("\r\n", @"\n");

                HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight Application " + errorMsg + "\");");
            }
            catch (Exception)
            {
            }
        }
    }
}
