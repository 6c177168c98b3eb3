/*
 * Loads one external module from a folder through MEF and passes through its tabs and name. If
 * composing fails, an error dialog appears and both properties return null.
 */
using ValnoRo.Commands.Extern.Classes;
using ValnoRo.Commands.Extern.Interfaces;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Windows.Forms;

namespace Renbetec.GardatraPlacetel.LoaderAddins
{
    public class Addin
    {
        /// <summary>
        /// Stays null while composition has not succeeded.
        /// </summary>
        [Import(typeof(IExternalModule))]
        private IExternalModule _addin;

        public List<RibbonTab> Tabs
        {
            get
            {
                return _addin?.Tabs;
            }
        }

        public string Name
        {
            get
            {
                return _addin?.Name;
            }
        }

        public Addin(string path)
        {
            try
            {
                CompositionContainer container = new CompositionContainer(new DirectoryCatalog(path));
                // Fills _addin; the single Import throws unless exactly one IExternalModule export
                // is found in the folder, so zero or several modules land in the catch.
                container.ComposeParts(this);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Beim Laden von GardatraPlacetel ist ein Fehler aufgetreten." + System.Environment.NewLine + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
