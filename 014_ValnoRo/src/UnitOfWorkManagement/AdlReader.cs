/*
 * Reads an XML connection file by scanning for the Value attributes of its TConnection and
 * TRevision elements. It decodes the connection text with ApAesCrypt when the revision is "2.0"
 * and with ApDesCrypt otherwise, removes the Provider entry and splits the rest into server,
 * database, login and password. ReadAdl keeps these values in the instance and, for any other
 * revision, rewrites the file through AdlWriter. AdlWriter stamps revision "2.0", so the next read
 * of that file takes the AES branch. ReadDatabaseFromAdl repeats the same parse statically and
 * returns only the database name, without rewriting.
 */
using System;
using System.Data.Common;
using System.Text.RegularExpressions;
using System.Xml;
using ValnoRo.Utilities;

namespace ValnoRo.UnitOfWorkManagement
{
	public class AdlReader
	{
		/// <summary>
		/// Static key material shared by every instance and by both read methods; on each "2.0"
		/// read, extendedConnectionCryptKey is handed to GenerateAes256Key together with
		/// connectionCryptKey and then used as the key for DecodeString.
		/// </summary>
		private static readonly Byte[] connectionCryptKey = new Byte[] { 0, 0, 0, 0, 0, 0, 0, 0 };
		private static readonly Byte[] extendedConnectionCryptKey = new Byte[32];

		private String _serverName;
		public String ServerName
		{
			get { return _serverName; }

		}
		private String _databaseName;
		public String DatabaseName
		{
			get { return _databaseName; }
		}
		private String _login;
		public String Login
		{
			get { return _login; }

		}
		private String _password;
		public String Password
		{
			get { return _password; }

		}
		private String _connectionString;
		public String ConnectionString
		{
			get { return _connectionString; }

		}
		/// <summary>
		/// Set to the path passed to ReadAdl as its first step, so it keeps that path even when the
		/// read then fails.
		/// </summary>
		public String FileName { get; set; }

		public AdlReader()
		{
		}

