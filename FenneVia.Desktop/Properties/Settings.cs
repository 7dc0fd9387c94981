/*
 * Typed access to the desktop's user settings: the API credentials, the API base address and the
 * address-check page. One synchronized instance serves the whole program. Each property reads and
 * writes the base indexer under its own name, so the property name and the key string must stay
 * equal.
 */
using System.Configuration;

namespace FenneVia.Desktop.Properties
{
    /// <summary>
    /// The program's settings, kept by PortableSettingsProvider in Settings/settings.config.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so its indexer can be used from several threads.
        /// </summary>
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default => defaultInstance;

        [UserScopedSetting]
        [DefaultSettingValue("fennevia")]
        public string API_USER
        {
            get { return (string)this["API_USER"]; }
            set { this["API_USER"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("CHANGE_ME")]
        public string API_PASS
        {
            get { return (string)this["API_PASS"]; }
            set { this["API_PASS"] = value; }
        }

        /// <summary>
        /// The trailing slash lets relative request paths be appended to this address.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("http://127.0.0.1:5000/")]
        public string API_BASEURL
        {
            get { return (string)this["API_BASEURL"]; }
            set { this["API_BASEURL"] = value; }
        }

        /// <summary>
        /// Page that tells the caller its address, as "Address: ..." before "&lt;/body&gt;".
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("http://checkip.dyndns.org/")]
        public string IPCHECK_URL
        {
            get { return (string)this["IPCHECK_URL"]; }
            set { this["IPCHECK_URL"] = value; }
        }
    }
}
