using System;
using System.Drawing;

namespace Cognex.GalnoRia.DataMan.Utils
{
    /// <summary>
    /// Branding of the tool. A getter that gives null means "not branded": the tool keeps its own
    /// text (ApplicationDataFolder: the tool's own folder name below the user's application data).
    /// </summary>
    public static class CompanySpecificResources
    {
        public static string ProgramFilesSubFolder { get { return null; } }
        public static string ApplicationTitle { get { return null; } }
        public static Icon ApplicationIcon { get { return null; } }
        public static string AboutText { get { return null; } }
        public static string AboutCopyrightText { get { return null; } }
        public static string AboutLinkText { get { return null; } }
        public static string KnowledgebaseLocation { get { return null; } }

        public static string ApplicationDataFolder { get { return null; } }
    }
}
