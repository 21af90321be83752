namespace Cognex.GalnoRia.DataMan.Utils
{
    /// <summary>
    /// Branding of the tool; null means not branded, the tool's own text applies.
    /// </summary>
    public static class CompanySpecificResources
    {
        /// <summary>
        /// The tool's folder below the user's application data folder (null: the text
        /// "ApplicationDataFolder" names it).
        /// </summary>
        public static string ApplicationDataFolder
        {
            get { return null; }
        }
    }
}
