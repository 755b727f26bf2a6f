/*
 * Sets up the application. The constructor fixes the thread culture to invariant. On startup it
 * creates the report definitions service and the report service that depends on it. It converts
 * stored reports to the new format, then exposes both services through static properties that
 * windows read. If creating the services inside the guarded block throws, a message window shows
 * the error and the application shuts down with exit code 1.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using System.Windows;
using System.Windows.Threading;

using Quavivex.Services;
using Quavivex.UI.Views;

namespace Quavivex.UI
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        public App()
        {
            Trace.TraceInformation("App starts.");
            // With invariant culture, number and date parsing and formatting do not depend on the
            // user's regional settings.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        public static ReportService ReportService { get; private set; }
        public static ReportDefinitionsService ReportDefinitionsService { get; private set; }

        private static void OnDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs dispatcherUnhandledExceptionEventArgs)
        {
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            try
            {
                ReportDefinitionsService = new ReportDefinitionsService();
                ReportService = new ReportService(ReportDefinitionsService);
                ReportService.ConvertReportsToNewFormat();
            }
            catch (Exception exception)
            {
                var form = new MessageBoxWindow(exception.Message)
                {
                    Title = "Failed to initialise critical services"
                };

                form.ShowDialog();
                Shutdown(1);
            }
        }
    }
}
