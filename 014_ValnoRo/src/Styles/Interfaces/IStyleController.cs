/*
 * Exposes the active style definitions (common, diagram, input mask, register, splitter, grid
 * table and scheduler) together with the skin names, whether the default skin is active, an Init
 * that takes an InitializationMode, and a method that builds a DevExpress chart Palette.
 */
using ValnoRo.Styles.Classes;
using ValnoRo.Database.Schema;
using DevExpress.XtraCharts;
using System.Drawing;
namespace ValnoRo.Styles.Interfaces
{
    public interface IStyleController
    {
        StyleDefinitionCommon Common { get; }
        StyleDefinitionDiagram Diagram { get; }
        StyleDefinitionInputmask InputMask { get; }
        StyleDefinitionRegister Register { get; }
        string SkinName { get; }
        string MyGardatraGridSkin { get; }
        string MyGardatraDokumentManagerSkin { get; }
        StyleDefinitionSplitter Splitter { get; }
        StyleDefinitionTable Grid { get; }
        StyleDefinitionScheduler Scheduler { get; }

        bool IsDefaultSkin { get; }
        void Init(InitializationMode mode);


        /// <summary>
        /// Creates Color-Pallete according to GardatraXCorporateColor-Specification
        /// </summary>
        /// <returns></returns>
        Palette CreateGardatra2022ColorPalette();
    }

}
