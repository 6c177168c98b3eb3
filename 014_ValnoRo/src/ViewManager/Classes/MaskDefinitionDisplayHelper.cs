/*
 * Flattens a MaskDefinition into display properties and places it in a grouping. Shared masks go
 * to the Other group, and the current user's own private masks go to the My group.
 */
using System;
using System.Linq;
using ValnoRo.ViewManager.BusinessObjects;

namespace ValnoRo.ViewManager.Classes
{
    public class MaskDefinitionDisplayHelper
    {
        #region Public Properties

        public string MaskType { get; set; }

        public string Name { get; set; }

        public string Note { get; set; }

        public string DraftNote { get; set; }

        public string ModifiedBy { get; set; }

        public DateTime DateModified { get; set; }

        public string CreatedBy { get; set; }

        public DateTime DateCreate { get; set; }

        public MaskDefinition MaskDef { get; set; }

        public bool IsPublicMask { get; set; }

        public string MaskGroupingType { get; set; }

        public bool IsDefault { get; set; }


        #endregion

        #region Constructors

        /// <summary>
        /// Throws if maskDefinition or its MaskPrincipalLink is null. A public mask, or one with
        /// any principal link, is grouped as Other and returns early. Otherwise it is My only when
        /// CreatedBy equals the current user's short name in a case-sensitive comparison. For
        /// someone else's private mask, MaskGroupingType stays null.
        /// </summary>
        public MaskDefinitionDisplayHelper(MaskDefinition maskDefinition)
        {
            MaskType = ViewManagerResolveService.GetDisplayString(maskDefinition.Type);
            Name = maskDefinition.Name;
            Note = maskDefinition.Notes;
            DraftNote = maskDefinition.DraftNotes;
            ModifiedBy = maskDefinition.ModifiedBy;
            DateModified = maskDefinition.DateModified;
            CreatedBy = maskDefinition.CreatedBy;
            DateCreate = maskDefinition.DateCreate;
            IsPublicMask = maskDefinition.IsPublicMask;
            MaskDef = maskDefinition;
            IsDefault = false;
            if (IsPublicMask || maskDefinition.MaskPrincipalLink.Any())
            {
                MaskGroupingType = Properties.Resources.CockpitGroupingTypeOther;
                return;
            }
            if (maskDefinition.CreatedBy == GardatraMain.GardatraStatusInfo.CurrentUserShortName
                && !maskDefinition.IsPublicMask
                && !maskDefinition.MaskPrincipalLink.Any())
            {
                MaskGroupingType = Properties.Resources.CockpitGroupingTypeMy;
            }
        }

        /// <summary>
        /// Sets only Name. Every other property keeps its default, including a null MaskDef and
        /// MaskGroupingType.
        /// </summary>
        public MaskDefinitionDisplayHelper(string name)
        {
            Name = name;
        }


        #endregion

    }
}
