/*
 * Appends one line per message to debug.log in the temporary folder. Both print overloads turn the
 * level into text and pass it to write, which builds the line from the local time, that text, the
 * sender's type name and the message, then appends it under one shared lock. A failed append that
 * raises IOException is dropped, and that message is lost.
 */
using System;
using System.IO;

namespace Cognex.GalnoRia.DataMan.Utils
{
    /// <summary>
    /// Levels named by the callers that use the plain DebugLevel enum.
    /// </summary>
    public enum DebugLevel
    {
        Debug, InfoLevel2, Important_Msg, Warning, RUN_ERRORS, Error, Exception
    }

    /// <summary>
    /// The tool's debug log: every message goes to debug.log in the temporary folder, with its
    /// time, level and sender.
    /// </summary>
    public static class Debug
    {
        /// <summary>
        /// The Enum overload logs a member's name, not its number: ErrorLevel.Error gives
        /// "[Error]", while print(sender, 2, ...) gives "[2]".
        /// </summary>
        public enum Level { Verbose, Important }
        public enum ErrorLevel { Low = 1, Error = 2, Exception = 3 }
        public enum Levels { Warn = 2 }
        public enum DebugLevel { Warning = 1, Error = 2, Exception = 3 }

        private static readonly object mLock = new object();
        private static string mResourceBase = "Strings_en";

        public static string DebugFileName
        {
            // Built from Path.GetTempPath on each call.
            get { return Path.Combine(Path.GetTempPath(), "debug.log"); }
        }

        public static string BrandingFolder { get; set; }

        public static void SetResourceBase(string resourceBase)
        {
            mResourceBase = resourceBase;
        }

        public static void print(object sender, int level, object message)
        {
            write(sender, level.ToString(), message);
        }

        public static void print(object sender, Enum level, object message)
        {
            write(sender, level.ToString(), message);
        }

        private static void write(object sender, string level, object message)
        {
            // A null sender leaves the name empty; otherwise the runtime type is named, such as a
            // worker's subclass.
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}: {3}", DateTime.Now, level,
                sender == null ? "" : sender.GetType().Name, message);
            // Workers and the UI thread log at once; the lock keeps their appends from
            // overlapping.
            lock (mLock)
            {
                try
                {
                    File.AppendAllText(DebugFileName, line + Environment.NewLine);
                }
                catch (IOException)
                {
                }
            }
        }
    }
}
