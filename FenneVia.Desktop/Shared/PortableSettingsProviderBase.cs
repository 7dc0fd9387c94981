/*
 * Stores application settings in an XML file of setting elements, each with a name attribute and
 * its serialized text. A read merges the file with each property's default. A write loads the
 * whole file, overwrites the named entries and saves everything back, so settings left out of the
 * write survive. SettingsDirectory must be set before any read or write, because FilePath combines
 * it with the subclass's FileName.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace FenneVia.Desktop.Shared
{
    /// <summary>
    /// Keeps settings as name and text pairs in an XML file in SettingsDirectory, beside the
    /// program, where an operator can edit them. A setting missing from the file takes its default.
    /// </summary>
    public abstract class PortableSettingsProviderBase : SettingsProvider
    {
        public static string SettingsDirectory { get; set; }

        protected abstract string FileName { get; }

        protected string FilePath => Path.Combine(SettingsDirectory, FileName);

        /// <summary>
        /// The setter ignores any value, so the application name stays fixed.
        /// </summary>
        public override string ApplicationName { get { return "FenneVia.Desktop"; } set { } }

        public override void Initialize(string name, NameValueCollection config)
        {
            // A null name falls back to the type's name, because the base Initialize rejects a
            // null or empty name.
            base.Initialize(name ?? GetType().Name, config);
        }

        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection properties)
        {
            Dictionary<string, string> stored = Load();
            var values = new SettingsPropertyValueCollection();
            foreach (SettingsProperty property in properties)
            {
                // Values are handed over as serialized text and marked clean, so the settings
                // class deserializes them on first access and does not treat them as changed.
                values.Add(new SettingsPropertyValue(property)
                {
                    SerializedValue = stored.TryGetValue(property.Name, out string text) ? text : property.DefaultValue,
                    IsDirty = false
                });
            }
            return values;
        }

        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection values)
        {
            Dictionary<string, string> stored = Load();
            foreach (SettingsPropertyValue value in values)
                stored[value.Name] = value.SerializedValue as string;
            Directory.CreateDirectory(SettingsDirectory);
            new XDocument(new XElement("settings",
                stored.Select(s => new XElement("setting", new XAttribute("name", s.Key), s.Value)))).Save(FilePath);
        }

        private Dictionary<string, string> Load()
        {
            if (!File.Exists(FilePath))
                return new Dictionary<string, string>();
            // A missing file reads as no stored settings. A duplicate or missing name attribute
            // makes ToDictionary throw.
            return XDocument.Load(FilePath).Root.Elements("setting").ToDictionary(e => (string)e.Attribute("name"), e => e.Value);
        }
    }
}
