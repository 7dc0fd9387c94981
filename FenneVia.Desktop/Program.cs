/*
 * Starts the WinForms desktop app. Main enables visual styles, points a portable settings provider
 * at a Settings folder under the current directory, builds the service container with a scoped
 * sync controller and Serilog-backed logging, then runs the splash screen. ConfigureServices runs
 * before Application.Run, so ServiceProvider is already set once the splash screen starts.
 * CheckInternet asks wininet for connection state and reads a public address out of an HTML page.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using FenneVia.Desktop.Shared;
using Serilog;
using Serilog.Events;

namespace FenneVia.Desktop
{
    internal static class Program
    {
        public static IServiceProvider ServiceProvider { get; set; }


        private static void ConfigureServices()
        {
            IServiceCollection services = new ServiceCollection()
                .AddScoped<Controllers.ISyncController, Controllers.SyncController>()
                ;

            // Writes to a daily rolling file under logs, relative to the working directory, and
            // keeps 31 files. The sink accepts Verbose, but the Information minimum set below
            // filters events first.
            var serilogLogger = new LoggerConfiguration()
                    .WriteTo.File("logs/_.txt", LogEventLevel.Verbose, outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] {Message:lj}{NewLine}{Exception}", rollingInterval: RollingInterval.Day, retainedFileCountLimit: 31)
                    .CreateLogger();
            services.AddLogging(x =>
            {
                x.SetMinimumLevel(Microsoft.Extensions.Logging.LogLevel.Information);
                // dispose: true hands the Serilog logger to the logging provider, which disposes
                // it along with the provider.
                x.AddSerilog(serilogLogger, dispose: true);
            });


            ServiceProvider = services.BuildServiceProvider();
        }

        /// <summary>
        ///  The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();

            Application.SetCompatibleTextRenderingDefault(false);

            PortableSettingsProvider.SettingsFileName = "settings.config";           
            // The Settings folder lies under the current working directory, which may differ from
            // the executable's folder. CreateDirectory does nothing if the folder already exists.
            string appPath = Directory.GetCurrentDirectory() + @"\Settings";
            Directory.CreateDirectory(appPath);
            PortableSettingsProviderBase.SettingsDirectory = appPath;
            // Applied after the file name and directory are set, so the settings load from that
            // location.
            PortableSettingsProvider.ApplyProvider(FenneVia.Desktop.Properties.Settings.Default);

            ConfigureServices();

            Application.Run(new V2.Splashscreen());

        }
    }

    internal class CheckInternet
    {
        [System.Runtime.InteropServices.DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(out int description, int reservedValue);
        public static bool IsInternetAvailable()
        {
            try
            {
                return InternetGetConnectedState(out var description, 0);
            }
            catch (Exception)
            {
                // Any failure of the native call, such as wininet.dll not being found, is reported
                // as no connection.
                return false;
            }
        }

        public static string GetLocalIPAddress()
        {
            string MyIP = "";

            System.Net.WebRequest req = System.Net.WebRequest.Create(Properties.Settings.Default.IPCHECK_URL);
            using (System.Net.WebResponse resp = req.GetResponse())
                using (StreamReader sr = new StreamReader(resp.GetResponseStream()))
                    MyIP = sr.ReadToEnd();
            int first = MyIP.IndexOf("Address: ") + 9;
            int last = MyIP.LastIndexOf("</body>");
            MyIP = MyIP.Substring(first, last - first);
            return MyIP;
        }
    }
}
