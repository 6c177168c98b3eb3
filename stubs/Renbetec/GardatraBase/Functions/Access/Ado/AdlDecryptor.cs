// Stand-in for the maker's library (Renbetec.GardatraBase.Functions.Access.Ado): reads the CRM's
// .adl connection file through ValnoRo's own AdlReader.
namespace Renbetec.GardatraBase.Functions.Access.Ado
{
    using System;
    using ValnoRo.UnitOfWorkManagement;

    public class AdlDecryptor
    {
        public AdlDecryptor(string adlFilePath)
        {
            var reader = new AdlReader();
            if (!reader.ReadAdl(adlFilePath))
            {
                throw new InvalidOperationException("Die ADL-Datei '" + adlFilePath + "' konnte nicht gelesen werden.");
            }

            ConnectionString = reader.ConnectionString;
        }

        /// <summary>The SqlClient connection string held in the file.</summary>
        public string ConnectionString { get; }
    }
}
