/*
 * Describes a settings dialog as a three-level tree: tabs hold pages, pages hold input controls,
 * and each page and input control points back to its parent. Input controls add initialization,
 * validation, saving and a DataChanged event, and IDialogManager opens the dialog for a
 * DialogType.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoRo.ConfigurationDialog.Interfaces
{
    public enum DialogType
    {
        SystemSettings = 0,
        DatabaseSettings = 1,
        UserSettings = 2
    }

    public interface IControl
    {
        string Name {get; set;}
        int Position { get; }
    }

    public interface IDialogManager
    {
        /// <summary>
        /// The first parameter is named SystemSettings but accepts any DialogType; owner defaults
        /// to null.
        /// </summary>
        bool ShowDialog(DialogType SystemSettings, IWin32Window owner = null);
    }

    public interface IInputControl : IControl
    {
        string Caption { get; }
        
        UserControl UserControl { get; }
        
        void OnBeforeShow();
        
        void Init(Form @from);
        
        bool ValidateData();
        
        bool Save();

        IPageControl PageControl { get; set; }

        event EventHandler DataChanged;

        void Refresh();
    }

    public interface IPageControl : IControl
    {
        Image Image { get; }
        
        string Caption { get; }
        
        IList<IInputControl> InputControls { get; set; }
        
        ITabControl TabControl { get; set; }
        
        Control Control { get; set; }
    }

    public interface ITabControl : IControl
    {
        Image Image {get;}
        
        string Caption {get;}
        
        IList<IPageControl> Pages { get; set; }
        
        Control Control { get; set; }

        string TabLogicalName { get; }
    }
}
