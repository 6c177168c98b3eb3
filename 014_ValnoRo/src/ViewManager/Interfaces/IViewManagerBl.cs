/*
 * Persists masks as MaskDefinition objects. It looks them up, lists them by type, status or
 * criteria, loads, saves, renames, changes notes, deletes, imports and replaces them. It also
 * manages the default mask per type and the principals a mask is assigned to. Init takes a
 * GardatraUnitOfWork.
 */
using System.Collections.Generic;
using ValnoRo.UnitOfWorkManagement;
using ValnoRo.UserManagement;
using ValnoRo.ViewManager.BusinessObjects;
using DevExpress.Data.Filtering;

namespace ValnoRo.ViewManager.Interfaces {

   public interface IViewManagerBl {

      bool DeleteMask(MaskDefinition maskToDelete, GardatraMaskDeleteType maskDeleteType);
      MaskDefinition GetMaskDefinition(string maskName, GardatraMaskType maskType, string maskCreatedBy);
      IEnumerable<MaskDefinition> GetMaskDefinitions(GardatraMaskType maskType);
      IEnumerable<MaskDefinition> GetMaskDefinitions(GardatraMaskStatus maskStatus);
      /// <summary>
      /// checkDatabasePermission defaults to true when omitted.
      /// </summary>
      IEnumerable<MaskDefinition> GetMaskDefinitions(GardatraMaskType maskType, GardatraMaskStatus maskStatus, bool checkDatabasePermission = true);
      IEnumerable<MaskDefinition> GetMaskDefinitionsByCriteria(CriteriaOperator criteria);
      void Init(GardatraUnitOfWork unitOfWork);
      /// <summary>
      /// Returns the mask content as a string and reports the outcome separately through
      /// loadResult.
      /// </summary>
      string LoadMask(MaskDefinition maskDef, bool draft, bool editMode, out GardatraLoadResult loadResult);
      bool MaskNameExists(string maskName, GardatraMaskType maskType, string maskCreatedBy);
      bool RenameMask(GardatraMaskType maskType, string maskCreatedBy, string oldMaskName, string newMaskName);
      bool ChangeMaskNotes(GardatraMaskType maskType, string maskCreatedBy, string oldMaskName, string newMaskNotes);

      /// <summary>
      /// Saves the content, notes and public flag together with the principal changes, which are
      /// split into principals to add and principals to remove.
      /// </summary>
      bool SaveMask(GardatraMaskType maskType, string maskName, string maskCreatedBy, bool draft,
                    string maskData, string notes, bool isPublic,
                    IEnumerable<IPrincipal> principalsToAdd, IEnumerable<IPrincipal> principalsToRemove);

      /// <summary>
      /// Takes two dictionaries of definitions keyed by string, one for masks to import and one for
      /// masks to replace.
      /// </summary>
      bool ImportAndReplaceMasks(Dictionary<string, MaskDefinition> masksForImport, Dictionary<string, MaskDefinition> masksForReplace);

      void DeleteDefaultCockpitSettings(GardatraMaskType anotherMask);
      MaskDefinition FindMaskDefinition(string maskName, GardatraMaskType maskType, string maskCreatedBy, bool throwException);
      void SetMaskAsDefault(GardatraMaskType maskType, string maskName, string maskCreatedBy);
      /// <summary>
      /// Masks are identified by type, name and creator throughout, so the default mask is read
      /// back as a name and a creator through two separate getters.
      /// </summary>
      string GetDefaultMaskName(GardatraMaskType maskType);
      string GetDefaultMaskCreatedBy(GardatraMaskType maskType);

      /// <summary>
      /// Reads the principals from a DevExpress XPO collection of MaskPrincipalLink objects.
      /// </summary>
      IEnumerable<IPrincipal> GetAssignedPrincipals(
         DevExpress.Xpo.XPCollection<MaskPrincipalLink> maskDefMaskPrincipalLink);

      bool IsDefaultMask(MaskDefinition maskDefinition);
   }
}
