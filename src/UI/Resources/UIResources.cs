using System.Globalization;
using System.Resources;

namespace Cognex.GalnoRia.DataMan.UI.Resources
{
    /// <summary>
    /// The tool's texts. ResourceBase names the string table of the current language
    /// (Strings_en, Strings_de, ...); GetString gives null for a key the table lacks.
    /// </summary>
    public static class UIResources
    {
        private static string mResourceBase = "Strings_en";
        private static ResourceManager mManager = CreateManager(mResourceBase);

        public static string ResourceBase
        {
            get { return mResourceBase; }
            set
            {
                mResourceBase = value;
                mManager = CreateManager(value);
            }
        }

        /// <summary>
        /// True when the string table of the given base is built into the program.
        /// </summary>
        public static bool Exists(string resourceBase)
        {
            return typeof(UIResources).Assembly.GetManifestResourceInfo(typeof(UIResources).Namespace + "." + resourceBase + ".resources") != null;
        }

        public static string GetString(string key)
        {
            if (key == null || !Exists(mResourceBase))
            {
                return null;
            }
            return mManager.GetString(key, CultureInfo.InvariantCulture);
        }

        private static ResourceManager CreateManager(string resourceBase)
        {
            return new ResourceManager(typeof(UIResources).Namespace + "." + resourceBase, typeof(UIResources).Assembly);
        }
    }
}
