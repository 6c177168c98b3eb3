/*
 * Static helpers that build the path of the per-database JSON configuration file and pick phone
 * and remark field metadata from the ADDRESSES table by their user-level names.
 */
using System.Collections.Generic;
using ValnoRo;
using Renbetec.GardatraBase.Functions.Access.Ado;
using System.IO;
using System.Linq;

namespace Renbetec.PhonePlus.ConfigurationModel
{
    internal class ConfigurationService
    {
        public static string GetConfigurationFilePath(string adlFilename = null)
        {
            // Without an argument the path of the current address database is used, so the file
            // always sits next to that database.
            if (adlFilename == null) adlFilename = GardatraMain.UnitOfWorkProvider.CurrentAddressDataBase;

            return Path.Combine(Path.GetDirectoryName(adlFilename), "PhonePlus-" + Path.GetFileNameWithoutExtension(adlFilename) + ".json");
        }

        public static List<FieldInfo> GetTelefonFields(AdoAccess adoAccess, List<string> listNames)
        {
            // The result keeps the table's field order, not the order of listNames. Names with no
            // matching field are dropped without error.
            return adoAccess.Info.GetTableByLogical("ADDRESSES").Fields.Where(fieldInfo => listNames.Contains(fieldInfo.UserLevelName))
                .ToList();
            
        }
        
        public static FieldInfo GetRemarkField(AdoAccess adoAccess, string remarkField)
        {
            // Returns null when no field has exactly this user-level name.
            return adoAccess.Info.GetTableByLogical("ADDRESSES").Fields.FirstOrDefault(fieldInfo => fieldInfo.UserLevelName == remarkField);
        }
    }
}
