/*
 * Describes a tree of settings nodes: a node opens child nodes by name, enumerates, copies and
 * deletes them, and stores typed named values (bool, 32-bit integers, string, double, binary, GUID
 * and encrypted strings). SettingsNodeType lists the kinds a node can report through NodeType.
 * Nodes are IDisposable, so each node handed out by OpenNode or BrowseSubNodes is the caller's to
 * dispose.
 */
using System;
using System.Collections.Generic;

namespace ValnoRo.Settings.Interfaces
{
    public enum SettingsNodeType
    {
        Undefined,
        Bool,
        Int32,
        Word32,
        Int64,
        Double,
        Binary,
        String,
        Extension,
        DirectLink,
        ScopeLink,
        Guid,
        ObjectName,
        TextFile,
    }

    public interface ISettingsNode: IDisposable
    {
        /// <summary>
        /// FollowLinks and CreateNode are independent switches, so a caller can ask for link
        /// resolution without allowing a missing node to be created, or the reverse.
        /// </summary>
        ISettingsNode OpenNode(String NodeName, bool FollowLinks, bool CreateNode);
        IEnumerable<ISettingsNode> BrowseSubNodes(String NodeName);
        bool CopyNode(ISettingsNode SrcNode, ISettingsNode DestNode, bool DeleteChildsFirst);
        bool DeleteNode(String NodeName);
        String GetNodeName();

        bool GetBool(String Name);
        bool SetBool(String Name, bool BoolValue);

        int GetInt32(String Name);
        bool SetInt32(String Name, int IntValue);

        /// <summary>
        /// Word32 values travel as a signed int in both directions, like Int32.
        /// </summary>
        int GetWord32(String Name);
        bool SetWord32(String Name, int IntValue);

        String GetString(String Name);
        bool SetString(String Name, String StringValue);

        double GetDouble(String Name);
        bool SetDouble(String Name, double DoubleValue);

        byte[] GetBinary(String Name);
        bool SetBinary(String Name, byte[] BinaryValue);
       
        String GetGuid(String Name);
        /// <summary>
        /// SetGuid takes a System.Guid but GetGuid returns a String, so a round trip ends as text.
        /// </summary>
        bool SetGuid(String Name, System.Guid GuidValue);

        SettingsNodeType NodeType();

        /// <summary>
        /// Should only be used for passwords :-)
        /// </summary>
        String GetStringCrypted(String Name, String Key, String Revision);
        /// <summary>
        /// Should only be used for passwords :-)
        /// </summary>
        bool SetStringCrypted(String Name, String Key, String StringValue);

        bool IsLeafNode();
        bool NodeExists(String nodeName);
    }

}
