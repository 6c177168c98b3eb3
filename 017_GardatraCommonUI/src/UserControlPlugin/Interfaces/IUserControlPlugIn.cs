/*
 * Plugin contract extending IFixedLayoutControlItem: it reports a configuration wrapper type and
 * which tables it supports, and receives its data source, view model, provider and record dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using ValnoRo.Database.Interfaces;
using ValnoRo.TableTemplates.Interfaces;
using ValnoRo.UserControlLib.Interfaces;
using DevExpress.XtraLayout;

namespace Gardatra.CommonUI.UserControlPlugin.Interfaces
{
    public interface IUserControlPlugin : IFixedLayoutControlItem
    {
        Type ConfigurationWrapper { get; }
        string TableName { get; set; }

        /// <summary>
        /// Write-only: the plugin is given a font but cannot be asked for it.
        /// </summary>
        Font DefaultFont { set; }

        void SetDataSource(IBindingList dataSource);

        void SetViewModel(Object viewModel);

        void SetProvider(IUserControlProvider provider);

        bool IsTableSupported(string tableLogicalName);

        void SetRecordDialog(IRecordDialog recordDialog);
    }
}
