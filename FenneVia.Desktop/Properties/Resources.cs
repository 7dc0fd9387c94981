/*
 * Gives typed access to the program's embedded images through one ResourceManager that is created
 * on first use.
 */
using System.Drawing;
using System.Resources;

namespace FenneVia.Desktop.Properties
{
    /// <summary>
    /// The program's images, from Resources.resx.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager resourceManager;

        /// <summary>
        /// The name passed here must match the embedded resource's full name, or GetObject returns
        /// null.
        /// </summary>
        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("FenneVia.Desktop.Properties.Resources", typeof(Resources).Assembly));

        internal static Bitmap fensanex_logo_bg => (Bitmap)ResourceManager.GetObject("fensanex_logo_bg");
    }
}
