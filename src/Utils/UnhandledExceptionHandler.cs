using System;
using System.Threading;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.UI.Resources;

namespace Cognex.GalnoRia.DataMan.Utils
{
    /// <summary>
    /// Reports an exception that nothing caught: logs it, shows it, and ends the program unless
    /// DoNotExit is set (command-line switch no-shutdown). While IgnoreExceptions is set (the
    /// program is closing) exceptions are only logged.
    /// </summary>
    public static class UnhandledExceptionHandler
    {
        public static bool DoNotExit { get; set; }

        public static bool IgnoreExceptions { get; set; }

        public static void HandleUnhandledException(Exception e)
        {
            Debug.print(null, Debug.ErrorLevel.Exception, e);
            if (IgnoreExceptions)
            {
                return;
            }
            string caption = UIResources.GetString("MessageBoxErrorCaption") ?? "Error";
            MessageBox.Show(e.ToString(), caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            if (!DoNotExit)
            {
                IgnoreExceptions = true;
                Environment.Exit(1);
            }
        }

        public static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            HandleUnhandledException(e.ExceptionObject as Exception ?? new Exception(Convert.ToString(e.ExceptionObject)));
        }

        public static void OnGuiUnhandedException(object sender, ThreadExceptionEventArgs e)
        {
            HandleUnhandledException(e.Exception);
        }
    }
}
