using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Text;
using Cognex.GalnoRia.DataMan.Data;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.Utils;
using Cognex.GalnoRia.DataMan.UI.Resources;

namespace Cognex.GalnoRia.DataMan.UI
{
	/// <summary>
	/// Entry point of the setup tool. It checks trust, installs the assembly resolver, then runs
	/// the main form inside an exception wrapper.
	/// </summary>
	public class DataManSetupTool
	{
		private static System.Windows.Forms.Form mainForm;

		private static System.DateTime startTime;

        [STAThread]
        static void Main(string[] Argv)
        {
            //
            // Check that the current identity has the permissions necessary to run our program properly
            //
            try
            {
                // Demanding an unrestricted set throws SecurityException if any permission is
                // missing, so the tool stops here rather than failing partway through a run.
                System.Security.PermissionSet p = new System.Security.PermissionSet(System.Security.Permissions.PermissionState.Unrestricted);
                p.Demand();
            }
            catch (System.Security.SecurityException)
            {
                MessageBox.Show(UIResources.GetString("MessageBoxDemandFullTrustFailed"), UIResources.GetString("MessageBoxErrorCaption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
                return;
            }

            // This is a second check against unrestricted SecurityPermission. Both checks show the
            // same message and return before any form is created.
            if (System.Security.SecurityManager.IsGranted(new System.Security.Permissions.SecurityPermission(System.Security.Permissions.PermissionState.Unrestricted)) == false)
            {
                MessageBox.Show(UIResources.GetString("MessageBoxDemandFullTrustFailed"), UIResources.GetString("MessageBoxErrorCaption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
                return;
            }
            // The resolver is registered before MainWrapper is called, so assemblies referenced
            // from there can still be found through it when normal loading fails.
            Internal.loader.init();
            MainWrapper(Argv);
        }

		/// <summary>
		/// Invoke SubMain() within a wrapper that catches any unhandled exceptions and displays an error
		/// message before exiting.  This is done to avoid having .NET handle the unhandled exception
		/// by exiting without informing the user of what went wrong.
		/// </summary>
		static private void MainWrapper(string[] Argv)
		{
			try
			{
				SubMain(Argv);
			}
			catch(Exception e)
			{
				UnhandledExceptionHandler.HandleUnhandledException(e);
			}
		}

		public static DateTime StartTime {get {return startTime;}}

        /// <summary>
        /// This method must be public so the RSC can call it to run this application.
        /// </summary>
		public static void SubMain(String[] Argv)
		{		
			// Register a handler for when the user is logging off or the machine is being shutdown.
			Microsoft.Win32.SystemEvents.SessionEnded += new Microsoft.Win32.SessionEndedEventHandler(SystemEvents_SessionEnded);

			// Register the handler for Unhandled Exceptions
			AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(UnhandledExceptionHandler.OnUnhandledException);

			// Register the handler for the gui thread's Unhandled Exceptions
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(UnhandledExceptionHandler.OnGuiUnhandedException);

			// set start time
			startTime = DateTime.Now;

			// Only SecurityException is caught here; any other exception reaches the handler in
			// MainWrapper.
			try
			{
                // Poo flush to allow visuals to display
                if (Environment.OSVersion.Platform == PlatformID.Win32NT &&
                    Environment.OSVersion.Version.Major >= 5 && Environment.OSVersion.Version.Minor > 0)
                {
                    // This runs only for NT versions with major >= 5 and minor > 0. For example,
                    // 5.1 passes, while 5.0 and 6.0 do not.
                    Application.DoEvents();
                }

				Arguments cmdArgs = new Arguments (Argv);

                // A flag counts only when its value is exactly "true", compared case-sensitively.
                // Any other value leaves the default.
                if (cmdArgs["no-shutdown"] != null &&
                    cmdArgs["no-shutdown"].Equals("true"))
                {
                    UnhandledExceptionHandler.DoNotExit = true;
                }

                // The default key is "g". It is upper-cased before it reaches FormMain, so "g" and
                // "G" behave alike.
                string keyStr = "g";
                if (cmdArgs["dev-mode-key"] != null)
                {
                    keyStr = cmdArgs["dev-mode-key"];
                }

                bool allPanes = false;
                if (cmdArgs["all-panes"] != null &&
                    cmdArgs["all-panes"].Equals("true"))
                {
                    allPanes = true;
                }

                bool showConnect = false;
                if (cmdArgs["show-connect"] != null &&
                    cmdArgs["show-connect"].Equals("true"))
                {
                    showConnect = true;
                }


                // -1 means not forced. A missing or unparsable value, such as "fast" or a number
                // beyond the Int32 range, leaves -1.
                Int32 forceSpeed = -1;
                if (cmdArgs["force-speed"] != null)
                {
                    try
                    {
                        forceSpeed = Int32.Parse(cmdArgs["force-speed"]);
                    }
                    catch (System.Exception)
                    {
                        forceSpeed = -1;
                    }
                }

                Int32 forcePacketSize = -1;
                if (cmdArgs["force-packet"] != null)
                {
                    try
                    {
                        forcePacketSize = Int32.Parse(cmdArgs["force-packet"]);
                    }
                    catch (System.Exception)
                    {
                        forcePacketSize = -1;
                    }
                }



                // The splash is shown before the manager and main form are built, so it stays
                // visible while they are constructed.
                FormSplash.ShowSplashScreen();

                DynamicGuiManager manager = new DynamicGuiManager();

                mainForm = new FormMain(manager, keyStr.ToUpper(), allPanes, showConnect, forceSpeed, forcePacketSize);
                mainForm.Size = new Size(1024, 738);

				//HACK: This is a temporary hack to compensate another race condition
				FormSplash.CloseForm(3000);

                // This blocks until the main form closes.
                Application.Run(mainForm);
			}
			catch(System.Security.SecurityException)
			{
				MessageBox.Show("This application requires full-trust security permissions to execute.", "Code Security Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

        private static void SystemEvents_SessionEnded(object sender, Microsoft.Win32.SessionEndedEventArgs e)
        {
			// This is set before closing, so exceptions raised while the form shuts down at logoff
			// or shutdown are not reported to the user.
			UnhandledExceptionHandler.IgnoreExceptions = true;

			mainForm.Close();

			Application.Exit();
		}
    }
}
