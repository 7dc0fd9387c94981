/*
 * Checks that PortableSettingsProvider keeps the settings in a file of its own. Applying the
 * provider writes the defaults, hand edits are picked up on Reload, and Save writes values that a
 * fresh Settings object reads back. A new temp folder on each run keeps files from earlier runs
 * out of the test.
 */
using System;
using System.IO;
using FenneVia.Desktop.Shared;
using Xunit;

namespace FenneVia.Desktop.Tests
{
  public class SettingsTests
  {
    [Fact]
    public void SettingsFileIsWrittenEditedSavedAndReloaded()
    {
      // Both static values are set before ApplyProvider, because the file is expected at exactly
      // this folder and name.
      PortableSettingsProviderBase.SettingsDirectory = Path.Combine(Path.GetTempPath(), "fennevia-settings-" + Guid.NewGuid().ToString("N"));
      PortableSettingsProvider.SettingsFileName = "settings.config";
      string file = Path.Combine(PortableSettingsProviderBase.SettingsDirectory, "settings.config");
      var settings = new Properties.Settings();

      PortableSettingsProvider.ApplyProvider(settings);
      // Applying the provider alone writes the file, including the default API_BASEURL.
      Assert.Contains("<setting name=\"API_BASEURL\">http://127.0.0.1:5000/</setting>", File.ReadAllText(file));

      File.WriteAllText(file, File.ReadAllText(file).Replace("http://127.0.0.1:5000/", "http://10.0.0.2:8080/"));
      settings.Reload();
      Assert.Equal("http://10.0.0.2:8080/", settings.API_BASEURL);

      settings.API_USER = "agent7";
      settings.Save();
      var reloaded = new Properties.Settings();
      PortableSettingsProvider.ApplyProvider(reloaded);
      Assert.Equal("agent7", reloaded.API_USER);
      Assert.Equal("http://10.0.0.2:8080/", reloaded.API_BASEURL);
      // IPCHECK_URL was never changed, so it keeps its default through the save and reload.
      Assert.Equal("http://checkip.dyndns.org/", reloaded.IPCHECK_URL);
    }
  }
}
