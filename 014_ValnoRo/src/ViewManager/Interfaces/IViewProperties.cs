/*
 * Holds the properties of one mask. These include notes and draft notes, grid size, spacing and
 * margins, name, type, creation and modification data, and status. They also include colours,
 * fonts, spell check and draft saving settings, and principal assignments split into assigned, to
 * add and to remove. The state members provide a string snapshot, and ApplyState takes such a
 * string plus a saveState flag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using ValnoRo.UserManagement;
using System.Xml;

namespace ValnoRo.ViewManager.Interfaces {

   public interface IViewProperties {
      string Notes { get; set; }
      string DraftNotes { get; set; }
      int RowCount { get; set; }
      int ColumnCount { get; set; }
      int DocumentSpacing { get; set; }
      int MarginLeft { get; set; }
      int MarginRight { get; set; }
      int MarginTop { get; set; }
      int MarginBottom { get; set; }
      string Name { get; set; }
      GardatraMaskType MaskType { get; set; }
      DateTime DateCreate { get; set; }
      DateTime DateModified { get; set; }
      string CreatedBy { get; set; }
      string ModifiedBy { get; set; }
      GardatraMaskStatus Status { get; set; }
      Color? BackgroundColor { get; set; }
      Color? ForeColor { get; set; }
      bool SpellCheckActive { get; set; }
      bool SaveDraftActive { get; set; }
      bool CustomSymbols { get; set; }
      int SaveDraftIntervall { get; set; }
      IGardatraFontDescriptor TextFont { get; set; }
      IGardatraFontDescriptor LabelFont { get; set; }
      IEnumerable<IPrincipal> PrincipalsAssigned { get; set; }
      /// <summary>
      /// PrincipalsToAdd and PrincipalsToRemove correspond to the principalsToAdd and
      /// principalsToRemove parameters of IViewManagerBl.SaveMask.
      /// </summary>
      IEnumerable<IPrincipal> PrincipalsToRemove { get; set; }
      IEnumerable<IPrincipal> PrincipalsToAdd { get; set; }

      bool IsPublicMask { get; set; }

      /// <summary>
      /// Writes the properties into the given definition XML node and reports success.
      /// </summary>
      bool SerializeYourself(XmlNode definitionNode);

      string StateBeforeChange { get; }
      string StateAfterChange { get; }
      bool ApplyState(string configString, bool saveState);
      void SaveCurrentState();
      void RestoreSavedState();
   }
}
