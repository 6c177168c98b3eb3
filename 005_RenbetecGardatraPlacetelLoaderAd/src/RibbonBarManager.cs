/*
 * Finds the GardatraPlacetel addin folder under the application base directory and returns the
 * tabs of the module loaded from it.
 */
using ValnoRo.Commands.Extern.Classes;
using ValnoRo.Commands.Extern.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;

namespace Renbetec.GardatraPlacetel.LoaderAddins
{
    public class RibbonBarManager
    {
        public List<RibbonTab> LoadTabs()
        {
            var baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            var path = Path.Combine(baseDirectory, "Module", "Extension", "Addins", "GardatraPlacetel");
            // A missing folder yields null, unlike a failed load, which yields an empty list.
            if (!Directory.Exists(path)) return null;

            var addin = new Addin(path);
            return addin.Tabs ?? new List<RibbonTab>();
        }
    }
}
