/*
 * Declares the root of a settings tree. It opens, browses, copies and deletes nodes, saves to a
 * store or a file, reads and writes typed values in get and set pairs, handles encrypted strings,
 * and reports the age of the settings. Each setter reports success as a bool.
 */
using System;
using System.Collections.Generic;
namespace ValnoRo.Settings.Interfaces
{
	public interface IRootSettings : IDisposable
	{
		ISettingsNode OpenNode(string nodeName, bool followLinks, bool createNode);
		IEnumerable<ISettingsNode> BrowseSubNodes(string nodeName);
		bool CopyNode(ISettingsNode srcNode, ISettingsNode destNode, bool deleteChildsFirst);
		bool DeleteNode(string nodeName);
		bool Save();
		bool SaveFile(string fileName);
		bool GetBool(string name);
		bool SetBool(string name, bool boolValue);
		int GetInt32(string name);
		bool SetInt32(string name, int intValue);
		int GetWord32(string name);
		bool SetWord32(string name, int intValue);
		string GetString(string name);
		bool SetString(string name, string stringValue);
		double GetDouble(string name);
		bool SetDouble(string name, double doubleValue);
		byte[] GetBinary(string name);
		bool SetBinary(string name, byte[] binaryValue);
		/// <summary>
		/// GetGuid returns a string, while SetGuid takes a Guid.
		/// </summary>
		string GetGuid(string name);
		bool SetGuid(string name, Guid guidValue);
		SettingsNodeType NodeType();
		/// <summary>
		/// Reading an encrypted string takes a key and a revision, while writing one takes only the
		/// key.
		/// </summary>
		string GetStringCrypted(string name, string key, string revision);
		bool SetStringCrypted(string name, string key, string stringValue);
		DateTime GetSettingsAge();
		bool SaveFileEncrypted(string fileName, string encryptionKey);
	}
}
