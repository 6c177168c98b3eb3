/*
 * Abstract bases for configuration dialog controls, where tabs hold pages and pages hold input
 * controls and refer back to their tab. Each exposes a WinForms Control and an Image. Subclasses
 * must supply Position, Caption and, for tabs, TabLogicalName; the other members are settable
 * auto-properties that stay null until assigned.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ValnoRo.ConfigurationDialog.Interfaces;

namespace ValnoRo.ConfigurationDialog.Classes
{
    public abstract class ControlBaseImpl : IControl
    {
        public abstract int Position
        {
            get;
        }

        public virtual string Name
        {
            get;
            set;
        }
    }

    public abstract class PageControlBase : ControlBaseImpl, IPageControl
    {
        public abstract string Caption
        {
            get;
        }

        public virtual ITabControl TabControl
        {
            get;
            set;
        }

        public virtual IList<IInputControl> InputControls
        {
            get;
            set;
        }

        public virtual Image Image
        {
            get
            {
                // Pages have no image unless a subclass overrides this.
                return null;
            }
        }

        public virtual Control Control
        {
            get;
            set;
        }

        protected PageControlBase()
        {
        }
    }

    public abstract class TabControlBase : ControlBaseImpl, ITabControl
    {
        public abstract string Caption
        {
            get;
        }

        public abstract string TabLogicalName
        {
            get;
        }

        public virtual IList<IPageControl> Pages
        {
            get;
            set;
        }

        public virtual Image Image
        {
            get
            {
        		// Converts the application system icon to a new bitmap on each read, so every call
        		// returns a different Image object.
        		return System.Drawing.SystemIcons.Application.ToBitmap();
            }
        }

        public virtual Control Control
        {
            get;
            set;
        }

        protected TabControlBase()
        {
        }
    }
}
