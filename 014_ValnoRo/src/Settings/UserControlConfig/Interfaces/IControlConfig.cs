/*
 * A configuration dialog built from pages: a page is added either as an IControlConfigPage
 * instance or by ConfigPage value, Show displays the dialog against an owner window and returns
 * its DialogResult, and Settings holds the IUserControlSettings the dialog works with.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValnoRo.Settings.UserControlConfig.BusinessObjects;

namespace ValnoRo.Settings.UserControlConfig.Interfaces
{
    public interface IControlConfig
    {
        event EventHandler<AddTableEventArgs> AddTable;
        event EventHandler<AddFieldEventArgs> AddField;
        event EventHandler DialogShown;

        void AddPage(IControlConfigPage page);
        void AddPage(ConfigPage page);

        DialogResult Show(IWin32Window owner);

        void OnMessage(string message, object value);

        IEnumerable<IControlConfigPage> Pages { get; }
        IUserControlSettings Settings { get; set; }
        bool ShowTabs { get; set; }
    }
}
