using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValnoRo;
using ValnoRo.TableTemplates.Interfaces;
using ValnoRo.UserControlLib.Interfaces;
using Gardatra.CommonUI.UserControlPlugin.Interfaces;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;

namespace Gardatra.CommonUI.UserControlPlugin.Classes
{
    /// <summary>
    /// Base for plugin controls hosted as layout items; subclasses must supply the customization
    /// name, XML type name and data source binding, and may override the remaining hooks, which
    /// default to doing nothing.
    /// </summary>
    public abstract class UserControlPlugin : LayoutControlItem, IFixedLayoutControlItem, IUserControlPlugin
    {
        /// <summary>
        /// Gets the name that describes the type of control used for the appropriate UI in the Template Manager.
        /// </summary>
        public abstract string CustomizationName { get; }
        /// <summary>
        /// Gets the name used to identify a control during its serialization to XML.
        /// </summary>
        public abstract override string TypeName { get; }

        /// <summary>
        /// The caption position, visibility and clipping are fixed for every plugin, so these three
        /// flags always return false and cannot be overridden here.
        /// </summary>
        public bool AllowChangeTextLocation
        {
            get { return false; }
        }

        public bool AllowChangeTextVisibility
        {
            get { return false; }
        }

        public bool AllowClipText
        {
            get { return false; }
        }

        /// <summary>
        /// Gets or sets the image preview for the UI in the Template Manager.
        /// </summary>
        public virtual Image CustomizationImage
        {
            // No preview image by default, and assignments are ignored; subclasses that want one
            // override both accessors.
            get { return null; }
            set { ; }
        }

        /// <summary>
        /// Instantiates the control object.
        /// </summary>
        public virtual Control OnCreateControl()
        {
            // Returns null unless a subclass creates its own control, so callers must handle a
            // missing control.
            return null;
        }

        public virtual void OnDestroy()
        {
            
        }

        public virtual void OnInitialize()
        {
            
        }

        /// <summary>
        /// Gets or sets the <see cref="T:DevExpress.XtraLayout.ILayoutControl"/> object, containing the current <see cref="T:DevExpress.XtraLayout.BaseLayoutItem"/>.
        /// </summary>
        /// <returns>
        /// The <see cref="T:DevExpress.XtraLayout.ILayoutControl"/> object, containing the current <see cref="T:DevExpress.XtraLayout.BaseLayoutItem"/>.
        /// </returns>
        public override ILayoutControl Owner
        {
            get
            {
                return base.Owner;
            }
            set
            {
                base.Owner = value;
            }
        }

        /// <summary>
        /// Gets the wrapper for the control that is responsible for the configuration dialog.
        /// </summary>
        public virtual Type ConfigurationWrapper
        {
            // Null means the plugin offers no configuration dialog.
            get { return null; }
        }

        /// <summary>
        /// Gets or sets the logical table name on which the plugin should work.
        /// </summary>
        public virtual string TableName
        {
            // Empty by default, and the setter discards the value, so a plugin that does not
            // override this never remembers its table.
            get { return string.Empty; }
            set { ; }
        }

        /// <summary>
        /// Sets the default font that the control should use as its font.
        /// </summary>
        public virtual Font DefaultFont { set { ; } }

        /// <summary>
        /// Sets the different templates that are usable by the control.
        /// </summary>
        public virtual void SetViewModel(object viewModel)
        {
            
        }

        /// <summary>
        /// Returns if the passed table is supported by the control.
        /// </summary>
        public virtual bool IsTableSupported(string tableLogicalName)
        {
            // Every table is accepted unless a subclass narrows it.
            return true;
        }

        /// <summary>
        /// Sets the provider object for the control.
        /// </summary>
        public virtual void SetProvider(IUserControlProvider provider)
        {
            
        }

        /// <summary>
        /// Sets the underlying record dialog
        /// </summary>
        public virtual void SetRecordDialog(IRecordDialog recordDialog)
        {

        }

        /// <summary>
        /// Triggers the setting of the underlying binding source of the control.
        /// </summary>
        public abstract void SetDataSource(IBindingList dataSource);
    }
}
