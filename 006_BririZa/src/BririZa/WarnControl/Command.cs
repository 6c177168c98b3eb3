/*
 * Keeps at most one Warning alive for the time a database is open, driven by the command names
 * passed to OnCommand. "DBOPEN" creates the Warning for the listed application types, and
 * "DBCLOSED" disposes it and clears the reference. "UPDATE", the user-settings message and
 * "BACKSTAGEVIEWSHOWN" are forwarded to the current instance when one exists. Any exception raised
 * while handling a command is logged and not passed back to the caller.
 */
using System;
using PubIFLib;
using ValnoRo;
using Gardatra.Resource;
using ValnoRo.Types;

namespace BririZa.WarnControl
{
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.ProgId("Gardatra.WarnControl")]
	[System.Runtime.InteropServices.Guid("5143830E-E9B2-460B-82E8-4A4007338A7B")]
	public class Command : ICommandHandler
	{
      /// <summary>
      /// Null whenever no database is open, which is why every forwarding case uses a
      /// null-conditional call.
      /// </summary>
      private Warning CurrentWarning { get; set; }

		#region ICommandHandler Members

      /// <summary>
      /// Returns the same GUID as the Guid attribute on the class.
      /// </summary>
      public string CLSID => "5143830E-E9B2-460B-82E8-4A4007338A7B";

      public string ModuleType => "Gardatra.WarnControl";

      public Command( ): base()
		{
		}

		public void Deinstall(IAPCommandManagerInstall pCmdMan)
		{
		}

		public void Install(IAPCommandManagerInstall pCmdMan)
		{
		}

		public void IsInstalled(IAPCommandManagerInstall pCmdMan)
		{
		}

        /// <summary>
        /// Handles all messages from Gardatra.Command calls
        /// </summary>
        /// <param name="cmdName">Command name</param>
        /// <param name="arg">Command argument(s)</param>
        public void OnCommand(string cmdName, object arg)
        {
            try
            {
                #region check parameter

                // A null or empty command name has nothing to dispatch.
                if (string.IsNullOrEmpty(cmdName))
                {
                    return;
                }

                // Uppercasing lets the case labels below match any casing, so "dbOpen" reaches the
                // "DBOPEN" branch.
                cmdName = cmdName.ToUpper();

                #endregion

                if (cmdName == "CHANGE")
                {
                    return;
                }

                switch (cmdName)
                {
                    case "$SYS_MODMSG_USERSETTINGSCHANGED":
                        if (GardatraMain.ApplicationType == GardatraApplicationType.Classic ||
                            GardatraMain.ApplicationType == GardatraApplicationType.Service ||
                            GardatraMain.ApplicationType == GardatraApplicationType.Lite ||
                            GardatraMain.ApplicationType == GardatraApplicationType.Wpf ||
                            GardatraMain.ApplicationType == GardatraApplicationType.Console ||
                            GardatraMain.ApplicationType == GardatraApplicationType.ApplicationServer)
                        {
                            // This only re-reads the Hide flag and does not start or stop the
                            // timer.
                            CurrentWarning?.RefreshSettings();
                        }

                        break;

                    case "DBOPEN":
                        if (GardatraMain.ApplicationType == GardatraApplicationType.Classic ||
                            GardatraMain.ApplicationType == GardatraApplicationType.Service ||
                            GardatraMain.ApplicationType == GardatraApplicationType.Lite ||
                            GardatraMain.ApplicationType == GardatraApplicationType.Wpf ||
                            GardatraMain.ApplicationType == GardatraApplicationType.Console ||
                            GardatraMain.ApplicationType == GardatraApplicationType.ApplicationServer)
                        {
                            // The guard keeps a repeated DBOPEN from building a second Warning,
                            // with its own hidden form and a second set of grid event
                            // subscriptions.
                            if (CurrentWarning == null)
                            {
                                 CurrentWarning = new Warning();
                            }
                        }
                        break;

                    case "DBCLOSED":
                        if (CurrentWarning != null)
                        {
                            // Disposing before nulling stops the timer and detaches the grid
                            // handlers, so the next DBOPEN starts from a fresh instance.
                            CurrentWarning.Dispose();
                            CurrentWarning = null;
                        }
                        break;

                    case "UPDATE":
                        // The argument is taken as a table name; a non-string argument becomes
                        // null, which Warning.Update ignores.
                        CurrentWarning?.Update(arg as string);
                        break;

                    case "BACKSTAGEVIEWSHOWN":
                       
                        // Closes any alert that is currently shown.
                        CurrentWarning?.SafeHandleClosing();
                       
                        break;
                }
            }
            catch (Exception ex)
            {
                // The error is logged here rather than rethrown to the command caller.
                GardatraMain.Logger.Error(this, ex);
            }
        }

		public void OnCommandUI(string cmdName, ICommandUI pCmdUI)
		{
		}

		public void DoShutDown()
		{
		}
      
		public void Init()
		{
			// Loads the language resources this module uses.
			Res.InitLanguage();
		}
		#endregion
	}
}
