/*
 * Builds a revision "2.0" connection file from server, database, login and password and saves it
 * as XML. Both constructors funnel into Init, which derives the AES key buffers and picks one of
 * four connection string templates. SaveAdl then assembles the package document, encodes the
 * connection string with ApAesCrypt and writes the file, creating its folder first if needed. The
 * "2.0" marker it writes is what makes AdlReader choose the AES branch and skip its rewrite.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;

namespace ValnoRo.UnitOfWorkManagement
{
	public class AdlWriter
	{
		/// <summary>
		/// Static source keys and 32-byte derived buffers shared by all instances; Init passes each
		/// pair to GenerateAes256Key on every construction, before SaveAdl encodes with the derived
		/// buffers.
		/// </summary>
		private static readonly Byte[] connectionCryptKey = new Byte[] { 0, 0, 0, 0, 0, 0, 0, 0 }; 
		private static readonly Byte[] extendedConnectionCryptKey = new Byte[32];
		private static readonly Byte[] passwordCryptKey = new Byte[] { 0, 0, 0, 0, 0, 0, 0, 0 };
		private static readonly Byte[] extendedPasswordCryptKey = new Byte[32];
		/// <summary>
		/// The templates differ in authentication (Integrated Security for the WA ones, User ID and
		/// Password for the SQLSA ones) and in provider. Their placeholders are server and
		/// database, then login and password.
		/// </summary>
		private const string CONNECTION_STRING_TEMPLATE_WA_SQLNCLI11 = @"Provider=SQLNCLI11;Data Source={0};Initial Catalog={1};Integrated Security=SSPI;Persist Security Info=False";
		private const string CONNECTION_STRING_TEMPLATE_SQLSA_SQLNCLI11 = @"Provider=SQLNCLI11;Data Source={0};Initial Catalog={1};Persist Security Info=True;User ID={2};Password={3}";
		private const string CONNECTION_STRING_TEMPLATE_WA_SQLOLEDB = @"Provider=SQLOLEDB.1;Data Source={0};Initial Catalog={1};Integrated Security=SSPI;Persist Security Info=False";
		private const string CONNECTION_STRING_TEMPLATE_SQLSA_SQLOLEDB = @"Provider=SQLOLEDB.1;Data Source={0};Initial Catalog={1};Persist Security Info=True;User ID={2};Password={3}";
		private String _connectionString = String.Empty;
		private String _adlFullPath = String.Empty;
		private String _adlFileName = String.Empty;

		/// <summary>
		/// serverName must not be null, because Init calls IndexOf on it.
		/// </summary>
		public AdlWriter(String serverName, String databaseName, String login, String password, String adlFilePath)
		{
			Init(serverName, databaseName, login, password, adlFilePath);
		}

		/// <summary>
		/// Returns false instead of throwing on any failure, including an empty path, which
		/// XmlTextWriter rejects.
		/// </summary>
		public bool SaveAdl()
		{
			try
			{
				XmlDocument xmlDoc = new XmlDocument();
				XmlElement packageElement = xmlDoc.CreateElement("package");
				packageElement.SetAttribute("Type", "XML");
				packageElement.SetAttribute("Version", "1");
				xmlDoc.AppendChild(packageElement);
				XmlElement tInfo = xmlDoc.CreateElement("TInfo");
				packageElement.AppendChild(tInfo);
				XmlElement tCopyright = xmlDoc.CreateElement("TCopyright");
				tCopyright.SetAttribute("Type", "Text");
				tCopyright.SetAttribute("Value", "gardatra GmbH 2002");
				XmlElement tCreator = xmlDoc.CreateElement("TCreator");
				tCreator.SetAttribute("Type", "Text");
				tCreator.SetAttribute("Value", "SettingsManager");
				// Revision "2.0" is the value AdlReader compares against to decode with ApAesCrypt
				// and to skip its upgrade rewrite.
				XmlElement tRevision = xmlDoc.CreateElement("TRevision");
				tRevision.SetAttribute("Type", "Text");
				tRevision.SetAttribute("Value", "2.0");
				tInfo.AppendChild(tCopyright);
				tInfo.AppendChild(tCreator);
				tInfo.AppendChild(tRevision);
				XmlElement tFileVersion = xmlDoc.CreateElement("TFileVersion");
				tFileVersion.SetAttribute("Type", "I4");
				tFileVersion.SetAttribute("Value", "2");
				packageElement.AppendChild(tFileVersion);

				XmlElement tConnection = xmlDoc.CreateElement("TConnection");
				tConnection.SetAttribute("Type", "Text");
				// Only the connection string is stored here; login and password reach the file
				// only as parts of it.
				String connectionString = Utilities.ApAesCrypt.EncodeString(_connectionString, extendedConnectionCryptKey);
				tConnection.SetAttribute("Value", connectionString);
				packageElement.AppendChild(tConnection);

				XmlElement tPassword = xmlDoc.CreateElement("TPassword");
				tPassword.SetAttribute("Type", "Text");
				String encryptedPass = Utilities.ApAesCrypt.EncodeString("", extendedPasswordCryptKey);
				tPassword.SetAttribute("Value", encryptedPass);
				packageElement.AppendChild(tPassword);

				XmlElement tFilename = xmlDoc.CreateElement("TFilename");
				tFilename.SetAttribute("Type", "Text");
				// Holds the file name without folder or extension, e.g. "Main" for a path ending
				// in "Main.adl".
				tFilename.SetAttribute("Value", _adlFileName);
				packageElement.AppendChild(tFilename);

				XmlElement tComment = xmlDoc.CreateElement("TComment");
				tComment.SetAttribute("Type", "Text");
				tComment.SetAttribute("Value", "");
				packageElement.AppendChild(tComment);

				XmlElement tPassPassword = xmlDoc.CreateElement("TPassPassword");
				tPassPassword.SetAttribute("Type", "Text");
				// Stores the current Environment.TickCount in invariant digits, encoded with the
				// password key, so this value differs from one save to the next.
				String encryptedSeed = Utilities.ApAesCrypt.EncodeString(System.Environment.TickCount.ToString(CultureInfo.InvariantCulture),extendedPasswordCryptKey);
				tPassPassword.SetAttribute("Value", encryptedSeed);
				packageElement.AppendChild(tPassPassword);

				// For a bare file name, Path.GetDirectoryName yields an empty string, so folder
				// creation is skipped and the file is written relative to the current directory.
				if (!String.IsNullOrEmpty(_adlFullPath))
				{
					// If destination folder doesn't exist - create it
					String path = Path.GetDirectoryName(_adlFullPath);
					if (!String.IsNullOrEmpty(path))
					{
						DirectoryInfo destFolder = new DirectoryInfo(path); ;
						if (!destFolder.Exists)
						{
							destFolder.Create();
						}
					}
				}

				// With a null encoding, XmlTextWriter writes UTF-8; Formatting.None adds no
				// indentation or line breaks.
				XmlTextWriter fileXmlTextWriter = new XmlTextWriter(_adlFullPath, null);
				fileXmlTextWriter.Formatting = Formatting.None;
				xmlDoc.Save(fileXmlTextWriter);
				fileXmlTextWriter.Flush();
				fileXmlTextWriter.Close();
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Parses the existing string with SqlConnectionStringBuilder and replaces its catalog with
		/// databaseName. A string using integrated security yields an empty UserID, which makes
		/// Init choose a template without credentials.
		/// </summary>
		public AdlWriter(String connectionString, String databaseName, String adlFilePath)
		{
			System.Data.SqlClient.SqlConnectionStringBuilder builder = new System.Data.SqlClient.SqlConnectionStringBuilder();
			builder.ConnectionString = connectionString;
			builder.InitialCatalog = databaseName;
			Init(builder.DataSource, builder.InitialCatalog, builder.UserID, builder.Password, adlFilePath);
		}
		/// <summary>
		/// Sets up the key buffers and paths, then chooses a template. A non-empty login selects a
		/// credentials template, and a server name containing "(localdb)" in any case selects
		/// SQLNCLI11. E.g. server "(LocalDB)\Inst" with an empty login gives WA_SQLNCLI11, while
		/// server "SRV1" with login "sa" gives SQLSA_SQLOLEDB.
		/// </summary>
		private void Init(String serverName, String databaseName, String login, String password, String adlFilePath)
		{
			Utilities.ApAesCrypt.GenerateAes256Key(passwordCryptKey, extendedPasswordCryptKey);
			Utilities.ApAesCrypt.GenerateAes256Key(connectionCryptKey, extendedConnectionCryptKey);
			_adlFullPath = adlFilePath; 
			_adlFileName = System.IO.Path.GetFileNameWithoutExtension(_adlFullPath);

			if (!String.IsNullOrEmpty(login))
			{
				_connectionString = serverName.IndexOf("(localdb)", StringComparison.InvariantCultureIgnoreCase) != -1
				                    	? string.Format(CONNECTION_STRING_TEMPLATE_SQLSA_SQLNCLI11, serverName, databaseName, login, password)
				                    	: string.Format(CONNECTION_STRING_TEMPLATE_SQLSA_SQLOLEDB, serverName, databaseName, login, password);
			}
			else
				_connectionString = serverName.IndexOf("(localdb)", StringComparison.InvariantCultureIgnoreCase) != -1
				                    	? string.Format(CONNECTION_STRING_TEMPLATE_WA_SQLNCLI11, serverName, databaseName)
				                    	: string.Format(CONNECTION_STRING_TEMPLATE_WA_SQLOLEDB, serverName, databaseName);
		}
	}
}
