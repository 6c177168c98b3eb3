/*
 * Adapts one legacy toolbar command to the external command interface used by the ribbon. A
 * command of type Winexec starts a program whose path may begin with a placeholder for the
 * program, system or per-user folder. Any other command is handed by id to the view manager
 * bridge. StateChanged refreshes Enabled either by running the same path logic in check-only mode
 * or from the bridge's command UI state. Enabled and Visible report changes through
 * PropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using ValnoRo;
using ValnoRo.Commands.Classes;
using ValnoRo.Commands.Extern.Interfaces;
using ValnoRo.GridControls.Interfaces;

namespace Gardatra.APUtil.OldExternalModules
{
    internal class CommandButtonInfo : IExternalCommand
    {
        #region Constants

        private const string PRG_DIR = "%PRG%";
        private const string SYS_DIR = "%SYS%";
        private const string USER_DIR = "%USER%";

        #endregion Constants

        /// <summary>
        /// Resolved once in the constructor and used for state queries; Execute resolves the bridge
        /// again instead of using this field.
        /// </summary>
        private readonly IViewManagerBridge _viewManBridge;
        private bool _enabled;

        internal CommandButtonInfo(
            int id,
            string moduleName,
            CommandTypes type,
            string message,
            string executePath,
            Image image)
        {
            this._viewManBridge = GardatraMain.Container.ResolveType<IViewManagerBridge>();

            this.CommandId = id;
            this.ModuleName = moduleName;
            this.CommandType = type;
            this.CommandMessage = message;
            this.ExecutePath = executePath;
            this.CommandImage = image;

            // HelpId starts empty rather than null, while the toolbar title, caption, tooltip and
            // text properties stay null until assigned.
            this.HelpId = "";
        }

        internal int CommandId { get; set; }
        internal string ModuleName { get; set; }
        internal CommandTypes CommandType { get; set; }
        internal string CommandMessage { get; set; }
        internal string ExecutePath { get; set; }
        internal Image CommandImage { get; set; }
        internal string ToolbarTitle { get; set; }
        internal string CommandCaption { get; set; }
        internal string MessageText { get; set; }
        internal string CommandToolTip { get; set; }
        internal string InfoText { get; set; }

        public string Caption => this.CommandCaption;

        public Image LargeIcon => null;

        public Image SmallIcon => this.CommandImage;

        // A legacy toolbar command has a bitmap only and takes the default ribbon style.
        public byte[] SvgIcon => null;

        public RibbonCommandStyle Style => RibbonCommandStyle.Default;

        public string Tooltip => this.CommandToolTip;

        public bool Enabled
        {
            get
            { return this._enabled; }
            set
            {
                // Raises PropertyChanged only on a real change, so repeated StateChanged calls
                // with the same state stay silent.
                if (this._enabled != value)
                {
                    this._enabled = value;
                    this.OnPropertyChanged(nameof(this.Enabled));
                }
            }
        }

        public void Execute()
        {
            if (this.CommandType == CommandTypes.Winexec)
            {
                this.ExecuteExternalCommand(this.ExecutePath);
            }
            else
            {
                try
                {
                    // COM errors from the bridge are swallowed, so a failing legacy command does
                    // nothing visible.
                    GardatraMain.Container.ResolveType<IViewManagerBridge>().ExecuteCommand(this.CommandId);
                }
                catch (COMException)
                {
                }
            }
        }

        public string HelpId { get; set; }

        public string CommandName { get; set; }

        public void StateChanged(CommandStates states, TaskScheduler context)
        {
            if (this.CommandType == CommandTypes.Winexec)
            {
                // In check-only mode the command is enabled only when the resolved program file
                // exists, and nothing is started.
                this.Enabled = this.ExecuteExternalCommand(this.ExecutePath, true);
            }
            else
            {
                ICommandUIWrapper uiWrapper = this._viewManBridge.OnCommandUI(this.CommandId);
                // Without UI information the previous Enabled value is kept.
                if (uiWrapper != null)
                {
                    this.Enabled = uiWrapper.IsCommandEnabled;
                }
            }
        }

        private bool _visible = true;

        public bool Visible
        {
            get => this._visible;
            set
            {
                // Unlike Enabled, every assignment raises PropertyChanged, even when the value is
                // unchanged.
                this._visible = value;
                this.OnPropertyChanged(nameof(this.Visible));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private bool ExecuteExternalCommand(string executePath, bool calledAsUiHandler = false)
        {
            bool result = false;

            if (string.IsNullOrEmpty(executePath))
            {
                return false;
            }

            string location = string.Empty;
            string fileName = executePath;

            // The matching placeholder is removed wherever it occurs in the path, not only at the
            // start, and its base folder is used. A path without a placeholder keeps an empty
            // location.
            if (executePath.StartsWith(PRG_DIR))
            {
                location = GardatraMain.ProgramPath;
                fileName = executePath.Replace(PRG_DIR, "");
            }
            else if (executePath.StartsWith(SYS_DIR))
            {
                location = GardatraMain.SystemPath;
                fileName = executePath.Replace(SYS_DIR, "");
            }
            else if (executePath.StartsWith(USER_DIR))
            {
                location = GardatraMain.UserPath;
                fileName = executePath.Replace(USER_DIR, "");
                // User paths go one folder deeper, into a folder named after the current user's
                // short name.
                location = Path.Combine(location, GardatraMain.GardatraStatusInfo.CurrentUserShortName);
            }

            // Leading separators are trimmed when a base folder exists, because Path.Combine would
            // discard the base folder if the second part were rooted.
            string appPath = Path.Combine(
                location,
                location.Length > 0 ? fileName.TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) : fileName);
            string startParameter = string.Empty;
            // Text after '*' becomes the argument string, and the path is cut one character before
            // the '*'. For example, "tool.exe *-v" has '*' at 9, giving the argument "-v" and the
            // path "tool.exe". A '*' at index 0 is ignored.
            int position = appPath.IndexOf('*');
            if (position > 0)
            {
                startParameter = appPath.Substring(position + 1);
                appPath = appPath.Substring(0, position - 1);
            }

            bool fileExists = File.Exists(appPath);

            if (calledAsUiHandler)
            {
                result = fileExists;
            }
            else
            {
                if (fileExists)
                {
                    try
                    {
                        // Launch failures are only logged at debug level, and the method then
                        // returns false.
                        Process.Start(
                            new ProcessStartInfo(appPath, startParameter) { WindowStyle = ProcessWindowStyle.Normal });
                        result = true;
                    }
                    catch (Exception ex)
                    {
                        GardatraMain.Logger.Debug("Gardatra.APUtil.OldExternalModules.ExecuteExternalCommand: ", ex);
                    }
                }
            }

            return result;
        }
    }
}