		/// <summary>
		/// Returns false on any exception, leaving the properties set only as far as the read got.
		/// A failed rewrite does not change the result, because SaveAdl reports failure through its
		/// return value, which is not checked here.
		/// </summary>
		public bool ReadAdl(String adlFileName)
		{
			try
			{
				FileName = adlFileName;

				String encodedConnectionString = "";
				String revision = "";
				// With the resolver set to null, external resources the file refers to are not
				// fetched.
				XmlTextReader reader = new XmlTextReader(adlFileName);
				reader.XmlResolver = null;

				// The loop stops as soon as both values are non-empty. If either element is
				// missing, the whole file is read and that value stays empty; a missing revision
				// therefore selects the ApDesCrypt branch and the rewrite.
				while (reader.Read())
				{
					if (reader.NodeType == XmlNodeType.Element && String.Compare(reader.Name, "TConnection", StringComparison.OrdinalIgnoreCase) == 0)
					{
						while (reader.MoveToNextAttribute())
						{
							if (String.Compare(reader.Name, "Value", StringComparison.OrdinalIgnoreCase) == 0)
							{
								encodedConnectionString = reader.Value;
								break;
							}
						}
					}
					if (reader.NodeType == XmlNodeType.Element && String.Compare(reader.Name, "TRevision", StringComparison.OrdinalIgnoreCase) == 0)
					{
						while (reader.MoveToNextAttribute())
						{
							if (String.Compare(reader.Name, "Value", StringComparison.OrdinalIgnoreCase) == 0)
							{
								revision = reader.Value;
								break;
							}
						}
					}
					if (!String.IsNullOrEmpty(encodedConnectionString) && !String.IsNullOrEmpty(revision))
						break;
				}

				reader.Close();

				//old style decryption
				if (revision == "2.0")
				{
					ApAesCrypt.GenerateAes256Key(connectionCryptKey, extendedConnectionCryptKey);
					_connectionString = ApAesCrypt.DecodeString(encodedConnectionString, extendedConnectionCryptKey);
					// The non-greedy match removes each Provider entry up to its first semicolon,
					// e.g. "Provider=X;Data Source=S;Initial Catalog=D" becomes "Data
					// Source=S;Initial Catalog=D".
					_connectionString = Regex.Replace(_connectionString, @"Provider.+?;", "");
				}
				else
				{
					_connectionString = ApDesCrypt.DecryptUueString(encodedConnectionString, connectionCryptKey);
					_connectionString = Regex.Replace(_connectionString, @"Provider.+?;", "");
				}

				// Keys absent from the string come back as null from TryGetValue and are turned
				// into empty strings, so after a successful read none of the four properties is
				// null.
				DbConnectionStringBuilder strconn = new DbConnectionStringBuilder();
				strconn.ConnectionString = _connectionString;
				Object objDataBase;
				strconn.TryGetValue("Initial Catalog", out objDataBase);
				_databaseName = objDataBase == null? "" : objDataBase.ToString();
				Object objDataSource;
				strconn.TryGetValue("Data Source", out objDataSource);
				_serverName = objDataSource == null ? "" : objDataSource.ToString();
				Object objUserId;
				strconn.TryGetValue("User ID", out objUserId);
				_login = objUserId == null ? "" : objUserId.ToString();
				Object objPassword;
				strconn.TryGetValue("Password", out objPassword);
				_password = objPassword == null ? "" : objPassword.ToString();

				//update ADL file to the new format
				if (revision != "2.0")
				{
					// The writer rebuilds the connection string from its own templates using only
					// these four values, so any other keys of the old string are not carried into
					// the new file.
					AdlWriter adlWriter = new AdlWriter(ServerName, DatabaseName, Login, Password, adlFileName);
					adlWriter.SaveAdl();
				}
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Returns an empty string both when the catalog key is missing and when reading or
		/// decoding throws, so callers cannot tell the two cases apart.
		/// </summary>
		public static String ReadDatabaseFromAdl(String adlFileName)
		{
			try
			{
				String encodedConnectionString = "";
				String revision = "";
				XmlTextReader reader = new XmlTextReader(adlFileName);
				reader.XmlResolver = null;

				while (reader.Read())
				{
					if (reader.NodeType == XmlNodeType.Element && String.Compare(reader.Name, "TConnection", StringComparison.OrdinalIgnoreCase) == 0)
					{
						while (reader.MoveToNextAttribute())
						{
							if (String.Compare(reader.Name, "Value", StringComparison.OrdinalIgnoreCase) == 0)
							{
								encodedConnectionString = reader.Value;
								break;
							}
						}
					}
					if (reader.NodeType == XmlNodeType.Element && String.Compare(reader.Name, "TRevision", StringComparison.OrdinalIgnoreCase) == 0)
					{
						while (reader.MoveToNextAttribute())
						{
							if (String.Compare(reader.Name, "Value", StringComparison.OrdinalIgnoreCase) == 0)
							{
								revision = reader.Value;
								break;
							}
						}
					}
					if (!String.IsNullOrEmpty(encodedConnectionString) && !String.IsNullOrEmpty(revision))
						break;
				}

				reader.Close();
				String connectionString;

				//old style decryption
				if (revision == "2.0")
				{
					ApAesCrypt.GenerateAes256Key(connectionCryptKey, extendedConnectionCryptKey);
					connectionString = ApAesCrypt.DecodeString(encodedConnectionString, extendedConnectionCryptKey);
					connectionString = Regex.Replace(connectionString, @"Provider.+?;", "");
				}
				else
				{
					connectionString = ApDesCrypt.DecryptUueString(encodedConnectionString, connectionCryptKey);
					connectionString = Regex.Replace(connectionString, @"Provider.+?;", "");
				}

				DbConnectionStringBuilder strconn = new DbConnectionStringBuilder();
				strconn.ConnectionString = connectionString;
				Object objDataBase;
				strconn.TryGetValue("Initial Catalog", out objDataBase);
				var databaseName = objDataBase == null ? "" : objDataBase.ToString();

				return databaseName;
			}
			catch (Exception)
			{
				return "";
			}
		}

		/// <summary>
		/// Falls back to object's default, the type's full name, while no database name has been
		/// read.
		/// </summary>
		public override String ToString()
		{
			if (String.IsNullOrEmpty(DatabaseName))
				return base.ToString();
			return DatabaseName;
		}
	}
}
