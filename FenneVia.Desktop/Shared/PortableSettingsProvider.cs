using System.Configuration;
using System.IO;

namespace FenneVia.Desktop.Shared
{
    /// <summary>
    /// The settings provider of the program, over the file SettingsDirectory/SettingsFileName.
    /// </summary>
    public class PortableSettingsProvider : PortableSettingsProviderBase
    {
        public static string SettingsFileName { get; set; } = "settings.config";

        protected override string FileName => SettingsFileName;

        /// <summary>
        /// Makes this provider keep every setting of the given settings, and writes the file with
        /// their defaults when it does not exist yet.
        /// </summary>
        public static void ApplyProvider(params ApplicationSettingsBase[] settingsList)
        {
            foreach (ApplicationSettingsBase settings in settingsList)
            {
                var provider = new PortableSettingsProvider();
                provider.Initialize(null, null);
                settings.Providers.Add(provider);
                foreach (SettingsProperty property in settings.Properties)
                    property.Provider = provider;
                if (!File.Exists(provider.FilePath))
                    provider.SetPropertyValues(settings.Context, provider.GetPropertyValues(settings.Context, settings.Properties));
                settings.Reload();
            }
        }
    }
}
