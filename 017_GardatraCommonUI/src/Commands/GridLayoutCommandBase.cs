/*
 * Wraps one parameterless action as a command object that starts visible and enabled and raises
 * PropertyChanged on each assignment of Enabled or Visible, so bound UI can follow those flags.
 * Execute runs the action given to the constructor, if any.
 */
using ValnoRo.Commands.Classes;
using ValnoRo.Commands.Interfaces;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.ComponentModel;
using System.Threading.Tasks;

namespace Gardatra.CommonUI.Commands
{
    public class GridLayoutCommandBase : IGardatraCommand, INotifyPropertyChanged
    {
        /// <summary>
        /// The action may be null, in which case Execute does nothing. Visible and Enabled go
        /// through their setters here, so PropertyChanged is raised, though no handler can be
        /// attached yet.
        /// </summary>
        public GridLayoutCommandBase(string commandName, Action action)
        {
            Visible = true;
            Enabled = true;
            CommandName = commandName;
            _executeAction = action;
        }

        bool _enabled;

        public string CommandName
        {
            get;
            set;
        }

        public bool Enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                _enabled = value;
                // Raised on every assignment, even when the value does not change.
                OnPropertyChanged("Enabled");
            }
        }

        public string HelpId
        {
            get;
            set;
        }

        readonly Action _executeAction;

        bool _visible;

        public bool Visible
        {
            get
            {
                return _visible;
            }
            set
            {
                _visible = value;
                OnPropertyChanged("Visible");
            }
        }

        public void Execute()
        {
            if (_executeAction != null)
            {
                _executeAction();
            }
        }

        public void StateChanged(CommandStates states, TaskScheduler context)
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;
        void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
